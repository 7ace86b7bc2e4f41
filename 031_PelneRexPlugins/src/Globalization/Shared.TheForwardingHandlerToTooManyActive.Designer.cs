namespace PelneRex.Plugins.Globalization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {

        public static string TheForwardingHandlerUsedToAutomaticallyForwardConsumersReplyWithoutAnyImagesOrAttachmentsAlongWithAStandardMessageAndSubjectToASpecifiedPersonOrGroup {
            get {
                return ResourceManager.GetString("TheForwardingHandlerUsedToAutomaticallyForwardConsumersReplyWithoutAnyImagesOrAttachmentsAlongWithAStandardMessageAndSubjectToASpecifiedPersonOrGroup", resourceCulture);
            }
        }

        public static string TheFTPLocationToWhichEmailResultsWillBeDownloaded {
            get {
                return ResourceManager.GetString("TheFTPLocationToWhichEmailResultsWillBeDownloaded", resourceCulture);
            }
        }

        public static string TheFTPLocationToWhichSmsResultsWillBeDownloaded {
            get {
                return ResourceManager.GetString("TheFTPLocationToWhichSmsResultsWillBeDownloaded", resourceCulture);
            }
        }

        public static string TheIdOfADedicatedIpPoolToSendFrom {
            get {
                return ResourceManager.GetString("TheIdOfADedicatedIpPoolToSendFrom", resourceCulture);
            }
        }

        public static string TheIDOfTheApplicationGroupUsedForChannelExecution {
            get {
                return ResourceManager.GetString("TheIDOfTheApplicationGroupUsedForChannelExecution", resourceCulture);
            }
        }

        public static string TheIdOfTheAutoReplyHandlerUsedToSubmitAnAutomatedReplyMessageBackToTheRecipient {
            get {
                return ResourceManager.GetString("TheIdOfTheAutoReplyHandlerUsedToSubmitAnAutomatedReplyMessageBackToTheRecipient", resourceCulture);
            }
        }

        public static string TheIdOfTheForwardingHandlerUsedToAutomaticallyForwardConsumersReplyWithoutAnyImagesOrAttachmentsAlongWithAStandardMessageAndSubjectToASpecifiedPersonOrGroup {
            get {
                return ResourceManager.GetString("TheIdOfTheForwardingHandlerUsedToAutomaticallyForwardConsumersReplyWithoutAnyImagesOrAttachmentsAlongWithAStandardMessageAndSubjectToASpecifiedPersonOrGroup", resourceCulture);
            }
        }

        public static string TheIDOfTheShortCodeOrLongCodeProvidedByTheSubscriberToWhichTheChannelWillRespond {
            get {
                return ResourceManager.GetString("TheIDOfTheShortCodeOrLongCodeProvidedByTheSubscriberToWhichTheChannelWillRespond", resourceCulture);
            }
        }

        public static string TheIDOfTheShortCodeOrLongCodeUsedToRespondToFromTheSubscriber {
            get {
                return ResourceManager.GetString("TheIDOfTheShortCodeOrLongCodeUsedToRespondToFromTheSubscriber", resourceCulture);
            }
        }

        public static string TheIDOfVMTAPoolToUseFromTheSpecifiedSender {
            get {
                return ResourceManager.GetString("TheIDOfVMTAPoolToUseFromTheSpecifiedSender", resourceCulture);
            }
        }

        public static string TheIDUsedToIdentifyTheDeviceToReceiveNotificationFromAirship {
            get {
                return ResourceManager.GetString("TheIDUsedToIdentifyTheDeviceToReceiveNotificationFromAirship", resourceCulture);
            }
        }

        public static string TheIDUsedToIdentifyTheDeviceToReceiveNotificationFromUrbanAirship {
            get {
                return ResourceManager.GetString("TheIDUsedToIdentifyTheDeviceToReceiveNotificationFromUrbanAirship", resourceCulture);
            }
        }

        public static string TheIDUsedToUniquelyIdentifyUsersUploadedToTheOfflineEvent {
            get {
                return ResourceManager.GetString("TheIDUsedToUniquelyIdentifyUsersUploadedToTheOfflineEvent", resourceCulture);
            }
        }

        public static string TheInterval {
            get {
                return ResourceManager.GetString("TheInterval", resourceCulture);
            }
        }

        public static string TheLengthOfCharacters {
            get {
                return ResourceManager.GetString("TheLengthOfCharacters", resourceCulture);
            }
        }

        public static string TheLengthOfTimeBetweenChecksForSurveysChangingStatusFromPartialToDisqualifiedOrDeleted {
            get {
                return ResourceManager.GetString("TheLengthOfTimeBetweenChecksForSurveysChangingStatusFromPartialToDisqualifiedOrDeleted", resourceCulture);
            }
        }

        public static string TheLengthOfTimeForWhichTheChannelWillAttemptToResendMessagesWhenDevicesAreUnavailable {
            get {
                return ResourceManager.GetString("TheLengthOfTimeForWhichTheChannelWillAttemptToResendMessagesWhenDevicesAreUnavailable", resourceCulture);
            }
        }

        public static string TheLinkedInProfileWasNotFound {
            get {
                return ResourceManager.GetString("TheLinkedInProfileWasNotFound", resourceCulture);
            }
        }

        public static string TheMaximumAmountThatYouWantToSpendPerEachTextMessage {
            get {
                return ResourceManager.GetString("TheMaximumAmountThatYouWantToSpendPerEachTextMessage", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfAttemptsToRetryBitlyOperationInCaseOfFailure {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfAttemptsToRetryBitlyOperationInCaseOfFailure", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfAttemptsToRetryFtpOperationInCaseOfFailure {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfAttemptsToRetryFtpOperationInCaseOfFailure", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfAttemptsToRetryGoogleAdsOperationInCaseOfFailure {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfAttemptsToRetryGoogleAdsOperationInCaseOfFailure", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfAttemptsToRetryTwilioSmsOperationInCaseOfFailure {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfAttemptsToRetryTwilioSmsOperationInCaseOfFailure", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfConcurrentSendOperationsThatCanBeExecutedForABatchOfSMSCampaigns {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfConcurrentSendOperationsThatCanBeExecutedForABatchOfSMSCampaigns", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfEmailMessagesThatCanBeSentPerHour {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfEmailMessagesThatCanBeSentPerHour", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfMinutesToRetryFileImportInCaseOfFailure {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfMinutesToRetryFileImportInCaseOfFailure", resourceCulture);
            }
        }

        public static string TheMaximumNumberOfSecondsBetweenApiCallRetries {
            get {
                return ResourceManager.GetString("TheMaximumNumberOfSecondsBetweenApiCallRetries", resourceCulture);
            }
        }

        public static string TheMaximumPeriodInMinutesForWhichAnAPICallCanBeRequestedAgainDefaultTo6 {
            get {
                return ResourceManager.GetString("TheMaximumPeriodInMinutesForWhichAnAPICallCanBeRequestedAgainDefaultTo6", resourceCulture);
            }
        }

        public static string TheMaximumPeriodInMinutesForWhichRetriesWillBePerformedWhenAnAPICallEncountersARetryableError {
            get {
                return ResourceManager.GetString("TheMaximumPeriodInMinutesForWhichRetriesWillBePerformedWhenAnAPICallEncountersARetryableError", resourceCulture);
            }
        }

        public static string TheMessageHasBeenPostedViaChannelAsPartOfOfferByActivityInInteraction4 {
            get {
                return ResourceManager.GetString("TheMessageHasBeenPostedViaChannelAsPartOfOfferByActivityInInteraction4", resourceCulture);
            }
        }

        public static string TheMessagesHaveBeenPostedViaChannelAsPartOfOfferByActivityInInteraction {
            get {
                return ResourceManager.GetString("TheMessagesHaveBeenPostedViaChannelAsPartOfOfferByActivityInInteraction", resourceCulture);
            }
        }

        public static string TheMinimumNumberOfSecondsBetweenApiCallRetries {
            get {
                return ResourceManager.GetString("TheMinimumNumberOfSecondsBetweenApiCallRetries", resourceCulture);
            }
        }

        public static string TheNameOfCloudinaryAccount {
            get {
                return ResourceManager.GetString("TheNameOfCloudinaryAccount", resourceCulture);
            }
        }

        public static string TheNameOfSendLogDataExtensionToBeUsedAsATemplate {
            get {
                return ResourceManager.GetString("TheNameOfSendLogDataExtensionToBeUsedAsATemplate", resourceCulture);
            }
        }

        public static string TheNameOfTheConfigurationSetToUse {
            get {
                return ResourceManager.GetString("TheNameOfTheConfigurationSetToUse", resourceCulture);
            }
        }

        public static string TheNetworkFolderWhereAcousticXMLFilesWillBeSaved {
            get {
                return ResourceManager.GetString("TheNetworkFolderWhereAcousticXMLFilesWillBeSaved", resourceCulture);
            }
        }

        public static string TheNetworkFolderWhereTheGeneratedMailMergeFilesWillBeSaved {
            get {
                return ResourceManager.GetString("TheNetworkFolderWhereTheGeneratedMailMergeFilesWillBeSaved", resourceCulture);
            }
        }

        public static string TheNumberOfAPIRequestAllowedPerMinute {
            get {
                return ResourceManager.GetString("TheNumberOfAPIRequestAllowedPerMinute", resourceCulture);
            }
        }

        public static string TheNumberOfAPIRequestToAllowPerMinute {
            get {
                return ResourceManager.GetString("TheNumberOfAPIRequestToAllowPerMinute", resourceCulture);
            }
        }

        public static string TheNumberOfAttemptsToRetryIfAPIRateLimitHasHit {
            get {
                return ResourceManager.GetString("TheNumberOfAttemptsToRetryIfAPIRateLimitHasHit", resourceCulture);
            }
        }

        public static string TheNumberOfAttemptToRetryIfAPIRateLimitHasHit {
            get {
                return ResourceManager.GetString("TheNumberOfAttemptToRetryIfAPIRateLimitHasHit", resourceCulture);
            }
        }

        public static string TheNumberOfDaysMonthsToRetrievePreviousMessageRecords {
            get {
                return ResourceManager.GetString("TheNumberOfDaysMonthsToRetrievePreviousMessageRecords", resourceCulture);
            }
        }

        public static string TheNumberOfDaysTheChannelFulfillmentActivityToBeProcessed {
            get {
                return ResourceManager.GetString("TheNumberOfDaysTheChannelFulfillmentActivityToBeProcessed", resourceCulture);
            }
        }

        public static string TheNumberOfDaysToBeAdded {
            get {
                return ResourceManager.GetString("TheNumberOfDaysToBeAdded", resourceCulture);
            }
        }

        public static string TheNumberOfMillisecondsBeforeAnApiCallIsDeclaredATimeout {
            get {
                return ResourceManager.GetString("TheNumberOfMillisecondsBeforeAnApiCallIsDeclaredATimeout", resourceCulture);
            }
        }

        public static string TheNumberOfMinutesToKeepRetryingAnApiCall {
            get {
                return ResourceManager.GetString("TheNumberOfMinutesToKeepRetryingAnApiCall", resourceCulture);
            }
        }

        public static string TheNumberOfMonthsToBeAdded {
            get {
                return ResourceManager.GetString("TheNumberOfMonthsToBeAdded", resourceCulture);
            }
        }

        public static string TheNumberOfPartToReturn {
            get {
                return ResourceManager.GetString("TheNumberOfPartToReturn", resourceCulture);
            }
        }

        public static string TheNumberOfRecordsToRequestWhenProcessingMessageEvents {
            get {
                return ResourceManager.GetString("TheNumberOfRecordsToRequestWhenProcessingMessageEvents", resourceCulture);
            }
        }

        public static string TheNumberOfRetryAttemptsToBeMade {
            get {
                return ResourceManager.GetString("TheNumberOfRetryAttemptsToBeMade", resourceCulture);
            }
        }

        public static string TheNumberOfRetryAttemptsToBeMadeWhenAnAPIRequestFails {
            get {
                return ResourceManager.GetString("TheNumberOfRetryAttemptsToBeMadeWhenAnAPIRequestFails", resourceCulture);
            }
        }

        public static string TheNumberOfRetryAttemptsToBeMadeWhenUploadingUsersReturnsAnError {
            get {
                return ResourceManager.GetString("TheNumberOfRetryAttemptsToBeMadeWhenUploadingUsersReturnsAnError", resourceCulture);
            }
        }

        public static string TheNumberOfTimes {
            get {
                return ResourceManager.GetString("TheNumberOfTimes", resourceCulture);
            }
        }

        public static string TheNumberOfYearsToBeAdded {
            get {
                return ResourceManager.GetString("TheNumberOfYearsToBeAdded", resourceCulture);
            }
        }

        public static string TheOptOutMessageIDToWhichUnsubscribeContentIsUsed {
            get {
                return ResourceManager.GetString("TheOptOutMessageIDToWhichUnsubscribeContentIsUsed", resourceCulture);
            }
        }

        public static string TheOriginationIdentityOfTheMessageThisCanBeEitherThePhoneNumberPhoneNumberIDPhoneNumberARNSenderIDSenderIDARNPooIDOrPoolARN {
            get {
                return ResourceManager.GetString("TheOriginationIdentityOfTheMessageThisCanBeEitherThePhoneNumberPhoneNumberIDPhoneNumberARNSenderIDSenderIDARNPooIDOrPoolARN", resourceCulture);
            }
        }

        public static string ThePartOfFromDateAndToDateThatSpecifiesTheTypeOfBoundary {
            get {
                return ResourceManager.GetString("ThePartOfFromDateAndToDateThatSpecifiesTheTypeOfBoundary", resourceCulture);
            }
        }

        public static string ThePeriodInMillisecondsAfterWhichAnAPICallRequestWillTimeOutBlankIsInfiniteDefault20000 {
            get {
                return ResourceManager.GetString("ThePeriodInMillisecondsAfterWhichAnAPICallRequestWillTimeOutBlankIsInfiniteDefault20000", resourceCulture);
            }
        }

        public static string ThePowerToWhichToRaiseTheNumericOrDoublePrecisionExpression {
            get {
                return ResourceManager.GetString("ThePowerToWhichToRaiseTheNumericOrDoublePrecisionExpression", resourceCulture);
            }
        }

        public static string ThereAre0SentAnd1ErrorMessages {
            get {
                return ResourceManager.GetString("ThereAre0SentAnd1ErrorMessages", resourceCulture);
            }
        }

        public static string ThereAreNoAvailableContactsExecutionWillBeCancelled {
            get {
                return ResourceManager.GetString("ThereAreNoAvailableContactsExecutionWillBeCancelled", resourceCulture);
            }
        }

        public static string ThereAreNoVideosToDisplay {
            get {
                return ResourceManager.GetString("ThereAreNoVideosToDisplay", resourceCulture);
            }
        }

        public static string TheRedirectURIForTheFacebookAccount0IsInvalid {
            get {
                return ResourceManager.GetString("TheRedirectURIForTheFacebookAccount0IsInvalid", resourceCulture);
            }
        }

        public static string ThePelnerexDataManagementResourceMapPointingToTheStateResultsFolder {
            get {
                return ResourceManager.GetString("ThePelnerexDataManagementResourceMapPointingToTheStateResultsFolder", resourceCulture);
            }
        }

        public static string TheRegistrationTokenUsedToIdentifyTheDeviceToReceiveNotificationFromGoogleFirebase {
            get {
                return ResourceManager.GetString("TheRegistrationTokenUsedToIdentifyTheDeviceToReceiveNotificationFromGoogleFirebase", resourceCulture);
            }
        }

        public static string TheRequestHasFailedWithStatusCode01 {
            get {
                return ResourceManager.GetString("TheRequestHasFailedWithStatusCode01", resourceCulture);
            }
        }

        public static string TheRequestToApproveTheFile0HasBeenCancelledBy1 {
            get {
                return ResourceManager.GetString("TheRequestToApproveTheFile0HasBeenCancelledBy1", resourceCulture);
            }
        }

        public static string ThereWasAProblemVerifyingTheRedirectURIForTheFacebookAccount {
            get {
                return ResourceManager.GetString("ThereWasAProblemVerifyingTheRedirectURIForTheFacebookAccount", resourceCulture);
            }
        }

        public static string ThereWasAProblemVerifyingTheWebsiteURLForTheFacebookAccount {
            get {
                return ResourceManager.GetString("ThereWasAProblemVerifyingTheWebsiteURLForTheFacebookAccount", resourceCulture);
            }
        }

        public static string ThereWasAProblemVerifyingTheWebsiteUrlForTheFacebookMarketingAccount {
            get {
                return ResourceManager.GetString("ThereWasAProblemVerifyingTheWebsiteUrlForTheFacebookMarketingAccount", resourceCulture);
            }
        }

        public static string ThereWasAProblemVerifyingTheWebsiteURLForTheFacebookOfflineEventAccount0 {
            get {
                return ResourceManager.GetString("ThereWasAProblemVerifyingTheWebsiteURLForTheFacebookOfflineEventAccount0", resourceCulture);
            }
        }

        public static string ThereWasAProblemVerifyingWebsiteURLForTheFacebookCustomAudienceAccount {
            get {
                return ResourceManager.GetString("ThereWasAProblemVerifyingWebsiteURLForTheFacebookCustomAudienceAccount", resourceCulture);
            }
        }

        public static string TheSecondStringToCompare {
            get {
                return ResourceManager.GetString("TheSecondStringToCompare", resourceCulture);
            }
        }

        public static string TheSegmentNameUsedForTheExportedFile {
            get {
                return ResourceManager.GetString("TheSegmentNameUsedForTheExportedFile", resourceCulture);
            }
        }

        public static string TheSelectedEventsExternalContentProviderIsNotSupported {
            get {
                return ResourceManager.GetString("TheSelectedEventsExternalContentProviderIsNotSupported", resourceCulture);
            }
        }

        public static string TheSourceOfCustomerInformation {
            get {
                return ResourceManager.GetString("TheSourceOfCustomerInformation", resourceCulture);
            }
        }

        public static string TheStartPercentageToCreateALookalikeAudienceFromASelectedCountries {
            get {
                return ResourceManager.GetString("TheStartPercentageToCreateALookalikeAudienceFromASelectedCountries", resourceCulture);
            }
        }

        public static string TheStartPercentageToCreateALookalikeAudienceFromSelectedCountries {
            get {
                return ResourceManager.GetString("TheStartPercentageToCreateALookalikeAudienceFromSelectedCountries", resourceCulture);
            }
        }

        public static string TheStringIndicatesTheUnitOfTime {
            get {
                return ResourceManager.GetString("TheStringIndicatesTheUnitOfTime", resourceCulture);
            }
        }

        public static string TheStringOccurenceToReplace {
            get {
                return ResourceManager.GetString("TheStringOccurenceToReplace", resourceCulture);
            }
        }

        public static string TheStringToInsert {
            get {
                return ResourceManager.GetString("TheStringToInsert", resourceCulture);
            }
        }

        public static string TheSupportedFacebookActionToUndertakeDuringOfferActivityExecution {
            get {
                return ResourceManager.GetString("TheSupportedFacebookActionToUndertakeDuringOfferActivityExecution", resourceCulture);
            }
        }

        public static string TheTimeoutInHoursToRetryCheckingForEventUploadStatusCompletion {
            get {
                return ResourceManager.GetString("TheTimeoutInHoursToRetryCheckingForEventUploadStatusCompletion", resourceCulture);
            }
        }

        public static string TheTimeoutInMinutesToWaitForAnEventUploadStatusCallToComplete {
            get {
                return ResourceManager.GetString("TheTimeoutInMinutesToWaitForAnEventUploadStatusCallToComplete", resourceCulture);
            }
        }

        public static string TheTimeOutPeriodForTheRequest0HasExpired {
            get {
                return ResourceManager.GetString("TheTimeOutPeriodForTheRequest0HasExpired", resourceCulture);
            }
        }

        public static string TheTopPercentageToCreateALookalikeAudienceFromSelectedCountries {
            get {
                return ResourceManager.GetString("TheTopPercentageToCreateALookalikeAudienceFromSelectedCountries", resourceCulture);
            }
        }

        public static string TheUniqueIdentifierForTheOrotectConfiguration {
            get {
                return ResourceManager.GetString("TheUniqueIdentifierForTheOrotectConfiguration", resourceCulture);
            }
        }

        public static string TheWebsiteURLForTheFacebookAccount0IsInvalid {
            get {
                return ResourceManager.GetString("TheWebsiteURLForTheFacebookAccount0IsInvalid", resourceCulture);
            }
        }

        public static string TheWebsiteUrlForTheFacebookMarketingAccountIsInvalid {
            get {
                return ResourceManager.GetString("TheWebsiteUrlForTheFacebookMarketingAccountIsInvalid", resourceCulture);
            }
        }

        public static string TheWebsiteURLForTheFacebookOfflineEventAccount0IsInvalid {
            get {
                return ResourceManager.GetString("TheWebsiteURLForTheFacebookOfflineEventAccount0IsInvalid", resourceCulture);
            }
        }

        public static string ThirdString {
            get {
                return ResourceManager.GetString("ThirdString", resourceCulture);
            }
        }

        public static string ThirtyFourCharacterStringIdThatIdentifiesMessagingServiceId {
            get {
                return ResourceManager.GetString("ThirtyFourCharacterStringIdThatIdentifiesMessagingServiceId", resourceCulture);
            }
        }

        public static string ThirtyFourCharacterStringIdThatIdentifiesTwilioAccountOrSubaccount {
            get {
                return ResourceManager.GetString("ThirtyFourCharacterStringIdThatIdentifiesTwilioAccountOrSubaccount", resourceCulture);
            }
        }

        public static string ThisEmailWasSentTo {
            get {
                return ResourceManager.GetString("ThisEmailWasSentTo", resourceCulture);
            }
        }

        public static string ThisIsATestSendOfTheEmailCampaignMessage {
            get {
                return ResourceManager.GetString("ThisIsATestSendOfTheEmailCampaignMessage", resourceCulture);
            }
        }

        public static string ThisIsThePelneRexInteractionAddressKeyUsedInSalesForceChannel {
            get {
                return ResourceManager.GetString("ThisIsThePelneRexInteractionAddressKeyUsedInSalesForceChannel", resourceCulture);
            }
        }

        public static string ThisIsThePelneRexInteractionContactIdUsedInSalesForceChannel {
            get {
                return ResourceManager.GetString("ThisIsThePelneRexInteractionContactIdUsedInSalesForceChannel", resourceCulture);
            }
        }

        public static string ThisIsThePelnerexInteractionExecutionIDUsedInSalesforceChannel {
            get {
                return ResourceManager.GetString("ThisIsThePelnerexInteractionExecutionIDUsedInSalesforceChannel", resourceCulture);
            }
        }

        public static string ThisIsThePelneRexWorkflowAssociationIdUsedInSalesForceChannel {
            get {
                return ResourceManager.GetString("ThisIsThePelneRexWorkflowAssociationIdUsedInSalesForceChannel", resourceCulture);
            }
        }

        public static string ThisTypeOfAttributeCannotBeAdded {
            get {
                return ResourceManager.GetString("ThisTypeOfAttributeCannotBeAdded", resourceCulture);
            }
        }

        public static string ThisTypeOfAttributeCannotBeAddedToContent {
            get {
                return ResourceManager.GetString("ThisTypeOfAttributeCannotBeAddedToContent", resourceCulture);
            }
        }

        public static string ThisTypeOfAttributeCannotBeSetAsAFieldParameter {
            get {
                return ResourceManager.GetString("ThisTypeOfAttributeCannotBeSetAsAFieldParameter", resourceCulture);
            }
        }

        public static string ThresholdUpToWhichMessagesWillBeSentOnSerialBasis {
            get {
                return ResourceManager.GetString("ThresholdUpToWhichMessagesWillBeSentOnSerialBasis", resourceCulture);
            }
        }

        public static string ThresholdUpToWhichRecordsWillBeUploadedToSalesforceMarketingCloudViaApi {
            get {
                return ResourceManager.GetString("ThresholdUpToWhichRecordsWillBeUploadedToSalesforceMarketingCloudViaApi", resourceCulture);
            }
        }

        public static string ThrottleLimitForCallsToThisResourceIsReached {
            get {
                return ResourceManager.GetString("ThrottleLimitForCallsToThisResourceIsReached", resourceCulture);
            }
        }

        public static string TidyingSendDescriptorComplete {
            get {
                return ResourceManager.GetString("TidyingSendDescriptorComplete", resourceCulture);
            }
        }

        public static string TimeDifference {
            get {
                return ResourceManager.GetString("TimeDifference", resourceCulture);
            }
        }

        public static string TimeoutHitWaitingForEmailSendConfirmationFromSalesforceMarketingCloudForSendID {
            get {
                return ResourceManager.GetString("TimeoutHitWaitingForEmailSendConfirmationFromSalesforceMarketingCloudForSendID", resourceCulture);
            }
        }

        public static string TimeoutHitWaitingForExactTargetResultsFilesToAppearAtTheFTPServer {
            get {
                return ResourceManager.GetString("TimeoutHitWaitingForExactTargetResultsFilesToAppearAtTheFTPServer", resourceCulture);
            }
        }

        public static string TimeoutInMinutesActivityWillWaitForApiRequestsToComplete {
            get {
                return ResourceManager.GetString("TimeoutInMinutesActivityWillWaitForApiRequestsToComplete", resourceCulture);
            }
        }

        public static string TimeoutInMinutesActivityWillWaitForEdialogDataImportJobToComplete {
            get {
                return ResourceManager.GetString("TimeoutInMinutesActivityWillWaitForEdialogDataImportJobToComplete", resourceCulture);
            }
        }

        public static string TimeoutInMinutesActivityWillWaitForEdialogExportAudienceJobToComplete {
            get {
                return ResourceManager.GetString("TimeoutInMinutesActivityWillWaitForEdialogExportAudienceJobToComplete", resourceCulture);
            }
        }

        public static string TimeoutInMinutesActivityWillWaitForSalesforceMarketingCloudDataImportJobToComplete {
            get {
                return ResourceManager.GetString("TimeoutInMinutesActivityWillWaitForSalesforceMarketingCloudDataImportJobToComplete", resourceCulture);
            }
        }

        public static string TimeoutInMinutesActivityWillWaitToReceiveConfirmationThatEmailsWereSentSuccessfully {
            get {
                return ResourceManager.GetString("TimeoutInMinutesActivityWillWaitToReceiveConfirmationThatEmailsWereSentSuccessfully", resourceCulture);
            }
        }

        public static string TimeoutInMinutesPollingWillWaitForAsynchronousCallToComplete {
            get {
                return ResourceManager.GetString("TimeoutInMinutesPollingWillWaitForAsynchronousCallToComplete", resourceCulture);
            }
        }

        public static string TimeoutInSecondsTheActivityWillWaitForReceivingMessagesToComplete {
            get {
                return ResourceManager.GetString("TimeoutInSecondsTheActivityWillWaitForReceivingMessagesToComplete", resourceCulture);
            }
        }

        public static string TimeoutInSecondsTheActivityWillWaitForSendingMessagesToComplete {
            get {
                return ResourceManager.GetString("TimeoutInSecondsTheActivityWillWaitForSendingMessagesToComplete", resourceCulture);
            }
        }

        public static string TimeoutInSecondsTheRetryAttemptWillWaitForAnAPICall {
            get {
                return ResourceManager.GetString("TimeoutInSecondsTheRetryAttemptWillWaitForAnAPICall", resourceCulture);
            }
        }

        public static string TimestampExpression {
            get {
                return ResourceManager.GetString("TimestampExpression", resourceCulture);
            }
        }

        public static string TimestampInterval {
            get {
                return ResourceManager.GetString("TimestampInterval", resourceCulture);
            }
        }

        public static string TimestampPattern {
            get {
                return ResourceManager.GetString("TimestampPattern", resourceCulture);
            }
        }

        public static string TimestampString {
            get {
                return ResourceManager.GetString("TimestampString", resourceCulture);
            }
        }

        public static string TimestampToBeConvert {
            get {
                return ResourceManager.GetString("TimestampToBeConvert", resourceCulture);
            }
        }

        public static string TimestampValue {
            get {
                return ResourceManager.GetString("TimestampValue", resourceCulture);
            }
        }

        public static string TimeToLiveWithColon {
            get {
                return ResourceManager.GetString("TimeToLiveWithColon", resourceCulture);
            }
        }

        public static string TimeUnitMustBeAPositiveSpanOfTime {
            get {
                return ResourceManager.GetString("TimeUnitMustBeAPositiveSpanOfTime", resourceCulture);
            }
        }

        public static string TimeUnitMustBeLessThan232Milliseconds {
            get {
                return ResourceManager.GetString("TimeUnitMustBeLessThan232Milliseconds", resourceCulture);
            }
        }

        public static string TimeValue {
            get {
                return ResourceManager.GetString("TimeValue", resourceCulture);
            }
        }

        public static string TipWithColon {
            get {
                return ResourceManager.GetString("TipWithColon", resourceCulture);
            }
        }

        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }

        public static string TitleOfNotification {
            get {
                return ResourceManager.GetString("TitleOfNotification", resourceCulture);
            }
        }

        public static string TitleOfNotificationNotSupportedOnAppleIosOrSms {
            get {
                return ResourceManager.GetString("TitleOfNotificationNotSupportedOnAppleIosOrSms", resourceCulture);
            }
        }

        public static string TitleOfTheNotificationNotSupportedOnAppleIOSSMSOrFacebookMessenger {
            get {
                return ResourceManager.GetString("TitleOfTheNotificationNotSupportedOnAppleIOSSMSOrFacebookMessenger", resourceCulture);
            }
        }

        public static string TitleWithColon {
            get {
                return ResourceManager.GetString("TitleWithColon", resourceCulture);
            }
        }

        public static string ToBeUploaded {
            get {
                return ResourceManager.GetString("ToBeUploaded", resourceCulture);
            }
        }

        public static string ToBoolean {
            get {
                return ResourceManager.GetString("ToBoolean", resourceCulture);
            }
        }

        public static string ToDate {
            get {
                return ResourceManager.GetString("ToDate", resourceCulture);
            }
        }

        public static string ToDouble {
            get {
                return ResourceManager.GetString("ToDouble", resourceCulture);
            }
        }

        public static string ToggleMapSelectionOnOrOff {
            get {
                return ResourceManager.GetString("ToggleMapSelectionOnOrOff", resourceCulture);
            }
        }

        public static string ToInteger {
            get {
                return ResourceManager.GetString("ToInteger", resourceCulture);
            }
        }

        public static string ToInterval {
            get {
                return ResourceManager.GetString("ToInterval", resourceCulture);
            }
        }

        public static string ToNumeric {
            get {
                return ResourceManager.GetString("ToNumeric", resourceCulture);
            }
        }

        public static string ToNumeric2 {
            get {
                return ResourceManager.GetString("ToNumeric2", resourceCulture);
            }
        }

        public static string ToNumeric3 {
            get {
                return ResourceManager.GetString("ToNumeric3", resourceCulture);
            }
        }

        public static string TooManyActiveConcurrentTransactions {
            get {
                return ResourceManager.GetString("TooManyActiveConcurrentTransactions", resourceCulture);
            }
        }
    }
}
