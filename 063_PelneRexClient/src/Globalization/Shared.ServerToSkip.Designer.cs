namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string ServerRoles {
            get {
                return ResourceManager.GetString("ServerRoles", resourceCulture);
            }
        }
        
        public static string ServerSuffix {
            get {
                return ResourceManager.GetString("ServerSuffix", resourceCulture);
            }
        }
        
        public static string ServerSynchronizationComplete {
            get {
                return ResourceManager.GetString("ServerSynchronizationComplete", resourceCulture);
            }
        }
        
        public static string ServerVersion {
            get {
                return ResourceManager.GetString("ServerVersion", resourceCulture);
            }
        }
        
        public static string ServerVWithFormat {
            get {
                return ResourceManager.GetString("ServerVWithFormat", resourceCulture);
            }
        }
        
        public static string ServerWithColon {
            get {
                return ResourceManager.GetString("ServerWithColon", resourceCulture);
            }
        }
        
        public static string ServerWithFormat {
            get {
                return ResourceManager.GetString("ServerWithFormat", resourceCulture);
            }
        }
        
        public static string ServerWorkbench {
            get {
                return ResourceManager.GetString("ServerWorkbench", resourceCulture);
            }
        }
        
        public static string ServiceCredentialsWithColon {
            get {
                return ResourceManager.GetString("ServiceCredentialsWithColon", resourceCulture);
            }
        }
        
        public static string ServiceID {
            get {
                return ResourceManager.GetString("ServiceID", resourceCulture);
            }
        }
        
        public static string ServiceNameWithColon {
            get {
                return ResourceManager.GetString("ServiceNameWithColon", resourceCulture);
            }
        }
        
        public static string ServiceNotRunning {
            get {
                return ResourceManager.GetString("ServiceNotRunning", resourceCulture);
            }
        }
        
        public static string ServicePortWithColon {
            get {
                return ResourceManager.GetString("ServicePortWithColon", resourceCulture);
            }
        }
        
        public static string ServiceTypeWithColon {
            get {
                return ResourceManager.GetString("ServiceTypeWithColon", resourceCulture);
            }
        }
        
        public static string ServiceUrlWithColon {
            get {
                return ResourceManager.GetString("ServiceUrlWithColon", resourceCulture);
            }
        }
        
        public static string SessionObjects {
            get {
                return ResourceManager.GetString("SessionObjects", resourceCulture);
            }
        }
        
        public static string SessionTabsWithColon {
            get {
                return ResourceManager.GetString("SessionTabsWithColon", resourceCulture);
            }
        }
        
        public static string SetAsNegativeState {
            get {
                return ResourceManager.GetString("SetAsNegativeState", resourceCulture);
            }
        }
        
        public static string SetAsPositiveState {
            get {
                return ResourceManager.GetString("SetAsPositiveState", resourceCulture);
            }
        }
        
        public static string SetAsTransitionalState {
            get {
                return ResourceManager.GetString("SetAsTransitionalState", resourceCulture);
            }
        }
        
        public static string SetContentForThisListAssetDirectlyInline {
            get {
                return ResourceManager.GetString("SetContentForThisListAssetDirectlyInline", resourceCulture);
            }
        }
        
        public static string SetContentForThisMessageSlotDirectlyInline {
            get {
                return ResourceManager.GetString("SetContentForThisMessageSlotDirectlyInline", resourceCulture);
            }
        }
        
        public static string SetContentForThisMessageSlotUsingADigitalAsset {
            get {
                return ResourceManager.GetString("SetContentForThisMessageSlotUsingADigitalAsset", resourceCulture);
            }
        }
        
        public static string SetContentToWithFormat {
            get {
                return ResourceManager.GetString("SetContentToWithFormat", resourceCulture);
            }
        }
        
        public static string SetCurrentWikiPageAsDefault {
            get {
                return ResourceManager.GetString("SetCurrentWikiPageAsDefault", resourceCulture);
            }
        }
        
        public static string SetInline {
            get {
                return ResourceManager.GetString("SetInline", resourceCulture);
            }
        }
        
        public static string SetOverridesForImageSizeWhenItUsedInHtmlContent {
            get {
                return ResourceManager.GetString("SetOverridesForImageSizeWhenItUsedInHtmlContent", resourceCulture);
            }
        }
        
        public static string SetRealtimeMasterKeyWithColon {
            get {
                return ResourceManager.GetString("SetRealtimeMasterKeyWithColon", resourceCulture);
            }
        }
        
        public static string SetRetargetingTagsWithColon {
            get {
                return ResourceManager.GetString("SetRetargetingTagsWithColon", resourceCulture);
            }
        }
        
        public static string SetSpecificSize {
            get {
                return ResourceManager.GetString("SetSpecificSize", resourceCulture);
            }
        }
        
        public static string SetsWithColon {
            get {
                return ResourceManager.GetString("SetsWithColon", resourceCulture);
            }
        }
        
        public static string SetTagsWhenTheUserInteractsWithYourMessageForLaterRetargetingPurposes {
            get {
                return ResourceManager.GetString("SetTagsWhenTheUserInteractsWithYourMessageForLaterRetargetingPurposes", resourceCulture);
            }
        }
        
        public static string SetTheContentForThisListAssetUsingADigitalAsset {
            get {
                return ResourceManager.GetString("SetTheContentForThisListAssetUsingADigitalAsset", resourceCulture);
            }
        }
        
        public static string SetTheDisplayFormatOfTheContentToBeJSON {
            get {
                return ResourceManager.GetString("SetTheDisplayFormatOfTheContentToBeJSON", resourceCulture);
            }
        }
        
        public static string SetTheDisplayFormatOfTheContentToBeText {
            get {
                return ResourceManager.GetString("SetTheDisplayFormatOfTheContentToBeText", resourceCulture);
            }
        }
        
        public static string SetTheDisplayFormatOfTheContentToBeXML {
            get {
                return ResourceManager.GetString("SetTheDisplayFormatOfTheContentToBeXML", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string SetUpAccountSecurity {
            get {
                return ResourceManager.GetString("SetUpAccountSecurity", resourceCulture);
            }
        }
        
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        
        public static string SeverityWithColon {
            get {
                return ResourceManager.GetString("SeverityWithColon", resourceCulture);
            }
        }
        
        public static string Share {
            get {
                return ResourceManager.GetString("Share", resourceCulture);
            }
        }
        
        public static string ShareAsPulseWithEllipsis {
            get {
                return ResourceManager.GetString("ShareAsPulseWithEllipsis", resourceCulture);
            }
        }
        
        public static string ShareContent {
            get {
                return ResourceManager.GetString("ShareContent", resourceCulture);
            }
        }
        
        public static string ShareContentAsPulse {
            get {
                return ResourceManager.GetString("ShareContentAsPulse", resourceCulture);
            }
        }
        
        public static string ShareContentToFacebook {
            get {
                return ResourceManager.GetString("ShareContentToFacebook", resourceCulture);
            }
        }
        
        public static string ShareContentToTwitter {
            get {
                return ResourceManager.GetString("ShareContentToTwitter", resourceCulture);
            }
        }
        
        public static string ShareDescription {
            get {
                return ResourceManager.GetString("ShareDescription", resourceCulture);
            }
        }
        
        public static string ShareName {
            get {
                return ResourceManager.GetString("ShareName", resourceCulture);
            }
        }
        
        public static string ShareWithColon {
            get {
                return ResourceManager.GetString("ShareWithColon", resourceCulture);
            }
        }
        
        public static string Sharing {
            get {
                return ResourceManager.GetString("Sharing", resourceCulture);
            }
        }
        
        public static string SharingEntireContentTo {
            get {
                return ResourceManager.GetString("SharingEntireContentTo", resourceCulture);
            }
        }
        
        public static string SharingEntireContentToWithFormat {
            get {
                return ResourceManager.GetString("SharingEntireContentToWithFormat", resourceCulture);
            }
        }
        
        public static string SharingSpecificCellTo {
            get {
                return ResourceManager.GetString("SharingSpecificCellTo", resourceCulture);
            }
        }
        
        public static string SharingSpecificCellToWithFormat {
            get {
                return ResourceManager.GetString("SharingSpecificCellToWithFormat", resourceCulture);
            }
        }
        
        public static string ShortDate {
            get {
                return ResourceManager.GetString("ShortDate", resourceCulture);
            }
        }
        
        public static string ShortDateAndLongTime {
            get {
                return ResourceManager.GetString("ShortDateAndLongTime", resourceCulture);
            }
        }
        
        public static string ShortDateAndShortTime {
            get {
                return ResourceManager.GetString("ShortDateAndShortTime", resourceCulture);
            }
        }
        
        public static string ShortTime {
            get {
                return ResourceManager.GetString("ShortTime", resourceCulture);
            }
        }
        
        public static string Show {
            get {
                return ResourceManager.GetString("Show", resourceCulture);
            }
        }
        
        public static string ShowAll {
            get {
                return ResourceManager.GetString("ShowAll", resourceCulture);
            }
        }
        
        public static string ShowAllDependentFiles {
            get {
                return ResourceManager.GetString("ShowAllDependentFiles", resourceCulture);
            }
        }
        
        public static string ShowAllItems {
            get {
                return ResourceManager.GetString("ShowAllItems", resourceCulture);
            }
        }
        
        public static string ShowAllOutputs {
            get {
                return ResourceManager.GetString("ShowAllOutputs", resourceCulture);
            }
        }
        
        public static string ShowAPreviewOfThisFileAndHowItWillBeLoaded {
            get {
                return ResourceManager.GetString("ShowAPreviewOfThisFileAndHowItWillBeLoaded", resourceCulture);
            }
        }
        
        public static string ShowArticleImagesWithColon {
            get {
                return ResourceManager.GetString("ShowArticleImagesWithColon", resourceCulture);
            }
        }
        
        public static string ShowAsCurrencyWithColon {
            get {
                return ResourceManager.GetString("ShowAsCurrencyWithColon", resourceCulture);
            }
        }
        
        public static string ShowAsPercentageWithColon {
            get {
                return ResourceManager.GetString("ShowAsPercentageWithColon", resourceCulture);
            }
        }
        
        public static string ShowAudienceLevelMetadata {
            get {
                return ResourceManager.GetString("ShowAudienceLevelMetadata", resourceCulture);
            }
        }
        
        public static string ShowAudienceLevelMetadataForThisInstance {
            get {
                return ResourceManager.GetString("ShowAudienceLevelMetadataForThisInstance", resourceCulture);
            }
        }
        
        public static string ShowAudienceParameters {
            get {
                return ResourceManager.GetString("ShowAudienceParameters", resourceCulture);
            }
        }
        
        public static string ShowAudiencePlaceholders {
            get {
                return ResourceManager.GetString("ShowAudiencePlaceholders", resourceCulture);
            }
        }
        
        public static string ShowBothCalendarAndResults {
            get {
                return ResourceManager.GetString("ShowBothCalendarAndResults", resourceCulture);
            }
        }
        
        public static string ShowChartLegendWithColon {
            get {
                return ResourceManager.GetString("ShowChartLegendWithColon", resourceCulture);
            }
        }
        
        public static string ShowColumnsFromWithColon {
            get {
                return ResourceManager.GetString("ShowColumnsFromWithColon", resourceCulture);
            }
        }
        
        public static string ShowConfigurationPanel {
            get {
                return ResourceManager.GetString("ShowConfigurationPanel", resourceCulture);
            }
        }
        
        public static string ShowConstraints {
            get {
                return ResourceManager.GetString("ShowConstraints", resourceCulture);
            }
        }
        
        public static string ShowDetails {
            get {
                return ResourceManager.GetString("ShowDetails", resourceCulture);
            }
        }
        
        public static string ShowDigitalTime {
            get {
                return ResourceManager.GetString("ShowDigitalTime", resourceCulture);
            }
        }
        
        public static string ShowExtraDetailsOptionsWithColon {
            get {
                return ResourceManager.GetString("ShowExtraDetailsOptionsWithColon", resourceCulture);
            }
        }
        
        public static string ShowExtraDetailsTabsWithColon {
            get {
                return ResourceManager.GetString("ShowExtraDetailsTabsWithColon", resourceCulture);
            }
        }
        
        public static string ShowHeadersWithColon {
            get {
                return ResourceManager.GetString("ShowHeadersWithColon", resourceCulture);
            }
        }
        
        public static string ShowhideAdditionalProperties {
            get {
                return ResourceManager.GetString("ShowhideAdditionalProperties", resourceCulture);
            }
        }
        
        public static string ShowhideAdvancedHtmlOptions {
            get {
                return ResourceManager.GetString("ShowhideAdvancedHtmlOptions", resourceCulture);
            }
        }
        
        public static string ShowhideAdvancedOptions {
            get {
                return ResourceManager.GetString("ShowhideAdvancedOptions", resourceCulture);
            }
        }
        
        public static string ShowhideAdvancedProperties {
            get {
                return ResourceManager.GetString("ShowhideAdvancedProperties", resourceCulture);
            }
        }
        
        public static string ShowHideAndOrderColumns {
            get {
                return ResourceManager.GetString("ShowHideAndOrderColumns", resourceCulture);
            }
        }
        
        public static string ShowhideAudienceProperties {
            get {
                return ResourceManager.GetString("ShowhideAudienceProperties", resourceCulture);
            }
        }
        
        public static string ShowhideAuditLogSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideAuditLogSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowhideAuditLogSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowhideAuditLogSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideDetails {
            get {
                return ResourceManager.GetString("ShowhideDetails", resourceCulture);
            }
        }
        
        public static string ShowHideDigitalTimeForThisWorldClock {
            get {
                return ResourceManager.GetString("ShowHideDigitalTimeForThisWorldClock", resourceCulture);
            }
        }
        
        public static string ShowhideDynamicContentLocationsOnThisLandingPage {
            get {
                return ResourceManager.GetString("ShowhideDynamicContentLocationsOnThisLandingPage", resourceCulture);
            }
        }
        
        public static string ShowHideEditor {
            get {
                return ResourceManager.GetString("ShowHideEditor", resourceCulture);
            }
        }
        
        public static string ShowhideEngagementGroupProperties {
            get {
                return ResourceManager.GetString("ShowhideEngagementGroupProperties", resourceCulture);
            }
        }
        
        public static string ShowhideEngagementWhiteboardProperties {
            get {
                return ResourceManager.GetString("ShowhideEngagementWhiteboardProperties", resourceCulture);
            }
        }
        
        public static string ShowHideExecutionServiceSearchOptions {
            get {
                return ResourceManager.GetString("ShowHideExecutionServiceSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowHideExecutionServiceSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowHideExecutionServiceSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideFileApprovalSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideFileApprovalSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowhideFileApprovalSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowhideFileApprovalSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideGoalsOfThisLandingPage {
            get {
                return ResourceManager.GetString("ShowhideGoalsOfThisLandingPage", resourceCulture);
            }
        }
        
        public static string ShowhideInformationalLabelsOverPagePreview {
            get {
                return ResourceManager.GetString("ShowhideInformationalLabelsOverPagePreview", resourceCulture);
            }
        }
        
        public static string ShowhideInteractionProperties {
            get {
                return ResourceManager.GetString("ShowhideInteractionProperties", resourceCulture);
            }
        }
        
        public static string ShowhideListOfPreviouslyPublishedInstances {
            get {
                return ResourceManager.GetString("ShowhideListOfPreviouslyPublishedInstances", resourceCulture);
            }
        }
        
        public static string ShowhideOptions {
            get {
                return ResourceManager.GetString("ShowhideOptions", resourceCulture);
            }
        }
        
        public static string ShowhideOptionsRelatedToPublishingThisDynamicAsset {
            get {
                return ResourceManager.GetString("ShowhideOptionsRelatedToPublishingThisDynamicAsset", resourceCulture);
            }
        }
        
        public static string ShowhideOptionsRelatedToPublishingThisGoalDrivenAsset {
            get {
                return ResourceManager.GetString("ShowhideOptionsRelatedToPublishingThisGoalDrivenAsset", resourceCulture);
            }
        }
        
        public static string ShowhideOptionsRelatedToPublishingThisLandingPage {
            get {
                return ResourceManager.GetString("ShowhideOptionsRelatedToPublishingThisLandingPage", resourceCulture);
            }
        }
        
        public static string ShowhidePositionAndSizeControls {
            get {
                return ResourceManager.GetString("ShowhidePositionAndSizeControls", resourceCulture);
            }
        }
        
        public static string ShowhidePropertiesOfThisLandingPage {
            get {
                return ResourceManager.GetString("ShowhidePropertiesOfThisLandingPage", resourceCulture);
            }
        }
        
        public static string ShowHideQueryTraceSearchOptions {
            get {
                return ResourceManager.GetString("ShowHideQueryTraceSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowHideQueryTraceSearchOptionsOneMoreOptionsBeenSet {
            get {
                return ResourceManager.GetString("ShowHideQueryTraceSearchOptionsOneMoreOptionsBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowHideSearchPanel {
            get {
                return ResourceManager.GetString("ShowHideSearchPanel", resourceCulture);
            }
        }
        
        public static string ShowhideServerAndClientLogSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideServerAndClientLogSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowhideServerAndClientLogSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowhideServerAndClientLogSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideSqlTraceLogSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideSqlTraceLogSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowhideSqlTraceLogSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowhideSqlTraceLogSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideStatusPanel {
            get {
                return ResourceManager.GetString("ShowhideStatusPanel", resourceCulture);
            }
        }
        
        public static string ShowhideSuppressionResults {
            get {
                return ResourceManager.GetString("ShowhideSuppressionResults", resourceCulture);
            }
        }
        
        public static string ShowhideTextContentLineNumbers {
            get {
                return ResourceManager.GetString("ShowhideTextContentLineNumbers", resourceCulture);
            }
        }
        
        public static string ShowHideTheHomePage {
            get {
                return ResourceManager.GetString("ShowHideTheHomePage", resourceCulture);
            }
        }
        
        public static string ShowHideTheHomePageCtrlH {
            get {
                return ResourceManager.GetString("ShowHideTheHomePageCtrlH", resourceCulture);
            }
        }
        
        public static string ShowHideTheReportViewer {
            get {
                return ResourceManager.GetString("ShowHideTheReportViewer", resourceCulture);
            }
        }
        
        public static string ShowhideToolbox {
            get {
                return ResourceManager.GetString("ShowhideToolbox", resourceCulture);
            }
        }
        
        public static string ShowhideWebContentSlots {
            get {
                return ResourceManager.GetString("ShowhideWebContentSlots", resourceCulture);
            }
        }
        
        public static string ShowhideWidgetPreview {
            get {
                return ResourceManager.GetString("ShowhideWidgetPreview", resourceCulture);
            }
        }
        
        public static string ShowhideWorkflowFoundationInstancesSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideWorkflowFoundationInstancesSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowhideWorkflowFoundationInstancesSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowhideWorkflowFoundationInstancesSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowhideWorkflowSummariesSearchOptions {
            get {
                return ResourceManager.GetString("ShowhideWorkflowSummariesSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowhideWorkflowSummariesSearchOptionsOneOrMoreOptionsHasBeenSet {
            get {
                return ResourceManager.GetString("ShowhideWorkflowSummariesSearchOptionsOneOrMoreOptionsHasBeenSet", resourceCulture);
            }
        }
        
        public static string ShowingJobsRelatedTo {
            get {
                return ResourceManager.GetString("ShowingJobsRelatedTo", resourceCulture);
            }
        }
        
        public static string ShowingPulsesRelatedTo {
            get {
                return ResourceManager.GetString("ShowingPulsesRelatedTo", resourceCulture);
            }
        }
        
        public static string ShowInToolboxWithColon {
            get {
                return ResourceManager.GetString("ShowInToolboxWithColon", resourceCulture);
            }
        }
        
        public static string ShowIssues {
            get {
                return ResourceManager.GetString("ShowIssues", resourceCulture);
            }
        }
        
        public static string ShowIssuesProperCase {
            get {
                return ResourceManager.GetString("ShowIssuesProperCase", resourceCulture);
            }
        }
        
        public static string ShowJobsFrom {
            get {
                return ResourceManager.GetString("ShowJobsFrom", resourceCulture);
            }
        }
        
        public static string ShowLargePrimaryOptionWithColon {
            get {
                return ResourceManager.GetString("ShowLargePrimaryOptionWithColon", resourceCulture);
            }
        }
        
        public static string ShowLastWithColon {
            get {
                return ResourceManager.GetString("ShowLastWithColon", resourceCulture);
            }
        }
        
        public static string ShowLineNumbers {
            get {
                return ResourceManager.GetString("ShowLineNumbers", resourceCulture);
            }
        }
        
        public static string ShowLogForThisAudienceInstance {
            get {
                return ResourceManager.GetString("ShowLogForThisAudienceInstance", resourceCulture);
            }
        }
        
        public static string ShowNonKeyTasksInCompactMode {
            get {
                return ResourceManager.GetString("ShowNonKeyTasksInCompactMode", resourceCulture);
            }
        }
        
        public static string ShowOnlyCalendar {
            get {
                return ResourceManager.GetString("ShowOnlyCalendar", resourceCulture);
            }
        }
        
        public static string ShowOnlyResults {
            get {
                return ResourceManager.GetString("ShowOnlyResults", resourceCulture);
            }
        }
        
        public static string ShowPreviewParameters {
            get {
                return ResourceManager.GetString("ShowPreviewParameters", resourceCulture);
            }
        }
        
        public static string ShowPreviewWindowasAPopout {
            get {
                return ResourceManager.GetString("ShowPreviewWindowasAPopout", resourceCulture);
            }
        }
        
        public static string ShowResultsForEngagementGroupWithColon {
            get {
                return ResourceManager.GetString("ShowResultsForEngagementGroupWithColon", resourceCulture);
            }
        }
        
        public static string ShowResultsFromInteractions {
            get {
                return ResourceManager.GetString("ShowResultsFromInteractions", resourceCulture);
            }
        }
        
        public static string ShowsCurrentFieldAnalysis {
            get {
                return ResourceManager.GetString("ShowsCurrentFieldAnalysis", resourceCulture);
            }
        }
        
        public static string ShowSearchOptions {
            get {
                return ResourceManager.GetString("ShowSearchOptions", resourceCulture);
            }
        }
        
        public static string ShowSegmentSummaryForThisAudience {
            get {
                return ResourceManager.GetString("ShowSegmentSummaryForThisAudience", resourceCulture);
            }
        }
        
        public static string ShowSegmentSummaryResultsForThisAudienceInstance {
            get {
                return ResourceManager.GetString("ShowSegmentSummaryResultsForThisAudienceInstance", resourceCulture);
            }
        }
        
        public static string ShowShortcutsWithColon {
            get {
                return ResourceManager.GetString("ShowShortcutsWithColon", resourceCulture);
            }
        }
        
        public static string ShowsOrHidesTheEditorUsedToEditCellsOrRawHTML {
            get {
                return ResourceManager.GetString("ShowsOrHidesTheEditorUsedToEditCellsOrRawHTML", resourceCulture);
            }
        }
        
        public static string ShowSuppressionResults {
            get {
                return ResourceManager.GetString("ShowSuppressionResults", resourceCulture);
            }
        }
        
        public static string ShowSystemGeneratedMessages {
            get {
                return ResourceManager.GetString("ShowSystemGeneratedMessages", resourceCulture);
            }
        }
        
        public static string ShowTasksWithColon {
            get {
                return ResourceManager.GetString("ShowTasksWithColon", resourceCulture);
            }
        }
        
        public static string ShowTemperatureInWithColon {
            get {
                return ResourceManager.GetString("ShowTemperatureInWithColon", resourceCulture);
            }
        }
        
        public static string ShowTheClipboardTaskOptions {
            get {
                return ResourceManager.GetString("ShowTheClipboardTaskOptions", resourceCulture);
            }
        }
        
        public static string ShowTheFontDialogBox {
            get {
                return ResourceManager.GetString("ShowTheFontDialogBox", resourceCulture);
            }
        }
        
        public static string ShowTheParagraphDialogBox {
            get {
                return ResourceManager.GetString("ShowTheParagraphDialogBox", resourceCulture);
            }
        }
        
        public static string ShowTheTablePropertiesDialogBoxToChangeAdvancedTableProperties {
            get {
                return ResourceManager.GetString("ShowTheTablePropertiesDialogBoxToChangeAdvancedTableProperties", resourceCulture);
            }
        }
        
        public static string ShowTitleWithColon {
            get {
                return ResourceManager.GetString("ShowTitleWithColon", resourceCulture);
            }
        }
        
        public static string ShowToolboxesTheWithColon {
            get {
                return ResourceManager.GetString("ShowToolboxesTheWithColon", resourceCulture);
            }
        }
        
        public static string ShowTrainingAids {
            get {
                return ResourceManager.GetString("ShowTrainingAids", resourceCulture);
            }
        }
        
        public static string ShowTrainingAidsWhereApplicable {
            get {
                return ResourceManager.GetString("ShowTrainingAidsWhereApplicable", resourceCulture);
            }
        }
        
        public static string ShowTrigger {
            get {
                return ResourceManager.GetString("ShowTrigger", resourceCulture);
            }
        }
        
        public static string ShowTriggerConstraints {
            get {
                return ResourceManager.GetString("ShowTriggerConstraints", resourceCulture);
            }
        }
        
        public static string ShowTriggerDetails {
            get {
                return ResourceManager.GetString("ShowTriggerDetails", resourceCulture);
            }
        }
        
        public static string ShowWaterfallCountsAtAllLevels {
            get {
                return ResourceManager.GetString("ShowWaterfallCountsAtAllLevels", resourceCulture);
            }
        }
        
        public static string ShowWeatherFromWithColon {
            get {
                return ResourceManager.GetString("ShowWeatherFromWithColon", resourceCulture);
            }
        }
        
        public static string ShowWeatherHeadlineWithColon {
            get {
                return ResourceManager.GetString("ShowWeatherHeadlineWithColon", resourceCulture);
            }
        }
        
        public static string ShowWeatherOnly {
            get {
                return ResourceManager.GetString("ShowWeatherOnly", resourceCulture);
            }
        }
        
        public static string ShowWebContentSlots {
            get {
                return ResourceManager.GetString("ShowWebContentSlots", resourceCulture);
            }
        }
        
        public static string ShowWidgetsAssignedToYourRole {
            get {
                return ResourceManager.GetString("ShowWidgetsAssignedToYourRole", resourceCulture);
            }
        }
        
        public static string ShowWithColon {
            get {
                return ResourceManager.GetString("ShowWithColon", resourceCulture);
            }
        }
        
        public static string ShowWorldClocksOnly {
            get {
                return ResourceManager.GetString("ShowWorldClocksOnly", resourceCulture);
            }
        }
        
        public static string ShowYourPersonalWidgets {
            get {
                return ResourceManager.GetString("ShowYourPersonalWidgets", resourceCulture);
            }
        }
        
        public static string ShrinkFont {
            get {
                return ResourceManager.GetString("ShrinkFont", resourceCulture);
            }
        }
        
        public static string SignificanceThresholdWithColon {
            get {
                return ResourceManager.GetString("SignificanceThresholdWithColon", resourceCulture);
            }
        }
        
        public static string Simple {
            get {
                return ResourceManager.GetString("Simple", resourceCulture);
            }
        }
        
        public static string SimpleJoins {
            get {
                return ResourceManager.GetString("SimpleJoins", resourceCulture);
            }
        }
        
        public static string SimpleJoinsOnly {
            get {
                return ResourceManager.GetString("SimpleJoinsOnly", resourceCulture);
            }
        }
        
        public static string SimpleJoinsWithFormat {
            get {
                return ResourceManager.GetString("SimpleJoinsWithFormat", resourceCulture);
            }
        }
        
        public static string SingleAlphanumericWord {
            get {
                return ResourceManager.GetString("SingleAlphanumericWord", resourceCulture);
            }
        }
        
        public static string SingleAlphaWord {
            get {
                return ResourceManager.GetString("SingleAlphaWord", resourceCulture);
            }
        }
        
        public static string SingleCustomerView {
            get {
                return ResourceManager.GetString("SingleCustomerView", resourceCulture);
            }
        }
        
        public static string SingleOutputContactWithColon {
            get {
                return ResourceManager.GetString("SingleOutputContactWithColon", resourceCulture);
            }
        }
        
        public static string SingleValue {
            get {
                return ResourceManager.GetString("SingleValue", resourceCulture);
            }
        }
        
        public static string SingleWholeNumber {
            get {
                return ResourceManager.GetString("SingleWholeNumber", resourceCulture);
            }
        }
        
        public static string SingleWholeNumberIsAllowed {
            get {
                return ResourceManager.GetString("SingleWholeNumberIsAllowed", resourceCulture);
            }
        }
        
        public static string SingleWord {
            get {
                return ResourceManager.GetString("SingleWord", resourceCulture);
            }
        }
        
        public static string SingleWorkflowInstance {
            get {
                return ResourceManager.GetString("SingleWorkflowInstance", resourceCulture);
            }
        }
        
        public static string SiteNameWithColon {
            get {
                return ResourceManager.GetString("SiteNameWithColon", resourceCulture);
            }
        }
        
        public static string SiteRootFolderWithColon {
            get {
                return ResourceManager.GetString("SiteRootFolderWithColon", resourceCulture);
            }
        }
        
        public static string Sites {
            get {
                return ResourceManager.GetString("Sites", resourceCulture);
            }
        }
        
        public static string SiteWithColon {
            get {
                return ResourceManager.GetString("SiteWithColon", resourceCulture);
            }
        }
        
        public static string SixDays {
            get {
                return ResourceManager.GetString("SixDays", resourceCulture);
            }
        }
        
        public static string SixtyMinutes {
            get {
                return ResourceManager.GetString("SixtyMinutes", resourceCulture);
            }
        }
        
        public static string SixtySeconds {
            get {
                return ResourceManager.GetString("SixtySeconds", resourceCulture);
            }
        }
        
        public static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        public static string SizeWithColon {
            get {
                return ResourceManager.GetString("SizeWithColon", resourceCulture);
            }
        }
        
        public static string SkipCurrentInteractiveActivityInstance {
            get {
                return ResourceManager.GetString("SkipCurrentInteractiveActivityInstance", resourceCulture);
            }
        }
        
        public static string SkipWithColon {
            get {
                return ResourceManager.GetString("SkipWithColon", resourceCulture);
            }
        }
    }
}
