namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MlDomain : Metadata {

        private string descriptionField;

        private string labelField;

        private MlIntent[] mlIntentsField;

        private MlSlotClass[] mlSlotClassesField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mlIntents", Order = 2)]
        public MlIntent[] mlIntents {
            get {
                return this.mlIntentsField;
            }
            set {
                this.mlIntentsField = value;
                this.RaisePropertyChanged("mlIntents");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mlSlotClasses", Order = 3)]
        public MlSlotClass[] mlSlotClasses {
            get {
                return this.mlSlotClassesField;
            }
            set {
                this.mlSlotClassesField = value;
                this.RaisePropertyChanged("mlSlotClasses");
            }
        }
    }
}
