namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class FieldDefinition : sObject {
        
        private sObject businessOwnerField;
        
        private string businessOwnerIdField;
        
        private string businessStatusField;
        
        private string complianceGroupField;
        
        private QueryResult controlledFieldsField;
        
        private FieldDefinition controllingFieldDefinitionField;
        
        private string controllingFieldDefinitionIdField;
        
        private string dataTypeField;
        
        private string descriptionField;
        
        private string developerNameField;
        
        private string durableIdField;
        
        private EntityDefinition entityDefinitionField;
        
        private string entityDefinitionIdField;
        
        private string extraTypeInfoField;
        
        private bool? isAiPredictionFieldField;

        private bool isAiPredictionFieldFieldSpecified;
        
        private bool? isApiFilterableField;

        private bool isApiFilterableFieldSpecified;
        
        private bool? isApiGroupableField;

        private bool isApiGroupableFieldSpecified;
        
        private bool? isApiSortableField;

        private bool isApiSortableFieldSpecified;
        
        private bool? isCalculatedField;

        private bool isCalculatedFieldSpecified;
        
        private bool? isCompactLayoutableField;

        private bool isCompactLayoutableFieldSpecified;
        
        private bool? isCompoundField;

        private bool isCompoundFieldSpecified;
        
        private bool? isFieldHistoryTrackedField;

        private bool isFieldHistoryTrackedFieldSpecified;
        
        private bool? isHighScaleNumberField;

        private bool isHighScaleNumberFieldSpecified;
        
        private bool? isHtmlFormattedField;

        private bool isHtmlFormattedFieldSpecified;
        
        private bool? isIndexedField;

        private bool isIndexedFieldSpecified;
        
        private bool? isListFilterableField;

        private bool isListFilterableFieldSpecified;
        
        private bool? isListSortableField;

        private bool isListSortableFieldSpecified;
        
        private bool? isListVisibleField;

        private bool isListVisibleFieldSpecified;
        
        private bool? isNameFieldField;

        private bool isNameFieldFieldSpecified;
        
        private bool? isNillableField;

        private bool isNillableFieldSpecified;
        
        private bool? isPolymorphicForeignKeyField;

        private bool isPolymorphicForeignKeyFieldSpecified;
        
        private bool? isSearchPrefilterableField;

        private bool isSearchPrefilterableFieldSpecified;
        
        private bool? isWorkflowFilterableField;

        private bool isWorkflowFilterableFieldSpecified;
        
        private string labelField;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.DateTime? lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;
        
        private int? lengthField;

        private bool lengthFieldSpecified;
        
        private string masterLabelField;
        
        private string namespacePrefixField;
        
        private QueryResult particlesField;
        
        private int? precisionField;

        private bool precisionFieldSpecified;
        
        private Publisher publisherField;
        
        private string publisherIdField;
        
        private string qualifiedApiNameField;
        
        private string referenceTargetFieldField;
        
        private string[] referenceToField;
        
        private QueryResult relationshipDomainsField;
        
        private string relationshipNameField;
        
        private UserFieldAccess runningUserFieldAccessField;
        
        private string runningUserFieldAccessIdField;
        
        private int? scaleField;

        private bool scaleFieldSpecified;
        
        private string securityClassificationField;
        
        private DataType serviceDataTypeField;
        
        private string serviceDataTypeIdField;
        
        private DataType valueTypeField;
        
        private string valueTypeIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public sObject BusinessOwner {
            get {
                return this.businessOwnerField;
            }
            set {
                this.businessOwnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string BusinessOwnerId {
            get {
                return this.businessOwnerIdField;
            }
            set {
                this.businessOwnerIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string BusinessStatus {
            get {
                return this.businessStatusField;
            }
            set {
                this.businessStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string ComplianceGroup {
            get {
                return this.complianceGroupField;
            }
            set {
                this.complianceGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public QueryResult ControlledFields {
            get {
                return this.controlledFieldsField;
            }
            set {
                this.controlledFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public FieldDefinition ControllingFieldDefinition {
            get {
                return this.controllingFieldDefinitionField;
            }
            set {
                this.controllingFieldDefinitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ControllingFieldDefinitionId {
            get {
                return this.controllingFieldDefinitionIdField;
            }
            set {
                this.controllingFieldDefinitionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string DurableId {
            get {
                return this.durableIdField;
            }
            set {
                this.durableIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public EntityDefinition EntityDefinition {
            get {
                return this.entityDefinitionField;
            }
            set {
                this.entityDefinitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string EntityDefinitionId {
            get {
                return this.entityDefinitionIdField;
            }
            set {
                this.entityDefinitionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string ExtraTypeInfo {
            get {
                return this.extraTypeInfoField;
            }
            set {
                this.extraTypeInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public bool? IsAiPredictionField {
            get {
                return this.isAiPredictionFieldField;
            }
            set {
                this.isAiPredictionFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAiPredictionFieldSpecified {
            get {
                return this.isAiPredictionFieldFieldSpecified;
            }
            set {
                this.isAiPredictionFieldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public bool? IsApiFilterable {
            get {
                return this.isApiFilterableField;
            }
            set {
                this.isApiFilterableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApiFilterableSpecified {
            get {
                return this.isApiFilterableFieldSpecified;
            }
            set {
                this.isApiFilterableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public bool? IsApiGroupable {
            get {
                return this.isApiGroupableField;
            }
            set {
                this.isApiGroupableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApiGroupableSpecified {
            get {
                return this.isApiGroupableFieldSpecified;
            }
            set {
                this.isApiGroupableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public bool? IsApiSortable {
            get {
                return this.isApiSortableField;
            }
            set {
                this.isApiSortableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApiSortableSpecified {
            get {
                return this.isApiSortableFieldSpecified;
            }
            set {
                this.isApiSortableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public bool? IsCalculated {
            get {
                return this.isCalculatedField;
            }
            set {
                this.isCalculatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCalculatedSpecified {
            get {
                return this.isCalculatedFieldSpecified;
            }
            set {
                this.isCalculatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public bool? IsCompactLayoutable {
            get {
                return this.isCompactLayoutableField;
            }
            set {
                this.isCompactLayoutableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCompactLayoutableSpecified {
            get {
                return this.isCompactLayoutableFieldSpecified;
            }
            set {
                this.isCompactLayoutableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public bool? IsCompound {
            get {
                return this.isCompoundField;
            }
            set {
                this.isCompoundField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCompoundSpecified {
            get {
                return this.isCompoundFieldSpecified;
            }
            set {
                this.isCompoundFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public bool? IsFieldHistoryTracked {
            get {
                return this.isFieldHistoryTrackedField;
            }
            set {
                this.isFieldHistoryTrackedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsFieldHistoryTrackedSpecified {
            get {
                return this.isFieldHistoryTrackedFieldSpecified;
            }
            set {
                this.isFieldHistoryTrackedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public bool? IsHighScaleNumber {
            get {
                return this.isHighScaleNumberField;
            }
            set {
                this.isHighScaleNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHighScaleNumberSpecified {
            get {
                return this.isHighScaleNumberFieldSpecified;
            }
            set {
                this.isHighScaleNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public bool? IsHtmlFormatted {
            get {
                return this.isHtmlFormattedField;
            }
            set {
                this.isHtmlFormattedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHtmlFormattedSpecified {
            get {
                return this.isHtmlFormattedFieldSpecified;
            }
            set {
                this.isHtmlFormattedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public bool? IsIndexed {
            get {
                return this.isIndexedField;
            }
            set {
                this.isIndexedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIndexedSpecified {
            get {
                return this.isIndexedFieldSpecified;
            }
            set {
                this.isIndexedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public bool? IsListFilterable {
            get {
                return this.isListFilterableField;
            }
            set {
                this.isListFilterableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsListFilterableSpecified {
            get {
                return this.isListFilterableFieldSpecified;
            }
            set {
                this.isListFilterableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public bool? IsListSortable {
            get {
                return this.isListSortableField;
            }
            set {
                this.isListSortableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsListSortableSpecified {
            get {
                return this.isListSortableFieldSpecified;
            }
            set {
                this.isListSortableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public bool? IsListVisible {
            get {
                return this.isListVisibleField;
            }
            set {
                this.isListVisibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsListVisibleSpecified {
            get {
                return this.isListVisibleFieldSpecified;
            }
            set {
                this.isListVisibleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public bool? IsNameField {
            get {
                return this.isNameFieldField;
            }
            set {
                this.isNameFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNameFieldSpecified {
            get {
                return this.isNameFieldFieldSpecified;
            }
            set {
                this.isNameFieldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public bool? IsNillable {
            get {
                return this.isNillableField;
            }
            set {
                this.isNillableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNillableSpecified {
            get {
                return this.isNillableFieldSpecified;
            }
            set {
                this.isNillableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public bool? IsPolymorphicForeignKey {
            get {
                return this.isPolymorphicForeignKeyField;
            }
            set {
                this.isPolymorphicForeignKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPolymorphicForeignKeySpecified {
            get {
                return this.isPolymorphicForeignKeyFieldSpecified;
            }
            set {
                this.isPolymorphicForeignKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public bool? IsSearchPrefilterable {
            get {
                return this.isSearchPrefilterableField;
            }
            set {
                this.isSearchPrefilterableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSearchPrefilterableSpecified {
            get {
                return this.isSearchPrefilterableFieldSpecified;
            }
            set {
                this.isSearchPrefilterableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public bool? IsWorkflowFilterable {
            get {
                return this.isWorkflowFilterableField;
            }
            set {
                this.isWorkflowFilterableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsWorkflowFilterableSpecified {
            get {
                return this.isWorkflowFilterableFieldSpecified;
            }
            set {
                this.isWorkflowFilterableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.DateTime? LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public int? Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LengthSpecified {
            get {
                return this.lengthFieldSpecified;
            }
            set {
                this.lengthFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string MasterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string NamespacePrefix {
            get {
                return this.namespacePrefixField;
            }
            set {
                this.namespacePrefixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public QueryResult Particles {
            get {
                return this.particlesField;
            }
            set {
                this.particlesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public int? Precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrecisionSpecified {
            get {
                return this.precisionFieldSpecified;
            }
            set {
                this.precisionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public Publisher Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string PublisherId {
            get {
                return this.publisherIdField;
            }
            set {
                this.publisherIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string QualifiedApiName {
            get {
                return this.qualifiedApiNameField;
            }
            set {
                this.qualifiedApiNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public string ReferenceTargetField {
            get {
                return this.referenceTargetFieldField;
            }
            set {
                this.referenceTargetFieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=46)]
        [System.Xml.Serialization.XmlArrayItemAttribute("referenceTo", Namespace="urn:enterprise.soap.sforce.com", IsNullable=false)]
        public string[] ReferenceTo {
            get {
                return this.referenceToField;
            }
            set {
                this.referenceToField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public QueryResult RelationshipDomains {
            get {
                return this.relationshipDomainsField;
            }
            set {
                this.relationshipDomainsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public string RelationshipName {
            get {
                return this.relationshipNameField;
            }
            set {
                this.relationshipNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public UserFieldAccess RunningUserFieldAccess {
            get {
                return this.runningUserFieldAccessField;
            }
            set {
                this.runningUserFieldAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string RunningUserFieldAccessId {
            get {
                return this.runningUserFieldAccessIdField;
            }
            set {
                this.runningUserFieldAccessIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public int? Scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScaleSpecified {
            get {
                return this.scaleFieldSpecified;
            }
            set {
                this.scaleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string SecurityClassification {
            get {
                return this.securityClassificationField;
            }
            set {
                this.securityClassificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public DataType ServiceDataType {
            get {
                return this.serviceDataTypeField;
            }
            set {
                this.serviceDataTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public string ServiceDataTypeId {
            get {
                return this.serviceDataTypeIdField;
            }
            set {
                this.serviceDataTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public DataType ValueType {
            get {
                return this.valueTypeField;
            }
            set {
                this.valueTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string ValueTypeId {
            get {
                return this.valueTypeIdField;
            }
            set {
                this.valueTypeIdField = value;
            }
        }
        
        public FieldDefinition() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class UserFieldAccess : sObject {
        
        private string durableIdField;
        
        private EntityDefinition entityDefinitionField;
        
        private string entityDefinitionIdField;
        
        private FieldDefinition fieldDefinitionField;
        
        private string fieldDefinitionIdField;
        
        private bool? isAccessibleField;

        private bool isAccessibleFieldSpecified;
        
        private bool? isCreatableField;

        private bool isCreatableFieldSpecified;
        
        private bool? isUpdatableField;

        private bool isUpdatableFieldSpecified;
        
        private User userField;
        
        private string userIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string DurableId {
            get {
                return this.durableIdField;
            }
            set {
                this.durableIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public EntityDefinition EntityDefinition {
            get {
                return this.entityDefinitionField;
            }
            set {
                this.entityDefinitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string EntityDefinitionId {
            get {
                return this.entityDefinitionIdField;
            }
            set {
                this.entityDefinitionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public FieldDefinition FieldDefinition {
            get {
                return this.fieldDefinitionField;
            }
            set {
                this.fieldDefinitionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string FieldDefinitionId {
            get {
                return this.fieldDefinitionIdField;
            }
            set {
                this.fieldDefinitionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public bool? IsAccessible {
            get {
                return this.isAccessibleField;
            }
            set {
                this.isAccessibleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAccessibleSpecified {
            get {
                return this.isAccessibleFieldSpecified;
            }
            set {
                this.isAccessibleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public bool? IsCreatable {
            get {
                return this.isCreatableField;
            }
            set {
                this.isCreatableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCreatableSpecified {
            get {
                return this.isCreatableFieldSpecified;
            }
            set {
                this.isCreatableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public bool? IsUpdatable {
            get {
                return this.isUpdatableField;
            }
            set {
                this.isUpdatableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsUpdatableSpecified {
            get {
                return this.isUpdatableFieldSpecified;
            }
            set {
                this.isUpdatableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public User User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public UserFieldAccess() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class DataType : sObject {
        
        private string contextServiceDataTypeIdField;
        
        private string contextWsdlDataTypeIdField;
        
        private string developerNameField;
        
        private string durableIdField;
        
        private bool? isComplexField;

        private bool isComplexFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ContextServiceDataTypeId {
            get {
                return this.contextServiceDataTypeIdField;
            }
            set {
                this.contextServiceDataTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string ContextWsdlDataTypeId {
            get {
                return this.contextWsdlDataTypeIdField;
            }
            set {
                this.contextWsdlDataTypeIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string DurableId {
            get {
                return this.durableIdField;
            }
            set {
                this.durableIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public bool? IsComplex {
            get {
                return this.isComplexField;
            }
            set {
                this.isComplexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsComplexSpecified {
            get {
                return this.isComplexFieldSpecified;
            }
            set {
                this.isComplexFieldSpecified = value;
            }
        }
        
        public DataType() {
        }
    }
}
