#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SocialCustomerServiceSettings : Metadata {
        
        private CaseSubjectOption caseSubjectOptionField;
        
        private bool enableInboundProcessingConcurrencyField;
        
        private bool enableInboundProcessingConcurrencyFieldSpecified;
        
        private bool enableSocialApprovalsField;
        
        private bool enableSocialApprovalsFieldSpecified;
        
        private bool enableSocialCaseAssignmentRulesField;
        
        private bool enableSocialCaseAssignmentRulesFieldSpecified;
        
        private bool enableSocialCustomerServiceField;
        
        private bool enableSocialCustomerServiceFieldSpecified;
        
        private bool enableSocialPersonaHistoryTrackingField;
        
        private bool enableSocialPersonaHistoryTrackingFieldSpecified;
        
        private bool enableSocialPostHistoryTrackingField;
        
        private bool enableSocialPostHistoryTrackingFieldSpecified;
        
        private bool enableSocialReceiveParentPostField;
        
        private bool enableSocialReceiveParentPostFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CaseSubjectOption caseSubjectOption {
            get {
                return this.caseSubjectOptionField;
            }
            set {
                this.caseSubjectOptionField = value;
                this.RaisePropertyChanged("caseSubjectOption");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableInboundProcessingConcurrency {
            get {
                return this.enableInboundProcessingConcurrencyField;
            }
            set {
                this.enableInboundProcessingConcurrencyField = value;
                this.RaisePropertyChanged("enableInboundProcessingConcurrency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInboundProcessingConcurrencySpecified {
            get {
                return this.enableInboundProcessingConcurrencyFieldSpecified;
            }
            set {
                this.enableInboundProcessingConcurrencyFieldSpecified = value;
                this.RaisePropertyChanged("enableInboundProcessingConcurrencySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableSocialApprovals {
            get {
                return this.enableSocialApprovalsField;
            }
            set {
                this.enableSocialApprovalsField = value;
                this.RaisePropertyChanged("enableSocialApprovals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialApprovalsSpecified {
            get {
                return this.enableSocialApprovalsFieldSpecified;
            }
            set {
                this.enableSocialApprovalsFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialApprovalsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableSocialCaseAssignmentRules {
            get {
                return this.enableSocialCaseAssignmentRulesField;
            }
            set {
                this.enableSocialCaseAssignmentRulesField = value;
                this.RaisePropertyChanged("enableSocialCaseAssignmentRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialCaseAssignmentRulesSpecified {
            get {
                return this.enableSocialCaseAssignmentRulesFieldSpecified;
            }
            set {
                this.enableSocialCaseAssignmentRulesFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialCaseAssignmentRulesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableSocialCustomerService {
            get {
                return this.enableSocialCustomerServiceField;
            }
            set {
                this.enableSocialCustomerServiceField = value;
                this.RaisePropertyChanged("enableSocialCustomerService");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialCustomerServiceSpecified {
            get {
                return this.enableSocialCustomerServiceFieldSpecified;
            }
            set {
                this.enableSocialCustomerServiceFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialCustomerServiceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableSocialPersonaHistoryTracking {
            get {
                return this.enableSocialPersonaHistoryTrackingField;
            }
            set {
                this.enableSocialPersonaHistoryTrackingField = value;
                this.RaisePropertyChanged("enableSocialPersonaHistoryTracking");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialPersonaHistoryTrackingSpecified {
            get {
                return this.enableSocialPersonaHistoryTrackingFieldSpecified;
            }
            set {
                this.enableSocialPersonaHistoryTrackingFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialPersonaHistoryTrackingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableSocialPostHistoryTracking {
            get {
                return this.enableSocialPostHistoryTrackingField;
            }
            set {
                this.enableSocialPostHistoryTrackingField = value;
                this.RaisePropertyChanged("enableSocialPostHistoryTracking");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialPostHistoryTrackingSpecified {
            get {
                return this.enableSocialPostHistoryTrackingFieldSpecified;
            }
            set {
                this.enableSocialPostHistoryTrackingFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialPostHistoryTrackingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableSocialReceiveParentPost {
            get {
                return this.enableSocialReceiveParentPostField;
            }
            set {
                this.enableSocialReceiveParentPostField = value;
                this.RaisePropertyChanged("enableSocialReceiveParentPost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSocialReceiveParentPostSpecified {
            get {
                return this.enableSocialReceiveParentPostFieldSpecified;
            }
            set {
                this.enableSocialReceiveParentPostFieldSpecified = value;
                this.RaisePropertyChanged("enableSocialReceiveParentPostSpecified");
            }
        }
    }
}
