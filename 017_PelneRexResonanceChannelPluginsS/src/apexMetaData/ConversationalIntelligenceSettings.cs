namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ConversationalIntelligenceSettings : Metadata {
        
        private bool enableCallCoachingField;

        private bool enableCallCoachingFieldSpecified;
        
        private bool enableCallCoachingZoomField;

        private bool enableCallCoachingZoomFieldSpecified;
        
        private bool enableOpptyMatchingField;

        private bool enableOpptyMatchingFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableCallCoaching {
            get {
                return this.enableCallCoachingField;
            }
            set {
                this.enableCallCoachingField = value;
                this.RaisePropertyChanged("enableCallCoaching");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCallCoachingSpecified {
            get {
                return this.enableCallCoachingFieldSpecified;
            }
            set {
                this.enableCallCoachingFieldSpecified = value;
                this.RaisePropertyChanged("enableCallCoachingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableCallCoachingZoom {
            get {
                return this.enableCallCoachingZoomField;
            }
            set {
                this.enableCallCoachingZoomField = value;
                this.RaisePropertyChanged("enableCallCoachingZoom");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCallCoachingZoomSpecified {
            get {
                return this.enableCallCoachingZoomFieldSpecified;
            }
            set {
                this.enableCallCoachingZoomFieldSpecified = value;
                this.RaisePropertyChanged("enableCallCoachingZoomSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableOpptyMatching {
            get {
                return this.enableOpptyMatchingField;
            }
            set {
                this.enableOpptyMatchingField = value;
                this.RaisePropertyChanged("enableOpptyMatching");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOpptyMatchingSpecified {
            get {
                return this.enableOpptyMatchingFieldSpecified;
            }
            set {
                this.enableOpptyMatchingFieldSpecified = value;
                this.RaisePropertyChanged("enableOpptyMatchingSpecified");
            }
        }
    }
}
