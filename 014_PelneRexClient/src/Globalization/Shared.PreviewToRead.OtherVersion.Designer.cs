namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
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
        
        public static string ProductionLicense {
            get {
                return ResourceManager.GetString("ProductionLicense", resourceCulture);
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
                return ResourceManager.GetString("ProvidesFrameworkForDescribingStagesOfEngagementFromInitialContactThroughCementingDialog" +
                        "ueTowardsEstablishingLongTermRelationship", resourceCulture);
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
                return ResourceManager.GetString("ProvidesUniqueIdsForPublishFoldersUsedInSitesInitializationScriptToDetermineDefaultConten" +
                        "tUsedNoUrlParametersProvided", resourceCulture);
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
        
        public static string PublishLandingPageValidation {
            get {
                return ResourceManager.GetString("PublishLandingPageValidation", resourceCulture);
            }
        }
        
        public static string PublishLandingPageWithEllipsis {
            get {
                return ResourceManager.GetString("PublishLandingPageWithEllipsis", resourceCulture);
            }
        }
        
        public static string PublishLandingPageWithFormat {
            get {
                return ResourceManager.GetString("PublishLandingPageWithFormat", resourceCulture);
            }
        }
        
        public static string PublishMethodWithColon {
            get {
                return ResourceManager.GetString("PublishMethodWithColon", resourceCulture);
            }
        }
        
        public static string PublishOnALandingPageWithAGoal {
            get {
                return ResourceManager.GetString("PublishOnALandingPageWithAGoal", resourceCulture);
            }
        }
        
        public static string PublishPage {
            get {
                return ResourceManager.GetString("PublishPage", resourceCulture);
            }
        }
        
        public static string PublishRealtimeDecisionRulesAndContentTexthtmlOnlyToCache {
            get {
                return ResourceManager.GetString("PublishRealtimeDecisionRulesAndContentTexthtmlOnlyToCache", resourceCulture);
            }
        }
        
        public static string PublishRealtimeDecisionRulesAndContentToCache {
            get {
                return ResourceManager.GetString("PublishRealtimeDecisionRulesAndContentToCache", resourceCulture);
            }
        }
        
        public static string PublishRealtimeDecisionRulesToCacheAndContentAllTypesToAWebPublishSite {
            get {
                return ResourceManager.GetString("PublishRealtimeDecisionRulesToCacheAndContentAllTypesToAWebPublishSite", resourceCulture);
            }
        }
        
        public static string PublishRealtimeDecisionRulesToCacheAndContentToAWebPublishSite {
            get {
                return ResourceManager.GetString("PublishRealtimeDecisionRulesToCacheAndContentToAWebPublishSite", resourceCulture);
            }
        }
        
        public static string PublishRealtimeDynamicAsset {
            get {
                return ResourceManager.GetString("PublishRealtimeDynamicAsset", resourceCulture);
            }
        }
        
        public static string PublishRealtimeDynamicAssetValidation {
            get {
                return ResourceManager.GetString("PublishRealtimeDynamicAssetValidation", resourceCulture);
            }
        }
        
        public static string PublishSeparatelyWithColon {
            get {
                return ResourceManager.GetString("PublishSeparatelyWithColon", resourceCulture);
            }
        }
        
        public static string PublishThisAssetIndependentlyToBeUsedInContextsOtherThanNortaliaLandingPages {
            get {
                return ResourceManager.GetString("PublishThisAssetIndependentlyToBeUsedInContextsOtherThanNortaliaLandingPages", resourceCulture);
            }
        }
        
        public static string PublishThisGoalDrivenAsset {
            get {
                return ResourceManager.GetString("PublishThisGoalDrivenAsset", resourceCulture);
            }
        }
        
        public static string PublishThisLandingPage {
            get {
                return ResourceManager.GetString("PublishThisLandingPage", resourceCulture);
            }
        }
        
        public static string PublishThisRealtimeDecisionDynamicAsset {
            get {
                return ResourceManager.GetString("PublishThisRealtimeDecisionDynamicAsset", resourceCulture);
            }
        }
        
        public static string PublishToWeb {
            get {
                return ResourceManager.GetString("PublishToWeb", resourceCulture);
            }
        }
        
        public static string PublishToWithColon {
            get {
                return ResourceManager.GetString("PublishToWithColon", resourceCulture);
            }
        }
        
        public static string PublishWebOffer {
            get {
                return ResourceManager.GetString("PublishWebOffer", resourceCulture);
            }
        }
        
        public static string PublishWebOfferContentToWebServer {
            get {
                return ResourceManager.GetString("PublishWebOfferContentToWebServer", resourceCulture);
            }
        }
        
        public static string PublishWebOfferValidation {
            get {
                return ResourceManager.GetString("PublishWebOfferValidation", resourceCulture);
            }
        }
        
        public static string PublishWebOfferWithFormat {
            get {
                return ResourceManager.GetString("PublishWebOfferWithFormat", resourceCulture);
            }
        }
        
        public static string PublishWithColon {
            get {
                return ResourceManager.GetString("PublishWithColon", resourceCulture);
            }
        }
        
        public static string PublishYourContentAndViewVariationsOfYourWebPageVerifyingYourInteractionTargetGroupsExperiences {
            get {
                return ResourceManager.GetString("PublishYourContentAndViewVariationsOfYourWebPageVerifyingYourInteractionTargetGroupsExper" +
                        "iences", resourceCulture);
            }
        }
        
        public static string Pulse {
            get {
                return ResourceManager.GetString("Pulse", resourceCulture);
            }
        }
        
        public static string PulseImagePreview {
            get {
                return ResourceManager.GetString("PulseImagePreview", resourceCulture);
            }
        }
        
        public static string PulseNotifications {
            get {
                return ResourceManager.GetString("PulseNotifications", resourceCulture);
            }
        }
        
        public static string Pulses {
            get {
                return ResourceManager.GetString("Pulses", resourceCulture);
            }
        }
        
        public static string PulsesAreCurrentlyDisabled {
            get {
                return ResourceManager.GetString("PulsesAreCurrentlyDisabled", resourceCulture);
            }
        }
        
        public static string PulsesForIncludesSystemPulsesWithFormat {
            get {
                return ResourceManager.GetString("PulsesForIncludesSystemPulsesWithFormat", resourceCulture);
            }
        }
        
        public static string PulsesIncludesSystemPulses {
            get {
                return ResourceManager.GetString("PulsesIncludesSystemPulses", resourceCulture);
            }
        }
        
        public static string PulsesViewingConversation {
            get {
                return ResourceManager.GetString("PulsesViewingConversation", resourceCulture);
            }
        }
        
        public static string PurposeWithColon {
            get {
                return ResourceManager.GetString("PurposeWithColon", resourceCulture);
            }
        }
        
        public static string PushNotification {
            get {
                return ResourceManager.GetString("PushNotification", resourceCulture);
            }
        }
        
        public static string PushNotificationContent {
            get {
                return ResourceManager.GetString("PushNotificationContent", resourceCulture);
            }
        }
        
        public static string PushNotificationDesigner {
            get {
                return ResourceManager.GetString("PushNotificationDesigner", resourceCulture);
            }
        }
        
        public static string PushNotificationDirect {
            get {
                return ResourceManager.GetString("PushNotificationDirect", resourceCulture);
            }
        }
        
        public static string PushNotificationDirectContent {
            get {
                return ResourceManager.GetString("PushNotificationDirectContent", resourceCulture);
            }
        }
        
        public static string PushNotificationDirectDesigner {
            get {
                return ResourceManager.GetString("PushNotificationDirectDesigner", resourceCulture);
            }
        }
        
        public static string PutCommonlyUsedFileTypesAtYourFingertips {
            get {
                return ResourceManager.GetString("PutCommonlyUsedFileTypesAtYourFingertips", resourceCulture);
            }
        }
        
        public static string Px {
            get {
                return ResourceManager.GetString("Px", resourceCulture);
            }
        }
        
        public static string QualificationRules {
            get {
                return ResourceManager.GetString("QualificationRules", resourceCulture);
            }
        }
        
        public static string QualifiedName {
            get {
                return ResourceManager.GetString("QualifiedName", resourceCulture);
            }
        }
        
        public static string Qualify {
            get {
                return ResourceManager.GetString("Qualify", resourceCulture);
            }
        }
        
        public static string Query {
            get {
                return ResourceManager.GetString("Query", resourceCulture);
            }
        }
        
        public static string QueryAfterWhereClauseWithColon {
            get {
                return ResourceManager.GetString("QueryAfterWhereClauseWithColon", resourceCulture);
            }
        }
        
        public static string QueryRaw {
            get {
                return ResourceManager.GetString("QueryRaw", resourceCulture);
            }
        }
        
        public static string QueryTableWithColon {
            get {
                return ResourceManager.GetString("QueryTableWithColon", resourceCulture);
            }
        }
        
        public static string QueryTraceLog {
            get {
                return ResourceManager.GetString("QueryTraceLog", resourceCulture);
            }
        }
        
        public static string QueryTraceSearchOptions {
            get {
                return ResourceManager.GetString("QueryTraceSearchOptions", resourceCulture);
            }
        }
        
        public static string Queue {
            get {
                return ResourceManager.GetString("Queue", resourceCulture);
            }
        }
        
        public static string QueueActivity {
            get {
                return ResourceManager.GetString("QueueActivity", resourceCulture);
            }
        }
        
        public static string QueueDefault {
            get {
                return ResourceManager.GetString("QueueDefault", resourceCulture);
            }
        }
        
        public static string QueueListener {
            get {
                return ResourceManager.GetString("QueueListener", resourceCulture);
            }
        }
        
        public static string QueueListenerAttributesWithColon {
            get {
                return ResourceManager.GetString("QueueListenerAttributesWithColon", resourceCulture);
            }
        }
        
        public static string QueueListenerInteractionWithColon {
            get {
                return ResourceManager.GetString("QueueListenerInteractionWithColon", resourceCulture);
            }
        }
        
        public static string QueueListenerProviders {
            get {
                return ResourceManager.GetString("QueueListenerProviders", resourceCulture);
            }
        }
        
        public static string QueueListenerRepeaterParametersWithColon {
            get {
                return ResourceManager.GetString("QueueListenerRepeaterParametersWithColon", resourceCulture);
            }
        }
        
        public static string QueueListenerResolutionTableNameWithColon {
            get {
                return ResourceManager.GetString("QueueListenerResolutionTableNameWithColon", resourceCulture);
            }
        }
        
        public static string QueueListenerWorkflowWithColon {
            get {
                return ResourceManager.GetString("QueueListenerWorkflowWithColon", resourceCulture);
            }
        }
        
        public static string QueueProviderJsonConfigurationCopiedToClipboard {
            get {
                return ResourceManager.GetString("QueueProviderJsonConfigurationCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string QueueProviders {
            get {
                return ResourceManager.GetString("QueueProviders", resourceCulture);
            }
        }
        
        public static string QuickAccess {
            get {
                return ResourceManager.GetString("QuickAccess", resourceCulture);
            }
        }
        
        public static string QuickAccessCtrlQ {
            get {
                return ResourceManager.GetString("QuickAccessCtrlQ", resourceCulture);
            }
        }
        
        public static string RadioButtons {
            get {
                return ResourceManager.GetString("RadioButtons", resourceCulture);
            }
        }
        
        public static string Rainbow {
            get {
                return ResourceManager.GetString("Rainbow", resourceCulture);
            }
        }
        
        public static string RainbowReverse {
            get {
                return ResourceManager.GetString("RainbowReverse", resourceCulture);
            }
        }
        
        public static string RampUpEndDateWithColon {
            get {
                return ResourceManager.GetString("RampUpEndDateWithColon", resourceCulture);
            }
        }
        
        public static string RampUpModeWithColon {
            get {
                return ResourceManager.GetString("RampUpModeWithColon", resourceCulture);
            }
        }
        
        public static string RampUpOptions {
            get {
                return ResourceManager.GetString("RampUpOptions", resourceCulture);
            }
        }
        
        public static string RampUpStartDateWithColon {
            get {
                return ResourceManager.GetString("RampUpStartDateWithColon", resourceCulture);
            }
        }
        
        public static string Random {
            get {
                return ResourceManager.GetString("Random", resourceCulture);
            }
        }
        
        public static string RanFrom {
            get {
                return ResourceManager.GetString("RanFrom", resourceCulture);
            }
        }
        
        public static string Range {
            get {
                return ResourceManager.GetString("Range", resourceCulture);
            }
        }
        
        public static string RangeBand {
            get {
                return ResourceManager.GetString("RangeBand", resourceCulture);
            }
        }
        
        public static string RangeComparison {
            get {
                return ResourceManager.GetString("RangeComparison", resourceCulture);
            }
        }
        
        public static string RangeOfValues {
            get {
                return ResourceManager.GetString("RangeOfValues", resourceCulture);
            }
        }
        
        public static string RawFile {
            get {
                return ResourceManager.GetString("RawFile", resourceCulture);
            }
        }
        
        public static string RawFileFixedWidth {
            get {
                return ResourceManager.GetString("RawFileFixedWidth", resourceCulture);
            }
        }
        
        public static string RawHtml {
            get {
                return ResourceManager.GetString("RawHtml", resourceCulture);
            }
        }
        
        public static string RawHtmlCell {
            get {
                return ResourceManager.GetString("RawHtmlCell", resourceCulture);
            }
        }
        
        public static string RawHTMLEditor {
            get {
                return ResourceManager.GetString("RawHTMLEditor", resourceCulture);
            }
        }
        
        public static string RawJSON {
            get {
                return ResourceManager.GetString("RawJSON", resourceCulture);
            }
        }
        
        public static string Reactivate {
            get {
                return ResourceManager.GetString("Reactivate", resourceCulture);
            }
        }
        
        public static string ReactivateSelectedInteractionSTriggers {
            get {
                return ResourceManager.GetString("ReactivateSelectedInteractionSTriggers", resourceCulture);
            }
        }
        
        public static string ReactivateTrigger {
            get {
                return ResourceManager.GetString("ReactivateTrigger", resourceCulture);
            }
        }
        
        public static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
    }
}
