#pragma warning disable

namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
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

        public static string SearchOnFollowingWithColon {
            get {
                return ResourceManager.GetString("SearchOnFollowingWithColon", resourceCulture);
            }
        }

        public static string SearchOptions {
            get {
                return ResourceManager.GetString("SearchOptions", resourceCulture);
            }
        }

        public static string SearchResults {
            get {
                return ResourceManager.GetString("SearchResults", resourceCulture);
            }
        }

        public static string SearchSubfolders {
            get {
                return ResourceManager.GetString("SearchSubfolders", resourceCulture);
            }
        }

        public static string SearchWiki {
            get {
                return ResourceManager.GetString("SearchWiki", resourceCulture);
            }
        }

        public static string SearchWithColon {
            get {
                return ResourceManager.GetString("SearchWithColon", resourceCulture);
            }
        }

        public static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }

        public static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }

        public static string SecondsAgo {
            get {
                return ResourceManager.GetString("SecondsAgo", resourceCulture);
            }
        }

        public static string SecondsAgoWithFormat {
            get {
                return ResourceManager.GetString("SecondsAgoWithFormat", resourceCulture);
            }
        }

        public static string SecondSelectionRule {
            get {
                return ResourceManager.GetString("SecondSelectionRule", resourceCulture);
            }
        }

        public static string SecondsWithFormat {
            get {
                return ResourceManager.GetString("SecondsWithFormat", resourceCulture);
            }
        }

        public static string SecondsWithParenthesis {
            get {
                return ResourceManager.GetString("SecondsWithParenthesis", resourceCulture);
            }
        }

        public static string SecondTypeOfWidgetIsTheCountResultsWidgetItAllowsYouToCreatePowerfulChartsThatAggregateSelectionRuleCountsOverTime {
            get {
                return ResourceManager.GetString("SecondTypeOfWidgetIsTheCountResultsWidgetItAllowsYouToCreatePowerfulChartsThatAggregateSelectionRuleCountsOverTime", resourceCulture);
            }
        }

        public static string SecondWithFormat {
            get {
                return ResourceManager.GetString("SecondWithFormat", resourceCulture);
            }
        }

        public static string SectionNameWithColon {
            get {
                return ResourceManager.GetString("SectionNameWithColon", resourceCulture);
            }
        }

        public static string SecureConnection {
            get {
                return ResourceManager.GetString("SecureConnection", resourceCulture);
            }
        }

        public static string SecureConnectionTo {
            get {
                return ResourceManager.GetString("SecureConnectionTo", resourceCulture);
            }
        }

        public static string SecureConnectionToWithFormat {
            get {
                return ResourceManager.GetString("SecureConnectionToWithFormat", resourceCulture);
            }
        }

        public static string SecurityAnswerWithColon {
            get {
                return ResourceManager.GetString("SecurityAnswerWithColon", resourceCulture);
            }
        }

        public static string SecurityQuestionCanOnlyContainUpToCharacters {
            get {
                return ResourceManager.GetString("SecurityQuestionCanOnlyContainUpToCharacters", resourceCulture);
            }
        }

        public static string SecurityQuestionWithColon {
            get {
                return ResourceManager.GetString("SecurityQuestionWithColon", resourceCulture);
            }
        }

        public static string SeedAttribute {
            get {
                return ResourceManager.GetString("SeedAttribute", resourceCulture);
            }
        }

        public static string SeedAttributes {
            get {
                return ResourceManager.GetString("SeedAttributes", resourceCulture);
            }
        }

        public static string SeedDefinition {
            get {
                return ResourceManager.GetString("SeedDefinition", resourceCulture);
            }
        }

        public static string SeedGroups {
            get {
                return ResourceManager.GetString("SeedGroups", resourceCulture);
            }
        }

        public static string SeedGroupsAssignedWithFormat {
            get {
                return ResourceManager.GetString("SeedGroupsAssignedWithFormat", resourceCulture);
            }
        }

        public static string SeedGroupsWithColon {
            get {
                return ResourceManager.GetString("SeedGroupsWithColon", resourceCulture);
            }
        }

        public static string Seeds {
            get {
                return ResourceManager.GetString("Seeds", resourceCulture);
            }
        }

        public static string SeedsAdministration {
            get {
                return ResourceManager.GetString("SeedsAdministration", resourceCulture);
            }
        }

        public static string SeedsAreNotSupportedInThisContext {
            get {
                return ResourceManager.GetString("SeedsAreNotSupportedInThisContext", resourceCulture);
            }
        }

        public static string SeedsCannotBeSavedDueToFollowingIssuesWithColon {
            get {
                return ResourceManager.GetString("SeedsCannotBeSavedDueToFollowingIssuesWithColon", resourceCulture);
            }
        }

        public static string SeedsExportedToWithFormat {
            get {
                return ResourceManager.GetString("SeedsExportedToWithFormat", resourceCulture);
            }
        }

        public static string SeedsImportedAndSeedsUpdatedFromWithFormat {
            get {
                return ResourceManager.GetString("SeedsImportedAndSeedsUpdatedFromWithFormat", resourceCulture);
            }
        }

        public static string SeedsInGroup {
            get {
                return ResourceManager.GetString("SeedsInGroup", resourceCulture);
            }
        }

        public static string SeedsInWithFormat {
            get {
                return ResourceManager.GetString("SeedsInWithFormat", resourceCulture);
            }
        }

        public static string SeedsWithColon {
            get {
                return ResourceManager.GetString("SeedsWithColon", resourceCulture);
            }
        }

        public static string Segment {
            get {
                return ResourceManager.GetString("Segment", resourceCulture);
            }
        }

        public static string SegmentsFromWithColon {
            get {
                return ResourceManager.GetString("SegmentsFromWithColon", resourceCulture);
            }
        }

        public static string SegmentSummary {
            get {
                return ResourceManager.GetString("SegmentSummary", resourceCulture);
            }
        }

        public static string SegmentSummaryCopiedToClipboard {
            get {
                return ResourceManager.GetString("SegmentSummaryCopiedToClipboard", resourceCulture);
            }
        }

        public static string SegmentSummaryFor {
            get {
                return ResourceManager.GetString("SegmentSummaryFor", resourceCulture);
            }
        }

        public static string SegmentSummaryForWithFormat {
            get {
                return ResourceManager.GetString("SegmentSummaryForWithFormat", resourceCulture);
            }
        }

        public static string SegmentSummaryResultsForAudienceIdInWorkflowIdWithFormat {
            get {
                return ResourceManager.GetString("SegmentSummaryResultsForAudienceIdInWorkflowIdWithFormat", resourceCulture);
            }
        }

        public static string SegmentSummaryResultsForWorkflowIdWithFormat {
            get {
                return ResourceManager.GetString("SegmentSummaryResultsForWorkflowIdWithFormat", resourceCulture);
            }
        }

        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }

        public static string SelectAColumnAndClickFinishToCreateNewAttribute {
            get {
                return ResourceManager.GetString("SelectAColumnAndClickFinishToCreateNewAttribute", resourceCulture);
            }
        }

        public static string SelectAColumnProvideAKeyValueAndClickFinishToCreateNewAttribute {
            get {
                return ResourceManager.GetString("SelectAColumnProvideAKeyValueAndClickFinishToCreateNewAttribute", resourceCulture);
            }
        }

        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }

        public static string SelectAllColumns {
            get {
                return ResourceManager.GetString("SelectAllColumns", resourceCulture);
            }
        }

        public static string SelectAMessageSlotToViewItsDetails {
            get {
                return ResourceManager.GetString("SelectAMessageSlotToViewItsDetails", resourceCulture);
            }
        }

        public static string SelectAnAssetToPreview {
            get {
                return ResourceManager.GetString("SelectAnAssetToPreview", resourceCulture);
            }
        }

        public static string SelectAnAttributeAndGroupItsValuesIntoASeriesOfDiscreteAndorValueRangeBands {
            get {
                return ResourceManager.GetString("SelectAnAttributeAndGroupItsValuesIntoASeriesOfDiscreteAndorValueRangeBands", resourceCulture);
            }
        }

        public static string SelectAnInteractionAndQueueListenerToPopulateTriggerKeyWithColon {
            get {
                return ResourceManager.GetString("SelectAnInteractionAndQueueListenerToPopulateTriggerKeyWithColon", resourceCulture);
            }
        }

        public static string SelectAPageByChoosingACategoryAndAnAction {
            get {
                return ResourceManager.GetString("SelectAPageByChoosingACategoryAndAnAction", resourceCulture);
            }
        }

        public static string SelectAPieceOfContentFromThePieChartToPreview {
            get {
                return ResourceManager.GetString("SelectAPieceOfContentFromThePieChartToPreview", resourceCulture);
            }
        }

        public static string SelectASliceFromPieChartToViewDetails {
            get {
                return ResourceManager.GetString("SelectASliceFromPieChartToViewDetails", resourceCulture);
            }
        }

        public static string SelectASqlTraceLogEntryToViewDetails {
            get {
                return ResourceManager.GetString("SelectASqlTraceLogEntryToViewDetails", resourceCulture);
            }
        }

        public static string SelectATargetAndLinkedTableAndClickFinishToCreateNewAttribute {
            get {
                return ResourceManager.GetString("SelectATargetAndLinkedTableAndClickFinishToCreateNewAttribute", resourceCulture);
            }
        }

        public static string SelectATargetTableProvideAValidSqlExpressionAndValidateYourEntryBeforeClickingFinish {
            get {
                return ResourceManager.GetString("SelectATargetTableProvideAValidSqlExpressionAndValidateYourEntryBeforeClickingFinish", resourceCulture);
            }
        }

        public static string SelectATraceLogEntryToViewDetails {
            get {
                return ResourceManager.GetString("SelectATraceLogEntryToViewDetails", resourceCulture);
            }
        }

        public static string SelectAttributeValuesToDetermineAssetsAudience {
            get {
                return ResourceManager.GetString("SelectAttributeValuesToDetermineAssetsAudience", resourceCulture);
            }
        }

        public static string SelectAValueList {
            get {
                return ResourceManager.GetString("SelectAValueList", resourceCulture);
            }
        }

        public static string SelectBandsFromWithColon {
            get {
                return ResourceManager.GetString("SelectBandsFromWithColon", resourceCulture);
            }
        }

        public static string SelectCell {
            get {
                return ResourceManager.GetString("SelectCell", resourceCulture);
            }
        }

        public static string SelectCellToEditItsContents {
            get {
                return ResourceManager.GetString("SelectCellToEditItsContents", resourceCulture);
            }
        }

        public static string SelectChannelWithFormat {
            get {
                return ResourceManager.GetString("SelectChannelWithFormat", resourceCulture);
            }
        }

        public static string SelectColumn {
            get {
                return ResourceManager.GetString("SelectColumn", resourceCulture);
            }
        }

        public static string SelectContent {
            get {
                return ResourceManager.GetString("SelectContent", resourceCulture);
            }
        }

        public static string SelectCustomNewsFeedAsNewsFeedAboveToEnterCustomFeedUrl {
            get {
                return ResourceManager.GetString("SelectCustomNewsFeedAsNewsFeedAboveToEnterCustomFeedUrl", resourceCulture);
            }
        }

        public static string SelectDatabase {
            get {
                return ResourceManager.GetString("SelectDatabase", resourceCulture);
            }
        }

        public static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }

        public static string SelectedActivitiesCopiedToClipboard {
            get {
                return ResourceManager.GetString("SelectedActivitiesCopiedToClipboard", resourceCulture);
            }
        }

        public static string SelectedAdapterDetails {
            get {
                return ResourceManager.GetString("SelectedAdapterDetails", resourceCulture);
            }
        }

        public static string SelectedAssetPreview {
            get {
                return ResourceManager.GetString("SelectedAssetPreview", resourceCulture);
            }
        }

        public static string SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItCantBeUsedInDatabaseQueries", resourceCulture);
            }
        }

        public static string SelectedAttributeCannotBeUsedAsItIsNotBasedOnAColumn {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotBasedOnAColumn", resourceCulture);
            }
        }

        public static string SelectedAttributeCannotBeUsedAsItIsNotBasedOnDatabaseField {
            get {
                return ResourceManager.GetString("SelectedAttributeCannotBeUsedAsItIsNotBasedOnDatabaseField", resourceCulture);
            }
        }

        public static string SelectedAttributeListAttributes {
            get {
                return ResourceManager.GetString("SelectedAttributeListAttributes", resourceCulture);
            }
        }

        public static string SelectedAttributeListDetails {
            get {
                return ResourceManager.GetString("SelectedAttributeListDetails", resourceCulture);
            }
        }

        public static string SelectedAttributeTypeIsNotValid {
            get {
                return ResourceManager.GetString("SelectedAttributeTypeIsNotValid", resourceCulture);
            }
        }

        public static string SelectedAudienceDefinitionDetails {
            get {
                return ResourceManager.GetString("SelectedAudienceDefinitionDetails", resourceCulture);
            }
        }

        public static string SelectedAudienceDefinitionIsConfiguredToAlsoRetrieveTransactionalData {
            get {
                return ResourceManager.GetString("SelectedAudienceDefinitionIsConfiguredToAlsoRetrieveTransactionalData", resourceCulture);
            }
        }

        public static string SelectedAudienceDefinitionMetadataAttributes {
            get {
                return ResourceManager.GetString("SelectedAudienceDefinitionMetadataAttributes", resourceCulture);
            }
        }

        public static string SelectedAudienceDefinitionVisualizationWidgets {
            get {
                return ResourceManager.GetString("SelectedAudienceDefinitionVisualizationWidgets", resourceCulture);
            }
        }

        public static string SelectedAudienceSnapshotDetails {
            get {
                return ResourceManager.GetString("SelectedAudienceSnapshotDetails", resourceCulture);
            }
        }

        public static string SelectedBlockCopiedToClipboard {
            get {
                return ResourceManager.GetString("SelectedBlockCopiedToClipboard", resourceCulture);
            }
        }

        public static string SelectedBlockSCopiedToClipboard {
            get {
                return ResourceManager.GetString("SelectedBlockSCopiedToClipboard", resourceCulture);
            }
        }

        public static string SelectedCachedAttributeListDetails {
            get {
                return ResourceManager.GetString("SelectedCachedAttributeListDetails", resourceCulture);
            }
        }

        public static string SelectedCascadeRuleDefinitionDetails {
            get {
                return ResourceManager.GetString("SelectedCascadeRuleDefinitionDetails", resourceCulture);
            }
        }

        public static string SelectedCellContainsContentThatCannotBeEditedInline {
            get {
                return ResourceManager.GetString("SelectedCellContainsContentThatCannotBeEditedInline", resourceCulture);
            }
        }

        public static string SelectedChannelDetails {
            get {
                return ResourceManager.GetString("SelectedChannelDetails", resourceCulture);
            }
        }

        public static string SelectedCheckboxElement {
            get {
                return ResourceManager.GetString("SelectedCheckboxElement", resourceCulture);
            }
        }

        public static string SelectedConfigurationDetails {
            get {
                return ResourceManager.GetString("SelectedConfigurationDetails", resourceCulture);
            }
        }

        public static string SelectedContactRule {
            get {
                return ResourceManager.GetString("SelectedContactRule", resourceCulture);
            }
        }

        public static string SelectedContentProviderDetails {
            get {
                return ResourceManager.GetString("SelectedContentProviderDetails", resourceCulture);
            }
        }

        public static string SelectedContentSlotPreview {
            get {
                return ResourceManager.GetString("SelectedContentSlotPreview", resourceCulture);
            }
        }

        public static string SelectedCustomerViewAttribute {
            get {
                return ResourceManager.GetString("SelectedCustomerViewAttribute", resourceCulture);
            }
        }

        public static string SelectedCustomerViewAttributeGroup {
            get {
                return ResourceManager.GetString("SelectedCustomerViewAttributeGroup", resourceCulture);
            }
        }

        public static string SelectedCustomerViewDashDetails {
            get {
                return ResourceManager.GetString("SelectedCustomerViewDashDetails", resourceCulture);
            }
        }

        public static string SelectedCustomerViewDetails {
            get {
                return ResourceManager.GetString("SelectedCustomerViewDetails", resourceCulture);
            }
        }

        public static string SelectedDatabaseCatalog {
            get {
                return ResourceManager.GetString("SelectedDatabaseCatalog", resourceCulture);
            }
        }

        public static string SelectedDatabaseKeyDetails {
            get {
                return ResourceManager.GetString("SelectedDatabaseKeyDetails", resourceCulture);
            }
        }

        public static string SelectedDataProcessProjectBands {
            get {
                return ResourceManager.GetString("SelectedDataProcessProjectBands", resourceCulture);
            }
        }

        public static string SelectedDataProcessProjectDetails {
            get {
                return ResourceManager.GetString("SelectedDataProcessProjectDetails", resourceCulture);
            }
        }

        public static string SelectedDataProcessProjectParameters {
            get {
                return ResourceManager.GetString("SelectedDataProcessProjectParameters", resourceCulture);
            }
        }

        public static string SelectedDateElement {
            get {
                return ResourceManager.GetString("SelectedDateElement", resourceCulture);
            }
        }

        public static string SelectedDecisionDetails {
            get {
                return ResourceManager.GetString("SelectedDecisionDetails", resourceCulture);
            }
        }

        public static string SelectedDecisionRuleDetails {
            get {
                return ResourceManager.GetString("SelectedDecisionRuleDetails", resourceCulture);
            }
        }

        public static string SelectedDocumentDatabaseCollectionDefinitionDefinition {
            get {
                return ResourceManager.GetString("SelectedDocumentDatabaseCollectionDefinitionDefinition", resourceCulture);
            }
        }

        public static string SelectedDocumentDatabaseCollectionDefinitionDetails {
            get {
                return ResourceManager.GetString("SelectedDocumentDatabaseCollectionDefinitionDetails", resourceCulture);
            }
        }

        public static string SelectedDocumentDatabaseOfferHistoryDefinitionDetails {
            get {
                return ResourceManager.GetString("SelectedDocumentDatabaseOfferHistoryDefinitionDetails", resourceCulture);
            }
        }

        public static string SelectedDocumentDatabaseOfferHistoryDefinitionMetadataAttributes {
            get {
                return ResourceManager.GetString("SelectedDocumentDatabaseOfferHistoryDefinitionMetadataAttributes", resourceCulture);
            }
        }

        public static string SelectedDropdownElement {
            get {
                return ResourceManager.GetString("SelectedDropdownElement", resourceCulture);
            }
        }

        public static string SelectedDynamicContentPreview {
            get {
                return ResourceManager.GetString("SelectedDynamicContentPreview", resourceCulture);
            }
        }

        public static string SelectedEmailElement {
            get {
                return ResourceManager.GetString("SelectedEmailElement", resourceCulture);
            }
        }

        public static string SelectedEmbeddedObjectHasNoConfiguration {
            get {
                return ResourceManager.GetString("SelectedEmbeddedObjectHasNoConfiguration", resourceCulture);
            }
        }

        public static string SelectedEngagementActivityCannotBeRemoved {
            get {
                return ResourceManager.GetString("SelectedEngagementActivityCannotBeRemoved", resourceCulture);
            }
        }

        public static string SelectedEngagementGroupsRuleDetails {
            get {
                return ResourceManager.GetString("SelectedEngagementGroupsRuleDetails", resourceCulture);
            }
        }

        public static string SelectedEventDetails {
            get {
                return ResourceManager.GetString("SelectedEventDetails", resourceCulture);
            }
        }

        public static string SelectedExecutionServiceDetails {
            get {
                return ResourceManager.GetString("SelectedExecutionServiceDetails", resourceCulture);
            }
        }

        public static string SelectedExportTemplateIsNotValid {
            get {
                return ResourceManager.GetString("SelectedExportTemplateIsNotValid", resourceCulture);
            }
        }
    }
}
