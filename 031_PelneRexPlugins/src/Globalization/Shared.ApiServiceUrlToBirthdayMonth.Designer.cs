namespace PelneRex.Plugins.Globalization {
    using System;
    
    
    public partial class Shared {
        
        public static string APIServiceURLUsedToConnectToMPulseService {
            get {
                return ResourceManager.GetString("APIServiceURLUsedToConnectToMPulseService", resourceCulture);
            }
        }
        
        public static string ApiServiceUrlUsedToConnectToResponsysService {
            get {
                return ResourceManager.GetString("ApiServiceUrlUsedToConnectToResponsysService", resourceCulture);
            }
        }
        
        public static string ApiServiceUrlUsedToConnectToSparkpostService {
            get {
                return ResourceManager.GetString("ApiServiceUrlUsedToConnectToSparkpostService", resourceCulture);
            }
        }
        
        public static string ApiServiceUrlUsedToConnectToTwitterService {
            get {
                return ResourceManager.GetString("ApiServiceUrlUsedToConnectToTwitterService", resourceCulture);
            }
        }
        
        public static string APIServiceURLUsedToConnectToUrbanAirshipService {
            get {
                return ResourceManager.GetString("APIServiceURLUsedToConnectToUrbanAirshipService", resourceCulture);
            }
        }
        
        public static string ApiServiceUrlWithColon {
            get {
                return ResourceManager.GetString("ApiServiceUrlWithColon", resourceCulture);
            }
        }
        
        public static string ApiServiceWithColon {
            get {
                return ResourceManager.GetString("ApiServiceWithColon", resourceCulture);
            }
        }
        
        public static string ApiTokenWithColon {
            get {
                return ResourceManager.GetString("ApiTokenWithColon", resourceCulture);
            }
        }
        
        public static string ApiUploadLimitWithColon {
            get {
                return ResourceManager.GetString("ApiUploadLimitWithColon", resourceCulture);
            }
        }
        
        public static string ApiUrlWithColon {
            get {
                return ResourceManager.GetString("ApiUrlWithColon", resourceCulture);
            }
        }
        
        public static string APIUsernameUsedToAuthenticateSMTPWhenSendingEmails {
            get {
                return ResourceManager.GetString("APIUsernameUsedToAuthenticateSMTPWhenSendingEmails", resourceCulture);
            }
        }
        
        public static string APIUserWithColon {
            get {
                return ResourceManager.GetString("APIUserWithColon", resourceCulture);
            }
        }
        
        public static string APIVersionUsedToConnectToAirshipService {
            get {
                return ResourceManager.GetString("APIVersionUsedToConnectToAirshipService", resourceCulture);
            }
        }
        
        public static string APIVersionUsedToConnectToUrbanAirshipService {
            get {
                return ResourceManager.GetString("APIVersionUsedToConnectToUrbanAirshipService", resourceCulture);
            }
        }
        
        public static string ApiVersionWithColon {
            get {
                return ResourceManager.GetString("ApiVersionWithColon", resourceCulture);
            }
        }
        
        public static string AppendedToExistFileInFolder {
            get {
                return ResourceManager.GetString("AppendedToExistFileInFolder", resourceCulture);
            }
        }
        
        public static string AppendExecutionIdWithColon {
            get {
                return ResourceManager.GetString("AppendExecutionIdWithColon", resourceCulture);
            }
        }
        
        public static string AppendRecordsToExistingDataExtension {
            get {
                return ResourceManager.GetString("AppendRecordsToExistingDataExtension", resourceCulture);
            }
        }
        
        public static string AppendsDataToAnyPreviousExtractFilesOnNetworkShare {
            get {
                return ResourceManager.GetString("AppendsDataToAnyPreviousExtractFilesOnNetworkShare", resourceCulture);
            }
        }
        
        public static string AppendToExistingList {
            get {
                return ResourceManager.GetString("AppendToExistingList", resourceCulture);
            }
        }
        
        public static string AppendToExistingWithColon {
            get {
                return ResourceManager.GetString("AppendToExistingWithColon", resourceCulture);
            }
        }
        
        public static string AppIdOfFacebookApp {
            get {
                return ResourceManager.GetString("AppIdOfFacebookApp", resourceCulture);
            }
        }
        
        public static string AppIDs {
            get {
                return ResourceManager.GetString("AppIDs", resourceCulture);
            }
        }
        
        public static string AppIDsDescription {
            get {
                return ResourceManager.GetString("AppIDsDescription", resourceCulture);
            }
        }
        
        public static string AppIdWithColon {
            get {
                return ResourceManager.GetString("AppIdWithColon", resourceCulture);
            }
        }
        
        public static string AppKeyWithColon {
            get {
                return ResourceManager.GetString("AppKeyWithColon", resourceCulture);
            }
        }
        
        public static string AppleIos {
            get {
                return ResourceManager.GetString("AppleIos", resourceCulture);
            }
        }
        
        public static string AppleIosOverride {
            get {
                return ResourceManager.GetString("AppleIosOverride", resourceCulture);
            }
        }
        
        public static string ApplicationGroupIDWithColon {
            get {
                return ResourceManager.GetString("ApplicationGroupIDWithColon", resourceCulture);
            }
        }
        
        public static string ApplyChanges {
            get {
                return ResourceManager.GetString("ApplyChanges", resourceCulture);
            }
        }
        
        public static string ApplyChangesMadeToRowsAndColumnsAndUpdatePivotTableResults {
            get {
                return ResourceManager.GetString("ApplyChangesMadeToRowsAndColumnsAndUpdatePivotTableResults", resourceCulture);
            }
        }
        
        public static string ApplyColoredHeatMapToResults {
            get {
                return ResourceManager.GetString("ApplyColoredHeatMapToResults", resourceCulture);
            }
        }
        
        public static string AppMasterSecretWithColon {
            get {
                return ResourceManager.GetString("AppMasterSecretWithColon", resourceCulture);
            }
        }
        
        public static string AppPermissionsWithColon {
            get {
                return ResourceManager.GetString("AppPermissionsWithColon", resourceCulture);
            }
        }
        
        public static string ApprovalRequestCancelled {
            get {
                return ResourceManager.GetString("ApprovalRequestCancelled", resourceCulture);
            }
        }
        
        public static string ApprovalRequirements {
            get {
                return ResourceManager.GetString("ApprovalRequirements", resourceCulture);
            }
        }
        
        public static string Approved {
            get {
                return ResourceManager.GetString("Approved", resourceCulture);
            }
        }
        
        public static string ApproveFileWhenWithColon {
            get {
                return ResourceManager.GetString("ApproveFileWhenWithColon", resourceCulture);
            }
        }
        
        public static string Approver1MustApproveThisFile {
            get {
                return ResourceManager.GetString("Approver1MustApproveThisFile", resourceCulture);
            }
        }
        
        public static string Approvers {
            get {
                return ResourceManager.GetString("Approvers", resourceCulture);
            }
        }
        
        public static string ApproximateAudienceCount {
            get {
                return ResourceManager.GetString("ApproximateAudienceCount", resourceCulture);
            }
        }
        
        public static string ApproximateCount {
            get {
                return ResourceManager.GetString("ApproximateCount", resourceCulture);
            }
        }
        
        public static string AppSecretOfFacebookApp {
            get {
                return ResourceManager.GetString("AppSecretOfFacebookApp", resourceCulture);
            }
        }
        
        public static string AppSecretWithColon {
            get {
                return ResourceManager.GetString("AppSecretWithColon", resourceCulture);
            }
        }
        
        public static string AppstorewebsiteUrlWithColon {
            get {
                return ResourceManager.GetString("AppstorewebsiteUrlWithColon", resourceCulture);
            }
        }
        
        public static string ARaisedToThePowerOfB {
            get {
                return ResourceManager.GetString("ARaisedToThePowerOfB", resourceCulture);
            }
        }
        
        public static string AreYouBasedInTheUnitedStates {
            get {
                return ResourceManager.GetString("AreYouBasedInTheUnitedStates", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToCancelAndLoseYourMapProfileChanges {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelAndLoseYourMapProfileChanges", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToCancelCreatingANewMapProfileAndLoseYourChanges {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCancelCreatingANewMapProfileAndLoseYourChanges", resourceCulture);
            }
        }
        
        public static string ArticleUrl {
            get {
                return ResourceManager.GetString("ArticleUrl", resourceCulture);
            }
        }
        
        public static string ArticleUrlWithColon {
            get {
                return ResourceManager.GetString("ArticleUrlWithColon", resourceCulture);
            }
        }
        
        public static string ASalesforceMarketingCloudErrorWasEncounteredDuring0NoResultsOrErrorCodeWereReturnedTheExactTargetStatusReceivedWas1 {
            get {
                return ResourceManager.GetString("ASalesforceMarketingCloudErrorWasEncounteredDuring0NoResultsOrErrorCodeWereReturnedTheExactTargetStatusReceivedWas1", resourceCulture);
            }
        }
        
        public static string ASalesforceMarketingCloudErrorWasEncounteredDuring0Status1ErrorCode2StatusMessage3StatusCode4 {
            get {
                return ResourceManager.GetString("ASalesforceMarketingCloudErrorWasEncounteredDuring0Status1ErrorCode2StatusMessage3StatusCode4", resourceCulture);
            }
        }
        
        public static string AssignToAdAccountWithColon {
            get {
                return ResourceManager.GetString("AssignToAdAccountWithColon", resourceCulture);
            }
        }
        
        public static string AssignTrackingAndReadPermissionToAdAccount {
            get {
                return ResourceManager.GetString("AssignTrackingAndReadPermissionToAdAccount", resourceCulture);
            }
        }
        
        public static string AssociateEmailToBrontoDeliveryGroupsForReportingAndInsightPurposes {
            get {
                return ResourceManager.GetString("AssociateEmailToBrontoDeliveryGroupsForReportingAndInsightPurposes", resourceCulture);
            }
        }
        
        public static string AsynchronousCallRetrieveErrorFor {
            get {
                return ResourceManager.GetString("AsynchronousCallRetrieveErrorFor", resourceCulture);
            }
        }
        
        public static string AsynchronousCallTimeoutWithColon {
            get {
                return ResourceManager.GetString("AsynchronousCallTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string AtLeastFollowingNumberOfUsersApproveWithColon {
            get {
                return ResourceManager.GetString("AtLeastFollowingNumberOfUsersApproveWithColon", resourceCulture);
            }
        }
        
        public static string AtLeastOneSendDescriptorIsRequiredToSendACampaign {
            get {
                return ResourceManager.GetString("AtLeastOneSendDescriptorIsRequiredToSendACampaign", resourceCulture);
            }
        }
        
        public static string ATotalOf0RemainingBatchesWereSuccessfullySent {
            get {
                return ResourceManager.GetString("ATotalOf0RemainingBatchesWereSuccessfullySent", resourceCulture);
            }
        }
        
        public static string ATotalOf0RemainingBatchWasSuccessfullySent {
            get {
                return ResourceManager.GetString("ATotalOf0RemainingBatchWasSuccessfullySent", resourceCulture);
            }
        }
        
        public static string AttachLinkOrImageWithColon {
            get {
                return ResourceManager.GetString("AttachLinkOrImageWithColon", resourceCulture);
            }
        }
        
        public static string AttachLinkToMessage {
            get {
                return ResourceManager.GetString("AttachLinkToMessage", resourceCulture);
            }
        }
        
        public static string AttachLinkWithColon {
            get {
                return ResourceManager.GetString("AttachLinkWithColon", resourceCulture);
            }
        }
        
        public static string AttemptingToLocate {
            get {
                return ResourceManager.GetString("AttemptingToLocate", resourceCulture);
            }
        }
        
        public static string AttemptToCreateTailoredAudienceWithArgs {
            get {
                return ResourceManager.GetString("AttemptToCreateTailoredAudienceWithArgs", resourceCulture);
            }
        }
        
        public static string AttemptToDownloadTheFile {
            get {
                return ResourceManager.GetString("AttemptToDownloadTheFile", resourceCulture);
            }
        }
        
        public static string AttemptToImportFileWithArgs {
            get {
                return ResourceManager.GetString("AttemptToImportFileWithArgs", resourceCulture);
            }
        }
        
        public static string AttemptToRetrieve0TailoredAudienceWithArgs {
            get {
                return ResourceManager.GetString("AttemptToRetrieve0TailoredAudienceWithArgs", resourceCulture);
            }
        }
        
        public static string AttemptToRetrieveTailoredAudienceWithArgs {
            get {
                return ResourceManager.GetString("AttemptToRetrieveTailoredAudienceWithArgs", resourceCulture);
            }
        }
        
        public static string AttemptToSetupOracleTNSAdminRootFolderPath {
            get {
                return ResourceManager.GetString("AttemptToSetupOracleTNSAdminRootFolderPath", resourceCulture);
            }
        }
        
        public static string Attribute {
            get {
                return ResourceManager.GetString("Attribute", resourceCulture);
            }
        }
        
        public static string AttributeIsNotOfAValidTypeToAddToTheTemplate {
            get {
                return ResourceManager.GetString("AttributeIsNotOfAValidTypeToAddToTheTemplate", resourceCulture);
            }
        }
        
        public static string AttributeIsOfTypeAndIsNotSupportedYetWithinContent {
            get {
                return ResourceManager.GetString("AttributeIsOfTypeAndIsNotSupportedYetWithinContent", resourceCulture);
            }
        }
        
        public static string AttributeLowerCase {
            get {
                return ResourceManager.GetString("AttributeLowerCase", resourceCulture);
            }
        }
        
        public static string AttributeMappedToQueryField {
            get {
                return ResourceManager.GetString("AttributeMappedToQueryField", resourceCulture);
            }
        }
        
        public static string AttributeMappingWithColon {
            get {
                return ResourceManager.GetString("AttributeMappingWithColon", resourceCulture);
            }
        }
        
        public static string Attributes {
            get {
                return ResourceManager.GetString("Attributes", resourceCulture);
            }
        }
        
        public static string AttributesExportedAre {
            get {
                return ResourceManager.GetString("AttributesExportedAre", resourceCulture);
            }
        }
        
        public static string AttributesIncludedInCalculationsButNotDisplayedInPivotTable {
            get {
                return ResourceManager.GetString("AttributesIncludedInCalculationsButNotDisplayedInPivotTable", resourceCulture);
            }
        }
        
        public static string AttributesToBeOutputInFileGeneratedWhenFulfillingThisOfferWillBeDefinedByExportTemplateAssociatedWithChannelUsed {
            get {
                return ResourceManager.GetString("AttributesToBeOutputInFileGeneratedWhenFulfillingThisOfferWillBeDefinedByExportTemplateA" +
                        "ssociatedWithChannelUsed", resourceCulture);
            }
        }
        
        public static string AttributesToBeOutputInFileGeneratedWhenFulfillingThisOfferWillBeDefinedByExportTemplateAssociatedWithOutboundDeliveryChannelUsed {
            get {
                return ResourceManager.GetString("AttributesToBeOutputInFileGeneratedWhenFulfillingThisOfferWillBeDefinedByExportTemplateA" +
                        "ssociatedWithOutboundDeliveryChannelUsed", resourceCulture);
            }
        }
        
        public static string AttributesToBePassedToSendQueueBasedOnRequirementsOfMarketingTemplatesAndContentBlocks {
            get {
                return ResourceManager.GetString("AttributesToBePassedToSendQueueBasedOnRequirementsOfMarketingTemplatesAndContentBlocks", resourceCulture);
            }
        }
        
        public static string AttributesToBeTransferredToSalesforceMarketingCloudInDataExtension {
            get {
                return ResourceManager.GetString("AttributesToBeTransferredToSalesforceMarketingCloudInDataExtension", resourceCulture);
            }
        }
        
        public static string AttributesUsedWithinDataExportResultedIn0RowsBeingExportedInsteadExpected1 {
            get {
                return ResourceManager.GetString("AttributesUsedWithinDataExportResultedIn0RowsBeingExportedInsteadExpected1", resourceCulture);
            }
        }
        
        public static string AttributesUsedWithinDataExportResultedOnlyRowsBeingExportedInsteadExpected {
            get {
                return ResourceManager.GetString("AttributesUsedWithinDataExportResultedOnlyRowsBeingExportedInsteadExpected", resourceCulture);
            }
        }
        
        public static string AttributesUsedWithinDataExportResultedRowsBeingExportedInsteadExpected {
            get {
                return ResourceManager.GetString("AttributesUsedWithinDataExportResultedRowsBeingExportedInsteadExpected", resourceCulture);
            }
        }
        
        public static string AttributeThatContainsAddressOfContact {
            get {
                return ResourceManager.GetString("AttributeThatContainsAddressOfContact", resourceCulture);
            }
        }
        
        public static string AttributeUsedToUniquelyIdentifyRecipient {
            get {
                return ResourceManager.GetString("AttributeUsedToUniquelyIdentifyRecipient", resourceCulture);
            }
        }
        
        public static string AttributeValueAscending {
            get {
                return ResourceManager.GetString("AttributeValueAscending", resourceCulture);
            }
        }
        
        public static string AttributeValueDescending {
            get {
                return ResourceManager.GetString("AttributeValueDescending", resourceCulture);
            }
        }
        
        public static string AttributeWithColon {
            get {
                return ResourceManager.GetString("AttributeWithColon", resourceCulture);
            }
        }
        
        public static string AttributeWithDataTypeDoesNotMatchFieldParameterWithDataType {
            get {
                return ResourceManager.GetString("AttributeWithDataTypeDoesNotMatchFieldParameterWithDataType", resourceCulture);
            }
        }
        
        public static string AudienceFilterId {
            get {
                return ResourceManager.GetString("AudienceFilterId", resourceCulture);
            }
        }
        
        public static string AudienceFtpLocationWithColon {
            get {
                return ResourceManager.GetString("AudienceFtpLocationWithColon", resourceCulture);
            }
        }
        
        public static string AudienceID {
            get {
                return ResourceManager.GetString("AudienceID", resourceCulture);
            }
        }
        
        public static string AudienceIDWithColon {
            get {
                return ResourceManager.GetString("AudienceIDWithColon", resourceCulture);
            }
        }
        
        public static string AudienceListIdToWhichAllUploadedContactsWillBeGroupedTogether {
            get {
                return ResourceManager.GetString("AudienceListIdToWhichAllUploadedContactsWillBeGroupedTogether", resourceCulture);
            }
        }
        
        public static string AudiencelistIdWithColon {
            get {
                return ResourceManager.GetString("AudiencelistIdWithColon", resourceCulture);
            }
        }
        
        public static string AudienceListLimitWithColon {
            get {
                return ResourceManager.GetString("AudienceListLimitWithColon", resourceCulture);
            }
        }
        
        public static string AudienceListNameOfTheCustomerMatch {
            get {
                return ResourceManager.GetString("AudienceListNameOfTheCustomerMatch", resourceCulture);
            }
        }
        
        public static string AudienceListNameWithColon {
            get {
                return ResourceManager.GetString("AudienceListNameWithColon", resourceCulture);
            }
        }
        
        public static string AudienceListToUse {
            get {
                return ResourceManager.GetString("AudienceListToUse", resourceCulture);
            }
        }
        
        public static string AudienceListWithColon {
            get {
                return ResourceManager.GetString("AudienceListWithColon", resourceCulture);
            }
        }
        
        public static string AudienceListWithResourceNameCreated {
            get {
                return ResourceManager.GetString("AudienceListWithResourceNameCreated", resourceCulture);
            }
        }
        
        public static string AudienceName {
            get {
                return ResourceManager.GetString("AudienceName", resourceCulture);
            }
        }
        
        public static string AudienceNameUsedToSendMailChimpEmailCampaigns {
            get {
                return ResourceManager.GetString("AudienceNameUsedToSendMailChimpEmailCampaigns", resourceCulture);
            }
        }
        
        public static string AudienceNameWithColon {
            get {
                return ResourceManager.GetString("AudienceNameWithColon", resourceCulture);
            }
        }
        
        public static string AudienceNetwork {
            get {
                return ResourceManager.GetString("AudienceNetwork", resourceCulture);
            }
        }
        
        public static string AudienceSelectorWithColon {
            get {
                return ResourceManager.GetString("AudienceSelectorWithColon", resourceCulture);
            }
        }
        
        public static string AudienceSettings {
            get {
                return ResourceManager.GetString("AudienceSettings", resourceCulture);
            }
        }
        
        public static string AudienceTableNameWithColon {
            get {
                return ResourceManager.GetString("AudienceTableNameWithColon", resourceCulture);
            }
        }
        
        public static string Australia {
            get {
                return ResourceManager.GetString("Australia", resourceCulture);
            }
        }
        
        public static string Austria {
            get {
                return ResourceManager.GetString("Austria", resourceCulture);
            }
        }
        
        public static string AuthenticatedAccountUnableToConnectToFacebookOfflineConversionAPI {
            get {
                return ResourceManager.GetString("AuthenticatedAccountUnableToConnectToFacebookOfflineConversionAPI", resourceCulture);
            }
        }
        
        public static string AuthenticationModeWithColon {
            get {
                return ResourceManager.GetString("AuthenticationModeWithColon", resourceCulture);
            }
        }
        
        public static string AuthenticationWithColon {
            get {
                return ResourceManager.GetString("AuthenticationWithColon", resourceCulture);
            }
        }
        
        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        public static string Authorization {
            get {
                return ResourceManager.GetString("Authorization", resourceCulture);
            }
        }
        
        public static string AuthorizationTokenOfAccountSidForSecurity {
            get {
                return ResourceManager.GetString("AuthorizationTokenOfAccountSidForSecurity", resourceCulture);
            }
        }
        
        public static string AuthorizationTokenWithColon {
            get {
                return ResourceManager.GetString("AuthorizationTokenWithColon", resourceCulture);
            }
        }
        
        public static string AuthorizationURLCopiedToClipboard {
            get {
                return ResourceManager.GetString("AuthorizationURLCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string AuthorizationUrlWithColon {
            get {
                return ResourceManager.GetString("AuthorizationUrlWithColon", resourceCulture);
            }
        }
        
        public static string AuthorizationWithColon {
            get {
                return ResourceManager.GetString("AuthorizationWithColon", resourceCulture);
            }
        }
        
        public static string AuthorizedRedirectURIAssociatedWithTheClientID {
            get {
                return ResourceManager.GetString("AuthorizedRedirectURIAssociatedWithTheClientID", resourceCulture);
            }
        }
        
        public static string Authorizing {
            get {
                return ResourceManager.GetString("Authorizing", resourceCulture);
            }
        }
        
        public static string AuthorsPosition {
            get {
                return ResourceManager.GetString("AuthorsPosition", resourceCulture);
            }
        }
        
        public static string AutoMapDataFieldsWithColon {
            get {
                return ResourceManager.GetString("AutoMapDataFieldsWithColon", resourceCulture);
            }
        }
        
        public static string AutomaticallyShowBestPerformingImagesFirst {
            get {
                return ResourceManager.GetString("AutomaticallyShowBestPerformingImagesFirst", resourceCulture);
            }
        }
        
        public static string AutomaticallySuppressesAnyIndividualWhoseEmailAddressIsRegisteredInEmailSuppressionTable {
            get {
                return ResourceManager.GetString("AutomaticallySuppressesAnyIndividualWhoseEmailAddressIsRegisteredInEmailSuppressionTable", resourceCulture);
            }
        }
        
        public static string AutomaticallySuppressesAnyIndividualWhosePhoneNumberIsRegisteredInSmsSuppressionTable {
            get {
                return ResourceManager.GetString("AutomaticallySuppressesAnyIndividualWhosePhoneNumberIsRegisteredInSmsSuppressionTable", resourceCulture);
            }
        }
        
        public static string AutoReplaceOptionWithGsmFriendlyAlternatives {
            get {
                return ResourceManager.GetString("AutoReplaceOptionWithGsmFriendlyAlternatives", resourceCulture);
            }
        }
        
        public static string AutoReplaceWithColon {
            get {
                return ResourceManager.GetString("AutoReplaceWithColon", resourceCulture);
            }
        }
        
        public static string AutoReplyHandlerIdWithColon {
            get {
                return ResourceManager.GetString("AutoReplyHandlerIdWithColon", resourceCulture);
            }
        }
        
        public static string AutoReplyHandlers {
            get {
                return ResourceManager.GetString("AutoReplyHandlers", resourceCulture);
            }
        }
        
        public static string AutoReplyHandlerWithColon {
            get {
                return ResourceManager.GetString("AutoReplyHandlerWithColon", resourceCulture);
            }
        }
        
        public static string AutoSuppressWithColon {
            get {
                return ResourceManager.GetString("AutoSuppressWithColon", resourceCulture);
            }
        }
        
        public static string AvailablePhysicalMemory {
            get {
                return ResourceManager.GetString("AvailablePhysicalMemory", resourceCulture);
            }
        }
        
        public static string AValidDate {
            get {
                return ResourceManager.GetString("AValidDate", resourceCulture);
            }
        }
        
        public static string AValidDatepartExpression {
            get {
                return ResourceManager.GetString("AValidDatepartExpression", resourceCulture);
            }
        }
        
        public static string AValidRedirectUriOfTheLinkedInApp {
            get {
                return ResourceManager.GetString("AValidRedirectUriOfTheLinkedInApp", resourceCulture);
            }
        }
        
        public static string Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }
        
        public static string AverageClicks {
            get {
                return ResourceManager.GetString("AverageClicks", resourceCulture);
            }
        }
        
        public static string AverageConversions {
            get {
                return ResourceManager.GetString("AverageConversions", resourceCulture);
            }
        }
        
        public static string AverageOpens {
            get {
                return ResourceManager.GetString("AverageOpens", resourceCulture);
            }
        }
        
        public static string AvgCheckInsDay {
            get {
                return ResourceManager.GetString("AvgCheckInsDay", resourceCulture);
            }
        }
        
        public static string AwsEndUserMessagingApplicationUsedToSendSmsToTheSubscribers {
            get {
                return ResourceManager.GetString("AwsEndUserMessagingApplicationUsedToSendSmsToTheSubscribers", resourceCulture);
            }
        }
        
        public static string AWSRedshiftDataAdapter {
            get {
                return ResourceManager.GetString("AWSRedshiftDataAdapter", resourceCulture);
            }
        }
        
        public static string AWSRedshiftPerformBulkInsertBulkImportIsAboutToPerform {
            get {
                return ResourceManager.GetString("AWSRedshiftPerformBulkInsertBulkImportIsAboutToPerform", resourceCulture);
            }
        }
        
        public static string AWSRedshiftPerformBulkInsertComplete {
            get {
                return ResourceManager.GetString("AWSRedshiftPerformBulkInsertComplete", resourceCulture);
            }
        }
        
        public static string AWSS3ContentConnectorAdmin {
            get {
                return ResourceManager.GetString("AWSS3ContentConnectorAdmin", resourceCulture);
            }
        }
        
        public static string AzureCosmosDBDataAdapter {
            get {
                return ResourceManager.GetString("AzureCosmosDBDataAdapter", resourceCulture);
            }
        }
        
        public static string AzureDatabaseForMySQLDataAdapter {
            get {
                return ResourceManager.GetString("AzureDatabaseForMySQLDataAdapter", resourceCulture);
            }
        }
        
        public static string AzureEventHubs {
            get {
                return ResourceManager.GetString("AzureEventHubs", resourceCulture);
            }
        }
        
        public static string AzureEventHubsNameToAccess {
            get {
                return ResourceManager.GetString("AzureEventHubsNameToAccess", resourceCulture);
            }
        }
        
        public static string AzureNotification {
            get {
                return ResourceManager.GetString("AzureNotification", resourceCulture);
            }
        }
        
        public static string AzureNotificationChannelAdmin {
            get {
                return ResourceManager.GetString("AzureNotificationChannelAdmin", resourceCulture);
            }
        }
        
        public static string AzureNotificationChannelAdministrationSettings {
            get {
                return ResourceManager.GetString("AzureNotificationChannelAdministrationSettings", resourceCulture);
            }
        }
        
        public static string AzureNotificationContent {
            get {
                return ResourceManager.GetString("AzureNotificationContent", resourceCulture);
            }
        }
        
        public static string AzurePostgreSQLDataAdapter {
            get {
                return ResourceManager.GetString("AzurePostgreSQLDataAdapter", resourceCulture);
            }
        }
        
        public static string AzurePushDirect {
            get {
                return ResourceManager.GetString("AzurePushDirect", resourceCulture);
            }
        }
        
        public static string AzurePushDirectChannelAdmin {
            get {
                return ResourceManager.GetString("AzurePushDirectChannelAdmin", resourceCulture);
            }
        }
        
        public static string AzurePushDirectContent {
            get {
                return ResourceManager.GetString("AzurePushDirectContent", resourceCulture);
            }
        }
        
        public static string AzurePushDirectNotification {
            get {
                return ResourceManager.GetString("AzurePushDirectNotification", resourceCulture);
            }
        }
        
        public static string AzurePushDirectOfferDesigner {
            get {
                return ResourceManager.GetString("AzurePushDirectOfferDesigner", resourceCulture);
            }
        }
        
        public static string AzureServiceBus {
            get {
                return ResourceManager.GetString("AzureServiceBus", resourceCulture);
            }
        }
        
        public static string AzureServiceBusQueueConnectorAdmin {
            get {
                return ResourceManager.GetString("AzureServiceBusQueueConnectorAdmin", resourceCulture);
            }
        }
        
        public static string AzureSQLDatabaseDataAdapter {
            get {
                return ResourceManager.GetString("AzureSQLDatabaseDataAdapter", resourceCulture);
            }
        }
        
        public static string AzureSQLDWDataAdapter {
            get {
                return ResourceManager.GetString("AzureSQLDWDataAdapter", resourceCulture);
            }
        }
        
        public static string AzureStorage {
            get {
                return ResourceManager.GetString("AzureStorage", resourceCulture);
            }
        }
        
        public static string AzureStorageContainerNameToAccess {
            get {
                return ResourceManager.GetString("AzureStorageContainerNameToAccess", resourceCulture);
            }
        }
        
        public static string AzureStorageContentConnectorAdmin {
            get {
                return ResourceManager.GetString("AzureStorageContentConnectorAdmin", resourceCulture);
            }
        }
        
        public static string AzureSynapseAnalyticsDataAdapter {
            get {
                return ResourceManager.GetString("AzureSynapseAnalyticsDataAdapter", resourceCulture);
            }
        }
        
        public static string B {
            get {
                return ResourceManager.GetString("B", resourceCulture);
            }
        }
        
        public static string BaseUriWithColon {
            get {
                return ResourceManager.GetString("BaseUriWithColon", resourceCulture);
            }
        }
        
        public static string BaseUrlWithColon {
            get {
                return ResourceManager.GetString("BaseUrlWithColon", resourceCulture);
            }
        }
        
        public static string BatchImportCompleted {
            get {
                return ResourceManager.GetString("BatchImportCompleted", resourceCulture);
            }
        }
        
        public static string BatchImportFolders {
            get {
                return ResourceManager.GetString("BatchImportFolders", resourceCulture);
            }
        }
        
        public static string BatchImportFolderWithColon {
            get {
                return ResourceManager.GetString("BatchImportFolderWithColon", resourceCulture);
            }
        }
        
        public static string BatchProcessingStatusWithColon {
            get {
                return ResourceManager.GetString("BatchProcessingStatusWithColon", resourceCulture);
            }
        }
        
        public static string BccEmailAddressWithColon {
            get {
                return ResourceManager.GetString("BccEmailAddressWithColon", resourceCulture);
            }
        }
        
        public static string BccWithColon {
            get {
                return ResourceManager.GetString("BccWithColon", resourceCulture);
            }
        }
        
        public static string Belgium {
            get {
                return ResourceManager.GetString("Belgium", resourceCulture);
            }
        }
        
        public static string BidStrategy {
            get {
                return ResourceManager.GetString("BidStrategy", resourceCulture);
            }
        }
        
        public static string BidTypeWithColon {
            get {
                return ResourceManager.GetString("BidTypeWithColon", resourceCulture);
            }
        }
        
        public static string BillingEventWithColon {
            get {
                return ResourceManager.GetString("BillingEventWithColon", resourceCulture);
            }
        }
        
        public static string Birthday {
            get {
                return ResourceManager.GetString("Birthday", resourceCulture);
            }
        }
        
        public static string BirthdayDay {
            get {
                return ResourceManager.GetString("BirthdayDay", resourceCulture);
            }
        }
        
        public static string BirthdayMonth {
            get {
                return ResourceManager.GetString("BirthdayMonth", resourceCulture);
            }
        }
    }
}
