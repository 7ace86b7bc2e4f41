namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class MktDataLakeFieldAttributes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dateFormatField;
        
        private DefinitionCreationType definitionCreationTypeField;
        
        private bool definitionCreationTypeFieldSpecified;
        
        private string externalNameField;
        
        private bool isEventDateField;
        
        private bool isEventDateFieldSpecified;
        
        private bool isInternalOrganizationField;
        
        private bool isInternalOrganizationFieldSpecified;
        
        private bool isRecordModifiedField;
        
        private bool isRecordModifiedFieldSpecified;
        
        private int primaryIndexOrderField;
        
        private bool primaryIndexOrderFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
                this.RaisePropertyChanged("dateFormat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DefinitionCreationType definitionCreationType {
            get {
                return this.definitionCreationTypeField;
            }
            set {
                this.definitionCreationTypeField = value;
                this.RaisePropertyChanged("definitionCreationType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool definitionCreationTypeSpecified {
            get {
                return this.definitionCreationTypeFieldSpecified;
            }
            set {
                this.definitionCreationTypeFieldSpecified = value;
                this.RaisePropertyChanged("definitionCreationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string externalName {
            get {
                return this.externalNameField;
            }
            set {
                this.externalNameField = value;
                this.RaisePropertyChanged("externalName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isEventDate {
            get {
                return this.isEventDateField;
            }
            set {
                this.isEventDateField = value;
                this.RaisePropertyChanged("isEventDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEventDateSpecified {
            get {
                return this.isEventDateFieldSpecified;
            }
            set {
                this.isEventDateFieldSpecified = value;
                this.RaisePropertyChanged("isEventDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isInternalOrganization {
            get {
                return this.isInternalOrganizationField;
            }
            set {
                this.isInternalOrganizationField = value;
                this.RaisePropertyChanged("isInternalOrganization");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInternalOrganizationSpecified {
            get {
                return this.isInternalOrganizationFieldSpecified;
            }
            set {
                this.isInternalOrganizationFieldSpecified = value;
                this.RaisePropertyChanged("isInternalOrganizationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool isRecordModified {
            get {
                return this.isRecordModifiedField;
            }
            set {
                this.isRecordModifiedField = value;
                this.RaisePropertyChanged("isRecordModified");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRecordModifiedSpecified {
            get {
                return this.isRecordModifiedFieldSpecified;
            }
            set {
                this.isRecordModifiedFieldSpecified = value;
                this.RaisePropertyChanged("isRecordModifiedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int primaryIndexOrder {
            get {
                return this.primaryIndexOrderField;
            }
            set {
                this.primaryIndexOrderField = value;
                this.RaisePropertyChanged("primaryIndexOrder");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primaryIndexOrderSpecified {
            get {
                return this.primaryIndexOrderFieldSpecified;
            }
            set {
                this.primaryIndexOrderFieldSpecified = value;
                this.RaisePropertyChanged("primaryIndexOrderSpecified");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class MktDataModelFieldAttributes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DefinitionCreationType definitionCreationTypeField;
        
        private bool definitionCreationTypeFieldSpecified;
        
        private InvalidMergeActionType invalidMergeActionTypeField;
        
        private bool invalidMergeActionTypeFieldSpecified;
        
        private bool isDynamicLookupField;
        
        private bool isDynamicLookupFieldSpecified;
        
        private int primaryIndexOrderField;
        
        private bool primaryIndexOrderFieldSpecified;
        
        private string refAttrDeveloperNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DefinitionCreationType definitionCreationType {
            get {
                return this.definitionCreationTypeField;
            }
            set {
                this.definitionCreationTypeField = value;
                this.RaisePropertyChanged("definitionCreationType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool definitionCreationTypeSpecified {
            get {
                return this.definitionCreationTypeFieldSpecified;
            }
            set {
                this.definitionCreationTypeFieldSpecified = value;
                this.RaisePropertyChanged("definitionCreationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public InvalidMergeActionType invalidMergeActionType {
            get {
                return this.invalidMergeActionTypeField;
            }
            set {
                this.invalidMergeActionTypeField = value;
                this.RaisePropertyChanged("invalidMergeActionType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invalidMergeActionTypeSpecified {
            get {
                return this.invalidMergeActionTypeFieldSpecified;
            }
            set {
                this.invalidMergeActionTypeFieldSpecified = value;
                this.RaisePropertyChanged("invalidMergeActionTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isDynamicLookup {
            get {
                return this.isDynamicLookupField;
            }
            set {
                this.isDynamicLookupField = value;
                this.RaisePropertyChanged("isDynamicLookup");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isDynamicLookupSpecified {
            get {
                return this.isDynamicLookupFieldSpecified;
            }
            set {
                this.isDynamicLookupFieldSpecified = value;
                this.RaisePropertyChanged("isDynamicLookupSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int primaryIndexOrder {
            get {
                return this.primaryIndexOrderField;
            }
            set {
                this.primaryIndexOrderField = value;
                this.RaisePropertyChanged("primaryIndexOrder");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool primaryIndexOrderSpecified {
            get {
                return this.primaryIndexOrderFieldSpecified;
            }
            set {
                this.primaryIndexOrderFieldSpecified = value;
                this.RaisePropertyChanged("primaryIndexOrderSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string refAttrDeveloperName {
            get {
                return this.refAttrDeveloperNameField;
            }
            set {
                this.refAttrDeveloperNameField = value;
                this.RaisePropertyChanged("refAttrDeveloperName");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ValueSet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string controllingFieldField;
        
        private bool restrictedField;
        
        private bool restrictedFieldSpecified;
        
        private ValueSetValuesDefinition valueSetDefinitionField;
        
        private string valueSetNameField;
        
        private ValueSettings[] valueSettingsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string controllingField {
            get {
                return this.controllingFieldField;
            }
            set {
                this.controllingFieldField = value;
                this.RaisePropertyChanged("controllingField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool restricted {
            get {
                return this.restrictedField;
            }
            set {
                this.restrictedField = value;
                this.RaisePropertyChanged("restricted");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool restrictedSpecified {
            get {
                return this.restrictedFieldSpecified;
            }
            set {
                this.restrictedFieldSpecified = value;
                this.RaisePropertyChanged("restrictedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ValueSetValuesDefinition valueSetDefinition {
            get {
                return this.valueSetDefinitionField;
            }
            set {
                this.valueSetDefinitionField = value;
                this.RaisePropertyChanged("valueSetDefinition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string valueSetName {
            get {
                return this.valueSetNameField;
            }
            set {
                this.valueSetNameField = value;
                this.RaisePropertyChanged("valueSetName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("valueSettings", Order=4)]
        public ValueSettings[] valueSettings {
            get {
                return this.valueSettingsField;
            }
            set {
                this.valueSettingsField = value;
                this.RaisePropertyChanged("valueSettings");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ValueSetValuesDefinition : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool sortedField;
        
        private CustomValue[] valueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool sorted {
            get {
                return this.sortedField;
            }
            set {
                this.sortedField = value;
                this.RaisePropertyChanged("sorted");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("value", Order=1)]
        public CustomValue[] value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("value");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ValueSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] controllingFieldValueField;
        
        private string valueNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("controllingFieldValue", Order=0)]
        public string[] controllingFieldValue {
            get {
                return this.controllingFieldValueField;
            }
            set {
                this.controllingFieldValueField = value;
                this.RaisePropertyChanged("controllingFieldValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string valueName {
            get {
                return this.valueNameField;
            }
            set {
                this.valueNameField = value;
                this.RaisePropertyChanged("valueName");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class HistoryRetentionPolicy : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int archiveAfterMonthsField;
        
        private int archiveRetentionYearsField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int archiveAfterMonths {
            get {
                return this.archiveAfterMonthsField;
            }
            set {
                this.archiveAfterMonthsField = value;
                this.RaisePropertyChanged("archiveAfterMonths");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int archiveRetentionYears {
            get {
                return this.archiveRetentionYearsField;
            }
            set {
                this.archiveRetentionYearsField = value;
                this.RaisePropertyChanged("archiveRetentionYears");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class MktDataLakeAttributes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DefinitionCreationType creationTypeField;
        
        private bool creationTypeFieldSpecified;
        
        private string dataSourceField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private string objectCategoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DefinitionCreationType creationType {
            get {
                return this.creationTypeField;
            }
            set {
                this.creationTypeField = value;
                this.RaisePropertyChanged("creationType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationTypeSpecified {
            get {
                return this.creationTypeFieldSpecified;
            }
            set {
                this.creationTypeFieldSpecified = value;
                this.RaisePropertyChanged("creationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string dataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
                this.RaisePropertyChanged("dataSource");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
                this.RaisePropertyChanged("isEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
                this.RaisePropertyChanged("isEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string objectCategory {
            get {
                return this.objectCategoryField;
            }
            set {
                this.objectCategoryField = value;
                this.RaisePropertyChanged("objectCategory");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class MktDataModelAttributes : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DefinitionCreationType creationTypeField;
        
        private bool creationTypeFieldSpecified;
        
        private string dataModelTaxonomyField;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private bool isSegmentableField;
        
        private bool isSegmentableFieldSpecified;
        
        private string objectCategoryField;
        
        private string referenceEntityGroupField;
        
        private string referenceEntityNameField;
        
        private string referenceEntitySubjectAreaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DefinitionCreationType creationType {
            get {
                return this.creationTypeField;
            }
            set {
                this.creationTypeField = value;
                this.RaisePropertyChanged("creationType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationTypeSpecified {
            get {
                return this.creationTypeFieldSpecified;
            }
            set {
                this.creationTypeFieldSpecified = value;
                this.RaisePropertyChanged("creationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string dataModelTaxonomy {
            get {
                return this.dataModelTaxonomyField;
            }
            set {
                this.dataModelTaxonomyField = value;
                this.RaisePropertyChanged("dataModelTaxonomy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
                this.RaisePropertyChanged("isEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
                this.RaisePropertyChanged("isEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isSegmentable {
            get {
                return this.isSegmentableField;
            }
            set {
                this.isSegmentableField = value;
                this.RaisePropertyChanged("isSegmentable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSegmentableSpecified {
            get {
                return this.isSegmentableFieldSpecified;
            }
            set {
                this.isSegmentableFieldSpecified = value;
                this.RaisePropertyChanged("isSegmentableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string objectCategory {
            get {
                return this.objectCategoryField;
            }
            set {
                this.objectCategoryField = value;
                this.RaisePropertyChanged("objectCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string referenceEntityGroup {
            get {
                return this.referenceEntityGroupField;
            }
            set {
                this.referenceEntityGroupField = value;
                this.RaisePropertyChanged("referenceEntityGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string referenceEntityName {
            get {
                return this.referenceEntityNameField;
            }
            set {
                this.referenceEntityNameField = value;
                this.RaisePropertyChanged("referenceEntityName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string referenceEntitySubjectArea {
            get {
                return this.referenceEntitySubjectAreaField;
            }
            set {
                this.referenceEntitySubjectAreaField = value;
                this.RaisePropertyChanged("referenceEntitySubjectArea");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ProfileSearchLayouts : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] fieldsField;
        
        private string profileNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("fields", Order=0)]
        public string[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
                this.RaisePropertyChanged("fields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string profileName {
            get {
                return this.profileNameField;
            }
            set {
                this.profileNameField = value;
                this.RaisePropertyChanged("profileName");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SearchLayouts : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] customTabListAdditionalFieldsField;
        
        private string[] excludedStandardButtonsField;
        
        private string[] listViewButtonsField;
        
        private string[] lookupDialogsAdditionalFieldsField;
        
        private string[] lookupFilterFieldsField;
        
        private string[] lookupPhoneDialogsAdditionalFieldsField;
        
        private string[] massQuickActionsField;
        
        private string[] searchFilterFieldsField;
        
        private string[] searchResultsAdditionalFieldsField;
        
        private string[] searchResultsCustomButtonsField;
        
        [System.Xml.Serialization.XmlElementAttribute("customTabListAdditionalFields", Order=0)]
        public string[] customTabListAdditionalFields {
            get {
                return this.customTabListAdditionalFieldsField;
            }
            set {
                this.customTabListAdditionalFieldsField = value;
                this.RaisePropertyChanged("customTabListAdditionalFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludedStandardButtons", Order=1)]
        public string[] excludedStandardButtons {
            get {
                return this.excludedStandardButtonsField;
            }
            set {
                this.excludedStandardButtonsField = value;
                this.RaisePropertyChanged("excludedStandardButtons");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("listViewButtons", Order=2)]
        public string[] listViewButtons {
            get {
                return this.listViewButtonsField;
            }
            set {
                this.listViewButtonsField = value;
                this.RaisePropertyChanged("listViewButtons");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lookupDialogsAdditionalFields", Order=3)]
        public string[] lookupDialogsAdditionalFields {
            get {
                return this.lookupDialogsAdditionalFieldsField;
            }
            set {
                this.lookupDialogsAdditionalFieldsField = value;
                this.RaisePropertyChanged("lookupDialogsAdditionalFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lookupFilterFields", Order=4)]
        public string[] lookupFilterFields {
            get {
                return this.lookupFilterFieldsField;
            }
            set {
                this.lookupFilterFieldsField = value;
                this.RaisePropertyChanged("lookupFilterFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lookupPhoneDialogsAdditionalFields", Order=5)]
        public string[] lookupPhoneDialogsAdditionalFields {
            get {
                return this.lookupPhoneDialogsAdditionalFieldsField;
            }
            set {
                this.lookupPhoneDialogsAdditionalFieldsField = value;
                this.RaisePropertyChanged("lookupPhoneDialogsAdditionalFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("massQuickActions", Order=6)]
        public string[] massQuickActions {
            get {
                return this.massQuickActionsField;
            }
            set {
                this.massQuickActionsField = value;
                this.RaisePropertyChanged("massQuickActions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchFilterFields", Order=7)]
        public string[] searchFilterFields {
            get {
                return this.searchFilterFieldsField;
            }
            set {
                this.searchFilterFieldsField = value;
                this.RaisePropertyChanged("searchFilterFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchResultsAdditionalFields", Order=8)]
        public string[] searchResultsAdditionalFields {
            get {
                return this.searchResultsAdditionalFieldsField;
            }
            set {
                this.searchResultsAdditionalFieldsField = value;
                this.RaisePropertyChanged("searchResultsAdditionalFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchResultsCustomButtons", Order=9)]
        public string[] searchResultsCustomButtons {
            get {
                return this.searchResultsCustomButtonsField;
            }
            set {
                this.searchResultsCustomButtonsField = value;
                this.RaisePropertyChanged("searchResultsCustomButtons");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SharingRecalculation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string classNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string className {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
                this.RaisePropertyChanged("className");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class CustomNotificationType : Metadata {
        
        private string customNotifTypeNameField;
        
        private string descriptionField;
        
        private bool desktopField;
        
        private string masterLabelField;
        
        private bool mobileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string customNotifTypeName {
            get {
                return this.customNotifTypeNameField;
            }
            set {
                this.customNotifTypeNameField = value;
                this.RaisePropertyChanged("customNotifTypeName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool desktop {
            get {
                return this.desktopField;
            }
            set {
                this.desktopField = value;
                this.RaisePropertyChanged("desktop");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
                this.RaisePropertyChanged("mobile");
            }
        }
    }
}
