namespace PelneRex.Client.Globalization
{
    using System;
    
    
    public partial class Shared {
        
        public static string StockMarketPrices {
            get {
                return ResourceManager.GetString("StockMarketPrices", resourceCulture);
            }
        }
        
        public static string StockSymbolWithColon {
            get {
                return ResourceManager.GetString("StockSymbolWithColon", resourceCulture);
            }
        }
        
        public static string StopAndRewindAudienceInstance {
            get {
                return ResourceManager.GetString("StopAndRewindAudienceInstance", resourceCulture);
            }
        }
        
        public static string StopAndRewindCurrentActivity {
            get {
                return ResourceManager.GetString("StopAndRewindCurrentActivity", resourceCulture);
            }
        }
        
        public static string StopAndRewindCurrentAudienceInstance {
            get {
                return ResourceManager.GetString("StopAndRewindCurrentAudienceInstance", resourceCulture);
            }
        }
        
        public static string StopAndRewindCurrentInteractiveActivityInstance {
            get {
                return ResourceManager.GetString("StopAndRewindCurrentInteractiveActivityInstance", resourceCulture);
            }
        }
        
        public static string StopAudienceInstance {
            get {
                return ResourceManager.GetString("StopAudienceInstance", resourceCulture);
            }
        }
        
        public static string StopCheckingAtWithColon {
            get {
                return ResourceManager.GetString("StopCheckingAtWithColon", resourceCulture);
            }
        }
        
        public static string StopCurrentInstance {
            get {
                return ResourceManager.GetString("StopCurrentInstance", resourceCulture);
            }
        }
        
