namespace PelneRex.Client.Globalization {
    public partial class Shared {

        public static string TestStopped {
            get {
                return ResourceManager.GetString("TestStopped", resourceCulture);
            }
        }
        
        public static string TestsUrlsContainedInOfferContentForOfferWithFormat {
            get {
                return ResourceManager.GetString("TestsUrlsContainedInOfferContentForOfferWithFormat", resourceCulture);
            }
        }
        
        public static string TestToEnsureCustomFunctionIsValid {
            get {
                return ResourceManager.GetString("TestToEnsureCustomFunctionIsValid", resourceCulture);
            }
        }
        
        public static string TestToEnsureSqlForThisAttributeIsValid {
            get {
                return ResourceManager.GetString("TestToEnsureSqlForThisAttributeIsValid", resourceCulture);
            }
        }
        
        public static string TestToEnsureSQLIsValid {
            get {
                return ResourceManager.GetString("TestToEnsureSQLIsValid", resourceCulture);
            }
        }
        
        public static string TestUsingChannelWithColon {
            get {
                return ResourceManager.GetString("TestUsingChannelWithColon", resourceCulture);
            }
        }
        
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        public static string TextAsset {
            get {
                return ResourceManager.GetString("TextAsset", resourceCulture);
            }
        }
        
        public static string Textbox {
            get {
                return ResourceManager.GetString("Textbox", resourceCulture);
            }
        }
        
        public static string TextContent {
            get {
                return ResourceManager.GetString("TextContent", resourceCulture);
            }
        }
        
        public static string TextContentAlreadyExistsInThisEmailOfferAndWillBeOverwrittenWithNewTextContentIfYouContinue {
            get {
                return ResourceManager.GetString("TextContentAlreadyExistsInThisEmailOfferAndWillBeOverwrittenWithNewTextContentIfYo" +
                        "uContinue", resourceCulture);
            }
        }
        
        public static string TextDecorationWithColon {
            get {
                return ResourceManager.GetString("TextDecorationWithColon", resourceCulture);
            }
        }
        
        public static string Textdigitalassetdesigner {
            get {
                return ResourceManager.GetString("Textdigitalassetdesigner", resourceCulture);
            }
        }
        
        public static string TextEmailContent {
            get {
                return ResourceManager.GetString("TextEmailContent", resourceCulture);
            }
        }
        
        public static string TextEmailContentHasBeenUpdatedBasedOnHtmlEmailContent {
            get {
                return ResourceManager.GetString("TextEmailContentHasBeenUpdatedBasedOnHtmlEmailContent", resourceCulture);
            }
        }
        
        public static string TextEmailPreview {
            get {
                return ResourceManager.GetString("TextEmailPreview", resourceCulture);
            }
        }
        
        public static string TextEmailPreviewParameters {
            get {
                return ResourceManager.GetString("TextEmailPreviewParameters", resourceCulture);
            }
        }
        
        public static string TextEncodingWithColon {
            get {
                return ResourceManager.GetString("TextEncodingWithColon", resourceCulture);
            }
        }
        
        public static string TextFiles {
            get {
                return ResourceManager.GetString("TextFiles", resourceCulture);
            }
        }
        
        public static string TextHighlightColor {
            get {
                return ResourceManager.GetString("TextHighlightColor", resourceCulture);
            }
        }
        
        public static string TextOnly {
            get {
                return ResourceManager.GetString("TextOnly", resourceCulture);
            }
        }
        
        public static string TextParts {
            get {
                return ResourceManager.GetString("TextParts", resourceCulture);
            }
        }
        
        public static string TextTabDelimited {
            get {
                return ResourceManager.GetString("TextTabDelimited", resourceCulture);
            }
        }
        
        public static string TextToDisplayOnChartForThisMetric {
            get {
                return ResourceManager.GetString("TextToDisplayOnChartForThisMetric", resourceCulture);
            }
        }
        
        public static string TextToShowOnSubmitButton {
            get {
                return ResourceManager.GetString("TextToShowOnSubmitButton", resourceCulture);
            }
        }
        
