namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {

        public static string PleaseSelectAtLeastOneChannelToSendTestSmsMessageAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneChannelToSendTestSmsMessageAndTryAgain", resourceCulture);
            }
        }

        public static string PleaseSelectAtLeastOneFileOrFolderToExport {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneFileOrFolderToExport", resourceCulture);
            }
        }

        public static string PleaseSelectAtLeastOneFileToCopy {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneFileToCopy", resourceCulture);
            }
        }

        public static string PleaseSelectAtLeastOneFileToImport {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneFileToImport", resourceCulture);
            }
        }

        public static string PleaseSelectAtLeastOneSeedGroupToSendTestSmsMessageToAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneSeedGroupToSendTestSmsMessageToAndTryAgain", resourceCulture);
            }
        }

        public static string PleaseSelectAtLeastOneSeedGroupToWhichToSendTestEmailMessagesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneSeedGroupToWhichToSendTestEmailMessagesAndTryAgain", resourceCulture);
            }
        }

        public static string PleaseSelectAWorkflowFoundationManagerToSearchInstances {
            get {
                return ResourceManager.GetString("PleaseSelectAWorkflowFoundationManagerToSearchInstances", resourceCulture);
            }
        }

        public static string PleaseSelectEitherOrganizationOrANodeInHierarchy {
            get {
                return ResourceManager.GetString("PleaseSelectEitherOrganizationOrANodeInHierarchy", resourceCulture);
            }
        }

        public static string PleaseSelectItemToViewAdditionalProperties {
            get {
                return ResourceManager.GetString("PleaseSelectItemToViewAdditionalProperties", resourceCulture);
            }
        }

        public static string PleaseSelectMetadataAttributeListToSpecifyMetadataAttributeValuesForThisFile {
            get {
                return ResourceManager.GetString("PleaseSelectMetadataAttributeListToSpecifyMetadataAttributeValuesForThisFile", resourceCulture);
            }
        }

        public static string PleaseSelectMetadataAttributeListToSpecifyMetadataAttributeValuesForThisListAsset {
            get {
                return ResourceManager.GetString("PleaseSelectMetadataAttributeListToSpecifyMetadataAttributeValuesForThisListAsset", resourceCulture);
            }
        }

        public static string PleaseSelectMetadataAttributeListToSpecifyMetadataAttributeValuesForThisMessageSlot {
            get {
                return ResourceManager.GetString("PleaseSelectMetadataAttributeListToSpecifyMetadataAttributeValuesForThisMessageSlot", resourceCulture);
            }
        }

        public static string PleaseSelectParameterAttributeListToSpecifyParameterAttributeValuesForThisAudience {
            get {
                return ResourceManager.GetString("PleaseSelectParameterAttributeListToSpecifyParameterAttributeValuesForThisAudience", resourceCulture);
            }
        }

        public static string PleaseSelectSingleUserGroupAboveToViewItsassignedPermissions {
            get {
                return ResourceManager.GetString("PleaseSelectSingleUserGroupAboveToViewItsassignedPermissions", resourceCulture);
            }
        }

        public static string PleaseUpgradeThisNode {
            get {
                return ResourceManager.GetString("PleaseUpgradeThisNode", resourceCulture);
            }
        }

        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentAudienceInstanceSearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentAudienceInstanceSearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentAuditLogSearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentAuditLogSearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentExcelOperationCompletesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentExcelOperationCompletesAndTryAgain", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentFileApprovalSummarySearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentFileApprovalSummarySearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentImportCompletesBeforeTryingAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentImportCompletesBeforeTryingAgain", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentInstanceSearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentInstanceSearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentOperationCompletesBeforeRunningTheseSystemTasks {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentOperationCompletesBeforeRunningTheseSystemTasks", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentOperationCompletesBeforeRunningThisSystemTask {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentOperationCompletesBeforeRunningThisSystemTask", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentOperationCompletesBeforeSavingAudienceSnapshots {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentOperationCompletesBeforeSavingAudienceSnapshots", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentOperationCompletesBeforeSavingSystemTasks {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentOperationCompletesBeforeSavingSystemTasks", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentRefreshCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentRefreshCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentSearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentSearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentSystemHealthAndTasksRefreshCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentSystemHealthAndTasksRefreshCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentWorkflowInstanceSearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentWorkflowInstanceSearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilCurrentWorkflowSummarySearchCompletes {
            get {
                return ResourceManager.GetString("PleaseWaitUntilCurrentWorkflowSummarySearchCompletes", resourceCulture);
            }
        }

        public static string PleaseWaitUntilSearchHasCompletedBeforeSendingTestEmails {
            get {
                return ResourceManager.GetString("PleaseWaitUntilSearchHasCompletedBeforeSendingTestEmails", resourceCulture);
            }
        }

        public static string PleaseWaitUntilTheCurrentOperationHasCompletedBeforeTryingAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheCurrentOperationHasCompletedBeforeTryingAgain", resourceCulture);
            }
        }

        public static string PleaseWaitUntilThumbnailsHaveBeenGeneratedAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilThumbnailsHaveBeenGeneratedAndTryAgain", resourceCulture);
            }
        }

        public static string PleaseWaitWhileAConnectionToServerIsReEstablishedAttemptOfWithFormat {
            get {
                return ResourceManager.GetString("PleaseWaitWhileAConnectionToServerIsReEstablishedAttemptOfWithFormat", resourceCulture);
            }
        }

        public static string PleaseWaitWhileTheLatestUpdatesAreInstalled {
            get {
                return ResourceManager.GetString("PleaseWaitWhileTheLatestUpdatesAreInstalled", resourceCulture);
            }
        }

        public static string Plugin {
            get {
                return ResourceManager.GetString("Plugin", resourceCulture);
            }
        }

        public static string PluginIsAPredecisionWithQuestionMark {
            get {
                return ResourceManager.GetString("PluginIsAPredecisionWithQuestionMark", resourceCulture);
            }
        }

        public static string Plugins {
            get {
                return ResourceManager.GetString("Plugins", resourceCulture);
            }
        }

        public static string PluginsFolderWithColon {
            get {
                return ResourceManager.GetString("PluginsFolderWithColon", resourceCulture);
            }
        }

        public static string PluginWithColon {
            get {
                return ResourceManager.GetString("PluginWithColon", resourceCulture);
            }
        }

        public static string PM {
            get {
                return ResourceManager.GetString("PM", resourceCulture);
            }
        }

        public static string PollingEveryWithFormat {
            get {
                return ResourceManager.GetString("PollingEveryWithFormat", resourceCulture);
            }
        }

        public static string PopulateSelectedGroupsPermissionsToAllChildFolderstoWhichyouHaveFullControlAccess {
            get {
                return ResourceManager.GetString("PopulateSelectedGroupsPermissionsToAllChildFolderstoWhichyouHaveFullControlAccess", resourceCulture);
            }
        }

        public static string PortNumberWithColon {
            get {
                return ResourceManager.GetString("PortNumberWithColon", resourceCulture);
            }
        }

        public static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }

        public static string Positive {
            get {
                return ResourceManager.GetString("Positive", resourceCulture);
            }
        }

        public static string PositiveState {
            get {
                return ResourceManager.GetString("PositiveState", resourceCulture);
            }
        }

        public static string PostActivity {
            get {
                return ResourceManager.GetString("PostActivity", resourceCulture);
            }
        }

        public static string PostExecutionWithColon {
            get {
                return ResourceManager.GetString("PostExecutionWithColon", resourceCulture);
            }
        }

        public static string PostingPulse {
            get {
                return ResourceManager.GetString("PostingPulse", resourceCulture);
            }
        }

        public static string PostInitialLoadWithColon {
            get {
                return ResourceManager.GetString("PostInitialLoadWithColon", resourceCulture);
            }
        }

        public static string PostNewPulse {
            get {
                return ResourceManager.GetString("PostNewPulse", resourceCulture);
            }
        }

        public static string PoweredByAccuweather {
            get {
                return ResourceManager.GetString("PoweredByAccuweather", resourceCulture);
            }
        }

        public static string PreBuilt {
            get {
                return ResourceManager.GetString("PreBuilt", resourceCulture);
            }
        }

        public static string PredecisionFilterTypeWithColon {
            get {
                return ResourceManager.GetString("PredecisionFilterTypeWithColon", resourceCulture);
            }
        }

        public static string PredefinedValues {
            get {
                return ResourceManager.GetString("PredefinedValues", resourceCulture);
            }
        }

        public static string Preferences {
            get {
                return ResourceManager.GetString("Preferences", resourceCulture);
            }
        }

        public static string PreparingFileUpload {
            get {
                return ResourceManager.GetString("PreparingFileUpload", resourceCulture);
            }
        }

        public static string PreReleaseVersionWithFormat {
            get {
                return ResourceManager.GetString("PreReleaseVersionWithFormat", resourceCulture);
            }
        }

        public static string PreventAutomaticChannelEnforcedHtmlManipulation {
            get {
                return ResourceManager.GetString("PreventAutomaticChannelEnforcedHtmlManipulation", resourceCulture);
            }
        }

        public static string PreventHtmlTransformsWithColon {
            get {
                return ResourceManager.GetString("PreventHtmlTransformsWithColon", resourceCulture);
            }
        }

        public static string PreventsNortaliaBuildingHtmlDocumentAndInsteadUsesRawHtmlProvided {
            get {
                return ResourceManager.GetString("PreventsNortaliaBuildingHtmlDocumentAndInsteadUsesRawHtmlProvided", resourceCulture);
            }
        }

        public static string PreventsTrackingOfLinkClicksOnThisPage {
            get {
                return ResourceManager.GetString("PreventsTrackingOfLinkClicksOnThisPage", resourceCulture);
            }
        }

        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }

        public static string PreviewAndConfigureParts {
            get {
                return ResourceManager.GetString("PreviewAndConfigureParts", resourceCulture);
            }
        }

        public static string PreviewAndDefine {
            get {
                return ResourceManager.GetString("PreviewAndDefine", resourceCulture);
            }
        }

        public static string PreviewByRecipientWithEllipsis {
            get {
                return ResourceManager.GetString("PreviewByRecipientWithEllipsis", resourceCulture);
            }
        }

        public static string PreviewCannotBePerformedIfTheDataProjectIsRunning {
            get {
                return ResourceManager.GetString("PreviewCannotBePerformedIfTheDataProjectIsRunning", resourceCulture);
            }
        }

        public static string PreviewDashEmailDeliveryMethod {
            get {
                return ResourceManager.GetString("PreviewDashEmailDeliveryMethod", resourceCulture);
            }
        }

        public static string PreviewFileToConfirmColumnBreaksAndThenReAnalyze {
            get {
                return ResourceManager.GetString("PreviewFileToConfirmColumnBreaksAndThenReAnalyze", resourceCulture);
            }
        }

        public static string PreviewHtmlDynamicContent {
            get {
                return ResourceManager.GetString("PreviewHtmlDynamicContent", resourceCulture);
            }
        }

        public static string PreviewLandingPageDynamicContent {
            get {
                return ResourceManager.GetString("PreviewLandingPageDynamicContent", resourceCulture);
            }
        }

        public static string PreviewOfferByRecipient {
            get {
                return ResourceManager.GetString("PreviewOfferByRecipient", resourceCulture);
            }
        }

        public static string PreviewParameters {
            get {
                return ResourceManager.GetString("PreviewParameters", resourceCulture);
            }
        }

        public static string PreviewRequiresValidDataProject {
            get {
                return ResourceManager.GetString("PreviewRequiresValidDataProject", resourceCulture);
            }
        }

        public static string PreviewsEmailOfferForKey {
            get {
                return ResourceManager.GetString("PreviewsEmailOfferForKey", resourceCulture);
            }
        }

        public static string PreviewSmsDynamicContent {
            get {
                return ResourceManager.GetString("PreviewSmsDynamicContent", resourceCulture);
            }
        }

        public static string PreviewTextDynamicContent {
            get {
                return ResourceManager.GetString("PreviewTextDynamicContent", resourceCulture);
            }
        }

        public static string PreviewThisEmailOfferByChoosingARecipient {
            get {
                return ResourceManager.GetString("PreviewThisEmailOfferByChoosingARecipient", resourceCulture);
            }
        }

        public static string PreviewWithEllipsis {
            get {
                return ResourceManager.GetString("PreviewWithEllipsis", resourceCulture);
            }
        }

        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }

        public static string PreviousPage {
            get {
                return ResourceManager.GetString("PreviousPage", resourceCulture);
            }
        }

        public static string PreviousVersionEnabled {
            get {
                return ResourceManager.GetString("PreviousVersionEnabled", resourceCulture);
            }
        }

        public static string PrimaryKey {
            get {
                return ResourceManager.GetString("PrimaryKey", resourceCulture);
            }
        }

        public static string PrimaryKeyWithColon {
            get {
                return ResourceManager.GetString("PrimaryKeyWithColon", resourceCulture);
            }
        }

        public static string PrimaryKeywordWithColon {
            get {
                return ResourceManager.GetString("PrimaryKeywordWithColon", resourceCulture);
            }
        }

        public static string ProceedWithFileApprovalRequest {
            get {
                return ResourceManager.GetString("ProceedWithFileApprovalRequest", resourceCulture);
            }
        }

        public static string ProceedWithRevokingFileApprovalRequest {
            get {
                return ResourceManager.GetString("ProceedWithRevokingFileApprovalRequest", resourceCulture);
            }
        }

        public static string Process {
            get {
                return ResourceManager.GetString("Process", resourceCulture);
            }
        }

        public static string ProcessedWithColon {
            get {
                return ResourceManager.GetString("ProcessedWithColon", resourceCulture);
            }
        }

        public static string ProcessName {
            get {
                return ResourceManager.GetString("ProcessName", resourceCulture);
            }
        }

        public static string ProduceAnExportForSelectedSelectionRule {
            get {
                return ResourceManager.GetString("ProduceAnExportForSelectedSelectionRule", resourceCulture);
            }
        }

        public static string ProduceBackfillFilesWithColon {
            get {
                return ResourceManager.GetString("ProduceBackfillFilesWithColon", resourceCulture);
            }
        }

        public static string ProduceInTestModeWithColon {
            get {
                return ResourceManager.GetString("ProduceInTestModeWithColon", resourceCulture);
            }
        }

        public static string ProduceValidationFilesWithColon {
            get {
                return ResourceManager.GetString("ProduceValidationFilesWithColon", resourceCulture);
            }
        }

        public static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }

        public static string Production {
            get {
                return ResourceManager.GetString("Production", resourceCulture);
            }
        }

        public static string ProductionIndexPageCopiedToClipboard {
            get {
                return ResourceManager.GetString("ProductionIndexPageCopiedToClipboard", resourceCulture);
            }
        }

        public static string ProductionMode {
            get {
                return ResourceManager.GetString("ProductionMode", resourceCulture);
            }
        }

        public static string ProductionOnly {
            get {
                return ResourceManager.GetString("ProductionOnly", resourceCulture);
            }
        }

        public static string ProductionPageUrlWithColon {
            get {
                return ResourceManager.GetString("ProductionPageUrlWithColon", resourceCulture);
            }
        }

        public static string ProductionSuppressionOptions {
            get {
                return ResourceManager.GetString("ProductionSuppressionOptions", resourceCulture);
            }
        }

        public static string Products {
            get {
                return ResourceManager.GetString("Products", resourceCulture);
            }
        }

        public static string ProductsWithParentheses {
            get {
                return ResourceManager.GetString("ProductsWithParentheses", resourceCulture);
            }
        }

        public static string ProductUpdates {
            get {
                return ResourceManager.GetString("ProductUpdates", resourceCulture);
            }
        }

        public static string ProfileImageWithColon {
            get {
                return ResourceManager.GetString("ProfileImageWithColon", resourceCulture);
            }
        }

        public static string Progress {
            get {
                return ResourceManager.GetString("Progress", resourceCulture);
            }
        }

        public static string ProgressWithColon {
            get {
                return ResourceManager.GetString("ProgressWithColon", resourceCulture);
            }
        }

        public static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }

        public static string ProjectParameters {
            get {
                return ResourceManager.GetString("ProjectParameters", resourceCulture);
            }
        }

        public static string ProjectsThatAllowNortaliaToIntegrateWithPelnerexDataManagement {
            get {
                return ResourceManager.GetString("ProjectsThatAllowNortaliaToIntegrateWithPelnerexDataManagement", resourceCulture);
            }
        }

        public static string PromoteChannelExecutionPriority {
            get {
                return ResourceManager.GetString("PromoteChannelExecutionPriority", resourceCulture);
            }
        }

        public static string PromoteExecutionOrder {
            get {
                return ResourceManager.GetString("PromoteExecutionOrder", resourceCulture);
            }
        }

        public static string PromoteSelectedChannel {
            get {
                return ResourceManager.GetString("PromoteSelectedChannel", resourceCulture);
            }
        }

        public static string PromoteSelectedListAsset {
            get {
                return ResourceManager.GetString("PromoteSelectedListAsset", resourceCulture);
            }
        }

        public static string PromoteSelectedSamplingOrderAttribute {
            get {
                return ResourceManager.GetString("PromoteSelectedSamplingOrderAttribute", resourceCulture);
            }
        }

        public static string Proofing {
            get {
                return ResourceManager.GetString("Proofing", resourceCulture);
            }
        }

        public static string Propagate {
            get {
                return ResourceManager.GetString("Propagate", resourceCulture);
            }
        }

        public static string PropagateAllFolderPermissions {
            get {
                return ResourceManager.GetString("PropagateAllFolderPermissions", resourceCulture);
            }
        }

        public static string PropagateAllGroupPermissionsToAllChildFolderstoWhichyouHaveFullControlAccess {
            get {
                return ResourceManager.GetString("PropagateAllGroupPermissionsToAllChildFolderstoWhichyouHaveFullControlAccess", resourceCulture);
            }
        }

        public static string PropagateAllPermissions {
            get {
                return ResourceManager.GetString("PropagateAllPermissions", resourceCulture);
            }
        }

        public static string PropagateFolderPermissions {
            get {
                return ResourceManager.GetString("PropagateFolderPermissions", resourceCulture);
            }
        }

        public static string PropagatePermissions {
            get {
                return ResourceManager.GetString("PropagatePermissions", resourceCulture);
            }
        }

        public static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }

        public static string PropertiesList {
            get {
                return ResourceManager.GetString("PropertiesList", resourceCulture);
            }
        }

        public static string ProportionOfVisitorsWhoWillContinueToBeTestedAfterTestingPhaseNoteThatThisMayCauseWinningListAssetToChangeThroughTime {
            get {
                return ResourceManager.GetString("ProportionOfVisitorsWhoWillContinueToBeTestedAfterTestingPhaseNoteThatThisMayCauseWinning" +
                        "ListAssetToChangeThroughTime", resourceCulture);
            }
        }

        public static string ProvideDropOffCountsWithColon {
            get {
                return ResourceManager.GetString("ProvideDropOffCountsWithColon", resourceCulture);
            }
        }

        public static string ProvideNewNameForCurrentFileAndRetainExistingFile {
            get {
                return ResourceManager.GetString("ProvideNewNameForCurrentFileAndRetainExistingFile", resourceCulture);
            }
        }

        public static string ProvideQuickAccessToFilesAwaitingApproval {
            get {
                return ResourceManager.GetString("ProvideQuickAccessToFilesAwaitingApproval", resourceCulture);
            }
        }

        public static string ProviderName {
            get {
                return ResourceManager.GetString("ProviderName", resourceCulture);
            }
        }

        public static string ProviderType {
            get {
                return ResourceManager.GetString("ProviderType", resourceCulture);
            }
        }

        public static string ProvidesAccessToRPISInBuiltCollaborationTool {
            get {
                return ResourceManager.GetString("ProvidesAccessToRPISInBuiltCollaborationTool", resourceCulture);
            }
        }

        public static string ProvidesConnectionToThirdPartyAssetRepositories {
            get {
                return ResourceManager.GetString("ProvidesConnectionToThirdPartyAssetRepositories", resourceCulture);
            }
        }

        public static string ProvidesDropOffCountsForSelectionRule {
            get {
                return ResourceManager.GetString("ProvidesDropOffCountsForSelectionRule", resourceCulture);
            }
        }

        public static string ProvidesDropOffCountsForSelectionRuleWithFormat {
            get {
                return ResourceManager.GetString("ProvidesDropOffCountsForSelectionRuleWithFormat", resourceCulture);
            }
        }

        public static string ProvidesFrameworkForDescribingStagesOfEngagementFromInitialContactThroughCementingDialogueTowardsEstablishingLongTermRelationship {
            get {
                return ResourceManager.GetString("ProvidesFrameworkForDescribingStagesOfEngagementFromInitialContactThroughCementingDialogu" +
                        "eTowardsEstablishingLongTermRelationship", resourceCulture);
            }
        }

        public static string ProvidesServerSideRepresentationOfDataWarehouse {
            get {
                return ResourceManager.GetString("ProvidesServerSideRepresentationOfDataWarehouse", resourceCulture);
            }
        }

        public static string ProvidesSummaryReportForWorkflowInstanceWithFormat {
            get {
                return ResourceManager.GetString("ProvidesSummaryReportForWorkflowInstanceWithFormat", resourceCulture);
            }
        }

        public static string ProvidesUniqueIdsForPublishFoldersUsedInSitesInitializationScriptToDetermineDefaultContentUsedNoUrlParametersProvided {
            get {
                return ResourceManager.GetString("ProvidesUniqueIdsForPublishFoldersUsedInSitesInitializationScriptToDetermineDefaultConte" +
                        "ntUsedNoUrlParametersProvided", resourceCulture);
            }
        }

        public static string ProvideTestPageUrlAndPublishContentToGenerateIndexPage {
            get {
                return ResourceManager.GetString("ProvideTestPageUrlAndPublishContentToGenerateIndexPage", resourceCulture);
            }
        }

        public static string Public {
            get {
                return ResourceManager.GetString("Public", resourceCulture);
            }
        }

        public static string PubliclyAccessibleWithColon {
            get {
                return ResourceManager.GetString("PubliclyAccessibleWithColon", resourceCulture);
            }
        }

        public static string Publish {
            get {
                return ResourceManager.GetString("Publish", resourceCulture);
            }
        }

        public static string PublishCanceled {
            get {
                return ResourceManager.GetString("PublishCanceled", resourceCulture);
            }
        }

        public static string PublishContentAllTypesToAWebPublishSite {
            get {
                return ResourceManager.GetString("PublishContentAllTypesToAWebPublishSite", resourceCulture);
            }
        }

        public static string PublishContentTexthtmlOnlyToCache {
            get {
                return ResourceManager.GetString("PublishContentTexthtmlOnlyToCache", resourceCulture);
            }
        }

        public static string PublishContentToAWebPublishSite {
            get {
                return ResourceManager.GetString("PublishContentToAWebPublishSite", resourceCulture);
            }
        }

        public static string PublishContentToCache {
            get {
                return ResourceManager.GetString("PublishContentToCache", resourceCulture);
            }
        }

        public static string PublishContentToWebServer {
            get {
                return ResourceManager.GetString("PublishContentToWebServer", resourceCulture);
            }
        }

        public static string PublishContentWithColon {
            get {
                return ResourceManager.GetString("PublishContentWithColon", resourceCulture);
            }
        }

        public static string PublishDynamicAssetWithFormat {
            get {
                return ResourceManager.GetString("PublishDynamicAssetWithFormat", resourceCulture);
            }
        }

        public static string Published {
            get {
                return ResourceManager.GetString("Published", resourceCulture);
            }
        }

        public static string PublishedAt {
            get {
                return ResourceManager.GetString("PublishedAt", resourceCulture);
            }
        }

        public static string PublishedBy {
            get {
                return ResourceManager.GetString("PublishedBy", resourceCulture);
            }
        }

        public static string PublishedContent {
            get {
                return ResourceManager.GetString("PublishedContent", resourceCulture);
            }
        }

        public static string PublishedContentHasBeenRemovedFromWebServer {
            get {
                return ResourceManager.GetString("PublishedContentHasBeenRemovedFromWebServer", resourceCulture);
            }
        }

        public static string PublishedContentReport {
            get {
                return ResourceManager.GetString("PublishedContentReport", resourceCulture);
            }
        }

        public static string PublishedContentResults {
            get {
                return ResourceManager.GetString("PublishedContentResults", resourceCulture);
            }
        }

        public static string PublishedContentTracker {
            get {
                return ResourceManager.GetString("PublishedContentTracker", resourceCulture);
            }
        }

        public static string PublishedDate {
            get {
                return ResourceManager.GetString("PublishedDate", resourceCulture);
            }
        }

        public static string PublishedDetails {
            get {
                return ResourceManager.GetString("PublishedDetails", resourceCulture);
            }
        }

        public static string PublishedDetailsReport {
            get {
                return ResourceManager.GetString("PublishedDetailsReport", resourceCulture);
            }
        }

        public static string PublishedName {
            get {
                return ResourceManager.GetString("PublishedName", resourceCulture);
            }
        }

        public static string PublishedOnly {
            get {
                return ResourceManager.GetString("PublishedOnly", resourceCulture);
            }
        }

        public static string PublishedStatus {
            get {
                return ResourceManager.GetString("PublishedStatus", resourceCulture);
            }
        }

        public static string PublishedStatusOfContentIsNotAvailable {
            get {
                return ResourceManager.GetString("PublishedStatusOfContentIsNotAvailable", resourceCulture);
            }
        }

        public static string PublishedToFolder {
            get {
                return ResourceManager.GetString("PublishedToFolder", resourceCulture);
            }
        }

        public static string PublishedUrl {
            get {
                return ResourceManager.GetString("PublishedUrl", resourceCulture);
            }
        }

        public static string PublishEngagementGroupInboundRules {
            get {
                return ResourceManager.GetString("PublishEngagementGroupInboundRules", resourceCulture);
            }
        }

        public static string PublishEngagementGroupInboundRulesToTherealtimeCache {
            get {
                return ResourceManager.GetString("PublishEngagementGroupInboundRulesToTherealtimeCache", resourceCulture);
            }
        }

        public static string PublishEngagementGroupRules {
            get {
                return ResourceManager.GetString("PublishEngagementGroupRules", resourceCulture);
            }
        }

        public static string PublishEngagementGroupRulesForWithFormat {
            get {
                return ResourceManager.GetString("PublishEngagementGroupRulesForWithFormat", resourceCulture);
            }
        }

        public static string PublishesGoalDrivenAsset {
            get {
                return ResourceManager.GetString("PublishesGoalDrivenAsset", resourceCulture);
            }
        }

        public static string PublishesLandingPageToSelectedLocation {
            get {
                return ResourceManager.GetString("PublishesLandingPageToSelectedLocation", resourceCulture);
            }
        }

        public static string PublishesRealtimeDynamicAsset {
            get {
                return ResourceManager.GetString("PublishesRealtimeDynamicAsset", resourceCulture);
            }
        }

        public static string PublishesWebOfferToSelectedLocation {
            get {
                return ResourceManager.GetString("PublishesWebOfferToSelectedLocation", resourceCulture);
            }
        }

        public static string PublishForAnyPageAndForUseWithASeparateRemoteGoal {
            get {
                return ResourceManager.GetString("PublishForAnyPageAndForUseWithASeparateRemoteGoal", resourceCulture);
            }
        }

        public static string PublishForUseOnAnExternalPageWithAGoal {
            get {
                return ResourceManager.GetString("PublishForUseOnAnExternalPageWithAGoal", resourceCulture);
            }
        }

        public static string PublishGoalDrivenAsset {
            get {
                return ResourceManager.GetString("PublishGoalDrivenAsset", resourceCulture);
            }
        }

        public static string PublishGoalDrivenAssetValidation {
            get {
                return ResourceManager.GetString("PublishGoalDrivenAssetValidation", resourceCulture);
            }
        }

        public static string PublishGoalDrivenAssetWithFormat {
            get {
                return ResourceManager.GetString("PublishGoalDrivenAssetWithFormat", resourceCulture);
            }
        }

        public static string PublishInboundRules {
            get {
                return ResourceManager.GetString("PublishInboundRules", resourceCulture);
            }
        }

        public static string PublishingModeWithColon {
            get {
                return ResourceManager.GetString("PublishingModeWithColon", resourceCulture);
            }
        }

        public static string PublishLandingPage {
            get {
                return ResourceManager.GetString("PublishLandingPage", resourceCulture);
            }
        }
    }
}
