namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ConversationVendorInfo : Metadata {
        
        private bool agentSSOSupportedField;

        private bool agentSSOSupportedFieldSpecified;
        
        private string bridgeComponentField;
        
        private ClientAuthMode clientAuthModeField;
        
        private string connectorUrlField;
        
        private string customConfigField;
        
        private string customLoginUrlField;
        
        private string developerNameField;
        
        private bool einsteinConversationInsightsSupportedField;

        private bool einsteinConversationInsightsSupportedFieldSpecified;
        
        private string integrationClassField;
        
        private string integrationClassNameField;
        
        private string masterLabelField;
        
        private string namedCredentialField;
        
        private bool namedCredentialSupportedField;

        private bool namedCredentialSupportedFieldSpecified;
        
        private bool partnerContactCenterListSupportedField;

        private bool partnerContactCenterListSupportedFieldSpecified;
        
        private bool partnerTransferDestinationsSupportedField;

        private bool partnerTransferDestinationsSupportedFieldSpecified;
        
        private ServerAuthMode serverAuthModeField;
        
        private bool userSyncingSupportedField;

        private bool userSyncingSupportedFieldSpecified;
        
        private ConversationVendorType vendorTypeField;

        private bool vendorTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool agentSSOSupported {
            get {
                return this.agentSSOSupportedField;
            }
            set {
                this.agentSSOSupportedField = value;
                this.RaisePropertyChanged("agentSSOSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentSSOSupportedSpecified {
            get {
                return this.agentSSOSupportedFieldSpecified;
            }
            set {
                this.agentSSOSupportedFieldSpecified = value;
                this.RaisePropertyChanged("agentSSOSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string bridgeComponent {
            get {
                return this.bridgeComponentField;
            }
            set {
                this.bridgeComponentField = value;
                this.RaisePropertyChanged("bridgeComponent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ClientAuthMode clientAuthMode {
            get {
                return this.clientAuthModeField;
            }
            set {
                this.clientAuthModeField = value;
                this.RaisePropertyChanged("clientAuthMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string connectorUrl {
            get {
                return this.connectorUrlField;
            }
            set {
                this.connectorUrlField = value;
                this.RaisePropertyChanged("connectorUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string customConfig {
            get {
                return this.customConfigField;
            }
            set {
                this.customConfigField = value;
                this.RaisePropertyChanged("customConfig");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string customLoginUrl {
            get {
                return this.customLoginUrlField;
            }
            set {
                this.customLoginUrlField = value;
                this.RaisePropertyChanged("customLoginUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool einsteinConversationInsightsSupported {
            get {
                return this.einsteinConversationInsightsSupportedField;
            }
            set {
                this.einsteinConversationInsightsSupportedField = value;
                this.RaisePropertyChanged("einsteinConversationInsightsSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool einsteinConversationInsightsSupportedSpecified {
            get {
                return this.einsteinConversationInsightsSupportedFieldSpecified;
            }
            set {
                this.einsteinConversationInsightsSupportedFieldSpecified = value;
                this.RaisePropertyChanged("einsteinConversationInsightsSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string integrationClass {
            get {
                return this.integrationClassField;
            }
            set {
                this.integrationClassField = value;
                this.RaisePropertyChanged("integrationClass");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string integrationClassName {
            get {
                return this.integrationClassNameField;
            }
            set {
                this.integrationClassNameField = value;
                this.RaisePropertyChanged("integrationClassName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string namedCredential {
            get {
                return this.namedCredentialField;
            }
            set {
                this.namedCredentialField = value;
                this.RaisePropertyChanged("namedCredential");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool namedCredentialSupported {
            get {
                return this.namedCredentialSupportedField;
            }
            set {
                this.namedCredentialSupportedField = value;
                this.RaisePropertyChanged("namedCredentialSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedCredentialSupportedSpecified {
            get {
                return this.namedCredentialSupportedFieldSpecified;
            }
            set {
                this.namedCredentialSupportedFieldSpecified = value;
                this.RaisePropertyChanged("namedCredentialSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool partnerContactCenterListSupported {
            get {
                return this.partnerContactCenterListSupportedField;
            }
            set {
                this.partnerContactCenterListSupportedField = value;
                this.RaisePropertyChanged("partnerContactCenterListSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partnerContactCenterListSupportedSpecified {
            get {
                return this.partnerContactCenterListSupportedFieldSpecified;
            }
            set {
                this.partnerContactCenterListSupportedFieldSpecified = value;
                this.RaisePropertyChanged("partnerContactCenterListSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool partnerTransferDestinationsSupported {
            get {
                return this.partnerTransferDestinationsSupportedField;
            }
            set {
                this.partnerTransferDestinationsSupportedField = value;
                this.RaisePropertyChanged("partnerTransferDestinationsSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partnerTransferDestinationsSupportedSpecified {
            get {
                return this.partnerTransferDestinationsSupportedFieldSpecified;
            }
            set {
                this.partnerTransferDestinationsSupportedFieldSpecified = value;
                this.RaisePropertyChanged("partnerTransferDestinationsSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public ServerAuthMode serverAuthMode {
            get {
                return this.serverAuthModeField;
            }
            set {
                this.serverAuthModeField = value;
                this.RaisePropertyChanged("serverAuthMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool userSyncingSupported {
            get {
                return this.userSyncingSupportedField;
            }
            set {
                this.userSyncingSupportedField = value;
                this.RaisePropertyChanged("userSyncingSupported");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userSyncingSupportedSpecified {
            get {
                return this.userSyncingSupportedFieldSpecified;
            }
            set {
                this.userSyncingSupportedFieldSpecified = value;
                this.RaisePropertyChanged("userSyncingSupportedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public ConversationVendorType vendorType {
            get {
                return this.vendorTypeField;
            }
            set {
                this.vendorTypeField = value;
                this.RaisePropertyChanged("vendorType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool vendorTypeSpecified {
            get {
                return this.vendorTypeFieldSpecified;
            }
            set {
                this.vendorTypeFieldSpecified = value;
                this.RaisePropertyChanged("vendorTypeSpecified");
            }
        }
    }
}
