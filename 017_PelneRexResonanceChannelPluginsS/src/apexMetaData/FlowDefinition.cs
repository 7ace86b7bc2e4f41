namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class FlowDefinition : Metadata {
        
        private int activeVersionNumberField;
        
        private bool activeVersionNumberFieldSpecified;
        
        private string descriptionField;
        
        private string masterLabelField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int activeVersionNumber {
            get {
                return this.activeVersionNumberField;
            }
            set {
                this.activeVersionNumberField = value;
                this.RaisePropertyChanged("activeVersionNumber");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeVersionNumberSpecified {
            get {
                return this.activeVersionNumberFieldSpecified;
            }
            set {
                this.activeVersionNumberFieldSpecified = value;
                this.RaisePropertyChanged("activeVersionNumberSpecified");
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
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
    }
}
