#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class EntitlementProcess : Metadata {
        private string sObjectTypeField;
        
        private bool activeField;
        
        private bool activeFieldSpecified;
        
        private string businessHoursField;
        
        private string descriptionField;
        
        private string entryStartDateFieldField;
        
        private string exitCriteriaBooleanFilterField;
        
        private FilterItem[] exitCriteriaFilterItemsField;
        
        private string exitCriteriaFormulaField;
        
        private bool isRecordTypeAppliedField;
        
        private bool isRecordTypeAppliedFieldSpecified;
        
        private bool isVersionDefaultField;
        
        private bool isVersionDefaultFieldSpecified;
        
        private EntitlementProcessMilestoneItem[] milestonesField;
        
        private string nameField;
        
        private string recordTypeField;
        
        private string versionMasterField;
        
        private string versionNotesField;
        
        private int versionNumberField;
        
        private bool versionNumberFieldSpecified;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public string SObjectType {
            get {
                return this.sObjectTypeField;
            }
            set {
                this.sObjectTypeField = value;
                this.RaisePropertyChanged("SObjectType");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified {
            get {
                return this.activeFieldSpecified;
            }
            set {
                this.activeFieldSpecified = value;
                this.RaisePropertyChanged("activeSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2)]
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
        [XmlElement(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=4)]
        public string entryStartDateField {
            get {
                return this.entryStartDateFieldField;
            }
            set {
                this.entryStartDateFieldField = value;
                this.RaisePropertyChanged("entryStartDateField");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=5)]
        public string exitCriteriaBooleanFilter {
            get {
                return this.exitCriteriaBooleanFilterField;
            }
            set {
                this.exitCriteriaBooleanFilterField = value;
                this.RaisePropertyChanged("exitCriteriaBooleanFilter");
            }
        }
        
        /// <remarks/>
        [XmlElement("exitCriteriaFilterItems", Order=6)]
        public FilterItem[] exitCriteriaFilterItems {
            get {
                return this.exitCriteriaFilterItemsField;
            }
            set {
                this.exitCriteriaFilterItemsField = value;
                this.RaisePropertyChanged("exitCriteriaFilterItems");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=7)]
        public string exitCriteriaFormula {
            get {
                return this.exitCriteriaFormulaField;
            }
            set {
                this.exitCriteriaFormulaField = value;
                this.RaisePropertyChanged("exitCriteriaFormula");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=8)]
        public bool isRecordTypeApplied {
            get {
                return this.isRecordTypeAppliedField;
            }
            set {
                this.isRecordTypeAppliedField = value;
                this.RaisePropertyChanged("isRecordTypeApplied");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRecordTypeAppliedSpecified {
            get {
                return this.isRecordTypeAppliedFieldSpecified;
            }
            set {
                this.isRecordTypeAppliedFieldSpecified = value;
                this.RaisePropertyChanged("isRecordTypeAppliedSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=9)]
        public bool isVersionDefault {
            get {
                return this.isVersionDefaultField;
            }
            set {
                this.isVersionDefaultField = value;
                this.RaisePropertyChanged("isVersionDefault");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isVersionDefaultSpecified {
            get {
                return this.isVersionDefaultFieldSpecified;
            }
            set {
                this.isVersionDefaultFieldSpecified = value;
                this.RaisePropertyChanged("isVersionDefaultSpecified");
            }
        }
        
        /// <remarks/>
        [XmlElement("milestones", Order=10)]
        public EntitlementProcessMilestoneItem[] milestones {
            get {
                return this.milestonesField;
            }
            set {
                this.milestonesField = value;
                this.RaisePropertyChanged("milestones");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=11)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=12)]
        public string recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
                this.RaisePropertyChanged("recordType");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=13)]
        public string versionMaster {
            get {
                return this.versionMasterField;
            }
            set {
                this.versionMasterField = value;
                this.RaisePropertyChanged("versionMaster");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=14)]
        public string versionNotes {
            get {
                return this.versionNotesField;
            }
            set {
                this.versionNotesField = value;
                this.RaisePropertyChanged("versionNotes");
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=15)]
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
                this.RaisePropertyChanged("versionNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
                this.RaisePropertyChanged("versionNumberSpecified");
            }
        }
    }
}

#pragma warning restore 1591
