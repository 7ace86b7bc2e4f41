namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class LeadConfigSettings : Metadata {
        
        private bool doesEnableLeadConvertDefaultSubjectBlankTaskCreationField;
        
        private bool doesEnableLeadConvertDefaultSubjectBlankTaskCreationFieldSpecified;
        
        private bool doesHideOpportunityInConvertLeadWindowField;
        
        private bool doesHideOpportunityInConvertLeadWindowFieldSpecified;
        
        private bool doesPreserveLeadStatusField;
        
        private bool doesPreserveLeadStatusFieldSpecified;
        
        private bool doesSelectNoOpportunityOnConvertLeadField;
        
        private bool doesSelectNoOpportunityOnConvertLeadFieldSpecified;
        
        private bool doesTrackHistoryField;
        
        private bool doesTrackHistoryFieldSpecified;
        
        private bool enableConversionsOnMobileField;
        
        private bool enableConversionsOnMobileFieldSpecified;
        
        private bool enableOrgWideMergeAndDeleteField;
        
        private bool enableOrgWideMergeAndDeleteFieldSpecified;
        
        private bool shouldLeadConvertRequireValidationField;
        
        private bool shouldLeadConvertRequireValidationFieldSpecified;
        
        private bool shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXField;
        
        private bool shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool doesEnableLeadConvertDefaultSubjectBlankTaskCreation {
            get {
                return this.doesEnableLeadConvertDefaultSubjectBlankTaskCreationField;
            }
            set {
                this.doesEnableLeadConvertDefaultSubjectBlankTaskCreationField = value;
                this.RaisePropertyChanged("doesEnableLeadConvertDefaultSubjectBlankTaskCreation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesEnableLeadConvertDefaultSubjectBlankTaskCreationSpecified {
            get {
                return this.doesEnableLeadConvertDefaultSubjectBlankTaskCreationFieldSpecified;
            }
            set {
                this.doesEnableLeadConvertDefaultSubjectBlankTaskCreationFieldSpecified = value;
                this.RaisePropertyChanged("doesEnableLeadConvertDefaultSubjectBlankTaskCreationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool doesHideOpportunityInConvertLeadWindow {
            get {
                return this.doesHideOpportunityInConvertLeadWindowField;
            }
            set {
                this.doesHideOpportunityInConvertLeadWindowField = value;
                this.RaisePropertyChanged("doesHideOpportunityInConvertLeadWindow");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesHideOpportunityInConvertLeadWindowSpecified {
            get {
                return this.doesHideOpportunityInConvertLeadWindowFieldSpecified;
            }
            set {
                this.doesHideOpportunityInConvertLeadWindowFieldSpecified = value;
                this.RaisePropertyChanged("doesHideOpportunityInConvertLeadWindowSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool doesPreserveLeadStatus {
            get {
                return this.doesPreserveLeadStatusField;
            }
            set {
                this.doesPreserveLeadStatusField = value;
                this.RaisePropertyChanged("doesPreserveLeadStatus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesPreserveLeadStatusSpecified {
            get {
                return this.doesPreserveLeadStatusFieldSpecified;
            }
            set {
                this.doesPreserveLeadStatusFieldSpecified = value;
                this.RaisePropertyChanged("doesPreserveLeadStatusSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool doesSelectNoOpportunityOnConvertLead {
            get {
                return this.doesSelectNoOpportunityOnConvertLeadField;
            }
            set {
                this.doesSelectNoOpportunityOnConvertLeadField = value;
                this.RaisePropertyChanged("doesSelectNoOpportunityOnConvertLead");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesSelectNoOpportunityOnConvertLeadSpecified {
            get {
                return this.doesSelectNoOpportunityOnConvertLeadFieldSpecified;
            }
            set {
                this.doesSelectNoOpportunityOnConvertLeadFieldSpecified = value;
                this.RaisePropertyChanged("doesSelectNoOpportunityOnConvertLeadSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool doesTrackHistory {
            get {
                return this.doesTrackHistoryField;
            }
            set {
                this.doesTrackHistoryField = value;
                this.RaisePropertyChanged("doesTrackHistory");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesTrackHistorySpecified {
            get {
                return this.doesTrackHistoryFieldSpecified;
            }
            set {
                this.doesTrackHistoryFieldSpecified = value;
                this.RaisePropertyChanged("doesTrackHistorySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableConversionsOnMobile {
            get {
                return this.enableConversionsOnMobileField;
            }
            set {
                this.enableConversionsOnMobileField = value;
                this.RaisePropertyChanged("enableConversionsOnMobile");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableConversionsOnMobileSpecified {
            get {
                return this.enableConversionsOnMobileFieldSpecified;
            }
            set {
                this.enableConversionsOnMobileFieldSpecified = value;
                this.RaisePropertyChanged("enableConversionsOnMobileSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableOrgWideMergeAndDelete {
            get {
                return this.enableOrgWideMergeAndDeleteField;
            }
            set {
                this.enableOrgWideMergeAndDeleteField = value;
                this.RaisePropertyChanged("enableOrgWideMergeAndDelete");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOrgWideMergeAndDeleteSpecified {
            get {
                return this.enableOrgWideMergeAndDeleteFieldSpecified;
            }
            set {
                this.enableOrgWideMergeAndDeleteFieldSpecified = value;
                this.RaisePropertyChanged("enableOrgWideMergeAndDeleteSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool shouldLeadConvertRequireValidation {
            get {
                return this.shouldLeadConvertRequireValidationField;
            }
            set {
                this.shouldLeadConvertRequireValidationField = value;
                this.RaisePropertyChanged("shouldLeadConvertRequireValidation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldLeadConvertRequireValidationSpecified {
            get {
                return this.shouldLeadConvertRequireValidationFieldSpecified;
            }
            set {
                this.shouldLeadConvertRequireValidationFieldSpecified = value;
                this.RaisePropertyChanged("shouldLeadConvertRequireValidationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEX {
            get {
                return this.shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXField;
            }
            set {
                this.shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXField = value;
                this.RaisePropertyChanged("shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEX");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXSpecified {
            get {
                return this.shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXFieldSpecified;
            }
            set {
                this.shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXFieldSpecified = value;
                this.RaisePropertyChanged("shouldSendNotificationEmailWhenLeadOwnerUpdatesViaApexInLEXSpecified");
            }
        }
    }
}
