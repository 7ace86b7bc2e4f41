namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class CMSConnectResourceDefinition : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string developerNameField;
        
        private string masterLabelField;
        
        private int optionsField;
        
        private string payloadTypeField;
        
        private string resourceIdPathField;
        
        private string resourceNamePathField;
        
        private string resourcePathField;
        
        private string rootNodePathField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int options {
            get {
                return this.optionsField;
            }
            set {
                this.optionsField = value;
                this.RaisePropertyChanged("options");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string payloadType {
            get {
                return this.payloadTypeField;
            }
            set {
                this.payloadTypeField = value;
                this.RaisePropertyChanged("payloadType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string resourceIdPath {
            get {
                return this.resourceIdPathField;
            }
            set {
                this.resourceIdPathField = value;
                this.RaisePropertyChanged("resourceIdPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string resourceNamePath {
            get {
                return this.resourceNamePathField;
            }
            set {
                this.resourceNamePathField = value;
                this.RaisePropertyChanged("resourceNamePath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string resourcePath {
            get {
                return this.resourcePathField;
            }
            set {
                this.resourcePathField = value;
                this.RaisePropertyChanged("resourcePath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string rootNodePath {
            get {
                return this.rootNodePathField;
            }
            set {
                this.rootNodePathField = value;
                this.RaisePropertyChanged("rootNodePath");
            }
        }

        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class BusinessProcessGroup : Metadata {
        
        private BusinessProcessDefinition[] businessProcessDefinitionsField;
        
        private SurveyQuestionType customerSatisfactionMetricField;
        
        private string descriptionField;
        
        private string masterLabelField;
        
        [System.Xml.Serialization.XmlElementAttribute("businessProcessDefinitions", Order=0)]
        public BusinessProcessDefinition[] businessProcessDefinitions {
            get {
                return this.businessProcessDefinitionsField;
            }
            set {
                this.businessProcessDefinitionsField = value;
                this.RaisePropertyChanged("businessProcessDefinitions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SurveyQuestionType customerSatisfactionMetric {
            get {
                return this.customerSatisfactionMetricField;
            }
            set {
                this.customerSatisfactionMetricField = value;
                this.RaisePropertyChanged("customerSatisfactionMetric");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class BusinessProcessDefinition : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BusinessProcessFeedback[] businessProcessFeedbacksField;
        
        private string descriptionField;
        
        private string developerNameField;
        
        private string masterLabelField;
        
        private int sequenceNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute("businessProcessFeedbacks", Order=0)]
        public BusinessProcessFeedback[] businessProcessFeedbacks {
            get {
                return this.businessProcessFeedbacksField;
            }
            set {
                this.businessProcessFeedbacksField = value;
                this.RaisePropertyChanged("businessProcessFeedbacks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("developerName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
                this.RaisePropertyChanged("sequenceNumber");
            }
        }

        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class BusinessProcessFeedback : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string actionNameField;
        
        private string actionParamField;
        
        private ExpFeedbackCollType actionTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string actionName {
            get {
                return this.actionNameField;
            }
            set {
                this.actionNameField = value;
                this.RaisePropertyChanged("actionName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string actionParam {
            get {
                return this.actionParamField;
            }
            set {
                this.actionParamField = value;
                this.RaisePropertyChanged("actionParam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ExpFeedbackCollType actionType {
            get {
                return this.actionTypeField;
            }
            set {
                this.actionTypeField = value;
                this.RaisePropertyChanged("actionType");
            }
        }

        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class BusinessHoursSettings : Metadata {
        
        private BusinessHoursEntry[] businessHoursField;
        
        private Holiday[] holidaysField;
        
        [System.Xml.Serialization.XmlElementAttribute("businessHours", Order=0)]
        public BusinessHoursEntry[] businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
                this.RaisePropertyChanged("businessHours");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("holidays", Order=1)]
        public Holiday[] holidays {
            get {
                return this.holidaysField;
            }
            set {
                this.holidaysField = value;
                this.RaisePropertyChanged("holidays");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class BusinessHoursEntry : Metadata {
        
        private bool activeField;
        
        private bool activeFieldSpecified;
        
        private bool defaultField;
        
        private System.DateTime fridayEndTimeField;
        
        private bool fridayEndTimeFieldSpecified;
        
        private System.DateTime fridayStartTimeField;
        
        private bool fridayStartTimeFieldSpecified;
        
        private System.DateTime mondayEndTimeField;
        
        private bool mondayEndTimeFieldSpecified;
        
        private System.DateTime mondayStartTimeField;
        
        private bool mondayStartTimeFieldSpecified;
        
        private string nameField;
        
        private System.DateTime saturdayEndTimeField;
        
        private bool saturdayEndTimeFieldSpecified;
        
        private System.DateTime saturdayStartTimeField;
        
        private bool saturdayStartTimeFieldSpecified;
        
        private System.DateTime sundayEndTimeField;
        
        private bool sundayEndTimeFieldSpecified;
        
        private System.DateTime sundayStartTimeField;
        
        private bool sundayStartTimeFieldSpecified;
        
        private System.DateTime thursdayEndTimeField;
        
        private bool thursdayEndTimeFieldSpecified;
        
        private System.DateTime thursdayStartTimeField;
        
        private bool thursdayStartTimeFieldSpecified;
        
        private string timeZoneIdField;
        
        private System.DateTime tuesdayEndTimeField;
        
        private bool tuesdayEndTimeFieldSpecified;
        
        private System.DateTime tuesdayStartTimeField;
        
        private bool tuesdayStartTimeFieldSpecified;
        
        private System.DateTime wednesdayEndTimeField;
        
        private bool wednesdayEndTimeFieldSpecified;
        
        private System.DateTime wednesdayStartTimeField;
        
        private bool wednesdayStartTimeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool @default {
            get {
                return this.defaultField;
            }
            set {
                this.defaultField = value;
                this.RaisePropertyChanged("default");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=2)]
        public System.DateTime fridayEndTime {
            get {
                return this.fridayEndTimeField;
            }
            set {
                this.fridayEndTimeField = value;
                this.RaisePropertyChanged("fridayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fridayEndTimeSpecified {
            get {
                return this.fridayEndTimeFieldSpecified;
            }
            set {
                this.fridayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("fridayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=3)]
        public System.DateTime fridayStartTime {
            get {
                return this.fridayStartTimeField;
            }
            set {
                this.fridayStartTimeField = value;
                this.RaisePropertyChanged("fridayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fridayStartTimeSpecified {
            get {
                return this.fridayStartTimeFieldSpecified;
            }
            set {
                this.fridayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("fridayStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=4)]
        public System.DateTime mondayEndTime {
            get {
                return this.mondayEndTimeField;
            }
            set {
                this.mondayEndTimeField = value;
                this.RaisePropertyChanged("mondayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mondayEndTimeSpecified {
            get {
                return this.mondayEndTimeFieldSpecified;
            }
            set {
                this.mondayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("mondayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=5)]
        public System.DateTime mondayStartTime {
            get {
                return this.mondayStartTimeField;
            }
            set {
                this.mondayStartTimeField = value;
                this.RaisePropertyChanged("mondayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mondayStartTimeSpecified {
            get {
                return this.mondayStartTimeFieldSpecified;
            }
            set {
                this.mondayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("mondayStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=7)]
        public System.DateTime saturdayEndTime {
            get {
                return this.saturdayEndTimeField;
            }
            set {
                this.saturdayEndTimeField = value;
                this.RaisePropertyChanged("saturdayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saturdayEndTimeSpecified {
            get {
                return this.saturdayEndTimeFieldSpecified;
            }
            set {
                this.saturdayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("saturdayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=8)]
        public System.DateTime saturdayStartTime {
            get {
                return this.saturdayStartTimeField;
            }
            set {
                this.saturdayStartTimeField = value;
                this.RaisePropertyChanged("saturdayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool saturdayStartTimeSpecified {
            get {
                return this.saturdayStartTimeFieldSpecified;
            }
            set {
                this.saturdayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("saturdayStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=9)]
        public System.DateTime sundayEndTime {
            get {
                return this.sundayEndTimeField;
            }
            set {
                this.sundayEndTimeField = value;
                this.RaisePropertyChanged("sundayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sundayEndTimeSpecified {
            get {
                return this.sundayEndTimeFieldSpecified;
            }
            set {
                this.sundayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("sundayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=10)]
        public System.DateTime sundayStartTime {
            get {
                return this.sundayStartTimeField;
            }
            set {
                this.sundayStartTimeField = value;
                this.RaisePropertyChanged("sundayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sundayStartTimeSpecified {
            get {
                return this.sundayStartTimeFieldSpecified;
            }
            set {
                this.sundayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("sundayStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=11)]
        public System.DateTime thursdayEndTime {
            get {
                return this.thursdayEndTimeField;
            }
            set {
                this.thursdayEndTimeField = value;
                this.RaisePropertyChanged("thursdayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thursdayEndTimeSpecified {
            get {
                return this.thursdayEndTimeFieldSpecified;
            }
            set {
                this.thursdayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("thursdayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=12)]
        public System.DateTime thursdayStartTime {
            get {
                return this.thursdayStartTimeField;
            }
            set {
                this.thursdayStartTimeField = value;
                this.RaisePropertyChanged("thursdayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool thursdayStartTimeSpecified {
            get {
                return this.thursdayStartTimeFieldSpecified;
            }
            set {
                this.thursdayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("thursdayStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string timeZoneId {
            get {
                return this.timeZoneIdField;
            }
            set {
                this.timeZoneIdField = value;
                this.RaisePropertyChanged("timeZoneId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=14)]
        public System.DateTime tuesdayEndTime {
            get {
                return this.tuesdayEndTimeField;
            }
            set {
                this.tuesdayEndTimeField = value;
                this.RaisePropertyChanged("tuesdayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tuesdayEndTimeSpecified {
            get {
                return this.tuesdayEndTimeFieldSpecified;
            }
            set {
                this.tuesdayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("tuesdayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=15)]
        public System.DateTime tuesdayStartTime {
            get {
                return this.tuesdayStartTimeField;
            }
            set {
                this.tuesdayStartTimeField = value;
                this.RaisePropertyChanged("tuesdayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tuesdayStartTimeSpecified {
            get {
                return this.tuesdayStartTimeFieldSpecified;
            }
            set {
                this.tuesdayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("tuesdayStartTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=16)]
        public System.DateTime wednesdayEndTime {
            get {
                return this.wednesdayEndTimeField;
            }
            set {
                this.wednesdayEndTimeField = value;
                this.RaisePropertyChanged("wednesdayEndTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wednesdayEndTimeSpecified {
            get {
                return this.wednesdayEndTimeFieldSpecified;
            }
            set {
                this.wednesdayEndTimeFieldSpecified = value;
                this.RaisePropertyChanged("wednesdayEndTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=17)]
        public System.DateTime wednesdayStartTime {
            get {
                return this.wednesdayStartTimeField;
            }
            set {
                this.wednesdayStartTimeField = value;
                this.RaisePropertyChanged("wednesdayStartTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wednesdayStartTimeSpecified {
            get {
                return this.wednesdayStartTimeFieldSpecified;
            }
            set {
                this.wednesdayStartTimeFieldSpecified = value;
                this.RaisePropertyChanged("wednesdayStartTimeSpecified");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class Holiday : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime activityDateField;
        
        private bool activityDateFieldSpecified;
        
        private string[] businessHoursField;
        
        private string descriptionField;
        
        private System.DateTime endTimeField;
        
        private bool endTimeFieldSpecified;
        
        private bool isRecurringField;
        
        private bool isRecurringFieldSpecified;
        
        private string nameField;
        
        private int recurrenceDayOfMonthField;
        
        private bool recurrenceDayOfMonthFieldSpecified;
        
        private string[] recurrenceDayOfWeekField;
        
        private int recurrenceDayOfWeekMaskField;
        
        private bool recurrenceDayOfWeekMaskFieldSpecified;
        
        private System.DateTime recurrenceEndDateField;
        
        private bool recurrenceEndDateFieldSpecified;
        
        private string recurrenceInstanceField;
        
        private int recurrenceIntervalField;
        
        private bool recurrenceIntervalFieldSpecified;
        
        private string recurrenceMonthOfYearField;
        
        private System.DateTime recurrenceStartDateField;
        
        private bool recurrenceStartDateFieldSpecified;
        
        private string recurrenceTypeField;
        
        private System.DateTime startTimeField;
        
        private bool startTimeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=0)]
        public System.DateTime activityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
                this.RaisePropertyChanged("activityDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activityDateSpecified {
            get {
                return this.activityDateFieldSpecified;
            }
            set {
                this.activityDateFieldSpecified = value;
                this.RaisePropertyChanged("activityDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("businessHours", Order=1)]
        public string[] businessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
                this.RaisePropertyChanged("businessHours");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=3)]
        public System.DateTime endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("endTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get {
                return this.endTimeFieldSpecified;
            }
            set {
                this.endTimeFieldSpecified = value;
                this.RaisePropertyChanged("endTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isRecurring {
            get {
                return this.isRecurringField;
            }
            set {
                this.isRecurringField = value;
                this.RaisePropertyChanged("isRecurring");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRecurringSpecified {
            get {
                return this.isRecurringFieldSpecified;
            }
            set {
                this.isRecurringFieldSpecified = value;
                this.RaisePropertyChanged("isRecurringSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int recurrenceDayOfMonth {
            get {
                return this.recurrenceDayOfMonthField;
            }
            set {
                this.recurrenceDayOfMonthField = value;
                this.RaisePropertyChanged("recurrenceDayOfMonth");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceDayOfMonthSpecified {
            get {
                return this.recurrenceDayOfMonthFieldSpecified;
            }
            set {
                this.recurrenceDayOfMonthFieldSpecified = value;
                this.RaisePropertyChanged("recurrenceDayOfMonthSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("recurrenceDayOfWeek", Order=7)]
        public string[] recurrenceDayOfWeek {
            get {
                return this.recurrenceDayOfWeekField;
            }
            set {
                this.recurrenceDayOfWeekField = value;
                this.RaisePropertyChanged("recurrenceDayOfWeek");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int recurrenceDayOfWeekMask {
            get {
                return this.recurrenceDayOfWeekMaskField;
            }
            set {
                this.recurrenceDayOfWeekMaskField = value;
                this.RaisePropertyChanged("recurrenceDayOfWeekMask");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceDayOfWeekMaskSpecified {
            get {
                return this.recurrenceDayOfWeekMaskFieldSpecified;
            }
            set {
                this.recurrenceDayOfWeekMaskFieldSpecified = value;
                this.RaisePropertyChanged("recurrenceDayOfWeekMaskSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=9)]
        public System.DateTime recurrenceEndDate {
            get {
                return this.recurrenceEndDateField;
            }
            set {
                this.recurrenceEndDateField = value;
                this.RaisePropertyChanged("recurrenceEndDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceEndDateSpecified {
            get {
                return this.recurrenceEndDateFieldSpecified;
            }
            set {
                this.recurrenceEndDateFieldSpecified = value;
                this.RaisePropertyChanged("recurrenceEndDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string recurrenceInstance {
            get {
                return this.recurrenceInstanceField;
            }
            set {
                this.recurrenceInstanceField = value;
                this.RaisePropertyChanged("recurrenceInstance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int recurrenceInterval {
            get {
                return this.recurrenceIntervalField;
            }
            set {
                this.recurrenceIntervalField = value;
                this.RaisePropertyChanged("recurrenceInterval");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceIntervalSpecified {
            get {
                return this.recurrenceIntervalFieldSpecified;
            }
            set {
                this.recurrenceIntervalFieldSpecified = value;
                this.RaisePropertyChanged("recurrenceIntervalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string recurrenceMonthOfYear {
            get {
                return this.recurrenceMonthOfYearField;
            }
            set {
                this.recurrenceMonthOfYearField = value;
                this.RaisePropertyChanged("recurrenceMonthOfYear");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=13)]
        public System.DateTime recurrenceStartDate {
            get {
                return this.recurrenceStartDateField;
            }
            set {
                this.recurrenceStartDateField = value;
                this.RaisePropertyChanged("recurrenceStartDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurrenceStartDateSpecified {
            get {
                return this.recurrenceStartDateFieldSpecified;
            }
            set {
                this.recurrenceStartDateFieldSpecified = value;
                this.RaisePropertyChanged("recurrenceStartDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string recurrenceType {
            get {
                return this.recurrenceTypeField;
            }
            set {
                this.recurrenceTypeField = value;
                this.RaisePropertyChanged("recurrenceType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="time", Order=15)]
        public System.DateTime startTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("startTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startTimeSpecified {
            get {
                return this.startTimeFieldSpecified;
            }
            set {
                this.startTimeFieldSpecified = value;
                this.RaisePropertyChanged("startTimeSpecified");
            }
        }

        #region INotifyPropertyChanged implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class BrandingSet : Metadata {
        
        private BrandingSetProperty[] brandingSetPropertyField;
        
        private string descriptionField;
        
        private string masterLabelField;
        
        private string typeField;
        
        [System.Xml.Serialization.XmlElementAttribute("brandingSetProperty", Order=0)]
        public BrandingSetProperty[] brandingSetProperty {
            get {
                return this.brandingSetPropertyField;
            }
            set {
                this.brandingSetPropertyField = value;
                this.RaisePropertyChanged("brandingSetProperty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
    }
}
