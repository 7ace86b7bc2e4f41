namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class LiveAgentSettings : Metadata {
        
        private bool enableChatFindOrCreateEnableField;
        
        private bool enableChatFindOrCreateEnableFieldSpecified;
        
        private bool enableLiveAgentField;
        
        private bool enableLiveAgentFieldSpecified;
        
        private bool enableQuickTextEnabledField;
        
        private bool enableQuickTextEnabledFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableChatFindOrCreateEnable {
            get {
                return this.enableChatFindOrCreateEnableField;
            }
            set {
                this.enableChatFindOrCreateEnableField = value;
                this.RaisePropertyChanged("enableChatFindOrCreateEnable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableChatFindOrCreateEnableSpecified {
            get {
                return this.enableChatFindOrCreateEnableFieldSpecified;
            }
            set {
                this.enableChatFindOrCreateEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableChatFindOrCreateEnableSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableLiveAgent {
            get {
                return this.enableLiveAgentField;
            }
            set {
                this.enableLiveAgentField = value;
                this.RaisePropertyChanged("enableLiveAgent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLiveAgentSpecified {
            get {
                return this.enableLiveAgentFieldSpecified;
            }
            set {
                this.enableLiveAgentFieldSpecified = value;
                this.RaisePropertyChanged("enableLiveAgentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableQuickTextEnabled {
            get {
                return this.enableQuickTextEnabledField;
            }
            set {
                this.enableQuickTextEnabledField = value;
                this.RaisePropertyChanged("enableQuickTextEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQuickTextEnabledSpecified {
            get {
                return this.enableQuickTextEnabledFieldSpecified;
            }
            set {
                this.enableQuickTextEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableQuickTextEnabledSpecified");
            }
        }
    }
}
