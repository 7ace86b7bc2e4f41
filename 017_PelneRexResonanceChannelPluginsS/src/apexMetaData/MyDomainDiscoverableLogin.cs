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
    public class MyDomainDiscoverableLogin : Metadata {
        
        private string apexHandlerField;
        
        private string executeApexHandlerAsField;
        
        private string usernameLabelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string apexHandler {
            get {
                return this.apexHandlerField;
            }
            set {
                this.apexHandlerField = value;
                this.RaisePropertyChanged("apexHandler");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string executeApexHandlerAs {
            get {
                return this.executeApexHandlerAsField;
            }
            set {
                this.executeApexHandlerAsField = value;
                this.RaisePropertyChanged("executeApexHandlerAs");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string usernameLabel {
            get {
                return this.usernameLabelField;
            }
            set {
                this.usernameLabelField = value;
                this.RaisePropertyChanged("usernameLabel");
            }
        }
    }
}
