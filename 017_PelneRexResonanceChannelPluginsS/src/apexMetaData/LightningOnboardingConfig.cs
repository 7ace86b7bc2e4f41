namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class LightningOnboardingConfig : Metadata {
        
        private string collaborationGroupField;
        
        private string customQuestionField;

        private int? feedbackFormDaysFrequencyField;
        
        private bool isCustomField;
        
        private string masterLabelField;

        private int? promptDelayTimeField;
        
        private bool sendFeedbackToSalesforceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string collaborationGroup {
            get {
                return this.collaborationGroupField;
            }
            set {
                this.collaborationGroupField = value;
                this.RaisePropertyChanged("collaborationGroup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string customQuestion {
            get {
                return this.customQuestionField;
            }
            set {
                this.customQuestionField = value;
                this.RaisePropertyChanged("customQuestion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public int? feedbackFormDaysFrequency {
            get {
                return this.feedbackFormDaysFrequencyField;
            }
            set {
                this.feedbackFormDaysFrequencyField = value;
                this.RaisePropertyChanged("feedbackFormDaysFrequency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool isCustom {
            get {
                return this.isCustomField;
            }
            set {
                this.isCustomField = value;
                this.RaisePropertyChanged("isCustom");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public int? promptDelayTime {
            get {
                return this.promptDelayTimeField;
            }
            set {
                this.promptDelayTimeField = value;
                this.RaisePropertyChanged("promptDelayTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool sendFeedbackToSalesforce {
            get {
                return this.sendFeedbackToSalesforceField;
            }
            set {
                this.sendFeedbackToSalesforceField = value;
                this.RaisePropertyChanged("sendFeedbackToSalesforce");
            }
        }
    }
}
