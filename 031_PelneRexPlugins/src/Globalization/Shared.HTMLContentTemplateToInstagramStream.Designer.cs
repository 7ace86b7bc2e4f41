namespace PelneRex.Plugins.Globalization {
    using System;
    
    
    public partial class Shared {
        
        public static string HTMLContentTemplate {
            get {
                return ResourceManager.GetString("HTMLContentTemplate", resourceCulture);
            }
        }
        
        public static string HttpPortionOfTheListUnsubscribeHeaderThatWillReceiveAPOSTWheneverSomeoneClicksTheUnsubscribeLinkInYourEmail {
            get {
                return ResourceManager.GetString("HttpPortionOfTheListUnsubscribeHeaderThatWillReceiveAPOSTWheneverSomeoneClicksTheUnsub" +
                        "scribeLinkInYourEmail", resourceCulture);
            }
        }
        
        public static string Hungary {
            get {
                return ResourceManager.GetString("Hungary", resourceCulture);
            }
        }
        
        public static string IBMMarketingCloud {
            get {
                return ResourceManager.GetString("IBMMarketingCloud", resourceCulture);
            }
        }
        
        public static string IBMMarketingCloudEmailChannelAdmin {
            get {
                return ResourceManager.GetString("IBMMarketingCloudEmailChannelAdmin", resourceCulture);
            }
        }
        
        public static string IbmMarketingCloudSftpServerHostAddress {
            get {
                return ResourceManager.GetString("IbmMarketingCloudSftpServerHostAddress", resourceCulture);
            }
        }
        
        public static string IBMMarketingCloudTraceSubjectLineTemplate {
            get {
                return ResourceManager.GetString("IBMMarketingCloudTraceSubjectLineTemplate", resourceCulture);
            }
        }
        
        public static string IbmMarketingCloudWebServiceAddress {
            get {
                return ResourceManager.GetString("IbmMarketingCloudWebServiceAddress", resourceCulture);
            }
        }
        
        public static string IBMMQ {
            get {
                return ResourceManager.GetString("IBMMQ", resourceCulture);
            }
        }
        
        public static string IBMMQQueueConnectorAdmin {
            get {
                return ResourceManager.GetString("IBMMQQueueConnectorAdmin", resourceCulture);
            }
        }
        
        public static string Iceland {
            get {
                return ResourceManager.GetString("Iceland", resourceCulture);
            }
        }
        
        public static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        public static string IdentifiesGroupThatWillReceiveMessage {
            get {
                return ResourceManager.GetString("IdentifiesGroupThatWillReceiveMessage", resourceCulture);
            }
        }
        
        public static string IdentifiesSubscriberListToWhichEmailRecipientsUploadedInXdbFileAreSubscribed {
            get {
                return ResourceManager.GetString("IdentifiesSubscriberListToWhichEmailRecipientsUploadedInXdbFileAreSubscribed", resourceCulture);
            }
        }
        
        public static string IdentifiesTheMobileApplicationFromWhichTheDataWasCollectedToTheGoogleAdsAPI {
            get {
                return ResourceManager.GetString("IdentifiesTheMobileApplicationFromWhichTheDataWasCollectedToTheGoogleAdsAPI", resourceCulture);
            }
        }
        
        public static string IdentitiesAssociatedWithNotification {
            get {
                return ResourceManager.GetString("IdentitiesAssociatedWithNotification", resourceCulture);
            }
        }
        
        public static string IdentitiesWithColon {
            get {
                return ResourceManager.GetString("IdentitiesWithColon", resourceCulture);
            }
        }
        
        public static string IdForGroupOfAutomatedMessages {
            get {
                return ResourceManager.GetString("IdForGroupOfAutomatedMessages", resourceCulture);
            }
        }
        
        public static string IdOfAContentfulSpace {
            get {
                return ResourceManager.GetString("IdOfAContentfulSpace", resourceCulture);
            }
        }
        
        public static string IdOfCheetahmailSegmentToBeUsedToWhenSendingEmailsUsingChannel {
            get {
                return ResourceManager.GetString("IdOfCheetahmailSegmentToBeUsedToWhenSendingEmailsUsingChannel", resourceCulture);
            }
        }
        
        public static string IfBlankPostsToAuthorizingUsersWall {
            get {
                return ResourceManager.GetString("IfBlankPostsToAuthorizingUsersWall", resourceCulture);
            }
        }
        
        public static string IfCheckedAllowsManualSpecificationOfSendGridProcessedEventFilesDefaultDirectory {
            get {
                return ResourceManager.GetString("IfCheckedAllowsManualSpecificationOfSendGridProcessedEventFilesDefaultDirectory", resourceCulture);
            }
        }
        
        public static string IfCheckedAllowsManualSpecificationOfSendGridProcessedEventFilesDefaultDirectory_Duplicate_1_ {
            get {
                return ResourceManager.GetString("IfCheckedAllowsManualSpecificationOfSendGridProcessedEventFilesDefaultDirectory_Duplicate" +
                        "[1]", resourceCulture);
            }
        }
        
        public static string IfCheckedAllowsNumberOfSubscribersToSubscriptionGroupToBeLimited {
            get {
                return ResourceManager.GetString("IfCheckedAllowsNumberOfSubscribersToSubscriptionGroupToBeLimited", resourceCulture);
            }
        }
        
        public static string IfCheckedAlreadyProvisionedShortURLsForLongURLsWillBeReusedInsteadOfCreatingNewOnes {
            get {
                return ResourceManager.GetString("IfCheckedAlreadyProvisionedShortURLsForLongURLsWillBeReusedInsteadOfCreatingNewOnes", resourceCulture);
            }
        }
        
        public static string IfCheckedAndExportTemplateContainsCrossResolutionAttributesMultipleRowsPerResolutionKeyAllowed {
            get {
                return ResourceManager.GetString("IfCheckedAndExportTemplateContainsCrossResolutionAttributesMultipleRowsPerResolutionKeyAl" +
                        "lowed", resourceCulture);
            }
        }
        
        public static string IfCheckedCampaignExecutionIdParameterIsAppendedToUrlToEnableClicksToBeTrackedToSourceActivity {
            get {
                return ResourceManager.GetString("IfCheckedCampaignExecutionIdParameterIsAppendedToUrlToEnableClicksToBeTrackedToSourceAct" +
                        "ivity", resourceCulture);
            }
        }
        
        public static string IfCheckedExecutionWillFailIfNoMailMergeFilesGenerated {
            get {
                return ResourceManager.GetString("IfCheckedExecutionWillFailIfNoMailMergeFilesGenerated", resourceCulture);
            }
        }
        
        public static string IfCheckedFacilitatesAnonymousLogin {
            get {
                return ResourceManager.GetString("IfCheckedFacilitatesAnonymousLogin", resourceCulture);
            }
        }
        
        public static string IfCheckedFieldsWillNotBeWrappedInDoubleQuotesInExportFileSentToSfmc {
            get {
                return ResourceManager.GetString("IfCheckedFieldsWillNotBeWrappedInDoubleQuotesInExportFileSentToSfmc", resourceCulture);
            }
        }
        
        public static string IfCheckedFileApprovalRequesterCanAlsoApproveFile {
            get {
                return ResourceManager.GetString("IfCheckedFileApprovalRequesterCanAlsoApproveFile", resourceCulture);
            }
        }
        
        public static string IfCheckedIndicatesDataWarehouseIsUsingPrehashedDataAnHashingDataShouldBeSkippedWhenUploadingToFacebook {
            get {
                return ResourceManager.GetString("IfCheckedIndicatesDataWarehouseIsUsingPrehashedDataAnHashingDataShouldBeSkippedWhenUploa" +
                        "dingToFacebook", resourceCulture);
            }
        }
        
        public static string IfCheckedIndicatesDataWarehouseIsUsingPrehashedDataAnHashingDataShouldBeSkippedWhenUploadingToGoogleAds {
            get {
                return ResourceManager.GetString("IfCheckedIndicatesDataWarehouseIsUsingPrehashedDataAnHashingDataShouldBeSkippedWhenUploa" +
                        "dingToGoogleAds", resourceCulture);
            }
        }
        
        public static string IfCheckedMessageMayBeReplacedByANewMessageIfItHasYetToBeDeliveredToTheDevice {
            get {
                return ResourceManager.GetString("IfCheckedMessageMayBeReplacedByANewMessageIfItHasYetToBeDeliveredToTheDevice", resourceCulture);
            }
        }
        
        public static string IfCheckedNotificationsAreSentImmediatelyAndCanWakeUpSleepingDevices {
            get {
                return ResourceManager.GetString("IfCheckedNotificationsAreSentImmediatelyAndCanWakeUpSleepingDevices", resourceCulture);
            }
        }
        
        public static string IfCheckedOnlyEmailOffersWithPurposeSetToMarketingWillBeSuppressed {
            get {
                return ResourceManager.GetString("IfCheckedOnlyEmailOffersWithPurposeSetToMarketingWillBeSuppressed", resourceCulture);
            }
        }
        
        public static string IfCheckedRecipientEmailDeduplicationIsDisabled {
            get {
                return ResourceManager.GetString("IfCheckedRecipientEmailDeduplicationIsDisabled", resourceCulture);
            }
        }
        
        public static string IfCheckedRecipientsWhoReceivedTheEmailWillNeedToLoginToLuxSciSecureSendPortalToViewTheMessage {
            get {
                return ResourceManager.GetString("IfCheckedRecipientsWhoReceivedTheEmailWillNeedToLoginToLuxSciSecureSendPortalToViewTheMes" +
                        "sage", resourceCulture);
            }
        }
        
        public static string IfCheckedSampleFileWillNotBeProducedAtChannelExecution {
            get {
                return ResourceManager.GetString("IfCheckedSampleFileWillNotBeProducedAtChannelExecution", resourceCulture);
            }
        }
        
        public static string IfCheckedSendDefinitionShouldDeduplicateMultipleEmailsSent {
            get {
                return ResourceManager.GetString("IfCheckedSendDefinitionShouldDeduplicateMultipleEmailsSent", resourceCulture);
            }
        }
        
        public static string IfCheckedSendingEmailCampaignsViaSoapApiWillBeInAsynchronousProcessingMode {
            get {
                return ResourceManager.GetString("IfCheckedSendingEmailCampaignsViaSoapApiWillBeInAsynchronousProcessingMode", resourceCulture);
            }
        }
        
        public static string IfCheckedSummaryFileWillNotBeProducedAtChannelExecution {
            get {
                return ResourceManager.GetString("IfCheckedSummaryFileWillNotBeProducedAtChannelExecution", resourceCulture);
            }
        }
        
        public static string IfCheckedThisAdapterWillBeAddedByDefaultToNewLandingPages {
            get {
                return ResourceManager.GetString("IfCheckedThisAdapterWillBeAddedByDefaultToNewLandingPages", resourceCulture);
            }
        }
        
        public static string IfCheckedUsesShortCodeWhenSendingSms {
            get {
                return ResourceManager.GetString("IfCheckedUsesShortCodeWhenSendingSms", resourceCulture);
            }
        }
        
        public static string IfEnabledTheMessageIsCheckedAndValidatedButIsntSentToTheEndRecipient {
            get {
                return ResourceManager.GetString("IfEnabledTheMessageIsCheckedAndValidatedButIsntSentToTheEndRecipient", resourceCulture);
            }
        }
        
        public static string IfProvidedKissmetricsTrackingIsAppliedOnlyToSpecificUrlIfNotToAllUrlsInOfferContent {
            get {
                return ResourceManager.GetString("IfProvidedKissmetricsTrackingIsAppliedOnlyToSpecificUrlIfNotToAllUrlsInOfferContent", resourceCulture);
            }
        }
        
        public static string IfProvidedUrlPersonalizationAppliedOnlyToSpecificUrlIfNotToAllUrlsInOfferContent {
            get {
                return ResourceManager.GetString("IfProvidedUrlPersonalizationAppliedOnlyToSpecificUrlIfNotToAllUrlsInOfferContent", resourceCulture);
            }
        }
        
        public static string IfSetASecondaryPasswordUsedToValidateEachHTTPRequestAgainstWhitelistedIPAddresses {
            get {
                return ResourceManager.GetString("IfSetASecondaryPasswordUsedToValidateEachHTTPRequestAgainstWhitelistedIPAddresses", resourceCulture);
            }
        }
        
        public static string IfSetAttachesParametersToSpecifiedUrlOnlyElseAttachesToAllUrls {
            get {
                return ResourceManager.GetString("IfSetAttachesParametersToSpecifiedUrlOnlyElseAttachesToAllUrls", resourceCulture);
            }
        }
        
        public static string IfSetAttributesAreAutomaticallyMappedToMarigoldDataFields {
            get {
                return ResourceManager.GetString("IfSetAttributesAreAutomaticallyMappedToMarigoldDataFields", resourceCulture);
            }
        }
        
        public static string IfSetEnablesKMSEncryptionForS3Files {
            get {
                return ResourceManager.GetString("IfSetEnablesKMSEncryptionForS3Files", resourceCulture);
            }
        }
        
        public static string IfSetEnablesSendLoggingOnASpecificSend {
            get {
                return ResourceManager.GetString("IfSetEnablesSendLoggingOnASpecificSend", resourceCulture);
            }
        }
        
        public static string IfSetExecutionFailsIfNoMailMergeFilesGenerated {
            get {
                return ResourceManager.GetString("IfSetExecutionFailsIfNoMailMergeFilesGenerated", resourceCulture);
            }
        }
        
        public static string IfSetExecutionForcesToFailIfNoMailMergeFilesGenerated {
            get {
                return ResourceManager.GetString("IfSetExecutionForcesToFailIfNoMailMergeFilesGenerated", resourceCulture);
            }
        }
        
        public static string IfSetOpenTrackPixelIsRequiredInHTMLContent {
            get {
                return ResourceManager.GetString("IfSetOpenTrackPixelIsRequiredInHTMLContent", resourceCulture);
            }
        }
        
        public static string IfSetPrioritizeProcessingOfOlderEventFilesFirst {
            get {
                return ResourceManager.GetString("IfSetPrioritizeProcessingOfOlderEventFilesFirst", resourceCulture);
            }
        }
        
        public static string IfSetProvidesAbilityToAutomateDataOnboardingProcess {
            get {
                return ResourceManager.GetString("IfSetProvidesAbilityToAutomateDataOnboardingProcess", resourceCulture);
            }
        }
        
        public static string IfSetRemovesTrailingZeroesOnAllDecimalFieldValuesInTheExportedFile {
            get {
                return ResourceManager.GetString("IfSetRemovesTrailingZeroesOnAllDecimalFieldValuesInTheExportedFile", resourceCulture);
            }
        }
        
        public static string IfSetShortenAllURLInSMSOfferContent {
            get {
                return ResourceManager.GetString("IfSetShortenAllURLInSMSOfferContent", resourceCulture);
            }
        }
        
        public static string IfSetShortensSpecifiedUrlOnlyElseAllUrlsInContent {
            get {
                return ResourceManager.GetString("IfSetShortensSpecifiedUrlOnlyElseAllUrlsInContent", resourceCulture);
            }
        }
        
        public static string IfSetTheExportedFileWillBeEncrypted {
            get {
                return ResourceManager.GetString("IfSetTheExportedFileWillBeEncrypted", resourceCulture);
            }
        }
        
        public static string IfSetTheImportedFileWillBeAssumedToBeEncrypted {
            get {
                return ResourceManager.GetString("IfSetTheImportedFileWillBeAssumedToBeEncrypted", resourceCulture);
            }
        }
        
        public static string IfSuppliedEmailContentsAndHeadersWillCreatedToTheNetworkFolderGiven {
            get {
                return ResourceManager.GetString("IfSuppliedEmailContentsAndHeadersWillCreatedToTheNetworkFolderGiven", resourceCulture);
            }
        }
        
        public static string IfSuppliedEmailEventsWillBeImportedIntoSendgrideventsTableFromNetworkFolderGiven {
            get {
                return ResourceManager.GetString("IfSuppliedEmailEventsWillBeImportedIntoSendgrideventsTableFromNetworkFolderGiven", resourceCulture);
            }
        }
        
        public static string IfSuppliedEmailsWillBeBlindCarbonCopiedToAddressGiven {
            get {
                return ResourceManager.GetString("IfSuppliedEmailsWillBeBlindCarbonCopiedToAddressGiven", resourceCulture);
            }
        }
        
        public static string IfSuppliedEmailWillBeBlindCarbonCopiedToAddressGiven {
            get {
                return ResourceManager.GetString("IfSuppliedEmailWillBeBlindCarbonCopiedToAddressGiven", resourceCulture);
            }
        }
        
        public static string IfSuppliedPersonalizedDynamicContentTableAssetsWillBeUploadedToANetworkOrLocalFolder {
            get {
                return ResourceManager.GetString("IfSuppliedPersonalizedDynamicContentTableAssetsWillBeUploadedToANetworkOrLocalFolder", resourceCulture);
            }
        }
        
        public static string IfYouDoNotWantToReceiveAnyFurtherEmailsWithArg0 {
            get {
                return ResourceManager.GetString("IfYouDoNotWantToReceiveAnyFurtherEmailsWithArg0", resourceCulture);
            }
        }
        
        public static string IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromTheToolbox {
            get {
                return ResourceManager.GetString("IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromTheToolbo" +
                        "x", resourceCulture);
            }
        }
        
        public static string IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromToolboxOnLeft {
            get {
                return ResourceManager.GetString("IfYouWantToAddAdditionalExportAttributesAddThemHereByDraggingAndDroppingThemFromToolboxOn" +
                        "Left", resourceCulture);
            }
        }
        
        public static string IfYouWantToAddAdditionalExportAttributesToSegmentDataAddThemHereByDraggingAndDroppingThemFromToolbox {
            get {
                return ResourceManager.GetString("IfYouWantToAddAdditionalExportAttributesToSegmentDataAddThemHereByDraggingAndDroppingThem" +
                        "FromToolbox", resourceCulture);
            }
        }
        
        public static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        public static string ImageAsset {
            get {
                return ResourceManager.GetString("ImageAsset", resourceCulture);
            }
        }
        
        public static string ImageAssociatedWithTip {
            get {
                return ResourceManager.GetString("ImageAssociatedWithTip", resourceCulture);
            }
        }
        
        public static string ImageDurationWithColon {
            get {
                return ResourceManager.GetString("ImageDurationWithColon", resourceCulture);
            }
        }
        
        public static string ImageFolderName {
            get {
                return ResourceManager.GetString("ImageFolderName", resourceCulture);
            }
        }
        
        public static string ImageFolders {
            get {
                return ResourceManager.GetString("ImageFolders", resourceCulture);
            }
        }
        
        public static string ImageFolderWithColon {
            get {
                return ResourceManager.GetString("ImageFolderWithColon", resourceCulture);
            }
        }
        
        public static string ImageSuccessfullyAttachedToTip {
            get {
                return ResourceManager.GetString("ImageSuccessfullyAttachedToTip", resourceCulture);
            }
        }
        
        public static string ImagesUploaded {
            get {
                return ResourceManager.GetString("ImagesUploaded", resourceCulture);
            }
        }
        
        public static string ImagesUploadedWithFormat {
            get {
                return ResourceManager.GetString("ImagesUploadedWithFormat", resourceCulture);
            }
        }
        
        public static string ImageUrl {
            get {
                return ResourceManager.GetString("ImageUrl", resourceCulture);
            }
        }
        
        public static string ImageUrlWithColon {
            get {
                return ResourceManager.GetString("ImageUrlWithColon", resourceCulture);
            }
        }
        
        public static string ImageWithColon {
            get {
                return ResourceManager.GetString("ImageWithColon", resourceCulture);
            }
        }
        
        public static string ImportAdditionalUnsubscribersAndStoreInSuppressionTable {
            get {
                return ResourceManager.GetString("ImportAdditionalUnsubscribersAndStoreInSuppressionTable", resourceCulture);
            }
        }
        
        public static string ImportAdditionalUnsubscribersWithColon {
            get {
                return ResourceManager.GetString("ImportAdditionalUnsubscribersWithColon", resourceCulture);
            }
        }
        
        public static string ImportAttributesWithColon {
            get {
                return ResourceManager.GetString("ImportAttributesWithColon", resourceCulture);
            }
        }
        
        public static string ImportEmailResultsToDMFailed0 {
            get {
                return ResourceManager.GetString("ImportEmailResultsToDMFailed0", resourceCulture);
            }
        }
        
        public static string ImportHistoricalDataWithColon {
            get {
                return ResourceManager.GetString("ImportHistoricalDataWithColon", resourceCulture);
            }
        }
        
        public static string ImportId {
            get {
                return ResourceManager.GetString("ImportId", resourceCulture);
            }
        }
        
        public static string ImportingData {
            get {
                return ResourceManager.GetString("ImportingData", resourceCulture);
            }
        }
        
        public static string ImportingEmailEventsIntoAmazonSESEventsTemporaryTable {
            get {
                return ResourceManager.GetString("ImportingEmailEventsIntoAmazonSESEventsTemporaryTable", resourceCulture);
            }
        }
        
        public static string ImportingEmailEventsIntoSendGridEventsTemporaryTableWithArgs {
            get {
                return ResourceManager.GetString("ImportingEmailEventsIntoSendGridEventsTemporaryTableWithArgs", resourceCulture);
            }
        }
        
        public static string ImportingFirstBatchOfContactFiles {
            get {
                return ResourceManager.GetString("ImportingFirstBatchOfContactFiles", resourceCulture);
            }
        }
        
        public static string ImportingNextBatchOfContactFiles {
            get {
                return ResourceManager.GetString("ImportingNextBatchOfContactFiles", resourceCulture);
            }
        }
        
        public static string ImportingSmsEventsIntoVibesEventsTemporaryTable {
            get {
                return ResourceManager.GetString("ImportingSmsEventsIntoVibesEventsTemporaryTable", resourceCulture);
            }
        }
        
        public static string ImportName {
            get {
                return ResourceManager.GetString("ImportName", resourceCulture);
            }
        }
        
        public static string ImportOlderExistingMessagesBeyondTheRetrievalPeriodWindowBelow {
            get {
                return ResourceManager.GetString("ImportOlderExistingMessagesBeyondTheRetrievalPeriodWindowBelow", resourceCulture);
            }
        }
        
        public static string ImportOptions {
            get {
                return ResourceManager.GetString("ImportOptions", resourceCulture);
            }
        }
        
        public static string ImportRespondentDataWithColon {
            get {
                return ResourceManager.GetString("ImportRespondentDataWithColon", resourceCulture);
            }
        }
        
        public static string ImportResultsSummary {
            get {
                return ResourceManager.GetString("ImportResultsSummary", resourceCulture);
            }
        }
        
        public static string ImportRowsError {
            get {
                return ResourceManager.GetString("ImportRowsError", resourceCulture);
            }
        }
        
        public static string ImportRowsSuccessful {
            get {
                return ResourceManager.GetString("ImportRowsSuccessful", resourceCulture);
            }
        }
        
        public static string ImportsEmailStateInformationViaDataManagementFileImportJobInsteadOfUsingApiDirectly {
            get {
                return ResourceManager.GetString("ImportsEmailStateInformationViaDataManagementFileImportJobInsteadOfUsingApiDirectly", resourceCulture);
            }
        }
        
        public static string ImportStateResultsViaDmWithColon {
            get {
                return ResourceManager.GetString("ImportStateResultsViaDmWithColon", resourceCulture);
            }
        }
        
        public static string ImportStatus {
            get {
                return ResourceManager.GetString("ImportStatus", resourceCulture);
            }
        }
        
        public static string ImportSubscriberDataWithColon {
            get {
                return ResourceManager.GetString("ImportSubscriberDataWithColon", resourceCulture);
            }
        }
        
        public static string ImportSubscribers0List1ImportStatus2Reasons3 {
            get {
                return ResourceManager.GetString("ImportSubscribers0List1ImportStatus2Reasons3", resourceCulture);
            }
        }
        
        public static string ImportSummaryCouldNotBeRetrieved {
            get {
                return ResourceManager.GetString("ImportSummaryCouldNotBeRetrieved", resourceCulture);
            }
        }
        
        public static string ImportSurveyDataWithColon {
            get {
                return ResourceManager.GetString("ImportSurveyDataWithColon", resourceCulture);
            }
        }
        
        public static string ImportTableNameWithColon {
            get {
                return ResourceManager.GetString("ImportTableNameWithColon", resourceCulture);
            }
        }
        
        public static string ImportTableSuffixWithColon {
            get {
                return ResourceManager.GetString("ImportTableSuffixWithColon", resourceCulture);
            }
        }
        
        public static string ImportTimeoutWithColon {
            get {
                return ResourceManager.GetString("ImportTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string ImportViaFileWithColon {
            get {
                return ResourceManager.GetString("ImportViaFileWithColon", resourceCulture);
            }
        }
        
        public static string Impressions {
            get {
                return ResourceManager.GetString("Impressions", resourceCulture);
            }
        }
        
        public static string ImpressionsEvery {
            get {
                return ResourceManager.GetString("ImpressionsEvery", resourceCulture);
            }
        }
        
        public static string IncludeImage {
            get {
                return ResourceManager.GetString("IncludeImage", resourceCulture);
            }
        }
        
        public static string IncludeImageWithColon {
            get {
                return ResourceManager.GetString("IncludeImageWithColon", resourceCulture);
            }
        }
        
        public static string IncludeonlineApprovallinkWithColon {
            get {
                return ResourceManager.GetString("IncludeonlineApprovallinkWithColon", resourceCulture);
            }
        }
        
        public static string IncludeShareButtonBesideLikeButton {
            get {
                return ResourceManager.GetString("IncludeShareButtonBesideLikeButton", resourceCulture);
            }
        }
        
        public static string IncludesViewOnlineLinkIntoEmailContent {
            get {
                return ResourceManager.GetString("IncludesViewOnlineLinkIntoEmailContent", resourceCulture);
            }
        }
        
        public static string IncludeViewOnlineLink {
            get {
                return ResourceManager.GetString("IncludeViewOnlineLink", resourceCulture);
            }
        }
        
        public static string IncludeViewOnlineLinkWithColon {
            get {
                return ResourceManager.GetString("IncludeViewOnlineLinkWithColon", resourceCulture);
            }
        }
        
        public static string IncorrectDatabaseName {
            get {
                return ResourceManager.GetString("IncorrectDatabaseName", resourceCulture);
            }
        }
        
        public static string Index {
            get {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }
        
        public static string India {
            get {
                return ResourceManager.GetString("India", resourceCulture);
            }
        }
        
        public static string IndicatesDatetime1 {
            get {
                return ResourceManager.GetString("IndicatesDatetime1", resourceCulture);
            }
        }
        
        public static string IndicatesDatetime2 {
            get {
                return ResourceManager.GetString("IndicatesDatetime2", resourceCulture);
            }
        }
        
        public static string IndicatesTheDatepart {
            get {
                return ResourceManager.GetString("IndicatesTheDatepart", resourceCulture);
            }
        }
        
        public static string IndicatesTheDatetime {
            get {
                return ResourceManager.GetString("IndicatesTheDatetime", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherAcousticXMLFilesWillBeSavedToANetworkPath {
            get {
                return ResourceManager.GetString("IndicatesWhetherAcousticXMLFilesWillBeSavedToANetworkPath", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherConnectionRequiresUsernameAndPassword {
            get {
                return ResourceManager.GetString("IndicatesWhetherConnectionRequiresUsernameAndPassword", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherFacebookOfflineEventDataFilesWillBeMovedToCTempPelneRexInteractionFacebookOfflineEventTenantIDProcessedChannelExecutionIDFolder {
            get {
                return ResourceManager.GetString("IndicatesWhetherFacebookOfflineEventDataFilesWillBeMovedToCTempPelneRexInteractionFacebo" +
                        "okOfflineEventTenantIDProcessedChannelExecutionIDFolder", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherGoogleAdsCustomerMatchDataFilesWillBeMovedToCTempPelneRexInteractionGoogleAdsCustomerMatchTenantIDProcessedChannelExecutionIDFolder {
            get {
                return ResourceManager.GetString("IndicatesWhetherGoogleAdsCustomerMatchDataFilesWillBeMovedToCTempPelneRexInteractionGoog" +
                        "leAdsCustomerMatchTenantIDProcessedChannelExecutionIDFolder", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherInstillerEventFilesWillBeMovedToCTemp {
            get {
                return ResourceManager.GetString("IndicatesWhetherInstillerEventFilesWillBeMovedToCTemp", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherLuxSciMailMergeFilesWillBeSaved {
            get {
                return ResourceManager.GetString("IndicatesWhetherLuxSciMailMergeFilesWillBeSaved", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherMarigoldMailMergeFilesWillBeSaved {
            get {
                return ResourceManager.GetString("IndicatesWhetherMarigoldMailMergeFilesWillBeSaved", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherOutboundDeliveryEventFilesWillBeMovedToAClientIDProcessedFolder {
            get {
                return ResourceManager.GetString("IndicatesWhetherOutboundDeliveryEventFilesWillBeMovedToAClientIDProcessedFolder", resourceCulture);
            }
        }
        
        public static string IndicatesWhetherSendGridMailMergeFilesWillBeSaved {
            get {
                return ResourceManager.GetString("IndicatesWhetherSendGridMailMergeFilesWillBeSaved", resourceCulture);
            }
        }
        
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        public static string InitCap {
            get {
                return ResourceManager.GetString("InitCap", resourceCulture);
            }
        }
        
        public static string InitializingSendersCompletedSuccessfully {
            get {
                return ResourceManager.GetString("InitializingSendersCompletedSuccessfully", resourceCulture);
            }
        }
        
        public static string InitialOpen {
            get {
                return ResourceManager.GetString("InitialOpen", resourceCulture);
            }
        }
        
        public static string InitialSurveyRespondentCountWithArgs {
            get {
                return ResourceManager.GetString("InitialSurveyRespondentCountWithArgs", resourceCulture);
            }
        }
        
        public static string InitialSyncDurationWithColon {
            get {
                return ResourceManager.GetString("InitialSyncDurationWithColon", resourceCulture);
            }
        }
        
        public static string InitialSyncFrequencyWithColon {
            get {
                return ResourceManager.GetString("InitialSyncFrequencyWithColon", resourceCulture);
            }
        }
        
        public static string InitiateCheckout {
            get {
                return ResourceManager.GetString("InitiateCheckout", resourceCulture);
            }
        }
        
        public static string Injection {
            get {
                return ResourceManager.GetString("Injection", resourceCulture);
            }
        }
        
        public static string InlineText {
            get {
                return ResourceManager.GetString("InlineText", resourceCulture);
            }
        }
        
        public static string InQueue {
            get {
                return ResourceManager.GetString("InQueue", resourceCulture);
            }
        }
        
        public static string InsertDelayedCannotBeUsedWithTableBecauseItIsLocked {
            get {
                return ResourceManager.GetString("InsertDelayedCannotBeUsedWithTableBecauseItIsLocked", resourceCulture);
            }
        }
        
        public static string InsertedRecordsToInSeconds {
            get {
                return ResourceManager.GetString("InsertedRecordsToInSeconds", resourceCulture);
            }
        }
        
        public static string InsertedRowToQueue {
            get {
                return ResourceManager.GetString("InsertedRowToQueue", resourceCulture);
            }
        }
        
        public static string InsertSurvey0RecordToTempTableCompletedAt1FS2Respondents3Responses {
            get {
                return ResourceManager.GetString("InsertSurvey0RecordToTempTableCompletedAt1FS2Respondents3Responses", resourceCulture);
            }
        }
        
        public static string InstagramExplore {
            get {
                return ResourceManager.GetString("InstagramExplore", resourceCulture);
            }
        }
        
        public static string InstagramStories {
            get {
                return ResourceManager.GetString("InstagramStories", resourceCulture);
            }
        }
        
        public static string InstagramStream {
            get {
                return ResourceManager.GetString("InstagramStream", resourceCulture);
            }
        }
    }
}
