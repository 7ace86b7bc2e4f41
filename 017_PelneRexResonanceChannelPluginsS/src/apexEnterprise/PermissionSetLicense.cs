using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public partial class PermissionSetLicense : sObject {
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string developerNameField;
        
        private System.Nullable<System.DateTime> expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private QueryResult grantedByLicensesField;
        
        private System.Nullable<bool> isAvailableForIntegrationsField;
        
        private bool isAvailableForIntegrationsFieldSpecified;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private string languageField;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private string licenseExpirationPolicyField;
        
        private string masterLabelField;
        
        private System.Nullable<bool> maximumPermissionsAICreateInsightObjectsField;
        
        private bool maximumPermissionsAICreateInsightObjectsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAIViewInsightObjectsField;
        
        private bool maximumPermissionsAIViewInsightObjectsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAccessCMCField;
        
        private bool maximumPermissionsAccessCMCFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAccessContentBuilderField;
        
        private bool maximumPermissionsAccessContentBuilderFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAccountSwitcherUserField;
        
        private bool maximumPermissionsAccountSwitcherUserFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsActivateContractField;
        
        private bool maximumPermissionsActivateContractFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsActivateOrderField;
        
        private bool maximumPermissionsActivateOrderFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsActivitiesAccessField;
        
        private bool maximumPermissionsActivitiesAccessFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAddAnalyticsRemoteConnectionsField;
        
        private bool maximumPermissionsAddAnalyticsRemoteConnectionsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAddDirectMessageMembersField;
        
        private bool maximumPermissionsAddDirectMessageMembersFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAddWaveNotificationRecipientsField;
        
        private bool maximumPermissionsAddWaveNotificationRecipientsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAllowEmailICField;
        
        private bool maximumPermissionsAllowEmailICFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAllowLightningLoginField;
        
        private bool maximumPermissionsAllowLightningLoginFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAllowUniversalSearchField;
        
        private bool maximumPermissionsAllowUniversalSearchFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAllowViewEditConvertedLeadsField;
        
        private bool maximumPermissionsAllowViewEditConvertedLeadsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAllowViewKnowledgeField;
        
        private bool maximumPermissionsAllowViewKnowledgeFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsApexRestServicesField;
        
        private bool maximumPermissionsApexRestServicesFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsApiEnabledField;
        
        private bool maximumPermissionsApiEnabledFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAppointmentBookingUserAccessField;
        
        private bool maximumPermissionsAppointmentBookingUserAccessFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAssignPermissionSetsField;
        
        private bool maximumPermissionsAssignPermissionSetsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAssignTopicsField;
        
        private bool maximumPermissionsAssignTopicsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAuthorApexField;
        
        private bool maximumPermissionsAuthorApexFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsAutomaticActivityCaptureField;
        
        private bool maximumPermissionsAutomaticActivityCaptureFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsB2BMarketingAnalyticsUserField;
        
        private bool maximumPermissionsB2BMarketingAnalyticsUserFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsBotManageBotsField;
        
        private bool maximumPermissionsBotManageBotsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsBotManageBotsTrainingDataField;
        
        private bool maximumPermissionsBotManageBotsTrainingDataFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsBulkApiHardDeleteField;
        
        private bool maximumPermissionsBulkApiHardDeleteFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsBulkMacrosAllowedField;
        
        private bool maximumPermissionsBulkMacrosAllowedFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCampaignInfluence2Field;
        
        private bool maximumPermissionsCampaignInfluence2FieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanAccessCEField;
        
        private bool maximumPermissionsCanAccessCEFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanApproveFeedPostField;
        
        private bool maximumPermissionsCanApproveFeedPostFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanEditDataPrepRecipeField;
        
        private bool maximumPermissionsCanEditDataPrepRecipeFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanEditPromptsField;
        
        private bool maximumPermissionsCanEditPromptsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanInsertFeedSystemFieldsField;
        
        private bool maximumPermissionsCanInsertFeedSystemFieldsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanManageMapsField;
        
        private bool maximumPermissionsCanManageMapsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanUseNewDashboardBuilderField;
        
        private bool maximumPermissionsCanUseNewDashboardBuilderFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsCanVerifyCommentField;
        
        private bool maximumPermissionsCanVerifyCommentFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChangeDashboardColorsField;
        
        private bool maximumPermissionsChangeDashboardColorsFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChatterComposeUiCodesnippetField;
        
        private bool maximumPermissionsChatterComposeUiCodesnippetFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChatterEditOwnPostField;
        
        private bool maximumPermissionsChatterEditOwnPostFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChatterEditOwnRecordPostField;
        
        private bool maximumPermissionsChatterEditOwnRecordPostFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChatterFileLinkField;
        
        private bool maximumPermissionsChatterFileLinkFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChatterInternalUserField;
        
        private bool maximumPermissionsChatterInternalUserFieldSpecified;
        
        private System.Nullable<bool> maximumPermissionsChatterInviteExternalUsersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public QueryResult GrantedByLicenses {
            get {
                return this.grantedByLicensesField;
            }
            set {
                this.grantedByLicensesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> IsAvailableForIntegrations {
            get {
                return this.isAvailableForIntegrationsField;
            }
            set {
                this.isAvailableForIntegrationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAvailableForIntegrationsSpecified {
            get {
                return this.isAvailableForIntegrationsFieldSpecified;
            }
            set {
                this.isAvailableForIntegrationsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string LicenseExpirationPolicy {
            get {
                return this.licenseExpirationPolicyField;
            }
            set {
                this.licenseExpirationPolicyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string MasterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> MaximumPermissionsAICreateInsightObjects {
            get {
                return this.maximumPermissionsAICreateInsightObjectsField;
            }
            set {
                this.maximumPermissionsAICreateInsightObjectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAICreateInsightObjectsSpecified {
            get {
                return this.maximumPermissionsAICreateInsightObjectsFieldSpecified;
            }
            set {
                this.maximumPermissionsAICreateInsightObjectsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<bool> MaximumPermissionsAIViewInsightObjects {
            get {
                return this.maximumPermissionsAIViewInsightObjectsField;
            }
            set {
                this.maximumPermissionsAIViewInsightObjectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAIViewInsightObjectsSpecified {
            get {
                return this.maximumPermissionsAIViewInsightObjectsFieldSpecified;
            }
            set {
                this.maximumPermissionsAIViewInsightObjectsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<bool> MaximumPermissionsAccessCMC {
            get {
                return this.maximumPermissionsAccessCMCField;
            }
            set {
                this.maximumPermissionsAccessCMCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAccessCMCSpecified {
            get {
                return this.maximumPermissionsAccessCMCFieldSpecified;
            }
            set {
                this.maximumPermissionsAccessCMCFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<bool> MaximumPermissionsAccessContentBuilder {
            get {
                return this.maximumPermissionsAccessContentBuilderField;
            }
            set {
                this.maximumPermissionsAccessContentBuilderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAccessContentBuilderSpecified {
            get {
                return this.maximumPermissionsAccessContentBuilderFieldSpecified;
            }
            set {
                this.maximumPermissionsAccessContentBuilderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<bool> MaximumPermissionsAccountSwitcherUser {
            get {
                return this.maximumPermissionsAccountSwitcherUserField;
            }
            set {
                this.maximumPermissionsAccountSwitcherUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAccountSwitcherUserSpecified {
            get {
                return this.maximumPermissionsAccountSwitcherUserFieldSpecified;
            }
            set {
                this.maximumPermissionsAccountSwitcherUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<bool> MaximumPermissionsActivateContract {
            get {
                return this.maximumPermissionsActivateContractField;
            }
            set {
                this.maximumPermissionsActivateContractField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsActivateContractSpecified {
            get {
                return this.maximumPermissionsActivateContractFieldSpecified;
            }
            set {
                this.maximumPermissionsActivateContractFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<bool> MaximumPermissionsActivateOrder {
            get {
                return this.maximumPermissionsActivateOrderField;
            }
            set {
                this.maximumPermissionsActivateOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsActivateOrderSpecified {
            get {
                return this.maximumPermissionsActivateOrderFieldSpecified;
            }
            set {
                this.maximumPermissionsActivateOrderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<bool> MaximumPermissionsActivitiesAccess {
            get {
                return this.maximumPermissionsActivitiesAccessField;
            }
            set {
                this.maximumPermissionsActivitiesAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsActivitiesAccessSpecified {
            get {
                return this.maximumPermissionsActivitiesAccessFieldSpecified;
            }
            set {
                this.maximumPermissionsActivitiesAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> MaximumPermissionsAddAnalyticsRemoteConnections {
            get {
                return this.maximumPermissionsAddAnalyticsRemoteConnectionsField;
            }
            set {
                this.maximumPermissionsAddAnalyticsRemoteConnectionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAddAnalyticsRemoteConnectionsSpecified {
            get {
                return this.maximumPermissionsAddAnalyticsRemoteConnectionsFieldSpecified;
            }
            set {
                this.maximumPermissionsAddAnalyticsRemoteConnectionsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> MaximumPermissionsAddDirectMessageMembers {
            get {
                return this.maximumPermissionsAddDirectMessageMembersField;
            }
            set {
                this.maximumPermissionsAddDirectMessageMembersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAddDirectMessageMembersSpecified {
            get {
                return this.maximumPermissionsAddDirectMessageMembersFieldSpecified;
            }
            set {
                this.maximumPermissionsAddDirectMessageMembersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<bool> MaximumPermissionsAddWaveNotificationRecipients {
            get {
                return this.maximumPermissionsAddWaveNotificationRecipientsField;
            }
            set {
                this.maximumPermissionsAddWaveNotificationRecipientsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAddWaveNotificationRecipientsSpecified {
            get {
                return this.maximumPermissionsAddWaveNotificationRecipientsFieldSpecified;
            }
            set {
                this.maximumPermissionsAddWaveNotificationRecipientsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<bool> MaximumPermissionsAllowEmailIC {
            get {
                return this.maximumPermissionsAllowEmailICField;
            }
            set {
                this.maximumPermissionsAllowEmailICField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAllowEmailICSpecified {
            get {
                return this.maximumPermissionsAllowEmailICFieldSpecified;
            }
            set {
                this.maximumPermissionsAllowEmailICFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> MaximumPermissionsAllowLightningLogin {
            get {
                return this.maximumPermissionsAllowLightningLoginField;
            }
            set {
                this.maximumPermissionsAllowLightningLoginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAllowLightningLoginSpecified {
            get {
                return this.maximumPermissionsAllowLightningLoginFieldSpecified;
            }
            set {
                this.maximumPermissionsAllowLightningLoginFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<bool> MaximumPermissionsAllowUniversalSearch {
            get {
                return this.maximumPermissionsAllowUniversalSearchField;
            }
            set {
                this.maximumPermissionsAllowUniversalSearchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAllowUniversalSearchSpecified {
            get {
                return this.maximumPermissionsAllowUniversalSearchFieldSpecified;
            }
            set {
                this.maximumPermissionsAllowUniversalSearchFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<bool> MaximumPermissionsAllowViewEditConvertedLeads {
            get {
                return this.maximumPermissionsAllowViewEditConvertedLeadsField;
            }
            set {
                this.maximumPermissionsAllowViewEditConvertedLeadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAllowViewEditConvertedLeadsSpecified {
            get {
                return this.maximumPermissionsAllowViewEditConvertedLeadsFieldSpecified;
            }
            set {
                this.maximumPermissionsAllowViewEditConvertedLeadsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<bool> MaximumPermissionsAllowViewKnowledge {
            get {
                return this.maximumPermissionsAllowViewKnowledgeField;
            }
            set {
                this.maximumPermissionsAllowViewKnowledgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAllowViewKnowledgeSpecified {
            get {
                return this.maximumPermissionsAllowViewKnowledgeFieldSpecified;
            }
            set {
                this.maximumPermissionsAllowViewKnowledgeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> MaximumPermissionsApexRestServices {
            get {
                return this.maximumPermissionsApexRestServicesField;
            }
            set {
                this.maximumPermissionsApexRestServicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsApexRestServicesSpecified {
            get {
                return this.maximumPermissionsApexRestServicesFieldSpecified;
            }
            set {
                this.maximumPermissionsApexRestServicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<bool> MaximumPermissionsApiEnabled {
            get {
                return this.maximumPermissionsApiEnabledField;
            }
            set {
                this.maximumPermissionsApiEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsApiEnabledSpecified {
            get {
                return this.maximumPermissionsApiEnabledFieldSpecified;
            }
            set {
                this.maximumPermissionsApiEnabledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<bool> MaximumPermissionsAppointmentBookingUserAccess {
            get {
                return this.maximumPermissionsAppointmentBookingUserAccessField;
            }
            set {
                this.maximumPermissionsAppointmentBookingUserAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAppointmentBookingUserAccessSpecified {
            get {
                return this.maximumPermissionsAppointmentBookingUserAccessFieldSpecified;
            }
            set {
                this.maximumPermissionsAppointmentBookingUserAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<bool> MaximumPermissionsAssignPermissionSets {
            get {
                return this.maximumPermissionsAssignPermissionSetsField;
            }
            set {
                this.maximumPermissionsAssignPermissionSetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAssignPermissionSetsSpecified {
            get {
                return this.maximumPermissionsAssignPermissionSetsFieldSpecified;
            }
            set {
                this.maximumPermissionsAssignPermissionSetsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<bool> MaximumPermissionsAssignTopics {
            get {
                return this.maximumPermissionsAssignTopicsField;
            }
            set {
                this.maximumPermissionsAssignTopicsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAssignTopicsSpecified {
            get {
                return this.maximumPermissionsAssignTopicsFieldSpecified;
            }
            set {
                this.maximumPermissionsAssignTopicsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<bool> MaximumPermissionsAuthorApex {
            get {
                return this.maximumPermissionsAuthorApexField;
            }
            set {
                this.maximumPermissionsAuthorApexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAuthorApexSpecified {
            get {
                return this.maximumPermissionsAuthorApexFieldSpecified;
            }
            set {
                this.maximumPermissionsAuthorApexFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<bool> MaximumPermissionsAutomaticActivityCapture {
            get {
                return this.maximumPermissionsAutomaticActivityCaptureField;
            }
            set {
                this.maximumPermissionsAutomaticActivityCaptureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsAutomaticActivityCaptureSpecified {
            get {
                return this.maximumPermissionsAutomaticActivityCaptureFieldSpecified;
            }
            set {
                this.maximumPermissionsAutomaticActivityCaptureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<bool> MaximumPermissionsB2BMarketingAnalyticsUser {
            get {
                return this.maximumPermissionsB2BMarketingAnalyticsUserField;
            }
            set {
                this.maximumPermissionsB2BMarketingAnalyticsUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsB2BMarketingAnalyticsUserSpecified {
            get {
                return this.maximumPermissionsB2BMarketingAnalyticsUserFieldSpecified;
            }
            set {
                this.maximumPermissionsB2BMarketingAnalyticsUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<bool> MaximumPermissionsBotManageBots {
            get {
                return this.maximumPermissionsBotManageBotsField;
            }
            set {
                this.maximumPermissionsBotManageBotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsBotManageBotsSpecified {
            get {
                return this.maximumPermissionsBotManageBotsFieldSpecified;
            }
            set {
                this.maximumPermissionsBotManageBotsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<bool> MaximumPermissionsBotManageBotsTrainingData {
            get {
                return this.maximumPermissionsBotManageBotsTrainingDataField;
            }
            set {
                this.maximumPermissionsBotManageBotsTrainingDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsBotManageBotsTrainingDataSpecified {
            get {
                return this.maximumPermissionsBotManageBotsTrainingDataFieldSpecified;
            }
            set {
                this.maximumPermissionsBotManageBotsTrainingDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<bool> MaximumPermissionsBulkApiHardDelete {
            get {
                return this.maximumPermissionsBulkApiHardDeleteField;
            }
            set {
                this.maximumPermissionsBulkApiHardDeleteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsBulkApiHardDeleteSpecified {
            get {
                return this.maximumPermissionsBulkApiHardDeleteFieldSpecified;
            }
            set {
                this.maximumPermissionsBulkApiHardDeleteFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<bool> MaximumPermissionsBulkMacrosAllowed {
            get {
                return this.maximumPermissionsBulkMacrosAllowedField;
            }
            set {
                this.maximumPermissionsBulkMacrosAllowedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsBulkMacrosAllowedSpecified {
            get {
                return this.maximumPermissionsBulkMacrosAllowedFieldSpecified;
            }
            set {
                this.maximumPermissionsBulkMacrosAllowedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public System.Nullable<bool> MaximumPermissionsCampaignInfluence2 {
            get {
                return this.maximumPermissionsCampaignInfluence2Field;
            }
            set {
                this.maximumPermissionsCampaignInfluence2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCampaignInfluence2Specified {
            get {
                return this.maximumPermissionsCampaignInfluence2FieldSpecified;
            }
            set {
                this.maximumPermissionsCampaignInfluence2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<bool> MaximumPermissionsCanAccessCE {
            get {
                return this.maximumPermissionsCanAccessCEField;
            }
            set {
                this.maximumPermissionsCanAccessCEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanAccessCESpecified {
            get {
                return this.maximumPermissionsCanAccessCEFieldSpecified;
            }
            set {
                this.maximumPermissionsCanAccessCEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<bool> MaximumPermissionsCanApproveFeedPost {
            get {
                return this.maximumPermissionsCanApproveFeedPostField;
            }
            set {
                this.maximumPermissionsCanApproveFeedPostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanApproveFeedPostSpecified {
            get {
                return this.maximumPermissionsCanApproveFeedPostFieldSpecified;
            }
            set {
                this.maximumPermissionsCanApproveFeedPostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<bool> MaximumPermissionsCanEditDataPrepRecipe {
            get {
                return this.maximumPermissionsCanEditDataPrepRecipeField;
            }
            set {
                this.maximumPermissionsCanEditDataPrepRecipeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanEditDataPrepRecipeSpecified {
            get {
                return this.maximumPermissionsCanEditDataPrepRecipeFieldSpecified;
            }
            set {
                this.maximumPermissionsCanEditDataPrepRecipeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<bool> MaximumPermissionsCanEditPrompts {
            get {
                return this.maximumPermissionsCanEditPromptsField;
            }
            set {
                this.maximumPermissionsCanEditPromptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanEditPromptsSpecified {
            get {
                return this.maximumPermissionsCanEditPromptsFieldSpecified;
            }
            set {
                this.maximumPermissionsCanEditPromptsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<bool> MaximumPermissionsCanInsertFeedSystemFields {
            get {
                return this.maximumPermissionsCanInsertFeedSystemFieldsField;
            }
            set {
                this.maximumPermissionsCanInsertFeedSystemFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanInsertFeedSystemFieldsSpecified {
            get {
                return this.maximumPermissionsCanInsertFeedSystemFieldsFieldSpecified;
            }
            set {
                this.maximumPermissionsCanInsertFeedSystemFieldsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<bool> MaximumPermissionsCanManageMaps {
            get {
                return this.maximumPermissionsCanManageMapsField;
            }
            set {
                this.maximumPermissionsCanManageMapsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanManageMapsSpecified {
            get {
                return this.maximumPermissionsCanManageMapsFieldSpecified;
            }
            set {
                this.maximumPermissionsCanManageMapsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<bool> MaximumPermissionsCanUseNewDashboardBuilder {
            get {
                return this.maximumPermissionsCanUseNewDashboardBuilderField;
            }
            set {
                this.maximumPermissionsCanUseNewDashboardBuilderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanUseNewDashboardBuilderSpecified {
            get {
                return this.maximumPermissionsCanUseNewDashboardBuilderFieldSpecified;
            }
            set {
                this.maximumPermissionsCanUseNewDashboardBuilderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<bool> MaximumPermissionsCanVerifyComment {
            get {
                return this.maximumPermissionsCanVerifyCommentField;
            }
            set {
                this.maximumPermissionsCanVerifyCommentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsCanVerifyCommentSpecified {
            get {
                return this.maximumPermissionsCanVerifyCommentFieldSpecified;
            }
            set {
                this.maximumPermissionsCanVerifyCommentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public System.Nullable<bool> MaximumPermissionsChangeDashboardColors {
            get {
                return this.maximumPermissionsChangeDashboardColorsField;
            }
            set {
                this.maximumPermissionsChangeDashboardColorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChangeDashboardColorsSpecified {
            get {
                return this.maximumPermissionsChangeDashboardColorsFieldSpecified;
            }
            set {
                this.maximumPermissionsChangeDashboardColorsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public System.Nullable<bool> MaximumPermissionsChatterComposeUiCodesnippet {
            get {
                return this.maximumPermissionsChatterComposeUiCodesnippetField;
            }
            set {
                this.maximumPermissionsChatterComposeUiCodesnippetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterComposeUiCodesnippetSpecified {
            get {
                return this.maximumPermissionsChatterComposeUiCodesnippetFieldSpecified;
            }
            set {
                this.maximumPermissionsChatterComposeUiCodesnippetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public System.Nullable<bool> MaximumPermissionsChatterEditOwnPost {
            get {
                return this.maximumPermissionsChatterEditOwnPostField;
            }
            set {
                this.maximumPermissionsChatterEditOwnPostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterEditOwnPostSpecified {
            get {
                return this.maximumPermissionsChatterEditOwnPostFieldSpecified;
            }
            set {
                this.maximumPermissionsChatterEditOwnPostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<bool> MaximumPermissionsChatterEditOwnRecordPost {
            get {
                return this.maximumPermissionsChatterEditOwnRecordPostField;
            }
            set {
                this.maximumPermissionsChatterEditOwnRecordPostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterEditOwnRecordPostSpecified {
            get {
                return this.maximumPermissionsChatterEditOwnRecordPostFieldSpecified;
            }
            set {
                this.maximumPermissionsChatterEditOwnRecordPostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public System.Nullable<bool> MaximumPermissionsChatterFileLink {
            get {
                return this.maximumPermissionsChatterFileLinkField;
            }
            set {
                this.maximumPermissionsChatterFileLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterFileLinkSpecified {
            get {
                return this.maximumPermissionsChatterFileLinkFieldSpecified;
            }
            set {
                this.maximumPermissionsChatterFileLinkFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<bool> MaximumPermissionsChatterInternalUser {
            get {
                return this.maximumPermissionsChatterInternalUserField;
            }
            set {
                this.maximumPermissionsChatterInternalUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPermissionsChatterInternalUserSpecified {
            get {
                return this.maximumPermissionsChatterInternalUserFieldSpecified;
            }
            set {
                this.maximumPermissionsChatterInternalUserFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<bool> MaximumPermissionsChatterInviteExternalUsers {
            get {
                return this.maximumPermissionsChatterInviteExternalUsersField;
            }
            set {
                this.maximumPermissionsChatterInviteExternalUsersField = value;
            }
        }
    }
}
