namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string CollectAllLevels {
            get {
                return ResourceManager.GetString("CollectAllLevels", resourceCulture);
            }
        }
        
        public static string CollectionName {
            get {
                return ResourceManager.GetString("CollectionName", resourceCulture);
            }
        }
        
        public static string CollectionNameWithColon {
            get {
                return ResourceManager.GetString("CollectionNameWithColon", resourceCulture);
            }
        }
        
        public static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        public static string ColorWithColon {
            get {
                return ResourceManager.GetString("ColorWithColon", resourceCulture);
            }
        }
        
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        public static string Column1Width {
            get {
                return ResourceManager.GetString("Column1Width", resourceCulture);
            }
        }
        
        public static string Column2Width {
            get {
                return ResourceManager.GetString("Column2Width", resourceCulture);
            }
        }
        
        public static string Column4Width {
            get {
                return ResourceManager.GetString("Column4Width", resourceCulture);
            }
        }
        
        public static string Column5Width {
            get {
                return ResourceManager.GetString("Column5Width", resourceCulture);
            }
        }
        
        public static string ColumnAttribute {
            get {
                return ResourceManager.GetString("ColumnAttribute", resourceCulture);
            }
        }
        
        public static string ColumnDataType {
            get {
                return ResourceManager.GetString("ColumnDataType", resourceCulture);
            }
        }
        
        public static string ColumnDataTypeWithColon {
            get {
                return ResourceManager.GetString("ColumnDataTypeWithColon", resourceCulture);
            }
        }
        
        public static string ColumnDetails {
            get {
                return ResourceManager.GetString("ColumnDetails", resourceCulture);
            }
        }
        
        public static string ColumnFromWhichListValuesAreToBeSelected {
            get {
                return ResourceManager.GetString("ColumnFromWhichListValuesAreToBeSelected", resourceCulture);
            }
        }
        
        public static string ColumnHeader {
            get {
                return ResourceManager.GetString("ColumnHeader", resourceCulture);
            }
        }
        
        public static string ColumnInformation {
            get {
                return ResourceManager.GetString("ColumnInformation", resourceCulture);
            }
        }
        
        public static string ColumnName {
            get {
                return ResourceManager.GetString("ColumnName", resourceCulture);
            }
        }
        
        public static string ColumnNameInCapital {
            get {
                return ResourceManager.GetString("ColumnNameInCapital", resourceCulture);
            }
        }
        
        public static string ColumnNameWithColon {
            get {
                return ResourceManager.GetString("ColumnNameWithColon", resourceCulture);
            }
        }
        
        public static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }
        
        public static string ColumnsFromTableWillBeCreatedAsAttributesWithFormat {
            get {
                return ResourceManager.GetString("ColumnsFromTableWillBeCreatedAsAttributesWithFormat", resourceCulture);
            }
        }
        
        public static string ColumnsToShowWithColon {
            get {
                return ResourceManager.GetString("ColumnsToShowWithColon", resourceCulture);
            }
        }
        
        public static string ColumnUsage {
            get {
                return ResourceManager.GetString("ColumnUsage", resourceCulture);
            }
        }
        
        public static string ColumnWidthTextOnly {
            get {
                return ResourceManager.GetString("ColumnWidthTextOnly", resourceCulture);
            }
        }
        
        public static string ColumnWidthWithColon {
            get {
                return ResourceManager.GetString("ColumnWidthWithColon", resourceCulture);
            }
        }
        
        public static string ColumnWithColonSpace {
            get {
                return ResourceManager.GetString("ColumnWithColonSpace", resourceCulture);
            }
        }
        
        public static string Comma {
            get {
                return ResourceManager.GetString("Comma", resourceCulture);
            }
        }
        
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        public static string CommonTable {
            get {
                return ResourceManager.GetString("CommonTable", resourceCulture);
            }
        }
        
        public static string CommonTableWithColon {
            get {
                return ResourceManager.GetString("CommonTableWithColon", resourceCulture);
            }
        }
        
        public static string CommonTasks {
            get {
                return ResourceManager.GetString("CommonTasks", resourceCulture);
            }
        }
        
        public static string CompanyDetailsCouldNotBeRetrieved {
            get {
                return ResourceManager.GetString("CompanyDetailsCouldNotBeRetrieved", resourceCulture);
            }
        }
        
        public static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        public static string CompanyProfile {
            get {
                return ResourceManager.GetString("CompanyProfile", resourceCulture);
            }
        }
        
        public static string CompareFormatAgainstA {
            get {
                return ResourceManager.GetString("CompareFormatAgainstA", resourceCulture);
            }
        }
        
        public static string ComparesAttributeToAConstantValue {
            get {
                return ResourceManager.GetString("ComparesAttributeToAConstantValue", resourceCulture);
            }
        }
        
        public static string ComparesAttributeToAListOfValues {
            get {
                return ResourceManager.GetString("ComparesAttributeToAListOfValues", resourceCulture);
            }
        }
        
        public static string ComparesAttributeToAnotherAttribute {
            get {
                return ResourceManager.GetString("ComparesAttributeToAnotherAttribute", resourceCulture);
            }
        }
        
        public static string ComparesAttributeToARangeOfValues {
            get {
                return ResourceManager.GetString("ComparesAttributeToARangeOfValues", resourceCulture);
            }
        }
        
        public static string ComparesAttributeToCurrentDateAndTime {
            get {
                return ResourceManager.GetString("ComparesAttributeToCurrentDateAndTime", resourceCulture);
            }
        }
        
        public static string ComparesTheAttributeToARangeOfRelativeDates {
            get {
                return ResourceManager.GetString("ComparesTheAttributeToARangeOfRelativeDates", resourceCulture);
            }
        }
        
        public static string CompareToAttribute {
            get {
                return ResourceManager.GetString("CompareToAttribute", resourceCulture);
            }
        }
        
        public static string CompareToConstant {
            get {
                return ResourceManager.GetString("CompareToConstant", resourceCulture);
            }
        }
        
        public static string CompareToList {
            get {
                return ResourceManager.GetString("CompareToList", resourceCulture);
            }
        }
        
        public static string CompareToRange {
            get {
                return ResourceManager.GetString("CompareToRange", resourceCulture);
            }
        }
        
        public static string CompareToRelativeDate {
            get {
                return ResourceManager.GetString("CompareToRelativeDate", resourceCulture);
            }
        }
        
        public static string CompareToRelativeDateRange {
            get {
                return ResourceManager.GetString("CompareToRelativeDateRange", resourceCulture);
            }
        }
        
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        public static string CompletedWithColon {
            get {
                return ResourceManager.GetString("CompletedWithColon", resourceCulture);
            }
        }
        
        public static string CompletedWithFormat {
            get {
                return ResourceManager.GetString("CompletedWithFormat", resourceCulture);
            }
        }
        
        public static string CompleteTheEngagementGroupByAddingEngagementActivities {
            get {
                return ResourceManager.GetString("CompleteTheEngagementGroupByAddingEngagementActivities", resourceCulture);
            }
        }
        
        public static string Components {
            get {
                return ResourceManager.GetString("Components", resourceCulture);
            }
        }
        
        public static string CompressDataWithColon {
            get {
                return ResourceManager.GetString("CompressDataWithColon", resourceCulture);
            }
        }
        
        public static string Compressed {
            get {
                return ResourceManager.GetString("Compressed", resourceCulture);
            }
        }
        
        public static string CompressedFiles {
            get {
                return ResourceManager.GetString("CompressedFiles", resourceCulture);
            }
        }
        
        public static string CompressingFileBeforeDownloadingWithEllipsis {
            get {
                return ResourceManager.GetString("CompressingFileBeforeDownloadingWithEllipsis", resourceCulture);
            }
        }
        
        public static string CompressionOptions {
            get {
                return ResourceManager.GetString("CompressionOptions", resourceCulture);
            }
        }
        
        public static string ComputerIp {
            get {
                return ResourceManager.GetString("ComputerIp", resourceCulture);
            }
        }
        
        public static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        public static string ConfigurationAndOperations {
            get {
                return ResourceManager.GetString("ConfigurationAndOperations", resourceCulture);
            }
        }
        
        public static string ConfigurationAndOperationsCommands {
            get {
                return ResourceManager.GetString("ConfigurationAndOperationsCommands", resourceCulture);
            }
        }
        
        public static string ConfigurationCollections {
            get {
                return ResourceManager.GetString("ConfigurationCollections", resourceCulture);
            }
        }
        
        public static string ConfigurationWithColon {
            get {
                return ResourceManager.GetString("ConfigurationWithColon", resourceCulture);
            }
        }
        
        public static string ConfigurationWorkbench {
            get {
                return ResourceManager.GetString("ConfigurationWorkbench", resourceCulture);
            }
        }
        
        public static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        public static string ConfigureAndManageCustomerAndProspectEngagementGroups {
            get {
                return ResourceManager.GetString("ConfigureAndManageCustomerAndProspectEngagementGroups", resourceCulture);
            }
        }
        
        public static string ConfigureAndManageCustomerAndProspectEngagementWhiteboards {
            get {
                return ResourceManager.GetString("ConfigureAndManageCustomerAndProspectEngagementWhiteboards", resourceCulture);
            }
        }
        
        public static string ConfigureAttributeWithEllipsis {
            get {
                return ResourceManager.GetString("ConfigureAttributeWithEllipsis", resourceCulture);
            }
        }
        
        public static string ConfigureAudienceOverviewWidget {
            get {
                return ResourceManager.GetString("ConfigureAudienceOverviewWidget", resourceCulture);
            }
        }
        
        public static string ConfigureBrowserWidget {
            get {
                return ResourceManager.GetString("ConfigureBrowserWidget", resourceCulture);
            }
        }
        
        public static string ConfigureChannelOverviewWidget {
            get {
                return ResourceManager.GetString("ConfigureChannelOverviewWidget", resourceCulture);
            }
        }
        
        public static string ConfigureChartWidget {
            get {
                return ResourceManager.GetString("ConfigureChartWidget", resourceCulture);
            }
        }
        
        public static string ConfigureContactRules {
            get {
                return ResourceManager.GetString("ConfigureContactRules", resourceCulture);
            }
        }
        
        public static string ConfigureContentWithFormat {
            get {
                return ResourceManager.GetString("ConfigureContentWithFormat", resourceCulture);
            }
        }
        
        public static string ConfigureCountResultsWidget {
            get {
                return ResourceManager.GetString("ConfigureCountResultsWidget", resourceCulture);
            }
        }
        
        public static string ConfigureCriterion {
            get {
                return ResourceManager.GetString("ConfigureCriterion", resourceCulture);
            }
        }
        
        public static string ConfiguredWithOffer {
            get {
                return ResourceManager.GetString("ConfiguredWithOffer", resourceCulture);
            }
        }
        
        public static string ConfigureEachWebFormElementBySelectingItAndModifyingItsDetailsOnRight {
            get {
                return ResourceManager.GetString("ConfigureEachWebFormElementBySelectingItAndModifyingItsDetailsOnRight", resourceCulture);
            }
        }
        
        public static string ConfigureFileApprovalWidget {
            get {
                return ResourceManager.GetString("ConfigureFileApprovalWidget", resourceCulture);
            }
        }
        
        public static string ConfigureFileTypeWidget {
            get {
                return ResourceManager.GetString("ConfigureFileTypeWidget", resourceCulture);
            }
        }
        
        public static string ConfigureFolderSearchWidget {
            get {
                return ResourceManager.GetString("ConfigureFolderSearchWidget", resourceCulture);
            }
        }
        
        public static string ConfigureHowTheseTasksAreDisplayed {
            get {
                return ResourceManager.GetString("ConfigureHowTheseTasksAreDisplayed", resourceCulture);
            }
        }
        
        public static string ConfigureNewsReaderWidget {
            get {
                return ResourceManager.GetString("ConfigureNewsReaderWidget", resourceCulture);
            }
        }
        
        public static string ConfigureOfferChannelsList {
            get {
                return ResourceManager.GetString("ConfigureOfferChannelsList", resourceCulture);
            }
        }
        
        public static string ConfigureOutboundAndInboundFilters {
            get {
                return ResourceManager.GetString("ConfigureOutboundAndInboundFilters", resourceCulture);
            }
        }
        
        public static string ConfigureParent {
            get {
                return ResourceManager.GetString("ConfigureParent", resourceCulture);
            }
        }
        
        public static string ConfigureParentMessage {
            get {
                return ResourceManager.GetString("ConfigureParentMessage", resourceCulture);
            }
        }
        
        public static string ConfigureParentMessageList {
            get {
                return ResourceManager.GetString("ConfigureParentMessageList", resourceCulture);
            }
        }
        
        public static string ConfigureParentRulesGroup {
            get {
                return ResourceManager.GetString("ConfigureParentRulesGroup", resourceCulture);
            }
        }
        
        public static string ConfigurePulsesWidget {
            get {
                return ResourceManager.GetString("ConfigurePulsesWidget", resourceCulture);
            }
        }
        
        public static string ConfigureStockMarketPricesWidget {
            get {
                return ResourceManager.GetString("ConfigureStockMarketPricesWidget", resourceCulture);
            }
        }
        
        public static string ConfigureTasksWidget {
            get {
                return ResourceManager.GetString("ConfigureTasksWidget", resourceCulture);
            }
        }
        
        public static string ConfigureTaskWidget {
            get {
                return ResourceManager.GetString("ConfigureTaskWidget", resourceCulture);
            }
        }
        
        public static string ConfigureTimeAndWeatherWidget {
            get {
                return ResourceManager.GetString("ConfigureTimeAndWeatherWidget", resourceCulture);
            }
        }
        
        public static string ConfigureWeatherWidget {
            get {
                return ResourceManager.GetString("ConfigureWeatherWidget", resourceCulture);
            }
        }
        
        public static string ConfigureWebFormProperties {
            get {
                return ResourceManager.GetString("ConfigureWebFormProperties", resourceCulture);
            }
        }
        
        public static string ConfigureWebTracking {
            get {
                return ResourceManager.GetString("ConfigureWebTracking", resourceCulture);
            }
        }
        
        public static string ConfigureWidget {
            get {
                return ResourceManager.GetString("ConfigureWidget", resourceCulture);
            }
        }
        
        public static string ConfigureWithFormat {
            get {
                return ResourceManager.GetString("ConfigureWithFormat", resourceCulture);
            }
        }
        
        public static string ConfigureYourAudience {
            get {
                return ResourceManager.GetString("ConfigureYourAudience", resourceCulture);
            }
        }
        
        public static string ConfigureYourEmailOffer {
            get {
                return ResourceManager.GetString("ConfigureYourEmailOffer", resourceCulture);
            }
        }
        
        public static string ConfigureYourEngagementGroup {
            get {
                return ResourceManager.GetString("ConfigureYourEngagementGroup", resourceCulture);
            }
        }
        
        public static string ConfigureYourInteraction {
            get {
                return ResourceManager.GetString("ConfigureYourInteraction", resourceCulture);
            }
        }
        
        public static string ConfigureYourOffer {
            get {
                return ResourceManager.GetString("ConfigureYourOffer", resourceCulture);
            }
        }
        
        public static string ConfigureYourSelectionRule {
            get {
                return ResourceManager.GetString("ConfigureYourSelectionRule", resourceCulture);
            }
        }
        
        public static string ConfirmAbortClientJobs {
            get {
                return ResourceManager.GetString("ConfirmAbortClientJobs", resourceCulture);
            }
        }
        
        public static string ConfirmAudienceSnapshotTrigger {
            get {
                return ResourceManager.GetString("ConfirmAudienceSnapshotTrigger", resourceCulture);
            }
        }
        
        public static string ConfirmChangeToHtmlFromRichText {
            get {
                return ResourceManager.GetString("ConfirmChangeToHtmlFromRichText", resourceCulture);
            }
        }
        
        public static string ConfirmChangeToRichTextFromHtml {
            get {
                return ResourceManager.GetString("ConfirmChangeToRichTextFromHtml", resourceCulture);
            }
        }
        
        public static string ConfirmClearAll {
            get {
                return ResourceManager.GetString("ConfirmClearAll", resourceCulture);
            }
        }
        
        public static string ConfirmClearHierarchyOverride {
            get {
                return ResourceManager.GetString("ConfirmClearHierarchyOverride", resourceCulture);
            }
        }
        
        public static string ConfirmCopyOverrides {
            get {
                return ResourceManager.GetString("ConfirmCopyOverrides", resourceCulture);
            }
        }
        
        public static string ConfirmDeletion {
            get {
                return ResourceManager.GetString("ConfirmDeletion", resourceCulture);
            }
        }
        
        public static string ConfirmDropDataProjectTables {
            get {
                return ResourceManager.GetString("ConfirmDropDataProjectTables", resourceCulture);
            }
        }
        
        public static string ConfirmGroupRemoval {
            get {
                return ResourceManager.GetString("ConfirmGroupRemoval", resourceCulture);
            }
        }
        
        public static string ConfirmHierarchyOverrideChange {
            get {
                return ResourceManager.GetString("ConfirmHierarchyOverrideChange", resourceCulture);
            }
        }
        
        public static string ConfirmHierarchyRemoval {
            get {
                return ResourceManager.GetString("ConfirmHierarchyRemoval", resourceCulture);
            }
        }
        
        public static string ConfirmProductionEngagementActivityActivation {
            get {
                return ResourceManager.GetString("ConfirmProductionEngagementActivityActivation", resourceCulture);
            }
        }
        
        public static string ConfirmProductionEngagementActivityReactivation {
            get {
                return ResourceManager.GetString("ConfirmProductionEngagementActivityReactivation", resourceCulture);
            }
        }
        
        public static string ConfirmProductionEngagementActivityRollback {
            get {
                return ResourceManager.GetString("ConfirmProductionEngagementActivityRollback", resourceCulture);
            }
        }
        
        public static string ConfirmProductionWorkflowActivation {
            get {
                return ResourceManager.GetString("ConfirmProductionWorkflowActivation", resourceCulture);
            }
        }
        
        public static string ConfirmProductionWorkflowInstanceRollback {
            get {
                return ResourceManager.GetString("ConfirmProductionWorkflowInstanceRollback", resourceCulture);
            }
        }
        
        public static string ConfirmProductionWorkflowReactivation {
            get {
                return ResourceManager.GetString("ConfirmProductionWorkflowReactivation", resourceCulture);
            }
        }
        
        public static string ConfirmProductionWorkflowRollback {
            get {
                return ResourceManager.GetString("ConfirmProductionWorkflowRollback", resourceCulture);
            }
        }
        
        public static string ConfirmReAnalyze {
            get {
                return ResourceManager.GetString("ConfirmReAnalyze", resourceCulture);
            }
        }
        
        public static string ConfirmRemoval {
            get {
                return ResourceManager.GetString("ConfirmRemoval", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveCells {
            get {
                return ResourceManager.GetString("ConfirmRemoveCells", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveDimension {
            get {
                return ResourceManager.GetString("ConfirmRemoveDimension", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveFromParent {
            get {
                return ResourceManager.GetString("ConfirmRemoveFromParent", resourceCulture);
            }
        }
        
        public static string ConfirmRemoveLinkedFile {
            get {
                return ResourceManager.GetString("ConfirmRemoveLinkedFile", resourceCulture);
            }
        }
        
        public static string ConfirmRollForward {
            get {
                return ResourceManager.GetString("ConfirmRollForward", resourceCulture);
            }
        }
        
        public static string ConfirmStopWorkflowInstance {
            get {
                return ResourceManager.GetString("ConfirmStopWorkflowInstance", resourceCulture);
            }
        }
        
        public static string ConfirmTerminateWorkflowFoundationInstance {
            get {
                return ResourceManager.GetString("ConfirmTerminateWorkflowFoundationInstance", resourceCulture);
            }
        }
        
        public static string ConfirmTestEmailSend {
            get {
                return ResourceManager.GetString("ConfirmTestEmailSend", resourceCulture);
            }
        }
        
        public static string ConfirmTestSmsMessageSend {
            get {
                return ResourceManager.GetString("ConfirmTestSmsMessageSend", resourceCulture);
            }
        }
        
        public static string ConfirmUserDeletion {
            get {
                return ResourceManager.GetString("ConfirmUserDeletion", resourceCulture);
            }
        }
        
        public static string ConfirmUserGroupDeletion {
            get {
                return ResourceManager.GetString("ConfirmUserGroupDeletion", resourceCulture);
            }
        }
        
        public static string ConfirmValuecountRefresh {
            get {
                return ResourceManager.GetString("ConfirmValuecountRefresh", resourceCulture);
            }
        }
        
        public static string ConnectedTo {
            get {
                return ResourceManager.GetString("ConnectedTo", resourceCulture);
            }
        }
        
        public static string ConnectingWithEllipsis {
            get {
                return ResourceManager.GetString("ConnectingWithEllipsis", resourceCulture);
            }
        }
        
        public static string ConnectionStringWithColon {
            get {
                return ResourceManager.GetString("ConnectionStringWithColon", resourceCulture);
            }
        }
        
        public static string ConnectionToServerHasBeenLost {
            get {
                return ResourceManager.GetString("ConnectionToServerHasBeenLost", resourceCulture);
            }
        }
        
        public static string ConnectionToTheServerHasBeenLostAndCouldNotBeReconnected {
            get {
                return ResourceManager.GetString("ConnectionToTheServerHasBeenLostAndCouldNotBeReconnected", resourceCulture);
            }
        }
        
        public static string ConnectionWithServerHasBeenLost {
            get {
                return ResourceManager.GetString("ConnectionWithServerHasBeenLost", resourceCulture);
            }
        }
        
        public static string ConnectivityTest {
            get {
                return ResourceManager.GetString("ConnectivityTest", resourceCulture);
            }
        }
        
        public static string ConnectivityTestResults {
            get {
                return ResourceManager.GetString("ConnectivityTestResults", resourceCulture);
            }
        }
        
        public static string ConnectivityTestWithColon {
            get {
                return ResourceManager.GetString("ConnectivityTestWithColon", resourceCulture);
            }
        }
        
        public static string Connectors {
            get {
                return ResourceManager.GetString("Connectors", resourceCulture);
            }
        }
        
        public static string Constant {
            get {
                return ResourceManager.GetString("Constant", resourceCulture);
            }
        }
        
        public static string ConstantComparison {
            get {
                return ResourceManager.GetString("ConstantComparison", resourceCulture);
            }
        }
        
        public static string ConstrainedToVersion {
            get {
                return ResourceManager.GetString("ConstrainedToVersion", resourceCulture);
            }
        }
        
        public static string Constraints {
            get {
                return ResourceManager.GetString("Constraints", resourceCulture);
            }
        }
        
        public static string ConstructEmailCreativeToSendAsAnOfferToYourAudience {
            get {
                return ResourceManager.GetString("ConstructEmailCreativeToSendAsAnOfferToYourAudience", resourceCulture);
            }
        }
        
        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }
        
        public static string ContactCount {
            get {
                return ResourceManager.GetString("ContactCount", resourceCulture);
            }
        }
        
        public static string ContactCountContactRule {
            get {
                return ResourceManager.GetString("ContactCountContactRule", resourceCulture);
            }
        }
        
        public static string Contacted {
            get {
                return ResourceManager.GetString("Contacted", resourceCulture);
            }
        }
        
        public static string ContactedWithColon {
            get {
                return ResourceManager.GetString("ContactedWithColon", resourceCulture);
            }
        }
        
        public static string ContactKey {
            get {
                return ResourceManager.GetString("ContactKey", resourceCulture);
            }
        }
        
        public static string ContactKeys {
            get {
                return ResourceManager.GetString("ContactKeys", resourceCulture);
            }
        }
        
        public static string ContactMayBeTargetedMultipleTimes {
            get {
                return ResourceManager.GetString("ContactMayBeTargetedMultipleTimes", resourceCulture);
            }
        }
        
        public static string ContactNotPastedAsAlreadyExistWithFormat {
            get {
                return ResourceManager.GetString("ContactNotPastedAsAlreadyExistWithFormat", resourceCulture);
            }
        }
        
        public static string ContactPastedFromClipboardWithFormat {
            get {
                return ResourceManager.GetString("ContactPastedFromClipboardWithFormat", resourceCulture);
            }
        }
        
        public static string ContactPointsWithColon {
            get {
                return ResourceManager.GetString("ContactPointsWithColon", resourceCulture);
            }
        }
        
        public static string ContactRule {
            get {
                return ResourceManager.GetString("ContactRule", resourceCulture);
            }
        }
        
        public static string ContactRuleLowerCase {
            get {
                return ResourceManager.GetString("ContactRuleLowerCase", resourceCulture);
            }
        }
        
        public static string ContactRules {
            get {
                return ResourceManager.GetString("ContactRules", resourceCulture);
            }
        }
        
        public static string ContactsCopiedToClipboard {
            get {
                return ResourceManager.GetString("ContactsCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ContactsTargetedByChosenSelectionRulesWillNotFormPartOfAudience {
            get {
                return ResourceManager.GetString("ContactsTargetedByChosenSelectionRulesWillNotFormPartOfAudience", resourceCulture);
            }
        }
        
        public static string ContactTypeWithColon {
            get {
                return ResourceManager.GetString("ContactTypeWithColon", resourceCulture);
            }
        }
        
        public static string ContactUniverse {
            get {
                return ResourceManager.GetString("ContactUniverse", resourceCulture);
            }
        }
        
        public static string ContactUniverseWithColon {
            get {
                return ResourceManager.GetString("ContactUniverseWithColon", resourceCulture);
            }
        }
        
        public static string ContactWillOnlyEverBeTargetedOnce {
            get {
                return ResourceManager.GetString("ContactWillOnlyEverBeTargetedOnce", resourceCulture);
            }
        }
        
        public static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        public static string ContainsLowerCase {
            get {
                return ResourceManager.GetString("ContainsLowerCase", resourceCulture);
            }
        }
        
        public static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }
        
        public static string ContentBlocked {
            get {
                return ResourceManager.GetString("ContentBlocked", resourceCulture);
            }
        }
        
        public static string ContentContainsNoEmbeddedItems {
            get {
                return ResourceManager.GetString("ContentContainsNoEmbeddedItems", resourceCulture);
            }
        }
        
        public static string ContentFormatEditor {
            get {
                return ResourceManager.GetString("ContentFormatEditor", resourceCulture);
            }
        }
        
        public static string ContentHasBeenPublishedOnWebServer {
            get {
                return ResourceManager.GetString("ContentHasBeenPublishedOnWebServer", resourceCulture);
            }
        }
        
        public static string ContentHasBeenPublishedOnWebServerAndOfferHasBeenExecuted {
            get {
                return ResourceManager.GetString("ContentHasBeenPublishedOnWebServerAndOfferHasBeenExecuted", resourceCulture);
            }
        }
        
        public static string ContentHasBeenPublishedToWebServer {
            get {
                return ResourceManager.GetString("ContentHasBeenPublishedToWebServer", resourceCulture);
            }
        }
        
        public static string ContentHasBeenSharedAsANewPulseMessage {
            get {
                return ResourceManager.GetString("ContentHasBeenSharedAsANewPulseMessage", resourceCulture);
            }
        }
        
        public static string ContentHasExpiredAndIsNoLongerAvailableOnWebServer {
            get {
                return ResourceManager.GetString("ContentHasExpiredAndIsNoLongerAvailableOnWebServer", resourceCulture);
            }
        }
        
        public static string ContentInCellWithColon {
            get {
                return ResourceManager.GetString("ContentInCellWithColon", resourceCulture);
            }
        }
        
        public static string ContentMapping {
            get {
                return ResourceManager.GetString("ContentMapping", resourceCulture);
            }
        }
        
        public static string ContentMayBeLostOrModifiedWhenChangingThisEditorFromHtmlToRichText {
            get {
                return ResourceManager.GetString("ContentMayBeLostOrModifiedWhenChangingThisEditorFromHtmlToRichText", resourceCulture);
            }
        }
        
        public static string ContentModeWithColon {
            get {
                return ResourceManager.GetString("ContentModeWithColon", resourceCulture);
            }
        }
        
        public static string ContentPlugin {
            get {
                return ResourceManager.GetString("ContentPlugin", resourceCulture);
            }
        }
        
        public static string ContentPluginWithColon {
            get {
                return ResourceManager.GetString("ContentPluginWithColon", resourceCulture);
            }
        }
        
        public static string ContentsOfChosenFileHaveBeenLoaded {
            get {
                return ResourceManager.GetString("ContentsOfChosenFileHaveBeenLoaded", resourceCulture);
            }
        }
        
        public static string ContentWithColon {
            get {
                return ResourceManager.GetString("ContentWithColon", resourceCulture);
            }
        }
        
        public static string Context {
            get {
                return ResourceManager.GetString("Context", resourceCulture);
            }
        }
        
        public static string ContextName {
            get {
                return ResourceManager.GetString("ContextName", resourceCulture);
            }
        }
        
        public static string ContextNameWithColon {
            get {
                return ResourceManager.GetString("ContextNameWithColon", resourceCulture);
            }
        }
        
        public static string ContextOfPublishedContent {
            get {
                return ResourceManager.GetString("ContextOfPublishedContent", resourceCulture);
            }
        }
        
        public static string Contexts {
            get {
                return ResourceManager.GetString("Contexts", resourceCulture);
            }
        }
        
        public static string ContextSlot {
            get {
                return ResourceManager.GetString("ContextSlot", resourceCulture);
            }
        }
        
        public static string ContextSlotName {
            get {
                return ResourceManager.GetString("ContextSlotName", resourceCulture);
            }
        }
        
        public static string ContextSlotNameWithColon {
            get {
                return ResourceManager.GetString("ContextSlotNameWithColon", resourceCulture);
            }
        }
        
        public static string ContextSlotOfPublishedContent {
            get {
                return ResourceManager.GetString("ContextSlotOfPublishedContent", resourceCulture);
            }
        }
        
        public static string ContextsWithColon {
            get {
                return ResourceManager.GetString("ContextsWithColon", resourceCulture);
            }
        }
        
        public static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        public static string ContinueCheckingForDataWithColon {
            get {
                return ResourceManager.GetString("ContinueCheckingForDataWithColon", resourceCulture);
            }
        }
        
        public static string ContinueToUseThePreviousStyleOfNavigationYouCanAlwaysRunThroughTheWizardLater {
            get {
                return ResourceManager.GetString("ContinueToUseThePreviousStyleOfNavigationYouCanAlwaysRunThroughTheWizardLater", resourceCulture);
            }
        }
        
        public static string Control {
            get {
                return ResourceManager.GetString("Control", resourceCulture);
            }
        }
        
        public static string ControlResults {
            get {
                return ResourceManager.GetString("ControlResults", resourceCulture);
            }
        }
        
        public static string ControlResultsForWorkflowID {
            get {
                return ResourceManager.GetString("ControlResultsForWorkflowID", resourceCulture);
            }
        }
        
        public static string ControlsHowWorkflowStarts {
            get {
                return ResourceManager.GetString("ControlsHowWorkflowStarts", resourceCulture);
            }
        }
        
        public static string ControlSummary {
            get {
                return ResourceManager.GetString("ControlSummary", resourceCulture);
            }
        }
        
        public static string ControlsWhetherSpecificFileTypesSupportApproval {
            get {
                return ResourceManager.GetString("ControlsWhetherSpecificFileTypesSupportApproval", resourceCulture);
            }
        }
    }
}
