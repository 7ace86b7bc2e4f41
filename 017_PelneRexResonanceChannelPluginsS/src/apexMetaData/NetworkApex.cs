namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class Network : Metadata {
        
        private bool allowInternalUserLoginField;
        
        private bool allowInternalUserLoginFieldSpecified;
        
        private bool allowMembersToFlagField;
        
        private bool allowMembersToFlagFieldSpecified;
        
        private string allowedExtensionsField;
        
        private string caseCommentEmailTemplateField;
        
        private string changePasswordTemplateField;
        
        private string chgEmailVerNewTemplateField;
        
        private string chgEmailVerOldTemplateField;
        
        private CommunityRoles communityRolesField;
        
        private string descriptionField;
        
        private string deviceActEmailTemplateField;
        
        private bool disableReputationRecordConversationsField;
        
        private bool disableReputationRecordConversationsFieldSpecified;
        
        private string emailFooterLogoField;
        
        private string emailFooterTextField;
        
        private string emailSenderAddressField;
        
        private string emailSenderNameField;
        
        private bool enableCustomVFErrorPageOverridesField;
        
        private bool enableCustomVFErrorPageOverridesFieldSpecified;
        
        private bool enableDirectMessagesField;
        
        private bool enableDirectMessagesFieldSpecified;
        
        private bool enableExperienceBundleBasedSnaOverrideEnabledField;
        
        private bool enableExperienceBundleBasedSnaOverrideEnabledFieldSpecified;
        
        private bool enableGuestChatterField;
        
        private bool enableGuestChatterFieldSpecified;
        
        private bool enableGuestFileAccessField;
        
        private bool enableGuestFileAccessFieldSpecified;
        
        private bool enableGuestMemberVisibilityField;
        
        private bool enableGuestMemberVisibilityFieldSpecified;
        
        private bool enableInvitationField;
        
        private bool enableInvitationFieldSpecified;
        
        private bool enableKnowledgeableField;
        
        private bool enableKnowledgeableFieldSpecified;
        
        private bool enableMemberVisibilityField;
        
        private bool enableMemberVisibilityFieldSpecified;
        
        private bool enableNicknameDisplayField;
        
        private bool enableNicknameDisplayFieldSpecified;
        
        private bool enablePrivateMessagesField;
        
        private bool enablePrivateMessagesFieldSpecified;
        
        private bool enableReputationField;
        
        private bool enableReputationFieldSpecified;
        
        private bool enableShowAllNetworkSettingsField;
        
        private bool enableShowAllNetworkSettingsFieldSpecified;
        
        private bool enableSiteAsContainerField;
        
        private bool enableSiteAsContainerFieldSpecified;
        
        private bool enableTalkingAboutStatsField;
        
        private bool enableTalkingAboutStatsFieldSpecified;
        
        private bool enableTopicAssignmentRulesField;
        
        private bool enableTopicAssignmentRulesFieldSpecified;
        
        private bool enableTopicSuggestionsField;
        
        private bool enableTopicSuggestionsFieldSpecified;
        
        private bool enableUpDownVoteField;
        
        private bool enableUpDownVoteFieldSpecified;
        
        private string feedChannelField;
        
        private string forgotPasswordTemplateField;
        
        private bool gatherCustomerSentimentDataField;
        
        private bool gatherCustomerSentimentDataFieldSpecified;
        
        private string lockoutTemplateField;
        
        private string logoutUrlField;
        
        private int maxFileSizeKbField;
        
        private bool maxFileSizeKbFieldSpecified;
        
        private NavigationMenuItem[] navigationLinkSetField;
        
        private NetworkMemberGroup networkMemberGroupsField;
        
        private NetworkPageOverride networkPageOverridesField;
        
        private string newSenderAddressField;
        
        private string picassoSiteField;
        
        private RecommendationAudienceDetail[] recommendationAudienceField;
        
        private RecommendationDefinitionDetail[] recommendationDefinitionField;
        
        private ReputationLevel[] reputationLevelsField;
        
        private ReputationPointsRule[] reputationPointsRulesField;
        
        private string selfRegProfileField;
        
        private bool selfRegistrationField;
        
        private bool selfRegistrationFieldSpecified;
        
        private bool sendWelcomeEmailField;
        
        private bool sendWelcomeEmailFieldSpecified;
        
        private string siteField;
        
        private NetworkStatus statusField;
        
        private NetworkTabSet tabsField;
        
        private string urlPathPrefixField;
        
        private string verificationTemplateField;
        
        private string welcomeTemplateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allowInternalUserLogin {
            get {
                return this.allowInternalUserLoginField;
            }
            set {
                this.allowInternalUserLoginField = value;
                this.RaisePropertyChanged("allowInternalUserLogin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowInternalUserLoginSpecified {
            get {
                return this.allowInternalUserLoginFieldSpecified;
            }
            set {
                this.allowInternalUserLoginFieldSpecified = value;
                this.RaisePropertyChanged("allowInternalUserLoginSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool allowMembersToFlag {
            get {
                return this.allowMembersToFlagField;
            }
            set {
                this.allowMembersToFlagField = value;
                this.RaisePropertyChanged("allowMembersToFlag");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMembersToFlagSpecified {
            get {
                return this.allowMembersToFlagFieldSpecified;
            }
            set {
                this.allowMembersToFlagFieldSpecified = value;
                this.RaisePropertyChanged("allowMembersToFlagSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string allowedExtensions {
            get {
                return this.allowedExtensionsField;
            }
            set {
                this.allowedExtensionsField = value;
                this.RaisePropertyChanged("allowedExtensions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string caseCommentEmailTemplate {
            get {
                return this.caseCommentEmailTemplateField;
            }
            set {
                this.caseCommentEmailTemplateField = value;
                this.RaisePropertyChanged("caseCommentEmailTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string changePasswordTemplate {
            get {
                return this.changePasswordTemplateField;
            }
            set {
                this.changePasswordTemplateField = value;
                this.RaisePropertyChanged("changePasswordTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string chgEmailVerNewTemplate {
            get {
                return this.chgEmailVerNewTemplateField;
            }
            set {
                this.chgEmailVerNewTemplateField = value;
                this.RaisePropertyChanged("chgEmailVerNewTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string chgEmailVerOldTemplate {
            get {
                return this.chgEmailVerOldTemplateField;
            }
            set {
                this.chgEmailVerOldTemplateField = value;
                this.RaisePropertyChanged("chgEmailVerOldTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CommunityRoles communityRoles {
            get {
                return this.communityRolesField;
            }
            set {
                this.communityRolesField = value;
                this.RaisePropertyChanged("communityRoles");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string deviceActEmailTemplate {
            get {
                return this.deviceActEmailTemplateField;
            }
            set {
                this.deviceActEmailTemplateField = value;
                this.RaisePropertyChanged("deviceActEmailTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool disableReputationRecordConversations {
            get {
                return this.disableReputationRecordConversationsField;
            }
            set {
                this.disableReputationRecordConversationsField = value;
                this.RaisePropertyChanged("disableReputationRecordConversations");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableReputationRecordConversationsSpecified {
            get {
                return this.disableReputationRecordConversationsFieldSpecified;
            }
            set {
                this.disableReputationRecordConversationsFieldSpecified = value;
                this.RaisePropertyChanged("disableReputationRecordConversationsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string emailFooterLogo {
            get {
                return this.emailFooterLogoField;
            }
            set {
                this.emailFooterLogoField = value;
                this.RaisePropertyChanged("emailFooterLogo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string emailFooterText {
            get {
                return this.emailFooterTextField;
            }
            set {
                this.emailFooterTextField = value;
                this.RaisePropertyChanged("emailFooterText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string emailSenderAddress {
            get {
                return this.emailSenderAddressField;
            }
            set {
                this.emailSenderAddressField = value;
                this.RaisePropertyChanged("emailSenderAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string emailSenderName {
            get {
                return this.emailSenderNameField;
            }
            set {
                this.emailSenderNameField = value;
                this.RaisePropertyChanged("emailSenderName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableCustomVFErrorPageOverrides {
            get {
                return this.enableCustomVFErrorPageOverridesField;
            }
            set {
                this.enableCustomVFErrorPageOverridesField = value;
                this.RaisePropertyChanged("enableCustomVFErrorPageOverrides");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCustomVFErrorPageOverridesSpecified {
            get {
                return this.enableCustomVFErrorPageOverridesFieldSpecified;
            }
            set {
                this.enableCustomVFErrorPageOverridesFieldSpecified = value;
                this.RaisePropertyChanged("enableCustomVFErrorPageOverridesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableDirectMessages {
            get {
                return this.enableDirectMessagesField;
            }
            set {
                this.enableDirectMessagesField = value;
                this.RaisePropertyChanged("enableDirectMessages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDirectMessagesSpecified {
            get {
                return this.enableDirectMessagesFieldSpecified;
            }
            set {
                this.enableDirectMessagesFieldSpecified = value;
                this.RaisePropertyChanged("enableDirectMessagesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableExperienceBundleBasedSnaOverrideEnabled {
            get {
                return this.enableExperienceBundleBasedSnaOverrideEnabledField;
            }
            set {
                this.enableExperienceBundleBasedSnaOverrideEnabledField = value;
                this.RaisePropertyChanged("enableExperienceBundleBasedSnaOverrideEnabled");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExperienceBundleBasedSnaOverrideEnabledSpecified {
            get {
                return this.enableExperienceBundleBasedSnaOverrideEnabledFieldSpecified;
            }
            set {
                this.enableExperienceBundleBasedSnaOverrideEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableExperienceBundleBasedSnaOverrideEnabledSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool enableGuestChatter {
            get {
                return this.enableGuestChatterField;
            }
            set {
                this.enableGuestChatterField = value;
                this.RaisePropertyChanged("enableGuestChatter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuestChatterSpecified {
            get {
                return this.enableGuestChatterFieldSpecified;
            }
            set {
                this.enableGuestChatterFieldSpecified = value;
                this.RaisePropertyChanged("enableGuestChatterSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool enableGuestFileAccess {
            get {
                return this.enableGuestFileAccessField;
            }
            set {
                this.enableGuestFileAccessField = value;
                this.RaisePropertyChanged("enableGuestFileAccess");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuestFileAccessSpecified {
            get {
                return this.enableGuestFileAccessFieldSpecified;
            }
            set {
                this.enableGuestFileAccessFieldSpecified = value;
                this.RaisePropertyChanged("enableGuestFileAccessSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool enableGuestMemberVisibility {
            get {
                return this.enableGuestMemberVisibilityField;
            }
            set {
                this.enableGuestMemberVisibilityField = value;
                this.RaisePropertyChanged("enableGuestMemberVisibility");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableGuestMemberVisibilitySpecified {
            get {
                return this.enableGuestMemberVisibilityFieldSpecified;
            }
            set {
                this.enableGuestMemberVisibilityFieldSpecified = value;
                this.RaisePropertyChanged("enableGuestMemberVisibilitySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool enableInvitation {
            get {
                return this.enableInvitationField;
            }
            set {
                this.enableInvitationField = value;
                this.RaisePropertyChanged("enableInvitation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInvitationSpecified {
            get {
                return this.enableInvitationFieldSpecified;
            }
            set {
                this.enableInvitationFieldSpecified = value;
                this.RaisePropertyChanged("enableInvitationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool enableKnowledgeable {
            get {
                return this.enableKnowledgeableField;
            }
            set {
                this.enableKnowledgeableField = value;
                this.RaisePropertyChanged("enableKnowledgeable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableKnowledgeableSpecified {
            get {
                return this.enableKnowledgeableFieldSpecified;
            }
            set {
                this.enableKnowledgeableFieldSpecified = value;
                this.RaisePropertyChanged("enableKnowledgeableSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool enableMemberVisibility {
            get {
                return this.enableMemberVisibilityField;
            }
            set {
                this.enableMemberVisibilityField = value;
                this.RaisePropertyChanged("enableMemberVisibility");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableMemberVisibilitySpecified {
            get {
                return this.enableMemberVisibilityFieldSpecified;
            }
            set {
                this.enableMemberVisibilityFieldSpecified = value;
                this.RaisePropertyChanged("enableMemberVisibilitySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool enableNicknameDisplay {
            get {
                return this.enableNicknameDisplayField;
            }
            set {
                this.enableNicknameDisplayField = value;
                this.RaisePropertyChanged("enableNicknameDisplay");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableNicknameDisplaySpecified {
            get {
                return this.enableNicknameDisplayFieldSpecified;
            }
            set {
                this.enableNicknameDisplayFieldSpecified = value;
                this.RaisePropertyChanged("enableNicknameDisplaySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool enablePrivateMessages {
            get {
                return this.enablePrivateMessagesField;
            }
            set {
                this.enablePrivateMessagesField = value;
                this.RaisePropertyChanged("enablePrivateMessages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePrivateMessagesSpecified {
            get {
                return this.enablePrivateMessagesFieldSpecified;
            }
            set {
                this.enablePrivateMessagesFieldSpecified = value;
                this.RaisePropertyChanged("enablePrivateMessagesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool enableReputation {
            get {
                return this.enableReputationField;
            }
            set {
                this.enableReputationField = value;
                this.RaisePropertyChanged("enableReputation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReputationSpecified {
            get {
                return this.enableReputationFieldSpecified;
            }
            set {
                this.enableReputationFieldSpecified = value;
                this.RaisePropertyChanged("enableReputationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool enableShowAllNetworkSettings {
            get {
                return this.enableShowAllNetworkSettingsField;
            }
            set {
                this.enableShowAllNetworkSettingsField = value;
                this.RaisePropertyChanged("enableShowAllNetworkSettings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableShowAllNetworkSettingsSpecified {
            get {
                return this.enableShowAllNetworkSettingsFieldSpecified;
            }
            set {
                this.enableShowAllNetworkSettingsFieldSpecified = value;
                this.RaisePropertyChanged("enableShowAllNetworkSettingsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool enableSiteAsContainer {
            get {
                return this.enableSiteAsContainerField;
            }
            set {
                this.enableSiteAsContainerField = value;
                this.RaisePropertyChanged("enableSiteAsContainer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSiteAsContainerSpecified {
            get {
                return this.enableSiteAsContainerFieldSpecified;
            }
            set {
                this.enableSiteAsContainerFieldSpecified = value;
                this.RaisePropertyChanged("enableSiteAsContainerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool enableTalkingAboutStats {
            get {
                return this.enableTalkingAboutStatsField;
            }
            set {
                this.enableTalkingAboutStatsField = value;
                this.RaisePropertyChanged("enableTalkingAboutStats");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTalkingAboutStatsSpecified {
            get {
                return this.enableTalkingAboutStatsFieldSpecified;
            }
            set {
                this.enableTalkingAboutStatsFieldSpecified = value;
                this.RaisePropertyChanged("enableTalkingAboutStatsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool enableTopicAssignmentRules {
            get {
                return this.enableTopicAssignmentRulesField;
            }
            set {
                this.enableTopicAssignmentRulesField = value;
                this.RaisePropertyChanged("enableTopicAssignmentRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTopicAssignmentRulesSpecified {
            get {
                return this.enableTopicAssignmentRulesFieldSpecified;
            }
            set {
                this.enableTopicAssignmentRulesFieldSpecified = value;
                this.RaisePropertyChanged("enableTopicAssignmentRulesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public bool enableTopicSuggestions {
            get {
                return this.enableTopicSuggestionsField;
            }
            set {
                this.enableTopicSuggestionsField = value;
                this.RaisePropertyChanged("enableTopicSuggestions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTopicSuggestionsSpecified {
            get {
                return this.enableTopicSuggestionsFieldSpecified;
            }
            set {
                this.enableTopicSuggestionsFieldSpecified = value;
                this.RaisePropertyChanged("enableTopicSuggestionsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public bool enableUpDownVote {
            get {
                return this.enableUpDownVoteField;
            }
            set {
                this.enableUpDownVoteField = value;
                this.RaisePropertyChanged("enableUpDownVote");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUpDownVoteSpecified {
            get {
                return this.enableUpDownVoteFieldSpecified;
            }
            set {
                this.enableUpDownVoteFieldSpecified = value;
                this.RaisePropertyChanged("enableUpDownVoteSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string feedChannel {
            get {
                return this.feedChannelField;
            }
            set {
                this.feedChannelField = value;
                this.RaisePropertyChanged("feedChannel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string forgotPasswordTemplate {
            get {
                return this.forgotPasswordTemplateField;
            }
            set {
                this.forgotPasswordTemplateField = value;
                this.RaisePropertyChanged("forgotPasswordTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public bool gatherCustomerSentimentData {
            get {
                return this.gatherCustomerSentimentDataField;
            }
            set {
                this.gatherCustomerSentimentDataField = value;
                this.RaisePropertyChanged("gatherCustomerSentimentData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gatherCustomerSentimentDataSpecified {
            get {
                return this.gatherCustomerSentimentDataFieldSpecified;
            }
            set {
                this.gatherCustomerSentimentDataFieldSpecified = value;
                this.RaisePropertyChanged("gatherCustomerSentimentDataSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string lockoutTemplate {
            get {
                return this.lockoutTemplateField;
            }
            set {
                this.lockoutTemplateField = value;
                this.RaisePropertyChanged("lockoutTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string logoutUrl {
            get {
                return this.logoutUrlField;
            }
            set {
                this.logoutUrlField = value;
                this.RaisePropertyChanged("logoutUrl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public int maxFileSizeKb {
            get {
                return this.maxFileSizeKbField;
            }
            set {
                this.maxFileSizeKbField = value;
                this.RaisePropertyChanged("maxFileSizeKb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFileSizeKbSpecified {
            get {
                return this.maxFileSizeKbFieldSpecified;
            }
            set {
                this.maxFileSizeKbFieldSpecified = value;
                this.RaisePropertyChanged("maxFileSizeKbSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=39)]
        [System.Xml.Serialization.XmlArrayItemAttribute("navigationMenuItem", IsNullable=false)]
        public NavigationMenuItem[] navigationLinkSet {
            get {
                return this.navigationLinkSetField;
            }
            set {
                this.navigationLinkSetField = value;
                this.RaisePropertyChanged("navigationLinkSet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public NetworkMemberGroup networkMemberGroups {
            get {
                return this.networkMemberGroupsField;
            }
            set {
                this.networkMemberGroupsField = value;
                this.RaisePropertyChanged("networkMemberGroups");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public NetworkPageOverride networkPageOverrides {
            get {
                return this.networkPageOverridesField;
            }
            set {
                this.networkPageOverridesField = value;
                this.RaisePropertyChanged("networkPageOverrides");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string newSenderAddress {
            get {
                return this.newSenderAddressField;
            }
            set {
                this.newSenderAddressField = value;
                this.RaisePropertyChanged("newSenderAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string picassoSite {
            get {
                return this.picassoSiteField;
            }
            set {
                this.picassoSiteField = value;
                this.RaisePropertyChanged("picassoSite");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=44)]
        [System.Xml.Serialization.XmlArrayItemAttribute("recommendationAudienceDetails", IsNullable=false)]
        public RecommendationAudienceDetail[] recommendationAudience {
            get {
                return this.recommendationAudienceField;
            }
            set {
                this.recommendationAudienceField = value;
                this.RaisePropertyChanged("recommendationAudience");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=45)]
        [System.Xml.Serialization.XmlArrayItemAttribute("recommendationDefinitionDetails", IsNullable=false)]
        public RecommendationDefinitionDetail[] recommendationDefinition {
            get {
                return this.recommendationDefinitionField;
            }
            set {
                this.recommendationDefinitionField = value;
                this.RaisePropertyChanged("recommendationDefinition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=46)]
        [System.Xml.Serialization.XmlArrayItemAttribute("level", IsNullable=false)]
        public ReputationLevel[] reputationLevels {
            get {
                return this.reputationLevelsField;
            }
            set {
                this.reputationLevelsField = value;
                this.RaisePropertyChanged("reputationLevels");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=47)]
        [System.Xml.Serialization.XmlArrayItemAttribute("pointsRule", IsNullable=false)]
        public ReputationPointsRule[] reputationPointsRules {
            get {
                return this.reputationPointsRulesField;
            }
            set {
                this.reputationPointsRulesField = value;
                this.RaisePropertyChanged("reputationPointsRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string selfRegProfile {
            get {
                return this.selfRegProfileField;
            }
            set {
                this.selfRegProfileField = value;
                this.RaisePropertyChanged("selfRegProfile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public bool selfRegistration {
            get {
                return this.selfRegistrationField;
            }
            set {
                this.selfRegistrationField = value;
                this.RaisePropertyChanged("selfRegistration");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool selfRegistrationSpecified {
            get {
                return this.selfRegistrationFieldSpecified;
            }
            set {
                this.selfRegistrationFieldSpecified = value;
                this.RaisePropertyChanged("selfRegistrationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public bool sendWelcomeEmail {
            get {
                return this.sendWelcomeEmailField;
            }
            set {
                this.sendWelcomeEmailField = value;
                this.RaisePropertyChanged("sendWelcomeEmail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendWelcomeEmailSpecified {
            get {
                return this.sendWelcomeEmailFieldSpecified;
            }
            set {
                this.sendWelcomeEmailFieldSpecified = value;
                this.RaisePropertyChanged("sendWelcomeEmailSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
                this.RaisePropertyChanged("site");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public NetworkStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public NetworkTabSet tabs {
            get {
                return this.tabsField;
            }
            set {
                this.tabsField = value;
                this.RaisePropertyChanged("tabs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string urlPathPrefix {
            get {
                return this.urlPathPrefixField;
            }
            set {
                this.urlPathPrefixField = value;
                this.RaisePropertyChanged("urlPathPrefix");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string verificationTemplate {
            get {
                return this.verificationTemplateField;
            }
            set {
                this.verificationTemplateField = value;
                this.RaisePropertyChanged("verificationTemplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public string welcomeTemplate {
            get {
                return this.welcomeTemplateField;
            }
            set {
                this.welcomeTemplateField = value;
                this.RaisePropertyChanged("welcomeTemplate");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class CommunityRoles : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string customerUserRoleField;
        
        private string employeeUserRoleField;
        
        private string partnerUserRoleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string customerUserRole {
            get {
                return this.customerUserRoleField;
            }
            set {
                this.customerUserRoleField = value;
                this.RaisePropertyChanged("customerUserRole");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string employeeUserRole {
            get {
                return this.employeeUserRoleField;
            }
            set {
                this.employeeUserRoleField = value;
                this.RaisePropertyChanged("employeeUserRole");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string partnerUserRole {
            get {
                return this.partnerUserRoleField;
            }
            set {
                this.partnerUserRoleField = value;
                this.RaisePropertyChanged("partnerUserRole");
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
