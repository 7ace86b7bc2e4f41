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
    public class ModerationRule : Metadata {
        
        private ModerationRuleAction actionField;
        
        private int actionLimitField;
        
        private bool actionLimitFieldSpecified;
        
        private bool activeField;
        
        private string descriptionField;
        
        private ModeratedEntityField[] entitiesAndFieldsField;
        
        private string masterLabelField;
        
        private int notifyLimitField;
        
        private bool notifyLimitFieldSpecified;
        
        private RateLimitTimePeriod timePeriodField;
        
        private bool timePeriodFieldSpecified;
        
        private ModerationRuleType typeField;
        
        private bool typeFieldSpecified;
        
        private string[] userCriteriaField;
        
        private string userMessageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ModerationRuleAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
                this.RaisePropertyChanged("action");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int actionLimit {
            get {
                return this.actionLimitField;
            }
            set {
                this.actionLimitField = value;
                this.RaisePropertyChanged("actionLimit");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actionLimitSpecified {
            get {
                return this.actionLimitFieldSpecified;
            }
            set {
                this.actionLimitFieldSpecified = value;
                this.RaisePropertyChanged("actionLimitSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("entitiesAndFields", Order=4)]
        public ModeratedEntityField[] entitiesAndFields {
            get {
                return this.entitiesAndFieldsField;
            }
            set {
                this.entitiesAndFieldsField = value;
                this.RaisePropertyChanged("entitiesAndFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int notifyLimit {
            get {
                return this.notifyLimitField;
            }
            set {
                this.notifyLimitField = value;
                this.RaisePropertyChanged("notifyLimit");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notifyLimitSpecified {
            get {
                return this.notifyLimitFieldSpecified;
            }
            set {
                this.notifyLimitFieldSpecified = value;
                this.RaisePropertyChanged("notifyLimitSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public RateLimitTimePeriod timePeriod {
            get {
                return this.timePeriodField;
            }
            set {
                this.timePeriodField = value;
                this.RaisePropertyChanged("timePeriod");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timePeriodSpecified {
            get {
                return this.timePeriodFieldSpecified;
            }
            set {
                this.timePeriodFieldSpecified = value;
                this.RaisePropertyChanged("timePeriodSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public ModerationRuleType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
                this.RaisePropertyChanged("typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userCriteria", Order=9)]
        public string[] userCriteria {
            get {
                return this.userCriteriaField;
            }
            set {
                this.userCriteriaField = value;
                this.RaisePropertyChanged("userCriteria");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string userMessage {
            get {
                return this.userMessageField;
            }
            set {
                this.userMessageField = value;
                this.RaisePropertyChanged("userMessage");
            }
        }
    }
}
