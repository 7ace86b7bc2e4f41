namespace PelneRex.Client.Globalization
{
    using System;


    public partial class Shared {
        
        public static string SlideToChangeWidthOfCodeAndDimensionColumnsBelow {
            get {
                return ResourceManager.GetString("SlideToChangeWidthOfCodeAndDimensionColumnsBelow", resourceCulture);
            }
        }
        
        public static string SlideToChangeWidthOfColumnsBelow {
            get {
                return ResourceManager.GetString("SlideToChangeWidthOfColumnsBelow", resourceCulture);
            }
        }
        
        public static string SlotDefinition {
            get {
                return ResourceManager.GetString("SlotDefinition", resourceCulture);
            }
        }
        
        public static string SlotLookupTable {
            get {
                return ResourceManager.GetString("SlotLookupTable", resourceCulture);
            }
        }
        
        public static string SlotLookupTableNameWithColon {
            get {
                return ResourceManager.GetString("SlotLookupTableNameWithColon", resourceCulture);
            }
        }
        
        public static string SlotMessages {
            get {
                return ResourceManager.GetString("SlotMessages", resourceCulture);
            }
        }
        
        public static string SlotMessagesConfiguredWithFormat {
            get {
                return ResourceManager.GetString("SlotMessagesConfiguredWithFormat", resourceCulture);
            }
        }
        
        public static string SlotName {
            get {
                return ResourceManager.GetString("SlotName", resourceCulture);
            }
        }
        
        public static string Slots {
            get {
                return ResourceManager.GetString("Slots", resourceCulture);
            }
        }
        
        public static string SlotValue {
            get {
                return ResourceManager.GetString("SlotValue", resourceCulture);
            }
        }
        
        public static string Small {
            get {
                return ResourceManager.GetString("Small", resourceCulture);
            }
        }
        
        public static string Sms {
            get {
                return ResourceManager.GetString("Sms", resourceCulture);
            }
        }
        
        public static string SmsContent {
            get {
                return ResourceManager.GetString("SmsContent", resourceCulture);
            }
        }
        
        public static string SmsDetails {
            get {
                return ResourceManager.GetString("SmsDetails", resourceCulture);
            }
        }
        
        public static string SMSOverride {
            get {
                return ResourceManager.GetString("SMSOverride", resourceCulture);
            }
        }
        
        public static string SmsPreview {
            get {
                return ResourceManager.GetString("SmsPreview", resourceCulture);
            }
        }
        
        public static string SmsTemplate {
            get {
                return ResourceManager.GetString("SmsTemplate", resourceCulture);
            }
        }
        
        public static string SMTPServerNameWithColon {
            get {
                return ResourceManager.GetString("SMTPServerNameWithColon", resourceCulture);
            }
        }
        
        public static string SMTPServerPortNumberWithColon {
            get {
                return ResourceManager.GetString("SMTPServerPortNumberWithColon", resourceCulture);
            }
        }
        
        public static string Snapshot {
            get {
                return ResourceManager.GetString("Snapshot", resourceCulture);
            }
        }
        
        public static string SnapshotsOfThisAudienceWillBeTakenAccordingToFollowingScheduleWithColon {
            get {
                return ResourceManager.GetString("SnapshotsOfThisAudienceWillBeTakenAccordingToFollowingScheduleWithColon", resourceCulture);
            }
        }
        
        public static string SnapshotTableName {
            get {
                return ResourceManager.GetString("SnapshotTableName", resourceCulture);
            }
        }
        
        public static string SnapshotTableNameWithColon {
            get {
                return ResourceManager.GetString("SnapshotTableNameWithColon", resourceCulture);
            }
        }
        
        public static string SnapshotWithFormat {
            get {
                return ResourceManager.GetString("SnapshotWithFormat", resourceCulture);
            }
        }
        
        public static string SoapWebService {
            get {
                return ResourceManager.GetString("SoapWebService", resourceCulture);
            }
        }
        
        public static string Sortable {
            get {
                return ResourceManager.GetString("Sortable", resourceCulture);
            }
        }
        
        public static string SortAscendingUsingWithColon {
            get {
                return ResourceManager.GetString("SortAscendingUsingWithColon", resourceCulture);
            }
        }
        
        public static string SortDescendingUsingWithColon {
            get {
                return ResourceManager.GetString("SortDescendingUsingWithColon", resourceCulture);
            }
        }
        
        public static string SortDirection {
            get {
                return ResourceManager.GetString("SortDirection", resourceCulture);
            }
        }
        
        public static string SortWithColon {
            get {
                return ResourceManager.GetString("SortWithColon", resourceCulture);
            }
        }
        
        public static string SourceDatabase {
            get {
                return ResourceManager.GetString("SourceDatabase", resourceCulture);
            }
        }
        
        public static string SourceDatabaseWithColon {
            get {
                return ResourceManager.GetString("SourceDatabaseWithColon", resourceCulture);
            }
        }
        
        public static string SourceFolderWithColon {
            get {
                return ResourceManager.GetString("SourceFolderWithColon", resourceCulture);
            }
        }
        
        public static string SourceTableWithColon {
            get {
                return ResourceManager.GetString("SourceTableWithColon", resourceCulture);
            }
        }
        
        public static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        public static string SpaceLowerCase {
            get {
                return ResourceManager.GetString("SpaceLowerCase", resourceCulture);
            }
        }
        
        public static string Spaces {
            get {
                return ResourceManager.GetString("Spaces", resourceCulture);
            }
        }
        
        public static string SpacesWithParenthesis {
            get {
                return ResourceManager.GetString("SpacesWithParenthesis", resourceCulture);
            }
        }
        
        public static string SpaceWithParenthesis {
            get {
                return ResourceManager.GetString("SpaceWithParenthesis", resourceCulture);
            }
        }
        
        public static string SpamCheckResults {
            get {
                return ResourceManager.GetString("SpamCheckResults", resourceCulture);
            }
        }
        
        public static string SpamCheckResultsHaveBeenCopiedToClipboard {
            get {
                return ResourceManager.GetString("SpamCheckResultsHaveBeenCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string SpamScore {
            get {
                return ResourceManager.GetString("SpamScore", resourceCulture);
            }
        }
        
        public static string Span {
            get {
                return ResourceManager.GetString("Span", resourceCulture);
            }
        }
        
        public static string SpecificEmailAddressEs {
            get {
                return ResourceManager.GetString("SpecificEmailAddressEs", resourceCulture);
            }
        }
        
        public static string SpecificOutboundStatesFromListBelow {
            get {
                return ResourceManager.GetString("SpecificOutboundStatesFromListBelow", resourceCulture);
            }
        }
        
        public static string SpecificPhoneNumber {
            get {
                return ResourceManager.GetString("SpecificPhoneNumber", resourceCulture);
            }
        }
        
        public static string Specified {
            get {
                return ResourceManager.GetString("Specified", resourceCulture);
            }
        }
        
        public static string SpecifiedValues {
            get {
                return ResourceManager.GetString("SpecifiedValues", resourceCulture);
            }
        }
        
        public static string specifiedWithBrackets {
            get {
                return ResourceManager.GetString("specifiedWithBrackets", resourceCulture);
            }
        }
        
        public static string SpecifiesFormatOfExportPath {
            get {
                return ResourceManager.GetString("SpecifiesFormatOfExportPath", resourceCulture);
            }
        }
        
        public static string SpecifiesFormatOfExportPath2 {
            get {
                return ResourceManager.GetString("SpecifiesFormatOfExportPath2", resourceCulture);
            }
        }
        
        public static string SpecifiesHowToSelectTransactionToTargetWhenMoreThanOneTransactionQualifies {
            get {
                return ResourceManager.GetString("SpecifiesHowToSelectTransactionToTargetWhenMoreThanOneTransactionQualifies", resourceCulture);
            }
        }
        
        public static string SpecifiesIconThatIsUsedToRepresentThisChannel {
            get {
                return ResourceManager.GetString("SpecifiesIconThatIsUsedToRepresentThisChannel", resourceCulture);
            }
        }
        
        public static string SpecifiesIfAndWhenAuditExportFilesAndGenerated {
            get {
                return ResourceManager.GetString("SpecifiesIfAndWhenAuditExportFilesAndGenerated", resourceCulture);
            }
        }
        
        public static string SpecifiesNumberOfRowsToBeOutputInAnExportSampleFileWhenUsingThisExportTemplate {
            get {
                return ResourceManager.GetString("SpecifiesNumberOfRowsToBeOutputInAnExportSampleFileWhenUsingThisExportTemplate", resourceCulture);
            }
        }
        
        public static string SpecifiesTheTypeOfIconToUseWhenThisChannelIsUsedWithinAnActivityInTheInteraction {
            get {
                return ResourceManager.GetString("SpecifiesTheTypeOfIconToUseWhenThisChannelIsUsedWithinAnActivityInTheInteraction", resourceCulture);
            }
        }
        
        public static string SpecifiesTheTypeOfIconToUseWhenThisChannelIsUsedWithinAnActivityInTheInteractionDesigner {
            get {
                return ResourceManager.GetString("SpecifiesTheTypeOfIconToUseWhenThisChannelIsUsedWithinAnActivityInTheInteractionDesigner", resourceCulture);
            }
        }
        
        public static string SpecifiesTypeOfFileExportLocationToUse {
            get {
                return ResourceManager.GetString("SpecifiesTypeOfFileExportLocationToUse", resourceCulture);
            }
        }
        
        public static string SpecifiesTypeOfFileExportLocationToUseForBackfillFiles {
            get {
                return ResourceManager.GetString("SpecifiesTypeOfFileExportLocationToUseForBackfillFiles", resourceCulture);
            }
        }
        
        public static string SpecifiesTypeOfIconToUseWhenThisChannelIsUsedWithinAnActivityInInteractionAndEngagementGroupDesigners {
            get {
                return ResourceManager.GetString("SpecifiesTypeOfIconToUseWhenThisChannelIsUsedWithinAnActivityInInteractionAndEngagementGroupDesigners", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherApprovalsAreEnabledForThisFileType {
            get {
                return ResourceManager.GetString("SpecifiesWhetherApprovalsAreEnabledForThisFileType", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherContactRulesAreToBeIncluded {
            get {
                return ResourceManager.GetString("SpecifiesWhetherContactRulesAreToBeIncluded", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisAudienceDefinitionIsToBeUsedToSupportQueueListeners {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisAudienceDefinitionIsToBeUsedToSupportQueueListeners", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisChannelIsDefaultUsedForThisDeliveryMethod {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisChannelIsDefaultUsedForThisDeliveryMethod", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisCustomerViewIsDefaultToShow {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisCustomerViewIsDefaultToShow", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisDefinitionIsTheDefault {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisDefinitionIsTheDefault", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisDocDBOHDefinitionIsToBeUsedToSupportQueueListeners {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisDocDBOHDefinitionIsToBeUsedToSupportQueueListeners", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisIsADefaultAudienceDefinition {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisIsADefaultAudienceDefinition", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisIsTheDefaultDocumentDatabaseOfferHistoryDefinition {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisIsTheDefaultDocumentDatabaseOfferHistoryDefinition", resourceCulture);
            }
        }
        
        public static string SpecifiesWhetherThisIsTheDefaultResolutionLevel {
            get {
                return ResourceManager.GetString("SpecifiesWhetherThisIsTheDefaultResolutionLevel", resourceCulture);
            }
        }
        
        public static string SpecifyADifferentWebPageURLToLinkThisFileTo {
            get {
                return ResourceManager.GetString("SpecifyADifferentWebPageURLToLinkThisFileTo", resourceCulture);
            }
        }
        
        public static string SpecifyADifferentWikiPageToLinkThisFileTo {
            get {
                return ResourceManager.GetString("SpecifyADifferentWikiPageToLinkThisFileTo", resourceCulture);
            }
        }
        
        public static string SpecifyANameAndDescriptionChooseASelectionRuleAndClickFinishToGenerateNewFlagAttribute {
            get {
                return ResourceManager.GetString("SpecifyANameAndDescriptionChooseASelectionRuleAndClickFinishToGenerateNewFlagAttribute", resourceCulture);
            }
        }
        
        public static string SpecifyANameAndDescriptionChooseASelectionRuleAndClickFinishToModifyThisFlagAttribute {
            get {
                return ResourceManager.GetString("SpecifyANameAndDescriptionChooseASelectionRuleAndClickFinishToModifyThisFlagAttribute", resourceCulture);
            }
        }
        
        public static string SpecifyBccDetailsUsingAttributes {
            get {
                return ResourceManager.GetString("SpecifyBccDetailsUsingAttributes", resourceCulture);
            }
        }
        
        public static string SpecifyBccDetailsUsingText {
            get {
                return ResourceManager.GetString("SpecifyBccDetailsUsingText", resourceCulture);
            }
        }
        
        public static string SpecifyDatabaseToRefreshJoinsWithColon {
            get {
                return ResourceManager.GetString("SpecifyDatabaseToRefreshJoinsWithColon", resourceCulture);
            }
        }
        
        public static string SpecifyDiscreteBandValues {
            get {
                return ResourceManager.GetString("SpecifyDiscreteBandValues", resourceCulture);
            }
        }
        
        public static string SpecifyEmailsSubjectLine {
            get {
                return ResourceManager.GetString("SpecifyEmailsSubjectLine", resourceCulture);
            }
        }
        
        public static string SpecifyExactImageSize {
            get {
                return ResourceManager.GetString("SpecifyExactImageSize", resourceCulture);
            }
        }
        
        public static string SpecifyInitialUniverseWithColon {
            get {
                return ResourceManager.GetString("SpecifyInitialUniverseWithColon", resourceCulture);
            }
        }
        
        public static string SpecifyListOfContactsToReSubscribeToThisChannelWithColon {
            get {
                return ResourceManager.GetString("SpecifyListOfContactsToReSubscribeToThisChannelWithColon", resourceCulture);
            }
        }
        
        public static string SpecifyLocationToWhichToPublishThisLandingPageAndClickPublishPageToContinue {
            get {
                return ResourceManager.GetString("SpecifyLocationToWhichToPublishThisLandingPageAndClickPublishPageToContinue", resourceCulture);
            }
        }
        
        public static string SpecifyLocationToWhichToPublishThisWebOfferAndClickPublish {
            get {
                return ResourceManager.GetString("SpecifyLocationToWhichToPublishThisWebOfferAndClickPublish", resourceCulture);
            }
        }
        
        public static string SpecifyModeInWhichEngagementActivitiesWillBeActivated {
            get {
                return ResourceManager.GetString("SpecifyModeInWhichEngagementActivitiesWillBeActivated", resourceCulture);
            }
        }
        
        public static string SpecifyModeInWhichWorkflowsWillBeActivated {
            get {
                return ResourceManager.GetString("SpecifyModeInWhichWorkflowsWillBeActivated", resourceCulture);
            }
        }
        
        public static string SpecifySenderDetailsUsingAttributes {
            get {
                return ResourceManager.GetString("SpecifySenderDetailsUsingAttributes", resourceCulture);
            }
        }
        
        public static string SpecifySenderDetailsUsingText {
            get {
                return ResourceManager.GetString("SpecifySenderDetailsUsingText", resourceCulture);
            }
        }
        
        public static string SpecifySendersEmailAddress {
            get {
                return ResourceManager.GetString("SpecifySendersEmailAddress", resourceCulture);
            }
        }
        
        public static string SpecifySendersName {
            get {
                return ResourceManager.GetString("SpecifySendersName", resourceCulture);
            }
        }
        
        public static string SpecifyValues {
            get {
                return ResourceManager.GetString("SpecifyValues", resourceCulture);
            }
        }
        
        public static string SpecifyWebPage {
            get {
                return ResourceManager.GetString("SpecifyWebPage", resourceCulture);
            }
        }
        
        public static string SpellCheck {
            get {
                return ResourceManager.GetString("SpellCheck", resourceCulture);
            }
        }
        
        public static string SplineArea {
            get {
                return ResourceManager.GetString("SplineArea", resourceCulture);
            }
        }
        
        public static string Split {
            get {
                return ResourceManager.GetString("Split", resourceCulture);
            }
        }
        
        public static string SplitBlock {
            get {
                return ResourceManager.GetString("SplitBlock", resourceCulture);
            }
        }
        
        public static string SQLAudience {
            get {
                return ResourceManager.GetString("SQLAudience", resourceCulture);
            }
        }
        
        public static string SQLCMDExePathWithColon {
            get {
                return ResourceManager.GetString("SQLCMDExePathWithColon", resourceCulture);
            }
        }
        
        public static string SqlDatabaseDefinitions {
            get {
                return ResourceManager.GetString("SqlDatabaseDefinitions", resourceCulture);
            }
        }
        
        public static string SqlExpression {
            get {
                return ResourceManager.GetString("SqlExpression", resourceCulture);
            }
        }
        
        public static string SqlExpressionAttribute {
            get {
                return ResourceManager.GetString("SqlExpressionAttribute", resourceCulture);
            }
        }
        
        public static string SqlIsInvalidChangeExpressionAndReTest {
            get {
                return ResourceManager.GetString("SqlIsInvalidChangeExpressionAndReTest", resourceCulture);
            }
        }
        
        public static string SqlIsValid {
            get {
                return ResourceManager.GetString("SqlIsValid", resourceCulture);
            }
        }
        
        public static string SQLPreview {
            get {
                return ResourceManager.GetString("SQLPreview", resourceCulture);
            }
        }
        
        public static string SQLPrimaryDatabaseWithSQLNoSQLAuxiliaryDatabases {
            get {
                return ResourceManager.GetString("SQLPrimaryDatabaseWithSQLNoSQLAuxiliaryDatabases", resourceCulture);
            }
        }
        
        public static string SqlQuery {
            get {
                return ResourceManager.GetString("SqlQuery", resourceCulture);
            }
        }
        
        public static string SqlQueryRaw {
            get {
                return ResourceManager.GetString("SqlQueryRaw", resourceCulture);
            }
        }
        
        public static string SQLSelectionRule {
            get {
                return ResourceManager.GetString("SQLSelectionRule", resourceCulture);
            }
        }
        
        public static string SQLSelectionRuleBasic {
            get {
                return ResourceManager.GetString("SQLSelectionRuleBasic", resourceCulture);
            }
        }
        
        public static string SQLSelectionRuleStandard {
            get {
                return ResourceManager.GetString("SQLSelectionRuleStandard", resourceCulture);
            }
        }
        
        public static string SQLServerDataFolderWithColon {
            get {
                return ResourceManager.GetString("SQLServerDataFolderWithColon", resourceCulture);
            }
        }
        
        public static string SqlServerReportingServices {
            get {
                return ResourceManager.GetString("SqlServerReportingServices", resourceCulture);
            }
        }
        
        public static string SqlTrace {
            get {
                return ResourceManager.GetString("SqlTrace", resourceCulture);
            }
        }
        
        public static string SqlTraceLog {
            get {
                return ResourceManager.GetString("SqlTraceLog", resourceCulture);
            }
        }
        
        public static string SqlTraceLogCopiedToClipboard {
            get {
                return ResourceManager.GetString("SqlTraceLogCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string SqlTraceLogExportedSuccessfully {
            get {
                return ResourceManager.GetString("SqlTraceLogExportedSuccessfully", resourceCulture);
            }
        }
        
        public static string SqlTraceLogSearchOptions {
            get {
                return ResourceManager.GetString("SqlTraceLogSearchOptions", resourceCulture);
            }
        }
        
        public static string Square {
            get {
                return ResourceManager.GetString("Square", resourceCulture);
            }
        }
        
        public static string SSLRequiredWithColon {
            get {
                return ResourceManager.GetString("SSLRequiredWithColon", resourceCulture);
            }
        }
        
        public static string Ssrs {
            get {
                return ResourceManager.GetString("Ssrs", resourceCulture);
            }
        }
        
        public static string StageContentWithColon {
            get {
                return ResourceManager.GetString("StageContentWithColon", resourceCulture);
            }
        }
        
        public static string StageEmailContentCanceled {
            get {
                return ResourceManager.GetString("StageEmailContentCanceled", resourceCulture);
            }
        }
        
        public static string StageEmailContentForReview {
            get {
                return ResourceManager.GetString("StageEmailContentForReview", resourceCulture);
            }
        }
        
        public static string StageEmailContentForWithFormat {
            get {
                return ResourceManager.GetString("StageEmailContentForWithFormat", resourceCulture);
            }
        }
        
        public static string StageHtmlEmailContentForReviewAndViewPreviouslyStagedContent {
            get {
                return ResourceManager.GetString("StageHtmlEmailContentForReviewAndViewPreviouslyStagedContent", resourceCulture);
            }
        }
        
        public static string StagesHtmlContentOfThisEmailOfferForReview {
            get {
                return ResourceManager.GetString("StagesHtmlContentOfThisEmailOfferForReview", resourceCulture);
            }
        }
        
        public static string StagesHtmlEmailContentForWithFormat {
            get {
                return ResourceManager.GetString("StagesHtmlEmailContentForWithFormat", resourceCulture);
            }
        }
        
        public static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        public static string StandardUrlOnly {
            get {
                return ResourceManager.GetString("StandardUrlOnly", resourceCulture);
            }
        }
        
        public static string Star {
            get {
                return ResourceManager.GetString("Star", resourceCulture);
            }
        }
        
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        public static string StartABulletedList {
            get {
                return ResourceManager.GetString("StartABulletedList", resourceCulture);
            }
        }
        
        public static string StartANumberedList {
            get {
                return ResourceManager.GetString("StartANumberedList", resourceCulture);
            }
        }
        
        public static string StartAtWithColon {
            get {
                return ResourceManager.GetString("StartAtWithColon", resourceCulture);
            }
        }
        
        public static string StartBuildingANewWorkflow {
            get {
                return ResourceManager.GetString("StartBuildingANewWorkflow", resourceCulture);
            }
        }
        
        public static string StartBuildingYourNewHomePageRecommendedOption {
            get {
                return ResourceManager.GetString("StartBuildingYourNewHomePageRecommendedOption", resourceCulture);
            }
        }
        
        public static string StartConfiguringTheServer {
            get {
                return ResourceManager.GetString("StartConfiguringTheServer", resourceCulture);
            }
        }
        
        public static string StartCopy {
            get {
                return ResourceManager.GetString("StartCopy", resourceCulture);
            }
        }
        
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        public static string StartDateEnteredIsNotValidAndPreviousValueHasBeenUsed {
            get {
                return ResourceManager.GetString("StartDateEnteredIsNotValidAndPreviousValueHasBeenUsed", resourceCulture);
            }
        }
        
        public static string StartDateWithColon {
            get {
                return ResourceManager.GetString("StartDateWithColon", resourceCulture);
            }
        }
        
        public static string Started {
            get {
                return ResourceManager.GetString("Started", resourceCulture);
            }
        }
        
        public static string StartedWithColon {
            get {
                return ResourceManager.GetString("StartedWithColon", resourceCulture);
            }
        }
        
        public static string StartImport {
            get {
                return ResourceManager.GetString("StartImport", resourceCulture);
            }
        }
        
        public static string StartImportingDigitalAssets {
            get {
                return ResourceManager.GetString("StartImportingDigitalAssets", resourceCulture);
            }
        }
        
        public static string StartingFileUpload {
            get {
                return ResourceManager.GetString("StartingFileUpload", resourceCulture);
            }
        }
        
        public static string StartingNewAcquisition {
            get {
                return ResourceManager.GetString("StartingNewAcquisition", resourceCulture);
            }
        }
        
        public static string StartJobToRefreshJoinsInSelectedDatabase {
            get {
                return ResourceManager.GetString("StartJobToRefreshJoinsInSelectedDatabase", resourceCulture);
            }
        }
        
        public static string StartLoadingValues {
            get {
                return ResourceManager.GetString("StartLoadingValues", resourceCulture);
            }
        }
        
        public static string StartNewTest {
            get {
                return ResourceManager.GetString("StartNewTest", resourceCulture);
            }
        }
        
        public static string StartPosition {
            get {
                return ResourceManager.GetString("StartPosition", resourceCulture);
            }
        }
        
        public static string StartSearch {
            get {
                return ResourceManager.GetString("StartSearch", resourceCulture);
            }
        }
        
        public static string StartSearchingForRecordsUsingSearchCriteria {
            get {
                return ResourceManager.GetString("StartSearchingForRecordsUsingSearchCriteria", resourceCulture);
            }
        }
        
        public static string StartsImmediatelyUponPlaying {
            get {
                return ResourceManager.GetString("StartsImmediatelyUponPlaying", resourceCulture);
            }
        }
        
        public static string StartsWith {
            get {
                return ResourceManager.GetString("StartsWith", resourceCulture);
            }
        }
        
        public static string StartsWithLowerCase {
            get {
                return ResourceManager.GetString("StartsWithLowerCase", resourceCulture);
            }
        }
        
        public static string StartThisWorkflowAt {
            get {
                return ResourceManager.GetString("StartThisWorkflowAt", resourceCulture);
            }
        }
        
        public static string StartTypingToSearch {
            get {
                return ResourceManager.GetString("StartTypingToSearch", resourceCulture);
            }
        }
        
        public static string StartUpload {
            get {
                return ResourceManager.GetString("StartUpload", resourceCulture);
            }
        }
        
        public static string StartWhen {
            get {
                return ResourceManager.GetString("StartWhen", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyAudience {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyAudience", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyCellList {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyCellList", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyDigitalAsset {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyDigitalAsset", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyExportTemplate {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyExportTemplate", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyInteraction {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyInteraction", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyModelProject {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyModelProject", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptyOffer {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptyOffer", resourceCulture);
            }
        }
        
        public static string StartWorkingOnANewEmptySubscriptionGroup {
            get {
                return ResourceManager.GetString("StartWorkingOnANewEmptySubscriptionGroup", resourceCulture);
            }
        }
        
        public static string StartWorkingOnNewEmptyWikiPage {
            get {
                return ResourceManager.GetString("StartWorkingOnNewEmptyWikiPage", resourceCulture);
            }
        }
        
        public static string StartWorkingOnNewEmptyDashboard {
            get {
                return ResourceManager.GetString("StartWorkingOnNewEmptyDashboard", resourceCulture);
            }
        }
        
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        public static string StateCount {
            get {
                return ResourceManager.GetString("StateCount", resourceCulture);
            }
        }
        
        public static string StateDetailWithColon {
            get {
                return ResourceManager.GetString("StateDetailWithColon", resourceCulture);
            }
        }
        
        public static string StateFilter {
            get {
                return ResourceManager.GetString("StateFilter", resourceCulture);
            }
        }
        
        public static string StateFlow {
            get {
                return ResourceManager.GetString("StateFlow", resourceCulture);
            }
        }
        
        public static string StateFlows {
            get {
                return ResourceManager.GetString("StateFlows", resourceCulture);
            }
        }
        
        public static string StatementsWithinSelectionRuleThatHelpIdentifySegmentE {
            get {
                return ResourceManager.GetString("StatementsWithinSelectionRuleThatHelpIdentifySegmentE", resourceCulture);
            }
        }
        
        public static string StateNameWithColon {
            get {
                return ResourceManager.GetString("StateNameWithColon", resourceCulture);
            }
        }
        
        public static string StateResults {
            get {
                return ResourceManager.GetString("StateResults", resourceCulture);
            }
        }
        
        public static string States {
            get {
                return ResourceManager.GetString("States", resourceCulture);
            }
        }
        
        public static string StatesBeingCharted {
            get {
                return ResourceManager.GetString("StatesBeingCharted", resourceCulture);
            }
        }
        
        public static string StatesLowerCase {
            get {
                return ResourceManager.GetString("StatesLowerCase", resourceCulture);
            }
        }
        
        public static string StatesWithFormat {
            get {
                return ResourceManager.GetString("StatesWithFormat", resourceCulture);
            }
        }
        
        public static string StaticHtml {
            get {
                return ResourceManager.GetString("StaticHtml", resourceCulture);
            }
        }
        
        public static string StaticHtmlWithColon {
            get {
                return ResourceManager.GetString("StaticHtmlWithColon", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusCannotBeShownAsInteractionContainsMoreThanOneWorkflow {
            get {
                return ResourceManager.GetString("StatusCannotBeShownAsInteractionContainsMoreThanOneWorkflow", resourceCulture);
            }
        }
        
        public static string StatusCannotBeShownAsInteractionContainsNoWorkflows {
            get {
                return ResourceManager.GetString("StatusCannotBeShownAsInteractionContainsNoWorkflows", resourceCulture);
            }
        }
        
        public static string StatusHasRefreshedHoverOverTriggerAgainToRetrieveLatestFireTimes {
            get {
                return ResourceManager.GetString("StatusHasRefreshedHoverOverTriggerAgainToRetrieveLatestFireTimes", resourceCulture);
            }
        }
        
        public static string StatusOfLastAudienceSnapshotExecuted {
            get {
                return ResourceManager.GetString("StatusOfLastAudienceSnapshotExecuted", resourceCulture);
            }
        }
        
        public static string StatusOfMostRecentWorkflowToRun {
            get {
                return ResourceManager.GetString("StatusOfMostRecentWorkflowToRun", resourceCulture);
            }
        }
        
        public static string StatusSummary {
            get {
                return ResourceManager.GetString("StatusSummary", resourceCulture);
            }
        }
        
        public static string StatusWithColon {
            get {
                return ResourceManager.GetString("StatusWithColon", resourceCulture);
            }
        }
        
        public static string StepIntoSpring {
            get {
                return ResourceManager.GetString("StepIntoSpring", resourceCulture);
            }
        }
        
        public static string StickyContentTimeoutWithColon {
            get {
                return ResourceManager.GetString("StickyContentTimeoutWithColon", resourceCulture);
            }
        }
        
        public static string StickyContentWithColon {
            get {
                return ResourceManager.GetString("StickyContentWithColon", resourceCulture);
            }
        }
        
        public static string StickyPermanent {
            get {
                return ResourceManager.GetString("StickyPermanent", resourceCulture);
            }
        }
        
        public static string StickyWithTimeout {
            get {
                return ResourceManager.GetString("StickyWithTimeout", resourceCulture);
            }
        }
    }
}
