namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string SelectedFileCannotBeUsedAsTask {
            get {
                return ResourceManager.GetString("SelectedFileCannotBeUsedAsTask", resourceCulture);
            }
        }
        
        public static string SelectedFileTypeApprovalDetails {
            get {
                return ResourceManager.GetString("SelectedFileTypeApprovalDetails", resourceCulture);
            }
        }
        
        public static string SelectedFilterValues {
            get {
                return ResourceManager.GetString("SelectedFilterValues", resourceCulture);
            }
        }
        
        public static string SelectedFtpLocationDetails {
            get {
                return ResourceManager.GetString("SelectedFtpLocationDetails", resourceCulture);
            }
        }
        
        public static string SelectedGroupPermissions {
            get {
                return ResourceManager.GetString("SelectedGroupPermissions", resourceCulture);
            }
        }
        
        public static string SelectedHiddenElement {
            get {
                return ResourceManager.GetString("SelectedHiddenElement", resourceCulture);
            }
        }
        
        public static string SelectedHistoryDetails {
            get {
                return ResourceManager.GetString("SelectedHistoryDetails", resourceCulture);
            }
        }
        
        public static string SelectedHtmlTemplateHasBeenApplied {
            get {
                return ResourceManager.GetString("SelectedHtmlTemplateHasBeenApplied", resourceCulture);
            }
        }
        
        public static string SelectedInboundMessageDetails {
            get {
                return ResourceManager.GetString("SelectedInboundMessageDetails", resourceCulture);
            }
        }
        
        public static string SelectedInstanceDetail {
            get {
                return ResourceManager.GetString("SelectedInstanceDetail", resourceCulture);
            }
        }
        
        public static string SelectedInstanceDetails {
            get {
                return ResourceManager.GetString("SelectedInstanceDetails", resourceCulture);
            }
        }
        
        public static string SelectedInstancePreview {
            get {
                return ResourceManager.GetString("SelectedInstancePreview", resourceCulture);
            }
        }
        
        public static string SelectedInstanceValues {
            get {
                return ResourceManager.GetString("SelectedInstanceValues", resourceCulture);
            }
        }
        
        public static string SelectedInteractionActivitiesRuleDetails {
            get {
                return ResourceManager.GetString("SelectedInteractionActivitiesRuleDetails", resourceCulture);
            }
        }
        
        public static string SelectedItemDetails {
            get {
                return ResourceManager.GetString("SelectedItemDetails", resourceCulture);
            }
        }
        
        public static string SelectedItemExposesNoAdditionalProperties {
            get {
                return ResourceManager.GetString("SelectedItemExposesNoAdditionalProperties", resourceCulture);
            }
        }
        
        public static string SelectedItemMetadataOverrides {
            get {
                return ResourceManager.GetString("SelectedItemMetadataOverrides", resourceCulture);
            }
        }
        
        public static string SelectedItemsCopiedToClipboard {
            get {
                return ResourceManager.GetString("SelectedItemsCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string SelectedJoinDetails {
            get {
                return ResourceManager.GetString("SelectedJoinDetails", resourceCulture);
            }
        }
        
        public static string SelectedLinkDetails {
            get {
                return ResourceManager.GetString("SelectedLinkDetails", resourceCulture);
            }
        }
        
        public static string SelectedListboxElement {
            get {
                return ResourceManager.GetString("SelectedListboxElement", resourceCulture);
            }
        }
        
        public static string SelectedManagedListDetails {
            get {
                return ResourceManager.GetString("SelectedManagedListDetails", resourceCulture);
            }
        }
        
        public static string SelectedMessageHistoryRuleDetails {
            get {
                return ResourceManager.GetString("SelectedMessageHistoryRuleDetails", resourceCulture);
            }
        }
        
        public static string SelectedMessageListIsNotValid {
            get {
                return ResourceManager.GetString("SelectedMessageListIsNotValid", resourceCulture);
            }
        }
        
        public static string SelectedMessageSlotPreview {
            get {
                return ResourceManager.GetString("SelectedMessageSlotPreview", resourceCulture);
            }
        }
        
        public static string SelectedMetadataAttributeListDetails {
            get {
                return ResourceManager.GetString("SelectedMetadataAttributeListDetails", resourceCulture);
            }
        }
        
        public static string SelectedMetadataAttributeListMetadataAttributes {
            get {
                return ResourceManager.GetString("SelectedMetadataAttributeListMetadataAttributes", resourceCulture);
            }
        }
        
        public static string SelectedMetadataListDetails {
            get {
                return ResourceManager.GetString("SelectedMetadataListDetails", resourceCulture);
            }
        }
        
        public static string SelectedMetricList {
            get {
                return ResourceManager.GetString("SelectedMetricList", resourceCulture);
            }
        }
        
        public static string SelectedOfferInstances {
            get {
                return ResourceManager.GetString("SelectedOfferInstances", resourceCulture);
            }
        }
        
        public static string SelectedOfferIsNotValid {
            get {
                return ResourceManager.GetString("SelectedOfferIsNotValid", resourceCulture);
            }
        }
        
        public static string SelectedOutboundMessageDetails {
            get {
                return ResourceManager.GetString("SelectedOutboundMessageDetails", resourceCulture);
            }
        }
        
        public static string SelectedOutputMetadata {
            get {
                return ResourceManager.GetString("SelectedOutputMetadata", resourceCulture);
            }
        }
        
        public static string SelectedOutputMetadataOverrides {
            get {
                return ResourceManager.GetString("SelectedOutputMetadataOverrides", resourceCulture);
            }
        }
        
        public static string SelectedProjectDoesntContainAnyOutputBands {
            get {
                return ResourceManager.GetString("SelectedProjectDoesntContainAnyOutputBands", resourceCulture);
            }
        }
        
        public static string SelectedQueueProviderDetails {
            get {
                return ResourceManager.GetString("SelectedQueueProviderDetails", resourceCulture);
            }
        }
        
        public static string SelectedRadioButtonsElement {
            get {
                return ResourceManager.GetString("SelectedRadioButtonsElement", resourceCulture);
            }
        }
        
        public static string SelectedRealtimeDecisionRuleDetails {
            get {
                return ResourceManager.GetString("SelectedRealtimeDecisionRuleDetails", resourceCulture);
            }
        }
        
        public static string SelectedReferralDetails {
            get {
                return ResourceManager.GetString("SelectedReferralDetails", resourceCulture);
            }
        }
        
        public static string SelectedResolutionLevelDetails {
            get {
                return ResourceManager.GetString("SelectedResolutionLevelDetails", resourceCulture);
            }
        }
        
        public static string SelectedResolutionLevelVisualizationWidgets {
            get {
                return ResourceManager.GetString("SelectedResolutionLevelVisualizationWidgets", resourceCulture);
            }
        }
        
        public static string SelectedRulesGroupDetails {
            get {
                return ResourceManager.GetString("SelectedRulesGroupDetails", resourceCulture);
            }
        }
        
        public static string SelectedSeedGroups {
            get {
                return ResourceManager.GetString("SelectedSeedGroups", resourceCulture);
            }
        }
        
        public static string SelectedSegmentMetadataOverrides {
            get {
                return ResourceManager.GetString("SelectedSegmentMetadataOverrides", resourceCulture);
            }
        }
        
        public static string SelectedSelectionRuleDetails {
            get {
                return ResourceManager.GetString("SelectedSelectionRuleDetails", resourceCulture);
            }
        }
        
        public static string SelectedSQLDatabaseDefinitionDashAttributeMapping {
            get {
                return ResourceManager.GetString("SelectedSQLDatabaseDefinitionDashAttributeMapping", resourceCulture);
            }
        }
        
        public static string SelectedSQLDatabaseDefinitionDashDetails {
            get {
                return ResourceManager.GetString("SelectedSQLDatabaseDefinitionDashDetails", resourceCulture);
            }
        }
        
        public static string SelectedStateFlow {
            get {
                return ResourceManager.GetString("SelectedStateFlow", resourceCulture);
            }
        }
        
        public static string SelectedStaticHtmlElement {
            get {
                return ResourceManager.GetString("SelectedStaticHtmlElement", resourceCulture);
            }
        }
        
        public static string SelectedStockSymbolsWithColon {
            get {
                return ResourceManager.GetString("SelectedStockSymbolsWithColon", resourceCulture);
            }
        }
        
        public static string SelectedSystemTaskErrorMessageHasBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("SelectedSystemTaskErrorMessageHasBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string SelectedTagDetails {
            get {
                return ResourceManager.GetString("SelectedTagDetails", resourceCulture);
            }
        }
        
        public static string SelectedTaskDetails {
            get {
                return ResourceManager.GetString("SelectedTaskDetails", resourceCulture);
            }
        }
        
        public static string SelectedTextboxElement {
            get {
                return ResourceManager.GetString("SelectedTextboxElement", resourceCulture);
            }
        }
        
        public static string SelectedUserGroupFolderPermissions {
            get {
                return ResourceManager.GetString("SelectedUserGroupFolderPermissions", resourceCulture);
            }
        }
        
        public static string SelectedUserGroupPermissions {
            get {
                return ResourceManager.GetString("SelectedUserGroupPermissions", resourceCulture);
            }
        }
        
        public static string SelectedUserRoleDetails {
            get {
                return ResourceManager.GetString("SelectedUserRoleDetails", resourceCulture);
            }
        }
        
        public static string SelectedValueListDetails {
            get {
                return ResourceManager.GetString("SelectedValueListDetails", resourceCulture);
            }
        }
        
        public static string SelectedValues {
            get {
                return ResourceManager.GetString("SelectedValues", resourceCulture);
            }
        }
        
        public static string SelectedWebFormDetails {
            get {
                return ResourceManager.GetString("SelectedWebFormDetails", resourceCulture);
            }
        }
        
        public static string SelectedWikiPageHasBeenLinkedToWithFormat {
            get {
                return ResourceManager.GetString("SelectedWikiPageHasBeenLinkedToWithFormat", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowFoundationInstances {
            get {
                return ResourceManager.GetString("SelectedWorkflowFoundationInstances", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsActivationErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsActivationErrors", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsDeactivationErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsDeactivationErrors", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsPauseErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsPauseErrors", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsPlayErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsPlayErrors", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsReactivationErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsReactivationErrors", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsRollbackErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsRollbackErrors", resourceCulture);
            }
        }
        
        public static string SelectedWorkflowsStopErrors {
            get {
                return ResourceManager.GetString("SelectedWorkflowsStopErrors", resourceCulture);
            }
        }
        
        public static string SelectFileToUploadWithEllipsis {
            get {
                return ResourceManager.GetString("SelectFileToUploadWithEllipsis", resourceCulture);
            }
        }
        
        public static string SelectFoldersToShowWithColon {
            get {
                return ResourceManager.GetString("SelectFoldersToShowWithColon", resourceCulture);
            }
        }
        
        public static string SelectFromEitherAGridBasedLayoutOrPreDefinedTemplateLayout {
            get {
                return ResourceManager.GetString("SelectFromEitherAGridBasedLayoutOrPreDefinedTemplateLayout", resourceCulture);
            }
        }
        
        public static string SelectGridSizeAndCellLayoutAndClickApplyLayoutToUseItWithColon {
            get {
                return ResourceManager.GetString("SelectGridSizeAndCellLayoutAndClickApplyLayoutToUseItWithColon", resourceCulture);
            }
        }
        
        public static string SelectHierarchyNode {
            get {
                return ResourceManager.GetString("SelectHierarchyNode", resourceCulture);
            }
        }
        
        public static string SelectInContent {
            get {
                return ResourceManager.GetString("SelectInContent", resourceCulture);
            }
        }
        
        public static string SelectionContactRule {
            get {
                return ResourceManager.GetString("SelectionContactRule", resourceCulture);
            }
        }
        
        public static string SelectionDesigner {
            get {
                return ResourceManager.GetString("SelectionDesigner", resourceCulture);
            }
        }
        
        public static string SelectionDesignerCorrection {
            get {
                return ResourceManager.GetString("SelectionDesignerCorrection", resourceCulture);
            }
        }
        
        public static string SelectionDesignerValidation {
            get {
                return ResourceManager.GetString("SelectionDesignerValidation", resourceCulture);
            }
        }
        
        public static string SelectionRule {
            get {
                return ResourceManager.GetString("SelectionRule", resourceCulture);
            }
        }
        
        public static string SelectionRuleBasic {
            get {
                return ResourceManager.GetString("SelectionRuleBasic", resourceCulture);
            }
        }
        
        public static string SelectionRuleBasicProperCase {
            get {
                return ResourceManager.GetString("SelectionRuleBasicProperCase", resourceCulture);
            }
        }
        
        public static string SelectionRuleCount {
            get {
                return ResourceManager.GetString("SelectionRuleCount", resourceCulture);
            }
        }
        
        public static string SelectionRuleCountLowerCase {
            get {
                return ResourceManager.GetString("SelectionRuleCountLowerCase", resourceCulture);
            }
        }
        
        public static string SelectionRuleCreated {
            get {
                return ResourceManager.GetString("SelectionRuleCreated", resourceCulture);
            }
        }
        
        public static string SelectionRuleDataViewer {
            get {
                return ResourceManager.GetString("SelectionRuleDataViewer", resourceCulture);
            }
        }
        
        public static string SelectionRuleExport {
            get {
                return ResourceManager.GetString("SelectionRuleExport", resourceCulture);
            }
        }
        
        public static string SelectionRuleExportLowerCase {
            get {
                return ResourceManager.GetString("SelectionRuleExportLowerCase", resourceCulture);
            }
        }
        
        public static string SelectionRuleInsights {
            get {
                return ResourceManager.GetString("SelectionRuleInsights", resourceCulture);
            }
        }
        
        public static string SelectionRuleIsNotValid {
            get {
                return ResourceManager.GetString("SelectionRuleIsNotValid", resourceCulture);
            }
        }
        
        public static string SelectionRuleIsUsingACustomTableThatCannotBeModifiedInline {
            get {
                return ResourceManager.GetString("SelectionRuleIsUsingACustomTableThatCannotBeModifiedInline", resourceCulture);
            }
        }
        
        public static string SelectionRuleLowercase {
            get {
                return ResourceManager.GetString("SelectionRuleLowercase", resourceCulture);
            }
        }
        
        public static string SelectionRules {
            get {
                return ResourceManager.GetString("SelectionRules", resourceCulture);
            }
        }
        
        public static string SelectionRulesInProperCase {
            get {
                return ResourceManager.GetString("SelectionRulesInProperCase", resourceCulture);
            }
        }
        
        public static string SelectionRuleSQLViewer {
            get {
                return ResourceManager.GetString("SelectionRuleSQLViewer", resourceCulture);
            }
        }
        
        public static string SelectionRuleStandard {
            get {
                return ResourceManager.GetString("SelectionRuleStandard", resourceCulture);
            }
        }
        
        public static string SelectionRulesToChart {
            get {
                return ResourceManager.GetString("SelectionRulesToChart", resourceCulture);
            }
        }
        
        public static string SelectionRulesWithColon {
            get {
                return ResourceManager.GetString("SelectionRulesWithColon", resourceCulture);
            }
        }
        
        public static string SelectionRuleUsesCriteriaToDefineASegment {
            get {
                return ResourceManager.GetString("SelectionRuleUsesCriteriaToDefineASegment", resourceCulture);
            }
        }
        
        public static string SelectionRuleWarningMessagesCopiedToClipboard {
            get {
                return ResourceManager.GetString("SelectionRuleWarningMessagesCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string SelectionRuleWaterfall {
            get {
                return ResourceManager.GetString("SelectionRuleWaterfall", resourceCulture);
            }
        }
        
        public static string SelectionRuleWaterfallReport {
            get {
                return ResourceManager.GetString("SelectionRuleWaterfallReport", resourceCulture);
            }
        }
        
        public static string SelectionRuleWithColon {
            get {
                return ResourceManager.GetString("SelectionRuleWithColon", resourceCulture);
            }
        }
        
        public static string SelectionWorkspace {
            get {
                return ResourceManager.GetString("SelectionWorkspace", resourceCulture);
            }
        }
        
        public static string SelectManagedList {
            get {
                return ResourceManager.GetString("SelectManagedList", resourceCulture);
            }
        }
        
        public static string SelectNone {
            get {
                return ResourceManager.GetString("SelectNone", resourceCulture);
            }
        }
        
        public static string SelectOneOrMoreWorldClocksToDisplay {
            get {
                return ResourceManager.GetString("SelectOneOrMoreWorldClocksToDisplay", resourceCulture);
            }
        }
        
        public static string SelectOneOrMoreWorldClocksToDisplayOnlyVisibleWhenUsingEntireWidth {
            get {
                return ResourceManager.GetString("SelectOneOrMoreWorldClocksToDisplayOnlyVisibleWhenUsingEntireWidth", resourceCulture);
            }
        }
        
        public static string SelectOrganizationalNodes {
            get {
                return ResourceManager.GetString("SelectOrganizationalNodes", resourceCulture);
            }
        }
        
        public static string SelectOrganizationNodes {
            get {
                return ResourceManager.GetString("SelectOrganizationNodes", resourceCulture);
            }
        }
        
        public static string SelectRow {
            get {
                return ResourceManager.GetString("SelectRow", resourceCulture);
            }
        }
        
        public static string SelectRowsColumnsCellsOrTheEntireTable {
            get {
                return ResourceManager.GetString("SelectRowsColumnsCellsOrTheEntireTable", resourceCulture);
            }
        }
        
        public static string SelectSegmentNamesToDetermineAssetsAudience {
            get {
                return ResourceManager.GetString("SelectSegmentNamesToDetermineAssetsAudience", resourceCulture);
            }
        }
        
        public static string SelectStatesToChart {
            get {
                return ResourceManager.GetString("SelectStatesToChart", resourceCulture);
            }
        }
        
        public static string SelectSystemTaskGroupsToView {
            get {
                return ResourceManager.GetString("SelectSystemTaskGroupsToView", resourceCulture);
            }
        }
        
        public static string SelectTable {
            get {
                return ResourceManager.GetString("SelectTable", resourceCulture);
            }
        }
        
        public static string SelectTasksToView {
            get {
                return ResourceManager.GetString("SelectTasksToView", resourceCulture);
            }
        }
        
        public static string SelectTheScoreFieldToUseAsTheModelOutputIfMoreThanOneIsAvailable {
            get {
                return ResourceManager.GetString("SelectTheScoreFieldToUseAsTheModelOutputIfMoreThanOneIsAvailable", resourceCulture);
            }
        }
        
        public static string SelectThisItemToViewListOfIssues {
            get {
                return ResourceManager.GetString("SelectThisItemToViewListOfIssues", resourceCulture);
            }
        }
        
        public static string SelectThisRowToViewExtraDetails {
            get {
                return ResourceManager.GetString("SelectThisRowToViewExtraDetails", resourceCulture);
            }
        }
        
        public static string SelectThisToSearchAcrossAllAccessibleFolders {
            get {
                return ResourceManager.GetString("SelectThisToSearchAcrossAllAccessibleFolders", resourceCulture);
            }
        }
        
        public static string SelectTypeOfEngagementActivityToAddToCurrentEngagementGroup {
            get {
                return ResourceManager.GetString("SelectTypeOfEngagementActivityToAddToCurrentEngagementGroup", resourceCulture);
            }
        }
        
        public static string SelectTypeOfFulfillmentActivityToBeExecutedByThisEngagementActivity {
            get {
                return ResourceManager.GetString("SelectTypeOfFulfillmentActivityToBeExecutedByThisEngagementActivity", resourceCulture);
            }
        }
        
        public static string SendAddressParameterOverrideWithColon {
            get {
                return ResourceManager.GetString("SendAddressParameterOverrideWithColon", resourceCulture);
            }
        }
        
        public static string SendAnExistingEmailOfferThatHasAlreadyBeenBuilt {
            get {
                return ResourceManager.GetString("SendAnExistingEmailOfferThatHasAlreadyBeenBuilt", resourceCulture);
            }
        }
        
        public static string SendBackward {
            get {
                return ResourceManager.GetString("SendBackward", resourceCulture);
            }
        }
        
        public static string SendEmails {
            get {
                return ResourceManager.GetString("SendEmails", resourceCulture);
            }
        }
        
        public static string SendEmailsToAnAudienceBasedOnThisSelectionRuleUsingSendEmailsWizard {
            get {
                return ResourceManager.GetString("SendEmailsToAnAudienceBasedOnThisSelectionRuleUsingSendEmailsWizard", resourceCulture);
            }
        }
        
        public static string SendEmailsToAPreBuiltAudienceUsingSendEmailsWizard {
            get {
                return ResourceManager.GetString("SendEmailsToAPreBuiltAudienceUsingSendEmailsWizard", resourceCulture);
            }
        }
        
        public static string SendEmailsToCurrentAudienceUsingSendEmailsWizard {
            get {
                return ResourceManager.GetString("SendEmailsToCurrentAudienceUsingSendEmailsWizard", resourceCulture);
            }
        }
        
        public static string SendEmailsWithEllipsis {
            get {
                return ResourceManager.GetString("SendEmailsWithEllipsis", resourceCulture);
            }
        }
        
        public static string SenderEmailAddress {
            get {
                return ResourceManager.GetString("SenderEmailAddress", resourceCulture);
            }
        }
        
        public static string SenderEmailWithColon {
            get {
                return ResourceManager.GetString("SenderEmailWithColon", resourceCulture);
            }
        }
        
        public static string SenderName {
            get {
                return ResourceManager.GetString("SenderName", resourceCulture);
            }
        }
        
        public static string SenderNameWithColon {
            get {
                return ResourceManager.GetString("SenderNameWithColon", resourceCulture);
            }
        }
        
        public static string SendMoreSpecificRecipients {
            get {
                return ResourceManager.GetString("SendMoreSpecificRecipients", resourceCulture);
            }
        }
        
        public static string SendOneEmailPerRecipientForEachDynamicCombination {
            get {
                return ResourceManager.GetString("SendOneEmailPerRecipientForEachDynamicCombination", resourceCulture);
            }
        }
        
        public static string SendOneEmailPerRecipientForEachDynamicCombinationDisplayed {
            get {
                return ResourceManager.GetString("SendOneEmailPerRecipientForEachDynamicCombinationDisplayed", resourceCulture);
            }
        }
        
        public static string SendResponseToDatabaseWithQuestionMark {
            get {
                return ResourceManager.GetString("SendResponseToDatabaseWithQuestionMark", resourceCulture);
            }
        }
        
        public static string SendsATestEmailForBothTextAndHtmlContentUsingCurrentPreviewParameterValues {
            get {
                return ResourceManager.GetString("SendsATestEmailForBothTextAndHtmlContentUsingCurrentPreviewParameterValues", resourceCulture);
            }
        }
        
        public static string SendsATestSmsMessageUsingCurrentPreviewParameterValues {
            get {
                return ResourceManager.GetString("SendsATestSmsMessageUsingCurrentPreviewParameterValues", resourceCulture);
            }
        }
        
        public static string SendSingleEmailPerRecipient {
            get {
                return ResourceManager.GetString("SendSingleEmailPerRecipient", resourceCulture);
            }
        }
        
        public static string SendSingleEmailPerRecipientUsingCurrentParameters {
            get {
                return ResourceManager.GetString("SendSingleEmailPerRecipientUsingCurrentParameters", resourceCulture);
            }
        }
        
        public static string SendsTestEmailsForEachOfDynamicContentInstancesDisplayed {
            get {
                return ResourceManager.GetString("SendsTestEmailsForEachOfDynamicContentInstancesDisplayed", resourceCulture);
            }
        }
        
        public static string SendsTestEmailsTo0FromOfferWithFormat {
            get {
                return ResourceManager.GetString("SendsTestEmailsTo0FromOfferWithFormat", resourceCulture);
            }
        }
        
        public static string SendsTestEmailsTo0SeedGroupSFromOfferWithFormat {
            get {
                return ResourceManager.GetString("SendsTestEmailsTo0SeedGroupSFromOfferWithFormat", resourceCulture);
            }
        }
        
        public static string SendsTestSmsMessagesToFromOfferWithFormat {
            get {
                return ResourceManager.GetString("SendsTestSmsMessagesToFromOfferWithFormat", resourceCulture);
            }
        }
        
        public static string SendsTestSmsMessagesToSeedGroupsFromOfferWithFormat {
            get {
                return ResourceManager.GetString("SendsTestSmsMessagesToSeedGroupsFromOfferWithFormat", resourceCulture);
            }
        }
        
        public static string SendsUserEmailContainingLinkToAllowThemToChangeTheirPassword {
            get {
                return ResourceManager.GetString("SendsUserEmailContainingLinkToAllowThemToChangeTheirPassword", resourceCulture);
            }
        }
        
        public static string SendTestEmail {
            get {
                return ResourceManager.GetString("SendTestEmail", resourceCulture);
            }
        }
        
        public static string SendTestEmailMessages {
            get {
                return ResourceManager.GetString("SendTestEmailMessages", resourceCulture);
            }
        }
        
        public static string SendTestEmails {
            get {
                return ResourceManager.GetString("SendTestEmails", resourceCulture);
            }
        }
        
        public static string SendTestEmailsFor {
            get {
                return ResourceManager.GetString("SendTestEmailsFor", resourceCulture);
            }
        }
        
        public static string SendTestEmailsFor0WithFormat {
            get {
                return ResourceManager.GetString("SendTestEmailsFor0WithFormat", resourceCulture);
            }
        }
        
        public static string SendTestSms {
            get {
                return ResourceManager.GetString("SendTestSms", resourceCulture);
            }
        }
        
        public static string SendTestSmsMessage {
            get {
                return ResourceManager.GetString("SendTestSmsMessage", resourceCulture);
            }
        }
        
        public static string SendTestSmsMessageForWithFormat {
            get {
                return ResourceManager.GetString("SendTestSmsMessageForWithFormat", resourceCulture);
            }
        }
        
        public static string SendToBack {
            get {
                return ResourceManager.GetString("SendToBack", resourceCulture);
            }
        }
        
        public static string SendToSpecificRecipient {
            get {
                return ResourceManager.GetString("SendToSpecificRecipient", resourceCulture);
            }
        }
        
        public static string SendUpTo {
            get {
                return ResourceManager.GetString("SendUpTo", resourceCulture);
            }
        }
        
        public static string SeparateEmailsWillBeSentForTextOnlyAndHtmlContent {
            get {
                return ResourceManager.GetString("SeparateEmailsWillBeSentForTextOnlyAndHtmlContent", resourceCulture);
            }
        }
        
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        public static string SeriesOfCriteriaThatAllowYouToIdentifyContactsThatShareSameQualitiesSelectionRuleDefinesSegment {
            get {
                return ResourceManager.GetString("SeriesOfCriteriaThatAllowYouToIdentifyContactsThatShareSameQualitiesSelectionRuleDefinesSegment", resourceCulture);
            }
        }
        
        public static string SeriesOfFilterSuppressionsAndSplitAndOtherBlocksThatAllowYouToDefineComplexAudience {
            get {
                return ResourceManager.GetString("SeriesOfFilterSuppressionsAndSplitAndOtherBlocksThatAllowYouToDefineComplexAudience", resourceCulture);
            }
        }
        
        public static string SeriesOfFilterSuppressionsAndSplitAndOtherBlocksThatAllowYouToDefineListOfContacts {
            get {
                return ResourceManager.GetString("SeriesOfFilterSuppressionsAndSplitAndOtherBlocksThatAllowYouToDefineListOfContacts", resourceCulture);
            }
        }
        
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        public static string ServerAndClientLog {
            get {
                return ResourceManager.GetString("ServerAndClientLog", resourceCulture);
            }
        }
        
        public static string ServerAndClientLogSearchOptions {
            get {
                return ResourceManager.GetString("ServerAndClientLogSearchOptions", resourceCulture);
            }
        }
        
        public static string ServerCouldBeContactedButACompleteResponseWasNotReceived {
            get {
                return ResourceManager.GetString("ServerCouldBeContactedButACompleteResponseWasNotReceived", resourceCulture);
            }
        }
        
        public static string ServerCouldBeContactedButPelneRexInteractionIsEitherNotRunningOrNotInstalled {
            get {
                return ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotRunningOrNotInstalled", resourceCulture);
            }
        }
        
        public static string ServerCouldNotBeContactedPleaseCheckYourServerNameAndTryAgain {
            get {
                return ResourceManager.GetString("ServerCouldNotBeContactedPleaseCheckYourServerNameAndTryAgain", resourceCulture);
            }
        }
        
        public static string ServerCurrentlyUnderMaintenance {
            get {
                return ResourceManager.GetString("ServerCurrentlyUnderMaintenance", resourceCulture);
            }
        }
        
        public static string ServerIPAddressWithColon {
            get {
                return ResourceManager.GetString("ServerIPAddressWithColon", resourceCulture);
            }
        }
        
        public static string ServerIsCurrentlyUndergoingMaintenance {
            get {
                return ResourceManager.GetString("ServerIsCurrentlyUndergoingMaintenance", resourceCulture);
            }
        }
        
        public static string ServerLicenseHasExpiredPleaseRenewThisLicenseImmediatelyToContinueUsingSoftware {
            get {
                return ResourceManager.GetString("ServerLicenseHasExpiredPleaseRenewThisLicenseImmediatelyToContinueUsingSoftware", resourceCulture);
            }
        }
        
        public static string ServerLicenseWillExpireIn1DayOnPleaseMakeSureYouRenewThisLicenseBeforeItExpiresToContinueUsingSoftware {
            get {
                return ResourceManager.GetString("ServerLicenseWillExpireIn1DayOnPleaseMakeSureYouRenewThisLicenseBeforeItExpiresToContinueUsingSoftware", resourceCulture);
            }
        }
        
        public static string ServerLicenseWillExpireInDaysOn1PleaseMakeSureYouRenewThisLicenseBeforeItExpiresToContinueUsingSoftware {
            get {
                return ResourceManager.GetString("ServerLicenseWillExpireInDaysOn1PleaseMakeSureYouRenewThisLicenseBeforeItExpiresToContinueUsingS" +
                        "oftware", resourceCulture);
            }
        }
        
        public static string ServerLicenseWillExpireOn {
            get {
                return ResourceManager.GetString("ServerLicenseWillExpireOn", resourceCulture);
            }
        }
        
        public static string ServerLog {
            get {
                return ResourceManager.GetString("ServerLog", resourceCulture);
            }
        }
        
        public static string ServerLogExportedSuccessfully {
            get {
                return ResourceManager.GetString("ServerLogExportedSuccessfully", resourceCulture);
            }
        }
        
        public static string ServerMachineCode {
            get {
                return ResourceManager.GetString("ServerMachineCode", resourceCulture);
            }
        }
        
        public static string ServerMessagesOnly {
            get {
                return ResourceManager.GetString("ServerMessagesOnly", resourceCulture);
            }
        }
        
        public static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        public static string ServerNameWithColon {
            get {
                return ResourceManager.GetString("ServerNameWithColon", resourceCulture);
            }
        }
        
        public static string ServerNotConnected {
            get {
                return ResourceManager.GetString("ServerNotConnected", resourceCulture);
            }
        }
        
        public static string ServerNotConnectedWithFormat {
            get {
                return ResourceManager.GetString("ServerNotConnectedWithFormat", resourceCulture);
            }
        }
    }
}
