namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string RemoveHierarchyNode {
            get {
                return ResourceManager.GetString("RemoveHierarchyNode", resourceCulture);
            }
        }
        
        public static string RemoveHighlightedValuesFromListOfSelectedValues {
            get {
                return ResourceManager.GetString("RemoveHighlightedValuesFromListOfSelectedValues", resourceCulture);
            }
        }
        
        public static string RemoveLink {
            get {
                return ResourceManager.GetString("RemoveLink", resourceCulture);
            }
        }
        
        public static string RemoveLinkedDecision {
            get {
                return ResourceManager.GetString("RemoveLinkedDecision", resourceCulture);
            }
        }
        
        public static string RemoveLinkedFile {
            get {
                return ResourceManager.GetString("RemoveLinkedFile", resourceCulture);
            }
        }
        
        public static string RemoveLinkedPage {
            get {
                return ResourceManager.GetString("RemoveLinkedPage", resourceCulture);
            }
        }
        
        public static string RemoveLocalizedContentVariant {
            get {
                return ResourceManager.GetString("RemoveLocalizedContentVariant", resourceCulture);
            }
        }
        
        public static string RemoveMessage {
            get {
                return ResourceManager.GetString("RemoveMessage", resourceCulture);
            }
        }
        
        public static string RemoveNode {
            get {
                return ResourceManager.GetString("RemoveNode", resourceCulture);
            }
        }
        
        public static string RemoveNonPrintableCharactersWithColon {
            get {
                return ResourceManager.GetString("RemoveNonPrintableCharactersWithColon", resourceCulture);
            }
        }
        
        public static string RemoveOutput {
            get {
                return ResourceManager.GetString("RemoveOutput", resourceCulture);
            }
        }
        
        public static string RemoveOverride {
            get {
                return ResourceManager.GetString("RemoveOverride", resourceCulture);
            }
        }
        
        public static string RemoveOverrideAndRevertValueToItsDefault {
            get {
                return ResourceManager.GetString("RemoveOverrideAndRevertValueToItsDefault", resourceCulture);
            }
        }
        
        public static string RemoveOverrideAndRevertValueToParentsDefaultValue {
            get {
                return ResourceManager.GetString("RemoveOverrideAndRevertValueToParentsDefaultValue", resourceCulture);
            }
        }
        
        public static string RemovePublishedContentFromWebServer {
            get {
                return ResourceManager.GetString("RemovePublishedContentFromWebServer", resourceCulture);
            }
        }
        
        public static string RemoveRulesGroup {
            get {
                return ResourceManager.GetString("RemoveRulesGroup", resourceCulture);
            }
        }
        
        public static string RemoveSelectedActivitiesconnections {
            get {
                return ResourceManager.GetString("RemoveSelectedActivitiesconnections", resourceCulture);
            }
        }
        
        public static string RemoveSelectedAttributes {
            get {
                return ResourceManager.GetString("RemoveSelectedAttributes", resourceCulture);
            }
        }
        
        public static string RemoveSelectedBands {
            get {
                return ResourceManager.GetString("RemoveSelectedBands", resourceCulture);
            }
        }
        
        public static string RemoveSelectedBlocksAndorConnections {
            get {
                return ResourceManager.GetString("RemoveSelectedBlocksAndorConnections", resourceCulture);
            }
        }
        
        public static string RemoveSelectedCell {
            get {
                return ResourceManager.GetString("RemoveSelectedCell", resourceCulture);
            }
        }
        
        public static string RemoveSelectedCells {
            get {
                return ResourceManager.GetString("RemoveSelectedCells", resourceCulture);
            }
        }
        
        public static string RemoveSelectedChannel {
            get {
                return ResourceManager.GetString("RemoveSelectedChannel", resourceCulture);
            }
        }
        
        public static string RemoveSelectedColumn {
            get {
                return ResourceManager.GetString("RemoveSelectedColumn", resourceCulture);
            }
        }
        
        public static string RemoveSelectedContactRule {
            get {
                return ResourceManager.GetString("RemoveSelectedContactRule", resourceCulture);
            }
        }
        
        public static string RemoveSelectedContext {
            get {
                return ResourceManager.GetString("RemoveSelectedContext", resourceCulture);
            }
        }
        
        public static string RemoveSelectedDecisionAttributes {
            get {
                return ResourceManager.GetString("RemoveSelectedDecisionAttributes", resourceCulture);
            }
        }
        
        public static string RemoveSelectedDimension {
            get {
                return ResourceManager.GetString("RemoveSelectedDimension", resourceCulture);
            }
        }
        
        public static string RemoveSelectedElement {
            get {
                return ResourceManager.GetString("RemoveSelectedElement", resourceCulture);
            }
        }
        
        public static string RemoveSelectedEmailAddress {
            get {
                return ResourceManager.GetString("RemoveSelectedEmailAddress", resourceCulture);
            }
        }
        
        public static string RemoveSelectedEngagementGroup {
            get {
                return ResourceManager.GetString("RemoveSelectedEngagementGroup", resourceCulture);
            }
        }
        
        public static string RemoveSelectedExternalMetadata {
            get {
                return ResourceManager.GetString("RemoveSelectedExternalMetadata", resourceCulture);
            }
        }
        
        public static string RemoveSelectedFeed {
            get {
                return ResourceManager.GetString("RemoveSelectedFeed", resourceCulture);
            }
        }
        
        public static string RemoveSelectedFile {
            get {
                return ResourceManager.GetString("RemoveSelectedFile", resourceCulture);
            }
        }
        
        public static string RemoveSelectedFiles {
            get {
                return ResourceManager.GetString("RemoveSelectedFiles", resourceCulture);
            }
        }
        
        public static string RemoveSelectedFulfillmentDefinition {
            get {
                return ResourceManager.GetString("RemoveSelectedFulfillmentDefinition", resourceCulture);
            }
        }
        
        public static string RemoveSelectedFulfillmentDefinitionOverride {
            get {
                return ResourceManager.GetString("RemoveSelectedFulfillmentDefinitionOverride", resourceCulture);
            }
        }
        
        public static string RemoveSelectedGoal {
            get {
                return ResourceManager.GetString("RemoveSelectedGoal", resourceCulture);
            }
        }
        
        public static string RemoveSelectedGroupAndRevokeAllPermissions {
            get {
                return ResourceManager.GetString("RemoveSelectedGroupAndRevokeAllPermissions", resourceCulture);
            }
        }
        
        public static string RemoveSelectedIndicator {
            get {
                return ResourceManager.GetString("RemoveSelectedIndicator", resourceCulture);
            }
        }
        
        public static string RemoveSelectedItem {
            get {
                return ResourceManager.GetString("RemoveSelectedItem", resourceCulture);
            }
        }
        
        public static string RemoveSelectedItemFromList {
            get {
                return ResourceManager.GetString("RemoveSelectedItemFromList", resourceCulture);
            }
        }
        
        public static string RemoveSelectedItems {
            get {
                return ResourceManager.GetString("RemoveSelectedItems", resourceCulture);
            }
        }
        
        public static string RemoveSelectedJoinKeyPairs {
            get {
                return ResourceManager.GetString("RemoveSelectedJoinKeyPairs", resourceCulture);
            }
        }
        
        public static string RemoveSelectedKeyword {
            get {
                return ResourceManager.GetString("RemoveSelectedKeyword", resourceCulture);
            }
        }
        
        public static string RemoveSelectedLinkedNode {
            get {
                return ResourceManager.GetString("RemoveSelectedLinkedNode", resourceCulture);
            }
        }
        
        public static string RemoveSelectedListAsset {
            get {
                return ResourceManager.GetString("RemoveSelectedListAsset", resourceCulture);
            }
        }
        
        public static string RemoveSelectedListItems {
            get {
                return ResourceManager.GetString("RemoveSelectedListItems", resourceCulture);
            }
        }
        
        public static string RemoveSelectedListValue {
            get {
                return ResourceManager.GetString("RemoveSelectedListValue", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMessageSlot {
            get {
                return ResourceManager.GetString("RemoveSelectedMessageSlot", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMetadataAttributes {
            get {
                return ResourceManager.GetString("RemoveSelectedMetadataAttributes", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMetric {
            get {
                return ResourceManager.GetString("RemoveSelectedMetric", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMetricList {
            get {
                return ResourceManager.GetString("RemoveSelectedMetricList", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMetricSwitch {
            get {
                return ResourceManager.GetString("RemoveSelectedMetricSwitch", resourceCulture);
            }
        }
        
        public static string RemoveSelectedMetricValueFromList {
            get {
                return ResourceManager.GetString("RemoveSelectedMetricValueFromList", resourceCulture);
            }
        }
        
        public static string RemoveSelectedName {
            get {
                return ResourceManager.GetString("RemoveSelectedName", resourceCulture);
            }
        }
        
        public static string RemoveSelectedNodeParameter {
            get {
                return ResourceManager.GetString("RemoveSelectedNodeParameter", resourceCulture);
            }
        }
        
        public static string RemoveSelectedOutput {
            get {
                return ResourceManager.GetString("RemoveSelectedOutput", resourceCulture);
            }
        }
        
        public static string RemoveSelectedParameter {
            get {
                return ResourceManager.GetString("RemoveSelectedParameter", resourceCulture);
            }
        }
        
        public static string RemoveSelectedParameterValueFromList {
            get {
                return ResourceManager.GetString("RemoveSelectedParameterValueFromList", resourceCulture);
            }
        }
        
        public static string RemoveSelectedProjectParameter {
            get {
                return ResourceManager.GetString("RemoveSelectedProjectParameter", resourceCulture);
            }
        }
        
        public static string RemoveSelectedRule {
            get {
                return ResourceManager.GetString("RemoveSelectedRule", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSamplingOrderAttribute {
            get {
                return ResourceManager.GetString("RemoveSelectedSamplingOrderAttribute", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSeed {
            get {
                return ResourceManager.GetString("RemoveSelectedSeed", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSeedAttribute {
            get {
                return ResourceManager.GetString("RemoveSelectedSeedAttribute", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSeedGroup {
            get {
                return ResourceManager.GetString("RemoveSelectedSeedGroup", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSelectionRule {
            get {
                return ResourceManager.GetString("RemoveSelectedSelectionRule", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSimpleJoins {
            get {
                return ResourceManager.GetString("RemoveSelectedSimpleJoins", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSlot {
            get {
                return ResourceManager.GetString("RemoveSelectedSlot", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSlotMessage {
            get {
                return ResourceManager.GetString("RemoveSelectedSlotMessage", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSortingOption {
            get {
                return ResourceManager.GetString("RemoveSelectedSortingOption", resourceCulture);
            }
        }
        
        public static string RemoveSelectedState {
            get {
                return ResourceManager.GetString("RemoveSelectedState", resourceCulture);
            }
        }
        
        public static string RemoveSelectedStateFlow {
            get {
                return ResourceManager.GetString("RemoveSelectedStateFlow", resourceCulture);
            }
        }
        
        public static string RemoveSelectedStringValue {
            get {
                return ResourceManager.GetString("RemoveSelectedStringValue", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSummaryGroup {
            get {
                return ResourceManager.GetString("RemoveSelectedSummaryGroup", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSuppresionTable {
            get {
                return ResourceManager.GetString("RemoveSelectedSuppresionTable", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSuppression {
            get {
                return ResourceManager.GetString("RemoveSelectedSuppression", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSuppressionTableCollection {
            get {
                return ResourceManager.GetString("RemoveSelectedSuppressionTableCollection", resourceCulture);
            }
        }
        
        public static string RemoveSelectedSwitchFromList {
            get {
                return ResourceManager.GetString("RemoveSelectedSwitchFromList", resourceCulture);
            }
        }
        
        public static string RemoveSelectedTask {
            get {
                return ResourceManager.GetString("RemoveSelectedTask", resourceCulture);
            }
        }
        
        public static string RemoveSelectedTextPart {
            get {
                return ResourceManager.GetString("RemoveSelectedTextPart", resourceCulture);
            }
        }
        
        public static string RemoveSelectedTriggerConstraint {
            get {
                return ResourceManager.GetString("RemoveSelectedTriggerConstraint", resourceCulture);
            }
        }
        
        public static string RemoveSelectedUrlParameter {
            get {
                return ResourceManager.GetString("RemoveSelectedUrlParameter", resourceCulture);
            }
        }
        
        public static string RemoveSelectedValue {
            get {
                return ResourceManager.GetString("RemoveSelectedValue", resourceCulture);
            }
        }
        
        public static string RemoveSelectedValues {
            get {
                return ResourceManager.GetString("RemoveSelectedValues", resourceCulture);
            }
        }
        
        public static string RemoveSelectedWebContentSlot {
            get {
                return ResourceManager.GetString("RemoveSelectedWebContentSlot", resourceCulture);
            }
        }
        
        public static string RemoveStockSymbol {
            get {
                return ResourceManager.GetString("RemoveStockSymbol", resourceCulture);
            }
        }
        
        public static string RemoveSuppression {
            get {
                return ResourceManager.GetString("RemoveSuppression", resourceCulture);
            }
        }
        
        public static string RemoveTableJoin {
            get {
                return ResourceManager.GetString("RemoveTableJoin", resourceCulture);
            }
        }
        
        public static string RemoveTag {
            get {
                return ResourceManager.GetString("RemoveTag", resourceCulture);
            }
        }
        
        public static string RemoveTheHighlightedCountriesFromListOfSelectedCounties {
            get {
                return ResourceManager.GetString("RemoveTheHighlightedCountriesFromListOfSelectedCounties", resourceCulture);
            }
        }
        
        public static string RemoveTheLocalNodeServiceAndOptionallyTheClusterFileShare {
            get {
                return ResourceManager.GetString("RemoveTheLocalNodeServiceAndOptionallyTheClusterFileShare", resourceCulture);
            }
        }
        
        public static string RemoveThePageCurrentlyLinkedToThisFile {
            get {
                return ResourceManager.GetString("RemoveThePageCurrentlyLinkedToThisFile", resourceCulture);
            }
        }
        
        public static string RemoveTheSelectedTableOrAttribute {
            get {
                return ResourceManager.GetString("RemoveTheSelectedTableOrAttribute", resourceCulture);
            }
        }
        
        public static string RemoveTheseParenthesesFromList {
            get {
                return ResourceManager.GetString("RemoveTheseParenthesesFromList", resourceCulture);
            }
        }
        
        public static string RemoveThisAttribute {
            get {
                return ResourceManager.GetString("RemoveThisAttribute", resourceCulture);
            }
        }
        
        public static string RemoveThisAudienceFromList {
            get {
                return ResourceManager.GetString("RemoveThisAudienceFromList", resourceCulture);
            }
        }
        
        public static string RemoveThisCell {
            get {
                return ResourceManager.GetString("RemoveThisCell", resourceCulture);
            }
        }
        
        public static string RemoveThisClauseFromList {
            get {
                return ResourceManager.GetString("RemoveThisClauseFromList", resourceCulture);
            }
        }
        
        public static string RemoveThisColumn {
            get {
                return ResourceManager.GetString("RemoveThisColumn", resourceCulture);
            }
        }
        
        public static string RemoveThisFulfillmentOption {
            get {
                return ResourceManager.GetString("RemoveThisFulfillmentOption", resourceCulture);
            }
        }
        
        public static string RemoveThisLink {
            get {
                return ResourceManager.GetString("RemoveThisLink", resourceCulture);
            }
        }
        
        public static string RemoveThisLinkedNode {
            get {
                return ResourceManager.GetString("RemoveThisLinkedNode", resourceCulture);
            }
        }
        
        public static string RemoveThisNodeFilter {
            get {
                return ResourceManager.GetString("RemoveThisNodeFilter", resourceCulture);
            }
        }
        
        public static string RemoveThisRow {
            get {
                return ResourceManager.GetString("RemoveThisRow", resourceCulture);
            }
        }
        
        public static string RemoveThisStateFlow {
            get {
                return ResourceManager.GetString("RemoveThisStateFlow", resourceCulture);
            }
        }
        
        public static string RemoveThisUrlParameter {
            get {
                return ResourceManager.GetString("RemoveThisUrlParameter", resourceCulture);
            }
        }
        
        public static string RemoveThisValueFromListOfSelectedValues {
            get {
                return ResourceManager.GetString("RemoveThisValueFromListOfSelectedValues", resourceCulture);
            }
        }
        
        public static string RemoveThisWebAdapter {
            get {
                return ResourceManager.GetString("RemoveThisWebAdapter", resourceCulture);
            }
        }
        
        public static string RemoveUserFromSelectedGroups {
            get {
                return ResourceManager.GetString("RemoveUserFromSelectedGroups", resourceCulture);
            }
        }
        
        public static string RemoveUsers {
            get {
                return ResourceManager.GetString("RemoveUsers", resourceCulture);
            }
        }
        
        public static string RemoveWeightedDecision {
            get {
                return ResourceManager.GetString("RemoveWeightedDecision", resourceCulture);
            }
        }
        
        public static string RemoveWidget {
            get {
                return ResourceManager.GetString("RemoveWidget", resourceCulture);
            }
        }
        
        public static string Rename {
            get {
                return ResourceManager.GetString("Rename", resourceCulture);
            }
        }
        
        public static string RenderAsWithColon {
            get {
                return ResourceManager.GetString("RenderAsWithColon", resourceCulture);
            }
        }
        
        public static string RenderURLOnlyWithColon {
            get {
                return ResourceManager.GetString("RenderURLOnlyWithColon", resourceCulture);
            }
        }
        
        public static string ReOpenTabsOnLogin {
            get {
                return ResourceManager.GetString("ReOpenTabsOnLogin", resourceCulture);
            }
        }
        
        public static string RepeatNewPasswordWithColon {
            get {
                return ResourceManager.GetString("RepeatNewPasswordWithColon", resourceCulture);
            }
        }
        
        public static string RepeatPasswordWithColon {
            get {
                return ResourceManager.GetString("RepeatPasswordWithColon", resourceCulture);
            }
        }
        
        public static string ReplaceExistingValues {
            get {
                return ResourceManager.GetString("ReplaceExistingValues", resourceCulture);
            }
        }
        
        public static string ReplyToThisPulse {
            get {
                return ResourceManager.GetString("ReplyToThisPulse", resourceCulture);
            }
        }
        
        public static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        public static string Reporting {
            get {
                return ResourceManager.GetString("Reporting", resourceCulture);
            }
        }
        
        public static string ReportingHub {
            get {
                return ResourceManager.GetString("ReportingHub", resourceCulture);
            }
        }
        
        public static string ReportingWithFormat {
            get {
                return ResourceManager.GetString("ReportingWithFormat", resourceCulture);
            }
        }
        
        public static string ReportIsInvalid {
            get {
                return ResourceManager.GetString("ReportIsInvalid", resourceCulture);
            }
        }
        
        public static string ReportIsNotValidAndCannotBeSavedDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("ReportIsNotValidAndCannotBeSavedDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string ReportIsNotValidAndCannotBeSavedDueToTheFollowing {
            get {
                return ResourceManager.GetString("ReportIsNotValidAndCannotBeSavedDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string ReportPageNameWithColon {
            get {
                return ResourceManager.GetString("ReportPageNameWithColon", resourceCulture);
            }
        }
        
        public static string ReportParameters {
            get {
                return ResourceManager.GetString("ReportParameters", resourceCulture);
            }
        }
        
        public static string ReportParametersWithColon {
            get {
                return ResourceManager.GetString("ReportParametersWithColon", resourceCulture);
            }
        }
        
        public static string ReportPathWithColon {
            get {
                return ResourceManager.GetString("ReportPathWithColon", resourceCulture);
            }
        }
        
        public static string ReportServerWithColon {
            get {
                return ResourceManager.GetString("ReportServerWithColon", resourceCulture);
            }
        }
        
        public static string ReportUrlWithColon {
            get {
                return ResourceManager.GetString("ReportUrlWithColon", resourceCulture);
            }
        }
        
        public static string ReportUsingNameWithColon {
            get {
                return ResourceManager.GetString("ReportUsingNameWithColon", resourceCulture);
            }
        }
        
        public static string ReportValidation {
            get {
                return ResourceManager.GetString("ReportValidation", resourceCulture);
            }
        }
        
        public static string ReportViewer {
            get {
                return ResourceManager.GetString("ReportViewer", resourceCulture);
            }
        }
        
        public static string ReportWithColon {
            get {
                return ResourceManager.GetString("ReportWithColon", resourceCulture);
            }
        }
        
        public static string RepositoryPath {
            get {
                return ResourceManager.GetString("RepositoryPath", resourceCulture);
            }
        }
        
        public static string RepositoryPathWithColon {
            get {
                return ResourceManager.GetString("RepositoryPathWithColon", resourceCulture);
            }
        }
        
        public static string RepresentsAParameterFieldretrievedFromListenerQueue {
            get {
                return ResourceManager.GetString("RepresentsAParameterFieldretrievedFromListenerQueue", resourceCulture);
            }
        }
        
        public static string RepresentsAttributeSourcedFromOtherThanDatabaseEGListenerQueueNoSQLDatabase {
            get {
                return ResourceManager.GetString("RepresentsAttributeSourcedFromOtherThanDatabaseEGListenerQueueNoSQLDatabase", resourceCulture);
            }
        }
        
        public static string RepresentsColumnUsedToUniquelyIdentifyRecordsInDatabaseTable {
            get {
                return ResourceManager.GetString("RepresentsColumnUsedToUniquelyIdentifyRecordsInDatabaseTable", resourceCulture);
            }
        }
        
        public static string RequestAnInboxPreviewReportAndSpamCheckForThisEmailOffer {
            get {
                return ResourceManager.GetString("RequestAnInboxPreviewReportAndSpamCheckForThisEmailOffer", resourceCulture);
            }
        }
        
        public static string RequestApproval {
            get {
                return ResourceManager.GetString("RequestApproval", resourceCulture);
            }
        }
        
        public static string RequestApprovalForThisFile {
            get {
                return ResourceManager.GetString("RequestApprovalForThisFile", resourceCulture);
            }
        }
        
        public static string RequestFileApproval {
            get {
                return ResourceManager.GetString("RequestFileApproval", resourceCulture);
            }
        }
        
        public static string RequestingCatalogRefresh {
            get {
                return ResourceManager.GetString("RequestingCatalogRefresh", resourceCulture);
            }
        }
        
        public static string RequestTimeoutWithColon {
            get {
                return ResourceManager.GetString("RequestTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string RequiredFieldTextWithColon {
            get {
                return ResourceManager.GetString("RequiredFieldTextWithColon", resourceCulture);
            }
        }
        
        public static string RequiredWithColon {
            get {
                return ResourceManager.GetString("RequiredWithColon", resourceCulture);
            }
        }
        
        public static string RequireEmailOffersToBeStagedForReviewBeforeTheyCanBeApproved {
            get {
                return ResourceManager.GetString("RequireEmailOffersToBeStagedForReviewBeforeTheyCanBeApproved", resourceCulture);
            }
        }
        
        public static string RequireStagedOffersWithColon {
            get {
                return ResourceManager.GetString("RequireStagedOffersWithColon", resourceCulture);
            }
        }
        
        public static string ResendApprovalRequestsForThisFile {
            get {
                return ResourceManager.GetString("ResendApprovalRequestsForThisFile", resourceCulture);
            }
        }
        
        public static string ResendApprovalRequestsForThisFileToApproversWhoHaveNotYetResponded {
            get {
                return ResourceManager.GetString("ResendApprovalRequestsForThisFileToApproversWhoHaveNotYetResponded", resourceCulture);
            }
        }
        
        public static string ResendFileApprovalRequest {
            get {
                return ResourceManager.GetString("ResendFileApprovalRequest", resourceCulture);
            }
        }
        
        public static string ResendRequest {
            get {
                return ResourceManager.GetString("ResendRequest", resourceCulture);
            }
        }
        
        public static string ResetPassword {
            get {
                return ResourceManager.GetString("ResetPassword", resourceCulture);
            }
        }
        
        public static string Resolution {
            get {
                return ResourceManager.GetString("Resolution", resourceCulture);
            }
        }
        
        public static string ResolutionKeyOverrideWithColon {
            get {
                return ResourceManager.GetString("ResolutionKeyOverrideWithColon", resourceCulture);
            }
        }
        
        public static string ResolutionLevel {
            get {
                return ResourceManager.GetString("ResolutionLevel", resourceCulture);
            }
        }
        
        public static string ResolutionLevelBeingCreatedWithEllipsis {
            get {
                return ResourceManager.GetString("ResolutionLevelBeingCreatedWithEllipsis", resourceCulture);
            }
        }
        
        public static string ResolutionLevelOrNoSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("ResolutionLevelOrNoSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        public static string ResolutionLevels {
            get {
                return ResourceManager.GetString("ResolutionLevels", resourceCulture);
            }
        }
        
        public static string Resolutionlevelsadminpage {
            get {
                return ResourceManager.GetString("Resolutionlevelsadminpage", resourceCulture);
            }
        }
        
        public static string ResolutionLevelUsedByThisSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("ResolutionLevelUsedByThisSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        public static string ResolutionLevelWhichMapsToTransactionalTable {
            get {
                return ResourceManager.GetString("ResolutionLevelWhichMapsToTransactionalTable", resourceCulture);
            }
        }
        
        public static string ResolutionLevelWillBeCreatedOnSaveIfRequired {
            get {
                return ResourceManager.GetString("ResolutionLevelWillBeCreatedOnSaveIfRequired", resourceCulture);
            }
        }
        
        public static string ResolutionLevelWithColon {
            get {
                return ResourceManager.GetString("ResolutionLevelWithColon", resourceCulture);
            }
        }
        
        public static string Resonance {
            get {
                return ResourceManager.GetString("Resonance", resourceCulture);
            }
        }
        
        public static string ResonanceDialogWithBrackets {
            get {
                return ResourceManager.GetString("ResonanceDialogWithBrackets", resourceCulture);
            }
        }
        
        public static string ResponseDBParameterWithColon {
            get {
                return ResourceManager.GetString("ResponseDBParameterWithColon", resourceCulture);
            }
        }
        
        public static string ResponseNameWithColon {
            get {
                return ResourceManager.GetString("ResponseNameWithColon", resourceCulture);
            }
        }
        
        public static string ResponseTableNameWithColon {
            get {
                return ResourceManager.GetString("ResponseTableNameWithColon", resourceCulture);
            }
        }
        
        public static string RestartChecklist {
            get {
                return ResourceManager.GetString("RestartChecklist", resourceCulture);
            }
        }
        
        public static string RestartInstallation {
            get {
                return ResourceManager.GetString("RestartInstallation", resourceCulture);
            }
        }
        
        public static string RestartValidation {
            get {
                return ResourceManager.GetString("RestartValidation", resourceCulture);
            }
        }
        
        public static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }
        
        public static string RestrictsAudienceDefinitionUsageToOneOrMoreNodesFromCurrentOrganizationHierarchies {
            get {
                return ResourceManager.GetString("RestrictsAudienceDefinitionUsageToOneOrMoreNodesFromCurrentOrganizationHierarchies", resourceCulture);
            }
        }
        
        public static string RestrictsResolutionLevelUsageToOneOrMoreNodesFromTheCurrentOrganizationHierarchy {
            get {
                return ResourceManager.GetString("RestrictsResolutionLevelUsageToOneOrMoreNodesFromTheCurrentOrganizationHierarchy", resourceCulture);
            }
        }
        
        public static string ReSubscribeContacts {
            get {
                return ResourceManager.GetString("ReSubscribeContacts", resourceCulture);
            }
        }
        
        public static string ReSubscribeContactsFor {
            get {
                return ResourceManager.GetString("ReSubscribeContactsFor", resourceCulture);
            }
        }
        
        public static string ReSubscribeContactsForWithFormat {
            get {
                return ResourceManager.GetString("ReSubscribeContactsForWithFormat", resourceCulture);
            }
        }
        
        public static string ReSubscribeContactsWithColon {
            get {
                return ResourceManager.GetString("ReSubscribeContactsWithColon", resourceCulture);
            }
        }
        
        public static string ReSubscribesContactListedAsUnsubscribedForChannelWithFormat {
            get {
                return ResourceManager.GetString("ReSubscribesContactListedAsUnsubscribedForChannelWithFormat", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        public static string ResultsCopiedToClipboard {
            get {
                return ResourceManager.GetString("ResultsCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ResultsCount {
            get {
                return ResourceManager.GetString("ResultsCount", resourceCulture);
            }
        }
        
        public static string ResultsForThisInteractionHaveNotBeenLoaded {
            get {
                return ResourceManager.GetString("ResultsForThisInteractionHaveNotBeenLoaded", resourceCulture);
            }
        }
        
        public static string ResultsForThisPlanHaveNotBeenLoaded {
            get {
                return ResourceManager.GetString("ResultsForThisPlanHaveNotBeenLoaded", resourceCulture);
            }
        }
        
        public static string ResultsForWithFormat {
            get {
                return ResourceManager.GetString("ResultsForWithFormat", resourceCulture);
            }
        }
        
        public static string ResultsHaveBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("ResultsHaveBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string ResultsHaveBeenExportedToWithFormat {
            get {
                return ResourceManager.GetString("ResultsHaveBeenExportedToWithFormat", resourceCulture);
            }
        }
        
        public static string ResultsHaveBeenImportedFromChosenExcelFileWithFormat {
            get {
                return ResourceManager.GetString("ResultsHaveBeenImportedFromChosenExcelFileWithFormat", resourceCulture);
            }
        }
        
        public static string ResultsMode {
            get {
                return ResourceManager.GetString("ResultsMode", resourceCulture);
            }
        }
        
        public static string ResultsNoLongerMatchSearchCriteria {
            get {
                return ResourceManager.GetString("ResultsNoLongerMatchSearchCriteria", resourceCulture);
            }
        }
        
        public static string ResultsOfYourLastSearch {
            get {
                return ResourceManager.GetString("ResultsOfYourLastSearch", resourceCulture);
            }
        }
        
        public static string ResultsWithColon {
            get {
                return ResourceManager.GetString("ResultsWithColon", resourceCulture);
            }
        }
        
        public static string ResultsWithOneFormat {
            get {
                return ResourceManager.GetString("ResultsWithOneFormat", resourceCulture);
            }
        }
        
        public static string ResultsWithTwoFormats {
            get {
                return ResourceManager.GetString("ResultsWithTwoFormats", resourceCulture);
            }
        }
        
        public static string ResultWithColon {
            get {
                return ResourceManager.GetString("ResultWithColon", resourceCulture);
            }
        }
        
        public static string Resume {
            get {
                return ResourceManager.GetString("Resume", resourceCulture);
            }
        }
    }
}
