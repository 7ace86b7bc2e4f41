namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string CreateNewChannel {
            get {
                return ResourceManager.GetString("CreateNewChannel", resourceCulture);
            }
        }
        
        public static string CreateNewColumnAttributesToRepresentColumnsInResolutionTableDuringAudienceDefinitionValidation {
            get {
                return ResourceManager.GetString("CreateNewColumnAttributesToRepresentColumnsInResolutionTableDuringAudienceDefin" +
                        "itionValidation", resourceCulture);
            }
        }
        
        public static string CreateNewControlCellsForEachSelectedCellWithFollowingAttributesWithColon {
            get {
                return ResourceManager.GetString("CreateNewControlCellsForEachSelectedCellWithFollowingAttributesWithColon", resourceCulture);
            }
        }
        
        public static string CreateNewControlCellsForSelectedCellsWithFollowingAttributesWithColon {
            get {
                return ResourceManager.GetString("CreateNewControlCellsForSelectedCellsWithFollowingAttributesWithColon", resourceCulture);
            }
        }
        
        public static string CreateNewCustomerView {
            get {
                return ResourceManager.GetString("CreateNewCustomerView", resourceCulture);
            }
        }
        
        public static string CreateNewDashboard {
            get {
                return ResourceManager.GetString("CreateNewDashboard", resourceCulture);
            }
        }
        
        public static string CreateNewDatabaseKey {
            get {
                return ResourceManager.GetString("CreateNewDatabaseKey", resourceCulture);
            }
        }
        
        public static string CreateNewDataProcessProject {
            get {
                return ResourceManager.GetString("CreateNewDataProcessProject", resourceCulture);
            }
        }
        
        public static string CreateNewDataProject {
            get {
                return ResourceManager.GetString("CreateNewDataProject", resourceCulture);
            }
        }
        
        public static string CreateNewDecisionRule {
            get {
                return ResourceManager.GetString("CreateNewDecisionRule", resourceCulture);
            }
        }
        
        public static string CreateNewDecisionRulePlaceholder {
            get {
                return ResourceManager.GetString("CreateNewDecisionRulePlaceholder", resourceCulture);
            }
        }
        
        public static string CreateNewDigitalAssetsInWithColon {
            get {
                return ResourceManager.GetString("CreateNewDigitalAssetsInWithColon", resourceCulture);
            }
        }
        
        public static string CreateNewDigitalAssetsOfAppropriateTypesByImportingExternalFiles {
            get {
                return ResourceManager.GetString("CreateNewDigitalAssetsOfAppropriateTypesByImportingExternalFiles", resourceCulture);
            }
        }
        
        public static string CreateNewDocumentDatabaseCollectionDefinition {
            get {
                return ResourceManager.GetString("CreateNewDocumentDatabaseCollectionDefinition", resourceCulture);
            }
        }
        
        public static string CreateNewDocumentDatabaseDefinition {
            get {
                return ResourceManager.GetString("CreateNewDocumentDatabaseDefinition", resourceCulture);
            }
        }
        
        public static string CreateNewDocumentDatabaseOfferHistoryDefinition {
            get {
                return ResourceManager.GetString("CreateNewDocumentDatabaseOfferHistoryDefinition", resourceCulture);
            }
        }
        
        public static string CreateNewDynamicAsset {
            get {
                return ResourceManager.GetString("CreateNewDynamicAsset", resourceCulture);
            }
        }
        
        public static string CreateNewEmailOfferPlaceholder {
            get {
                return ResourceManager.GetString("CreateNewEmailOfferPlaceholder", resourceCulture);
            }
        }
        
        public static string CreateNewEmbeddedNoSQLAudience {
            get {
                return ResourceManager.GetString("CreateNewEmbeddedNoSQLAudience", resourceCulture);
            }
        }
        
        public static string CreateNewEmptyDashboardAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateNewEmptyDashboardAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateNewEmptyWikiPageAndStartWorkingWithIt {
            get {
                return ResourceManager.GetString("CreateNewEmptyWikiPageAndStartWorkingWithIt", resourceCulture);
            }
        }
        
        public static string CreateNewEngagementGroup {
            get {
                return ResourceManager.GetString("CreateNewEngagementGroup", resourceCulture);
            }
        }
        
        public static string CreateNewEngagementWhiteboard {
            get {
                return ResourceManager.GetString("CreateNewEngagementWhiteboard", resourceCulture);
            }
        }
        
        public static string CreateNewExportTemplate {
            get {
                return ResourceManager.GetString("CreateNewExportTemplate", resourceCulture);
            }
        }
        
        public static string CreateNewExportTemplatePlaceholder {
            get {
                return ResourceManager.GetString("CreateNewExportTemplatePlaceholder", resourceCulture);
            }
        }
        
        public static string CreateNewExternalContentProvider {
            get {
                return ResourceManager.GetString("CreateNewExternalContentProvider", resourceCulture);
            }
        }
        
        public static string CreateNewExternalFolder {
            get {
                return ResourceManager.GetString("CreateNewExternalFolder", resourceCulture);
            }
        }
        
        public static string CreateNewFileAsset {
            get {
                return ResourceManager.GetString("CreateNewFileAsset", resourceCulture);
            }
        }
        
        public static string CreateNewFolder {
            get {
                return ResourceManager.GetString("CreateNewFolder", resourceCulture);
            }
        }
        
        public static string CreateNewFtpLocation {
            get {
                return ResourceManager.GetString("CreateNewFtpLocation", resourceCulture);
            }
        }
        
        public static string CreateNewGoalDrivenAsset {
            get {
                return ResourceManager.GetString("CreateNewGoalDrivenAsset", resourceCulture);
            }
        }
        
        public static string CreateNewHereWithWithFormat {
            get {
                return ResourceManager.GetString("CreateNewHereWithWithFormat", resourceCulture);
            }
        }
        
        public static string CreateNewHtmlAsset {
            get {
                return ResourceManager.GetString("CreateNewHtmlAsset", resourceCulture);
            }
        }
        
        public static string CreateNewImageAsset {
            get {
                return ResourceManager.GetString("CreateNewImageAsset", resourceCulture);
            }
        }
        
        public static string CreateNewInteraction {
            get {
                return ResourceManager.GetString("CreateNewInteraction", resourceCulture);
            }
        }
        
        public static string CreateNewItem {
            get {
                return ResourceManager.GetString("CreateNewItem", resourceCulture);
            }
        }
        
        public static string CreateNewJobToTestThisAdapter {
            get {
                return ResourceManager.GetString("CreateNewJobToTestThisAdapter", resourceCulture);
            }
        }
        
        public static string CreateNewJobToTestThisChannel {
            get {
                return ResourceManager.GetString("CreateNewJobToTestThisChannel", resourceCulture);
            }
        }
        
        public static string CreateNewJobToTestThisFtpLocation {
            get {
                return ResourceManager.GetString("CreateNewJobToTestThisFtpLocation", resourceCulture);
            }
        }
        
        public static string CreateNewJobToUpdateTheCache {
            get {
                return ResourceManager.GetString("CreateNewJobToUpdateTheCache", resourceCulture);
            }
        }
        
        public static string CreateNewJoin {
            get {
                return ResourceManager.GetString("CreateNewJoin", resourceCulture);
            }
        }
        
        public static string CreateNewJoinAfterLoadWithColon {
            get {
                return ResourceManager.GetString("CreateNewJoinAfterLoadWithColon", resourceCulture);
            }
        }
        
        public static string CreateNewLandingPage {
            get {
                return ResourceManager.GetString("CreateNewLandingPage", resourceCulture);
            }
        }
        
        public static string CreateNewLandingPagePlaceholder {
            get {
                return ResourceManager.GetString("CreateNewLandingPagePlaceholder", resourceCulture);
            }
        }
        
        public static string CreateNewManagedList {
            get {
                return ResourceManager.GetString("CreateNewManagedList", resourceCulture);
            }
        }
        
        public static string CreateNewMetadataAttributeList {
            get {
                return ResourceManager.GetString("CreateNewMetadataAttributeList", resourceCulture);
            }
        }
        
        public static string CreateNewModelProject {
            get {
                return ResourceManager.GetString("CreateNewModelProject", resourceCulture);
            }
        }
        
        public static string CreateNewNoSQLAudience {
            get {
                return ResourceManager.GetString("CreateNewNoSQLAudience", resourceCulture);
            }
        }
        
        public static string CreateNewOffer {
            get {
                return ResourceManager.GetString("CreateNewOffer", resourceCulture);
            }
        }
        
        public static string CreateNewParameterAttributesBasedOnDecisionAttributesBelowAndSaveThemInAChosenFolder {
            get {
                return ResourceManager.GetString("CreateNewParameterAttributesBasedOnDecisionAttributesBelowAndSaveThemInAChosenFol" +
                        "der", resourceCulture);
            }
        }
        
        public static string CreateNewParameterAttributesBasedOnTheAttributeListAndSaveThemInAChosenFolder {
            get {
                return ResourceManager.GetString("CreateNewParameterAttributesBasedOnTheAttributeListAndSaveThemInAChosenFolder", resourceCulture);
            }
        }
        
        public static string CreateNewParameterAttributesBasedOnTheAttributeListAndSaveThemToTheChosenFolder {
            get {
                return ResourceManager.GetString("CreateNewParameterAttributesBasedOnTheAttributeListAndSaveThemToTheChosenFolder", resourceCulture);
            }
        }
        
        public static string CreateNewPlan {
            get {
                return ResourceManager.GetString("CreateNewPlan", resourceCulture);
            }
        }
        
        public static string CreateNewPlanOrInteraction {
            get {
                return ResourceManager.GetString("CreateNewPlanOrInteraction", resourceCulture);
            }
        }
        
        public static string CreateNewQueueProvider {
            get {
                return ResourceManager.GetString("CreateNewQueueProvider", resourceCulture);
            }
        }
        
        public static string CreateNewReport {
            get {
                return ResourceManager.GetString("CreateNewReport", resourceCulture);
            }
        }
        
        public static string CreateNewResolutionLevel {
            get {
                return ResourceManager.GetString("CreateNewResolutionLevel", resourceCulture);
            }
        }
        
        public static string CreateNewRootLevelTag {
            get {
                return ResourceManager.GetString("CreateNewRootLevelTag", resourceCulture);
            }
        }
        
        public static string CreateNewSelectionRule {
            get {
                return ResourceManager.GetString("CreateNewSelectionRule", resourceCulture);
            }
        }
        
        public static string CreateNewSelectionRulePlaceholder {
            get {
                return ResourceManager.GetString("CreateNewSelectionRulePlaceholder", resourceCulture);
            }
        }
        
        public static string CreateNewSQLAudience {
            get {
                return ResourceManager.GetString("CreateNewSQLAudience", resourceCulture);
            }
        }
        
        public static string CreateNewSQLDatabaseDefinition {
            get {
                return ResourceManager.GetString("CreateNewSQLDatabaseDefinition", resourceCulture);
            }
        }
        
        public static string CreateNewStateFlow {
            get {
                return ResourceManager.GetString("CreateNewStateFlow", resourceCulture);
            }
        }
        
        public static string CreateNewSubscriptionGroup {
            get {
                return ResourceManager.GetString("CreateNewSubscriptionGroup", resourceCulture);
            }
        }
        
        public static string CreateNewTableAsset {
            get {
                return ResourceManager.GetString("CreateNewTableAsset", resourceCulture);
            }
        }
        
        public static string CreateNewTextAsset {
            get {
                return ResourceManager.GetString("CreateNewTextAsset", resourceCulture);
            }
        }
        
        public static string CreateNewUser {
            get {
                return ResourceManager.GetString("CreateNewUser", resourceCulture);
            }
        }
        
        public static string CreateNewUserGroup {
            get {
                return ResourceManager.GetString("CreateNewUserGroup", resourceCulture);
            }
        }
        
        public static string CreateNewUserRole {
            get {
                return ResourceManager.GetString("CreateNewUserRole", resourceCulture);
            }
        }
        
        public static string CreateNewValueList {
            get {
                return ResourceManager.GetString("CreateNewValueList", resourceCulture);
            }
        }
        
        public static string CreateNewWebForm {
            get {
                return ResourceManager.GetString("CreateNewWebForm", resourceCulture);
            }
        }
        
        public static string CreateNewWebFormAsset {
            get {
                return ResourceManager.GetString("CreateNewWebFormAsset", resourceCulture);
            }
        }
        
        public static string CreateNewWebPublishSite {
            get {
                return ResourceManager.GetString("CreateNewWebPublishSite", resourceCulture);
            }
        }
        
        public static string CreateNewWidgetsDashboardPart {
            get {
                return ResourceManager.GetString("CreateNewWidgetsDashboardPart", resourceCulture);
            }
        }
        
        public static string CreateNewWikiPage {
            get {
                return ResourceManager.GetString("CreateNewWikiPage", resourceCulture);
            }
        }
        
        public static string CreateNewWikiPagePlaceholderWithEclipsis {
            get {
                return ResourceManager.GetString("CreateNewWikiPagePlaceholderWithEclipsis", resourceCulture);
            }
        }
        
        public static string CreateNewWikiPageWithEllipsis {
            get {
                return ResourceManager.GetString("CreateNewWikiPageWithEllipsis", resourceCulture);
            }
        }
        
        public static string CreatePageAndInsertLink {
            get {
                return ResourceManager.GetString("CreatePageAndInsertLink", resourceCulture);
            }
        }
        
        public static string CreateParameterAttributes {
            get {
                return ResourceManager.GetString("CreateParameterAttributes", resourceCulture);
            }
        }
        
        public static string CreatesAndallowsYouToSaveInteractionThenRunsItInTestMode {
            get {
                return ResourceManager.GetString("CreatesAndallowsYouToSaveInteractionThenRunsItInTestMode", resourceCulture);
            }
        }
        
        public static string CreatesANewInstanceOfThisAudienceToTest {
            get {
                return ResourceManager.GetString("CreatesANewInstanceOfThisAudienceToTest", resourceCulture);
            }
        }
        
        public static string CreatesANewLandingPageToStartDesigning {
            get {
                return ResourceManager.GetString("CreatesANewLandingPageToStartDesigning", resourceCulture);
            }
        }
        
        public static string CreateScriptsAndPlugThemIntoYourWebPage {
            get {
                return ResourceManager.GetString("CreateScriptsAndPlugThemIntoYourWebPage", resourceCulture);
            }
        }
        
        public static string CreateScriptsAndPlugThemIntoYourWebPages {
            get {
                return ResourceManager.GetString("CreateScriptsAndPlugThemIntoYourWebPages", resourceCulture);
            }
        }
        
        public static string CreatesInteractionButDoesntSaveOrRunItLettingYouMakeChangesAsRequired {
            get {
                return ResourceManager.GetString("CreatesInteractionButDoesntSaveOrRunItLettingYouMakeChangesAsRequired", resourceCulture);
            }
        }
        
        public static string CreateSmallLettersBelowTheTextBaseline {
            get {
                return ResourceManager.GetString("CreateSmallLettersBelowTheTextBaseline", resourceCulture);
            }
        }
        
        public static string CreateSmallTextAboveTheLineOfText {
            get {
                return ResourceManager.GetString("CreateSmallTextAboveTheLineOfText", resourceCulture);
            }
        }
        
        public static string CreatesMultipleAttributesAtOnceFromSelectedTable {
            get {
                return ResourceManager.GetString("CreatesMultipleAttributesAtOnceFromSelectedTable", resourceCulture);
            }
        }
        
        public static string CreateSnapshot {
            get {
                return ResourceManager.GetString("CreateSnapshot", resourceCulture);
            }
        }
        
        public static string CreatesNewWikiPageAndInsertsLinkIntoCurrentWikiPage {
            get {
                return ResourceManager.GetString("CreatesNewWikiPageAndInsertsLinkIntoCurrentWikiPage", resourceCulture);
            }
        }
        
        public static string CreateStaticLink {
            get {
                return ResourceManager.GetString("CreateStaticLink", resourceCulture);
            }
        }
        
        public static string CreateTemporaryTableWithColon {
            get {
                return ResourceManager.GetString("CreateTemporaryTableWithColon", resourceCulture);
            }
        }
        
        public static string CreateWithColon {
            get {
                return ResourceManager.GetString("CreateWithColon", resourceCulture);
            }
        }
        
        public static string CreateZipFileWithColon {
            get {
                return ResourceManager.GetString("CreateZipFileWithColon", resourceCulture);
            }
        }
        
        public static string CreatingAttributes {
            get {
                return ResourceManager.GetString("CreatingAttributes", resourceCulture);
            }
        }
        
        public static string CreatingLookupTable {
            get {
                return ResourceManager.GetString("CreatingLookupTable", resourceCulture);
            }
        }
        
        public static string CreativeDesign {
            get {
                return ResourceManager.GetString("CreativeDesign", resourceCulture);
            }
        }
        
        public static string Credentials {
            get {
                return ResourceManager.GetString("Credentials", resourceCulture);
            }
        }
        
        public static string CreditCard {
            get {
                return ResourceManager.GetString("CreditCard", resourceCulture);
            }
        }
        
        public static string Criteria {
            get {
                return ResourceManager.GetString("Criteria", resourceCulture);
            }
        }
        
        public static string CriteriaGroupCannotAddedWouldNestedDeep {
            get {
                return ResourceManager.GetString("CriteriaGroupCannotAddedWouldNestedDeep", resourceCulture);
            }
        }
        
        public static string CriteriaMet {
            get {
                return ResourceManager.GetString("CriteriaMet", resourceCulture);
            }
        }
        
        public static string CriteriaNotMet {
            get {
                return ResourceManager.GetString("CriteriaNotMet", resourceCulture);
            }
        }
        
        public static string CriterionHasTheFollowingIssuedAndCannotBeAdded {
            get {
                return ResourceManager.GetString("CriterionHasTheFollowingIssuedAndCannotBeAdded", resourceCulture);
            }
        }
        
        public static string CriterionHasTheFollowingIssuedAndCannotBeModified {
            get {
                return ResourceManager.GetString("CriterionHasTheFollowingIssuedAndCannotBeModified", resourceCulture);
            }
        }
        
        public static string CriterionIsBasedOnAttribute {
            get {
                return ResourceManager.GetString("CriterionIsBasedOnAttribute", resourceCulture);
            }
        }
        
        public static string CriterionIsNotValidAndCannotBeAdded {
            get {
                return ResourceManager.GetString("CriterionIsNotValidAndCannotBeAdded", resourceCulture);
            }
        }
        
        public static string CriterionIsNotValidAndCannotBeModified {
            get {
                return ResourceManager.GetString("CriterionIsNotValidAndCannotBeModified", resourceCulture);
            }
        }
        
        public static string Critical {
            get {
                return ResourceManager.GetString("Critical", resourceCulture);
            }
        }
        
        public static string Cross {
            get {
                return ResourceManager.GetString("Cross", resourceCulture);
            }
        }
        
        public static string CrossSwitchParameter {
            get {
                return ResourceManager.GetString("CrossSwitchParameter", resourceCulture);
            }
        }
        
        public static string CssStyleToApplyToHeaderAndLabels {
            get {
                return ResourceManager.GetString("CssStyleToApplyToHeaderAndLabels", resourceCulture);
            }
        }
        
        public static string CssStyleWithColon {
            get {
                return ResourceManager.GetString("CssStyleWithColon", resourceCulture);
            }
        }
        
        public static string CtrlclickToFollowLink {
            get {
                return ResourceManager.GetString("CtrlclickToFollowLink", resourceCulture);
            }
        }
        
        public static string Currency {
            get {
                return ResourceManager.GetString("Currency", resourceCulture);
            }
        }
        
        public static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        public static string CurrentActivity {
            get {
                return ResourceManager.GetString("CurrentActivity", resourceCulture);
            }
        }
        
        public static string CurrentActivityIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("CurrentActivityIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string CurrentAudienceIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("CurrentAudienceIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string CurrentAudienceIsValid {
            get {
                return ResourceManager.GetString("CurrentAudienceIsValid", resourceCulture);
            }
        }
        
        public static string CurrentAudienceResolutionLevelWithColon {
            get {
                return ResourceManager.GetString("CurrentAudienceResolutionLevelWithColon", resourceCulture);
            }
        }
        
        public static string CurrentAudienceSnapshotsAreNotValidDueToFollowingWithFormat {
            get {
                return ResourceManager.GetString("CurrentAudienceSnapshotsAreNotValidDueToFollowingWithFormat", resourceCulture);
            }
        }
        
        public static string CurrentDashboardIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("CurrentDashboardIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string CurrentDatetime {
            get {
                return ResourceManager.GetString("CurrentDatetime", resourceCulture);
            }
        }
        
        public static string CurrentEngagementActivityIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("CurrentEngagementActivityIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string CurrentIsNotValidDueToFollowingWithWithFormat {
            get {
                return ResourceManager.GetString("CurrentIsNotValidDueToFollowingWithWithFormat", resourceCulture);
            }
        }
        
        public static string CurrentLandingPageMustBeSavedBeforeDynamicContentCanBePreviewed {
            get {
                return ResourceManager.GetString("CurrentLandingPageMustBeSavedBeforeDynamicContentCanBePreviewed", resourceCulture);
            }
        }
        
        public static string CurrentlyConfiguringOrganization {
            get {
                return ResourceManager.GetString("CurrentlyConfiguringOrganization", resourceCulture);
            }
        }
        
        public static string CurrentlyInMaintenanceModeClickHereForOptions {
            get {
                return ResourceManager.GetString("CurrentlyInMaintenanceModeClickHereForOptions", resourceCulture);
            }
        }
        
        public static string CurrentlyOnlineWithColon {
            get {
                return ResourceManager.GetString("CurrentlyOnlineWithColon", resourceCulture);
            }
        }
        
        public static string CurrentlySearchingAcrossAllFolders {
            get {
                return ResourceManager.GetString("CurrentlySearchingAcrossAllFolders", resourceCulture);
            }
        }
        
        public static string CurrentlySearchingFromCurrentFolder {
            get {
                return ResourceManager.GetString("CurrentlySearchingFromCurrentFolder", resourceCulture);
            }
        }
        
        public static string CurrentModifierWithFormat {
            get {
                return ResourceManager.GetString("CurrentModifierWithFormat", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeSavedBeforeAnEmailLinksTestCanBeStarted {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeSavedBeforeAnEmailLinksTestCanBeStarted", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeSavedBeforeAnInboxDeliveryTestCanBeStarted {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeSavedBeforeAnInboxDeliveryTestCanBeStarted", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeSavedBeforeDynamicContentCanBePreviewed {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeSavedBeforeDynamicContentCanBePreviewed", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeSavedBeforeTestEmailsCanBeSent {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeSavedBeforeTestEmailsCanBeSent", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeSavedBeforeTestSMSMessageCanBeSent {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeSavedBeforeTestSMSMessageCanBeSent", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeValidBeforeAnEmailLinksTestCanBeStarted {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeValidBeforeAnEmailLinksTestCanBeStarted", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeValidBeforeAnInboxDeliveryTestCanBeStarted {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeValidBeforeAnInboxDeliveryTestCanBeStarted", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeValidBeforeATestSMSMessageCanBeSentPleaseCorrectTheValidationIssuesSaveTheOfferAndTryAgain {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeValidBeforeATestSMSMessageCanBeSentPleaseCorrectTheValidationIs" +
                        "suesSaveTheOfferAndTryAgain", resourceCulture);
            }
        }
        
        public static string CurrentOfferMustBeValidBeforeTestEmailsCanBeSent {
            get {
                return ResourceManager.GetString("CurrentOfferMustBeValidBeforeTestEmailsCanBeSent", resourceCulture);
            }
        }
        
        public static string CurrentOrganizationIsNotValidDueToFollowingWithColon {
            get {
                return ResourceManager.GetString("CurrentOrganizationIsNotValidDueToFollowingWithColon", resourceCulture);
            }
        }
        
        public static string CurrentPasswordWithColon {
            get {
                return ResourceManager.GetString("CurrentPasswordWithColon", resourceCulture);
            }
        }
        
        public static string CurrentRole {
            get {
                return ResourceManager.GetString("CurrentRole", resourceCulture);
            }
        }
        
        public static string CurrentSessionObjectsWithColon {
            get {
                return ResourceManager.GetString("CurrentSessionObjectsWithColon", resourceCulture);
            }
        }
        
        public static string CurrentTime {
            get {
                return ResourceManager.GetString("CurrentTime", resourceCulture);
            }
        }
        
        public static string CurrentTimeUtcWithWithFormat {
            get {
                return ResourceManager.GetString("CurrentTimeUtcWithWithFormat", resourceCulture);
            }
        }
        
        public static string CurrentTopLevelStorageObjectsWithColon {
            get {
                return ResourceManager.GetString("CurrentTopLevelStorageObjectsWithColon", resourceCulture);
            }
        }
        
        public static string CurrentTriggerIsNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("CurrentTriggerIsNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        public static string CurrentVersionBeingDisplayed {
            get {
                return ResourceManager.GetString("CurrentVersionBeingDisplayed", resourceCulture);
            }
        }
        
        public static string CurrentVersionOfEmailOffersHtmlContentHasNotYetBeenStagedForReviewInABrowser {
            get {
                return ResourceManager.GetString("CurrentVersionOfEmailOffersHtmlContentHasNotYetBeenStagedForReviewInABrowser", resourceCulture);
            }
        }
        
        public static string CurrentViewWithColon {
            get {
                return ResourceManager.GetString("CurrentViewWithColon", resourceCulture);
            }
        }
        
        public static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        public static string CustomDateRange {
            get {
                return ResourceManager.GetString("CustomDateRange", resourceCulture);
            }
        }
        
        public static string CustomEncoding {
            get {
                return ResourceManager.GetString("CustomEncoding", resourceCulture);
            }
        }
        
        public static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        public static string CustomerDetailsWithParentheses {
            get {
                return ResourceManager.GetString("CustomerDetailsWithParentheses", resourceCulture);
            }
        }
        
        public static string CustomerView {
            get {
                return ResourceManager.GetString("CustomerView", resourceCulture);
            }
        }
        
        public static string CustomerViews {
            get {
                return ResourceManager.GetString("CustomerViews", resourceCulture);
            }
        }
        
        public static string CustomerViewSearch {
            get {
                return ResourceManager.GetString("CustomerViewSearch", resourceCulture);
            }
        }
        
        public static string CustomFormat {
            get {
                return ResourceManager.GetString("CustomFormat", resourceCulture);
            }
        }
        
        public static string CustomFormatToUseWhenGeneratingFilenames {
            get {
                return ResourceManager.GetString("CustomFormatToUseWhenGeneratingFilenames", resourceCulture);
            }
        }
        
        public static string CustomFormatWithColon {
            get {
                return ResourceManager.GetString("CustomFormatWithColon", resourceCulture);
            }
        }
        
        public static string CustomFunctionWithColon {
            get {
                return ResourceManager.GetString("CustomFunctionWithColon", resourceCulture);
            }
        }
        
        public static string CustomHeaderToInsertAtTopOfFile {
            get {
                return ResourceManager.GetString("CustomHeaderToInsertAtTopOfFile", resourceCulture);
            }
        }
        
        public static string CustomHeaderWithColon {
            get {
                return ResourceManager.GetString("CustomHeaderWithColon", resourceCulture);
            }
        }
        
        public static string CustomHTMLBased {
            get {
                return ResourceManager.GetString("CustomHTMLBased", resourceCulture);
            }
        }
        
        public static string CustomHtmlContentEditor {
            get {
                return ResourceManager.GetString("CustomHtmlContentEditor", resourceCulture);
            }
        }
        
        public static string CustomHtmlContentOptions {
            get {
                return ResourceManager.GetString("CustomHtmlContentOptions", resourceCulture);
            }
        }
        
        public static string CustomizeYourHomePage {
            get {
                return ResourceManager.GetString("CustomizeYourHomePage", resourceCulture);
            }
        }
        
        public static string CustomNewsFeed {
            get {
                return ResourceManager.GetString("CustomNewsFeed", resourceCulture);
            }
        }
        
        public static string CustomRegularExpression {
            get {
                return ResourceManager.GetString("CustomRegularExpression", resourceCulture);
            }
        }
        
        public static string CustomSQLExpression {
            get {
                return ResourceManager.GetString("CustomSQLExpression", resourceCulture);
            }
        }
        
        public static string CustomStateFlow {
            get {
                return ResourceManager.GetString("CustomStateFlow", resourceCulture);
            }
        }
        
        public static string CustomStateFlowWithColon {
            get {
                return ResourceManager.GetString("CustomStateFlowWithColon", resourceCulture);
            }
        }
        
        public static string CustomText {
            get {
                return ResourceManager.GetString("CustomText", resourceCulture);
            }
        }
        
        public static string CustomTextBased {
            get {
                return ResourceManager.GetString("CustomTextBased", resourceCulture);
            }
        }
        
        public static string CustomTextContentEditor {
            get {
                return ResourceManager.GetString("CustomTextContentEditor", resourceCulture);
            }
        }
        
        public static string CustomTitleWithColon {
            get {
                return ResourceManager.GetString("CustomTitleWithColon", resourceCulture);
            }
        }
        
        public static string CustomValueWithColon {
            get {
                return ResourceManager.GetString("CustomValueWithColon", resourceCulture);
            }
        }
        
        public static string CustomWithColon {
            get {
                return ResourceManager.GetString("CustomWithColon", resourceCulture);
            }
        }
        
        public static string Cut {
            get {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }
        
        public static string CutSpecial {
            get {
                return ResourceManager.GetString("CutSpecial", resourceCulture);
            }
        }
        
        public static string CutTheSelectionAndPutItOnTheClipboard {
            get {
                return ResourceManager.GetString("CutTheSelectionAndPutItOnTheClipboard", resourceCulture);
            }
        }
        
        public static string CutTheSelectionAndPutItOnTheClipboardConvertingAnyEmbeddedObjectsIntoTagsThatCanBePastedBackIntoContentWithoutLosingTheirReference {
            get {
                return ResourceManager.GetString("CutTheSelectionAndPutItOnTheClipboardConvertingAnyEmbeddedObjectsIntoTagsThatCan" +
                        "BePastedBackIntoContentWithoutLosingTheirReference", resourceCulture);
            }
        }
        
        public static string CyclicalPeriodAfterTestPhaseAfterWhichResultsDataWillBeReevaluatedToDetermineWhetherWinningListAssetHasChanged {
            get {
                return ResourceManager.GetString("CyclicalPeriodAfterTestPhaseAfterWhichResultsDataWillBeReevaluatedToDetermineWhet" +
                        "herWinningListAssetHasChanged", resourceCulture);
            }
        }
    }
}
