namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Diagnostics;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class WebToXSettings : Metadata {
        
        private bool shouldHideRecordInfoInEmailField;
        
        private bool shouldHideRecordInfoInEmailFieldSpecified;
        
        private bool webToCaseSpamFilterField;
        
        private bool webToCaseSpamFilterFieldSpecified;
        
        private bool webToLeadSpamFilterField;
        
        private bool webToLeadSpamFilterFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool shouldHideRecordInfoInEmail {
            get {
                return this.shouldHideRecordInfoInEmailField;
            }
            set {
                this.shouldHideRecordInfoInEmailField = value;
                this.RaisePropertyChanged("shouldHideRecordInfoInEmail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldHideRecordInfoInEmailSpecified {
            get {
                return this.shouldHideRecordInfoInEmailFieldSpecified;
            }
            set {
                this.shouldHideRecordInfoInEmailFieldSpecified = value;
                this.RaisePropertyChanged("shouldHideRecordInfoInEmailSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool webToCaseSpamFilter {
            get {
                return this.webToCaseSpamFilterField;
            }
            set {
                this.webToCaseSpamFilterField = value;
                this.RaisePropertyChanged("webToCaseSpamFilter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool webToCaseSpamFilterSpecified {
            get {
                return this.webToCaseSpamFilterFieldSpecified;
            }
            set {
                this.webToCaseSpamFilterFieldSpecified = value;
                this.RaisePropertyChanged("webToCaseSpamFilterSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool webToLeadSpamFilter {
            get {
                return this.webToLeadSpamFilterField;
            }
            set {
                this.webToLeadSpamFilterField = value;
                this.RaisePropertyChanged("webToLeadSpamFilter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool webToLeadSpamFilterSpecified {
            get {
                return this.webToLeadSpamFilterFieldSpecified;
            }
            set {
                this.webToLeadSpamFilterFieldSpecified = value;
                this.RaisePropertyChanged("webToLeadSpamFilterSpecified");
            }
        }
    }
}
