namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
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
        
        public static string TheQueueProviderPathToWhichTheGeneratedPersonalizedContentIsSent {
            get {
                return ResourceManager.GetString("TheQueueProviderPathToWhichTheGeneratedPersonalizedContentIsSent", resourceCulture);
            }
        }
        
        public static string TheQueueProviderToWhichGeneratedPersonalizedContentWillBeSent {
            get {
                return ResourceManager.GetString("TheQueueProviderToWhichGeneratedPersonalizedContentWillBeSent", resourceCulture);
            }
        }
        
        public static string TheQueueProviderToWhichTheGeneratedPersonalizedContentIsSent {
            get {
                return ResourceManager.GetString("TheQueueProviderToWhichTheGeneratedPersonalizedContentIsSent", resourceCulture);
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
        
        public static string ThereAreNoFilesToExport {
            get {
                return ResourceManager.GetString("ThereAreNoFilesToExport", resourceCulture);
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
                return ResourceManager.GetString("ThereAreOneOrMoreClientJobsCurrentlyRunningOrQueuedAndClosingApplicationWillAbortThe" +
                        "seJobs", resourceCulture);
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
                return ResourceManager.GetString("ThereAreUnsavedChangesInFollowingConfigurationPages0ifYouContinueYouWillLoseTheseCh" +
                        "angesWithFormat", resourceCulture);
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
        
        public static string TheseColumnAttributesAreBeingUsedAgainstThisDatabase {
            get {
                return ResourceManager.GetString("TheseColumnAttributesAreBeingUsedAgainstThisDatabase", resourceCulture);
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
                return ResourceManager.GetString("ThirdTypeOfWidgetIsTheFileTypeWidgetItAllowsYouToCreateShortcutsToActionsRelatedToAS" +
                        "pecificTypeOfFileAlongWithRecentExamplesOfAndWikiPagesDescribingFilesOfThatType", resourceCulture);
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
                return ResourceManager.GetString("ThisAudienceIsNotValidpleaseCorrectValidationIssuesBeforeTryingToTestThisAudiencesEx" +
                        "ecutionWithFormat", resourceCulture);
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
                return ResourceManager.GetString("ThisEngagementActivityHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInTestWithFor" +
                        "mat", resourceCulture);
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
                return ResourceManager.GetString("ThisEngagementGroupContainedActivitiesThatWereNotVisibleInDesignerAndHaveBeenRemoved", resourceCulture);
            }
        }
        
        public static string ThisEngagementGroupHasBeenDeleted {
            get {
                return ResourceManager.GetString("ThisEngagementGroupHasBeenDeleted", resourceCulture);
            }
        }
        
        public static string ThisEngagementGroupIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("ThisEngagementGroupIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string ThisEngagementGroupIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("ThisEngagementGroupIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string ThisEngagementGroupNeedsToBeSaved {
            get {
                return ResourceManager.GetString("ThisEngagementGroupNeedsToBeSaved", resourceCulture);
            }
        }
        
        public static string ThisEngagementWhiteboardHasBeenDeleted {
            get {
                return ResourceManager.GetString("ThisEngagementWhiteboardHasBeenDeleted", resourceCulture);
            }
        }
        
        public static string ThisEngagementWhiteboardNeedsToBeSaved {
            get {
                return ResourceManager.GetString("ThisEngagementWhiteboardNeedsToBeSaved", resourceCulture);
            }
        }
        
        public static string ThisFile {
            get {
                return ResourceManager.GetString("ThisFile", resourceCulture);
            }
        }
        
        public static string ThisFileHasBeenDeletedPleaseRestoreItFirstAndTryAgain {
            get {
                return ResourceManager.GetString("ThisFileHasBeenDeletedPleaseRestoreItFirstAndTryAgain", resourceCulture);
            }
        }
        
        public static string ThisFileIsATemplateAndCanBeUsedToCreateNewFiles {
            get {
                return ResourceManager.GetString("ThisFileIsATemplateAndCanBeUsedToCreateNewFiles", resourceCulture);
            }
        }
        
        public static string ThisFileIsCurrentlyBeingUsedInFollowingContextsWithColon {
            get {
                return ResourceManager.GetString("ThisFileIsCurrentlyBeingUsedInFollowingContextsWithColon", resourceCulture);
            }
        }
        
        public static string ThisFileIsCurrentlyLinkedToTheFollowingWebPageWithColon {
            get {
                return ResourceManager.GetString("ThisFileIsCurrentlyLinkedToTheFollowingWebPageWithColon", resourceCulture);
            }
        }
        
        public static string ThisFileIsCurrentlyLinkedToTheFollowingWikiPageWithColon {
            get {
                return ResourceManager.GetString("ThisFileIsCurrentlyLinkedToTheFollowingWikiPageWithColon", resourceCulture);
            }
        }
        
        public static string ThisFileIsHostedByExternalContentProviderAndCantBeOpenedDirectly {
            get {
                return ResourceManager.GetString("ThisFileIsHostedByExternalContentProviderAndCantBeOpenedDirectly", resourceCulture);
            }
        }
        
        public static string ThisFileIsNotBeingUsedInAnyContext {
            get {
                return ResourceManager.GetString("ThisFileIsNotBeingUsedInAnyContext", resourceCulture);
            }
        }
        
        public static string ThisFileIsNotCurrentlyLinkedToAWikiOrWebPage {
            get {
                return ResourceManager.GetString("ThisFileIsNotCurrentlyLinkedToAWikiOrWebPage", resourceCulture);
            }
        }
        
        public static string ThisFileIsNotCurrentlyLinkedToAWikiOrWebPageProperCase {
            get {
                return ResourceManager.GetString("ThisFileIsNotCurrentlyLinkedToAWikiOrWebPageProperCase", resourceCulture);
            }
        }
        
        public static string ThisFileProperCase {
            get {
                return ResourceManager.GetString("ThisFileProperCase", resourceCulture);
            }
        }
        
        public static string ThisFileTypeCannotBeOpened {
            get {
                return ResourceManager.GetString("ThisFileTypeCannotBeOpened", resourceCulture);
            }
        }
        
        public static string ThisFilterValueIsNotCurrentlyUsed {
            get {
                return ResourceManager.GetString("ThisFilterValueIsNotCurrentlyUsed", resourceCulture);
            }
        }
        
        public static string ThisGoalDrivenAssetCanBeUsedInAnExternalWebPage {
            get {
                return ResourceManager.GetString("ThisGoalDrivenAssetCanBeUsedInAnExternalWebPage", resourceCulture);
            }
        }
        
        public static string ThisGoalDrivenAssetCanBeUsedInAPelnerexInteractionLandingPage {
            get {
                return ResourceManager.GetString("ThisGoalDrivenAssetCanBeUsedInAPelnerexInteractionLandingPage", resourceCulture);
            }
        }
        
        public static string ThisHierarchyAllowsMetricsToBeOverridden {
            get {
                return ResourceManager.GetString("ThisHierarchyAllowsMetricsToBeOverridden", resourceCulture);
            }
        }
        
        public static string ThisHomePageIsYours {
            get {
                return ResourceManager.GetString("ThisHomePageIsYours", resourceCulture);
            }
        }
        
        public static string ThisInstanceWasRunInProductionMode {
            get {
                return ResourceManager.GetString("ThisInstanceWasRunInProductionMode", resourceCulture);
            }
        }
        
        public static string ThisInstanceWasRunInTestMode {
            get {
                return ResourceManager.GetString("ThisInstanceWasRunInTestMode", resourceCulture);
            }
        }
        
        public static string ThisInteractionContainedActivitiesThatWereNotVisibleInDesignerAndHaveBeenRemoved {
            get {
                return ResourceManager.GetString("ThisInteractionContainedActivitiesThatWereNotVisibleInDesignerAndHaveBeenRemoved", resourceCulture);
            }
        }
        
        public static string ThisInteractionHasBeenDeleted {
            get {
                return ResourceManager.GetString("ThisInteractionHasBeenDeleted", resourceCulture);
            }
        }
        
        public static string ThisInteractionNeedsToBeSaved {
            get {
                return ResourceManager.GetString("ThisInteractionNeedsToBeSaved", resourceCulture);
            }
        }
        
        public static string ThisIsAnAutomaticallyGeneratedAudienceForWorkflowWithFormat {
            get {
                return ResourceManager.GetString("ThisIsAnAutomaticallyGeneratedAudienceForWorkflowWithFormat", resourceCulture);
            }
        }
        
        public static string ThisIsAnAutomaticallyGeneratedWrapperAudienceForSelectionRule {
            get {
                return ResourceManager.GetString("ThisIsAnAutomaticallyGeneratedWrapperAudienceForSelectionRule", resourceCulture);
            }
        }
        
        public static string ThisIsATopLevelPlan {
            get {
                return ResourceManager.GetString("ThisIsATopLevelPlan", resourceCulture);
            }
        }
        
        public static string ThisIsBlankWikiPage {
            get {
                return ResourceManager.GetString("ThisIsBlankWikiPage", resourceCulture);
            }
        }
        
        public static string ThisIsBlankWikiPageFor {
            get {
                return ResourceManager.GetString("ThisIsBlankWikiPageFor", resourceCulture);
            }
        }
        
        public static string ThisItem {
            get {
                return ResourceManager.GetString("ThisItem", resourceCulture);
            }
        }
        
        public static string ThisItemHasAParentPlanThatIsNotVisibleDueToCurrentFilterOrPermissions {
            get {
                return ResourceManager.GetString("ThisItemHasAParentPlanThatIsNotVisibleDueToCurrentFilterOrPermissions", resourceCulture);
            }
        }
        
        public static string ThisItemHasBeenDeletedPleaseRestoreItFirstAndTryAgain {
            get {
                return ResourceManager.GetString("ThisItemHasBeenDeletedPleaseRestoreItFirstAndTryAgain", resourceCulture);
            }
        }
        
        public static string ThisItemHasNotBeenPublished {
            get {
                return ResourceManager.GetString("ThisItemHasNotBeenPublished", resourceCulture);
            }
        }
        
        public static string ThisItemIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("ThisItemIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string ThisItemIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("ThisItemIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string ThisItemIsReadOnlyForYourUserAccount {
            get {
                return ResourceManager.GetString("ThisItemIsReadOnlyForYourUserAccount", resourceCulture);
            }
        }
        
        public static string ThisLayoutGivesYouFullControlOverHowHtmlWillBeOutput {
            get {
                return ResourceManager.GetString("ThisLayoutGivesYouFullControlOverHowHtmlWillBeOutput", resourceCulture);
            }
        }
        
        public static string ThisMessageListHasIssuesThatMustBeCorrectedBeforeEnablingWithFormat {
            get {
                return ResourceManager.GetString("ThisMessageListHasIssuesThatMustBeCorrectedBeforeEnablingWithFormat", resourceCulture);
            }
        }
    }
}
