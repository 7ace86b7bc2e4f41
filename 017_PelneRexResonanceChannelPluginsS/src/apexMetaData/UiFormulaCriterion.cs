namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class UiFormulaCriterion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string leftValueField;
        
        private string operatorField;
        
        private string rightValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string leftValue {
            get {
                return this.leftValueField;
            }
            set {
                this.leftValueField = value;
                this.RaisePropertyChanged("leftValue");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string @operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
                this.RaisePropertyChanged("operator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string rightValue {
            get {
                return this.rightValueField;
            }
            set {
                this.rightValueField = value;
                this.RaisePropertyChanged("rightValue");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
