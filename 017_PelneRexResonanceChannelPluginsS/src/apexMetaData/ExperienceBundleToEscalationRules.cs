namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ExperienceBundle : Metadata {
        
        private ExperienceResource[] experienceResourcesField;
        
        private string labelField;
        
        private SiteType typeField;
        
        private string urlPathPrefixField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("experienceResource", IsNullable=false)]
        public ExperienceResource[] experienceResources {
            get {
                return this.experienceResourcesField;
            }
            set {
                this.experienceResourcesField = value;
                this.RaisePropertyChanged("experienceResources");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SiteType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string urlPathPrefix {
            get {
                return this.urlPathPrefixField;
            }
            set {
                this.urlPathPrefixField = value;
                this.RaisePropertyChanged("urlPathPrefix");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ExperienceResource : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fileNameField;
        
        private string formatField;
        
        private byte[] sourceField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("fileName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.RaisePropertyChanged("format");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=2)]
        public byte[] source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
                this.RaisePropertyChanged("source");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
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
    public class EventSettings : Metadata {
        
        private bool enableApexLimitEventsField;
        
        private bool enableApexLimitEventsFieldSpecified;
        
        private bool enableDeleteMonitoringDataField;
        
        private bool enableDeleteMonitoringDataFieldSpecified;
        
        private bool enableDynamicStreamingChannelField;
        
        private bool enableDynamicStreamingChannelFieldSpecified;
        
        private bool enableEventLogWaveIntegrationField;
        
        private bool enableEventLogWaveIntegrationFieldSpecified;
        
        private bool enableLoginForensicsField;
        
        private bool enableLoginForensicsFieldSpecified;
        
        private bool enableStreamingApiField;
        
        private bool enableStreamingApiFieldSpecified;
        
        private bool enableTerminateOldestSessionField;
        
        private bool enableTerminateOldestSessionFieldSpecified;
        
        private bool enableTransactionSecurityPoliciesField;
        
        private bool enableTransactionSecurityPoliciesFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableApexLimitEvents {
            get {
                return this.enableApexLimitEventsField;
            }
            set {
                this.enableApexLimitEventsField = value;
                this.RaisePropertyChanged("enableApexLimitEvents");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableApexLimitEventsSpecified {
            get {
                return this.enableApexLimitEventsFieldSpecified;
            }
            set {
                this.enableApexLimitEventsFieldSpecified = value;
                this.RaisePropertyChanged("enableApexLimitEventsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableDeleteMonitoringData {
            get {
                return this.enableDeleteMonitoringDataField;
            }
            set {
                this.enableDeleteMonitoringDataField = value;
                this.RaisePropertyChanged("enableDeleteMonitoringData");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDeleteMonitoringDataSpecified {
            get {
                return this.enableDeleteMonitoringDataFieldSpecified;
            }
            set {
                this.enableDeleteMonitoringDataFieldSpecified = value;
                this.RaisePropertyChanged("enableDeleteMonitoringDataSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableDynamicStreamingChannel {
            get {
                return this.enableDynamicStreamingChannelField;
            }
            set {
                this.enableDynamicStreamingChannelField = value;
                this.RaisePropertyChanged("enableDynamicStreamingChannel");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDynamicStreamingChannelSpecified {
            get {
                return this.enableDynamicStreamingChannelFieldSpecified;
            }
            set {
                this.enableDynamicStreamingChannelFieldSpecified = value;
                this.RaisePropertyChanged("enableDynamicStreamingChannelSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableEventLogWaveIntegration {
            get {
                return this.enableEventLogWaveIntegrationField;
            }
            set {
                this.enableEventLogWaveIntegrationField = value;
                this.RaisePropertyChanged("enableEventLogWaveIntegration");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEventLogWaveIntegrationSpecified {
            get {
                return this.enableEventLogWaveIntegrationFieldSpecified;
            }
            set {
                this.enableEventLogWaveIntegrationFieldSpecified = value;
                this.RaisePropertyChanged("enableEventLogWaveIntegrationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableLoginForensics {
            get {
                return this.enableLoginForensicsField;
            }
            set {
                this.enableLoginForensicsField = value;
                this.RaisePropertyChanged("enableLoginForensics");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLoginForensicsSpecified {
            get {
                return this.enableLoginForensicsFieldSpecified;
            }
            set {
                this.enableLoginForensicsFieldSpecified = value;
                this.RaisePropertyChanged("enableLoginForensicsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableStreamingApi {
            get {
                return this.enableStreamingApiField;
            }
            set {
                this.enableStreamingApiField = value;
                this.RaisePropertyChanged("enableStreamingApi");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableStreamingApiSpecified {
            get {
                return this.enableStreamingApiFieldSpecified;
            }
            set {
                this.enableStreamingApiFieldSpecified = value;
                this.RaisePropertyChanged("enableStreamingApiSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableTerminateOldestSession {
            get {
                return this.enableTerminateOldestSessionField;
            }
            set {
                this.enableTerminateOldestSessionField = value;
                this.RaisePropertyChanged("enableTerminateOldestSession");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTerminateOldestSessionSpecified {
            get {
                return this.enableTerminateOldestSessionFieldSpecified;
            }
            set {
                this.enableTerminateOldestSessionFieldSpecified = value;
                this.RaisePropertyChanged("enableTerminateOldestSessionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableTransactionSecurityPolicies {
            get {
                return this.enableTransactionSecurityPoliciesField;
            }
            set {
                this.enableTransactionSecurityPoliciesField = value;
                this.RaisePropertyChanged("enableTransactionSecurityPolicies");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTransactionSecurityPoliciesSpecified {
            get {
                return this.enableTransactionSecurityPoliciesFieldSpecified;
            }
            set {
                this.enableTransactionSecurityPoliciesFieldSpecified = value;
                this.RaisePropertyChanged("enableTransactionSecurityPoliciesSpecified");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EssentialsSettings : Metadata {
        
        private bool emailConnectorEnabledField;
        
        private bool emailConnectorEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool emailConnectorEnabled {
            get {
                return this.emailConnectorEnabledField;
            }
            set {
                this.emailConnectorEnabledField = value;
                this.RaisePropertyChanged("emailConnectorEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailConnectorEnabledSpecified {
            get {
                return this.emailConnectorEnabledFieldSpecified;
            }
            set {
                this.emailConnectorEnabledFieldSpecified = value;
                this.RaisePropertyChanged("emailConnectorEnabledSpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EscalationRules : Metadata {
        
        private EscalationRule[] escalationRuleField;
        
        [System.Xml.Serialization.XmlElementAttribute("escalationRule", Order=0)]
        public EscalationRule[] escalationRule {
            get {
                return this.escalationRuleField;
            }
            set {
                this.escalationRuleField = value;
                this.RaisePropertyChanged("escalationRule");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class EscalationRule : Metadata {
        
        private bool activeField;
        
        private bool activeFieldSpecified;
        
        private RuleEntry[] ruleEntryField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified {
            get {
                return this.activeFieldSpecified;
            }
            set {
                this.activeFieldSpecified = value;
                this.RaisePropertyChanged("activeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ruleEntry", Order=1)]
        public RuleEntry[] ruleEntry {
            get {
                return this.ruleEntryField;
            }
            set {
                this.ruleEntryField = value;
                this.RaisePropertyChanged("ruleEntry");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RuleEntry : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string assignedToField;
        
        private AssignToLookupValueType assignedToTypeField;
        
        private bool assignedToTypeFieldSpecified;
        
        private string booleanFilterField;
        
        private string businessHoursField;
        
        private BusinessHoursSourceType businessHoursSourceField;
        
        private bool businessHoursSourceFieldSpecified;
        
        private FilterItem[] criteriaItemsField;
        
        private bool disableEscalationWhenModifiedField;
        
        private bool disableEscalationWhenModifiedFieldSpecified;
        
        private EscalationAction[] escalationActionField;
        
        private EscalationStartTimeType escalationStartTimeField;
        
        private bool escalationStartTimeFieldSpecified;
        
        private string formulaField;
        
        private bool notifyCcRecipientsField;
        
        private bool notifyCcRecipientsFieldSpecified;
        
        private bool overrideExistingTeamsField;
        
        private bool overrideExistingTeamsFieldSpecified;
        
        private string replyToEmailField;
        
        private string senderEmailField;
        
        private string senderNameField;
        
        private string[] teamField;
        
        private string templateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string assignedTo {
            get {
                return this.assignedToField;
            }
            set {
                this.assignedToField = value;
                this.RaisePropertyChanged("assignedTo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AssignToLookupValueType assignedToType {
            get {
                return this.assignedToTypeField;
            }
            set {
                this.assignedToTypeField = value;
                this.RaisePropertyChanged("assignedToType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assignedToTypeSpecified {
            get {
                return this.assignedToTypeFieldSpecified;
            }
            set {
                this.assignedToTypeFieldSpecified = value;
                this.RaisePropertyChanged("assignedToTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string booleanFilter {
            get {
                return this.booleanFilterField;
            }
            set {
                this.booleanFilterField = value;
                this.RaisePropertyChanged("booleanFilter");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
                this.RaisePropertyChanged("businessHours");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public BusinessHoursSourceType businessHoursSource {
            get {
                return this.businessHoursSourceField;
            }
            set {
                this.businessHoursSourceField = value;
                this.RaisePropertyChanged("businessHoursSource");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool businessHoursSourceSpecified {
            get {
                return this.businessHoursSourceFieldSpecified;
            }
            set {
                this.businessHoursSourceFieldSpecified = value;
                this.RaisePropertyChanged("businessHoursSourceSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("criteriaItems", Order=5)]
        public FilterItem[] criteriaItems {
            get {
                return this.criteriaItemsField;
            }
            set {
                this.criteriaItemsField = value;
                this.RaisePropertyChanged("criteriaItems");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool disableEscalationWhenModified {
            get {
                return this.disableEscalationWhenModifiedField;
            }
            set {
                this.disableEscalationWhenModifiedField = value;
                this.RaisePropertyChanged("disableEscalationWhenModified");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableEscalationWhenModifiedSpecified {
            get {
                return this.disableEscalationWhenModifiedFieldSpecified;
            }
            set {
                this.disableEscalationWhenModifiedFieldSpecified = value;
                this.RaisePropertyChanged("disableEscalationWhenModifiedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("escalationAction", Order=7)]
        public EscalationAction[] escalationAction {
            get {
                return this.escalationActionField;
            }
            set {
                this.escalationActionField = value;
                this.RaisePropertyChanged("escalationAction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public EscalationStartTimeType escalationStartTime {
            get {
                return this.escalationStartTimeField;
            }
            set {
                this.escalationStartTimeField = value;
                this.RaisePropertyChanged("escalationStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool escalationStartTimeSpecified {
            get {
                return this.escalationStartTimeFieldSpecified;
            }
            set {
                this.escalationStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("escalationStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string formula {
            get {
                return this.formulaField;
            }
            set {
                this.formulaField = value;
                this.RaisePropertyChanged("formula");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool notifyCcRecipients {
            get {
                return this.notifyCcRecipientsField;
            }
            set {
                this.notifyCcRecipientsField = value;
                this.RaisePropertyChanged("notifyCcRecipients");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notifyCcRecipientsSpecified {
            get {
                return this.notifyCcRecipientsFieldSpecified;
            }
            set {
                this.notifyCcRecipientsFieldSpecified = value;
                this.RaisePropertyChanged("notifyCcRecipientsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool overrideExistingTeams {
            get {
                return this.overrideExistingTeamsField;
            }
            set {
                this.overrideExistingTeamsField = value;
                this.RaisePropertyChanged("overrideExistingTeams");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideExistingTeamsSpecified {
            get {
                return this.overrideExistingTeamsFieldSpecified;
            }
            set {
                this.overrideExistingTeamsFieldSpecified = value;
                this.RaisePropertyChanged("overrideExistingTeamsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string replyToEmail {
            get {
                return this.replyToEmailField;
            }
            set {
                this.replyToEmailField = value;
                this.RaisePropertyChanged("replyToEmail");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string senderEmail {
            get {
                return this.senderEmailField;
            }
            set {
                this.senderEmailField = value;
                this.RaisePropertyChanged("senderEmail");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string senderName {
            get {
                return this.senderNameField;
            }
            set {
                this.senderNameField = value;
                this.RaisePropertyChanged("senderName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("team", Order=15)]
        public string[] team {
            get {
                return this.teamField;
            }
            set {
                this.teamField = value;
                this.RaisePropertyChanged("team");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
                this.RaisePropertyChanged("template");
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
}
