namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Diagnostics;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class AuthProvider : Metadata {
        
        private string appleTeamField;
        
        private string authorizeUrlField;
        
        private string consumerKeyField;
        
        private string consumerSecretField;
        
        private string customMetadataTypeRecordField;
        
        private string defaultScopesField;
        
        private string ecKeyField;
        
        private string errorUrlField;
        
        private string executionUserField;
        
        private string friendlyNameField;
        
        private string iconUrlField;
        
        private string idTokenIssuerField;
        
        private bool includeOrgIdInIdentifierField;
        
        private bool includeOrgIdInIdentifierFieldSpecified;
        
        private string linkKickoffUrlField;
        
        private string logoutUrlField;
        
        private string oauthKickoffUrlField;
        
        private string pluginField;
        
        private string portalField;
        
        private AuthProviderType providerTypeField;
        
        private string registrationHandlerField;
        
        private bool sendAccessTokenInHeaderField;
        
        private bool sendAccessTokenInHeaderFieldSpecified;
        
        private bool sendClientCredentialsInHeaderField;
        
        private bool sendClientCredentialsInHeaderFieldSpecified;
        
        private bool sendSecretInApisField;
        
        private bool sendSecretInApisFieldSpecified;
        
        private string ssoKickoffUrlField;
        
        private string tokenUrlField;
        
        private string userInfoUrlField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string appleTeam {
            get {
                return this.appleTeamField;
            }
            set {
                this.appleTeamField = value;
                this.RaisePropertyChanged("appleTeam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string authorizeUrl {
            get {
                return this.authorizeUrlField;
            }
            set {
                this.authorizeUrlField = value;
                this.RaisePropertyChanged("authorizeUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string consumerKey {
            get {
                return this.consumerKeyField;
            }
            set {
                this.consumerKeyField = value;
                this.RaisePropertyChanged("consumerKey");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string consumerSecret {
            get {
                return this.consumerSecretField;
            }
            set {
                this.consumerSecretField = value;
                this.RaisePropertyChanged("consumerSecret");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string customMetadataTypeRecord {
            get {
                return this.customMetadataTypeRecordField;
            }
            set {
                this.customMetadataTypeRecordField = value;
                this.RaisePropertyChanged("customMetadataTypeRecord");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string defaultScopes {
            get {
                return this.defaultScopesField;
            }
            set {
                this.defaultScopesField = value;
                this.RaisePropertyChanged("defaultScopes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ecKey {
            get {
                return this.ecKeyField;
            }
            set {
                this.ecKeyField = value;
                this.RaisePropertyChanged("ecKey");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string errorUrl {
            get {
                return this.errorUrlField;
            }
            set {
                this.errorUrlField = value;
                this.RaisePropertyChanged("errorUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string executionUser {
            get {
                return this.executionUserField;
            }
            set {
                this.executionUserField = value;
                this.RaisePropertyChanged("executionUser");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string friendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
                this.RaisePropertyChanged("friendlyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string iconUrl {
            get {
                return this.iconUrlField;
            }
            set {
                this.iconUrlField = value;
                this.RaisePropertyChanged("iconUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string idTokenIssuer {
            get {
                return this.idTokenIssuerField;
            }
            set {
                this.idTokenIssuerField = value;
                this.RaisePropertyChanged("idTokenIssuer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool includeOrgIdInIdentifier {
            get {
                return this.includeOrgIdInIdentifierField;
            }
            set {
                this.includeOrgIdInIdentifierField = value;
                this.RaisePropertyChanged("includeOrgIdInIdentifier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool includeOrgIdInIdentifierSpecified {
            get {
                return this.includeOrgIdInIdentifierFieldSpecified;
            }
            set {
                this.includeOrgIdInIdentifierFieldSpecified = value;
                this.RaisePropertyChanged("includeOrgIdInIdentifierSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string linkKickoffUrl {
            get {
                return this.linkKickoffUrlField;
            }
            set {
                this.linkKickoffUrlField = value;
                this.RaisePropertyChanged("linkKickoffUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string logoutUrl {
            get {
                return this.logoutUrlField;
            }
            set {
                this.logoutUrlField = value;
                this.RaisePropertyChanged("logoutUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string oauthKickoffUrl {
            get {
                return this.oauthKickoffUrlField;
            }
            set {
                this.oauthKickoffUrlField = value;
                this.RaisePropertyChanged("oauthKickoffUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string plugin {
            get {
                return this.pluginField;
            }
            set {
                this.pluginField = value;
                this.RaisePropertyChanged("plugin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string portal {
            get {
                return this.portalField;
            }
            set {
                this.portalField = value;
                this.RaisePropertyChanged("portal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public AuthProviderType providerType {
            get {
                return this.providerTypeField;
            }
            set {
                this.providerTypeField = value;
                this.RaisePropertyChanged("providerType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string registrationHandler {
            get {
                return this.registrationHandlerField;
            }
            set {
                this.registrationHandlerField = value;
                this.RaisePropertyChanged("registrationHandler");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool sendAccessTokenInHeader {
            get {
                return this.sendAccessTokenInHeaderField;
            }
            set {
                this.sendAccessTokenInHeaderField = value;
                this.RaisePropertyChanged("sendAccessTokenInHeader");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendAccessTokenInHeaderSpecified {
            get {
                return this.sendAccessTokenInHeaderFieldSpecified;
            }
            set {
                this.sendAccessTokenInHeaderFieldSpecified = value;
                this.RaisePropertyChanged("sendAccessTokenInHeaderSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool sendClientCredentialsInHeader {
            get {
                return this.sendClientCredentialsInHeaderField;
            }
            set {
                this.sendClientCredentialsInHeaderField = value;
                this.RaisePropertyChanged("sendClientCredentialsInHeader");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendClientCredentialsInHeaderSpecified {
            get {
                return this.sendClientCredentialsInHeaderFieldSpecified;
            }
            set {
                this.sendClientCredentialsInHeaderFieldSpecified = value;
                this.RaisePropertyChanged("sendClientCredentialsInHeaderSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool sendSecretInApis {
            get {
                return this.sendSecretInApisField;
            }
            set {
                this.sendSecretInApisField = value;
                this.RaisePropertyChanged("sendSecretInApis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendSecretInApisSpecified {
            get {
                return this.sendSecretInApisFieldSpecified;
            }
            set {
                this.sendSecretInApisFieldSpecified = value;
                this.RaisePropertyChanged("sendSecretInApisSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string ssoKickoffUrl {
            get {
                return this.ssoKickoffUrlField;
            }
            set {
                this.ssoKickoffUrlField = value;
                this.RaisePropertyChanged("ssoKickoffUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string tokenUrl {
            get {
                return this.tokenUrlField;
            }
            set {
                this.tokenUrlField = value;
                this.RaisePropertyChanged("tokenUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string userInfoUrl {
            get {
                return this.userInfoUrlField;
            }
            set {
                this.userInfoUrlField = value;
                this.RaisePropertyChanged("userInfoUrl");
            }
        }
    }
}
