namespace PelneRex.Client.Globalization {
    public partial class Shared {

        public static string MessageListValidation {
            get {
                return ResourceManager.GetString("MessageListValidation", resourceCulture);
            }
        }
        
        public static string MessageListValidationIssues {
            get {
                return ResourceManager.GetString("MessageListValidationIssues", resourceCulture);
            }
        }
        
        public static string MessageListWithColon {
            get {
                return ResourceManager.GetString("MessageListWithColon", resourceCulture);
            }
        }

        public static string Messagerulebrackets {
            get {
                return ResourceManager.GetString("Messagerulebrackets", resourceCulture);
            }
        }
        
        public static string Messageruleinteractionactivity {
            get {
                return ResourceManager.GetString("Messageruleinteractionactivity", resourceCulture);
            }
        }
        
        public static string Messagerulemessagehistory {
            get {
                return ResourceManager.GetString("Messagerulemessagehistory", resourceCulture);
            }
        }
        
        public static string Messagerulerealtimedecision {
            get {
                return ResourceManager.GetString("Messagerulerealtimedecision", resourceCulture);
            }
        }
        
        public static string Messageruleselectionrule {
            get {
                return ResourceManager.GetString("Messageruleselectionrule", resourceCulture);
            }
        }
        
        public static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        public static string MessagesCopiedToClipboard {
            get {
                return ResourceManager.GetString("MessagesCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string MessageSlot {
            get {
                return ResourceManager.GetString("MessageSlot", resourceCulture);
            }
        }
        
        public static string MessageSlotName {
            get {
                return ResourceManager.GetString("MessageSlotName", resourceCulture);
            }
        }
        
        public static string MessageSlots {
            get {
                return ResourceManager.GetString("MessageSlots", resourceCulture);
            }
        }
        
        public static string MessageSlotsWithColon {
            get {
                return ResourceManager.GetString("MessageSlotsWithColon", resourceCulture);
            }
        }
        
        public static string MessageSlotTitle {
            get {
                return ResourceManager.GetString("MessageSlotTitle", resourceCulture);
            }
        }
        
        public static string MessagesNotReceived {
            get {
                return ResourceManager.GetString("MessagesNotReceived", resourceCulture);
            }
        }
        
        public static string MessagesReceived {
            get {
                return ResourceManager.GetString("MessagesReceived", resourceCulture);
            }
        }
        
        public static string MessagesSelectedInListBelow {
            get {
                return ResourceManager.GetString("MessagesSelectedInListBelow", resourceCulture);
            }
        }
        
        public static string MessagesWithParenthesis {
            get {
                return ResourceManager.GetString("MessagesWithParenthesis", resourceCulture);
            }
        }
        
        public static string MessageThatYouWishToSendToContactTypicallyPieceOfEmailCreative {
            get {
                return ResourceManager.GetString("MessageThatYouWishToSendToContactTypicallyPieceOfEmailCreative", resourceCulture);
            }
        }
        
        public static string MessageToShowUsersDuringMaintenanceModeWithColon {
            get {
                return ResourceManager.GetString("MessageToShowUsersDuringMaintenanceModeWithColon", resourceCulture);
            }
        }
        
        public static string MessageWithColon {
            get {
                return ResourceManager.GetString("MessageWithColon", resourceCulture);
            }
        }
        
        public static string Metadata {
            get {
                return ResourceManager.GetString("Metadata", resourceCulture);
            }
        }
        
        public static string MetadataAttributeLists {
            get {
                return ResourceManager.GetString("MetadataAttributeLists", resourceCulture);
            }
        }
        
        public static string MetadataAttributeListsHaveBeenSynchronized {
            get {
                return ResourceManager.GetString("MetadataAttributeListsHaveBeenSynchronized", resourceCulture);
            }
        }
        
        public static string MetadataAttributeListWithColon {
            get {
                return ResourceManager.GetString("MetadataAttributeListWithColon", resourceCulture);
            }
        }
        
        public static string MetadataEditor {
            get {
                return ResourceManager.GetString("MetadataEditor", resourceCulture);
            }
        }
        
        public static string MetadataFiltersWithColon {
            get {
                return ResourceManager.GetString("MetadataFiltersWithColon", resourceCulture);
            }
        }
        
        public static string MetadataItems {
            get {
                return ResourceManager.GetString("MetadataItems", resourceCulture);
            }
        }
        
        public static string MetadataLists {
            get {
                return ResourceManager.GetString("MetadataLists", resourceCulture);
            }
        }
        
        public static string MetadataListwithColon {
            get {
                return ResourceManager.GetString("MetadataListwithColon", resourceCulture);
            }
        }
        
        public static string MetadataOverridesToApplyWhenAnIndividualIsNotCoveredByConfiguredCells {
            get {
                return ResourceManager.GetString("MetadataOverridesToApplyWhenAnIndividualIsNotCoveredByConfiguredCells", resourceCulture);
            }
        }
        
        public static string MetaDataProperCase {
            get {
                return ResourceManager.GetString("MetaDataProperCase", resourceCulture);
            }
        }
        
        public static string MetadataSwitch {
            get {
                return ResourceManager.GetString("MetadataSwitch", resourceCulture);
            }
        }
        
        public static string MetadataValue {
            get {
                return ResourceManager.GetString("MetadataValue", resourceCulture);
            }
        }
        
        public static string MetadataValuesCanBeOverriddenAtActivityAndSegmentLevel {
            get {
                return ResourceManager.GetString("MetadataValuesCanBeOverriddenAtActivityAndSegmentLevel", resourceCulture);
            }
        }
        
        public static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        public static string MethodUsedToPublishContent {
            get {
                return ResourceManager.GetString("MethodUsedToPublishContent", resourceCulture);
            }
        }
        
        public static string MethodWithColon {
            get {
                return ResourceManager.GetString("MethodWithColon", resourceCulture);
            }
        }
        
        public static string Metric {
            get {
                return ResourceManager.GetString("Metric", resourceCulture);
            }
        }
        
        public static string MetricChartItems {
            get {
                return ResourceManager.GetString("MetricChartItems", resourceCulture);
            }
        }
        
        public static string MetricDesigner {
            get {
                return ResourceManager.GetString("MetricDesigner", resourceCulture);
            }
        }
        
        public static string MetricList {
            get {
                return ResourceManager.GetString("MetricList", resourceCulture);
            }
        }
        
        public static string MetricLists {
            get {
                return ResourceManager.GetString("MetricLists", resourceCulture);
            }
        }
        
        public static string MetricListWithColon {
            get {
                return ResourceManager.GetString("MetricListWithColon", resourceCulture);
            }
        }
        
        public static string MetricName {
            get {
                return ResourceManager.GetString("MetricName", resourceCulture);
            }
        }
        
        public static string MetricResults {
            get {
                return ResourceManager.GetString("MetricResults", resourceCulture);
            }
        }
        
        public static string Metrics {
            get {
                return ResourceManager.GetString("Metrics", resourceCulture);
            }
        }
        
        public static string MetricSavedWithFormat {
            get {
                return ResourceManager.GetString("MetricSavedWithFormat", resourceCulture);
            }
        }
        
        public static string MetricsHaveBeenExportedToWithFormat {
            get {
                return ResourceManager.GetString("MetricsHaveBeenExportedToWithFormat", resourceCulture);
            }
        }
        
        public static string MetricsToChart {
            get {
                return ResourceManager.GetString("MetricsToChart", resourceCulture);
            }
        }
        
        public static string MetricSwitch {
            get {
                return ResourceManager.GetString("MetricSwitch", resourceCulture);
            }
        }
        
        public static string MetricSwitches {
            get {
                return ResourceManager.GetString("MetricSwitches", resourceCulture);
            }
        }
        
        public static string MetricValidation {
            get {
                return ResourceManager.GetString("MetricValidation", resourceCulture);
            }
        }
        
        public static string MetricValues {
            get {
                return ResourceManager.GetString("MetricValues", resourceCulture);
            }
        }
        
        public static string MetricWithFormat {
            get {
                return ResourceManager.GetString("MetricWithFormat", resourceCulture);
            }
        }
        
        public static string MetricWorkspace {
            get {
                return ResourceManager.GetString("MetricWorkspace", resourceCulture);
            }
        }
        
        public static string MicrosoftMessageQueueing {
            get {
                return ResourceManager.GetString("MicrosoftMessageQueueing", resourceCulture);
            }
        }
        
        public static string MicrosoftMessageQueueingQueueConnectorAdmin {
            get {
                return ResourceManager.GetString("MicrosoftMessageQueueingQueueConnectorAdmin", resourceCulture);
            }
        }
        
        public static string MinimizerestoreThisState {
            get {
                return ResourceManager.GetString("MinimizerestoreThisState", resourceCulture);
            }
        }
        
        public static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        public static string MinimumSizeWithColon {
            get {
                return ResourceManager.GetString("MinimumSizeWithColon", resourceCulture);
            }
        }
        
        public static string MinimumThreadPoolSizeOverrideWithColon {
            get {
                return ResourceManager.GetString("MinimumThreadPoolSizeOverrideWithColon", resourceCulture);
            }
        }
        
        public static string MinimumWithColon {
            get {
                return ResourceManager.GetString("MinimumWithColon", resourceCulture);
            }
        }
        
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        public static string MinuteAgo {
            get {
                return ResourceManager.GetString("MinuteAgo", resourceCulture);
            }
        }
        
        public static string MinuteAgoLoverCase {
            get {
                return ResourceManager.GetString("MinuteAgoLoverCase", resourceCulture);
            }
        }
        
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        public static string MinutesAgo {
            get {
                return ResourceManager.GetString("MinutesAgo", resourceCulture);
            }
        }
        
        public static string MinutesAgoWithFormat {
            get {
                return ResourceManager.GetString("MinutesAgoWithFormat", resourceCulture);
            }
        }
        
        public static string MinutesWithFormat {
            get {
                return ResourceManager.GetString("MinutesWithFormat", resourceCulture);
            }
        }
        
        public static string MinutesWithParenthesis {
            get {
                return ResourceManager.GetString("MinutesWithParenthesis", resourceCulture);
            }
        }
        
        public static string MinuteWithFormat {
            get {
                return ResourceManager.GetString("MinuteWithFormat", resourceCulture);
            }
        }
        
        public static string Miscellaneous {
            get {
                return ResourceManager.GetString("Miscellaneous", resourceCulture);
            }
        }
        
        public static string MissingOfferDesigners {
            get {
                return ResourceManager.GetString("MissingOfferDesigners", resourceCulture);
            }
        }
        
        public static string MixedMode {
            get {
                return ResourceManager.GetString("MixedMode", resourceCulture);
            }
        }
        
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        public static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        public static string ModelDetails {
            get {
                return ResourceManager.GetString("ModelDetails", resourceCulture);
            }
        }
        
        public static string ModelProject {
            get {
                return ResourceManager.GetString("ModelProject", resourceCulture);
            }
        }
        
        public static string ModelProjectDesiger {
            get {
                return ResourceManager.GetString("ModelProjectDesiger", resourceCulture);
            }
        }
        
        public static string ModelProjectDesigner {
            get {
                return ResourceManager.GetString("ModelProjectDesigner", resourceCulture);
            }
        }
        
        public static string ModelProjectJobTemplates {
            get {
                return ResourceManager.GetString("ModelProjectJobTemplates", resourceCulture);
            }
        }
        
        public static string ModelProjectWithColon {
            get {
                return ResourceManager.GetString("ModelProjectWithColon", resourceCulture);
            }
        }
        
        public static string Models {
            get {
                return ResourceManager.GetString("Models", resourceCulture);
            }
        }
        
        public static string ModelScore {
            get {
                return ResourceManager.GetString("ModelScore", resourceCulture);
            }
        }
        
        public static string ModelScoreBands {
            get {
                return ResourceManager.GetString("ModelScoreBands", resourceCulture);
            }
        }
        
        public static string ModelScoring {
            get {
                return ResourceManager.GetString("ModelScoring", resourceCulture);
            }
        }
        
        public static string ModelType {
            get {
                return ResourceManager.GetString("ModelType", resourceCulture);
            }
        }
        
        public static string ModelTypeWithColon {
            get {
                return ResourceManager.GetString("ModelTypeWithColon", resourceCulture);
            }
        }
        
        public static string ModelVersionWithColon {
            get {
                return ResourceManager.GetString("ModelVersionWithColon", resourceCulture);
            }
        }
        
        public static string ModelWithColon {
            get {
                return ResourceManager.GetString("ModelWithColon", resourceCulture);
            }
        }
        
        public static string ModeWithColon {
            get {
                return ResourceManager.GetString("ModeWithColon", resourceCulture);
            }
        }
        
        public static string Modified {
            get {
                return ResourceManager.GetString("Modified", resourceCulture);
            }
        }
        
        public static string ModifiedBy {
            get {
                return ResourceManager.GetString("ModifiedBy", resourceCulture);
            }
        }
        
        public static string ModifiedByAtdWithFormat {
            get {
                return ResourceManager.GetString("ModifiedByAtdWithFormat", resourceCulture);
            }
        }
        
        public static string ModifiedByWithFormat {
            get {
                return ResourceManager.GetString("ModifiedByWithFormat", resourceCulture);
            }
        }
        
        public static string ModifiedDependentFiles {
            get {
                return ResourceManager.GetString("ModifiedDependentFiles", resourceCulture);
            }
        }
        
        public static string ModifiedWithFormat {
            get {
                return ResourceManager.GetString("ModifiedWithFormat", resourceCulture);
            }
        }
        
        public static string ModifySeedGroupWithFormat {
            get {
                return ResourceManager.GetString("ModifySeedGroupWithFormat", resourceCulture);
            }
        }
        
        public static string MomentsAgo {
            get {
                return ResourceManager.GetString("MomentsAgo", resourceCulture);
            }
        }

        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string MondayOne {
            get {
                return ResourceManager.GetString("MondayOne", resourceCulture);
            }
        }
        
        public static string MonitorChannelPerformance {
            get {
                return ResourceManager.GetString("MonitorChannelPerformance", resourceCulture);
            }
        }
        
        public static string MonitoringDurationDaysWithColon {
            get {
                return ResourceManager.GetString("MonitoringDurationDaysWithColon", resourceCulture);
            }
        }
        
        public static string MonitorsListenerQueueForArrivalOfData {
            get {
                return ResourceManager.GetString("MonitorsListenerQueueForArrivalOfData", resourceCulture);
            }
        }
        
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        public static string MonthDay {
            get {
                return ResourceManager.GetString("MonthDay", resourceCulture);
            }
        }
        
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        public static string Months {
            get {
                return ResourceManager.GetString("Months", resourceCulture);
            }
        }
        
        public static string MonthsWithFormat {
            get {
                return ResourceManager.GetString("MonthsWithFormat", resourceCulture);
            }
        }
        
        public static string MonthsWithParenthesis {
            get {
                return ResourceManager.GetString("MonthsWithParenthesis", resourceCulture);
            }
        }
        
        public static string MoreDefinitionsCannotSavedFollowingIssues {
            get {
                return ResourceManager.GetString("MoreDefinitionsCannotSavedFollowingIssues", resourceCulture);
            }
        }
        
        public static string MoreFilters {
            get {
                return ResourceManager.GetString("MoreFilters", resourceCulture);
            }
        }
        
        public static string MoreThan {
            get {
                return ResourceManager.GetString("MoreThan", resourceCulture);
            }
        }
        
        public static string MoreThanCharactersAreBeingUsed {
            get {
                return ResourceManager.GetString("MoreThanCharactersAreBeingUsed", resourceCulture);
            }
        }
        
        public static string MoreThanHasBeenContactedMoreThanASpecificNumberOfTimes {
            get {
                return ResourceManager.GetString("MoreThanHasBeenContactedMoreThanASpecificNumberOfTimes", resourceCulture);
            }
        }
        
        public static string MoreThanLowerCase {
            get {
                return ResourceManager.GetString("MoreThanLowerCase", resourceCulture);
            }
        }
        
        public static string MoreThanOrEqualTo {
            get {
                return ResourceManager.GetString("MoreThanOrEqualTo", resourceCulture);
            }
        }
        
        public static string MoreThanOrEqualToLowerCase {
            get {
                return ResourceManager.GetString("MoreThanOrEqualToLowerCase", resourceCulture);
            }
        }
        
        public static string MostlySunny {
            get {
                return ResourceManager.GetString("MostlySunny", resourceCulture);
            }
        }
        
        public static string MostRecentActivity {
            get {
                return ResourceManager.GetString("MostRecentActivity", resourceCulture);
            }
        }
        
        public static string MostRecentActivityFromWithColon {
            get {
                return ResourceManager.GetString("MostRecentActivityFromWithColon", resourceCulture);
            }
        }
        
        public static string MostRecentActivityNewestOnTop {
            get {
                return ResourceManager.GetString("MostRecentActivityNewestOnTop", resourceCulture);
            }
        }
        
        public static string MostRecentActivityOldestOnTop {
            get {
                return ResourceManager.GetString("MostRecentActivityOldestOnTop", resourceCulture);
            }
        }
        
        public static string MostRecentDateAndTimeAtWhichExecutionOfActivityOccurred {
            get {
                return ResourceManager.GetString("MostRecentDateAndTimeAtWhichExecutionOfActivityOccurred", resourceCulture);
            }
        }
        
        public static string MostRecentDateAndTimeAtWhichExecutionOfAnActivityWithinWorkflowOccurred {
            get {
                return ResourceManager.GetString("MostRecentDateAndTimeAtWhichExecutionOfAnActivityWithinWorkflowOccurred", resourceCulture);
            }
        }
        
        public static string MostRecentDateAndTimeAtWhichExecutionOfAWorkflowActivityOccurred {
            get {
                return ResourceManager.GetString("MostRecentDateAndTimeAtWhichExecutionOfAWorkflowActivityOccurred", resourceCulture);
            }
        }
        
        public static string MostRecentWithParenthesis {
            get {
                return ResourceManager.GetString("MostRecentWithParenthesis", resourceCulture);
            }
        }
        
        public static string MoveAndResize {
            get {
                return ResourceManager.GetString("MoveAndResize", resourceCulture);
            }
        }
        
        public static string MoveAndResizeCell {
            get {
                return ResourceManager.GetString("MoveAndResizeCell", resourceCulture);
            }
        }
        
        public static string MoveAttributeDown {
            get {
                return ResourceManager.GetString("MoveAttributeDown", resourceCulture);
            }
        }
        
        public static string MoveAttributeUp {
            get {
                return ResourceManager.GetString("MoveAttributeUp", resourceCulture);
            }
        }
        
        public static string MoveColumnDown {
            get {
                return ResourceManager.GetString("MoveColumnDown", resourceCulture);
            }
        }
        
        public static string MoveColumnUp {
            get {
                return ResourceManager.GetString("MoveColumnUp", resourceCulture);
            }
        }
        
        public static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }
        
        public static string MoveHashtagsToEndOfUrlWithColon {
            get {
                return ResourceManager.GetString("MoveHashtagsToEndOfUrlWithColon", resourceCulture);
            }
        }
        
        public static string MoveMetadataAttributeDown {
            get {
                return ResourceManager.GetString("MoveMetadataAttributeDown", resourceCulture);
            }
        }
        
        public static string MoveMetadataAttributeUp {
            get {
                return ResourceManager.GetString("MoveMetadataAttributeUp", resourceCulture);
            }
        }
        
        public static string MoveOfferChannelDown {
            get {
                return ResourceManager.GetString("MoveOfferChannelDown", resourceCulture);
            }
        }
        
        public static string MoveOfferChannelUp {
            get {
                return ResourceManager.GetString("MoveOfferChannelUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedBandDown {
            get {
                return ResourceManager.GetString("MoveSelectedBandDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedBandUp {
            get {
                return ResourceManager.GetString("MoveSelectedBandUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedCellDown {
            get {
                return ResourceManager.GetString("MoveSelectedCellDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedCellsDown {
            get {
                return ResourceManager.GetString("MoveSelectedCellsDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedCellsUp {
            get {
                return ResourceManager.GetString("MoveSelectedCellsUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedCellUp {
            get {
                return ResourceManager.GetString("MoveSelectedCellUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedColumnDown {
            get {
                return ResourceManager.GetString("MoveSelectedColumnDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedColumnUp {
            get {
                return ResourceManager.GetString("MoveSelectedColumnUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedContactRuleDown {
            get {
                return ResourceManager.GetString("MoveSelectedContactRuleDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedContactRuleUp {
            get {
                return ResourceManager.GetString("MoveSelectedContactRuleUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedDecisionAttributeDown {
            get {
                return ResourceManager.GetString("MoveSelectedDecisionAttributeDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedDecisionAttributeUp {
            get {
                return ResourceManager.GetString("MoveSelectedDecisionAttributeUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedDimensionDown {
            get {
                return ResourceManager.GetString("MoveSelectedDimensionDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedDimensionUp {
            get {
                return ResourceManager.GetString("MoveSelectedDimensionUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedElementDown {
            get {
                return ResourceManager.GetString("MoveSelectedElementDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedElementUp {
            get {
                return ResourceManager.GetString("MoveSelectedElementUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedEngagementGroupDown {
            get {
                return ResourceManager.GetString("MoveSelectedEngagementGroupDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedEngagementGroupUp {
            get {
                return ResourceManager.GetString("MoveSelectedEngagementGroupUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedIndicatorDown {
            get {
                return ResourceManager.GetString("MoveSelectedIndicatorDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedIndicatorUp {
            get {
                return ResourceManager.GetString("MoveSelectedIndicatorUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedItemDown {
            get {
                return ResourceManager.GetString("MoveSelectedItemDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedItemUp {
            get {
                return ResourceManager.GetString("MoveSelectedItemUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedListAssetDown {
            get {
                return ResourceManager.GetString("MoveSelectedListAssetDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedListAssetUp {
            get {
                return ResourceManager.GetString("MoveSelectedListAssetUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedListItemDown {
            get {
                return ResourceManager.GetString("MoveSelectedListItemDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedListItemUp {
            get {
                return ResourceManager.GetString("MoveSelectedListItemUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedMessageSlotDown {
            get {
                return ResourceManager.GetString("MoveSelectedMessageSlotDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedMessageSlotUp {
            get {
                return ResourceManager.GetString("MoveSelectedMessageSlotUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedMetricDown {
            get {
                return ResourceManager.GetString("MoveSelectedMetricDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedMetricUp {
            get {
                return ResourceManager.GetString("MoveSelectedMetricUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedOutputDown {
            get {
                return ResourceManager.GetString("MoveSelectedOutputDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedOutputUp {
            get {
                return ResourceManager.GetString("MoveSelectedOutputUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedRuleDown {
            get {
                return ResourceManager.GetString("MoveSelectedRuleDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedRuleUp {
            get {
                return ResourceManager.GetString("MoveSelectedRuleUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSeedAttributeDown {
            get {
                return ResourceManager.GetString("MoveSelectedSeedAttributeDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSeedAttributeUp {
            get {
                return ResourceManager.GetString("MoveSelectedSeedAttributeUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSelectionRuleDown {
            get {
                return ResourceManager.GetString("MoveSelectedSelectionRuleDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSelectionRuleUp {
            get {
                return ResourceManager.GetString("MoveSelectedSelectionRuleUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSimpleJoinDown {
            get {
                return ResourceManager.GetString("MoveSelectedSimpleJoinDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSimpleJoinUp {
            get {
                return ResourceManager.GetString("MoveSelectedSimpleJoinUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSlotDown {
            get {
                return ResourceManager.GetString("MoveSelectedSlotDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSlotMessageDown {
            get {
                return ResourceManager.GetString("MoveSelectedSlotMessageDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSlotMessageUp {
            get {
                return ResourceManager.GetString("MoveSelectedSlotMessageUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSlotUp {
            get {
                return ResourceManager.GetString("MoveSelectedSlotUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSortingOptionDown {
            get {
                return ResourceManager.GetString("MoveSelectedSortingOptionDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSortingOptionUp {
            get {
                return ResourceManager.GetString("MoveSelectedSortingOptionUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedSuppressionDown {
            get {
                return ResourceManager.GetString("MoveSelectedSuppressionDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedSuppressionUp {
            get {
                return ResourceManager.GetString("MoveSelectedSuppressionUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedTaskDown {
            get {
                return ResourceManager.GetString("MoveSelectedTaskDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedTaskUp {
            get {
                return ResourceManager.GetString("MoveSelectedTaskUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedTextPartDown {
            get {
                return ResourceManager.GetString("MoveSelectedTextPartDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedTextPartUp {
            get {
                return ResourceManager.GetString("MoveSelectedTextPartUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedValueDown {
            get {
                return ResourceManager.GetString("MoveSelectedValueDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedValueUp {
            get {
                return ResourceManager.GetString("MoveSelectedValueUp", resourceCulture);
            }
        }
        
        public static string MoveSelectedWebContentSlotDown {
            get {
                return ResourceManager.GetString("MoveSelectedWebContentSlotDown", resourceCulture);
            }
        }
        
        public static string MoveSelectedWebContentSlotUp {
            get {
                return ResourceManager.GetString("MoveSelectedWebContentSlotUp", resourceCulture);
            }
        }
        
        public static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        public static string MoveWithEllipsis {
            get {
                return ResourceManager.GetString("MoveWithEllipsis", resourceCulture);
            }
        }
        
        public static string Multi {
            get {
                return ResourceManager.GetString("Multi", resourceCulture);
            }
        }
        
        public static string MultiLineWithColon {
            get {
                return ResourceManager.GetString("MultiLineWithColon", resourceCulture);
            }
        }
        
        public static string MultiPartHtmlAndText {
            get {
                return ResourceManager.GetString("MultiPartHtmlAndText", resourceCulture);
            }
        }
        
        public static string Multiple {
            get {
                return ResourceManager.GetString("Multiple", resourceCulture);
            }
        }
        
        public static string MultipleItemsAreAvailable {
            get {
                return ResourceManager.GetString("MultipleItemsAreAvailable", resourceCulture);
            }
        }
        
        public static string MultipleJoins {
            get {
                return ResourceManager.GetString("MultipleJoins", resourceCulture);
            }
        }
        
        public static string MultipleJoinsOnly {
            get {
                return ResourceManager.GetString("MultipleJoinsOnly", resourceCulture);
            }
        }
        
        public static string MultipleJoinsWithFormat {
            get {
                return ResourceManager.GetString("MultipleJoinsWithFormat", resourceCulture);
            }
        }
        
        public static string MultipleLoginDetected {
            get {
                return ResourceManager.GetString("MultipleLoginDetected", resourceCulture);
            }
        }
        
        public static string MultipleTimesDaily {
            get {
                return ResourceManager.GetString("MultipleTimesDaily", resourceCulture);
            }
        }
        
        public static string MultipleWorkflows {
            get {
                return ResourceManager.GetString("MultipleWorkflows", resourceCulture);
            }
        }
        
        public static string MyJobs {
            get {
                return ResourceManager.GetString("MyJobs", resourceCulture);
            }
        }
        
        public static string MyJobsForPast28Days {
            get {
                return ResourceManager.GetString("MyJobsForPast28Days", resourceCulture);
            }
        }
        
        public static string MyJobsForPast2Days {
            get {
                return ResourceManager.GetString("MyJobsForPast2Days", resourceCulture);
            }
        }
        
        public static string MyJobsForPast7Days {
            get {
                return ResourceManager.GetString("MyJobsForPast7Days", resourceCulture);
            }
        }
        
        public static string MyJobsForToday {
            get {
                return ResourceManager.GetString("MyJobsForToday", resourceCulture);
            }
        }
        
        public static string MyProfile {
            get {
                return ResourceManager.GetString("MyProfile", resourceCulture);
            }
        }
        
        public static string MyWidgets {
            get {
                return ResourceManager.GetString("MyWidgets", resourceCulture);
            }
        }
        
        public static string Na {
            get {
                return ResourceManager.GetString("Na", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
    }
}
