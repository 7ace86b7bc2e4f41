namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class KnowledgeSettings : Metadata {
        
        private KnowledgeAnswerSettings answersField;
        
        private KnowledgeCaseSettings casesField;
        
        private string defaultLanguageField;
        
        private bool enableChatterQuestionKBDeflectionField;
        
        private bool enableChatterQuestionKBDeflectionFieldSpecified;
        
        private bool enableCreateEditOnArticlesTabField;
        
        private bool enableCreateEditOnArticlesTabFieldSpecified;
        
        private bool enableExternalMediaContentField;
        
        private bool enableExternalMediaContentFieldSpecified;
        
        private bool enableKbStandardSharingField;
        
        private bool enableKbStandardSharingFieldSpecified;
        
        private bool enableKnowledgeField;
        
        private bool enableKnowledgeFieldSpecified;
        
        private bool enableKnowledgeAgentContributionField;
        
        private bool enableKnowledgeAgentContributionFieldSpecified;
        
        private bool enableKnowledgeAnswersPromotionField;
        
        private bool enableKnowledgeAnswersPromotionFieldSpecified;
        
        private bool enableKnowledgeArticleTextHighlightsField;
        
        private bool enableKnowledgeArticleTextHighlightsFieldSpecified;
        
        private bool enableKnowledgeCaseRLField;
        
        private bool enableKnowledgeCaseRLFieldSpecified;
        
        private bool enableKnowledgeKeywordAutoCompleteField;
        
        private bool enableKnowledgeKeywordAutoCompleteFieldSpecified;
        
        private bool enableKnowledgeTitleAutoCompleteField;
        
        private bool enableKnowledgeTitleAutoCompleteFieldSpecified;
        
        private bool enableLightningKbAutoLoadRichTextFieldField;
        
        private bool enableLightningKbAutoLoadRichTextFieldFieldSpecified;
        
        private bool enableLightningKnowledgeField;
        
        private bool enableLightningKnowledgeFieldSpecified;
        
        private KnowledgeLanguage[] languagesField;
        
        private bool showArticleSummariesCustomerPortalField;
        
        private bool showArticleSummariesCustomerPortalFieldSpecified;
        
        private bool showArticleSummariesInternalAppField;
        
        private bool showArticleSummariesInternalAppFieldSpecified;
        
        private bool showArticleSummariesPartnerPortalField;
        
        private bool showArticleSummariesPartnerPortalFieldSpecified;
        
        private bool showValidationStatusFieldField;
        
        private bool showValidationStatusFieldFieldSpecified;
        
        private KnowledgeSuggestedArticlesSettings suggestedArticlesField;
        
        private bool votingEnabledField;
        
        private bool votingEnabledFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KnowledgeAnswerSettings answers {
            get {
                return this.answersField;
            }
            set {
                this.answersField = value;
                this.RaisePropertyChanged("answers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KnowledgeCaseSettings cases {
            get {
                return this.casesField;
            }
            set {
                this.casesField = value;
                this.RaisePropertyChanged("cases");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string defaultLanguage {
            get {
                return this.defaultLanguageField;
            }
            set {
                this.defaultLanguageField = value;
                this.RaisePropertyChanged("defaultLanguage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableChatterQuestionKBDeflection {
            get {
                return this.enableChatterQuestionKBDeflectionField;
            }
            set {
                this.enableChatterQuestionKBDeflectionField = value;
                this.RaisePropertyChanged("enableChatterQuestionKBDeflection");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableChatterQuestionKBDeflectionSpecified {
            get {
                return this.enableChatterQuestionKBDeflectionFieldSpecified;
            }
            set {
                this.enableChatterQuestionKBDeflectionFieldSpecified = value;
                this.RaisePropertyChanged("enableChatterQuestionKBDeflectionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableCreateEditOnArticlesTab {
            get {
                return this.enableCreateEditOnArticlesTabField;
            }
            set {
                this.enableCreateEditOnArticlesTabField = value;
                this.RaisePropertyChanged("enableCreateEditOnArticlesTab");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCreateEditOnArticlesTabSpecified {
            get {
                return this.enableCreateEditOnArticlesTabFieldSpecified;
            }
            set {
                this.enableCreateEditOnArticlesTabFieldSpecified = value;
                this.RaisePropertyChanged("enableCreateEditOnArticlesTabSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableExternalMediaContent {
            get {
                return this.enableExternalMediaContentField;
            }
            set {
                this.enableExternalMediaContentField = value;
                this.RaisePropertyChanged("enableExternalMediaContent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExternalMediaContentSpecified {
            get {
                return this.enableExternalMediaContentFieldSpecified;
            }
            set {
                this.enableExternalMediaContentFieldSpecified = value;
                this.RaisePropertyChanged("enableExternalMediaContentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableKbStandardSharing {
            get {
                return this.enableKbStandardSharingField;
            }
            set {
                this.enableKbStandardSharingField = value;
                this.RaisePropertyChanged("enableKbStandardSharing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKbStandardSharingSpecified {
            get {
                return this.enableKbStandardSharingFieldSpecified;
            }
            set {
                this.enableKbStandardSharingFieldSpecified = value;
                this.RaisePropertyChanged("enableKbStandardSharingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableKnowledge {
            get {
                return this.enableKnowledgeField;
            }
            set {
                this.enableKnowledgeField = value;
                this.RaisePropertyChanged("enableKnowledge");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeSpecified {
            get {
                return this.enableKnowledgeFieldSpecified;
            }
            set {
                this.enableKnowledgeFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableKnowledgeAgentContribution {
            get {
                return this.enableKnowledgeAgentContributionField;
            }
            set {
                this.enableKnowledgeAgentContributionField = value;
                this.RaisePropertyChanged("enableKnowledgeAgentContribution");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeAgentContributionSpecified {
            get {
                return this.enableKnowledgeAgentContributionFieldSpecified;
            }
            set {
                this.enableKnowledgeAgentContributionFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeAgentContributionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableKnowledgeAnswersPromotion {
            get {
                return this.enableKnowledgeAnswersPromotionField;
            }
            set {
                this.enableKnowledgeAnswersPromotionField = value;
                this.RaisePropertyChanged("enableKnowledgeAnswersPromotion");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeAnswersPromotionSpecified {
            get {
                return this.enableKnowledgeAnswersPromotionFieldSpecified;
            }
            set {
                this.enableKnowledgeAnswersPromotionFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeAnswersPromotionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableKnowledgeArticleTextHighlights {
            get {
                return this.enableKnowledgeArticleTextHighlightsField;
            }
            set {
                this.enableKnowledgeArticleTextHighlightsField = value;
                this.RaisePropertyChanged("enableKnowledgeArticleTextHighlights");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeArticleTextHighlightsSpecified {
            get {
                return this.enableKnowledgeArticleTextHighlightsFieldSpecified;
            }
            set {
                this.enableKnowledgeArticleTextHighlightsFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeArticleTextHighlightsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableKnowledgeCaseRL {
            get {
                return this.enableKnowledgeCaseRLField;
            }
            set {
                this.enableKnowledgeCaseRLField = value;
                this.RaisePropertyChanged("enableKnowledgeCaseRL");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeCaseRLSpecified {
            get {
                return this.enableKnowledgeCaseRLFieldSpecified;
            }
            set {
                this.enableKnowledgeCaseRLFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeCaseRLSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableKnowledgeKeywordAutoComplete {
            get {
                return this.enableKnowledgeKeywordAutoCompleteField;
            }
            set {
                this.enableKnowledgeKeywordAutoCompleteField = value;
                this.RaisePropertyChanged("enableKnowledgeKeywordAutoComplete");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeKeywordAutoCompleteSpecified {
            get {
                return this.enableKnowledgeKeywordAutoCompleteFieldSpecified;
            }
            set {
                this.enableKnowledgeKeywordAutoCompleteFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeKeywordAutoCompleteSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableKnowledgeTitleAutoComplete {
            get {
                return this.enableKnowledgeTitleAutoCompleteField;
            }
            set {
                this.enableKnowledgeTitleAutoCompleteField = value;
                this.RaisePropertyChanged("enableKnowledgeTitleAutoComplete");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeTitleAutoCompleteSpecified {
            get {
                return this.enableKnowledgeTitleAutoCompleteFieldSpecified;
            }
            set {
                this.enableKnowledgeTitleAutoCompleteFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeTitleAutoCompleteSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enableLightningKbAutoLoadRichTextField {
            get {
                return this.enableLightningKbAutoLoadRichTextFieldField;
            }
            set {
                this.enableLightningKbAutoLoadRichTextFieldField = value;
                this.RaisePropertyChanged("enableLightningKbAutoLoadRichTextField");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLightningKbAutoLoadRichTextFieldSpecified {
            get {
                return this.enableLightningKbAutoLoadRichTextFieldFieldSpecified;
            }
            set {
                this.enableLightningKbAutoLoadRichTextFieldFieldSpecified = value;
                this.RaisePropertyChanged("enableLightningKbAutoLoadRichTextFieldSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableLightningKnowledge {
            get {
                return this.enableLightningKnowledgeField;
            }
            set {
                this.enableLightningKnowledgeField = value;
                this.RaisePropertyChanged("enableLightningKnowledge");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLightningKnowledgeSpecified {
            get {
                return this.enableLightningKnowledgeFieldSpecified;
            }
            set {
                this.enableLightningKnowledgeFieldSpecified = value;
                this.RaisePropertyChanged("enableLightningKnowledgeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("language", IsNullable=false)]
        public KnowledgeLanguage[] languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
                this.RaisePropertyChanged("languages");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool showArticleSummariesCustomerPortal {
            get {
                return this.showArticleSummariesCustomerPortalField;
            }
            set {
                this.showArticleSummariesCustomerPortalField = value;
                this.RaisePropertyChanged("showArticleSummariesCustomerPortal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showArticleSummariesCustomerPortalSpecified {
            get {
                return this.showArticleSummariesCustomerPortalFieldSpecified;
            }
            set {
                this.showArticleSummariesCustomerPortalFieldSpecified = value;
                this.RaisePropertyChanged("showArticleSummariesCustomerPortalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool showArticleSummariesInternalApp {
            get {
                return this.showArticleSummariesInternalAppField;
            }
            set {
                this.showArticleSummariesInternalAppField = value;
                this.RaisePropertyChanged("showArticleSummariesInternalApp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showArticleSummariesInternalAppSpecified {
            get {
                return this.showArticleSummariesInternalAppFieldSpecified;
            }
            set {
                this.showArticleSummariesInternalAppFieldSpecified = value;
                this.RaisePropertyChanged("showArticleSummariesInternalAppSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool showArticleSummariesPartnerPortal {
            get {
                return this.showArticleSummariesPartnerPortalField;
            }
            set {
                this.showArticleSummariesPartnerPortalField = value;
                this.RaisePropertyChanged("showArticleSummariesPartnerPortal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showArticleSummariesPartnerPortalSpecified {
            get {
                return this.showArticleSummariesPartnerPortalFieldSpecified;
            }
            set {
                this.showArticleSummariesPartnerPortalFieldSpecified = value;
                this.RaisePropertyChanged("showArticleSummariesPartnerPortalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool showValidationStatusField {
            get {
                return this.showValidationStatusFieldField;
            }
            set {
                this.showValidationStatusFieldField = value;
                this.RaisePropertyChanged("showValidationStatusField");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showValidationStatusFieldSpecified {
            get {
                return this.showValidationStatusFieldFieldSpecified;
            }
            set {
                this.showValidationStatusFieldFieldSpecified = value;
                this.RaisePropertyChanged("showValidationStatusFieldSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public KnowledgeSuggestedArticlesSettings suggestedArticles {
            get {
                return this.suggestedArticlesField;
            }
            set {
                this.suggestedArticlesField = value;
                this.RaisePropertyChanged("suggestedArticles");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool votingEnabled {
            get {
                return this.votingEnabledField;
            }
            set {
                this.votingEnabledField = value;
                this.RaisePropertyChanged("votingEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool votingEnabledSpecified {
            get {
                return this.votingEnabledFieldSpecified;
            }
            set {
                this.votingEnabledFieldSpecified = value;
                this.RaisePropertyChanged("votingEnabledSpecified");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class KnowledgeAnswerSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string assignToField;
        
        private string defaultArticleTypeField;
        
        private bool enableArticleCreationField;
        
        private bool enableArticleCreationFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string assignTo {
            get {
                return this.assignToField;
            }
            set {
                this.assignToField = value;
                this.RaisePropertyChanged("assignTo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string defaultArticleType {
            get {
                return this.defaultArticleTypeField;
            }
            set {
                this.defaultArticleTypeField = value;
                this.RaisePropertyChanged("defaultArticleType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableArticleCreation {
            get {
                return this.enableArticleCreationField;
            }
            set {
                this.enableArticleCreationField = value;
                this.RaisePropertyChanged("enableArticleCreation");
            }
        }
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
