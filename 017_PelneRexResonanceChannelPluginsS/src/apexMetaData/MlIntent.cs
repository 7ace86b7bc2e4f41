namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MlIntent : System.ComponentModel.INotifyPropertyChanged {

        private string descriptionField;

        private string developerNameField;

        private string labelField;

        private MlIntentUtterance[] mlIntentUtterancesField;

        private MlRelatedIntent[] relatedMlIntentsField;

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
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("mlIntentUtterances", Order = 3)]
        public MlIntentUtterance[] mlIntentUtterances {
            get {
                return this.mlIntentUtterancesField;
            }
            set {
                this.mlIntentUtterancesField = value;
                this.RaisePropertyChanged("mlIntentUtterances");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("relatedMlIntents", Order = 4)]
        public MlRelatedIntent[] relatedMlIntents {
            get {
                return this.relatedMlIntentsField;
            }
            set {
                this.relatedMlIntentsField = value;
                this.RaisePropertyChanged("relatedMlIntents");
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
