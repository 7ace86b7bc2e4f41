namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {
        
        public static string EngagementActivitiesWillBeActivatedInProductionMode {
            get {
                return ResourceManager.GetString("EngagementActivitiesWillBeActivatedInProductionMode", resourceCulture);
            }
        }
        
        public static string EngagementActivitiesWillBeActivatedInTestMode {
            get {
                return ResourceManager.GetString("EngagementActivitiesWillBeActivatedInTestMode", resourceCulture);
            }
        }
        
        public static string EngagementActivity {
            get {
                return ResourceManager.GetString("EngagementActivity", resourceCulture);
            }
        }
        
        public static string EngagementActivityActivatedInProductionMode {
            get {
                return ResourceManager.GetString("EngagementActivityActivatedInProductionMode", resourceCulture);
            }
        }
        
        public static string EngagementActivityActivatedInTestMode {
            get {
                return ResourceManager.GetString("EngagementActivityActivatedInTestMode", resourceCulture);
            }
        }
        
        public static string EngagementActivityBuilder {
            get {
                return ResourceManager.GetString("EngagementActivityBuilder", resourceCulture);
            }
        }
        
        public static string EngagementActivityContactRules {
            get {
                return ResourceManager.GetString("EngagementActivityContactRules", resourceCulture);
            }
        }
        
        public static string EngagementActivityCreated {
            get {
                return ResourceManager.GetString("EngagementActivityCreated", resourceCulture);
            }
        }
        
        public static string EngagementActivityInstanceViewer {
            get {
                return ResourceManager.GetString("EngagementActivityInstanceViewer", resourceCulture);
            }
        }
        
        public static string EngagementActivityNameWithColon {
            get {
                return ResourceManager.GetString("EngagementActivityNameWithColon", resourceCulture);
            }
        }
        
        public static string EngagementActivityRepresentsInitiationOfOutboundContactWithMembersOfItsParentEngagementGroup {
            get {
                return ResourceManager.GetString("EngagementActivityRepresentsInitiationOfOutboundContactWithMembersOfItsParentEngagementGrou" +
                        "p", resourceCulture);
            }
        }
        
        public static string EngagementActivityValidation {
            get {
                return ResourceManager.GetString("EngagementActivityValidation", resourceCulture);
            }
        }
        
        public static string EngagementActivityValidationIssues {
            get {
                return ResourceManager.GetString("EngagementActivityValidationIssues", resourceCulture);
            }
        }
        
        public static string EngagementBlocks {
            get {
                return ResourceManager.GetString("EngagementBlocks", resourceCulture);
            }
        }
        
        public static string EngagementGroup {
            get {
                return ResourceManager.GetString("EngagementGroup", resourceCulture);
            }
        }
        
        public static string EngagementGroupBuilder {
            get {
                return ResourceManager.GetString("EngagementGroupBuilder", resourceCulture);
            }
        }
        
        public static string EngagementGroupChosenAlreadyExists {
            get {
                return ResourceManager.GetString("EngagementGroupChosenAlreadyExists", resourceCulture);
            }
        }
        
        public static string EngagementGroupCreated {
            get {
                return ResourceManager.GetString("EngagementGroupCreated", resourceCulture);
            }
        }
        
        public static string EngagementGroupDecisionCriterion {
            get {
                return ResourceManager.GetString("EngagementGroupDecisionCriterion", resourceCulture);
            }
        }
        
        public static string EngagementGroupDescription {
            get {
                return ResourceManager.GetString("EngagementGroupDescription", resourceCulture);
            }
        }
        
        public static string EngagementGroupDesigner {
            get {
                return ResourceManager.GetString("EngagementGroupDesigner", resourceCulture);
            }
        }
        
        public static string EngagementGroupDesignerCorrection {
            get {
                return ResourceManager.GetString("EngagementGroupDesignerCorrection", resourceCulture);
            }
        }
        
        public static string EngagementGroupExecution {
            get {
                return ResourceManager.GetString("EngagementGroupExecution", resourceCulture);
            }
        }
        
        public static string EngagementGroupExecutionSentenceCase {
            get {
                return ResourceManager.GetString("EngagementGroupExecutionSentenceCase", resourceCulture);
            }
        }
        
        public static string EngagementGroupMustBeApproved {
            get {
                return ResourceManager.GetString("EngagementGroupMustBeApproved", resourceCulture);
            }
        }
        
        public static string EngagementGroupNameWithColon {
            get {
                return ResourceManager.GetString("EngagementGroupNameWithColon", resourceCulture);
            }
        }
        
        public static string EngagementGroupRepresentsStageWithinEngagementWhiteboard {
            get {
                return ResourceManager.GetString("EngagementGroupRepresentsStageWithinEngagementWhiteboard", resourceCulture);
            }
        }
        
        public static string EngagementGroupRollback {
            get {
                return ResourceManager.GetString("EngagementGroupRollback", resourceCulture);
            }
        }
        
        public static string EngagementGroups {
            get {
                return ResourceManager.GetString("EngagementGroups", resourceCulture);
            }
        }
        
        public static string EngagementGroupSavedWithFormat {
            get {
                return ResourceManager.GetString("EngagementGroupSavedWithFormat", resourceCulture);
            }
        }
        
        public static string EngagementGroupsInbound {
            get {
                return ResourceManager.GetString("EngagementGroupsInbound", resourceCulture);
            }
        }
        
        public static string EngagementGroupsOutbound {
            get {
                return ResourceManager.GetString("EngagementGroupsOutbound", resourceCulture);
            }
        }
        
        public static string EngagementGroupsRule {
            get {
                return ResourceManager.GetString("EngagementGroupsRule", resourceCulture);
            }
        }
        
        public static string EngagementGroupsWithColon {
            get {
                return ResourceManager.GetString("EngagementGroupsWithColon", resourceCulture);
            }
        }
        
        public static string EngagementGroupValidation {
            get {
                return ResourceManager.GetString("EngagementGroupValidation", resourceCulture);
            }
        }
        
        public static string EngagementWhiteboard {
            get {
                return ResourceManager.GetString("EngagementWhiteboard", resourceCulture);
            }
        }
        
        public static string EngagementWhiteboardDesigner {
            get {
                return ResourceManager.GetString("EngagementWhiteboardDesigner", resourceCulture);
            }
        }
        
        public static string EngagementWhiteboards {
            get {
                return ResourceManager.GetString("EngagementWhiteboards", resourceCulture);
            }
        }
        
        public static string EngagementWhiteboardWithColon {
            get {
                return ResourceManager.GetString("EngagementWhiteboardWithColon", resourceCulture);
            }
        }
        
        public static string EnsureAllBlocksExecuteSeparatelyWithColon {
            get {
                return ResourceManager.GetString("EnsureAllBlocksExecuteSeparatelyWithColon", resourceCulture);
            }
        }
        
        public static string EnterANameAndDescriptionConfigureFunctionArgumentsAndClickFinishToModifyThisAttribute {
            get {
                return ResourceManager.GetString("EnterANameAndDescriptionConfigureFunctionArgumentsAndClickFinishToModifyThisAttribute", resourceCulture);
            }
        }
        
        public static string EnterANameDescriptionAndTargetTableForNewAttributeConfigureFunctionArgumentsAndClickFinish {
            get {
                return ResourceManager.GetString("EnterANameDescriptionAndTargetTableForNewAttributeConfigureFunctionArgumentsAndClickFinish", resourceCulture);
            }
        }
        
        public static string EnterAValidWebPageURLToLinkToTheFileWithColon {
            get {
                return ResourceManager.GetString("EnterAValidWebPageURLToLinkToTheFileWithColon", resourceCulture);
            }
        }
        
        public static string EnterDate {
            get {
                return ResourceManager.GetString("EnterDate", resourceCulture);
            }
        }
        
        public static string EnterDatetime {
            get {
                return ResourceManager.GetString("EnterDatetime", resourceCulture);
            }
        }
        
        public static string EnterFolderPathYouWishToNavigateToAndClickNavigateOrHitEnterToContinueWithColon {
            get {
                return ResourceManager.GetString("EnterFolderPathYouWishToNavigateToAndClickNavigateOrHitEnterToContinueWithColon", resourceCulture);
            }
        }
        
        public static string EnterInteractionsDescriptionWithColon {
            get {
                return ResourceManager.GetString("EnterInteractionsDescriptionWithColon", resourceCulture);
            }
        }
        
        public static string EnterInteractionsNameWithColon {
            get {
                return ResourceManager.GetString("EnterInteractionsNameWithColon", resourceCulture);
            }
        }
        
        public static string EnterOptionalCommentAndClickContinueToApproveThisFile {
            get {
                return ResourceManager.GetString("EnterOptionalCommentAndClickContinueToApproveThisFile", resourceCulture);
            }
        }
        
        public static string EnterOptionalCommentAndClickContinueToDenyApprovalOfThisFile {
            get {
                return ResourceManager.GetString("EnterOptionalCommentAndClickContinueToDenyApprovalOfThisFile", resourceCulture);
            }
        }
        
        public static string EnterOptionalCommentAndClickContinueToRequestApprovalOfThisFile {
            get {
                return ResourceManager.GetString("EnterOptionalCommentAndClickContinueToRequestApprovalOfThisFile", resourceCulture);
            }
        }
        
        public static string EnterOptionalCommentAndClickContinueToResendApprovalRequestForThisFileToApproversWhoHaveNotYetResponded {
            get {
                return ResourceManager.GetString("EnterOptionalCommentAndClickContinueToResendApprovalRequestForThisFileToApproversWhoHaveNotY" +
                        "etResponded", resourceCulture);
            }
        }
        
        public static string EnterOptionalCommentAndClickContinueToRevokeApprovalRequestForThisFile {
            get {
                return ResourceManager.GetString("EnterOptionalCommentAndClickContinueToRevokeApprovalRequestForThisFile", resourceCulture);
            }
        }
        
        public static string EnterRecipientOfMessages {
            get {
                return ResourceManager.GetString("EnterRecipientOfMessages", resourceCulture);
            }
        }
        
        public static string EnterSelectionRuleSName {
            get {
                return ResourceManager.GetString("EnterSelectionRuleSName", resourceCulture);
            }
        }
        
        public static string EnterTime {
            get {
                return ResourceManager.GetString("EnterTime", resourceCulture);
            }
        }
        
        public static string EnterValueManually {
            get {
                return ResourceManager.GetString("EnterValueManually", resourceCulture);
            }
        }
        
        public static string EnterYourReply {
            get {
                return ResourceManager.GetString("EnterYourReply", resourceCulture);
            }
        }
        
        public static string EntireAudience {
            get {
                return ResourceManager.GetString("EntireAudience", resourceCulture);
            }
        }
        
        public static string EntireContent {
            get {
                return ResourceManager.GetString("EntireContent", resourceCulture);
            }
        }
        
        public static string EntireUniverse {
            get {
                return ResourceManager.GetString("EntireUniverse", resourceCulture);
            }
        }
        
        public static string EntireWidth {
            get {
                return ResourceManager.GetString("EntireWidth", resourceCulture);
            }
        }
        
        public static string Environment {
            get {
                return ResourceManager.GetString("Environment", resourceCulture);
            }
        }
        
        public static string EqualsWord {
            get {
                return ResourceManager.GetString("EqualsWord", resourceCulture);
            }
        }
        
        public static string EqualTo {
            get {
                return ResourceManager.GetString("EqualTo", resourceCulture);
            }
        }
        
        public static string EqualToLowerCase {
            get {
                return ResourceManager.GetString("EqualToLowerCase", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorDetailsCopiedToClipboard {
            get {
                return ResourceManager.GetString("ErrorDetailsCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ErrorHasOccurred {
            get {
                return ResourceManager.GetString("ErrorHasOccurred", resourceCulture);
            }
        }
        
        public static string ErrorLogForWithFormat {
            get {
                return ResourceManager.GetString("ErrorLogForWithFormat", resourceCulture);
            }
        }
        
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        public static string ErrorMessageForRetryHelp {
            get {
                return ResourceManager.GetString("ErrorMessageForRetryHelp", resourceCulture);
            }
        }
        
        public static string ErrorMessageLowerCase {
            get {
                return ResourceManager.GetString("ErrorMessageLowerCase", resourceCulture);
            }
        }
        
        public static string ErrorMessages {
            get {
                return ResourceManager.GetString("ErrorMessages", resourceCulture);
            }
        }
        
        public static string ErrorMessagesTooltip {
            get {
                return ResourceManager.GetString("ErrorMessagesTooltip", resourceCulture);
            }
        }
        
        public static string ErrorsEncounteredDuringFileRestore {
            get {
                return ResourceManager.GetString("ErrorsEncounteredDuringFileRestore", resourceCulture);
            }
        }
        
        public static string ErrorsOccurredDuringSave {
            get {
                return ResourceManager.GetString("ErrorsOccurredDuringSave", resourceCulture);
            }
        }
        
        public static string ErrorSOccurredWhileCopyingItemS {
            get {
                return ResourceManager.GetString("ErrorSOccurredWhileCopyingItemS", resourceCulture);
            }
        }
        
        public static string ErrorSOccurredWhileMovingItemS {
            get {
                return ResourceManager.GetString("ErrorSOccurredWhileMovingItemS", resourceCulture);
            }
        }
        
        public static string ErrorWhileValidatingLocalExcelInstallation {
            get {
                return ResourceManager.GetString("ErrorWhileValidatingLocalExcelInstallation", resourceCulture);
            }
        }
        
        public static string Europe {
            get {
                return ResourceManager.GetString("Europe", resourceCulture);
            }
        }
        
        public static string Eurozone {
            get {
                return ResourceManager.GetString("Eurozone", resourceCulture);
            }
        }
        
        public static string Events {
            get {
                return ResourceManager.GetString("Events", resourceCulture);
            }
        }
        
        public static string EventStateDecisionCriterion {
            get {
                return ResourceManager.GetString("EventStateDecisionCriterion", resourceCulture);
            }
        }
        
        public static string EventsTimeline {
            get {
                return ResourceManager.GetString("EventsTimeline", resourceCulture);
            }
        }
        
        public static string EventsWithParenthesis {
            get {
                return ResourceManager.GetString("EventsWithParenthesis", resourceCulture);
            }
        }
        
        public static string Every {
            get {
                return ResourceManager.GetString("Every", resourceCulture);
            }
        }
        
        public static string EveryDayAt {
            get {
                return ResourceManager.GetString("EveryDayAt", resourceCulture);
            }
        }
        
        public static string EveryFifteenMinutes {
            get {
                return ResourceManager.GetString("EveryFifteenMinutes", resourceCulture);
            }
        }
        
        public static string EveryFiveMinutes {
            get {
                return ResourceManager.GetString("EveryFiveMinutes", resourceCulture);
            }
        }
        
        public static string EveryHour {
            get {
                return ResourceManager.GetString("EveryHour", resourceCulture);
            }
        }
        
        public static string EveryNThWeekdayMonthly {
            get {
                return ResourceManager.GetString("EveryNThWeekdayMonthly", resourceCulture);
            }
        }
        
        public static string EverySecondsWithParenthesis {
            get {
                return ResourceManager.GetString("EverySecondsWithParenthesis", resourceCulture);
            }
        }
        
        public static string EveryThirtyMinutes {
            get {
                return ResourceManager.GetString("EveryThirtyMinutes", resourceCulture);
            }
        }
        
        public static string Exactly {
            get {
                return ResourceManager.GetString("Exactly", resourceCulture);
            }
        }
        
        public static string ExactlyHasBeenContactedASpecificNumberOfTimes {
            get {
                return ResourceManager.GetString("ExactlyHasBeenContactedASpecificNumberOfTimes", resourceCulture);
            }
        }
        
        public static string ExactSize {
            get {
                return ResourceManager.GetString("ExactSize", resourceCulture);
            }
        }
        
        public static string ExampleOfGeneratedCellCodeFormat {
            get {
                return ResourceManager.GetString("ExampleOfGeneratedCellCodeFormat", resourceCulture);
            }
        }
        
        public static string ExampleOutputFormatWithColon {
            get {
                return ResourceManager.GetString("ExampleOutputFormatWithColon", resourceCulture);
            }
        }
        
        public static string ExampleOutputWithColon {
            get {
                return ResourceManager.GetString("ExampleOutputWithColon", resourceCulture);
            }
        }
        
        public static string ExampleProvidedClickHereToChange {
            get {
                return ResourceManager.GetString("ExampleProvidedClickHereToChange", resourceCulture);
            }
        }
        
        public static string ExampleWithColon {
            get {
                return ResourceManager.GetString("ExampleWithColon", resourceCulture);
            }
        }
        
        public static string ExcelFiles {
            get {
                return ResourceManager.GetString("ExcelFiles", resourceCulture);
            }
        }
        
        public static string ExcelImportIssues {
            get {
                return ResourceManager.GetString("ExcelImportIssues", resourceCulture);
            }
        }
        
        public static string Exclude {
            get {
                return ResourceManager.GetString("Exclude", resourceCulture);
            }
        }
        
        public static string ExcludeAllRows {
            get {
                return ResourceManager.GetString("ExcludeAllRows", resourceCulture);
            }
        }
        
        public static string ExcludeEveryoneSelectedByTheRule {
            get {
                return ResourceManager.GetString("ExcludeEveryoneSelectedByTheRule", resourceCulture);
            }
        }
        
        public static string ExcludeOtherEngagementGroupsWithColon {
            get {
                return ResourceManager.GetString("ExcludeOtherEngagementGroupsWithColon", resourceCulture);
            }
        }
        
        public static string ExecuteANonBroadcastOffer {
            get {
                return ResourceManager.GetString("ExecuteANonBroadcastOffer", resourceCulture);
            }
        }
        
        public static string ExecuteAnOutboundMessageList {
            get {
                return ResourceManager.GetString("ExecuteAnOutboundMessageList", resourceCulture);
            }
        }
        
        public static string ExecuteAuditCurrentJoinsConfiguration {
            get {
                return ResourceManager.GetString("ExecuteAuditCurrentJoinsConfiguration", resourceCulture);
            }
        }
        
        public static string ExecuteAutomaticallyAtASpecifiedDateAndTime {
            get {
                return ResourceManager.GetString("ExecuteAutomaticallyAtASpecifiedDateAndTime", resourceCulture);
            }
        }
        
        public static string Executed {
            get {
                return ResourceManager.GetString("Executed", resourceCulture);
            }
        }
        
        public static string ExecuteInWithColon {
            get {
                return ResourceManager.GetString("ExecuteInWithColon", resourceCulture);
            }
        }
        
        public static string ExecuteManuallyAsAndWhenRequired {
            get {
                return ResourceManager.GetString("ExecuteManuallyAsAndWhenRequired", resourceCulture);
            }
        }
        
        public static string ExecutesAnAudience {
            get {
                return ResourceManager.GetString("ExecutesAnAudience", resourceCulture);
            }
        }
        
        public static string ExecutesAnOffer {
            get {
                return ResourceManager.GetString("ExecutesAnOffer", resourceCulture);
            }
        }
        
        public static string ExecutesASubscriptionGroup {
            get {
                return ResourceManager.GetString("ExecutesASubscriptionGroup", resourceCulture);
            }
        }
        
        public static string ExecutesMessageList {
            get {
                return ResourceManager.GetString("ExecutesMessageList", resourceCulture);
            }
        }
        
        public static string Executing {
            get {
                return ResourceManager.GetString("Executing", resourceCulture);
            }
        }
        
        public static string ExecutingWithFormat {
            get {
                return ResourceManager.GetString("ExecutingWithFormat", resourceCulture);
            }
        }
        
        public static string Execution {
            get {
                return ResourceManager.GetString("Execution", resourceCulture);
            }
        }
        
        public static string ExecutionID {
            get {
                return ResourceManager.GetString("ExecutionID", resourceCulture);
            }
        }
        
        public static string ExecutionLog {
            get {
                return ResourceManager.GetString("ExecutionLog", resourceCulture);
            }
        }
        
        public static string ExecutionMode {
            get {
                return ResourceManager.GetString("ExecutionMode", resourceCulture);
            }
        }
        
        public static string ExecutionOrder {
            get {
                return ResourceManager.GetString("ExecutionOrder", resourceCulture);
            }
        }
        
        public static string ExecutionServiceID {
            get {
                return ResourceManager.GetString("ExecutionServiceID", resourceCulture);
            }
        }
        
        public static string ExecutionServiceOperationsPage {
            get {
                return ResourceManager.GetString("ExecutionServiceOperationsPage", resourceCulture);
            }
        }
        
        public static string ExecutionServiceRules {
            get {
                return ResourceManager.GetString("ExecutionServiceRules", resourceCulture);
            }
        }
        
        public static string ExecutionServices {
            get {
                return ResourceManager.GetString("ExecutionServices", resourceCulture);
            }
        }
        
        public static string ExecutionServiceSearch {
            get {
                return ResourceManager.GetString("ExecutionServiceSearch", resourceCulture);
            }
        }
        
        public static string ExecutionServiceSearchOptions {
            get {
                return ResourceManager.GetString("ExecutionServiceSearchOptions", resourceCulture);
            }
        }
        
        public static string ExecutionServiceSearchResults {
            get {
                return ResourceManager.GetString("ExecutionServiceSearchResults", resourceCulture);
            }
        }
        
        public static string ExecutionServicesWorkItems {
            get {
                return ResourceManager.GetString("ExecutionServicesWorkItems", resourceCulture);
            }
        }
        
        public static string ExecutionType {
            get {
                return ResourceManager.GetString("ExecutionType", resourceCulture);
            }
        }
        
        public static string ExistingEmailOfferWithColon {
            get {
                return ResourceManager.GetString("ExistingEmailOfferWithColon", resourceCulture);
            }
        }
        
        public static string Exists {
            get {
                return ResourceManager.GetString("Exists", resourceCulture);
            }
        }
        
        public static string ExistsAttribute {
            get {
                return ResourceManager.GetString("ExistsAttribute", resourceCulture);
            }
        }
        
        public static string ExistsButCouldNotBeLoadedWithFormat {
            get {
                return ResourceManager.GetString("ExistsButCouldNotBeLoadedWithFormat", resourceCulture);
            }
        }
        
        public static string ExistsInAListOrMap {
            get {
                return ResourceManager.GetString("ExistsInAListOrMap", resourceCulture);
            }
        }
        
        public static string ExistsInTable {
            get {
                return ResourceManager.GetString("ExistsInTable", resourceCulture);
            }
        }
        
        public static string ExistsInTableLowerCase {
            get {
                return ResourceManager.GetString("ExistsInTableLowerCase", resourceCulture);
            }
        }
        
        public static string ExitApplication {
            get {
                return ResourceManager.GetString("ExitApplication", resourceCulture);
            }
        }
        
        public static string ExitEditMode {
            get {
                return ResourceManager.GetString("ExitEditMode", resourceCulture);
            }
        }
        
        public static string ExpandEverythingOnLoad {
            get {
                return ResourceManager.GetString("ExpandEverythingOnLoad", resourceCulture);
            }
        }
        
        public static string ExpandEverythingOnLoadAppliesToStandardSelectionRulesOnly {
            get {
                return ResourceManager.GetString("ExpandEverythingOnLoadAppliesToStandardSelectionRulesOnly", resourceCulture);
            }
        }
        
        public static string Expired {
            get {
                return ResourceManager.GetString("Expired", resourceCulture);
            }
        }
        
        public static string Expires {
            get {
                return ResourceManager.GetString("Expires", resourceCulture);
            }
        }
        
        public static string Expires0WithWithFormat {
            get {
                return ResourceManager.GetString("Expires0WithWithFormat", resourceCulture);
            }
        }
        
        public static string ExpiresLowerCase {
            get {
                return ResourceManager.GetString("ExpiresLowerCase", resourceCulture);
            }
        }
        
        public static string ExpiryDateWithColon {
            get {
                return ResourceManager.GetString("ExpiryDateWithColon", resourceCulture);
            }
        }
        
        public static string Exponential {
            get {
                return ResourceManager.GetString("Exponential", resourceCulture);
            }
        }
        
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        public static string ExportAndImportResultsUsingExcel {
            get {
                return ResourceManager.GetString("ExportAndImportResultsUsingExcel", resourceCulture);
            }
        }
        
        public static string ExportAttributeList {
            get {
                return ResourceManager.GetString("ExportAttributeList", resourceCulture);
            }
        }
        
        public static string ExportAudienceInstances {
            get {
                return ResourceManager.GetString("ExportAudienceInstances", resourceCulture);
            }
        }
        
        public static string ExportAuditLog {
            get {
                return ResourceManager.GetString("ExportAuditLog", resourceCulture);
            }
        }
        
        public static string ExportCannotBeCreatedAsItIsNotValid {
            get {
                return ResourceManager.GetString("ExportCannotBeCreatedAsItIsNotValid", resourceCulture);
            }
        }
        
        public static string ExportCannotBeCreatedDueToFollowingWithFormat {
            get {
                return ResourceManager.GetString("ExportCannotBeCreatedDueToFollowingWithFormat", resourceCulture);
            }
        }
        
        public static string ExportChannelMetricsWithColon {
            get {
                return ResourceManager.GetString("ExportChannelMetricsWithColon", resourceCulture);
            }
        }
        
        public static string ExportDecisionRule {
            get {
                return ResourceManager.GetString("ExportDecisionRule", resourceCulture);
            }
        }
        
        public static string ExportDetailsJoinsFile {
            get {
                return ResourceManager.GetString("ExportDetailsJoinsFile", resourceCulture);
            }
        }
        
        public static string ExportDetailsOfAllJoinsToATabSeparatedFile {
            get {
                return ResourceManager.GetString("ExportDetailsOfAllJoinsToATabSeparatedFile", resourceCulture);
            }
        }
        
        public static string ExportDiagnosticsInformationForThisWorkflowInstance {
            get {
                return ResourceManager.GetString("ExportDiagnosticsInformationForThisWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Exported {
            get {
                return ResourceManager.GetString("Exported", resourceCulture);
            }
        }
        
        public static string ExportedExecutionServiceSearchResults {
            get {
                return ResourceManager.GetString("ExportedExecutionServiceSearchResults", resourceCulture);
            }
        }
        
        public static string ExportedWithFormat {
            get {
                return ResourceManager.GetString("ExportedWithFormat", resourceCulture);
            }
        }
        
        public static string ExportFileLocationCopiedToClipboard {
            get {
                return ResourceManager.GetString("ExportFileLocationCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ExportFileSaved {
            get {
                return ResourceManager.GetString("ExportFileSaved", resourceCulture);
            }
        }
        
        public static string ExportFilesfoldersFromServerWithFormat {
            get {
                return ResourceManager.GetString("ExportFilesfoldersFromServerWithFormat", resourceCulture);
            }
        }
        
        public static string ExportFilesfoldersWithFormat {
            get {
                return ResourceManager.GetString("ExportFilesfoldersWithFormat", resourceCulture);
            }
        }
        
        public static string ExportFormatToUseWhenProducingBackfillFiles {
            get {
                return ResourceManager.GetString("ExportFormatToUseWhenProducingBackfillFiles", resourceCulture);
            }
        }
        
        public static string ExportFormatToUseWhenProducingValidationFiles {
            get {
                return ResourceManager.GetString("ExportFormatToUseWhenProducingValidationFiles", resourceCulture);
            }
        }
        
        public static string ExportFormatWithColon {
            get {
                return ResourceManager.GetString("ExportFormatWithColon", resourceCulture);
            }
        }
        
        public static string ExportHousekeepingDetails {
            get {
                return ResourceManager.GetString("ExportHousekeepingDetails", resourceCulture);
            }
        }
        
        public static string ExportingToExcel {
            get {
                return ResourceManager.GetString("ExportingToExcel", resourceCulture);
            }
        }
        
        public static string ExportJoins {
            get {
                return ResourceManager.GetString("ExportJoins", resourceCulture);
            }
        }
        
        public static string ExportJoinsAs {
            get {
                return ResourceManager.GetString("ExportJoinsAs", resourceCulture);
            }
        }
        
        public static string ExportLog {
            get {
                return ResourceManager.GetString("ExportLog", resourceCulture);
            }
        }
        
        public static string ExportMethod {
            get {
                return ResourceManager.GetString("ExportMethod", resourceCulture);
            }
        }
        
        public static string ExportPathFormatWithColon {
            get {
                return ResourceManager.GetString("ExportPathFormatWithColon", resourceCulture);
            }
        }
        
        public static string ExportPlanResults {
            get {
                return ResourceManager.GetString("ExportPlanResults", resourceCulture);
            }
        }
        
        public static string ExportQueryTraceLog {
            get {
                return ResourceManager.GetString("ExportQueryTraceLog", resourceCulture);
            }
        }
        
        public static string ExportResults {
            get {
                return ResourceManager.GetString("ExportResults", resourceCulture);
            }
        }
        
        public static string ExportResultsToExcel {
            get {
                return ResourceManager.GetString("ExportResultsToExcel", resourceCulture);
            }
        }
        
        public static string ExportRule {
            get {
                return ResourceManager.GetString("ExportRule", resourceCulture);
            }
        }
        
        public static string ExportsDataUsingRuleExportTemplate {
            get {
                return ResourceManager.GetString("ExportsDataUsingRuleExportTemplate", resourceCulture);
            }
        }
        
        public static string ExportsDataUsingSelectionRuleAndExportTemplateWithFormat {
            get {
                return ResourceManager.GetString("ExportsDataUsingSelectionRuleAndExportTemplateWithFormat", resourceCulture);
            }
        }
        
        public static string ExportsDataUsingSuppliedTemplate {
            get {
                return ResourceManager.GetString("ExportsDataUsingSuppliedTemplate", resourceCulture);
            }
        }
        
        public static string ExportSearchResults {
            get {
                return ResourceManager.GetString("ExportSearchResults", resourceCulture);
            }
        }
        
        public static string ExportSeeds {
            get {
                return ResourceManager.GetString("ExportSeeds", resourceCulture);
            }
        }
        
        public static string ExportSelectionRule {
            get {
                return ResourceManager.GetString("ExportSelectionRule", resourceCulture);
            }
        }
        
        public static string ExportSelectionRuleLowercase {
            get {
                return ResourceManager.GetString("ExportSelectionRuleLowercase", resourceCulture);
            }
        }
        
        public static string ExportSelectionRuleWithFormat {
            get {
                return ResourceManager.GetString("ExportSelectionRuleWithFormat", resourceCulture);
            }
        }
        
        public static string ExportSqlTraceLog {
            get {
                return ResourceManager.GetString("ExportSqlTraceLog", resourceCulture);
            }
        }
        
        public static string ExportSummary {
            get {
                return ResourceManager.GetString("ExportSummary", resourceCulture);
            }
        }
        
        public static string ExportSystemHealth {
            get {
                return ResourceManager.GetString("ExportSystemHealth", resourceCulture);
            }
        }
        
        public static string ExportTemplate {
            get {
                return ResourceManager.GetString("ExportTemplate", resourceCulture);
            }
        }
        
        public static string ExportTemplateDesigner {
            get {
                return ResourceManager.GetString("ExportTemplateDesigner", resourceCulture);
            }
        }
        
        public static string ExportTemplateLowercase {
            get {
                return ResourceManager.GetString("ExportTemplateLowercase", resourceCulture);
            }
        }
        
        public static string ExportTemplateOptions {
            get {
                return ResourceManager.GetString("ExportTemplateOptions", resourceCulture);
            }
        }
        
        public static string ExportTemplates {
            get {
                return ResourceManager.GetString("ExportTemplates", resourceCulture);
            }
        }
        
        public static string ExportTemplateUsedToGenerateAuditExportFiles {
            get {
                return ResourceManager.GetString("ExportTemplateUsedToGenerateAuditExportFiles", resourceCulture);
            }
        }
        
        public static string ExportTemplateWithColon {
            get {
                return ResourceManager.GetString("ExportTemplateWithColon", resourceCulture);
            }
        }
        
        public static string ExportTenantData {
            get {
                return ResourceManager.GetString("ExportTenantData", resourceCulture);
            }
        }
        
        public static string ExportTenantItems {
            get {
                return ResourceManager.GetString("ExportTenantItems", resourceCulture);
            }
        }
        
        public static string ExportThisRuleWithEllipsis {
            get {
                return ResourceManager.GetString("ExportThisRuleWithEllipsis", resourceCulture);
            }
        }
        
        public static string ExportTxtWithWithFormat {
            get {
                return ResourceManager.GetString("ExportTxtWithWithFormat", resourceCulture);
            }
        }
    }
}
