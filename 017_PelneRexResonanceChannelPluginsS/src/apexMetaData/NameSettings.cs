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
    public class NameSettings : Metadata {
        
        private bool enableInformalNameField;
        
        private bool enableInformalNameFieldSpecified;
        
        private bool enableMiddleNameField;
        
        private bool enableMiddleNameFieldSpecified;
        
        private bool enableNameSuffixField;
        
        private bool enableNameSuffixFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableInformalName {
            get {
                return this.enableInformalNameField;
            }
            set {
                this.enableInformalNameField = value;
                this.RaisePropertyChanged("enableInformalName");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInformalNameSpecified {
            get {
                return this.enableInformalNameFieldSpecified;
            }
            set {
                this.enableInformalNameFieldSpecified = value;
                this.RaisePropertyChanged("enableInformalNameSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableMiddleName {
            get {
                return this.enableMiddleNameField;
            }
            set {
                this.enableMiddleNameField = value;
                this.RaisePropertyChanged("enableMiddleName");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMiddleNameSpecified {
            get {
                return this.enableMiddleNameFieldSpecified;
            }
            set {
                this.enableMiddleNameFieldSpecified = value;
                this.RaisePropertyChanged("enableMiddleNameSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableNameSuffix {
            get {
                return this.enableNameSuffixField;
            }
            set {
                this.enableNameSuffixField = value;
                this.RaisePropertyChanged("enableNameSuffix");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNameSuffixSpecified {
            get {
                return this.enableNameSuffixFieldSpecified;
            }
            set {
                this.enableNameSuffixFieldSpecified = value;
                this.RaisePropertyChanged("enableNameSuffixSpecified");
            }
        }
    }
}
