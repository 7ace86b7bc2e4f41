namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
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
        
        public static string ThisFileIsNotCurrentlyBeingUsedInAnyOtherContext {
            get {
                return ResourceManager.GetString("ThisFileIsNotCurrentlyBeingUsedInAnyOtherContext", resourceCulture);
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
        
        public static string ThisMessageListHasIssuesThatMustBeCorrectedBeforeItCanBeEnabledWithFormat {
            get {
                return ResourceManager.GetString("ThisMessageListHasIssuesThatMustBeCorrectedBeforeItCanBeEnabledWithFormat", resourceCulture);
            }
        }
        
        public static string ThisMessageListHasIssuesThatWillCauseItToFailWhenItIsExecutedifYouWantToIgnoreTheseIssuesClickOkToContinueWithFormat {
            get {
                return ResourceManager.GetString("ThisMessageListHasIssuesThatWillCauseItToFailWhenItIsExecutedifYouWantToIgnoreTheseIssuesCl" +
                        "ickOkToContinueWithFormat", resourceCulture);
            }
        }
        
        public static string ThisMessageListIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("ThisMessageListIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string ThisMessageListIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("ThisMessageListIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string ThisMessageRuleTypeCannotBeAddedToThisMessageList {
            get {
                return ResourceManager.GetString("ThisMessageRuleTypeCannotBeAddedToThisMessageList", resourceCulture);
            }
        }
        
        public static string ThisMetadataAttributeListIsUsedToDefineParametersForUseWithinSelectionRules {
            get {
                return ResourceManager.GetString("ThisMetadataAttributeListIsUsedToDefineParametersForUseWithinSelectionRules", resourceCulture);
            }
        }
        
        public static string ThisMetricAlreadyExistsWithinListOfMetricsAndCannotBeAddedAgain {
            get {
                return ResourceManager.GetString("ThisMetricAlreadyExistsWithinListOfMetricsAndCannotBeAddedAgain", resourceCulture);
            }
        }
        
        public static string ThisMetricHasAlreadyBeenLoadedIntoTheWorkspace {
            get {
                return ResourceManager.GetString("ThisMetricHasAlreadyBeenLoadedIntoTheWorkspace", resourceCulture);
            }
        }
        
        public static string ThisMetricIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("ThisMetricIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string ThisMetricIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("ThisMetricIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string ThisMetricWillBeVisibleForAllSwitchesAsNoSpecificSwitchesHaveBeenSelected {
            get {
                return ResourceManager.GetString("ThisMetricWillBeVisibleForAllSwitchesAsNoSpecificSwitchesHaveBeenSelected", resourceCulture);
            }
        }
        
        public static string ThisMonth {
            get {
                return ResourceManager.GetString("ThisMonth", resourceCulture);
            }
        }
        
        public static string ThisMonthWithFormat {
            get {
                return ResourceManager.GetString("ThisMonthWithFormat", resourceCulture);
            }
        }
        
        public static string ThisNodeHasAlreadyBeenLinked {
            get {
                return ResourceManager.GetString("ThisNodeHasAlreadyBeenLinked", resourceCulture);
            }
        }
        
        public static string ThisOfferContainsTemplatesThatAreNotCurrentlyInstalled {
            get {
                return ResourceManager.GetString("ThisOfferContainsTemplatesThatAreNotCurrentlyInstalled", resourceCulture);
            }
        }
        
        public static string ThisPageIsCurrentlyDefaultWikiPage {
            get {
                return ResourceManager.GetString("ThisPageIsCurrentlyDefaultWikiPage", resourceCulture);
            }
        }
        
        public static string ThisPlanDoesntExistWithinCurrentViewRange {
            get {
                return ResourceManager.GetString("ThisPlanDoesntExistWithinCurrentViewRange", resourceCulture);
            }
        }
        
        public static string ThisPropertyIsNotCurrentlyValid {
            get {
                return ResourceManager.GetString("ThisPropertyIsNotCurrentlyValid", resourceCulture);
            }
        }
        
        public static string ThisQuarter {
            get {
                return ResourceManager.GetString("ThisQuarter", resourceCulture);
            }
        }
        
        public static string ThisQuarterQWithFormat {
            get {
                return ResourceManager.GetString("ThisQuarterQWithFormat", resourceCulture);
            }
        }
        
        public static string ThisRealtimeDecisionIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("ThisRealtimeDecisionIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string ThisRuleCannotBeAddedAsItWouldCauseCircularReference {
            get {
                return ResourceManager.GetString("ThisRuleCannotBeAddedAsItWouldCauseCircularReference", resourceCulture);
            }
        }
        
        public static string ThisScorecardCannotBeAddedAsItWouldCauseCircularReference {
            get {
                return ResourceManager.GetString("ThisScorecardCannotBeAddedAsItWouldCauseCircularReference", resourceCulture);
            }
        }
        
        public static string ThisSelectionRuleHasNotYetBeenSaved {
            get {
                return ResourceManager.GetString("ThisSelectionRuleHasNotYetBeenSaved", resourceCulture);
            }
        }
        
        public static string ThisSwitchIsSystemDefinedAndCannotBeModified {
            get {
                return ResourceManager.GetString("ThisSwitchIsSystemDefinedAndCannotBeModified", resourceCulture);
            }
        }
        
        public static string ThisTaskIsCurrentlyDisabledButLastCompletedAtAndRanForWithFormat {
            get {
                return ResourceManager.GetString("ThisTaskIsCurrentlyDisabledButLastCompletedAtAndRanForWithFormat", resourceCulture);
            }
        }
        
        public static string ThisTaskIsDisabled {
            get {
                return ResourceManager.GetString("ThisTaskIsDisabled", resourceCulture);
            }
        }
        
        public static string ThisTaskIsYetToBeImplemented {
            get {
                return ResourceManager.GetString("ThisTaskIsYetToBeImplemented", resourceCulture);
            }
        }
        
        public static string ThisTaskWillRunWithColon {
            get {
                return ResourceManager.GetString("ThisTaskWillRunWithColon", resourceCulture);
            }
        }
        
        public static string ThisTriggerDoesNotSupportInputActivities {
            get {
                return ResourceManager.GetString("ThisTriggerDoesNotSupportInputActivities", resourceCulture);
            }
        }
        
        public static string ThisTriggerIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ThisTriggerIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        public static string ThisTriggerWillFireAsSoonAsItIsActivated {
            get {
                return ResourceManager.GetString("ThisTriggerWillFireAsSoonAsItIsActivated", resourceCulture);
            }
        }
        
        public static string ThisTypeOfAttributeCannotBeAddedToContent {
            get {
                return ResourceManager.GetString("ThisTypeOfAttributeCannotBeAddedToContent", resourceCulture);
            }
        }
        
        public static string ThisValueAlreadyExists {
            get {
                return ResourceManager.GetString("ThisValueAlreadyExists", resourceCulture);
            }
        }
        
        public static string ThisValueAlreadyExistsInListOfSelectedValues {
            get {
                return ResourceManager.GetString("ThisValueAlreadyExistsInListOfSelectedValues", resourceCulture);
            }
        }
        
        public static string ThisValueCannotBeOverridden {
            get {
                return ResourceManager.GetString("ThisValueCannotBeOverridden", resourceCulture);
            }
        }
        
        public static string ThisValueTypeCannotBeEdited {
            get {
                return ResourceManager.GetString("ThisValueTypeCannotBeEdited", resourceCulture);
            }
        }
        
        public static string ThisVersion {
            get {
                return ResourceManager.GetString("ThisVersion", resourceCulture);
            }
        }
        
        public static string ThisVersionHasBeenApproved {
            get {
                return ResourceManager.GetString("ThisVersionHasBeenApproved", resourceCulture);
            }
        }
        
        public static string ThisVersionHasBeenDeniedApproval {
            get {
                return ResourceManager.GetString("ThisVersionHasBeenDeniedApproval", resourceCulture);
            }
        }
        
        public static string ThisVersionHasBeenDeniedApprovalButPreviousApprovedVersionOfFileIsAvailable {
            get {
                return ResourceManager.GetString("ThisVersionHasBeenDeniedApprovalButPreviousApprovedVersionOfFileIsAvailable", resourceCulture);
            }
        }
        
        public static string ThisVersionHasNotBeenApproved {
            get {
                return ResourceManager.GetString("ThisVersionHasNotBeenApproved", resourceCulture);
            }
        }
        
        public static string ThisVersionHasNotBeenApprovedButPreviousApprovedVersionOfFileIsAvailable {
            get {
                return ResourceManager.GetString("ThisVersionHasNotBeenApprovedButPreviousApprovedVersionOfFileIsAvailable", resourceCulture);
            }
        }
        
        public static string ThisVersionIsAwaitingApproval {
            get {
                return ResourceManager.GetString("ThisVersionIsAwaitingApproval", resourceCulture);
            }
        }
        
        public static string ThisVersionIsAwaitingApprovalButPreviousApprovedVersionOfFileIsAvailable {
            get {
                return ResourceManager.GetString("ThisVersionIsAwaitingApprovalButPreviousApprovedVersionOfFileIsAvailable", resourceCulture);
            }
        }
        
        public static string ThisWillBeAValiationButton {
            get {
                return ResourceManager.GetString("ThisWillBeAValiationButton", resourceCulture);
            }
        }
        
        public static string ThisWorkflowHasIssuesThatMayCauseItToFailWhenItIsExecutedifYouWantToIgnoreTheseIssuesClickOkToContinueWithFormat {
            get {
                return ResourceManager.GetString("ThisWorkflowHasIssuesThatMayCauseItToFailWhenItIsExecutedifYouWantToIgnoreTheseIssuesClick" +
                        "OkToContinueWithFormat", resourceCulture);
            }
        }
        
        public static string ThisWorkflowHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInProductionWithFormat {
            get {
                return ResourceManager.GetString("ThisWorkflowHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInProductionWithFormat", resourceCulture);
            }
        }
        
        public static string ThisWorkflowHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInTestWithFormat {
            get {
                return ResourceManager.GetString("ThisWorkflowHasIssuesThatMustBeCorrectedBeforeItCanBeExecutedInTestWithFormat", resourceCulture);
            }
        }
        
        public static string ThisWorkflowWillStartAsSoonAsItIsActivated {
            get {
                return ResourceManager.GetString("ThisWorkflowWillStartAsSoonAsItIsActivated", resourceCulture);
            }
        }
        
        public static string ThisWorkspaceContainedItemsThatCouldntBeLoadedAndHaveBeenRemoved {
            get {
                return ResourceManager.GetString("ThisWorkspaceContainedItemsThatCouldntBeLoadedAndHaveBeenRemoved", resourceCulture);
            }
        }
        
        public static string ThisWorkspaceIsCurrentlyEmpty {
            get {
                return ResourceManager.GetString("ThisWorkspaceIsCurrentlyEmpty", resourceCulture);
            }
        }
        
        public static string ThisYear {
            get {
                return ResourceManager.GetString("ThisYear", resourceCulture);
            }
        }
        
        public static string ThisYearWithFormat {
            get {
                return ResourceManager.GetString("ThisYearWithFormat", resourceCulture);
            }
        }
        
        public static string Three {
            get {
                return ResourceManager.GetString("Three", resourceCulture);
            }
        }
        
        public static string ThreeCells {
            get {
                return ResourceManager.GetString("ThreeCells", resourceCulture);
            }
        }
        
        public static string ThreeDays {
            get {
                return ResourceManager.GetString("ThreeDays", resourceCulture);
            }
        }
        
        public static string ThresholdBetweenPageVisitsWithColon {
            get {
                return ResourceManager.GetString("ThresholdBetweenPageVisitsWithColon", resourceCulture);
            }
        }
        
        public static string ThumbnailUrl {
            get {
                return ResourceManager.GetString("ThumbnailUrl", resourceCulture);
            }
        }
        
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimeAndWeather {
            get {
                return ResourceManager.GetString("TimeAndWeather", resourceCulture);
            }
        }
        
        public static string TimedOut {
            get {
                return ResourceManager.GetString("TimedOut", resourceCulture);
            }
        }
        
        public static string TimeFormatWithColon {
            get {
                return ResourceManager.GetString("TimeFormatWithColon", resourceCulture);
            }
        }
        
        public static string TimeoutInMinutesActivityWillWaitForApiRequestsToComplete {
            get {
                return ResourceManager.GetString("TimeoutInMinutesActivityWillWaitForApiRequestsToComplete", resourceCulture);
            }
        }
        
        public static string Times {
            get {
                return ResourceManager.GetString("Times", resourceCulture);
            }
        }
        
        public static string TimespanWithColon {
            get {
                return ResourceManager.GetString("TimespanWithColon", resourceCulture);
            }
        }
        
        public static string Timestamp {
            get {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }
        
        public static string TimestamptypestateNamestateDetailactivityNamechannelNamechannelDeliveryMethodpublishedUrlpublishedPageNamerealtimeDecisionTypedecisionIndexdecisionContentassociatedFileIdassociatedFileName {
            get {
                return ResourceManager.GetString("TimestamptypestateNamestateDetailactivityNamechannelNamechannelDeliveryMethodpublishedUrlpub" +
                        "lishedPageNamerealtimeDecisionTypedecisionIndexdecisionContentassociatedFileIdassociatedFileName" +
                        "", resourceCulture);
            }
        }
        
        public static string TimestampWithColon {
            get {
                return ResourceManager.GetString("TimestampWithColon", resourceCulture);
            }
        }
        
        public static string TimeTakenToExecuteAudiencesInProductionModeMayIncreaseWhenThisOptionIsChecked {
            get {
                return ResourceManager.GetString("TimeTakenToExecuteAudiencesInProductionModeMayIncreaseWhenThisOptionIsChecked", resourceCulture);
            }
        }
        
        public static string TimeTakenToExecuteAudiencesInTestModeMayIncreaseWhenThisOptionIsChecked {
            get {
                return ResourceManager.GetString("TimeTakenToExecuteAudiencesInTestModeMayIncreaseWhenThisOptionIsChecked", resourceCulture);
            }
        }
        
        public static string TimeTriggerLastFired {
            get {
                return ResourceManager.GetString("TimeTriggerLastFired", resourceCulture);
            }
        }
        
        public static string TimeWithColon {
            get {
                return ResourceManager.GetString("TimeWithColon", resourceCulture);
            }
        }
        
        public static string TimezoneBeingUsedToRefreshData {
            get {
                return ResourceManager.GetString("TimezoneBeingUsedToRefreshData", resourceCulture);
            }
        }
        
        public static string TimeZoneWithColon {
            get {
                return ResourceManager.GetString("TimeZoneWithColon", resourceCulture);
            }
        }
        
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string titleWithBrackets {
            get {
                return ResourceManager.GetString("titleWithBrackets", resourceCulture);
            }
        }
        
        public static string TitleWithColon {
            get {
                return ResourceManager.GetString("TitleWithColon", resourceCulture);
            }
        }
        
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        public static string To0SeedGroupSWithFormat {
            get {
                return ResourceManager.GetString("To0SeedGroupSWithFormat", resourceCulture);
            }
        }
        
        public static string To0WithColon {
            get {
                return ResourceManager.GetString("To0WithColon", resourceCulture);
            }
        }
        
        public static string ToBeCompleted {
            get {
                return ResourceManager.GetString("ToBeCompleted", resourceCulture);
            }
        }
        
        public static string ToBuildYourWorkflowFollowingNeedsToBeCreatedAndSavedWithColon {
            get {
                return ResourceManager.GetString("ToBuildYourWorkflowFollowingNeedsToBeCreatedAndSavedWithColon", resourceCulture);
            }
        }
        
        public static string ToBuildYourWorkflowFollowingNeedToBeCreatedAndSavedWithColon {
            get {
                return ResourceManager.GetString("ToBuildYourWorkflowFollowingNeedToBeCreatedAndSavedWithColon", resourceCulture);
            }
        }
        
        public static string ToChangeFilterYouMustSaveChangesYouMadeToFollowingItems {
            get {
                return ResourceManager.GetString("ToChangeFilterYouMustSaveChangesYouMadeToFollowingItems", resourceCulture);
            }
        }
        
        public static string ToCompleteGoalDrivenAssetsConfigurationAddAtLeastTwoDigitalAssetsToAssetsList {
            get {
                return ResourceManager.GetString("ToCompleteGoalDrivenAssetsConfigurationAddAtLeastTwoDigitalAssetsToAssetsList", resourceCulture);
            }
        }
        
        public static string ToConfigureThisAssetWithColon {
            get {
                return ResourceManager.GetString("ToConfigureThisAssetWithColon", resourceCulture);
            }
        }
        
        public static string ToContinueToUseThisSoftwarePleaseRenewThisLicenseImmediately {
            get {
                return ResourceManager.GetString("ToContinueToUseThisSoftwarePleaseRenewThisLicenseImmediately", resourceCulture);
            }
        }
        
        public static string ToContinueToUseThisSoftwarePleaseRenewThisLicenseWithinTheNext {
            get {
                return ResourceManager.GetString("ToContinueToUseThisSoftwarePleaseRenewThisLicenseWithinTheNext", resourceCulture);
            }
        }
        
        public static string ToContinueToUseThisSoftwarePleaseRenewThisLicenseWithinTheNextDay {
            get {
                return ResourceManager.GetString("ToContinueToUseThisSoftwarePleaseRenewThisLicenseWithinTheNextDay", resourceCulture);
            }
        }
        
        public static string ToCreateAFlag {
            get {
                return ResourceManager.GetString("ToCreateAFlag", resourceCulture);
            }
        }
        
        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        public static string Todo {
            get {
                return ResourceManager.GetString("Todo", resourceCulture);
            }
        }
        
        public static string ToEnablePleaseContactYourSystemAdministrator {
            get {
                return ResourceManager.GetString("ToEnablePleaseContactYourSystemAdministrator", resourceCulture);
            }
        }
        
        public static string ToGenerateAYnFlag {
            get {
                return ResourceManager.GetString("ToGenerateAYnFlag", resourceCulture);
            }
        }
        
        public static string ToggleBetweenShowingJustOutputsOfThisAudienceOrAllOutputsFromAllBlocks {
            get {
                return ResourceManager.GetString("ToggleBetweenShowingJustOutputsOfThisAudienceOrAllOutputsFromAllBlocks", resourceCulture);
            }
        }
        
        public static string ToggleBetweenUsingDatabaseValueOrTranslatedValue {
            get {
                return ResourceManager.GetString("ToggleBetweenUsingDatabaseValueOrTranslatedValue", resourceCulture);
            }
        }
        
        public static string ToggleBetweenUsingDatabaseValueOrTranslation {
            get {
                return ResourceManager.GetString("ToggleBetweenUsingDatabaseValueOrTranslation", resourceCulture);
            }
        }
        
        public static string ToggleBetweenUsingTextOrAttributesToProviderSenderEmailAddressAndName {
            get {
                return ResourceManager.GetString("ToggleBetweenUsingTextOrAttributesToProviderSenderEmailAddressAndName", resourceCulture);
            }
        }
        
        public static string ToggleBetweenViewingRecentlyAccessedItemsOrRecentlySavedItems {
            get {
                return ResourceManager.GetString("ToggleBetweenViewingRecentlyAccessedItemsOrRecentlySavedItems", resourceCulture);
            }
        }
        
        public static string ToggleOrderingClientsBetweenAlphabeticallyOrRecentlyAccessed {
            get {
                return ResourceManager.GetString("ToggleOrderingClientsBetweenAlphabeticallyOrRecentlyAccessed", resourceCulture);
            }
        }
        
        public static string ToggleThisSnapshotToRunOnDemandOrAutomaticallyOnAnRecurringSchedule {
            get {
                return ResourceManager.GetString("ToggleThisSnapshotToRunOnDemandOrAutomaticallyOnAnRecurringSchedule", resourceCulture);
            }
        }
        
        public static string ToggleUsingStartDatetimeOfWorkflow {
            get {
                return ResourceManager.GetString("ToggleUsingStartDatetimeOfWorkflow", resourceCulture);
            }
        }
        
        public static string ToggleViewMode {
            get {
                return ResourceManager.GetString("ToggleViewMode", resourceCulture);
            }
        }
        
        public static string ToggleWhetherAllDependentFilesAreShownOrJustThoseThatAreDirectlyDependentOnTheDatabaseItem {
            get {
                return ResourceManager.GetString("ToggleWhetherAllDependentFilesAreShownOrJustThoseThatAreDirectlyDependentOnTheDatabaseItem" +
                        "", resourceCulture);
            }
        }
        
        public static string ToggleWhetherLatestDailyPublishedVersionsOfThisItemAreShown {
            get {
                return ResourceManager.GetString("ToggleWhetherLatestDailyPublishedVersionsOfThisItemAreShown", resourceCulture);
            }
        }
        
        public static string ToggleWhetherLatestItemsWillBeShownForThisKeyTask {
            get {
                return ResourceManager.GetString("ToggleWhetherLatestItemsWillBeShownForThisKeyTask", resourceCulture);
            }
        }
        
        public static string ToggleWhetherPercentageValueOfThisMetricWillBeDisplayed {
            get {
                return ResourceManager.GetString("ToggleWhetherPercentageValueOfThisMetricWillBeDisplayed", resourceCulture);
            }
        }
        
        public static string ToggleWhetherRecentlyAccessedItemsWillBeShownForThisKeyTask {
            get {
                return ResourceManager.GetString("ToggleWhetherRecentlyAccessedItemsWillBeShownForThisKeyTask", resourceCulture);
            }
        }
        
        public static string ToggleWhetherRelatedPulsesWillBeShownForThisKeyTask {
            get {
                return ResourceManager.GetString("ToggleWhetherRelatedPulsesWillBeShownForThisKeyTask", resourceCulture);
            }
        }
        
        public static string ToggleWhetherRelatedWikiPagesWillBeShownForThisKeyTask {
            get {
                return ResourceManager.GetString("ToggleWhetherRelatedWikiPagesWillBeShownForThisKeyTask", resourceCulture);
            }
        }
        
        public static string ToggleWhetherResultsOfThisItemAreChartedSeparately {
            get {
                return ResourceManager.GetString("ToggleWhetherResultsOfThisItemAreChartedSeparately", resourceCulture);
            }
        }
        
        public static string ToggleWhetherThisElementVisibleUsersWhenBuildingDecisionRules {
            get {
                return ResourceManager.GetString("ToggleWhetherThisElementVisibleUsersWhenBuildingDecisionRules", resourceCulture);
            }
        }
        
        public static string ToggleWhetherThisHtmlAssetCanBeUsedAsAnHtmlTemplateWhenBuildingEmailOffersAndLandingPages {
            get {
                return ResourceManager.GetString("ToggleWhetherThisHtmlAssetCanBeUsedAsAnHtmlTemplateWhenBuildingEmailOffersAndLandingPages" +
                        "", resourceCulture);
            }
        }
    }
}