        public static string TheChosenAttributeIsNotSupportedInThisContext {
            get {
                return ResourceManager.GetString("TheChosenAttributeIsNotSupportedInThisContext", resourceCulture);
            }
        }
        
        public static string TheCurrentOfferIsATemplate {
            get {
                return ResourceManager.GetString("TheCurrentOfferIsATemplate", resourceCulture);
            }
        }
        
        public static string TheCurrentTime {
            get {
                return ResourceManager.GetString("TheCurrentTime", resourceCulture);
            }
        }
        
        public static string TheDatetimeWorkflowStarts {
            get {
                return ResourceManager.GetString("TheDatetimeWorkflowStarts", resourceCulture);
            }
        }
        
        public static string TheDeliveryTimeOn {
            get {
                return ResourceManager.GetString("TheDeliveryTimeOn", resourceCulture);
            }
        }
        
        public static string TheFileApprovalWidgetDoesnTHaveAnySpecificConfiguration {
            get {
                return ResourceManager.GetString("TheFileApprovalWidgetDoesnTHaveAnySpecificConfiguration", resourceCulture);
            }
        }
        
        public static string TheFileTypeChosenForThisWidgetIsNoLongerSupported {
            get {
                return ResourceManager.GetString("TheFileTypeChosenForThisWidgetIsNoLongerSupported", resourceCulture);
            }
        }
        
