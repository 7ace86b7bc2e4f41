namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MlRelatedIntent : System.ComponentModel.INotifyPropertyChanged {

        private string relatedMlIntentField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string relatedMlIntent {
            get {
                return this.relatedMlIntentField;
            }
            set {
                this.relatedMlIntentField = value;
                this.RaisePropertyChanged("relatedMlIntent");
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
