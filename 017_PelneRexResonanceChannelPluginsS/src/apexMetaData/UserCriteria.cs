namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class UserCriteria : Metadata
    {
        private int creationAgeInSecondsField;
        
        private bool creationAgeInSecondsFieldSpecified;
        
        private string descriptionField;
        
        private int lastChatterActivityAgeInSecondsField;
        
        private bool lastChatterActivityAgeInSecondsFieldSpecified;
        
        private string masterLabelField;
        
        private string[] profilesField;

        private NetworkUserType[] userTypesField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int creationAgeInSeconds {
            get {
                return this.creationAgeInSecondsField;
            }
            set {
                this.creationAgeInSecondsField = value;
                this.RaisePropertyChanged("creationAgeInSeconds");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creationAgeInSecondsSpecified {
            get {
                return this.creationAgeInSecondsFieldSpecified;
            }
            set {
                this.creationAgeInSecondsFieldSpecified = value;
                this.RaisePropertyChanged("creationAgeInSecondsSpecified");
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
        public int lastChatterActivityAgeInSeconds {
            get {
                return this.lastChatterActivityAgeInSecondsField;
            }
            set {
                this.lastChatterActivityAgeInSecondsField = value;
                this.RaisePropertyChanged("lastChatterActivityAgeInSeconds");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lastChatterActivityAgeInSecondsSpecified {
            get {
                return this.lastChatterActivityAgeInSecondsFieldSpecified;
            }
            set {
                this.lastChatterActivityAgeInSecondsFieldSpecified = value;
                this.RaisePropertyChanged("lastChatterActivityAgeInSecondsSpecified");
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
        
        [System.Xml.Serialization.XmlElementAttribute("profiles", Order=4)]
        public string[] profiles {
            get {
                return this.profilesField;
            }
            set {
                this.profilesField = value;
                this.RaisePropertyChanged("profiles");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userTypes", Order=5)]
        public NetworkUserType[] userTypes {
            get {
                return this.userTypesField;
            }
            set {
                this.userTypesField = value;
                this.RaisePropertyChanged("userTypes");
            }
        }
    }

}
