namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ProfileSessionSetting : Metadata {
        
        private bool externalCommunityUserIdentityVerifField;
        
        private bool forceLogoutField;
        
        private string profileField;
        
        private SessionSecurityLevel requiredSessionLevelField;
        
        private bool requiredSessionLevelFieldSpecified;
        
        private bool sessionPersistenceField;
        
        private int sessionTimeoutField;
        
        private bool sessionTimeoutWarningField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool externalCommunityUserIdentityVerif {
            get {
                return this.externalCommunityUserIdentityVerifField;
            }
            set {
                this.externalCommunityUserIdentityVerifField = value;
                this.RaisePropertyChanged("externalCommunityUserIdentityVerif");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool forceLogout {
            get {
                return this.forceLogoutField;
            }
            set {
                this.forceLogoutField = value;
                this.RaisePropertyChanged("forceLogout");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
                this.RaisePropertyChanged("profile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SessionSecurityLevel requiredSessionLevel {
            get {
                return this.requiredSessionLevelField;
            }
            set {
                this.requiredSessionLevelField = value;
                this.RaisePropertyChanged("requiredSessionLevel");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredSessionLevelSpecified {
            get {
                return this.requiredSessionLevelFieldSpecified;
            }
            set {
                this.requiredSessionLevelFieldSpecified = value;
                this.RaisePropertyChanged("requiredSessionLevelSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool sessionPersistence {
            get {
                return this.sessionPersistenceField;
            }
            set {
                this.sessionPersistenceField = value;
                this.RaisePropertyChanged("sessionPersistence");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int sessionTimeout {
            get {
                return this.sessionTimeoutField;
            }
            set {
                this.sessionTimeoutField = value;
                this.RaisePropertyChanged("sessionTimeout");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool sessionTimeoutWarning {
            get {
                return this.sessionTimeoutWarningField;
            }
            set {
                this.sessionTimeoutWarningField = value;
                this.RaisePropertyChanged("sessionTimeoutWarning");
            }
        }
    }
}
