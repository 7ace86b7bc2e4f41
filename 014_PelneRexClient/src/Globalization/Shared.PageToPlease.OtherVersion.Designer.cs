namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string PageScripts {
            get {
                return ResourceManager.GetString("PageScripts", resourceCulture);
            }
        }
        
        public static string PageVisit {
            get {
                return ResourceManager.GetString("PageVisit", resourceCulture);
            }
        }
        
        public static string Palette {
            get {
                return ResourceManager.GetString("Palette", resourceCulture);
            }
        }
        
        public static string PaletteWithColon {
            get {
                return ResourceManager.GetString("PaletteWithColon", resourceCulture);
            }
        }
        
        public static string Paragraph {
            get {
                return ResourceManager.GetString("Paragraph", resourceCulture);
            }
        }
        
        public static string Parameter {
            get {
                return ResourceManager.GetString("Parameter", resourceCulture);
            }
        }
        
        public static string ParameterAttributeFolderWithColon {
            get {
                return ResourceManager.GetString("ParameterAttributeFolderWithColon", resourceCulture);
            }
        }
        
        public static string ParameterAttributesCanOnlyBeAddedToDecisionRules {
            get {
                return ResourceManager.GetString("ParameterAttributesCanOnlyBeAddedToDecisionRules", resourceCulture);
            }
        }
        
        public static string ParameterAttributesToBePersistedSeparatelyAlongsideQueueListenerResolutionRecords {
            get {
                return ResourceManager.GetString("ParameterAttributesToBePersistedSeparatelyAlongsideQueueListenerResolutionRecords", resourceCulture);
            }
        }
        
        public static string ParameterAttributesUsedToDefineStructureOfQueueListenerResolutionTable {
            get {
                return ResourceManager.GetString("ParameterAttributesUsedToDefineStructureOfQueueListenerResolutionTable", resourceCulture);
            }
        }
        
        public static string ParameterChoice {
            get {
                return ResourceManager.GetString("ParameterChoice", resourceCulture);
            }
        }
        
        public static string ParameterName {
            get {
                return ResourceManager.GetString("ParameterName", resourceCulture);
            }
        }
        
        public static string ParameterNameWithColon {
            get {
                return ResourceManager.GetString("ParameterNameWithColon", resourceCulture);
            }
        }
        
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        public static string ParameterToCALMappingsWithColon {
            get {
                return ResourceManager.GetString("ParameterToCALMappingsWithColon", resourceCulture);
            }
        }
        
        public static string ParameterValues {
            get {
                return ResourceManager.GetString("ParameterValues", resourceCulture);
            }
        }
        
        public static string ParentBlockIsNotSupported {
            get {
                return ResourceManager.GetString("ParentBlockIsNotSupported", resourceCulture);
            }
        }
        
        public static string Parentheses {
            get {
                return ResourceManager.GetString("Parentheses", resourceCulture);
            }
        }
        
        public static string ParentWithColon {
            get {
                return ResourceManager.GetString("ParentWithColon", resourceCulture);
            }
        }
        
        public static string ParsedFile {
            get {
                return ResourceManager.GetString("ParsedFile", resourceCulture);
            }
        }
        
        public static string PartTitle {
            get {
                return ResourceManager.GetString("PartTitle", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string PasswordReset {
            get {
                return ResourceManager.GetString("PasswordReset", resourceCulture);
            }
        }
        
        public static string PasswordResetEmailSent {
            get {
                return ResourceManager.GetString("PasswordResetEmailSent", resourceCulture);
            }
        }
        
        public static string PasswordWithColon {
            get {
                return ResourceManager.GetString("PasswordWithColon", resourceCulture);
            }
        }
        
        public static string Past28Days {
            get {
                return ResourceManager.GetString("Past28Days", resourceCulture);
            }
        }
        
        public static string Past2Days {
            get {
                return ResourceManager.GetString("Past2Days", resourceCulture);
            }
        }
        
        public static string Past7Days {
            get {
                return ResourceManager.GetString("Past7Days", resourceCulture);
            }
        }
        
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        public static string PasteListItemsFromClipboard {
            get {
                return ResourceManager.GetString("PasteListItemsFromClipboard", resourceCulture);
            }
        }
        
        public static string PasteListOfContactsFromClipboard {
            get {
                return ResourceManager.GetString("PasteListOfContactsFromClipboard", resourceCulture);
            }
        }
        
        public static string PasteListValuesFromClipboard {
            get {
                return ResourceManager.GetString("PasteListValuesFromClipboard", resourceCulture);
            }
        }
        
        public static string PasteNewListValuesFromClipboard {
            get {
                return ResourceManager.GetString("PasteNewListValuesFromClipboard", resourceCulture);
            }
        }
        
        public static string PasteSpecial {
            get {
                return ResourceManager.GetString("PasteSpecial", resourceCulture);
            }
        }
        
        public static string PasteTheContentsOfTheClipboard {
            get {
                return ResourceManager.GetString("PasteTheContentsOfTheClipboard", resourceCulture);
            }
        }
        
        public static string PasteTheContentsOfTheClipboardConvertingAnyEmbeddedObjectTagsBackIntoStandardNORTALIATagsAndAddingAnyReferencesEmbeddedObjects {
            get {
                return ResourceManager.GetString("PasteTheContentsOfTheClipboardConvertingAnyEmbeddedObjectTagsBackIntoStandardNORTALIATagsAnd" +
                        "AddingAnyReferencesEmbeddedObjects", resourceCulture);
            }
        }
        
        public static string PasteValuesFromClipboard {
            get {
                return ResourceManager.GetString("PasteValuesFromClipboard", resourceCulture);
            }
        }
        
        public static string PathOfPelnerexDataManagementProjectRepository {
            get {
                return ResourceManager.GetString("PathOfPelnerexDataManagementProjectRepository", resourceCulture);
            }
        }
        
        public static string PathOfTheListenerQueue {
            get {
                return ResourceManager.GetString("PathOfTheListenerQueue", resourceCulture);
            }
        }
        
        public static string PathOfTheQueueToWhichGeneratedPersonalizedContentWillBeSent {
            get {
                return ResourceManager.GetString("PathOfTheQueueToWhichGeneratedPersonalizedContentWillBeSent", resourceCulture);
            }
        }
        
        public static string PathWithColon {
            get {
                return ResourceManager.GetString("PathWithColon", resourceCulture);
            }
        }
        
        public static string PauseAudienceInstance {
            get {
                return ResourceManager.GetString("PauseAudienceInstance", resourceCulture);
            }
        }
        
        public static string PauseBeforeStartWithColon {
            get {
                return ResourceManager.GetString("PauseBeforeStartWithColon", resourceCulture);
            }
        }
        
        public static string PauseBeforeThisActivityCompletes {
            get {
                return ResourceManager.GetString("PauseBeforeThisActivityCompletes", resourceCulture);
            }
        }
        
        public static string PauseBeforeThisActivityCompletesWithColon {
            get {
                return ResourceManager.GetString("PauseBeforeThisActivityCompletesWithColon", resourceCulture);
            }
        }
        
        public static string PauseCurrentActivity {
            get {
                return ResourceManager.GetString("PauseCurrentActivity", resourceCulture);
            }
        }
        
        public static string PauseCurrentAudienceInstance {
            get {
                return ResourceManager.GetString("PauseCurrentAudienceInstance", resourceCulture);
            }
        }
        
        public static string PauseCurrentInstance {
            get {
                return ResourceManager.GetString("PauseCurrentInstance", resourceCulture);
            }
        }
        
        public static string PauseCurrentInteractiveActivityInstance {
            get {
                return ResourceManager.GetString("PauseCurrentInteractiveActivityInstance", resourceCulture);
            }
        }
        
        public static string PauseCurrentWorkflowInstance {
            get {
                return ResourceManager.GetString("PauseCurrentWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Paused {
            get {
                return ResourceManager.GetString("Paused", resourceCulture);
            }
        }
        
        public static string PauseSelectedInteractionSWorkflowInstances {
            get {
                return ResourceManager.GetString("PauseSelectedInteractionSWorkflowInstances", resourceCulture);
            }
        }
        
        public static string PauseSelectedWorkflowFoundationManager {
            get {
                return ResourceManager.GetString("PauseSelectedWorkflowFoundationManager", resourceCulture);
            }
        }
        
        public static string PauseWorkflowInstance {
            get {
                return ResourceManager.GetString("PauseWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Pausing {
            get {
                return ResourceManager.GetString("Pausing", resourceCulture);
            }
        }
        
        public static string Pentagon {
            get {
                return ResourceManager.GetString("Pentagon", resourceCulture);
            }
        }
        
        public static string Percent {
            get {
                return ResourceManager.GetString("Percent", resourceCulture);
            }
        }
        
        public static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }
        
        public static string PercentageOfUniverseWithColon {
            get {
                return ResourceManager.GetString("PercentageOfUniverseWithColon", resourceCulture);
            }
        }
        
        public static string PercentageWithColon {
            get {
                return ResourceManager.GetString("PercentageWithColon", resourceCulture);
            }
        }
        
        public static string PercentCapitalP {
            get {
                return ResourceManager.GetString("PercentCapitalP", resourceCulture);
            }
        }
        
        public static string PerformACompleteTableRefresh {
            get {
                return ResourceManager.GetString("PerformACompleteTableRefresh", resourceCulture);
            }
        }
        
        public static string PerformanceMayBeImpacted {
            get {
                return ResourceManager.GetString("PerformanceMayBeImpacted", resourceCulture);
            }
        }
        
        public static string PerformAnUpgradeOfTheNORTALIARealtimeAPIFilesOnTheLocalMachine {
            get {
                return ResourceManager.GetString("PerformAnUpgradeOfTheNORTALIARealtimeAPIFilesOnTheLocalMachine", resourceCulture);
            }
        }
        
        public static string PerformConfigurationTasks {
            get {
                return ResourceManager.GetString("PerformConfigurationTasks", resourceCulture);
            }
        }
        
        public static string PerformDeletesAndInsertRecords {
            get {
                return ResourceManager.GetString("PerformDeletesAndInsertRecords", resourceCulture);
            }
        }
        
        public static string PerformInsertsAndUpdateExistingRecords {
            get {
                return ResourceManager.GetString("PerformInsertsAndUpdateExistingRecords", resourceCulture);
            }
        }
        
        public static string PerformsAStringSearchAgainstAttribute {
            get {
                return ResourceManager.GetString("PerformsAStringSearchAgainstAttribute", resourceCulture);
            }
        }
        
        public static string PerformsATranspromoFulfillment {
            get {
                return ResourceManager.GetString("PerformsATranspromoFulfillment", resourceCulture);
            }
        }
        
        public static string PerformSingleCustomerViewSearch {
            get {
                return ResourceManager.GetString("PerformSingleCustomerViewSearch", resourceCulture);
            }
        }
        
        public static string PerformStringSearch {
            get {
                return ResourceManager.GetString("PerformStringSearch", resourceCulture);
            }
        }
        
        public static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        public static string PermissionDenied {
            get {
                return ResourceManager.GetString("PermissionDenied", resourceCulture);
            }
        }
        
        public static string PermissionName {
            get {
                return ResourceManager.GetString("PermissionName", resourceCulture);
            }
        }
        
        public static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        public static string PermissionsHaveBeenPropagatedSuccessfully {
            get {
                return ResourceManager.GetString("PermissionsHaveBeenPropagatedSuccessfully", resourceCulture);
            }
        }
        
        public static string PermissionsWithEllipsis {
            get {
                return ResourceManager.GetString("PermissionsWithEllipsis", resourceCulture);
            }
        }
        
        public static string Perpetual {
            get {
                return ResourceManager.GetString("Perpetual", resourceCulture);
            }
        }
        
        public static string PersistedWithColon {
            get {
                return ResourceManager.GetString("PersistedWithColon", resourceCulture);
            }
        }
        
        public static string PersistenceState {
            get {
                return ResourceManager.GetString("PersistenceState", resourceCulture);
            }
        }
        
        public static string PersistenceStateWithColon {
            get {
                return ResourceManager.GetString("PersistenceStateWithColon", resourceCulture);
            }
        }
        
        public static string PersistImportStateDataWithColon {
            get {
                return ResourceManager.GetString("PersistImportStateDataWithColon", resourceCulture);
            }
        }
        
        public static string PersistLookupHashwithQuestionMark {
            get {
                return ResourceManager.GetString("PersistLookupHashwithQuestionMark", resourceCulture);
            }
        }
        
        public static string PersonalizeContentQueue {
            get {
                return ResourceManager.GetString("PersonalizeContentQueue", resourceCulture);
            }
        }
        
        public static string PersonalizeContentQueuePath {
            get {
                return ResourceManager.GetString("PersonalizeContentQueuePath", resourceCulture);
            }
        }
        
        public static string PersonalizedContentQueuePathWithColon {
            get {
                return ResourceManager.GetString("PersonalizedContentQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string PersonalizedContentQueueWithColon {
            get {
                return ResourceManager.GetString("PersonalizedContentQueueWithColon", resourceCulture);
            }
        }
        
        public static string PersonalizedContentSendQueuePathWithColon {
            get {
                return ResourceManager.GetString("PersonalizedContentSendQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string PictureProfileWithColon {
            get {
                return ResourceManager.GetString("PictureProfileWithColon", resourceCulture);
            }
        }
        
        public static string PieChart {
            get {
                return ResourceManager.GetString("PieChart", resourceCulture);
            }
        }
        
        public static string PinkSlice {
            get {
                return ResourceManager.GetString("PinkSlice", resourceCulture);
            }
        }
        
        public static string Pipe {
            get {
                return ResourceManager.GetString("Pipe", resourceCulture);
            }
        }
        
        public static string Pixels {
            get {
                return ResourceManager.GetString("Pixels", resourceCulture);
            }
        }
        
        public static string Placeholder {
            get {
                return ResourceManager.GetString("Placeholder", resourceCulture);
            }
        }
        
        public static string PlaceholderAttributeFolderWithColon {
            get {
                return ResourceManager.GetString("PlaceholderAttributeFolderWithColon", resourceCulture);
            }
        }
        
        public static string PlaceholderAudienceWillBeAddedToYourInteraction {
            get {
                return ResourceManager.GetString("PlaceholderAudienceWillBeAddedToYourInteraction", resourceCulture);
            }
        }
        
        public static string PlaceholderofferWillBeAddedToYourInteraction {
            get {
                return ResourceManager.GetString("PlaceholderofferWillBeAddedToYourInteraction", resourceCulture);
            }
        }
        
        public static string Placeholders {
            get {
                return ResourceManager.GetString("Placeholders", resourceCulture);
            }
        }
        
        public static string PlaceholderTextWithColon {
            get {
                return ResourceManager.GetString("PlaceholderTextWithColon", resourceCulture);
            }
        }
        
        public static string PlainTextEmailContent {
            get {
                return ResourceManager.GetString("PlainTextEmailContent", resourceCulture);
            }
        }
        
        public static string Plan {
            get {
                return ResourceManager.GetString("Plan", resourceCulture);
            }
        }
        
        public static string PlanActive {
            get {
                return ResourceManager.GetString("PlanActive", resourceCulture);
            }
        }
        
        public static string PlanAdded {
            get {
                return ResourceManager.GetString("PlanAdded", resourceCulture);
            }
        }
        
        public static string PlanAggregate {
            get {
                return ResourceManager.GetString("PlanAggregate", resourceCulture);
            }
        }
        
        public static string PlanAndInteractionMetricsAreCurrentlyBeingOverriddenAtThisNode {
            get {
                return ResourceManager.GetString("PlanAndInteractionMetricsAreCurrentlyBeingOverriddenAtThisNode", resourceCulture);
            }
        }
        
        public static string PlanDefault {
            get {
                return ResourceManager.GetString("PlanDefault", resourceCulture);
            }
        }
        
        public static string PlanExecutionStatus {
            get {
                return ResourceManager.GetString("PlanExecutionStatus", resourceCulture);
            }
        }
        
        public static string PlanInteractionSummary {
            get {
                return ResourceManager.GetString("PlanInteractionSummary", resourceCulture);
            }
        }
        
        public static string PlanMetricsAreCurrentlyBeingOverriddenAtThisNode {
            get {
                return ResourceManager.GetString("PlanMetricsAreCurrentlyBeingOverriddenAtThisNode", resourceCulture);
            }
        }
        
        public static string Planning {
            get {
                return ResourceManager.GetString("Planning", resourceCulture);
            }
        }
        
        public static string PlanningDateRange {
            get {
                return ResourceManager.GetString("PlanningDateRange", resourceCulture);
            }
        }
        
        public static string PlanningMetricList {
            get {
                return ResourceManager.GetString("PlanningMetricList", resourceCulture);
            }
        }
        
        public static string PlanResults {
            get {
                return ResourceManager.GetString("PlanResults", resourceCulture);
            }
        }
        
        public static string PlansAndInteractionsBothDirectlyAndIndirectlyLinkedToSelectedNodesWillBeDisplayed {
            get {
                return ResourceManager.GetString("PlansAndInteractionsBothDirectlyAndIndirectlyLinkedToSelectedNodesWillBeDisplayed", resourceCulture);
            }
        }
        
        public static string PlanSavedWithFormat {
            get {
                return ResourceManager.GetString("PlanSavedWithFormat", resourceCulture);
            }
        }
        
        public static string PlanSchedule {
            get {
                return ResourceManager.GetString("PlanSchedule", resourceCulture);
            }
        }
        
        public static string PlanScheduledActivitiesAcrossTime {
            get {
                return ResourceManager.GetString("PlanScheduledActivitiesAcrossTime", resourceCulture);
            }
        }
        
        public static string PlayAudienceInstance {
            get {
                return ResourceManager.GetString("PlayAudienceInstance", resourceCulture);
            }
        }
        
        public static string PlayCurrentActivity {
            get {
                return ResourceManager.GetString("PlayCurrentActivity", resourceCulture);
            }
        }
        
        public static string PlayCurrentAudienceInstance {
            get {
                return ResourceManager.GetString("PlayCurrentAudienceInstance", resourceCulture);
            }
        }
        
        public static string PlayCurrentInstance {
            get {
                return ResourceManager.GetString("PlayCurrentInstance", resourceCulture);
            }
        }
        
        public static string PlayCurrentInteractiveActivityInstance {
            get {
                return ResourceManager.GetString("PlayCurrentInteractiveActivityInstance", resourceCulture);
            }
        }
        
        public static string PlayCurrentWorkflowInstance {
            get {
                return ResourceManager.GetString("PlayCurrentWorkflowInstance", resourceCulture);
            }
        }
        
        public static string Playing {
            get {
                return ResourceManager.GetString("Playing", resourceCulture);
            }
        }
        
        public static string PlaySelectedInteractionSWorkflowInstances {
            get {
                return ResourceManager.GetString("PlaySelectedInteractionSWorkflowInstances", resourceCulture);
            }
        }
        
        public static string PlayWorkflowInstance {
            get {
                return ResourceManager.GetString("PlayWorkflowInstance", resourceCulture);
            }
        }
        
        public static string PleaseAddAtLeastOneAudienceToListBeforeChoosingSegmentNames {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneAudienceToListBeforeChoosingSegmentNames", resourceCulture);
            }
        }
        
        public static string PleaseAddAtLeastOneDeliveryMethodToStartDesigningThisOffer {
            get {
                return ResourceManager.GetString("PleaseAddAtLeastOneDeliveryMethodToStartDesigningThisOffer", resourceCulture);
            }
        }
        
        public static string PleaseAddTaskToStartConfiguringThisWidget {
            get {
                return ResourceManager.GetString("PleaseAddTaskToStartConfiguringThisWidget", resourceCulture);
            }
        }
        
        public static string PleaseAnswerYourQuestionAndClickContinue {
            get {
                return ResourceManager.GetString("PleaseAnswerYourQuestionAndClickContinue", resourceCulture);
            }
        }
        
        public static string PleaseChooseABandingAttributeToStartAddingBands {
            get {
                return ResourceManager.GetString("PleaseChooseABandingAttributeToStartAddingBands", resourceCulture);
            }
        }
        
        public static string PleaseChooseAChannelToViewsWithFormat {
            get {
                return ResourceManager.GetString("PleaseChooseAChannelToViewsWithFormat", resourceCulture);
            }
        }
        
        public static string PleaseChooseAFileToAddANewTask {
            get {
                return ResourceManager.GetString("PleaseChooseAFileToAddANewTask", resourceCulture);
            }
        }
        
        public static string PleaseChooseAModelProjectAbove {
            get {
                return ResourceManager.GetString("PleaseChooseAModelProjectAbove", resourceCulture);
            }
        }
        
        public static string PleaseChooseAModelProjectBeforeChoosingAttributeBands {
            get {
                return ResourceManager.GetString("PleaseChooseAModelProjectBeforeChoosingAttributeBands", resourceCulture);
            }
        }
        
        public static string PleaseChooseAModelToStartMappingFieldsToAttributes {
            get {
                return ResourceManager.GetString("PleaseChooseAModelToStartMappingFieldsToAttributes", resourceCulture);
            }
        }
        
        public static string PleaseChooseAModelToStartWorkingWithBands {
            get {
                return ResourceManager.GetString("PleaseChooseAModelToStartWorkingWithBands", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnAttributeAbove {
            get {
                return ResourceManager.GetString("PleaseChooseAnAttributeAbove", resourceCulture);
            }
        }
        
        public static string PleaseChooseANewParentPlan {
            get {
                return ResourceManager.GetString("PleaseChooseANewParentPlan", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnFtpLocation {
            get {
                return ResourceManager.GetString("PleaseChooseAnFtpLocation", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnInputForThisBlockBelow {
            get {
                return ResourceManager.GetString("PleaseChooseAnInputForThisBlockBelow", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnInputWorkflowAndConfigureInputsUsingActivitiesTab {
            get {
                return ResourceManager.GetString("PleaseChooseAnInputWorkflowAndConfigureInputsUsingActivitiesTab", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnInputWorkflowBeforeChoosingInputActivities {
            get {
                return ResourceManager.GetString("PleaseChooseAnInputWorkflowBeforeChoosingInputActivities", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnInteractionToChooseAWorkflow {
            get {
                return ResourceManager.GetString("PleaseChooseAnInteractionToChooseAWorkflow", resourceCulture);
            }
        }
        
        public static string PleaseChooseAnItemAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseAnItemAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseAPageToAddANewTask {
            get {
                return ResourceManager.GetString("PleaseChooseAPageToAddANewTask", resourceCulture);
            }
        }
        
        public static string PleaseChooseAReportToViewHereByClickingTheChooseReportButtonAbove {
            get {
                return ResourceManager.GetString("PleaseChooseAReportToViewHereByClickingTheChooseReportButtonAbove", resourceCulture);
            }
        }
        
        public static string PleaseChooseAtLeastOneValueBeforeClickingOk {
            get {
                return ResourceManager.GetString("PleaseChooseAtLeastOneValueBeforeClickingOk", resourceCulture);
            }
        }
        
        public static string PleaseChooseAWidgetsDashboardPartAboveOrClickBelowToCreateANewOneToStartEditingItHere {
            get {
                return ResourceManager.GetString("PleaseChooseAWidgetsDashboardPartAboveOrClickBelowToCreateANewOneToStartEditingItHere", resourceCulture);
            }
        }
        
        public static string PleaseChooseDatabaseColumn {
            get {
                return ResourceManager.GetString("PleaseChooseDatabaseColumn", resourceCulture);
            }
        }
        
        public static string PleaseChooseDatabaseTable {
            get {
                return ResourceManager.GetString("PleaseChooseDatabaseTable", resourceCulture);
            }
        }
        
        public static string PleaseChooseFileAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseFileAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseFolderAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseFolderAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseFolderThatYouHaveWritePermissionsToAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseFolderThatYouHaveWritePermissionsToAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseHtmlTemplateThatYouWantToUse {
            get {
                return ResourceManager.GetString("PleaseChooseHtmlTemplateThatYouWantToUse", resourceCulture);
            }
        }
        
        public static string PleaseChooseInteraction {
            get {
                return ResourceManager.GetString("PleaseChooseInteraction", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfAdaptersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfAdaptersAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfAudienceDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfAudienceDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfAudienceSnapshotsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfAudienceSnapshotsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfCachedAttributeListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfCachedAttributeListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfCascadeRuleDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfCascadeRuleDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfChannelsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfChannelsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfDatabaseKeysAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfDatabaseKeysAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfDataProcessProjectsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfDataProcessProjectsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfFileTypeApproversAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfFileTypeApproversAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfFtpLocationsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfFtpLocationsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfItemsFromListToPerformConfiguration {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfItemsFromListToPerformConfiguration", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfJoinsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfJoinsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfManagedListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfManagedListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfOptionsBelowWithColon {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfOptionsBelowWithColon", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfProvidersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfProvidersAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfResolutionLevelsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfResolutionLevelsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheCustomerViewsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheCustomerViewsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheManagedListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheManagedListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheMetadataListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheMetadataListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheNoSQLDatabaseDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheNoSQLDatabaseDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheNoSQLDatabaseOfferHistoryDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheNoSQLDatabaseOfferHistoryDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheProvidersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheProvidersAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheSQLDatabaseDefinitionsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheSQLDatabaseDefinitionsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheUserRolesAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheUserRolesAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheValueListsAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheValueListsAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfUserRolesAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfUserRolesAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseoneOrMorefilesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseoneOrMorefilesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseOnlyOneFileToOpenAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseOnlyOneFileToOpenAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseSingleConfigurationItemAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseSingleConfigurationItemAboveToMakeChanges", resourceCulture);
            }
        }
    }
}
