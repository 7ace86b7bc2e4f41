namespace PelneRex.Client.Globalization
{
    public partial class Shared {
        
        public static string AlternativeTextWithColon {
            get {
                return ResourceManager.GetString("AlternativeTextWithColon", resourceCulture);
            }
        }
        
        public static string AlwaysDisplayAllFilesRegardlessOfCurrentContext {
            get {
                return ResourceManager.GetString("AlwaysDisplayAllFilesRegardlessOfCurrentContext", resourceCulture);
            }
        }
        
        public static string AlwaysDisplayButtonsOnAllFileChoosers {
            get {
                return ResourceManager.GetString("AlwaysDisplayButtonsOnAllFileChoosers", resourceCulture);
            }
        }
        
        public static string AlwaysFetchFromDatabaseWithColon {
            get {
                return ResourceManager.GetString("AlwaysFetchFromDatabaseWithColon", resourceCulture);
            }
        }
        
        public static string AlwaysInsert {
            get {
                return ResourceManager.GetString("AlwaysInsert", resourceCulture);
            }
        }
        
        public static string AlwaysShowResults {
            get {
                return ResourceManager.GetString("AlwaysShowResults", resourceCulture);
            }
        }
        
        public static string AlwaysShowResultsProperCase {
            get {
                return ResourceManager.GetString("AlwaysShowResultsProperCase", resourceCulture);
            }
        }
        
        public static string AM {
            get {
                return ResourceManager.GetString("AM", resourceCulture);
            }
        }
        
        public static string Americas {
            get {
                return ResourceManager.GetString("Americas", resourceCulture);
            }
        }
        
        public static string Analysis {
            get {
                return ResourceManager.GetString("Analysis", resourceCulture);
            }
        }
        
        public static string AnalysisComplete {
            get {
                return ResourceManager.GetString("AnalysisComplete", resourceCulture);
            }
        }
        
        public static string AnalysisJob {
            get {
                return ResourceManager.GetString("AnalysisJob", resourceCulture);
            }
        }
        
        public static string AnalysisPanel {
            get {
                return ResourceManager.GetString("AnalysisPanel", resourceCulture);
            }
        }
        
        public static string AnalysisPanelRefresh {
            get {
                return ResourceManager.GetString("AnalysisPanelRefresh", resourceCulture);
            }
        }
        
        public static string AnalysisPanels {
            get {
                return ResourceManager.GetString("AnalysisPanels", resourceCulture);
            }
        }
        
        public static string Analyze {
            get {
                return ResourceManager.GetString("Analyze", resourceCulture);
            }
        }
        
        public static string AnalyzeFile {
            get {
                return ResourceManager.GetString("AnalyzeFile", resourceCulture);
            }
        }
        
        public static string AnalyzeSchemaAndContentOfThisFileAgain {
            get {
                return ResourceManager.GetString("AnalyzeSchemaAndContentOfThisFileAgain", resourceCulture);
            }
        }
        
        public static string AnalyzeWithEllipsis {
            get {
                return ResourceManager.GetString("AnalyzeWithEllipsis", resourceCulture);
            }
        }
        
        public static string Analyzing {
            get {
                return ResourceManager.GetString("Analyzing", resourceCulture);
            }
        }
        
        public static string AnalyzingFileWithEllipsis {
            get {
                return ResourceManager.GetString("AnalyzingFileWithEllipsis", resourceCulture);
            }
        }
        
        public static string AnAudienceCanBeDefinedUsingSelectionRuleOrAnAudience {
            get {
                return ResourceManager.GetString("AnAudienceCanBeDefinedUsingSelectionRuleOrAnAudience", resourceCulture);
            }
        }
        
        public static string AnAudienceSnapshotWithThisNameAlreadyExists {
            get {
                return ResourceManager.GetString("AnAudienceSnapshotWithThisNameAlreadyExists", resourceCulture);
            }
        }
        
        public static string AnAudienceUsesConnectedSequenceOfBlocksToIdentifyContactsToBeTargeted {
            get {
                return ResourceManager.GetString("AnAudienceUsesConnectedSequenceOfBlocksToIdentifyContactsToBeTargeted", resourceCulture);
            }
        }
        
        public static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        public static string And0MoreValuesWithWithFormat {
            get {
                return ResourceManager.GetString("And0MoreValuesWithWithFormat", resourceCulture);
            }
        }
        
        public static string And1MoreValue {
            get {
                return ResourceManager.GetString("And1MoreValue", resourceCulture);
            }
        }
        
        public static string And1OtherItem {
            get {
                return ResourceManager.GetString("And1OtherItem", resourceCulture);
            }
        }
        
        public static string AndChannelsToUse {
            get {
                return ResourceManager.GetString("AndChannelsToUse", resourceCulture);
            }
        }
        
        public static string AndEndingAfter0EventWithWithFormat {
            get {
                return ResourceManager.GetString("AndEndingAfter0EventWithWithFormat", resourceCulture);
            }
        }
        
        public static string AndEndingAtWithWithWithFormat {
            get {
                return ResourceManager.GetString("AndEndingAtWithWithWithFormat", resourceCulture);
            }
        }
        
        public static string AndInUpperCase {
            get {
                return ResourceManager.GetString("AndInUpperCase", resourceCulture);
            }
        }
        
        public static string AndMoreValuesWithFormat {
            get {
                return ResourceManager.GetString("AndMoreValuesWithFormat", resourceCulture);
            }
        }
        
        public static string AndMoreWithFormat {
            get {
                return ResourceManager.GetString("AndMoreWithFormat", resourceCulture);
            }
        }
        
        public static string AndOptionallyRefineIt {
            get {
                return ResourceManager.GetString("AndOptionallyRefineIt", resourceCulture);
            }
        }
        
        public static string AndOtherItemsWithWithFormat {
            get {
                return ResourceManager.GetString("AndOtherItemsWithWithFormat", resourceCulture);
            }
        }
        
        public static string AndRanFor {
            get {
                return ResourceManager.GetString("AndRanFor", resourceCulture);
            }
        }
        
        public static string AndroidOverride {
            get {
                return ResourceManager.GetString("AndroidOverride", resourceCulture);
            }
        }
        
        public static string AndRunningIn {
            get {
                return ResourceManager.GetString("AndRunningIn", resourceCulture);
            }
        }
        
        public static string AndWithColon {
            get {
                return ResourceManager.GetString("AndWithColon", resourceCulture);
            }
        }
        
        public static string AnEmailOfferRequiresSomeBasicConfigurationBeforeItCanBeSent {
            get {
                return ResourceManager.GetString("AnEmailOfferRequiresSomeBasicConfigurationBeforeItCanBeSent", resourceCulture);
            }
        }
        
        public static string AnEmbeddedRuleUseCurrentVersionAndDontMaintainALink {
            get {
                return ResourceManager.GetString("AnEmbeddedRuleUseCurrentVersionAndDontMaintainALink", resourceCulture);
            }
        }
        
        public static string AnErrorHasOccurredWhileAttemptingToResetYourPassword {
            get {
                return ResourceManager.GetString("AnErrorHasOccurredWhileAttemptingToResetYourPassword", resourceCulture);
            }
        }
        
        public static string AnErrorHasOccurredWhileUsingApplicationAndItNeedsToBeShutDown {
            get {
                return ResourceManager.GetString("AnErrorHasOccurredWhileUsingApplicationAndItNeedsToBeShutDown", resourceCulture);
            }
        }
        
        public static string AnErrorHasOccurredWhileUsingApplicationAndItNeedsToBeShutDownUnfortunatelyNoErrorInformationWasProvided {
            get {
                return ResourceManager.GetString("AnErrorHasOccurredWhileUsingApplicationAndItNeedsToBeShutDownUnfortunatelyNoErrorInf" +
                        "ormationWasProvided", resourceCulture);
            }
        }
        
        public static string AnErrorLogFileHasBeenGenerated {
            get {
                return ResourceManager.GetString("AnErrorLogFileHasBeenGenerated", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileAttemptingToResetPassword {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileAttemptingToResetPassword", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileCopyingErrorDetailsToClipboard {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileCopyingErrorDetailsToClipboard", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileDownloadingUpdates {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileDownloadingUpdates", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileHandlingCancellationOfUpdates {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileHandlingCancellationOfUpdates", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileLoadingApplication {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileLoadingApplication", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileLoadingPlanOrInteraction {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileLoadingPlanOrInteraction", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileNavigatingToUrlProvided {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileNavigatingToUrlProvided", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileOpeningSupportPage {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileOpeningSupportPage", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileShowingPasswordResetForm {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileShowingPasswordResetForm", resourceCulture);
            }
        }
        
        public static string AnErrorOccurredWhileUpdatingTheListOfWhatSNewItems {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileUpdatingTheListOfWhatSNewItems", resourceCulture);
            }
        }
        
        public static string AnErrorWasEncounteredLoadingPageOfResults {
            get {
                return ResourceManager.GetString("AnErrorWasEncounteredLoadingPageOfResults", resourceCulture);
            }
        }
        
        public static string AnErrorWasEncounteredLoadingResults {
            get {
                return ResourceManager.GetString("AnErrorWasEncounteredLoadingResults", resourceCulture);
            }
        }
        
        public static string AnotherAssetIsGeneratingThumbnails {
            get {
                return ResourceManager.GetString("AnotherAssetIsGeneratingThumbnails", resourceCulture);
            }
        }
        
        public static string AnotherLandingPageIsGeneratingThumbnails {
            get {
                return ResourceManager.GetString("AnotherLandingPageIsGeneratingThumbnails", resourceCulture);
            }
        }
        
        public static string AnUnexpectedErrorOccurredWhileAnalyzingTheFile {
            get {
                return ResourceManager.GetString("AnUnexpectedErrorOccurredWhileAnalyzingTheFile", resourceCulture);
            }
        }
        
        public static string AnUnexpectedErrorOccurredWhileAnalyzingTheFileCheckTheLogForDetails {
            get {
                return ResourceManager.GetString("AnUnexpectedErrorOccurredWhileAnalyzingTheFileCheckTheLogForDetails", resourceCulture);
            }
        }
        
        public static string AnUnexpectedErrorOccurredWhileLoadingTheFilePreview {
            get {
                return ResourceManager.GetString("AnUnexpectedErrorOccurredWhileLoadingTheFilePreview", resourceCulture);
            }
        }
        
        public static string Any {
            get {
                return ResourceManager.GetString("Any", resourceCulture);
            }
        }
        
        public static string AnyChangesMadeToFieldListWillBeLostAfterReAnalysis {
            get {
                return ResourceManager.GetString("AnyChangesMadeToFieldListWillBeLostAfterReAnalysis", resourceCulture);
            }
        }
        
        public static string AnyChannel {
            get {
                return ResourceManager.GetString("AnyChannel", resourceCulture);
            }
        }
        
        public static string AnyCheckedAlertsWillBeSentToWithWithFormat {
            get {
                return ResourceManager.GetString("AnyCheckedAlertsWillBeSentToWithWithFormat", resourceCulture);
            }
        }
        
        public static string AnyFileChooseFileToFilterJobs {
            get {
                return ResourceManager.GetString("AnyFileChooseFileToFilterJobs", resourceCulture);
            }
        }
        
        public static string AnyFileType {
            get {
                return ResourceManager.GetString("AnyFileType", resourceCulture);
            }
        }
        
        public static string AnyGoalDrivenAssetsOnThisLandingPageCanBeOptimizedToASpecificGoal {
            get {
                return ResourceManager.GetString("AnyGoalDrivenAssetsOnThisLandingPageCanBeOptimizedToASpecificGoal", resourceCulture);
            }
        }
        
        public static string AnyMessageInListBelow {
            get {
                return ResourceManager.GetString("AnyMessageInListBelow", resourceCulture);
            }
        }
        
        public static string AnyModelType {
            get {
                return ResourceManager.GetString("AnyModelType", resourceCulture);
            }
        }
        
        public static string AnyNumberOfTimes {
            get {
                return ResourceManager.GetString("AnyNumberOfTimes", resourceCulture);
            }
        }
        
        public static string AnyOneOfSelectedActivitiesHasBegun {
            get {
                return ResourceManager.GetString("AnyOneOfSelectedActivitiesHasBegun", resourceCulture);
            }
        }
        
        public static string AnyOneOfSelectedActivitiesHaveCompleted {
            get {
                return ResourceManager.GetString("AnyOneOfSelectedActivitiesHaveCompleted", resourceCulture);
            }
        }
        
        public static string AnyOneOfSelectedItemsCompletes {
            get {
                return ResourceManager.GetString("AnyOneOfSelectedItemsCompletes", resourceCulture);
            }
        }
        
        public static string AnyOneOfSelectedItemsStartsPlaying {
            get {
                return ResourceManager.GetString("AnyOneOfSelectedItemsStartsPlaying", resourceCulture);
            }
        }
        
        public static string AnyOtherActivitiesYouUndertakeFromTimeToTime {
            get {
                return ResourceManager.GetString("AnyOtherActivitiesYouUndertakeFromTimeToTime", resourceCulture);
            }
        }
        
        public static string AnyOutboundState {
            get {
                return ResourceManager.GetString("AnyOutboundState", resourceCulture);
            }
        }
        
        public static string AnySize {
            get {
                return ResourceManager.GetString("AnySize", resourceCulture);
            }
        }
        
        public static string AnyValidFileType {
            get {
                return ResourceManager.GetString("AnyValidFileType", resourceCulture);
            }
        }
        
        public static string AnyValue {
            get {
                return ResourceManager.GetString("AnyValue", resourceCulture);
            }
        }
        
        public static string ApiAndJavascriptMethodsWithColon {
            get {
                return ResourceManager.GetString("ApiAndJavascriptMethodsWithColon", resourceCulture);
            }
        }
        
        public static string AppendsDataToAnyPreviousExtractFilesOnNetworkShare {
            get {
                return ResourceManager.GetString("AppendsDataToAnyPreviousExtractFilesOnNetworkShare", resourceCulture);
            }
        }
        
        public static string AppendToExistingValues {
            get {
                return ResourceManager.GetString("AppendToExistingValues", resourceCulture);
            }
        }
        
        public static string AppendToExistingWithColon {
            get {
                return ResourceManager.GetString("AppendToExistingWithColon", resourceCulture);
            }
        }
        
        public static string AppleIOSOverride {
            get {
                return ResourceManager.GetString("AppleIOSOverride", resourceCulture);
            }
        }
        
        public static string ApplicationPoolNameWithColon {
            get {
                return ResourceManager.GetString("ApplicationPoolNameWithColon", resourceCulture);
            }
        }
        
        public static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        public static string ApplyAllSeedsToEachSegmentWillResultInDuplicates {
            get {
                return ResourceManager.GetString("ApplyAllSeedsToEachSegmentWillResultInDuplicates", resourceCulture);
            }
        }
        
        public static string ApplyChanges {
            get {
                return ResourceManager.GetString("ApplyChanges", resourceCulture);
            }
        }
        
        public static string ApplyChangesAndClose {
            get {
                return ResourceManager.GetString("ApplyChangesAndClose", resourceCulture);
            }
        }
        
        public static string ApplyFilter {
            get {
                return ResourceManager.GetString("ApplyFilter", resourceCulture);
            }
        }
        
        public static string ApplyFilterWithColon {
            get {
                return ResourceManager.GetString("ApplyFilterWithColon", resourceCulture);
            }
        }
        
        public static string ApplyFollowingSeedGroupsAcrossAllSegmentsWithColon {
            get {
                return ResourceManager.GetString("ApplyFollowingSeedGroupsAcrossAllSegmentsWithColon", resourceCulture);
            }
        }
        
        public static string ApplyLicense {
            get {
                return ResourceManager.GetString("ApplyLicense", resourceCulture);
            }
        }
        
        public static string ApplyMessageAllocationCap {
            get {
                return ResourceManager.GetString("ApplyMessageAllocationCap", resourceCulture);
            }
        }
        
        public static string ApplyPageTemplate {
            get {
                return ResourceManager.GetString("ApplyPageTemplate", resourceCulture);
            }
        }
        
        public static string ApplyResonanceLicense {
            get {
                return ResourceManager.GetString("ApplyResonanceLicense", resourceCulture);
            }
        }
        
        public static string ApplySeedsToSelectedSegmentsBelowWithColon {
            get {
                return ResourceManager.GetString("ApplySeedsToSelectedSegmentsBelowWithColon", resourceCulture);
            }
        }
        
        public static string ApplySelectedPageTemplate {
            get {
                return ResourceManager.GetString("ApplySelectedPageTemplate", resourceCulture);
            }
        }
        
        public static string ApplySelectedTagsFile {
            get {
                return ResourceManager.GetString("ApplySelectedTagsFile", resourceCulture);
            }
        }
        
        public static string ApplySpecificHtmlStylesWithColon {
            get {
                return ResourceManager.GetString("ApplySpecificHtmlStylesWithColon", resourceCulture);
            }
        }
        
        public static string ApplyTestDataForTakingScreenshots {
            get {
                return ResourceManager.GetString("ApplyTestDataForTakingScreenshots", resourceCulture);
            }
        }
        
        public static string ApprovalDenied {
            get {
                return ResourceManager.GetString("ApprovalDenied", resourceCulture);
            }
        }
        
        public static string ApprovalDeniedPreviousVersionApproved {
            get {
                return ResourceManager.GetString("ApprovalDeniedPreviousVersionApproved", resourceCulture);
            }
        }
        
        public static string ApprovalDetails {
            get {
                return ResourceManager.GetString("ApprovalDetails", resourceCulture);
            }
        }
        
        public static string ApprovalProcessUsedToPerformApprovalsOnThisFileType {
            get {
                return ResourceManager.GetString("ApprovalProcessUsedToPerformApprovalsOnThisFileType", resourceCulture);
            }
        }
        
        public static string ApprovalRequestedBy {
            get {
                return ResourceManager.GetString("ApprovalRequestedBy", resourceCulture);
            }
        }
        
        public static string ApprovalRequired {
            get {
                return ResourceManager.GetString("ApprovalRequired", resourceCulture);
            }
        }
        
        public static string ApprovalStates {
            get {
                return ResourceManager.GetString("ApprovalStates", resourceCulture);
            }
        }
        
        public static string ApprovalStatus {
            get {
                return ResourceManager.GetString("ApprovalStatus", resourceCulture);
            }
        }
        
        public static string ApprovalSummaries {
            get {
                return ResourceManager.GetString("ApprovalSummaries", resourceCulture);
            }
        }
        
        public static string ApprovalSummary {
            get {
                return ResourceManager.GetString("ApprovalSummary", resourceCulture);
            }
        }
        
        public static string ApprovalSummaryOperationsPage {
            get {
                return ResourceManager.GetString("ApprovalSummaryOperationsPage", resourceCulture);
            }
        }
        
        public static string ApprovalType {
            get {
                return ResourceManager.GetString("ApprovalType", resourceCulture);
            }
        }
        
        public static string ApprovalTypeWithColon {
            get {
                return ResourceManager.GetString("ApprovalTypeWithColon", resourceCulture);
            }
        }
        
        public static string Approve {
            get {
                return ResourceManager.GetString("Approve", resourceCulture);
            }
        }
        
        public static string Approved {
            get {
                return ResourceManager.GetString("Approved", resourceCulture);
            }
        }
        
        public static string ApproveFile {
            get {
                return ResourceManager.GetString("ApproveFile", resourceCulture);
            }
        }
        
        public static string ApproveThisFile {
            get {
                return ResourceManager.GetString("ApproveThisFile", resourceCulture);
            }
        }
        
        public static string AquaSlice {
            get {
                return ResourceManager.GetString("AquaSlice", resourceCulture);
            }
        }
        
        public static string Arctic {
            get {
                return ResourceManager.GetString("Arctic", resourceCulture);
            }
        }
        
        public static string ArcticReverse {
            get {
                return ResourceManager.GetString("ArcticReverse", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantDropAssociatedTable {
            get {
                return ResourceManager.GetString("AreYouSureYouWantDropAssociatedTable", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToActivateAllTheEngagementActivitiesThatCanCurrentlyBeActivatedInProductionMode {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToActivateAllTheEngagementActivitiesThatCanCurrentlyBeActivatedInPro" +
                        "ductionMode", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToActivateAllWorkflowsThatCanCurrentlyBeActivatedInProductionMode {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToActivateAllWorkflowsThatCanCurrentlyBeActivatedInProductionMode", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToActivateEngagementActivityInProductionModeWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToActivateEngagementActivityInProductionModeWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToActivateTheFollowingWorkflowSInProductionMode {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToActivateTheFollowingWorkflowSInProductionMode", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToActivateWorkflowInProductionModeWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToActivateWorkflowInProductionModeWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToApplyPageLayoutanyContentYouHaveCreatedWillBeLost {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToApplyPageLayoutanyContentYouHaveCreatedWillBeLost", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToClearAllContactKeys {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToClearAllContactKeys", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToClearAllWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToClearAllWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToClearCurrentDatabasesAttributeCounts {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToClearCurrentDatabasesAttributeCounts", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToCopyAllOverridesFromToForWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCopyAllOverridesFromToForWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToCopyOverridesInEveryViewFromToWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToCopyOverridesInEveryViewFromToWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteAllOfCurrentOffersStagedContent {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteAllOfCurrentOffersStagedContent", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteAndAllItsDependentPlansAndInteractions {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteAndAllItsDependentPlansAndInteractions", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteAndAllItsDependentPlansAndInteractionsWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteAndAllItsDependentPlansAndInteractionsWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteAndAllOfItsSubFoldersWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteAndAllOfItsSubFoldersWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedItemSfilesWillBeMovedToRecycleBinAndEmptyFoldersWillBePermanentlyDeleted {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedItemSfilesWillBeMovedToRecycleBinAndEmptyFoldersWill" +
                        "BePermanentlyDeleted", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedPulse {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedPulse", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedUser {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedUser", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedUserFromTheCluster {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedUserFromTheCluster", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedUserFromTheTenant {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedUserFromTheTenant", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteSelectedUserGroups {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteSelectedUserGroups", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDeleteWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDeleteWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToDropAssociatedTable {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToDropAssociatedTable", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToMakeThisHierarchyAllowMetricOverridesifYouClickOkHierarchyWillLoseAnyOverriddenMetricsWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToMakeThisHierarchyAllowMetricOverridesifYouClickOkHierarchyWillLoseA" +
                        "nyOverriddenMetricsWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToPerfomInboxDeliveryTest {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPerfomInboxDeliveryTest", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToPermanentlyDelete01SInRecycleBinWithWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPermanentlyDelete01SInRecycleBinWithWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToPermanentlyDeleteSelectedItemSFromRecycleBin {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPermanentlyDeleteSelectedItemSFromRecycleBin", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToPropagateAllGroupPermissionsToAllDescendentFoldersOfThisFoldernoteThisActionCannotBeUndone {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPropagateAllGroupPermissionsToAllDescendentFoldersOfThisFoldernoteT" +
                        "hisActionCannotBeUndone", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToPropagateCurrentGroupPermissionsToAllDescendentFoldersOfThisFoldernoteThisActionCannotBeUndone {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToPropagateCurrentGroupPermissionsToAllDescendentFoldersOfThisFolderno" +
                        "teThisActionCannotBeUndone", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToReactivateEngagementActivitywarningDoingSoWillCauseAllActivitiesIncludingThoseThatHavePreviouslyCompletedToBeExecutedAgainWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToReactivateEngagementActivitywarningDoingSoWillCauseAllActivitiesIn" +
                        "cludingThoseThatHavePreviouslyCompletedToBeExecutedAgainWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToReactivateTheFollowingWorkflowS {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToReactivateTheFollowingWorkflowS", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToReactivateWorkflow {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToReactivateWorkflow", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRefreshJoinsFromDataWarehouse {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRefreshJoinsFromDataWarehouse", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRefreshJoinsFromSelectedDatabase {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRefreshJoinsFromSelectedDatabase", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRefreshValuesAndCountsanyUnsavedTranslationsWillBeLost {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRefreshValuesAndCountsanyUnsavedTranslationsWillBeLost", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveAllDefinedMetricsInThisHierarchy {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveAllDefinedMetricsInThisHierarchy", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveFulfillmentDefinitionOverrideWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveFulfillmentDefinitionOverrideWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveFulfillmentDefinitionWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveFulfillmentDefinitionWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveFulfillmentStateFlowWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveFulfillmentStateFlowWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveHeader {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveHeader", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveHierarchyWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveHierarchyWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveLinkBetween0AndThisWikiPageWithWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveLinkBetween0AndThisWikiPageWithWithFormat", resourceCulture);
            }
        }
        
        public static string AreYouSureYouWantToRemoveLinkToNodeWithFormat {
            get {
                return ResourceManager.GetString("AreYouSureYouWantToRemoveLinkToNodeWithFormat", resourceCulture);
            }
        }
    }
}
