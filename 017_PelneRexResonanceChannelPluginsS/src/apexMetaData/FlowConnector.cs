namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class FlowConnector : FlowBaseElement {

        private bool isGoToField;

        private bool isGoToFieldSpecified;

        private string targetReferenceField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool isGoTo {
            get {
                return this.isGoToField;
            }
            set {
                this.isGoToField = value;
                this.RaisePropertyChanged("isGoTo");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isGoToSpecified {
            get {
                return this.isGoToFieldSpecified;
            }
            set {
                this.isGoToFieldSpecified = value;
                this.RaisePropertyChanged("isGoToSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string targetReference {
            get {
                return this.targetReferenceField;
            }
            set {
                this.targetReferenceField = value;
                this.RaisePropertyChanged("targetReference");
            }
        }
    }
}
