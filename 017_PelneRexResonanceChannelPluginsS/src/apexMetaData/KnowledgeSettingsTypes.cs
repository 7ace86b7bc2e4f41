namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class KnowledgeCaseSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
    private string articlePDFCreationProfileField;
    
    private string[] articlePublicSharingCommunitiesField;
    
    private string[] articlePublicSharingSitesField;
    
    private string[] articlePublicSharingSitesChatterAnswersField;
    
    private string assignToField;
    
    private string customizationClassField;
    
    private string defaultContributionArticleTypeField;
    
    private KnowledgeCaseEditor editorField;
    
    private bool editorFieldSpecified;
    
    private bool enableArticleCreationField;
    
    private bool enableArticleCreationFieldSpecified;
    
    private bool enableArticlePublicSharingSitesField;
    
    private bool enableArticlePublicSharingSitesFieldSpecified;
    
    private bool enableCaseDataCategoryMappingField;
    
    private bool enableCaseDataCategoryMappingFieldSpecified;
    
    private bool useProfileForPDFCreationField;
    
    private bool useProfileForPDFCreationFieldSpecified;
    
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=0)]
            public string articlePDFCreationProfile {
        get {
            return this.articlePDFCreationProfileField;
        }
        set {
            this.articlePDFCreationProfileField = value;
            this.RaisePropertyChanged("articlePDFCreationProfile");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
            [System.Xml.Serialization.XmlArrayItemAttribute("community", IsNullable=false)]
            public string[] articlePublicSharingCommunities {
        get {
            return this.articlePublicSharingCommunitiesField;
        }
        set {
            this.articlePublicSharingCommunitiesField = value;
            this.RaisePropertyChanged("articlePublicSharingCommunities");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
            [System.Xml.Serialization.XmlArrayItemAttribute("site", IsNullable=false)]
            public string[] articlePublicSharingSites {
        get {
            return this.articlePublicSharingSitesField;
        }
        set {
            this.articlePublicSharingSitesField = value;
            this.RaisePropertyChanged("articlePublicSharingSites");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
            [System.Xml.Serialization.XmlArrayItemAttribute("site", IsNullable=false)]
            public string[] articlePublicSharingSitesChatterAnswers {
        get {
            return this.articlePublicSharingSitesChatterAnswersField;
        }
        set {
            this.articlePublicSharingSitesChatterAnswersField = value;
            this.RaisePropertyChanged("articlePublicSharingSitesChatterAnswers");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=4)]
            public string assignTo {
        get {
            return this.assignToField;
        }
        set {
            this.assignToField = value;
            this.RaisePropertyChanged("assignTo");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=5)]
            public string customizationClass {
        get {
            return this.customizationClassField;
        }
        set {
            this.customizationClassField = value;
            this.RaisePropertyChanged("customizationClass");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=6)]
            public string defaultContributionArticleType {
        get {
            return this.defaultContributionArticleTypeField;
        }
        set {
            this.defaultContributionArticleTypeField = value;
            this.RaisePropertyChanged("defaultContributionArticleType");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=7)]
            public KnowledgeCaseEditor editor {
        get {
            return this.editorField;
        }
        set {
            this.editorField = value;
            this.RaisePropertyChanged("editor");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool editorSpecified {
        get {
            return this.editorFieldSpecified;
        }
        set {
            this.editorFieldSpecified = value;
            this.RaisePropertyChanged("editorSpecified");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=8)]
            public bool enableArticleCreation {
        get {
            return this.enableArticleCreationField;
        }
        set {
            this.enableArticleCreationField = value;
            this.RaisePropertyChanged("enableArticleCreation");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool enableArticleCreationSpecified {
        get {
            return this.enableArticleCreationFieldSpecified;
        }
        set {
            this.enableArticleCreationFieldSpecified = value;
            this.RaisePropertyChanged("enableArticleCreationSpecified");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=9)]
            public bool enableArticlePublicSharingSites {
        get {
            return this.enableArticlePublicSharingSitesField;
        }
        set {
            this.enableArticlePublicSharingSitesField = value;
            this.RaisePropertyChanged("enableArticlePublicSharingSites");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool enableArticlePublicSharingSitesSpecified {
        get {
            return this.enableArticlePublicSharingSitesFieldSpecified;
        }
        set {
            this.enableArticlePublicSharingSitesFieldSpecified = value;
            this.RaisePropertyChanged("enableArticlePublicSharingSitesSpecified");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=10)]
            public bool enableCaseDataCategoryMapping {
        get {
            return this.enableCaseDataCategoryMappingField;
        }
        set {
            this.enableCaseDataCategoryMappingField = value;
            this.RaisePropertyChanged("enableCaseDataCategoryMapping");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool enableCaseDataCategoryMappingSpecified {
        get {
            return this.enableCaseDataCategoryMappingFieldSpecified;
        }
        set {
            this.enableCaseDataCategoryMappingFieldSpecified = value;
            this.RaisePropertyChanged("enableCaseDataCategoryMappingSpecified");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=11)]
            public bool useProfileForPDFCreation {
        get {
            return this.useProfileForPDFCreationField;
        }
        set {
            this.useProfileForPDFCreationField = value;
            this.RaisePropertyChanged("useProfileForPDFCreation");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool useProfileForPDFCreationSpecified {
        get {
            return this.useProfileForPDFCreationFieldSpecified;
        }
        set {
            this.useProfileForPDFCreationFieldSpecified = value;
            this.RaisePropertyChanged("useProfileForPDFCreationSpecified");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class KnowledgeLanguage : object, System.ComponentModel.INotifyPropertyChanged
    {
        private bool activeField;

        private bool activeFieldSpecified;

        private string defaultAssigneeField;

        private KnowledgeLanguageLookupValueType defaultAssigneeTypeField;

        private bool defaultAssigneeTypeFieldSpecified;

        private string defaultReviewerField;

        private KnowledgeLanguageLookupValueType defaultReviewerTypeField;

        private bool defaultReviewerTypeFieldSpecified;

        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
                this.RaisePropertyChanged("active");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activeSpecified
        {
            get
            {
                return this.activeFieldSpecified;
            }
            set
            {
                this.activeFieldSpecified = value;
                this.RaisePropertyChanged("activeSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string defaultAssignee
        {
            get
            {
                return this.defaultAssigneeField;
            }
            set
            {
                this.defaultAssigneeField = value;
                this.RaisePropertyChanged("defaultAssignee");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public KnowledgeLanguageLookupValueType defaultAssigneeType
        {
            get
            {
                return this.defaultAssigneeTypeField;
            }
            set
            {
                this.defaultAssigneeTypeField = value;
                this.RaisePropertyChanged("defaultAssigneeType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultAssigneeTypeSpecified
        {
            get
            {
                return this.defaultAssigneeTypeFieldSpecified;
            }
            set
            {
                this.defaultAssigneeTypeFieldSpecified = value;
                this.RaisePropertyChanged("defaultAssigneeTypeSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string defaultReviewer
        {
            get
            {
                return this.defaultReviewerField;
            }
            set
            {
                this.defaultReviewerField = value;
                this.RaisePropertyChanged("defaultReviewer");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public KnowledgeLanguageLookupValueType defaultReviewerType
        {
            get
            {
                return this.defaultReviewerTypeField;
            }
            set
            {
                this.defaultReviewerTypeField = value;
                this.RaisePropertyChanged("defaultReviewerType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool defaultReviewerTypeSpecified
        {
            get
            {
                return this.defaultReviewerTypeFieldSpecified;
            }
            set
            {
                this.defaultReviewerTypeFieldSpecified = value;
                this.RaisePropertyChanged("defaultReviewerTypeSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class KnowledgeSuggestedArticlesSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
    private KnowledgeCaseField[] caseFieldsField;
    
    private bool useSuggestedArticlesForCaseField;
    
    private bool useSuggestedArticlesForCaseFieldSpecified;
    
    private KnowledgeWorkOrderField[] workOrderFieldsField;
    
    private KnowledgeWorkOrderLineItemField[] workOrderLineItemFieldsField;
    
            /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
            [System.Xml.Serialization.XmlArrayItemAttribute("field", IsNullable=false)]
            public KnowledgeCaseField[] caseFields {
        get {
            return this.caseFieldsField;
        }
        set {
            this.caseFieldsField = value;
            this.RaisePropertyChanged("caseFields");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Order=1)]
            public bool useSuggestedArticlesForCase {
        get {
            return this.useSuggestedArticlesForCaseField;
        }
        set {
            this.useSuggestedArticlesForCaseField = value;
            this.RaisePropertyChanged("useSuggestedArticlesForCase");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool useSuggestedArticlesForCaseSpecified {
        get {
            return this.useSuggestedArticlesForCaseFieldSpecified;
        }
        set {
            this.useSuggestedArticlesForCaseFieldSpecified = value;
            this.RaisePropertyChanged("useSuggestedArticlesForCaseSpecified");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
            [System.Xml.Serialization.XmlArrayItemAttribute("field", IsNullable=false)]
            public KnowledgeWorkOrderField[] workOrderFields {
        get {
            return this.workOrderFieldsField;
        }
        set {
            this.workOrderFieldsField = value;
            this.RaisePropertyChanged("workOrderFields");
        }
    }
    
    /// <remarks/>
            [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
            [System.Xml.Serialization.XmlArrayItemAttribute("field", IsNullable=false)]
            public KnowledgeWorkOrderLineItemField[] workOrderLineItemFields {
        get {
            return this.workOrderLineItemFieldsField;
        }
        set {
            this.workOrderLineItemFieldsField = value;
            this.RaisePropertyChanged("workOrderLineItemFields");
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
