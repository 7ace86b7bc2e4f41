namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string SaveChangesToOrganization {
            get {
                return ResourceManager.GetString("SaveChangesToOrganization", resourceCulture);
            }
        }
        
        public static string SaveChangesToQueueProviders {
            get {
                return ResourceManager.GetString("SaveChangesToQueueProviders", resourceCulture);
            }
        }
        
        public static string SaveChangesToResolutionLevels {
            get {
                return ResourceManager.GetString("SaveChangesToResolutionLevels", resourceCulture);
            }
        }
        
        public static string SaveChangesToSeeds {
            get {
                return ResourceManager.GetString("SaveChangesToSeeds", resourceCulture);
            }
        }
        
        public static string SaveChangesToSQLDatabaseDefinitions {
            get {
                return ResourceManager.GetString("SaveChangesToSQLDatabaseDefinitions", resourceCulture);
            }
        }
        
        public static string SaveChangesToStateFlows {
            get {
                return ResourceManager.GetString("SaveChangesToStateFlows", resourceCulture);
            }
        }
        
        public static string SaveChangesToSystemConfiguration {
            get {
                return ResourceManager.GetString("SaveChangesToSystemConfiguration", resourceCulture);
            }
        }
        
        public static string SaveChangesToTags {
            get {
                return ResourceManager.GetString("SaveChangesToTags", resourceCulture);
            }
        }
        
        public static string SaveChangesToUserRoles {
            get {
                return ResourceManager.GetString("SaveChangesToUserRoles", resourceCulture);
            }
        }
        
        public static string SaveChangesToWebPublishSites {
            get {
                return ResourceManager.GetString("SaveChangesToWebPublishSites", resourceCulture);
            }
        }
        
        public static string SaveCreatedAttributesInWithColon {
            get {
                return ResourceManager.GetString("SaveCreatedAttributesInWithColon", resourceCulture);
            }
        }
        
        public static string SaveCredentials {
            get {
                return ResourceManager.GetString("SaveCredentials", resourceCulture);
            }
        }
        
        public static string SaveCurrentAudience {
            get {
                return ResourceManager.GetString("SaveCurrentAudience", resourceCulture);
            }
        }
        
        public static string SaveCurrentAudienceAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentAudienceAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentAudienceTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentAudienceTemplate", resourceCulture);
            }
        }
        
        public static string SaveCurrentAudienceTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentAudienceTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentCellList {
            get {
                return ResourceManager.GetString("SaveCurrentCellList", resourceCulture);
            }
        }
        
        public static string SaveCurrentCellListAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentCellListAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentDashboard {
            get {
                return ResourceManager.GetString("SaveCurrentDashboard", resourceCulture);
            }
        }
        
        public static string SaveCurrentDashboardAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentDashboardAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentDigitalAsset {
            get {
                return ResourceManager.GetString("SaveCurrentDigitalAsset", resourceCulture);
            }
        }
        
        public static string SaveCurrentDigitalAssetAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentDigitalAssetAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentExportTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentExportTemplate", resourceCulture);
            }
        }
        
        public static string SaveCurrentExportTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentExportTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentInteraction {
            get {
                return ResourceManager.GetString("SaveCurrentInteraction", resourceCulture);
            }
        }
        
        public static string SaveCurrentInteractionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentInteractionAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentInteractionTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentInteractionTemplate", resourceCulture);
            }
        }
        
        public static string SaveCurrentInteractionTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentInteractionTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentModelProject {
            get {
                return ResourceManager.GetString("SaveCurrentModelProject", resourceCulture);
            }
        }
        
        public static string SaveCurrentModelProjectAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentModelProjectAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentOffer {
            get {
                return ResourceManager.GetString("SaveCurrentOffer", resourceCulture);
            }
        }
        
        public static string SaveCurrentOfferAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentOfferAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentOfferTemplate {
            get {
                return ResourceManager.GetString("SaveCurrentOfferTemplate", resourceCulture);
            }
        }
        
        public static string SaveCurrentOfferTemplateAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentOfferTemplateAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentPlanOrInteraction {
            get {
                return ResourceManager.GetString("SaveCurrentPlanOrInteraction", resourceCulture);
            }
        }
        
        public static string SaveCurrentPlanOrInteractionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentPlanOrInteractionAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentSubscriptionGroup {
            get {
                return ResourceManager.GetString("SaveCurrentSubscriptionGroup", resourceCulture);
            }
        }
        
        public static string SaveCurrentViewAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentViewAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentWikiPage {
            get {
                return ResourceManager.GetString("SaveCurrentWikiPage", resourceCulture);
            }
        }
        
        public static string SaveCurrentWikiPageAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentWikiPageAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveCurrentWorkspace {
            get {
                return ResourceManager.GetString("SaveCurrentWorkspace", resourceCulture);
            }
        }
        
        public static string SaveCurrentWorkspaceAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveCurrentWorkspaceAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        public static string SavedAndLinkedToWithFormat {
            get {
                return ResourceManager.GetString("SavedAndLinkedToWithFormat", resourceCulture);
            }
        }
        
        public static string SaveDashboardPartAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDashboardPartAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveDataManagementProjectAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDataManagementProjectAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveDataProcessProjects {
            get {
                return ResourceManager.GetString("SaveDataProcessProjects", resourceCulture);
            }
        }
        
        public static string SaveDataProject {
            get {
                return ResourceManager.GetString("SaveDataProject", resourceCulture);
            }
        }
        
        public static string SavedCredentialsCouldNotBeDecryptedOrParsedAndHaveBeenRemoved {
            get {
                return ResourceManager.GetString("SavedCredentialsCouldNotBeDecryptedOrParsedAndHaveBeenRemoved", resourceCulture);
            }
        }
        
        public static string SaveDecision {
            get {
                return ResourceManager.GetString("SaveDecision", resourceCulture);
            }
        }
        
        public static string SaveDecisionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDecisionAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveDecisionRule {
            get {
                return ResourceManager.GetString("SaveDecisionRule", resourceCulture);
            }
        }
        
        public static string SaveDecisionRuleAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDecisionRuleAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveDecisionScorecard {
            get {
                return ResourceManager.GetString("SaveDecisionScorecard", resourceCulture);
            }
        }
        
        public static string SaveDecisionScorecardAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveDecisionScorecardAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SavedSuccessfullyWithFormat {
            get {
                return ResourceManager.GetString("SavedSuccessfullyWithFormat", resourceCulture);
            }
        }
        
        public static string SavedWithFormat {
            get {
                return ResourceManager.GetString("SavedWithFormat", resourceCulture);
            }
        }
        
        public static string SavedWithTwoFormats {
            get {
                return ResourceManager.GetString("SavedWithTwoFormats", resourceCulture);
            }
        }
        
        public static string SaveEngagementGroup {
            get {
                return ResourceManager.GetString("SaveEngagementGroup", resourceCulture);
            }
        }
        
        public static string SaveEngagementGroupAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveEngagementGroupAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveEngagementWhiteboard {
            get {
                return ResourceManager.GetString("SaveEngagementWhiteboard", resourceCulture);
            }
        }
        
        public static string SaveEngagementWhiteboardAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveEngagementWhiteboardAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveErrorFileAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveErrorFileAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveExecutionServiceRules {
            get {
                return ResourceManager.GetString("SaveExecutionServiceRules", resourceCulture);
            }
        }
        
        public static string SaveExecutionServiceSearchResults {
            get {
                return ResourceManager.GetString("SaveExecutionServiceSearchResults", resourceCulture);
            }
        }
        
        public static string SaveFile {
            get {
                return ResourceManager.GetString("SaveFile", resourceCulture);
            }
        }
        
        public static string SaveFileAnyway {
            get {
                return ResourceManager.GetString("SaveFileAnyway", resourceCulture);
            }
        }
        
        public static string SaveFileTypeApprovalChanges {
            get {
                return ResourceManager.GetString("SaveFileTypeApprovalChanges", resourceCulture);
            }
        }
        
        public static string SaveFormatAsTemplateWithEllipsis {
            get {
                return ResourceManager.GetString("SaveFormatAsTemplateWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveHousekeepingDetails {
            get {
                return ResourceManager.GetString("SaveHousekeepingDetails", resourceCulture);
            }
        }
        
        public static string SaveLandingPage {
            get {
                return ResourceManager.GetString("SaveLandingPage", resourceCulture);
            }
        }
        
        public static string SaveLandingPageAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveLandingPageAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveLastFolderPerFileTypeWhereApplicable {
            get {
                return ResourceManager.GetString("SaveLastFolderPerFileTypeWhereApplicable", resourceCulture);
            }
        }
        
        public static string SaveLastFolderRegardlessOfFileType {
            get {
                return ResourceManager.GetString("SaveLastFolderRegardlessOfFileType", resourceCulture);
            }
        }
        
        public static string SaveLinkedRuleChanges {
            get {
                return ResourceManager.GetString("SaveLinkedRuleChanges", resourceCulture);
            }
        }
        
        public static string SaveLogFileExtract {
            get {
                return ResourceManager.GetString("SaveLogFileExtract", resourceCulture);
            }
        }
        
        public static string SaveManagedLists {
            get {
                return ResourceManager.GetString("SaveManagedLists", resourceCulture);
            }
        }
        
        public static string SaveMessageList {
            get {
                return ResourceManager.GetString("SaveMessageList", resourceCulture);
            }
        }
        
        public static string SaveMessageListAs {
            get {
                return ResourceManager.GetString("SaveMessageListAs", resourceCulture);
            }
        }
        
        public static string SaveMessageListAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveMessageListAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveMetadataAttributeLists {
            get {
                return ResourceManager.GetString("SaveMetadataAttributeLists", resourceCulture);
            }
        }
        
        public static string SaveMetric {
            get {
                return ResourceManager.GetString("SaveMetric", resourceCulture);
            }
        }
        
        public static string SaveMetricAs {
            get {
                return ResourceManager.GetString("SaveMetricAs", resourceCulture);
            }
        }
        
        public static string SaveMetricAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveMetricAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveNewAudienceAs {
            get {
                return ResourceManager.GetString("SaveNewAudienceAs", resourceCulture);
            }
        }
        
        public static string SaveNewCellListAs {
            get {
                return ResourceManager.GetString("SaveNewCellListAs", resourceCulture);
            }
        }
        
        public static string SaveNewDecisionRuleAs {
            get {
                return ResourceManager.GetString("SaveNewDecisionRuleAs", resourceCulture);
            }
        }
        
        public static string SaveNewEngagementGroupInWithColon {
            get {
                return ResourceManager.GetString("SaveNewEngagementGroupInWithColon", resourceCulture);
            }
        }
        
        public static string SaveNewExportTemplateAs {
            get {
                return ResourceManager.GetString("SaveNewExportTemplateAs", resourceCulture);
            }
        }
        
        public static string SaveNewLandingPageAs {
            get {
                return ResourceManager.GetString("SaveNewLandingPageAs", resourceCulture);
            }
        }
        
        public static string SaveNewOfferAs {
            get {
                return ResourceManager.GetString("SaveNewOfferAs", resourceCulture);
            }
        }
        
        public static string SaveNewReport {
            get {
                return ResourceManager.GetString("SaveNewReport", resourceCulture);
            }
        }
        
        public static string SaveNewSelectionRuleAs {
            get {
                return ResourceManager.GetString("SaveNewSelectionRuleAs", resourceCulture);
            }
        }
        
        public static string SaveNewWikiPageAs {
            get {
                return ResourceManager.GetString("SaveNewWikiPageAs", resourceCulture);
            }
        }
        
        public static string SaveNewWikiPageToLinkToAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveNewWikiPageToLinkToAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveOfferToGenerateIndexPage {
            get {
                return ResourceManager.GetString("SaveOfferToGenerateIndexPage", resourceCulture);
            }
        }
        
        public static string SaveOptions {
            get {
                return ResourceManager.GetString("SaveOptions", resourceCulture);
            }
        }
        
        public static string SavePlaceholderAsWithFormat {
            get {
                return ResourceManager.GetString("SavePlaceholderAsWithFormat", resourceCulture);
            }
        }
        
        public static string SaveRealtimeDecision {
            get {
                return ResourceManager.GetString("SaveRealtimeDecision", resourceCulture);
            }
        }
        
        public static string SaveRealtimeDecisionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveRealtimeDecisionAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveReport {
            get {
                return ResourceManager.GetString("SaveReport", resourceCulture);
            }
        }
        
        public static string SaveRequired {
            get {
                return ResourceManager.GetString("SaveRequired", resourceCulture);
            }
        }
        
        public static string SaveRuleExportAsWithEclipsis {
            get {
                return ResourceManager.GetString("SaveRuleExportAsWithEclipsis", resourceCulture);
            }
        }
        
        public static string SaveScore {
            get {
                return ResourceManager.GetString("SaveScore", resourceCulture);
            }
        }
        
        public static string SavesCurrentEmailOfferAndStagesHtmlContentForReview {
            get {
                return ResourceManager.GetString("SavesCurrentEmailOfferAndStagesHtmlContentForReview", resourceCulture);
            }
        }
        
        public static string SaveSelectedFile {
            get {
                return ResourceManager.GetString("SaveSelectedFile", resourceCulture);
            }
        }
        
        public static string SaveSelectedFileAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedFileAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSelectedItem {
            get {
                return ResourceManager.GetString("SaveSelectedItem", resourceCulture);
            }
        }
        
        public static string SaveSelectedItemAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedItemAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSelectedMessageList {
            get {
                return ResourceManager.GetString("SaveSelectedMessageList", resourceCulture);
            }
        }
        
        public static string SaveSelectedMessageListAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedMessageListAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSelectedMetric {
            get {
                return ResourceManager.GetString("SaveSelectedMetric", resourceCulture);
            }
        }
        
        public static string SaveSelectedMetricAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectedMetricAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSelectedVersionAsNewFile {
            get {
                return ResourceManager.GetString("SaveSelectedVersionAsNewFile", resourceCulture);
            }
        }
        
        public static string SaveSelectionRule {
            get {
                return ResourceManager.GetString("SaveSelectionRule", resourceCulture);
            }
        }
        
        public static string SaveSelectionRuleAs {
            get {
                return ResourceManager.GetString("SaveSelectionRuleAs", resourceCulture);
            }
        }
        
        public static string SaveSelectionRuleAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectionRuleAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSelectionRuleExportAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectionRuleExportAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSelectionRuleToTheFileSystem {
            get {
                return ResourceManager.GetString("SaveSelectionRuleToTheFileSystem", resourceCulture);
            }
        }
        
        public static string SaveSelectionRuleWaterfallReportAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveSelectionRuleWaterfallReportAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveSQLTraceLog {
            get {
                return ResourceManager.GetString("SaveSQLTraceLog", resourceCulture);
            }
        }
        
        public static string SavesWorkflowDiagnosticsForWorkflowInstanceID {
            get {
                return ResourceManager.GetString("SavesWorkflowDiagnosticsForWorkflowInstanceID", resourceCulture);
            }
        }
        
        public static string SaveSystemHealthDetails {
            get {
                return ResourceManager.GetString("SaveSystemHealthDetails", resourceCulture);
            }
        }
        
        public static string SaveTemplateAs {
            get {
                return ResourceManager.GetString("SaveTemplateAs", resourceCulture);
            }
        }
        
        public static string SaveTheCurrentAudienceAsATemplateWithEllipsis {
            get {
                return ResourceManager.GetString("SaveTheCurrentAudienceAsATemplateWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveTheCurrentInteractionAsATemplateWithEllipsis {
            get {
                return ResourceManager.GetString("SaveTheCurrentInteractionAsATemplateWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveTheCurrentOfferAsATemplateWithEllipsis {
            get {
                return ResourceManager.GetString("SaveTheCurrentOfferAsATemplateWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveTheReport {
            get {
                return ResourceManager.GetString("SaveTheReport", resourceCulture);
            }
        }
        
        public static string SaveThisAdapterToTestConnectivity {
            get {
                return ResourceManager.GetString("SaveThisAdapterToTestConnectivity", resourceCulture);
            }
        }
        
        public static string SaveThisChannelToReSubscribeContacts {
            get {
                return ResourceManager.GetString("SaveThisChannelToReSubscribeContacts", resourceCulture);
            }
        }
        
        public static string SaveThisChannelToTestConnectivity {
            get {
                return ResourceManager.GetString("SaveThisChannelToTestConnectivity", resourceCulture);
            }
        }
        
        public static string SaveThisDashboardPart {
            get {
                return ResourceManager.GetString("SaveThisDashboardPart", resourceCulture);
            }
        }
        
        public static string SaveThisDashboardPartAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveThisDashboardPartAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveThisFtpLocationToTestConnectivity {
            get {
                return ResourceManager.GetString("SaveThisFtpLocationToTestConnectivity", resourceCulture);
            }
        }
        
        public static string SaveThisProviderToRetrieveJSONConfiguration {
            get {
                return ResourceManager.GetString("SaveThisProviderToRetrieveJSONConfiguration", resourceCulture);
            }
        }
        
        public static string SaveThisProviderToRetrieveXmlConfiguration {
            get {
                return ResourceManager.GetString("SaveThisProviderToRetrieveXmlConfiguration", resourceCulture);
            }
        }
        
        public static string SaveThisProviderToTestConnectivity {
            get {
                return ResourceManager.GetString("SaveThisProviderToTestConnectivity", resourceCulture);
            }
        }
        
        public static string SaveThisVersionAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveThisVersionAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveToExternalFolderWithFormatAndEllipsis {
            get {
                return ResourceManager.GetString("SaveToExternalFolderWithFormatAndEllipsis", resourceCulture);
            }
        }
        
        public static string SaveToWithFormat {
            get {
                return ResourceManager.GetString("SaveToWithFormat", resourceCulture);
            }
        }
        
        public static string SaveUsageDetails {
            get {
                return ResourceManager.GetString("SaveUsageDetails", resourceCulture);
            }
        }
        
        public static string SaveUsernameAndPasswordSoYouDontNeedToRetypeThemAtEachLogin {
            get {
                return ResourceManager.GetString("SaveUsernameAndPasswordSoYouDontNeedToRetypeThemAtEachLogin", resourceCulture);
            }
        }
        
        public static string SaveValueLists {
            get {
                return ResourceManager.GetString("SaveValueLists", resourceCulture);
            }
        }
        
        public static string SaveVersionAs {
            get {
                return ResourceManager.GetString("SaveVersionAs", resourceCulture);
            }
        }
        
        public static string SaveWaterfallReportAsWithEllipsis {
            get {
                return ResourceManager.GetString("SaveWaterfallReportAsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SaveWorkflowDiagnostics {
            get {
                return ResourceManager.GetString("SaveWorkflowDiagnostics", resourceCulture);
            }
        }
        
        public static string SaveWorkflowDiagnosticsForWorkflowAssociationInstanceID {
            get {
                return ResourceManager.GetString("SaveWorkflowDiagnosticsForWorkflowAssociationInstanceID", resourceCulture);
            }
        }
        
        public static string SaveWorkflowInstanceDetails {
            get {
                return ResourceManager.GetString("SaveWorkflowInstanceDetails", resourceCulture);
            }
        }
        
        public static string SavingDigitalAssets {
            get {
                return ResourceManager.GetString("SavingDigitalAssets", resourceCulture);
            }
        }
        
        public static string Savings {
            get {
                return ResourceManager.GetString("Savings", resourceCulture);
            }
        }
        
        public static string Scale {
            get {
                return ResourceManager.GetString("Scale", resourceCulture);
            }
        }
        
        public static string ScaleBarChartUsing {
            get {
                return ResourceManager.GetString("ScaleBarChartUsing", resourceCulture);
            }
        }
        
        public static string ScheduleAndDesignPlans {
            get {
                return ResourceManager.GetString("ScheduleAndDesignPlans", resourceCulture);
            }
        }
        
        public static string ScheduleAndExecute {
            get {
                return ResourceManager.GetString("ScheduleAndExecute", resourceCulture);
            }
        }
        
        public static string Scheduled {
            get {
                return ResourceManager.GetString("Scheduled", resourceCulture);
            }
        }
        
        public static string ScheduledDateWithColon {
            get {
                return ResourceManager.GetString("ScheduledDateWithColon", resourceCulture);
            }
        }
        
        public static string ScheduleDeliveryWithColon {
            get {
                return ResourceManager.GetString("ScheduleDeliveryWithColon", resourceCulture);
            }
        }
        
        public static string ScheduledToFireAtWithFormat {
            get {
                return ResourceManager.GetString("ScheduledToFireAtWithFormat", resourceCulture);
            }
        }
        
        public static string ScheduledToRunEveryDayAt {
            get {
                return ResourceManager.GetString("ScheduledToRunEveryDayAt", resourceCulture);
            }
        }
        
        public static string ScheduledToStartAt {
            get {
                return ResourceManager.GetString("ScheduledToStartAt", resourceCulture);
            }
        }
        
        public static string ScheduledToStartAt0WithFormat {
            get {
                return ResourceManager.GetString("ScheduledToStartAt0WithFormat", resourceCulture);
            }
        }
        
        public static string ScheduledWithColon {
            get {
                return ResourceManager.GetString("ScheduledWithColon", resourceCulture);
            }
        }
        
        public static string ScheduleView {
            get {
                return ResourceManager.GetString("ScheduleView", resourceCulture);
            }
        }
        
        public static string ScheduleViewSavedWithFormat {
            get {
                return ResourceManager.GetString("ScheduleViewSavedWithFormat", resourceCulture);
            }
        }
        
        public static string Schema {
            get {
                return ResourceManager.GetString("Schema", resourceCulture);
            }
        }
        
        public static string SchemaNameWithColon {
            get {
                return ResourceManager.GetString("SchemaNameWithColon", resourceCulture);
            }
        }
        
        public static string SchemaProvidedClickHereChange {
            get {
                return ResourceManager.GetString("SchemaProvidedClickHereChange", resourceCulture);
            }
        }
        
        public static string SchemaWithColon {
            get {
                return ResourceManager.GetString("SchemaWithColon", resourceCulture);
            }
        }
        
        public static string ScopeWithColon {
            get {
                return ResourceManager.GetString("ScopeWithColon", resourceCulture);
            }
        }
        
        public static string Scorecard {
            get {
                return ResourceManager.GetString("Scorecard", resourceCulture);
            }
        }
        
        public static string ScorecardDecisionCriterion {
            get {
                return ResourceManager.GetString("ScorecardDecisionCriterion", resourceCulture);
            }
        }
        
        public static string Scorecards {
            get {
                return ResourceManager.GetString("Scorecards", resourceCulture);
            }
        }
        
        public static string ScriptHasNotBeenGenerated {
            get {
                return ResourceManager.GetString("ScriptHasNotBeenGenerated", resourceCulture);
            }
        }
        
        public static string ScriptMappingModeWithColon {
            get {
                return ResourceManager.GetString("ScriptMappingModeWithColon", resourceCulture);
            }
        }
        
        public static string Scripts {
            get {
                return ResourceManager.GetString("Scripts", resourceCulture);
            }
        }
        
        public static string ScriptsCopiedToClipboard {
            get {
                return ResourceManager.GetString("ScriptsCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ScriptsGenerated {
            get {
                return ResourceManager.GetString("ScriptsGenerated", resourceCulture);
            }
        }
        
        public static string ScriptstyleHtmlElement {
            get {
                return ResourceManager.GetString("ScriptstyleHtmlElement", resourceCulture);
            }
        }
        
        public static string ScrollTabsToTheLeft {
            get {
                return ResourceManager.GetString("ScrollTabsToTheLeft", resourceCulture);
            }
        }
        
        public static string ScrollTabsToTheRight {
            get {
                return ResourceManager.GetString("ScrollTabsToTheRight", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string SearchAcrossAllFolders {
            get {
                return ResourceManager.GetString("SearchAcrossAllFolders", resourceCulture);
            }
        }
        
        public static string SearchAttributes {
            get {
                return ResourceManager.GetString("SearchAttributes", resourceCulture);
            }
        }
        
        public static string SearchAttributesInThisPage {
            get {
                return ResourceManager.GetString("SearchAttributesInThisPage", resourceCulture);
            }
        }
        
        public static string SearchByName {
            get {
                return ResourceManager.GetString("SearchByName", resourceCulture);
            }
        }
        
        public static string SearchByNamePageNameContextSlotOrUrl {
            get {
                return ResourceManager.GetString("SearchByNamePageNameContextSlotOrUrl", resourceCulture);
            }
        }
        
        public static string SearchByTriggerName {
            get {
                return ResourceManager.GetString("SearchByTriggerName", resourceCulture);
            }
        }
        
        public static string SearchDynamicContentInstances {
            get {
                return ResourceManager.GetString("SearchDynamicContentInstances", resourceCulture);
            }
        }
        
        public static string SearchesForCustomersUsing0ViewWithFormat {
            get {
                return ResourceManager.GetString("SearchesForCustomersUsing0ViewWithFormat", resourceCulture);
            }
        }
        
        public static string SearchFailed {
            get {
                return ResourceManager.GetString("SearchFailed", resourceCulture);
            }
        }
        
        public static string SearchFiles {
            get {
                return ResourceManager.GetString("SearchFiles", resourceCulture);
            }
        }
        
        public static string SearchForRecipient {
            get {
                return ResourceManager.GetString("SearchForRecipient", resourceCulture);
            }
        }
        
        public static string SearchFromCurrentFolder {
            get {
                return ResourceManager.GetString("SearchFromCurrentFolder", resourceCulture);
            }
        }
        
        public static string SearchInAllFolders {
            get {
                return ResourceManager.GetString("SearchInAllFolders", resourceCulture);
            }
        }
        
        public static string SearchInFormat {
            get {
                return ResourceManager.GetString("SearchInFormat", resourceCulture);
            }
        }
        
        public static string Searching {
            get {
                return ResourceManager.GetString("Searching", resourceCulture);
            }
        }
        
        public static string SearchingIsNotPermittedForAttributesWithTranslations {
            get {
                return ResourceManager.GetString("SearchingIsNotPermittedForAttributesWithTranslations", resourceCulture);
            }
        }
        
        public static string SearchInRecentItems {
            get {
                return ResourceManager.GetString("SearchInRecentItems", resourceCulture);
            }
        }
        
        public static string SearchMyJobs {
            get {
                return ResourceManager.GetString("SearchMyJobs", resourceCulture);
            }
        }
        
        public static string SearchOnFileVersionControlIdWithColon {
            get {
                return ResourceManager.GetString("SearchOnFileVersionControlIdWithColon", resourceCulture);
            }
        }
    }
}