        public static string TheFirstOccurrenceOfDeliveryTime {
            get {
                return ResourceManager.GetString("TheFirstOccurrenceOfDeliveryTime", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToActivateTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToActivateTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToDeactivateTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToDeactivateTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToPauseTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToPauseTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToPlayTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToPlayTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToReactivateTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToReactivateTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToRollbackTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToRollbackTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFollowingErrorsOccurredWhileAttemptingToStopTheSelectedWorkflows {
            get {
                return ResourceManager.GetString("TheFollowingErrorsOccurredWhileAttemptingToStopTheSelectedWorkflows", resourceCulture);
            }
        }
        
        public static string TheFormatHas {
            get {
                return ResourceManager.GetString("TheFormatHas", resourceCulture);
            }
        }
        
        public static string TheLengthOfTimeInDaysForWhichWebEventsDataWillBePersistedInAVisitorSProfile {
            get {
                return ResourceManager.GetString("TheLengthOfTimeInDaysForWhichWebEventsDataWillBePersistedInAVisitorSProfile", resourceCulture);
            }
        }
        
        public static string TheLengthOfTimeInMinutesForWhichSelectionRuleResultsWillBeCachedAndReusedForAWebVisitor {
            get {
                return ResourceManager.GetString("TheLengthOfTimeInMinutesForWhichSelectionRuleResultsWillBeCachedAndReusedForAWebVisitor", resourceCulture);
            }
        }
        
        public static string TheMappingOfQuerystringParametersToCachedAttributeListLookups {
            get {
                return ResourceManager.GetString("TheMappingOfQuerystringParametersToCachedAttributeListLookups", resourceCulture);
            }
        }
        
        public static string TheMaximumAmountOfValues0HasBeenReached {
            get {
                return ResourceManager.GetString("TheMaximumAmountOfValues0HasBeenReached", resourceCulture);
            }
        }
        
        public static string Theme {
            get {
                return ResourceManager.GetString("Theme", resourceCulture);
            }
        }
        
        public static string TheMemoryCacheServiceProviderType {
            get {
                return ResourceManager.GetString("TheMemoryCacheServiceProviderType", resourceCulture);
            }
        }
        
        public static string TheNumberOfDaysAfterWhichEntriesInAVisitorsMessageHistoryWillExpire {
            get {
                return ResourceManager.GetString("TheNumberOfDaysAfterWhichEntriesInAVisitorsMessageHistoryWillExpire", resourceCulture);
            }
        }
        
        public static string TheNumberOfMinutesBetweenMessageHistoryCacheRefreshesItDefaultsTo0MeaningThatMessageHistoryIsNotCachedIfSetToAValueGreaterThan1MessageHistoryIsCached {
            get {
                return ResourceManager.GetString("TheNumberOfMinutesBetweenMessageHistoryCacheRefreshesItDefaultsTo0MeaningThatMessag" +
                        "eHistoryIsNotCachedIfSetToAValueGreaterThan1MessageHistoryIsCached", resourceCulture);
            }
        }
        
        public static string TheOperationsPage {
            get {
                return ResourceManager.GetString("TheOperationsPage", resourceCulture);
            }
        }
        
        public static string ThePageNavigatorDashboardPartHasBeenDeprecated {
            get {
                return ResourceManager.GetString("ThePageNavigatorDashboardPartHasBeenDeprecated", resourceCulture);
            }
        }
        
        public static string ThePathOfTheQueueToProcessVisitorProfileData {
            get {
                return ResourceManager.GetString("ThePathOfTheQueueToProcessVisitorProfileData", resourceCulture);
            }
        }
        
        public static string ThePathOfTheRecommendationsQueueUsedByAnyProductRecommendationEndpoints {
            get {
                return ResourceManager.GetString("ThePathOfTheRecommendationsQueueUsedByAnyProductRecommendationEndpoints", resourceCulture);
            }
        }
        
        public static string ThePathOfTheWebEventsQueue {
            get {
                return ResourceManager.GetString("ThePathOfTheWebEventsQueue", resourceCulture);
            }
        }
        
        public static string ThePathOfTheWebFormSubmissionQueue {
            get {
                return ResourceManager.GetString("ThePathOfTheWebFormSubmissionQueue", resourceCulture);
            }
        }
        
        public static string ThePrincipalKeyToBeUsedToIdentifyKnownVisitorsProfiles {
            get {
                return ResourceManager.GetString("ThePrincipalKeyToBeUsedToIdentifyKnownVisitorsProfiles", resourceCulture);
            }
        }
        
        public static string ThereAreCurrentlyNoHousekeepingLogEntries {
            get {
                return ResourceManager.GetString("ThereAreCurrentlyNoHousekeepingLogEntries", resourceCulture);
            }
        }
        
        public static string ThereAreMoreResultsAvailableButMaximumAmountOfLinesAreBeingShown {
            get {
                return ResourceManager.GetString("ThereAreMoreResultsAvailableButMaximumAmountOfLinesAreBeingShown", resourceCulture);
            }
        }
        
        public static string ThereAreNoActivesAvailableForThisChannelWithFormat {
            get {
                return ResourceManager.GetString("ThereAreNoActivesAvailableForThisChannelWithFormat", resourceCulture);
            }
        }
        
        public static string ThereAreNoActivitiesAvailableForChosenInputWorkflow {
            get {
                return ResourceManager.GetString("ThereAreNoActivitiesAvailableForChosenInputWorkflow", resourceCulture);
            }
        }
        
        public static string ThereAreNoActivitiesSelectedToCopyToTheClipboard {
            get {
                return ResourceManager.GetString("ThereAreNoActivitiesSelectedToCopyToTheClipboard", resourceCulture);
            }
        }
        
        public static string ThereAreNoAttributeParametersBeingUsedInThisAudience {
            get {
                return ResourceManager.GetString("ThereAreNoAttributeParametersBeingUsedInThisAudience", resourceCulture);
            }
        }
        
        public static string ThereAreNoAttributeParametersBeingUsedInThisSelectionRule {
            get {
                return ResourceManager.GetString("ThereAreNoAttributeParametersBeingUsedInThisSelectionRule", resourceCulture);
            }
        }
        
        public static string ThereAreNoAttributePlaceholdersBeingUsedInThisAudience {
            get {
                return ResourceManager.GetString("ThereAreNoAttributePlaceholdersBeingUsedInThisAudience", resourceCulture);
            }
        }
        
        public static string ThereAreNoAttributePlaceholdersBeingUsedInThisSelectionRule {
            get {
                return ResourceManager.GetString("ThereAreNoAttributePlaceholdersBeingUsedInThisSelectionRule", resourceCulture);
            }
        }
        
        public static string ThereAreNoAudienceInstanceEntriesForChosenDateRangeAndFilter {
            get {
                return ResourceManager.GetString("ThereAreNoAudienceInstanceEntriesForChosenDateRangeAndFilter", resourceCulture);
            }
        }
        
        public static string ThereAreNoAudienceSnapshotsConfigured {
            get {
                return ResourceManager.GetString("ThereAreNoAudienceSnapshotsConfigured", resourceCulture);
            }
        }
        
        public static string ThereAreNoAuditLogEntriesForChosenDateRangeAndSearchOptions {
            get {
                return ResourceManager.GetString("ThereAreNoAuditLogEntriesForChosenDateRangeAndSearchOptions", resourceCulture);
            }
        }
        
        public static string ThereAreNoBlocksSelectedToCopyToTheClipboard {
            get {
                return ResourceManager.GetString("ThereAreNoBlocksSelectedToCopyToTheClipboard", resourceCulture);
            }
        }
        
        public static string ThereAreNoChannelsConfiguredToBuildChannelOverviewWidgets {
            get {
                return ResourceManager.GetString("ThereAreNoChannelsConfiguredToBuildChannelOverviewWidgets", resourceCulture);
            }
        }
        
        public static string ThereAreNoChannelsConfiguredToSendTestEmailMessage {
            get {
                return ResourceManager.GetString("ThereAreNoChannelsConfiguredToSendTestEmailMessage", resourceCulture);
            }
        }
        
        public static string ThereAreNoChannelsConfiguredToSendTestEmailMessagesToPerformInboxDeliveryTest {
            get {
                return ResourceManager.GetString("ThereAreNoChannelsConfiguredToSendTestEmailMessagesToPerformInboxDeliveryTest", resourceCulture);
            }
        }
        
        public static string ThereAreNoChannelsConfiguredToSendTestSMSMessage {
            get {
                return ResourceManager.GetString("ThereAreNoChannelsConfiguredToSendTestSMSMessage", resourceCulture);
            }
        }
        
        public static string ThereAreNoCredentialsConfiguredToStartAnInboxDeliveryTest {
            get {
                return ResourceManager.GetString("ThereAreNoCredentialsConfiguredToStartAnInboxDeliveryTest", resourceCulture);
            }
        }
        
        public static string ThereAreNoDependentFilesToExport {
            get {
                return ResourceManager.GetString("ThereAreNoDependentFilesToExport", resourceCulture);
            }
        }
        
        public static string ThereAreNoFilesCurrentlyInTheRecycleBinToBeEmptied {
            get {
                return ResourceManager.GetString("ThereAreNoFilesCurrentlyInTheRecycleBinToBeEmptied", resourceCulture);
            }
        }
        
        public static string ThereAreNoFilesWaitingForYouToApprove {
            get {
                return ResourceManager.GetString("ThereAreNoFilesWaitingForYouToApprove", resourceCulture);
            }
        }
        
        public static string ThereAreNoFulfillmentOptionsDefinedForThisInteraction {
            get {
                return ResourceManager.GetString("ThereAreNoFulfillmentOptionsDefinedForThisInteraction", resourceCulture);
            }
        }
        
        public static string ThereAreNoItemsSelectedToCopyToClipboard {
            get {
                return ResourceManager.GetString("ThereAreNoItemsSelectedToCopyToClipboard", resourceCulture);
            }
        }
        
        public static string ThereAreNoJobsToDisplay {
            get {
                return ResourceManager.GetString("ThereAreNoJobsToDisplay", resourceCulture);
            }
        }
        
        public static string ThereAreNoLinkedRulesInThisSelectionRuleToOpen {
            get {
                return ResourceManager.GetString("ThereAreNoLinkedRulesInThisSelectionRuleToOpen", resourceCulture);
            }
        }
        
        public static string ThereAreNoLogEntriesForChosenDateRangeAndFilter {
            get {
                return ResourceManager.GetString("ThereAreNoLogEntriesForChosenDateRangeAndFilter", resourceCulture);
            }
        }
        
        public static string ThereAreNoMessagesAvailable {
            get {
                return ResourceManager.GetString("ThereAreNoMessagesAvailable", resourceCulture);
            }
        }
        
        public static string ThereAreNoMessagesToCopiedToClipboard {
            get {
                return ResourceManager.GetString("ThereAreNoMessagesToCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ThereAreNoOtherClientsToCopyFilesTo {
            get {
                return ResourceManager.GetString("ThereAreNoOtherClientsToCopyFilesTo", resourceCulture);
            }
        }
        
        public static string ThereAreNoOutputsDefinedInParentBlock {
            get {
                return ResourceManager.GetString("ThereAreNoOutputsDefinedInParentBlock", resourceCulture);
            }
        }
        
        public static string ThereAreNoQueryTraceLogEntriesForTheChosenDateRangeAndFilter {
            get {
                return ResourceManager.GetString("ThereAreNoQueryTraceLogEntriesForTheChosenDateRangeAndFilter", resourceCulture);
            }
        }
        
        public static string ThereAreNoRecentItems {
            get {
                return ResourceManager.GetString("ThereAreNoRecentItems", resourceCulture);
            }
        }
        
        public static string ThereAreNoResultsToDisplay {
            get {
                return ResourceManager.GetString("ThereAreNoResultsToDisplay", resourceCulture);
            }
        }
        
        public static string ThereAreNoSettingsRequiredToUseManualTrigger {
            get {
                return ResourceManager.GetString("ThereAreNoSettingsRequiredToUseManualTrigger", resourceCulture);
            }
        }
        
        public static string ThereAreNoSqlTraceLogEntriesForChosenDateRangeAndFilter {
            get {
                return ResourceManager.GetString("ThereAreNoSqlTraceLogEntriesForChosenDateRangeAndFilter", resourceCulture);
            }
        }
        
        public static string ThereAreNoSqlTraceLogsToCopyToClipboard {
            get {
                return ResourceManager.GetString("ThereAreNoSqlTraceLogsToCopyToClipboard", resourceCulture);
            }
        }
        
        public static string ThereAreNoSystemTasksConfigured {
            get {
                return ResourceManager.GetString("ThereAreNoSystemTasksConfigured", resourceCulture);
            }
        }
        
        public static string ThereAreNoWorkflowInstanceEntriesForChosenDateRangeAndFilter {
            get {
                return ResourceManager.GetString("ThereAreNoWorkflowInstanceEntriesForChosenDateRangeAndFilter", resourceCulture);
            }
        }
        
        public static string ThereAreOneOrMoreClientJobsCurrentlyRunningOrQueuedAndClosingApplicationWillAbortTheseJobs {
            get {
                return ResourceManager.GetString("ThereAreOneOrMoreClientJobsCurrentlyRunningOrQueuedAndClosingApplicationWillAbortTheseJobs", resourceCulture);
            }
        }
        
        public static string ThereAreSystemMessagesAvailableToReadWithFormat {
            get {
                return ResourceManager.GetString("ThereAreSystemMessagesAvailableToReadWithFormat", resourceCulture);
            }
        }
        
        public static string ThereAreTooManyLeafNodesToViewInHierarchyDisplayMode {
            get {
                return ResourceManager.GetString("ThereAreTooManyLeafNodesToViewInHierarchyDisplayMode", resourceCulture);
            }
        }
        
        public static string ThereAreUnsavedChangesInFollowingConfigurationPages0ifYouContinueYouWillLoseTheseChangesWithFormat {
            get {
                return ResourceManager.GetString("ThereAreUnsavedChangesInFollowingConfigurationPages0ifYouContinueYouWillLoseTheseChangesWithFormat", resourceCulture);
            }
        }
        
        public static string ThereIsNoContentToCopyToClipboard {
            get {
                return ResourceManager.GetString("ThereIsNoContentToCopyToClipboard", resourceCulture);
            }
        }
        
        public static string ThereIsNoOutputListDefined {
            get {
                return ResourceManager.GetString("ThereIsNoOutputListDefined", resourceCulture);
            }
        }
        
        public static string ThereIsNoPublishedUrlToCopyToClipboard {
            get {
                return ResourceManager.GetString("ThereIsNoPublishedUrlToCopyToClipboard", resourceCulture);
            }
        }
        
        public static string ThereIsNoPublishedUrlToView {
            get {
                return ResourceManager.GetString("ThereIsNoPublishedUrlToView", resourceCulture);
            }
        }
        
        public static string ThereIsNothingToDisplay {
            get {
                return ResourceManager.GetString("ThereIsNothingToDisplay", resourceCulture);
            }
        }
        
        public static string ThereIsOnlyOneOutputFromParentBlockSoThisWillBeThisBlocksInput {
            get {
                return ResourceManager.GetString("ThereIsOnlyOneOutputFromParentBlockSoThisWillBeThisBlocksInput", resourceCulture);
            }
        }
        
        public static string ThereWereNoOverridesInAnyViewToCopyFromToWithFormat {
            get {
                return ResourceManager.GetString("ThereWereNoOverridesInAnyViewToCopyFromToWithFormat", resourceCulture);
            }
        }
        
        public static string TheNORTALIAClientFromWhichToSourceQueueProviderInformation {
            get {
                return ResourceManager.GetString("TheNORTALIAClientFromWhichToSourceQueueProviderInformation", resourceCulture);
            }
        }
        
        public static string TheRuleCannotBeUsedAsItIsNotANoSQLSelectionRule {
            get {
                return ResourceManager.GetString("TheRuleCannotBeUsedAsItIsNotANoSQLSelectionRule", resourceCulture);
            }
        }
        
        public static string TheTimeInMillisecondsAfterWhichNORTALIARealtimeWillTimeOutWhenAttemptingToLoadDataFromTheDataWarehouseIntoTheRealtimeCacheAValueOf0IndicatesNoTimeout {
            get {
                return ResourceManager.GetString("TheTimeInMillisecondsAfterWhichNORTALIARealtimeWillTimeOutWhenAttemptingToLoadDataFromT" +
                        "heDataWarehouseIntoTheRealtimeCacheAValueOf0IndicatesNoTimeout", resourceCulture);
            }
        }
        
        public static string They {
            get {
                return ResourceManager.GetString("They", resourceCulture);
            }
        }
        
        public static string TheyAlreadyExist {
            get {
                return ResourceManager.GetString("TheyAlreadyExist", resourceCulture);
            }
        }
        
        public static string Third {
            get {
                return ResourceManager.GetString("Third", resourceCulture);
            }
        }
        
        public static string ThirdSelectionRule {
            get {
                return ResourceManager.GetString("ThirdSelectionRule", resourceCulture);
            }
        }
        
        public static string ThirdTypeOfWidgetIsTheFileTypeWidgetItAllowsYouToCreateShortcutsToActionsRelatedToASpecificTypeOfFileAlongWithRecentExamplesOfAndWikiPagesDescribingFilesOfThatType {
            get {
                return ResourceManager.GetString("ThirdTypeOfWidgetIsTheFileTypeWidgetItAllowsYouToCreateShortcutsToActionsRelatedToA" +
                        "SpecificTypeOfFileAlongWithRecentExamplesOfAndWikiPagesDescribingFilesOfThatType" +
                        "", resourceCulture);
            }
        }
        
        public static string ThirtyMinutes {
            get {
                return ResourceManager.GetString("ThirtyMinutes", resourceCulture);
            }
        }
        
        public static string ThirtySeconds {
            get {
                return ResourceManager.GetString("ThirtySeconds", resourceCulture);
            }
        }
        
        public static string This0Has1InformationMessageWithFormat {
            get {
                return ResourceManager.GetString("This0Has1InformationMessageWithFormat", resourceCulture);
            }
        }
        
        public static string This0HasInformationMessagesWithFormat {
            get {
                return ResourceManager.GetString("This0HasInformationMessagesWithFormat", resourceCulture);
            }
        }
        
        public static string This0IsCurrentlyInvalidClickHereToViewCurrentListOfIssuesWithFormat {
            get {
                return ResourceManager.GetString("This0IsCurrentlyInvalidClickHereToViewCurrentListOfIssuesWithFormat", resourceCulture);
            }
        }
        
        public static string This0IsCurrentlyValidWithFormat {
            get {
                return ResourceManager.GetString("This0IsCurrentlyValidWithFormat", resourceCulture);
            }
        }
        
        public static string ThisActivity {
            get {
                return ResourceManager.GetString("ThisActivity", resourceCulture);
            }
        }
        
        public static string ThisactivitysOutputswillBeOverwrittenBySelectedActivitys {
            get {
                return ResourceManager.GetString("ThisactivitysOutputswillBeOverwrittenBySelectedActivitys", resourceCulture);
            }
        }
        
        public static string ThisAssetWillBeUsedByDefaultIfNoOtherCriteriaAreMatched {
            get {
                return ResourceManager.GetString("ThisAssetWillBeUsedByDefaultIfNoOtherCriteriaAreMatched", resourceCulture);
            }
        }
        
        public static string ThisAudienceContainedBlocksThatWereNotVisibleInDesignerAndHaveBeenRemoved {
            get {
                return ResourceManager.GetString("ThisAudienceContainedBlocksThatWereNotVisibleInDesignerAndHaveBeenRemoved", resourceCulture);
            }
        }
        
        public static string ThisAudienceDefinitionHasBeenDeleted {
            get {
                return ResourceManager.GetString("ThisAudienceDefinitionHasBeenDeleted", resourceCulture);
            }
        }
        
        public static string ThisAudienceIsAlreadyBeingUsedByAnotherSnapshot {
            get {
                return ResourceManager.GetString("ThisAudienceIsAlreadyBeingUsedByAnotherSnapshot", resourceCulture);
            }
        }
        
        public static string ThisAudienceIsNotValidpleaseCorrectValidationIssuesBeforeTryingToCreateSnapshotsWithFormat {
            get {
                return ResourceManager.GetString("ThisAudienceIsNotValidpleaseCorrectValidationIssuesBeforeTryingToCreateSnapshotsWit" +
                        "hFormat", resourceCulture);
            }
        }
        
        public static string ThisAudienceIsNotValidpleaseCorrectValidationIssuesBeforeTryingToTestThisAudiencesExecutionWithFormat {
            get {
                return ResourceManager.GetString("ThisAudienceIsNotValidpleaseCorrectValidationIssuesBeforeTryingToTestThisAudiencesE" +
                        "xecutionWithFormat", resourceCulture);
            }
        }
        
        public static string ThisAudienceWasExecutedInProductionIn {
            get {
                return ResourceManager.GetString("ThisAudienceWasExecutedInProductionIn", resourceCulture);
            }
        }
        
        public static string ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule {
            get {
                return ResourceManager.GetString("ThisBasicSelectionRuleCannotBeConvertedToAStandardSelectionRule", resourceCulture);
            }
        }
        
        public static string ThisBlockIsUsingFollowingInputWithColon {
            get {
                return ResourceManager.GetString("ThisBlockIsUsingFollowingInputWithColon", resourceCulture);
            }
        }
        
        public static string ThisBlockWillPauseBeforeStarting {
            get {
                return ResourceManager.GetString("ThisBlockWillPauseBeforeStarting", resourceCulture);
            }
        }
        
        public static string ThisCellCurrentlyContainsAWebFormAsset {
            get {
                return ResourceManager.GetString("ThisCellCurrentlyContainsAWebFormAsset", resourceCulture);
            }
        }
        
        public static string ThisCellCurrentlyContainsExternalContentAsset {
            get {
                return ResourceManager.GetString("ThisCellCurrentlyContainsExternalContentAsset", resourceCulture);
            }
        }
        
        public static string ThisCellCurrentlyContainsWebContentSlot {
            get {
                return ResourceManager.GetString("ThisCellCurrentlyContainsWebContentSlot", resourceCulture);
            }
        }
        
        public static string ThisCellCurrentlyContainsWebFormAsset {
            get {
                return ResourceManager.GetString("ThisCellCurrentlyContainsWebFormAsset", resourceCulture);
            }
        }
        
        public static string ThisCellIsADuplicateOfAnotherCell {
            get {
                return ResourceManager.GetString("ThisCellIsADuplicateOfAnotherCell", resourceCulture);
            }
        }
        
        public static string ThisChannelDoesNotSupportSeeds {
            get {
                return ResourceManager.GetString("ThisChannelDoesNotSupportSeeds", resourceCulture);
            }
        }
        
        public static string ThisClusterCoreCanBeUpgraded {
            get {
                return ResourceManager.GetString("ThisClusterCoreCanBeUpgraded", resourceCulture);
            }
        }
        
        public static string ThisDatabaseItemIsCurrentlyBeingUsedInTheFollowingContexts {
            get {
                return ResourceManager.GetString("ThisDatabaseItemIsCurrentlyBeingUsedInTheFollowingContexts", resourceCulture);
            }
        }
        
        public static string ThisDatabaseItemIsNotCurrentlyBeingUsedInAnyOtherContext {
            get {
                return ResourceManager.GetString("ThisDatabaseItemIsNotCurrentlyBeingUsedInAnyOtherContext", resourceCulture);
            }
        }
        
        public static string ThisDataProjectHasAlreadyBeenDefined {
            get {
                return ResourceManager.GetString("ThisDataProjectHasAlreadyBeenDefined", resourceCulture);
            }
        }
        
        public static string ThisDefinition {
            get {
                return ResourceManager.GetString("ThisDefinition", resourceCulture);
            }
        }
        
        public static string ThisDialogIsInvalidModeOfOperation {
            get {
                return ResourceManager.GetString("ThisDialogIsInvalidModeOfOperation", resourceCulture);
            }
        }
        
        public static string ThisDimensionIsBasedOnAboveMetadataAttributeFromInputAudience {
            get {
                return ResourceManager.GetString("ThisDimensionIsBasedOnAboveMetadataAttributeFromInputAudience", resourceCulture);
            }
        }
        
        public static string ThisEngagementActivityHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInProductionWithFormat {
            get {
                return ResourceManager.GetString("ThisEngagementActivityHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInProduction" +
                        "WithFormat", resourceCulture);
            }
        }
        
        public static string ThisEngagementActivityHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInTestWithFormat {
            get {
                return ResourceManager.GetString("ThisEngagementActivityHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInTestWithFormat", resourceCulture);
            }
        }
        
        public static string ThisEngagementActivityHasIssuesThatWillCauseItToFailWhenItIsExecutedifYouWantToIgnoreTheseIssuesClickOkToContinueWithFormat {
            get {
                return ResourceManager.GetString("ThisEngagementActivityHasIssuesThatWillCauseItToFailWhenItIsExecutedifYouWantToIgno" +
                        "reTheseIssuesClickOkToContinueWithFormat", resourceCulture);
            }
        }
        
        public static string ThisEngagementGroupContainedActivitiesThatWereNotVisibleInDesignerAndHaveBeenRemoved {
            get {
                return ResourceManager.GetString("ThisEngagementGroupContainedActivitiesThatWereNotVisibleInDesignerAndHaveBeenRemove" +
                        "d", resourceCulture);
            }
        }
        
        public static string ThisEngagementGroupHasBeenDeleted {
            get {
                return ResourceManager.GetString("ThisEngagementGroupHasBeenDeleted", resourceCulture);
            }
        }
    }
}
