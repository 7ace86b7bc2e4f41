namespace PelneRex.Client.Globalization {
    
    
    public partial class Shared {
        
        public static string DoYouWantToSaveChangesYouMadeToUser {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToUser", resourceCulture);
            }
        }
        
        public static string DoYouWantToSaveChangesYouMadeToUserGroup {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToUserGroup", resourceCulture);
            }
        }
        
        public static string DoYouWantToSaveChangesYouMadeToWithFormat {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToWithFormat", resourceCulture);
            }
        }
        
        public static string DoYouWantToSaveChangesYouMadeToYourRegisteredAlerts {
            get {
                return ResourceManager.GetString("DoYouWantToSaveChangesYouMadeToYourRegisteredAlerts", resourceCulture);
            }
        }
        
        public static string DoYouWantToSaveNewUser {
            get {
                return ResourceManager.GetString("DoYouWantToSaveNewUser", resourceCulture);
            }
        }
        
        public static string DoYouWantToSaveTheChangesYouMadeTo {
            get {
                return ResourceManager.GetString("DoYouWantToSaveTheChangesYouMadeTo", resourceCulture);
            }
        }
        
        public static string DragAndDropWebFormElementsFromToolboxIntoThisSection {
            get {
                return ResourceManager.GetString("DragAndDropWebFormElementsFromToolboxIntoThisSection", resourceCulture);
            }
        }
        
        public static string DraggedRuleCannotBeAddedToThisRule {
            get {
                return ResourceManager.GetString("DraggedRuleCannotBeAddedToThisRule", resourceCulture);
            }
        }
        
        public static string DraggedRulesCannotBeAddedToThisRule {
            get {
                return ResourceManager.GetString("DraggedRulesCannotBeAddedToThisRule", resourceCulture);
            }
        }
        
        public static string DrawALineThroughTheMiddleOfTheSelectedText {
            get {
                return ResourceManager.GetString("DrawALineThroughTheMiddleOfTheSelectedText", resourceCulture);
            }
        }
        
        public static string DrivetimeDecisionCriterion {
            get {
                return ResourceManager.GetString("DrivetimeDecisionCriterion", resourceCulture);
            }
        }
        
        public static string DropAssociatedDataProjectTable {
            get {
                return ResourceManager.GetString("DropAssociatedDataProjectTable", resourceCulture);
            }
        }
        
        public static string DropAttributesIntoListAboveToAddThem {
            get {
                return ResourceManager.GetString("DropAttributesIntoListAboveToAddThem", resourceCulture);
            }
        }
        
        public static string DropAttributesOrSelectionRulesIntoListAboveToCreateNewDimensions {
            get {
                return ResourceManager.GetString("DropAttributesOrSelectionRulesIntoListAboveToCreateNewDimensions", resourceCulture);
            }
        }
        
        public static string DropAudiencesAboveToAddAllTheirSegmentNames {
            get {
                return ResourceManager.GetString("DropAudiencesAboveToAddAllTheirSegmentNames", resourceCulture);
            }
        }
        
        public static string DropDataProjectAssociatedTable {
            get {
                return ResourceManager.GetString("DropDataProjectAssociatedTable", resourceCulture);
            }
        }
        
        public static string Dropdown {
            get {
                return ResourceManager.GetString("Dropdown", resourceCulture);
            }
        }
        
        public static string DropDownForRecentSearches {
            get {
                return ResourceManager.GetString("DropDownForRecentSearches", resourceCulture);
            }
        }
        
        public static string DropEngagementGroupsIntoListToAddThem {
            get {
                return ResourceManager.GetString("DropEngagementGroupsIntoListToAddThem", resourceCulture);
            }
        }
        
        public static string DropFilesAboveToAddNames {
            get {
                return ResourceManager.GetString("DropFilesAboveToAddNames", resourceCulture);
            }
        }
        
        public static string DropHereToAddCriteriaList {
            get {
                return ResourceManager.GetString("DropHereToAddCriteriaList", resourceCulture);
            }
        }
        
        public static string DropHereToAddCriterion {
            get {
                return ResourceManager.GetString("DropHereToAddCriterion", resourceCulture);
            }
        }
        
        public static string DropHereToAddRule {
            get {
                return ResourceManager.GetString("DropHereToAddRule", resourceCulture);
            }
        }
        
        public static string DropHereToCreateANewCriteriaList {
            get {
                return ResourceManager.GetString("DropHereToCreateANewCriteriaList", resourceCulture);
            }
        }
        
        public static string DropHereToLinkembedThisRule {
            get {
                return ResourceManager.GetString("DropHereToLinkembedThisRule", resourceCulture);
            }
        }
        
        public static string DropInteractionsAboveToAddAllTheirFulfillmentActivityNames {
            get {
                return ResourceManager.GetString("DropInteractionsAboveToAddAllTheirFulfillmentActivityNames", resourceCulture);
            }
        }
        
        public static string DropInteractionsAboveToAddTheirNames {
            get {
                return ResourceManager.GetString("DropInteractionsAboveToAddTheirNames", resourceCulture);
            }
        }
        
        public static string DropOffersAboveToAddTheirNames {
            get {
                return ResourceManager.GetString("DropOffersAboveToAddTheirNames", resourceCulture);
            }
        }
        
        public static string DropParameterAttributesIntoListAboveToAddThem {
            get {
                return ResourceManager.GetString("DropParameterAttributesIntoListAboveToAddThem", resourceCulture);
            }
        }
        
        public static string DroppedAssetOntoCell {
            get {
                return ResourceManager.GetString("DroppedAssetOntoCell", resourceCulture);
            }
        }
        
        public static string DroppedWebContentSlotOntoCell {
            get {
                return ResourceManager.GetString("DroppedWebContentSlotOntoCell", resourceCulture);
            }
        }
        
        public static string DropTable {
            get {
                return ResourceManager.GetString("DropTable", resourceCulture);
            }
        }
        
        public static string DropToAddANewOutput {
            get {
                return ResourceManager.GetString("DropToAddANewOutput", resourceCulture);
            }
        }
        
        public static string DropToAddANewSuppression {
            get {
                return ResourceManager.GetString("DropToAddANewSuppression", resourceCulture);
            }
        }
        
        public static string DueToFollowingIssuespleaseReviewTheseIssuesBeforeTryingAgainWithFormat {
            get {
                return ResourceManager.GetString("DueToFollowingIssuespleaseReviewTheseIssuesBeforeTryingAgainWithFormat", resourceCulture);
            }
        }
        
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        public static string DurationWithColon {
            get {
                return ResourceManager.GetString("DurationWithColon", resourceCulture);
            }
        }
        
        public static string DvgIphone {
            get {
                return ResourceManager.GetString("DvgIphone", resourceCulture);
            }
        }
        
        public static string Dynamic {
            get {
                return ResourceManager.GetString("Dynamic", resourceCulture);
            }
        }
        
        public static string DynamicallyDetermineApplicableAssetsUsingWithColon {
            get {
                return ResourceManager.GetString("DynamicallyDetermineApplicableAssetsUsingWithColon", resourceCulture);
            }
        }
        
        public static string DynamicAsset {
            get {
                return ResourceManager.GetString("DynamicAsset", resourceCulture);
            }
        }
        
        public static string DynamicAssetDetails {
            get {
                return ResourceManager.GetString("DynamicAssetDetails", resourceCulture);
            }
        }
        
        public static string DynamicAssetListAsset {
            get {
                return ResourceManager.GetString("DynamicAssetListAsset", resourceCulture);
            }
        }
        
        public static string DynamicAssetPublishHistory {
            get {
                return ResourceManager.GetString("DynamicAssetPublishHistory", resourceCulture);
            }
        }
        
        public static string DynamicContent {
            get {
                return ResourceManager.GetString("DynamicContent", resourceCulture);
            }
        }
        
        public static string DynamicContentDecisionCriterion {
            get {
                return ResourceManager.GetString("DynamicContentDecisionCriterion", resourceCulture);
            }
        }
        
        public static string DynamicContentExplorer {
            get {
                return ResourceManager.GetString("DynamicContentExplorer", resourceCulture);
            }
        }
        
        public static string DynamicContentImpressions {
            get {
                return ResourceManager.GetString("DynamicContentImpressions", resourceCulture);
            }
        }
        
        public static string DynamicContentImpressionsByAsset {
            get {
                return ResourceManager.GetString("DynamicContentImpressionsByAsset", resourceCulture);
            }
        }
        
        public static string DynamicContentImpressionsByAssetOverTime {
            get {
                return ResourceManager.GetString("DynamicContentImpressionsByAssetOverTime", resourceCulture);
            }
        }
        
        public static string DynamicContentImpressionsOverTime {
            get {
                return ResourceManager.GetString("DynamicContentImpressionsOverTime", resourceCulture);
            }
        }
        
        public static string DynamicContentInstances {
            get {
                return ResourceManager.GetString("DynamicContentInstances", resourceCulture);
            }
        }
        
        public static string DynamicContentOverview {
            get {
                return ResourceManager.GetString("DynamicContentOverview", resourceCulture);
            }
        }
        
        public static string DynamicContentResults {
            get {
                return ResourceManager.GetString("DynamicContentResults", resourceCulture);
            }
        }
        
        public static string Dynamicdigitalassetdesignerpage {
            get {
                return ResourceManager.GetString("Dynamicdigitalassetdesignerpage", resourceCulture);
            }
        }
        
        public static string DynamicSenderWithColon {
            get {
                return ResourceManager.GetString("DynamicSenderWithColon", resourceCulture);
            }
        }
        
        public static string DynamicValidationIsTakingLongerThanNormalAndHasBeenTurnedOff {
            get {
                return ResourceManager.GetString("DynamicValidationIsTakingLongerThanNormalAndHasBeenTurnedOff", resourceCulture);
            }
        }
        
        public static string DynamicValidationOff {
            get {
                return ResourceManager.GetString("DynamicValidationOff", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Edit0WithWithFormat {
            get {
                return ResourceManager.GetString("Edit0WithWithFormat", resourceCulture);
            }
        }
        
        public static string EditAudienceSnapshotSchedule {
            get {
                return ResourceManager.GetString("EditAudienceSnapshotSchedule", resourceCulture);
            }
        }
        
        public static string EditCell {
            get {
                return ResourceManager.GetString("EditCell", resourceCulture);
            }
        }
        
        public static string EditCellAndEmbedExistingAsset {
            get {
                return ResourceManager.GetString("EditCellAndEmbedExistingAsset", resourceCulture);
            }
        }
        
        public static string EditCellAndEmbedExistingExternalContentAsset {
            get {
                return ResourceManager.GetString("EditCellAndEmbedExistingExternalContentAsset", resourceCulture);
            }
        }
        
        public static string EditCellAndEmbedExistingWebContentSlot {
            get {
                return ResourceManager.GetString("EditCellAndEmbedExistingWebContentSlot", resourceCulture);
            }
        }
        
        public static string EditColumn {
            get {
                return ResourceManager.GetString("EditColumn", resourceCulture);
            }
        }
        
        public static string EditContent {
            get {
                return ResourceManager.GetString("EditContent", resourceCulture);
            }
        }
        
        public static string EditCriteriaGroup {
            get {
                return ResourceManager.GetString("EditCriteriaGroup", resourceCulture);
            }
        }
        
        public static string EditCurrentPlanOrInteraction {
            get {
                return ResourceManager.GetString("EditCurrentPlanOrInteraction", resourceCulture);
            }
        }
        
        public static string EditDecisionCriterion {
            get {
                return ResourceManager.GetString("EditDecisionCriterion", resourceCulture);
            }
        }
        
        public static string EditFooter {
            get {
                return ResourceManager.GetString("EditFooter", resourceCulture);
            }
        }
        
        public static string EditHeader {
            get {
                return ResourceManager.GetString("EditHeader", resourceCulture);
            }
        }
        
        public static string EditHeaderText {
            get {
                return ResourceManager.GetString("EditHeaderText", resourceCulture);
            }
        }
        
        public static string EditInboundMessageListSlot {
            get {
                return ResourceManager.GetString("EditInboundMessageListSlot", resourceCulture);
            }
        }
        
        public static string EditLink {
            get {
                return ResourceManager.GetString("EditLink", resourceCulture);
            }
        }
        
        public static string EditName {
            get {
                return ResourceManager.GetString("EditName", resourceCulture);
            }
        }
        
        public static string EditNewlyAddedWithFormat {
            get {
                return ResourceManager.GetString("EditNewlyAddedWithFormat", resourceCulture);
            }
        }
        
        public static string EditNote {
            get {
                return ResourceManager.GetString("EditNote", resourceCulture);
            }
        }
        
        public static string Editor {
            get {
                return ResourceManager.GetString("Editor", resourceCulture);
            }
        }
        
        public static string EditOverriddenValue {
            get {
                return ResourceManager.GetString("EditOverriddenValue", resourceCulture);
            }
        }
        
        public static string EditPage {
            get {
                return ResourceManager.GetString("EditPage", resourceCulture);
            }
        }
        
        public static string EditRecurrenceSchedule {
            get {
                return ResourceManager.GetString("EditRecurrenceSchedule", resourceCulture);
            }
        }
        
        public static string EditRecurrenceScheduleOfThisAudienceSnapshot {
            get {
                return ResourceManager.GetString("EditRecurrenceScheduleOfThisAudienceSnapshot", resourceCulture);
            }
        }
        
        public static string EditRecurrenceScheduleThisSystemTask {
            get {
                return ResourceManager.GetString("EditRecurrenceScheduleThisSystemTask", resourceCulture);
            }
        }
        
        public static string EditReport {
            get {
                return ResourceManager.GetString("EditReport", resourceCulture);
            }
        }
        
        public static string EditReportWithEllipsis {
            get {
                return ResourceManager.GetString("EditReportWithEllipsis", resourceCulture);
            }
        }
        
        public static string EditRow {
            get {
                return ResourceManager.GetString("EditRow", resourceCulture);
            }
        }
        
        public static string EditRowAndColumnSize {
            get {
                return ResourceManager.GetString("EditRowAndColumnSize", resourceCulture);
            }
        }
        
        public static string EditRowcolumn {
            get {
                return ResourceManager.GetString("EditRowcolumn", resourceCulture);
            }
        }
        
        public static string EditRowcolumnSizeWithEllipsis {
            get {
                return ResourceManager.GetString("EditRowcolumnSizeWithEllipsis", resourceCulture);
            }
        }
        
        public static string EditRowHeightColumnWidth {
            get {
                return ResourceManager.GetString("EditRowHeightColumnWidth", resourceCulture);
            }
        }
        
        public static string EditSchedule {
            get {
                return ResourceManager.GetString("EditSchedule", resourceCulture);
            }
        }
        
        public static string EditsCurrentWikiPage {
            get {
                return ResourceManager.GetString("EditsCurrentWikiPage", resourceCulture);
            }
        }
        
        public static string EditSystemTaskSchedule {
            get {
                return ResourceManager.GetString("EditSystemTaskSchedule", resourceCulture);
            }
        }
        
        public static string EditTheContentOfEachTableItem {
            get {
                return ResourceManager.GetString("EditTheContentOfEachTableItem", resourceCulture);
            }
        }
        
        public static string EditTheCurrentDashboard {
            get {
                return ResourceManager.GetString("EditTheCurrentDashboard", resourceCulture);
            }
        }
        
        public static string EditTheCurrentReport {
            get {
                return ResourceManager.GetString("EditTheCurrentReport", resourceCulture);
            }
        }
        
        public static string EditTheFooterOfTheTableContent {
            get {
                return ResourceManager.GetString("EditTheFooterOfTheTableContent", resourceCulture);
            }
        }
        
        public static string EditTheHeaderOfTheTableContent {
            get {
                return ResourceManager.GetString("EditTheHeaderOfTheTableContent", resourceCulture);
            }
        }
        
        public static string EditThisColumn {
            get {
                return ResourceManager.GetString("EditThisColumn", resourceCulture);
            }
        }
        
        public static string EditThisRow {
            get {
                return ResourceManager.GetString("EditThisRow", resourceCulture);
            }
        }
        
        public static string EditTupleValue {
            get {
                return ResourceManager.GetString("EditTupleValue", resourceCulture);
            }
        }
        
        public static string EditTupleValues {
            get {
                return ResourceManager.GetString("EditTupleValues", resourceCulture);
            }
        }
        
        public static string EditValue {
            get {
                return ResourceManager.GetString("EditValue", resourceCulture);
            }
        }
        
        public static string EditWebFormParameter {
            get {
                return ResourceManager.GetString("EditWebFormParameter", resourceCulture);
            }
        }
        
        public static string EditWikiPage {
            get {
                return ResourceManager.GetString("EditWikiPage", resourceCulture);
            }
        }
        
        public static string EditWithEllipsis {
            get {
                return ResourceManager.GetString("EditWithEllipsis", resourceCulture);
            }
        }
        
        public static string EGHttpwwwGoogleCom {
            get {
                return ResourceManager.GetString("EGHttpwwwGoogleCom", resourceCulture);
            }
        }
        
        public static string EGIso {
            get {
                return ResourceManager.GetString("EGIso", resourceCulture);
            }
        }
        
        public static string EGYyyyMmDd {
            get {
                return ResourceManager.GetString("EGYyyyMmDd", resourceCulture);
            }
        }
        
        public static string Element {
            get {
                return ResourceManager.GetString("Element", resourceCulture);
            }
        }
        
        public static string ElementTypeWithColon {
            get {
                return ResourceManager.GetString("ElementTypeWithColon", resourceCulture);
            }
        }
        
        public static string EligibleFromWithColon {
            get {
                return ResourceManager.GetString("EligibleFromWithColon", resourceCulture);
            }
        }
        
        public static string EligibleToWithColon {
            get {
                return ResourceManager.GetString("EligibleToWithColon", resourceCulture);
            }
        }
        
        public static string Ellipse {
            get {
                return ResourceManager.GetString("Ellipse", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        public static string EmailAddressWithColon {
            get {
                return ResourceManager.GetString("EmailAddressWithColon", resourceCulture);
            }
        }
        
        public static string EmailAttributeOverrideWithColon {
            get {
                return ResourceManager.GetString("EmailAttributeOverrideWithColon", resourceCulture);
            }
        }
        
        public static string EmailCanBeMultiPartHtmlOnlyOrTextOnly {
            get {
                return ResourceManager.GetString("EmailCanBeMultiPartHtmlOnlyOrTextOnly", resourceCulture);
            }
        }
        
        public static string EmailCost {
            get {
                return ResourceManager.GetString("EmailCost", resourceCulture);
            }
        }
        
        public static string EmailCount {
            get {
                return ResourceManager.GetString("EmailCount", resourceCulture);
            }
        }
        
        public static string EmailCreated {
            get {
                return ResourceManager.GetString("EmailCreated", resourceCulture);
            }
        }
        
        public static string EmailDeliveryResults {
            get {
                return ResourceManager.GetString("EmailDeliveryResults", resourceCulture);
            }
        }
        
        public static string EmailDeliveryTest {
            get {
                return ResourceManager.GetString("EmailDeliveryTest", resourceCulture);
            }
        }
        
        public static string EmailDetails {
            get {
                return ResourceManager.GetString("EmailDetails", resourceCulture);
            }
        }
        
        public static string EmailIsSentToAudienceByExecutingWorkflowInInteraction {
            get {
                return ResourceManager.GetString("EmailIsSentToAudienceByExecutingWorkflowInInteraction", resourceCulture);
            }
        }
        
        public static string EmailLinkTest {
            get {
                return ResourceManager.GetString("EmailLinkTest", resourceCulture);
            }
        }
        
        public static string EmailNotificationListWithColon {
            get {
                return ResourceManager.GetString("EmailNotificationListWithColon", resourceCulture);
            }
        }
        
        public static string EmailNotificationMessageWithColon {
            get {
                return ResourceManager.GetString("EmailNotificationMessageWithColon", resourceCulture);
            }
        }
        
        public static string EmailOffer {
            get {
                return ResourceManager.GetString("EmailOffer", resourceCulture);
            }
        }
        
        public static string EmailOffersCurrentVersionsHtmlContentHasBeenStagedAndCanBeAccessedByClickingUrlsBelowWithColon {
            get {
                return ResourceManager.GetString("EmailOffersCurrentVersionsHtmlContentHasBeenStagedAndCanBeAccessedByClickingUrlsBelowWithColo" +
                        "n", resourceCulture);
            }
        }
        
        public static string EmailProperties {
            get {
                return ResourceManager.GetString("EmailProperties", resourceCulture);
            }
        }
        
        public static string EmailRevenue {
            get {
                return ResourceManager.GetString("EmailRevenue", resourceCulture);
            }
        }
        
        public static string EmailS {
            get {
                return ResourceManager.GetString("EmailS", resourceCulture);
            }
        }
        
        public static string EmailSendersAddressWithColon {
            get {
                return ResourceManager.GetString("EmailSendersAddressWithColon", resourceCulture);
            }
        }
        
        public static string EmailSubject {
            get {
                return ResourceManager.GetString("EmailSubject", resourceCulture);
            }
        }
        
        public static string EmailsWillBeSentForHTMLOnlyContent {
            get {
                return ResourceManager.GetString("EmailsWillBeSentForHTMLOnlyContent", resourceCulture);
            }
        }
        
        public static string EmailsWillBeSentForTheTextOnlyContent {
            get {
                return ResourceManager.GetString("EmailsWillBeSentForTheTextOnlyContent", resourceCulture);
            }
        }
        
        public static string EmailTemplate {
            get {
                return ResourceManager.GetString("EmailTemplate", resourceCulture);
            }
        }
        
        public static string EmailThatWillBeSentToYourAudience {
            get {
                return ResourceManager.GetString("EmailThatWillBeSentToYourAudience", resourceCulture);
            }
        }
        
        public static string EmailWithColon {
            get {
                return ResourceManager.GetString("EmailWithColon", resourceCulture);
            }
        }
        
        public static string EmbedACopyOfThisSelectionRule {
            get {
                return ResourceManager.GetString("EmbedACopyOfThisSelectionRule", resourceCulture);
            }
        }
        
        public static string EmbedAnExistingSelectionRule {
            get {
                return ResourceManager.GetString("EmbedAnExistingSelectionRule", resourceCulture);
            }
        }
        
        public static string EmbeddedAudience {
            get {
                return ResourceManager.GetString("EmbeddedAudience", resourceCulture);
            }
        }
        
        public static string EmbeddedItems {
            get {
                return ResourceManager.GetString("EmbeddedItems", resourceCulture);
            }
        }
        
        public static string EmbeddedNoSQLAudience {
            get {
                return ResourceManager.GetString("EmbeddedNoSQLAudience", resourceCulture);
            }
        }
        
        public static string EmbeddedRuleUseCurrentVersionAndDontMaintainLink {
            get {
                return ResourceManager.GetString("EmbeddedRuleUseCurrentVersionAndDontMaintainLink", resourceCulture);
            }
        }
        
        public static string EmbeddedSQLAudience {
            get {
                return ResourceManager.GetString("EmbeddedSQLAudience", resourceCulture);
            }
        }
        
        public static string EmbeddingAudienceWillCauseACircularReference {
            get {
                return ResourceManager.GetString("EmbeddingAudienceWillCauseACircularReference", resourceCulture);
            }
        }
        
        public static string EmbeddingAudienceWillCauseCircularReference {
            get {
                return ResourceManager.GetString("EmbeddingAudienceWillCauseCircularReference", resourceCulture);
            }
        }
        
        public static string EmbeddingTheAudienceJustJonWillCauseACircularReference {
            get {
                return ResourceManager.GetString("EmbeddingTheAudienceJustJonWillCauseACircularReference", resourceCulture);
            }
        }
        
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        public static string Empty0sFromRecycleBinWithWithFormat {
            get {
                return ResourceManager.GetString("Empty0sFromRecycleBinWithWithFormat", resourceCulture);
            }
        }
        
        public static string EmptyActivity {
            get {
                return ResourceManager.GetString("EmptyActivity", resourceCulture);
            }
        }
        
        public static string EmptyRecycleBin {
            get {
                return ResourceManager.GetString("EmptyRecycleBin", resourceCulture);
            }
        }
        
        public static string EmptyValue {
            get {
                return ResourceManager.GetString("EmptyValue", resourceCulture);
            }
        }
        
        public static string EmptyValueWithBrackets {
            get {
                return ResourceManager.GetString("EmptyValueWithBrackets", resourceCulture);
            }
        }
        
        public static string EmptyWithParenthesis {
            get {
                return ResourceManager.GetString("EmptyWithParenthesis", resourceCulture);
            }
        }
        
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        public static string EnableCellSharing {
            get {
                return ResourceManager.GetString("EnableCellSharing", resourceCulture);
            }
        }
        
        public static string EnableContactRulesWithColon {
            get {
                return ResourceManager.GetString("EnableContactRulesWithColon", resourceCulture);
            }
        }
        
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        public static string EnabledAt {
            get {
                return ResourceManager.GetString("EnabledAt", resourceCulture);
            }
        }
        
        public static string EnabledBy {
            get {
                return ResourceManager.GetString("EnabledBy", resourceCulture);
            }
        }
        
        public static string EnabledClickHereToConfigure {
            get {
                return ResourceManager.GetString("EnabledClickHereToConfigure", resourceCulture);
            }
        }
        
        public static string EnableDisableSpellCheckingWithPeriod {
            get {
                return ResourceManager.GetString("EnableDisableSpellCheckingWithPeriod", resourceCulture);
            }
        }
        
        public static string EnabledmodifiedDate {
            get {
                return ResourceManager.GetString("EnabledmodifiedDate", resourceCulture);
            }
        }
        
        public static string EnabledPreviousVersion {
            get {
                return ResourceManager.GetString("EnabledPreviousVersion", resourceCulture);
            }
        }
        
        public static string EnabledPrevVersion {
            get {
                return ResourceManager.GetString("EnabledPrevVersion", resourceCulture);
            }
        }
        
        public static string EnabledStatus {
            get {
                return ResourceManager.GetString("EnabledStatus", resourceCulture);
            }
        }
        
        public static string EnabledWithFormat {
            get {
                return ResourceManager.GetString("EnabledWithFormat", resourceCulture);
            }
        }
        
        public static string EnableFieldWidthExtensionWithColon {
            get {
                return ResourceManager.GetString("EnableFieldWidthExtensionWithColon", resourceCulture);
            }
        }
        
        public static string EnableForFileExportsWithColon {
            get {
                return ResourceManager.GetString("EnableForFileExportsWithColon", resourceCulture);
            }
        }
        
        public static string EnableHelpPagesWithColon {
            get {
                return ResourceManager.GetString("EnableHelpPagesWithColon", resourceCulture);
            }
        }
        
        public static string EnableLatestMessageListversionIfnotEnabled {
            get {
                return ResourceManager.GetString("EnableLatestMessageListversionIfnotEnabled", resourceCulture);
            }
        }
        
        public static string EnableMessageList {
            get {
                return ResourceManager.GetString("EnableMessageList", resourceCulture);
            }
        }
        
        public static string EnableQuickAccessToSpecificFileTypeAndSeeRecentlyAccessedFilesRecentlySavedFilesOrRecentWikiPages {
            get {
                return ResourceManager.GetString("EnableQuickAccessToSpecificFileTypeAndSeeRecentlyAccessedFilesRecentlySavedFilesOrRecentWik" +
                        "iPages", resourceCulture);
            }
        }
        
        public static string EnableRealtimeLookupWithColon {
            get {
                return ResourceManager.GetString("EnableRealtimeLookupWithColon", resourceCulture);
            }
        }
        
        public static string EnableRequestedWithFormat {
            get {
                return ResourceManager.GetString("EnableRequestedWithFormat", resourceCulture);
            }
        }
        
        public static string EnableSpellCheck {
            get {
                return ResourceManager.GetString("EnableSpellCheck", resourceCulture);
            }
        }
        
        public static string EnablesSpecificationOfRealtimeMasterKeyOtherThanResolutionKey {
            get {
                return ResourceManager.GetString("EnablesSpecificationOfRealtimeMasterKeyOtherThanResolutionKey", resourceCulture);
            }
        }
        
        public static string EnableThisContentProviderToBeDefaultFileExportLocation {
            get {
                return ResourceManager.GetString("EnableThisContentProviderToBeDefaultFileExportLocation", resourceCulture);
            }
        }
        
        public static string EnableTraceWithColon {
            get {
                return ResourceManager.GetString("EnableTraceWithColon", resourceCulture);
            }
        }
        
        public static string EnableWebCacheQueuePathWithColon {
            get {
                return ResourceManager.GetString("EnableWebCacheQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string EnableWidthExtensionsWithColon {
            get {
                return ResourceManager.GetString("EnableWidthExtensionsWithColon", resourceCulture);
            }
        }
        
        public static string Enabling {
            get {
                return ResourceManager.GetString("Enabling", resourceCulture);
            }
        }
        
        public static string EncodeAddressQueryString {
            get {
                return ResourceManager.GetString("EncodeAddressQueryString", resourceCulture);
            }
        }
        
        public static string EncodeTheAddressQueryString {
            get {
                return ResourceManager.GetString("EncodeTheAddressQueryString", resourceCulture);
            }
        }
        
        public static string EncodingWithColon {
            get {
                return ResourceManager.GetString("EncodingWithColon", resourceCulture);
            }
        }
        
        public static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        public static string EndAfter {
            get {
                return ResourceManager.GetString("EndAfter", resourceCulture);
            }
        }
        
        public static string EndBy {
            get {
                return ResourceManager.GetString("EndBy", resourceCulture);
            }
        }
        
        public static string EndDateEnteredIsNotValidAndPreviousValueHasBeenUsed {
            get {
                return ResourceManager.GetString("EndDateEnteredIsNotValidAndPreviousValueHasBeenUsed", resourceCulture);
            }
        }
        
        public static string EndDateMustBeGreaterThanStartDate {
            get {
                return ResourceManager.GetString("EndDateMustBeGreaterThanStartDate", resourceCulture);
            }
        }
        
        public static string Ended {
            get {
                return ResourceManager.GetString("Ended", resourceCulture);
            }
        }
        
        public static string EndsWith {
            get {
                return ResourceManager.GetString("EndsWith", resourceCulture);
            }
        }
        
        public static string EndsWithLowerCase {
            get {
                return ResourceManager.GetString("EndsWithLowerCase", resourceCulture);
            }
        }
        
        public static string EndUserLicenseAgreement {
            get {
                return ResourceManager.GetString("EndUserLicenseAgreement", resourceCulture);
            }
        }
        
        public static string EngagementActivities {
            get {
                return ResourceManager.GetString("EngagementActivities", resourceCulture);
            }
        }
        
        public static string EngagementActivitiesCanExecuteOutboundMessageListsWhichfacilitateThedynamicPrioritizationOftargetsOffers {
            get {
                return ResourceManager.GetString("EngagementActivitiesCanExecuteOutboundMessageListsWhichfacilitateThedynamicPrioritizationOf" +
                        "targetsOffers", resourceCulture);
            }
        }
        
        public static string EngagementActivitiesExecutedInThisEngagementGroupWillInitiateContactWithAllRecordsTargetedByOutboundFilterSelectionRule {
            get {
                return ResourceManager.GetString("EngagementActivitiesExecutedInThisEngagementGroupWillInitiateContactWithAllRecordsTargetedBy" +
                        "OutboundFilterSelectionRule", resourceCulture);
            }
        }
        
        public static string EngagementActivitiesExecutedInThisEngagementGroupWillinitiateContactwithAllRecordsTargetedByThisSelectionRule {
            get {
                return ResourceManager.GetString("EngagementActivitiesExecutedInThisEngagementGroupWillinitiateContactwithAllRecordsTargetedB" +
                        "yThisSelectionRule", resourceCulture);
            }
        }
    }
}