        public static string StopCurrentWorkflowInstance {
            get {
                return ResourceManager.GetString("StopCurrentWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Stopped {
            get {
                return ResourceManager.GetString("Stopped", resourceCulture);
            }
        }
        
        public static string Stopping {
            get {
                return ResourceManager.GetString("Stopping", resourceCulture);
            }
        }
        
        public static string StopSelectedInteractionSWorkflowInstances {
            get {
                return ResourceManager.GetString("StopSelectedInteractionSWorkflowInstances", resourceCulture);
            }
        }
        
        public static string StopWorkflowInstance {
            get {
                return ResourceManager.GetString("StopWorkflowInstance", resourceCulture);
            }
        }
        
        public static string StorageItemDialog {
            get {
                return ResourceManager.GetString("StorageItemDialog", resourceCulture);
            }
        }
        
        public static string StoredAsHiddenFile {
            get {
                return ResourceManager.GetString("StoredAsHiddenFile", resourceCulture);
            }
        }
        
        public static string Strikethrough {
            get {
                return ResourceManager.GetString("Strikethrough", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string StringDecisionCriterion {
            get {
                return ResourceManager.GetString("StringDecisionCriterion", resourceCulture);
            }
        }
        
        public static string StringFieldLengthWithColon {
            get {
                return ResourceManager.GetString("StringFieldLengthWithColon", resourceCulture);
            }
        }
        
        public static string StringSearchComparison {
            get {
                return ResourceManager.GetString("StringSearchComparison", resourceCulture);
            }
        }
        
        public static string StringSearchesArePerformedAgainstRawDatabaseValueNotTranslatedValue {
            get {
                return ResourceManager.GetString("StringSearchesArePerformedAgainstRawDatabaseValueNotTranslatedValue", resourceCulture);
            }
        }
        
        public static string StringValue {
            get {
                return ResourceManager.GetString("StringValue", resourceCulture);
            }
        }
        
        public static string StringValues {
            get {
                return ResourceManager.GetString("StringValues", resourceCulture);
            }
        }
        
        public static string Style {
            get {
                return ResourceManager.GetString("Style", resourceCulture);
            }
        }
        
        public static string StyleAndorScriptingToApplyToheadHtmlElement {
            get {
                return ResourceManager.GetString("StyleAndorScriptingToApplyToheadHtmlElement", resourceCulture);
            }
        }
        
        public static string StyleAndScriptHtmlElementsWithColon {
            get {
                return ResourceManager.GetString("StyleAndScriptHtmlElementsWithColon", resourceCulture);
            }
        }
        
        public static string StyleOverride {
            get {
                return ResourceManager.GetString("StyleOverride", resourceCulture);
            }
        }
        
        public static string StyleOverrideWithColon {
            get {
                return ResourceManager.GetString("StyleOverrideWithColon", resourceCulture);
            }
        }
        
        public static string StyleToApplyTotableHtmlElement {
            get {
                return ResourceManager.GetString("StyleToApplyTotableHtmlElement", resourceCulture);
            }
        }
        
        public static string StyleToApplyTotdHtmlElements {
            get {
                return ResourceManager.GetString("StyleToApplyTotdHtmlElements", resourceCulture);
            }
        }
        
        public static string StyleToApplyTothHtmlElement {
            get {
                return ResourceManager.GetString("StyleToApplyTothHtmlElement", resourceCulture);
            }
        }
        
        public static string Subject {
            get {
                return ResourceManager.GetString("Subject", resourceCulture);
            }
        }
        
        public static string SubjectWithColon {
            get {
                return ResourceManager.GetString("SubjectWithColon", resourceCulture);
            }
        }
        
        public static string SubmitButtonTextWithColon {
            get {
                return ResourceManager.GetString("SubmitButtonTextWithColon", resourceCulture);
            }
        }
        
        public static string SubmittedWithColon {
            get {
                return ResourceManager.GetString("SubmittedWithColon", resourceCulture);
            }
        }
        
        public static string Subscript {
            get {
                return ResourceManager.GetString("Subscript", resourceCulture);
            }
        }
        
        public static string SubscriptionDateFilter {
            get {
                return ResourceManager.GetString("SubscriptionDateFilter", resourceCulture);
            }
        }
        
        public static string SubscriptionGroup {
            get {
                return ResourceManager.GetString("SubscriptionGroup", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupDesigner {
            get {
                return ResourceManager.GetString("SubscriptionGroupDesigner", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupHasBeenAssignedWithFormat {
            get {
                return ResourceManager.GetString("SubscriptionGroupHasBeenAssignedWithFormat", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupResults {
            get {
                return ResourceManager.GetString("SubscriptionGroupResults", resourceCulture);
            }
        }
        
        public static string SubscriptionGroups {
            get {
                return ResourceManager.GetString("SubscriptionGroups", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupSummary {
            get {
                return ResourceManager.GetString("SubscriptionGroupSummary", resourceCulture);
            }
        }
        
        public static string SubscriptionGroupWithFormat {
            get {
                return ResourceManager.GetString("SubscriptionGroupWithFormat", resourceCulture);
            }
        }
        
        public static string SubsetOfContactsStoredInYourMarketingDatabaseAllOfWhomShareCharacteristicsOrQualitiesAsDefinedBySelectionRule {
            get {
                return ResourceManager.GetString("SubsetOfContactsStoredInYourMarketingDatabaseAllOfWhomShareCharacteristicsOrQualitiesAsDefinedBySelectionRule", resourceCulture);
            }
        }
        
        public static string Subtype {
            get {
                return ResourceManager.GetString("Subtype", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string SuccessesWithColon {
            get {
                return ResourceManager.GetString("SuccessesWithColon", resourceCulture);
            }
        }
        
        public static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        public static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        public static string SummaryGroup {
            get {
                return ResourceManager.GetString("SummaryGroup", resourceCulture);
            }
        }
        
        public static string SummaryGroups {
            get {
                return ResourceManager.GetString("SummaryGroups", resourceCulture);
            }
        }
        
        public static string SummaryMetricsAreOverriddenAtThisNode {
            get {
                return ResourceManager.GetString("SummaryMetricsAreOverriddenAtThisNode", resourceCulture);
            }
        }
        
        public static string summaryWithBrackets {
            get {
                return ResourceManager.GetString("summaryWithBrackets", resourceCulture);
            }
        }
        
        public static string SumOfAllPointValues {
            get {
                return ResourceManager.GetString("SumOfAllPointValues", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string Superscript {
            get {
                return ResourceManager.GetString("Superscript", resourceCulture);
            }
        }
        
        public static string Support {
            get {
                return ResourceManager.GetString("Support", resourceCulture);
            }
        }
        
        public static string SupportTransactionalConfigurationWithColon {
            get {
                return ResourceManager.GetString("SupportTransactionalConfigurationWithColon", resourceCulture);
            }
        }
        
        public static string SuppressionLevel {
            get {
                return ResourceManager.GetString("SuppressionLevel", resourceCulture);
            }
        }
        
        public static string SuppressionResults {
            get {
                return ResourceManager.GetString("SuppressionResults", resourceCulture);
            }
        }
        
        public static string Suppressions {
            get {
                return ResourceManager.GetString("Suppressions", resourceCulture);
            }
        }
        
        public static string SuppressionsBlock {
            get {
                return ResourceManager.GetString("SuppressionsBlock", resourceCulture);
            }
        }
        
        public static string SuppressionTables {
            get {
                return ResourceManager.GetString("SuppressionTables", resourceCulture);
            }
        }
        
        public static string SuppressionTablesCollections {
            get {
                return ResourceManager.GetString("SuppressionTablesCollections", resourceCulture);
            }
        }
        
        public static string SuppressionTablesWithColon {
            get {
                return ResourceManager.GetString("SuppressionTablesWithColon", resourceCulture);
            }
        }
        
        public static string SuppressProductionSampleFileWithColon {
            get {
                return ResourceManager.GetString("SuppressProductionSampleFileWithColon", resourceCulture);
            }
        }
        
        public static string SuppressProductionSummaryFileWithColon {
            get {
                return ResourceManager.GetString("SuppressProductionSummaryFileWithColon", resourceCulture);
            }
        }
        
        public static string SuppressSampleFileWithColon {
            get {
                return ResourceManager.GetString("SuppressSampleFileWithColon", resourceCulture);
            }
        }
        
        public static string SuppressSummaryFileWithColon {
            get {
                return ResourceManager.GetString("SuppressSummaryFileWithColon", resourceCulture);
            }
        }
        
        public static string SuppressWarnings {
            get {
                return ResourceManager.GetString("SuppressWarnings", resourceCulture);
            }
        }
        
        public static string Suspend {
            get {
                return ResourceManager.GetString("Suspend", resourceCulture);
            }
        }
        
        public static string Suspended {
            get {
                return ResourceManager.GetString("Suspended", resourceCulture);
            }
        }
        
        public static string SuspendExecutionService {
            get {
                return ResourceManager.GetString("SuspendExecutionService", resourceCulture);
            }
        }
        
        public static string SuspendTheSelectedExecutionService {
            get {
                return ResourceManager.GetString("SuspendTheSelectedExecutionService", resourceCulture);
            }
        }
        
        public static string SWere {
            get {
                return ResourceManager.GetString("SWere", resourceCulture);
            }
        }
        
        public static string Switch {
            get {
                return ResourceManager.GetString("Switch", resourceCulture);
            }
        }
        
        public static string SwitchBetweenHierarchyAndTreeviewDisplay {
            get {
                return ResourceManager.GetString("SwitchBetweenHierarchyAndTreeviewDisplay", resourceCulture);
            }
        }
        
        public static string SwitchBetweenHierarchyTreeviewDisplay {
            get {
                return ResourceManager.GetString("SwitchBetweenHierarchyTreeviewDisplay", resourceCulture);
            }
        }
        
        public static string SwitchBetweenUsingAConstantValueOrAnAttributeForThisArgumentsValue {
            get {
                return ResourceManager.GetString("SwitchBetweenUsingAConstantValueOrAnAttributeForThisArgumentsValue", resourceCulture);
            }
        }
        
        public static string SwitchChoice {
            get {
                return ResourceManager.GetString("SwitchChoice", resourceCulture);
            }
        }
        
        public static string Switches {
            get {
                return ResourceManager.GetString("Switches", resourceCulture);
            }
        }
        
        public static string SwitchesWithFormat {
            get {
                return ResourceManager.GetString("SwitchesWithFormat", resourceCulture);
            }
        }
        
        public static string SWithFormat {
            get {
                return ResourceManager.GetString("SWithFormat", resourceCulture);
            }
        }
        
        public static string SxgSmallDesktop {
            get {
                return ResourceManager.GetString("SxgSmallDesktop", resourceCulture);
            }
        }
        
        public static string Symbol {
            get {
                return ResourceManager.GetString("Symbol", resourceCulture);
            }
        }
        
        public static string Symbols {
            get {
                return ResourceManager.GetString("Symbols", resourceCulture);
            }
        }
        
        public static string Synchronization {
            get {
                return ResourceManager.GetString("Synchronization", resourceCulture);
            }
        }
        
        public static string SynchronizeCatalog {
            get {
                return ResourceManager.GetString("SynchronizeCatalog", resourceCulture);
            }
        }
        
        public static string SynchronizeCatalogWithSelectedDatabase {
            get {
                return ResourceManager.GetString("SynchronizeCatalogWithSelectedDatabase", resourceCulture);
            }
        }
        
        public static string SynchronizesCatalogWithSelectedDatabase {
            get {
                return ResourceManager.GetString("SynchronizesCatalogWithSelectedDatabase", resourceCulture);
            }
        }
        
        public static string SynchronizingWithServer {
            get {
                return ResourceManager.GetString("SynchronizingWithServer", resourceCulture);
            }
        }
        
        public static string SystemConfiguration {
            get {
                return ResourceManager.GetString("SystemConfiguration", resourceCulture);
            }
        }
        
        public static string SystemHealth {
            get {
                return ResourceManager.GetString("SystemHealth", resourceCulture);
            }
        }
        
        public static string SystemHealthDetailsExportedSuccessfully {
            get {
                return ResourceManager.GetString("SystemHealthDetailsExportedSuccessfully", resourceCulture);
            }
        }
        
        public static string SystemHealthHasNotBeenLoaded {
            get {
                return ResourceManager.GetString("SystemHealthHasNotBeenLoaded", resourceCulture);
            }
        }
        
        public static string SystemHealthOverview {
            get {
                return ResourceManager.GetString("SystemHealthOverview", resourceCulture);
            }
        }
        
        public static string SystemHealthPerformanceMonitors {
            get {
                return ResourceManager.GetString("SystemHealthPerformanceMonitors", resourceCulture);
            }
        }
        
        public static string SystemHealthTaskLastRanWithFormat {
            get {
                return ResourceManager.GetString("SystemHealthTaskLastRanWithFormat", resourceCulture);
            }
        }
        
        public static string SystemRole {
            get {
                return ResourceManager.GetString("SystemRole", resourceCulture);
            }
        }
        
        public static string SystemRoleReadonlyWithColon {
            get {
                return ResourceManager.GetString("SystemRoleReadonlyWithColon", resourceCulture);
            }
        }
        
        public static string SystemTasks {
            get {
                return ResourceManager.GetString("SystemTasks", resourceCulture);
            }
        }
        
        public static string SystemTasksAreInProcessOfBeingSaved {
            get {
                return ResourceManager.GetString("SystemTasksAreInProcessOfBeingSaved", resourceCulture);
            }
        }
        
        public static string SystemTasksRequireSave {
            get {
                return ResourceManager.GetString("SystemTasksRequireSave", resourceCulture);
            }
        }
        
        public static string SystemTasksSavedSuccessfully {
            get {
                return ResourceManager.GetString("SystemTasksSavedSuccessfully", resourceCulture);
            }
        }
        
        public static string SystemWarningsPresent {
            get {
                return ResourceManager.GetString("SystemWarningsPresent", resourceCulture);
            }
        }
        
        public static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }
        
        public static string TabDelimitedFiles {
            get {
                return ResourceManager.GetString("TabDelimitedFiles", resourceCulture);
            }
        }
        
        public static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        public static string TableAsset {
            get {
                return ResourceManager.GetString("TableAsset", resourceCulture);
            }
        }
        
        public static string TableAssetPreview {
            get {
                return ResourceManager.GetString("TableAssetPreview", resourceCulture);
            }
        }
        
        public static string TableContent {
            get {
                return ResourceManager.GetString("TableContent", resourceCulture);
            }
        }
        
        public static string TableDetails {
            get {
                return ResourceManager.GetString("TableDetails", resourceCulture);
            }
        }
        
        public static string TableDigitalAssetDesigner {
            get {
                return ResourceManager.GetString("TableDigitalAssetDesigner", resourceCulture);
            }
        }
        
        public static string TableFromWhichRecordsSourcedWhenResolutionLevelUsed {
            get {
                return ResourceManager.GetString("TableFromWhichRecordsSourcedWhenResolutionLevelUsed", resourceCulture);
            }
        }
        
        public static string TableFromWhichValuesAndLabelsAreToBeSelected {
            get {
                return ResourceManager.GetString("TableFromWhichValuesAndLabelsAreToBeSelected", resourceCulture);
            }
        }
        
        public static string TableInformation {
            get {
                return ResourceManager.GetString("TableInformation", resourceCulture);
            }
        }
        
        public static string TableInWhichCellsAndAssignedMetadataValuesWrittenPermanently {
            get {
                return ResourceManager.GetString("TableInWhichCellsAndAssignedMetadataValuesWrittenPermanently", resourceCulture);
            }
        }
        
        public static string TableInWhichDetailsOfOfferContacteesStoredPermanently {
            get {
                return ResourceManager.GetString("TableInWhichDetailsOfOfferContacteesStoredPermanently", resourceCulture);
            }
        }
        
        public static string TableJoins {
            get {
                return ResourceManager.GetString("TableJoins", resourceCulture);
            }
        }
        
        public static string TableName {
            get {
                return ResourceManager.GetString("TableName", resourceCulture);
            }
        }
        
        public static string TableNameWithColon {
            get {
                return ResourceManager.GetString("TableNameWithColon", resourceCulture);
            }
        }
        
        public static string TableOne {
            get {
                return ResourceManager.GetString("TableOne", resourceCulture);
            }
        }
        
        public static string TableOneWithColon {
            get {
                return ResourceManager.GetString("TableOneWithColon", resourceCulture);
            }
        }
        
        public static string TablePrefixWithColon {
            get {
                return ResourceManager.GetString("TablePrefixWithColon", resourceCulture);
            }
        }
        
        public static string TableProperties {
            get {
                return ResourceManager.GetString("TableProperties", resourceCulture);
            }
        }
        
        public static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }
        
        public static string TableTools {
            get {
                return ResourceManager.GetString("TableTools", resourceCulture);
            }
        }
        
        public static string TablettabletkeyPairststate {
            get {
                return ResourceManager.GetString("TablettabletkeyPairststate", resourceCulture);
            }
        }
        
        public static string TablettablettableJoinststate {
            get {
                return ResourceManager.GetString("TablettablettableJoinststate", resourceCulture);
            }
        }
        
        public static string TableTwo {
            get {
                return ResourceManager.GetString("TableTwo", resourceCulture);
            }
        }
        
        public static string TableUsage {
            get {
                return ResourceManager.GetString("TableUsage", resourceCulture);
            }
        }
        
        public static string TableWithColon {
            get {
                return ResourceManager.GetString("TableWithColon", resourceCulture);
            }
        }
        
        public static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        public static string TagConfiguration {
            get {
                return ResourceManager.GetString("TagConfiguration", resourceCulture);
            }
        }
        
        public static string TagHaveNoNames {
            get {
                return ResourceManager.GetString("TagHaveNoNames", resourceCulture);
            }
        }
        
        public static string TagManagement {
            get {
                return ResourceManager.GetString("TagManagement", resourceCulture);
            }
        }
        
        public static string Tags {
            get {
                return ResourceManager.GetString("Tags", resourceCulture);
            }
        }
        
        public static string TagSHaveNoNamesWithFormat {
            get {
                return ResourceManager.GetString("TagSHaveNoNamesWithFormat", resourceCulture);
            }
        }
        
        public static string TagValidation {
            get {
                return ResourceManager.GetString("TagValidation", resourceCulture);
            }
        }
        
        public static string TagWithColon {
            get {
                return ResourceManager.GetString("TagWithColon", resourceCulture);
            }
        }
        
        public static string TakeAQuickTourAndSeeWhatYouCanDoWithYourNewHomePage {
            get {
                return ResourceManager.GetString("TakeAQuickTourAndSeeWhatYouCanDoWithYourNewHomePage", resourceCulture);
            }
        }
        
        public static string TargetDatabase {
            get {
                return ResourceManager.GetString("TargetDatabase", resourceCulture);
            }
        }
        
        public static string Targeted {
            get {
                return ResourceManager.GetString("Targeted", resourceCulture);
            }
        }
        
        public static string TargetedBy {
            get {
                return ResourceManager.GetString("TargetedBy", resourceCulture);
            }
        }
        
        public static string TargetedByInboundMembershipFilter {
            get {
                return ResourceManager.GetString("TargetedByInboundMembershipFilter", resourceCulture);
            }
        }
        
        public static string TargetedByOutboundMembershipFilter {
            get {
                return ResourceManager.GetString("TargetedByOutboundMembershipFilter", resourceCulture);
            }
        }
        
        public static string TargetedCount {
            get {
                return ResourceManager.GetString("TargetedCount", resourceCulture);
            }
        }
        
        public static string TargetedWarningThresholdWithColon {
            get {
                return ResourceManager.GetString("TargetedWarningThresholdWithColon", resourceCulture);
            }
        }
        
        public static string Targeting {
            get {
                return ResourceManager.GetString("Targeting", resourceCulture);
            }
        }
        
        public static string TargetTable {
            get {
                return ResourceManager.GetString("TargetTable", resourceCulture);
            }
        }
        
        public static string TargetTableWithColon {
            get {
                return ResourceManager.GetString("TargetTableWithColon", resourceCulture);
            }
        }
        
        public static string TaskHasBeenRequestedToRunAsSoonAsPossible {
            get {
                return ResourceManager.GetString("TaskHasBeenRequestedToRunAsSoonAsPossible", resourceCulture);
            }
        }
        
        public static string TaskNameOverrides {
            get {
                return ResourceManager.GetString("TaskNameOverrides", resourceCulture);
            }
        }
        
        public static string Tasks {
            get {
                return ResourceManager.GetString("Tasks", resourceCulture);
            }
        }
        
        public static string TasksCanEitherBeUsedToOpenASpecificPageOrNavigateToASpecificFile {
            get {
                return ResourceManager.GetString("TasksCanEitherBeUsedToOpenASpecificPageOrNavigateToASpecificFile", resourceCulture);
            }
        }
        
        public static string TasksCanEitherNavigateToASpecificFileOrBeUsedToOpenASpecificPage {
            get {
                return ResourceManager.GetString("TasksCanEitherNavigateToASpecificFileOrBeUsedToOpenASpecificPage", resourceCulture);
            }
        }
        
        public static string TaskStatusUpdatesAreCurrentlySuspendedAndWillBeResumedAfterChangesHaveBeenSaved {
            get {
                return ResourceManager.GetString("TaskStatusUpdatesAreCurrentlySuspendedAndWillBeResumedAfterChangesHaveBeenSaved", resourceCulture);
            }
        }
        
        public static string TasksWidget {
            get {
                return ResourceManager.GetString("TasksWidget", resourceCulture);
            }
        }
        
        public static string TasksWidgetAllowsYouToCreateQuickLinksToCommonTasks {
            get {
                return ResourceManager.GetString("TasksWidgetAllowsYouToCreateQuickLinksToCommonTasks", resourceCulture);
            }
        }
        
        public static string TaskTypeWithColon {
            get {
                return ResourceManager.GetString("TaskTypeWithColon", resourceCulture);
            }
        }
        
        public static string TaskWidget {
            get {
                return ResourceManager.GetString("TaskWidget", resourceCulture);
            }
        }
        
        public static string TBC {
            get {
                return ResourceManager.GetString("TBC", resourceCulture);
            }
        }
        
        public static string TechnicalSupport {
            get {
                return ResourceManager.GetString("TechnicalSupport", resourceCulture);
            }
        }
        
        public static string TellPeopleWhatYoureDoing {
            get {
                return ResourceManager.GetString("TellPeopleWhatYoureDoing", resourceCulture);
            }
        }
        
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        public static string TemporaryTableWillBeCreatedForThisBlock {
            get {
                return ResourceManager.GetString("TemporaryTableWillBeCreatedForThisBlock", resourceCulture);
            }
        }
        
        public static string TemporaryTableWillNotBeCreatedForThisBlock {
            get {
                return ResourceManager.GetString("TemporaryTableWillNotBeCreatedForThisBlock", resourceCulture);
            }
        }
        
        public static string TenSeconds {
            get {
                return ResourceManager.GetString("TenSeconds", resourceCulture);
            }
        }
        
        public static string Terminated {
            get {
                return ResourceManager.GetString("Terminated", resourceCulture);
            }
        }
        
        public static string TerminateWorkflowInstance {
            get {
                return ResourceManager.GetString("TerminateWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        public static string TestAdapterConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestAdapterConnectivityWithFormat", resourceCulture);
            }
        }
        
        public static string TestAndProduction {
            get {
                return ResourceManager.GetString("TestAndProduction", resourceCulture);
            }
        }
        
        public static string TestAttributeParameters {
            get {
                return ResourceManager.GetString("TestAttributeParameters", resourceCulture);
            }
        }
        
        public static string TestAttributePlaceholders {
            get {
                return ResourceManager.GetString("TestAttributePlaceholders", resourceCulture);
            }
        }
        
        public static string TestAudience {
            get {
                return ResourceManager.GetString("TestAudience", resourceCulture);
            }
        }
        
        public static string TestChannelConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestChannelConnectivityWithFormat", resourceCulture);
            }
        }
        
        public static string TestChannelWithColon {
            get {
                return ResourceManager.GetString("TestChannelWithColon", resourceCulture);
            }
        }
        
        public static string TestCompleted {
            get {
                return ResourceManager.GetString("TestCompleted", resourceCulture);
            }
        }
        
        public static string TestConnectivity {
            get {
                return ResourceManager.GetString("TestConnectivity", resourceCulture);
            }
        }
        
        public static string TestCurrentAudienceOrViewPreviousTests {
            get {
                return ResourceManager.GetString("TestCurrentAudienceOrViewPreviousTests", resourceCulture);
            }
        }
        
        public static string TestEmailDeliveryForWithFormat {
            get {
                return ResourceManager.GetString("TestEmailDeliveryForWithFormat", resourceCulture);
            }
        }
        
        public static string TestEmailLinks {
            get {
                return ResourceManager.GetString("TestEmailLinks", resourceCulture);
            }
        }
        
        public static string TestEmailLinksForWithFormat {
            get {
                return ResourceManager.GetString("TestEmailLinksForWithFormat", resourceCulture);
            }
        }
        
        public static string TestEmailMessageSWillBeSentUsingFollowingWithColon {
            get {
                return ResourceManager.GetString("TestEmailMessageSWillBeSentUsingFollowingWithColon", resourceCulture);
            }
        }
        
        public static string TestFailed {
            get {
                return ResourceManager.GetString("TestFailed", resourceCulture);
            }
        }
        
        public static string TestFtpLocationConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestFtpLocationConnectivityWithFormat", resourceCulture);
            }
        }
        
        public static string TestHomePage {
            get {
                return ResourceManager.GetString("TestHomePage", resourceCulture);
            }
        }
        
        public static string TestInboxDelivery {
            get {
                return ResourceManager.GetString("TestInboxDelivery", resourceCulture);
            }
        }
        
        public static string TestInboxDeliverySend {
            get {
                return ResourceManager.GetString("TestInboxDeliverySend", resourceCulture);
            }
        }
        
        public static string TestIndexPageCopiedToClipboard {
            get {
                return ResourceManager.GetString("TestIndexPageCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string Testing {
            get {
                return ResourceManager.GetString("Testing", resourceCulture);
            }
        }
        
        public static string TestingAudienceCausesLogicContainedInItsBlocksToBeExecutedAllowingYouToViewNumberOfContactsThatWillBeTargetedInEachOfItsOutputs {
            get {
                return ResourceManager.GetString("TestingAudienceCausesLogicContainedInItsBlocksToBeExecutedAllowingYouToViewNumberOfContactsT" +
                        "hatWillBeTargetedInEachOfItsOutputs", resourceCulture);
            }
        }
        
        public static string TestMode {
            get {
                return ResourceManager.GetString("TestMode", resourceCulture);
            }
        }
        
        public static string TestOfferResults {
            get {
                return ResourceManager.GetString("TestOfferResults", resourceCulture);
            }
        }
        
        public static string TestOnly {
            get {
                return ResourceManager.GetString("TestOnly", resourceCulture);
            }
        }
        
        public static string TestPhaseCompleteWithColon {
            get {
                return ResourceManager.GetString("TestPhaseCompleteWithColon", resourceCulture);
            }
        }
        
        public static string TestPhaseDurationHoursWithColon {
            get {
                return ResourceManager.GetString("TestPhaseDurationHoursWithColon", resourceCulture);
            }
        }
        
        public static string TestProviderConnectivityWithFormat {
            get {
                return ResourceManager.GetString("TestProviderConnectivityWithFormat", resourceCulture);
            }
        }
        
        public static string TestResults {
            get {
                return ResourceManager.GetString("TestResults", resourceCulture);
            }
        }
        
        public static string TestResultsWithFormat {
            get {
                return ResourceManager.GetString("TestResultsWithFormat", resourceCulture);
            }
        }
        
        public static string Tests {
            get {
                return ResourceManager.GetString("Tests", resourceCulture);
            }
        }
        
        public static string TestsAllLinksInThisEmailToMakeSureTheyAreValid {
            get {
                return ResourceManager.GetString("TestsAllLinksInThisEmailToMakeSureTheyAreValid", resourceCulture);
            }
        }
        
        public static string TestsConnectivityOfProviderWithFormat {
            get {
                return ResourceManager.GetString("TestsConnectivityOfProviderWithFormat", resourceCulture);
            }
        }
        
        public static string TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForAdapterWithFormat {
            get {
                return ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForAdapterWithFormat", resourceCulture);
            }
        }
        
        public static string TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForChannelWithFormat {
            get {
                return ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForChannelWithFormat", resourceCulture);
            }
        }
        
        public static string TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFTPLocation {
            get {
                return ResourceManager.GetString("TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFTPLocation", resourceCulture);
            }
        }
        
        public static string TestsDeliverabilityOfEmailOfferContentForOfferWithFormat {
            get {
                return ResourceManager.GetString("TestsDeliverabilityOfEmailOfferContentForOfferWithFormat", resourceCulture);
            }
        }
        
        public static string TestSend {
            get {
                return ResourceManager.GetString("TestSend", resourceCulture);
            }
        }
        
        public static string TestSmsMessagesWillBeSentUsingFollowingWithColon {
            get {
                return ResourceManager.GetString("TestSmsMessagesWillBeSentUsingFollowingWithColon", resourceCulture);
            }
        }
    }
}
