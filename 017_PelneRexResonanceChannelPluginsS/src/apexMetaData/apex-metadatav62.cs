namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SingleSignOnSettings : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableCaseInsensitiveFederationIDField;
        
        private bool enableCaseInsensitiveFederationIDFieldSpecified;
        
        private bool enableForceDelegatedCalloutField;
        
        private bool enableForceDelegatedCalloutFieldSpecified;
        
        private bool enableMultipleSamlConfigsField;
        
        private bool enableMultipleSamlConfigsFieldSpecified;
        
        private bool enableSamlJitProvisioningField;
        
        private bool enableSamlJitProvisioningFieldSpecified;
        
        private bool enableSamlLoginField;
        
        private bool enableSamlLoginFieldSpecified;
        
        private bool isLoginWithSalesforceCredentialsDisabledField;

        private bool isLoginWithSalesforceCredentialsDisabledFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableCaseInsensitiveFederationID {
            get {
                return this.enableCaseInsensitiveFederationIDField;
            }
            set {
                this.enableCaseInsensitiveFederationIDField = value;
                this.RaisePropertyChanged("enableCaseInsensitiveFederationID");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCaseInsensitiveFederationIDSpecified {
            get {
                return this.enableCaseInsensitiveFederationIDFieldSpecified;
            }
            set {
                this.enableCaseInsensitiveFederationIDFieldSpecified = value;
                this.RaisePropertyChanged("enableCaseInsensitiveFederationIDSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableForceDelegatedCallout {
            get {
                return this.enableForceDelegatedCalloutField;
            }
            set {
                this.enableForceDelegatedCalloutField = value;
                this.RaisePropertyChanged("enableForceDelegatedCallout");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableForceDelegatedCalloutSpecified {
            get {
                return this.enableForceDelegatedCalloutFieldSpecified;
            }
            set {
                this.enableForceDelegatedCalloutFieldSpecified = value;
                this.RaisePropertyChanged("enableForceDelegatedCalloutSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableMultipleSamlConfigs {
            get {
                return this.enableMultipleSamlConfigsField;
            }
            set {
                this.enableMultipleSamlConfigsField = value;
                this.RaisePropertyChanged("enableMultipleSamlConfigs");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMultipleSamlConfigsSpecified {
            get {
                return this.enableMultipleSamlConfigsFieldSpecified;
            }
            set {
                this.enableMultipleSamlConfigsFieldSpecified = value;
                this.RaisePropertyChanged("enableMultipleSamlConfigsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableSamlJitProvisioning {
            get {
                return this.enableSamlJitProvisioningField;
            }
            set {
                this.enableSamlJitProvisioningField = value;
                this.RaisePropertyChanged("enableSamlJitProvisioning");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSamlJitProvisioningSpecified {
            get {
                return this.enableSamlJitProvisioningFieldSpecified;
            }
            set {
                this.enableSamlJitProvisioningFieldSpecified = value;
                this.RaisePropertyChanged("enableSamlJitProvisioningSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableSamlLogin {
            get {
                return this.enableSamlLoginField;
            }
            set {
                this.enableSamlLoginField = value;
                this.RaisePropertyChanged("enableSamlLogin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSamlLoginSpecified {
            get {
                return this.enableSamlLoginFieldSpecified;
            }
            set {
                this.enableSamlLoginFieldSpecified = value;
                this.RaisePropertyChanged("enableSamlLoginSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool isLoginWithSalesforceCredentialsDisabled {
            get {
                return this.isLoginWithSalesforceCredentialsDisabledField;
            }
            set {
                this.isLoginWithSalesforceCredentialsDisabledField = value;
                this.RaisePropertyChanged("isLoginWithSalesforceCredentialsDisabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLoginWithSalesforceCredentialsDisabledSpecified {
            get {
                return this.isLoginWithSalesforceCredentialsDisabledFieldSpecified;
            }
            set {
                this.isLoginWithSalesforceCredentialsDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isLoginWithSalesforceCredentialsDisabledSpecified");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SearchSettings : Metadata {
        
        private bool documentContentSearchEnabledField;
        
        private bool enableAdvancedSearchInAlohaSidebarField;
        
        private bool enableAdvancedSearchInAlohaSidebarFieldSpecified;
        
        private bool enableEinsteinSearchAssistantDialogField;
        
        private bool enableEinsteinSearchAssistantDialogFieldSpecified;
        
        private bool enableEinsteinSearchNaturalLanguageField;
        
        private bool enableEinsteinSearchNaturalLanguageFieldSpecified;
        
        private bool enableEinsteinSearchPersonalizationField;
        
        private bool enableEinsteinSearchPersonalizationFieldSpecified;
        
        private bool enablePersonalTaggingField;
        
        private bool enablePersonalTaggingFieldSpecified;
        
        private bool enablePublicTaggingField;
        
        private bool enablePublicTaggingFieldSpecified;
        
        private bool enableQuerySuggestionPigOnField;
        
        private bool enableQuerySuggestionPigOnFieldSpecified;
        
        private bool enableSalesforceGeneratedSynonymsField;
        
        private bool enableSalesforceGeneratedSynonymsFieldSpecified;
        
        private bool enableSearchTermHistoryField;
        
        private bool enableSearchTermHistoryFieldSpecified;
        
        private bool enableSetupSearchField;
        
        private bool enableSetupSearchFieldSpecified;
        
        private bool enableSuggestArticlesLinksOnlyField;
        
        private bool enableSuggestArticlesLinksOnlyFieldSpecified;
        
        private bool enableUseDefaultSearchEntityField;
        
        private bool enableUseDefaultSearchEntityFieldSpecified;
        
        private bool optimizeSearchForCJKEnabledField;
        
        private bool recentlyViewedUsersForBlankLookupEnabledField;
        
        private ObjectSearchSetting[] searchSettingsByObjectField;
        
        private bool sidebarAutoCompleteEnabledField;
        
        private bool sidebarDropDownListEnabledField;
        
        private bool sidebarLimitToItemsIOwnCheckboxEnabledField;
        
        private bool singleSearchResultShortcutEnabledField;

        private bool spellCorrectKnowledgeSearchEnabledField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool documentContentSearchEnabled {
            get {
                return this.documentContentSearchEnabledField;
            }
            set {
                this.documentContentSearchEnabledField = value;
                this.RaisePropertyChanged("documentContentSearchEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableAdvancedSearchInAlohaSidebar {
            get {
                return this.enableAdvancedSearchInAlohaSidebarField;
            }
            set {
                this.enableAdvancedSearchInAlohaSidebarField = value;
                this.RaisePropertyChanged("enableAdvancedSearchInAlohaSidebar");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAdvancedSearchInAlohaSidebarSpecified {
            get {
                return this.enableAdvancedSearchInAlohaSidebarFieldSpecified;
            }
            set {
                this.enableAdvancedSearchInAlohaSidebarFieldSpecified = value;
                this.RaisePropertyChanged("enableAdvancedSearchInAlohaSidebarSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableEinsteinSearchAssistantDialog {
            get {
                return this.enableEinsteinSearchAssistantDialogField;
            }
            set {
                this.enableEinsteinSearchAssistantDialogField = value;
                this.RaisePropertyChanged("enableEinsteinSearchAssistantDialog");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEinsteinSearchAssistantDialogSpecified {
            get {
                return this.enableEinsteinSearchAssistantDialogFieldSpecified;
            }
            set {
                this.enableEinsteinSearchAssistantDialogFieldSpecified = value;
                this.RaisePropertyChanged("enableEinsteinSearchAssistantDialogSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableEinsteinSearchNaturalLanguage {
            get {
                return this.enableEinsteinSearchNaturalLanguageField;
            }
            set {
                this.enableEinsteinSearchNaturalLanguageField = value;
                this.RaisePropertyChanged("enableEinsteinSearchNaturalLanguage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEinsteinSearchNaturalLanguageSpecified {
            get {
                return this.enableEinsteinSearchNaturalLanguageFieldSpecified;
            }
            set {
                this.enableEinsteinSearchNaturalLanguageFieldSpecified = value;
                this.RaisePropertyChanged("enableEinsteinSearchNaturalLanguageSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableEinsteinSearchPersonalization {
            get {
                return this.enableEinsteinSearchPersonalizationField;
            }
            set {
                this.enableEinsteinSearchPersonalizationField = value;
                this.RaisePropertyChanged("enableEinsteinSearchPersonalization");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEinsteinSearchPersonalizationSpecified {
            get {
                return this.enableEinsteinSearchPersonalizationFieldSpecified;
            }
            set {
                this.enableEinsteinSearchPersonalizationFieldSpecified = value;
                this.RaisePropertyChanged("enableEinsteinSearchPersonalizationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enablePersonalTagging {
            get {
                return this.enablePersonalTaggingField;
            }
            set {
                this.enablePersonalTaggingField = value;
                this.RaisePropertyChanged("enablePersonalTagging");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePersonalTaggingSpecified {
            get {
                return this.enablePersonalTaggingFieldSpecified;
            }
            set {
                this.enablePersonalTaggingFieldSpecified = value;
                this.RaisePropertyChanged("enablePersonalTaggingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enablePublicTagging {
            get {
                return this.enablePublicTaggingField;
            }
            set {
                this.enablePublicTaggingField = value;
                this.RaisePropertyChanged("enablePublicTagging");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePublicTaggingSpecified {
            get {
                return this.enablePublicTaggingFieldSpecified;
            }
            set {
                this.enablePublicTaggingFieldSpecified = value;
                this.RaisePropertyChanged("enablePublicTaggingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableQuerySuggestionPigOn {
            get {
                return this.enableQuerySuggestionPigOnField;
            }
            set {
                this.enableQuerySuggestionPigOnField = value;
                this.RaisePropertyChanged("enableQuerySuggestionPigOn");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQuerySuggestionPigOnSpecified {
            get {
                return this.enableQuerySuggestionPigOnFieldSpecified;
            }
            set {
                this.enableQuerySuggestionPigOnFieldSpecified = value;
                this.RaisePropertyChanged("enableQuerySuggestionPigOnSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableSalesforceGeneratedSynonyms {
            get {
                return this.enableSalesforceGeneratedSynonymsField;
            }
            set {
                this.enableSalesforceGeneratedSynonymsField = value;
                this.RaisePropertyChanged("enableSalesforceGeneratedSynonyms");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSalesforceGeneratedSynonymsSpecified {
            get {
                return this.enableSalesforceGeneratedSynonymsFieldSpecified;
            }
            set {
                this.enableSalesforceGeneratedSynonymsFieldSpecified = value;
                this.RaisePropertyChanged("enableSalesforceGeneratedSynonymsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableSearchTermHistory {
            get {
                return this.enableSearchTermHistoryField;
            }
            set {
                this.enableSearchTermHistoryField = value;
                this.RaisePropertyChanged("enableSearchTermHistory");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSearchTermHistorySpecified {
            get {
                return this.enableSearchTermHistoryFieldSpecified;
            }
            set {
                this.enableSearchTermHistoryFieldSpecified = value;
                this.RaisePropertyChanged("enableSearchTermHistorySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableSetupSearch {
            get {
                return this.enableSetupSearchField;
            }
            set {
                this.enableSetupSearchField = value;
                this.RaisePropertyChanged("enableSetupSearch");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSetupSearchSpecified {
            get {
                return this.enableSetupSearchFieldSpecified;
            }
            set {
                this.enableSetupSearchFieldSpecified = value;
                this.RaisePropertyChanged("enableSetupSearchSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableSuggestArticlesLinksOnly {
            get {
                return this.enableSuggestArticlesLinksOnlyField;
            }
            set {
                this.enableSuggestArticlesLinksOnlyField = value;
                this.RaisePropertyChanged("enableSuggestArticlesLinksOnly");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSuggestArticlesLinksOnlySpecified {
            get {
                return this.enableSuggestArticlesLinksOnlyFieldSpecified;
            }
            set {
                this.enableSuggestArticlesLinksOnlyFieldSpecified = value;
                this.RaisePropertyChanged("enableSuggestArticlesLinksOnlySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableUseDefaultSearchEntity {
            get {
                return this.enableUseDefaultSearchEntityField;
            }
            set {
                this.enableUseDefaultSearchEntityField = value;
                this.RaisePropertyChanged("enableUseDefaultSearchEntity");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUseDefaultSearchEntitySpecified {
            get {
                return this.enableUseDefaultSearchEntityFieldSpecified;
            }
            set {
                this.enableUseDefaultSearchEntityFieldSpecified = value;
                this.RaisePropertyChanged("enableUseDefaultSearchEntitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool optimizeSearchForCJKEnabled {
            get {
                return this.optimizeSearchForCJKEnabledField;
            }
            set {
                this.optimizeSearchForCJKEnabledField = value;
                this.RaisePropertyChanged("optimizeSearchForCJKEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool recentlyViewedUsersForBlankLookupEnabled {
            get {
                return this.recentlyViewedUsersForBlankLookupEnabledField;
            }
            set {
                this.recentlyViewedUsersForBlankLookupEnabledField = value;
                this.RaisePropertyChanged("recentlyViewedUsersForBlankLookupEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("searchSettingsByObject", IsNullable=false)]
        public ObjectSearchSetting[] searchSettingsByObject {
            get {
                return this.searchSettingsByObjectField;
            }
            set {
                this.searchSettingsByObjectField = value;
                this.RaisePropertyChanged("searchSettingsByObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool sidebarAutoCompleteEnabled {
            get {
                return this.sidebarAutoCompleteEnabledField;
            }
            set {
                this.sidebarAutoCompleteEnabledField = value;
                this.RaisePropertyChanged("sidebarAutoCompleteEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool sidebarDropDownListEnabled {
            get {
                return this.sidebarDropDownListEnabledField;
            }
            set {
                this.sidebarDropDownListEnabledField = value;
                this.RaisePropertyChanged("sidebarDropDownListEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool sidebarLimitToItemsIOwnCheckboxEnabled {
            get {
                return this.sidebarLimitToItemsIOwnCheckboxEnabledField;
            }
            set {
                this.sidebarLimitToItemsIOwnCheckboxEnabledField = value;
                this.RaisePropertyChanged("sidebarLimitToItemsIOwnCheckboxEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool singleSearchResultShortcutEnabled {
            get {
                return this.singleSearchResultShortcutEnabledField;
            }
            set {
                this.singleSearchResultShortcutEnabledField = value;
                this.RaisePropertyChanged("singleSearchResultShortcutEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool spellCorrectKnowledgeSearchEnabled {
            get {
                return this.spellCorrectKnowledgeSearchEnabledField;
            }
            set {
                this.spellCorrectKnowledgeSearchEnabledField = value;
                this.RaisePropertyChanged("spellCorrectKnowledgeSearchEnabled");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ObjectSearchSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enhancedLookupEnabledField;
        
        private bool lookupAutoCompleteEnabledField;
        
        private string nameField;

        private int resultsPerPageCountField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enhancedLookupEnabled {
            get {
                return this.enhancedLookupEnabledField;
            }
            set {
                this.enhancedLookupEnabledField = value;
                this.RaisePropertyChanged("enhancedLookupEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool lookupAutoCompleteEnabled {
            get {
                return this.lookupAutoCompleteEnabledField;
            }
            set {
                this.lookupAutoCompleteEnabledField = value;
                this.RaisePropertyChanged("lookupAutoCompleteEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int resultsPerPageCount {
            get {
                return this.resultsPerPageCountField;
            }
            set {
                this.resultsPerPageCountField = value;
                this.RaisePropertyChanged("resultsPerPageCount");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SchemaSettings : Metadata {
        
        private bool enableAdvancedCMTSecurityField;
        
        private bool enableAdvancedCMTSecurityFieldSpecified;
        
        private bool enableAdvancedCSSecurityField;
        
        private bool enableAdvancedCSSecurityFieldSpecified;
        
        private bool enableListCustomSettingCreationField;
        
        private bool enableListCustomSettingCreationFieldSpecified;
        
        private bool enableSOSLOnCustomSettingsField;

        private bool enableSOSLOnCustomSettingsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableAdvancedCMTSecurity {
            get {
                return this.enableAdvancedCMTSecurityField;
            }
            set {
                this.enableAdvancedCMTSecurityField = value;
                this.RaisePropertyChanged("enableAdvancedCMTSecurity");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAdvancedCMTSecuritySpecified {
            get {
                return this.enableAdvancedCMTSecurityFieldSpecified;
            }
            set {
                this.enableAdvancedCMTSecurityFieldSpecified = value;
                this.RaisePropertyChanged("enableAdvancedCMTSecuritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableAdvancedCSSecurity {
            get {
                return this.enableAdvancedCSSecurityField;
            }
            set {
                this.enableAdvancedCSSecurityField = value;
                this.RaisePropertyChanged("enableAdvancedCSSecurity");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAdvancedCSSecuritySpecified {
            get {
                return this.enableAdvancedCSSecurityFieldSpecified;
            }
            set {
                this.enableAdvancedCSSecurityFieldSpecified = value;
                this.RaisePropertyChanged("enableAdvancedCSSecuritySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableListCustomSettingCreation {
            get {
                return this.enableListCustomSettingCreationField;
            }
            set {
                this.enableListCustomSettingCreationField = value;
                this.RaisePropertyChanged("enableListCustomSettingCreation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableListCustomSettingCreationSpecified {
            get {
                return this.enableListCustomSettingCreationFieldSpecified;
            }
            set {
                this.enableListCustomSettingCreationFieldSpecified = value;
                this.RaisePropertyChanged("enableListCustomSettingCreationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableSOSLOnCustomSettings {
            get {
                return this.enableSOSLOnCustomSettingsField;
            }
            set {
                this.enableSOSLOnCustomSettingsField = value;
                this.RaisePropertyChanged("enableSOSLOnCustomSettings");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSOSLOnCustomSettingsSpecified {
            get {
                return this.enableSOSLOnCustomSettingsFieldSpecified;
            }
            set {
                this.enableSOSLOnCustomSettingsFieldSpecified = value;
                this.RaisePropertyChanged("enableSOSLOnCustomSettingsSpecified");
            }
        }
    }
}
