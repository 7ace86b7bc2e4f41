namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ModeratedEntityField : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string entityNameField;
        
        private string fieldNameField;
        
        private string keywordListField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
                this.RaisePropertyChanged("entityName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
                this.RaisePropertyChanged("fieldName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string keywordList {
            get {
                return this.keywordListField;
            }
            set {
                this.keywordListField = value;
                this.RaisePropertyChanged("keywordList");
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
