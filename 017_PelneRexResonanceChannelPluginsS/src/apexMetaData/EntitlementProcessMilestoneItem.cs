#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class EntitlementProcessMilestoneItem : object, System.ComponentModel.INotifyPropertyChanged {
        private string businessHoursField;
        
        private string criteriaBooleanFilterField;
        
        private FilterItem[] milestoneCriteriaFilterItemsField;
        
        private string milestoneCriteriaFormulaField;
        
        private string milestoneNameField;
        
        private string minutesCustomClassField;
        
        private int minutesToCompleteField;
        
        private bool minutesToCompleteFieldSpecified;
        
        private WorkflowActionReference[] successActionsField;
        
        private EntitlementProcessMilestoneTimeTrigger[] timeTriggersField;
        
        private bool useCriteriaStartTimeField;
        
        private bool useCriteriaStartTimeFieldSpecified;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
                this.RaisePropertyChanged("businessHours");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public string criteriaBooleanFilter {
            get {
                return this.criteriaBooleanFilterField;
            }
            set {
                this.criteriaBooleanFilterField = value;
                this.RaisePropertyChanged("criteriaBooleanFilter");
            }
        }
        
        /// <remarks/>
        [XmlElement("milestoneCriteriaFilterItems", Order=2)]
        public FilterItem[] milestoneCriteriaFilterItems {
            get {
                return this.milestoneCriteriaFilterItemsField;
            }
            set {
                this.milestoneCriteriaFilterItemsField = value;
                this.RaisePropertyChanged("milestoneCriteriaFilterItems");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string milestoneCriteriaFormula {
            get {
                return this.milestoneCriteriaFormulaField;
            }
            set {
                this.milestoneCriteriaFormulaField = value;
                this.RaisePropertyChanged("milestoneCriteriaFormula");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=4)]
        public string milestoneName {
            get {
                return this.milestoneNameField;
            }
            set {
                this.milestoneNameField = value;
                this.RaisePropertyChanged("milestoneName");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=5)]
        public string minutesCustomClass {
            get {
                return this.minutesCustomClassField;
            }
            set {
                this.minutesCustomClassField = value;
                this.RaisePropertyChanged("minutesCustomClass");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=6)]
        public int minutesToComplete {
            get {
                return this.minutesToCompleteField;
            }
            set {
                this.minutesToCompleteField = value;
                this.RaisePropertyChanged("minutesToComplete");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minutesToCompleteSpecified {
            get {
                return this.minutesToCompleteFieldSpecified;
            }
            set {
                this.minutesToCompleteFieldSpecified = value;
                this.RaisePropertyChanged("minutesToCompleteSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement("successActions", Order=7)]
        public WorkflowActionReference[] successActions {
            get {
                return this.successActionsField;
            }
            set {
                this.successActionsField = value;
                this.RaisePropertyChanged("successActions");
            }
        }
        
        /// <remarks/>
        [XmlElement("timeTriggers", Order=8)]
        public EntitlementProcessMilestoneTimeTrigger[] timeTriggers {
            get {
                return this.timeTriggersField;
            }
            set {
                this.timeTriggersField = value;
                this.RaisePropertyChanged("timeTriggers");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=9)]
        public bool useCriteriaStartTime {
            get {
                return this.useCriteriaStartTimeField;
            }
            set {
                this.useCriteriaStartTimeField = value;
                this.RaisePropertyChanged("useCriteriaStartTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useCriteriaStartTimeSpecified {
            get {
                return this.useCriteriaStartTimeFieldSpecified;
            }
            set {
                this.useCriteriaStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("useCriteriaStartTimeSpecified");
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

#pragma warning restore 1591
