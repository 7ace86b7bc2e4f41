namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class EntityDefinition : sObject {
        
        private QueryResult childRelationshipsField;
        
        private string defaultCompactLayoutIdField;
        
        private string defaultImplementationField;
        
        private string deploymentStatusField;
        
        private string detailUrlField;
        
        private string developerNameField;
        
        private string durableIdField;
        
        private string editDefinitionUrlField;
        
        private string editUrlField;
        
        private string extendedByField;
        
        private string extendsInterfacesField;
        
        private string externalSharingModelField;
        
        private QueryResult fieldsField;
        
        private QueryResult flowDefinitionViewsField;
        
        private bool?hasSubtypesField;
        
        private bool hasSubtypesFieldSpecified;
        
        private string helpSettingPageNameField;
        
        private string helpSettingPageUrlField;
        
        private string implementedByField;
        
        private string implementsInterfacesField;
        
        private string internalSharingModelField;
        
        private bool?isApexTriggerableField;
        
        private bool isApexTriggerableFieldSpecified;
        
        private bool?isAutoActivityCaptureEnabledField;
        
        private bool isAutoActivityCaptureEnabledFieldSpecified;
        
        private bool?isCompactLayoutableField;
        
        private bool isCompactLayoutableFieldSpecified;
        
        private bool?isCustomSettingField;
        
        private bool isCustomSettingFieldSpecified;
        
        private bool?isCustomizableField;
        
        private bool isCustomizableFieldSpecified;
        
        private bool?isDeprecatedAndHiddenField;
        
        private bool isDeprecatedAndHiddenFieldSpecified;
        
        private bool?isEverCreatableField;
        
        private bool isEverCreatableFieldSpecified;
        
        private bool?isEverDeletableField;
        
        private bool isEverDeletableFieldSpecified;
        
        private bool?isEverUpdatableField;
        
        private bool isEverUpdatableFieldSpecified;
        
        private bool?isFeedEnabledField;
        
        private bool isFeedEnabledFieldSpecified;
        
        private bool?isIdEnabledField;
        
        private bool isIdEnabledFieldSpecified;
        
        private bool?isInterfaceField;
        
        private bool isInterfaceFieldSpecified;
        
        private bool?isLayoutableField;
        
        private bool isLayoutableFieldSpecified;
        
        private bool?isMruEnabledField;
        
        private bool isMruEnabledFieldSpecified;
        
        private bool?isProcessEnabledField;
        
        private bool isProcessEnabledFieldSpecified;
        
        private bool?isQueryableField;
        
        private bool isQueryableFieldSpecified;
        
        private bool?isReplicateableField;
        
        private bool isReplicateableFieldSpecified;
        
        private bool?isRetrieveableField;
        
        private bool isRetrieveableFieldSpecified;
        
        private bool?isSearchLayoutableField;
        
        private bool isSearchLayoutableFieldSpecified;
        
        private bool?isSearchableField;
        
        private bool isSearchableFieldSpecified;
        
        private bool?isSubtypeField;
        
        private bool isSubtypeFieldSpecified;
        
        private bool?isTriggerableField;
        
        private bool isTriggerableFieldSpecified;
        
        private bool?isWorkflowEnabledField;
        
        private bool isWorkflowEnabledFieldSpecified;
        
        private string keyPrefixField;
        
        private string labelField;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private string masterLabelField;
        
        private string namespacePrefixField;
        
        private string newUrlField;
        
        private QueryResult ownerChangeOptionsField;
        
        private QueryResult particlesField;
        
        private string pluralLabelField;
        
        private Publisher publisherField;
        
        private string publisherIdField;
        
        private string qualifiedApiNameField;
        
        private RecordTypeInfo[] recordTypesSupportedField;
        
        private QueryResult relationshipDomainsField;
        
        private UserEntityAccess runningUserEntityAccessField;
        
        private string runningUserEntityAccessIdField;
        
        private QueryResult searchLayoutsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult ChildRelationships {
            get {
                return this.childRelationshipsField;
            }
            set {
                this.childRelationshipsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string DefaultCompactLayoutId {
            get {
                return this.defaultCompactLayoutIdField;
            }
            set {
                this.defaultCompactLayoutIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string DefaultImplementation {
            get {
                return this.defaultImplementationField;
            }
            set {
                this.defaultImplementationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string DeploymentStatus {
            get {
                return this.deploymentStatusField;
            }
            set {
                this.deploymentStatusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string DetailUrl {
            get {
                return this.detailUrlField;
            }
            set {
                this.detailUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string DurableId {
            get {
                return this.durableIdField;
            }
            set {
                this.durableIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string EditDefinitionUrl {
            get {
                return this.editDefinitionUrlField;
            }
            set {
                this.editDefinitionUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string EditUrl {
            get {
                return this.editUrlField;
            }
            set {
                this.editUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string ExtendedBy {
            get {
                return this.extendedByField;
            }
            set {
                this.extendedByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string ExtendsInterfaces {
            get {
                return this.extendsInterfacesField;
            }
            set {
                this.extendsInterfacesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string ExternalSharingModel {
            get {
                return this.externalSharingModelField;
            }
            set {
                this.externalSharingModelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public QueryResult Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public QueryResult FlowDefinitionViews {
            get {
                return this.flowDefinitionViewsField;
            }
            set {
                this.flowDefinitionViewsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public bool? HasSubtypes {
            get {
                return this.hasSubtypesField;
            }
            set {
                this.hasSubtypesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSubtypesSpecified {
            get {
                return this.hasSubtypesFieldSpecified;
            }
            set {
                this.hasSubtypesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string HelpSettingPageName {
            get {
                return this.helpSettingPageNameField;
            }
            set {
                this.helpSettingPageNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string HelpSettingPageUrl {
            get {
                return this.helpSettingPageUrlField;
            }
            set {
                this.helpSettingPageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string ImplementedBy {
            get {
                return this.implementedByField;
            }
            set {
                this.implementedByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string ImplementsInterfaces {
            get {
                return this.implementsInterfacesField;
            }
            set {
                this.implementsInterfacesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string InternalSharingModel {
            get {
                return this.internalSharingModelField;
            }
            set {
                this.internalSharingModelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public bool? IsApexTriggerable {
            get {
                return this.isApexTriggerableField;
            }
            set {
                this.isApexTriggerableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsApexTriggerableSpecified {
            get {
                return this.isApexTriggerableFieldSpecified;
            }
            set {
                this.isApexTriggerableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public bool? IsAutoActivityCaptureEnabled {
            get {
                return this.isAutoActivityCaptureEnabledField;
            }
            set {
                this.isAutoActivityCaptureEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAutoActivityCaptureEnabledSpecified {
            get {
                return this.isAutoActivityCaptureEnabledFieldSpecified;
            }
            set {
                this.isAutoActivityCaptureEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public bool? IsCustomSetting {
            get {
                return this.isCustomSettingField;
            }
            set {
                this.isCustomSettingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCustomSettingSpecified {
            get {
                return this.isCustomSettingFieldSpecified;
            }
            set {
                this.isCustomSettingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public bool? IsCustomizable {
            get {
                return this.isCustomizableField;
            }
            set {
                this.isCustomizableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCustomizableSpecified {
            get {
                return this.isCustomizableFieldSpecified;
            }
            set {
                this.isCustomizableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public bool? IsDeprecatedAndHidden {
            get {
                return this.isDeprecatedAndHiddenField;
            }
            set {
                this.isDeprecatedAndHiddenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeprecatedAndHiddenSpecified {
            get {
                return this.isDeprecatedAndHiddenFieldSpecified;
            }
            set {
                this.isDeprecatedAndHiddenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public bool? IsEverCreatable {
            get {
                return this.isEverCreatableField;
            }
            set {
                this.isEverCreatableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEverCreatableSpecified {
            get {
                return this.isEverCreatableFieldSpecified;
            }
            set {
                this.isEverCreatableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public bool? IsEverDeletable {
            get {
                return this.isEverDeletableField;
            }
            set {
                this.isEverDeletableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEverDeletableSpecified {
            get {
                return this.isEverDeletableFieldSpecified;
            }
            set {
                this.isEverDeletableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public bool? IsEverUpdatable {
            get {
                return this.isEverUpdatableField;
            }
            set {
                this.isEverUpdatableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEverUpdatableSpecified {
            get {
                return this.isEverUpdatableFieldSpecified;
            }
            set {
                this.isEverUpdatableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public bool? IsFeedEnabled {
            get {
                return this.isFeedEnabledField;
            }
            set {
                this.isFeedEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsFeedEnabledSpecified {
            get {
                return this.isFeedEnabledFieldSpecified;
            }
            set {
                this.isFeedEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public bool? IsIdEnabled {
            get {
                return this.isIdEnabledField;
            }
            set {
                this.isIdEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIdEnabledSpecified {
            get {
                return this.isIdEnabledFieldSpecified;
            }
            set {
                this.isIdEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public bool? IsInterface {
            get {
                return this.isInterfaceField;
            }
            set {
                this.isInterfaceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsInterfaceSpecified {
            get {
                return this.isInterfaceFieldSpecified;
            }
            set {
                this.isInterfaceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public bool? IsLayoutable {
            get {
                return this.isLayoutableField;
            }
            set {
                this.isLayoutableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsLayoutableSpecified {
            get {
                return this.isLayoutableFieldSpecified;
            }
            set {
                this.isLayoutableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public bool? IsMruEnabled {
            get {
                return this.isMruEnabledField;
            }
            set {
                this.isMruEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMruEnabledSpecified {
            get {
                return this.isMruEnabledFieldSpecified;
            }
            set {
                this.isMruEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public bool? IsProcessEnabled {
            get {
                return this.isProcessEnabledField;
            }
            set {
                this.isProcessEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsProcessEnabledSpecified {
            get {
                return this.isProcessEnabledFieldSpecified;
            }
            set {
                this.isProcessEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public bool? IsQueryable {
            get {
                return this.isQueryableField;
            }
            set {
                this.isQueryableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsQueryableSpecified {
            get {
                return this.isQueryableFieldSpecified;
            }
            set {
                this.isQueryableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public bool? IsReplicateable {
            get {
                return this.isReplicateableField;
            }
            set {
                this.isReplicateableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReplicateableSpecified {
            get {
                return this.isReplicateableFieldSpecified;
            }
            set {
                this.isReplicateableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public bool? IsRetrieveable {
            get {
                return this.isRetrieveableField;
            }
            set {
                this.isRetrieveableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsRetrieveableSpecified {
            get {
                return this.isRetrieveableFieldSpecified;
            }
            set {
                this.isRetrieveableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public bool? IsSearchLayoutable {
            get {
                return this.isSearchLayoutableField;
            }
            set {
                this.isSearchLayoutableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSearchLayoutableSpecified {
            get {
                return this.isSearchLayoutableFieldSpecified;
            }
            set {
                this.isSearchLayoutableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public bool? IsSearchable {
            get {
                return this.isSearchableField;
            }
            set {
                this.isSearchableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSearchableSpecified {
            get {
                return this.isSearchableFieldSpecified;
            }
            set {
                this.isSearchableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public bool? IsSubtype {
            get {
                return this.isSubtypeField;
            }
            set {
                this.isSubtypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSubtypeSpecified {
            get {
                return this.isSubtypeFieldSpecified;
            }
            set {
                this.isSubtypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public bool? IsTriggerable {
            get {
                return this.isTriggerableField;
            }
            set {
                this.isTriggerableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTriggerableSpecified {
            get {
                return this.isTriggerableFieldSpecified;
            }
            set {
                this.isTriggerableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public bool? IsWorkflowEnabled {
            get {
                return this.isWorkflowEnabledField;
            }
            set {
                this.isWorkflowEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsWorkflowEnabledSpecified {
            get {
                return this.isWorkflowEnabledFieldSpecified;
            }
            set {
                this.isWorkflowEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string KeyPrefix {
            get {
                return this.keyPrefixField;
            }
            set {
                this.keyPrefixField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<System.DateTime> LastModifiedDate {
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public string MasterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public string NamespacePrefix {
            get {
                return this.namespacePrefixField;
            }
            set {
                this.namespacePrefixField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string NewUrl {
            get {
                return this.newUrlField;
            }
            set {
                this.newUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public QueryResult OwnerChangeOptions {
            get {
                return this.ownerChangeOptionsField;
            }
            set {
                this.ownerChangeOptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public QueryResult Particles {
            get {
                return this.particlesField;
            }
            set {
                this.particlesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string PluralLabel {
            get {
                return this.pluralLabelField;
            }
            set {
                this.pluralLabelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public Publisher Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string PublisherId {
            get {
                return this.publisherIdField;
            }
            set {
                this.publisherIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string QualifiedApiName {
            get {
                return this.qualifiedApiNameField;
            }
            set {
                this.qualifiedApiNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=57)]
        [System.Xml.Serialization.XmlArrayItemAttribute("recordTypeInfos", Namespace="urn:enterprise.soap.sforce.com", IsNullable=false)]
        public RecordTypeInfo[] RecordTypesSupported {
            get {
                return this.recordTypesSupportedField;
            }
            set {
                this.recordTypesSupportedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public QueryResult RelationshipDomains {
            get {
                return this.relationshipDomainsField;
            }
            set {
                this.relationshipDomainsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public UserEntityAccess RunningUserEntityAccess {
            get {
                return this.runningUserEntityAccessField;
            }
            set {
                this.runningUserEntityAccessField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string RunningUserEntityAccessId {
            get {
                return this.runningUserEntityAccessIdField;
            }
            set {
                this.runningUserEntityAccessIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public QueryResult SearchLayouts {
            get {
                return this.searchLayoutsField;
            }
            set {
                this.searchLayoutsField = value;
            }
        }
    }
}
