namespace PelneRex.Client.Globalization {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        public static string DecisionRuleLowercase {
            get {
                return ResourceManager.GetString("DecisionRuleLowercase", resourceCulture);
            }
        }
        
        public static string DecisionRules {
            get {
                return ResourceManager.GetString("DecisionRules", resourceCulture);
            }
        }
        
        public static string DecisionScorecard {
            get {
                return ResourceManager.GetString("DecisionScorecard", resourceCulture);
            }
        }
        
        public static string DecisionWithColon {
            get {
                return ResourceManager.GetString("DecisionWithColon", resourceCulture);
            }
        }
        
        public static string Decompressed0Of1BytesWithWithFormat {
            get {
                return ResourceManager.GetString("Decompressed0Of1BytesWithWithFormat", resourceCulture);
            }
        }
        
        public static string DecompressingFileOnServer {
            get {
                return ResourceManager.GetString("DecompressingFileOnServer", resourceCulture);
            }
        }
        
        public static string DecreaseIndent {
            get {
                return ResourceManager.GetString("DecreaseIndent", resourceCulture);
            }
        }
        
        public static string DecreaseTheFontSize {
            get {
                return ResourceManager.GetString("DecreaseTheFontSize", resourceCulture);
            }
        }
        
        public static string DecreaseTheIndentLevelOfTheParagraph {
            get {
                return ResourceManager.GetString("DecreaseTheIndentLevelOfTheParagraph", resourceCulture);
            }
        }
        
        public static string DeduplicateAfterFilteringWithColon {
            get {
                return ResourceManager.GetString("DeduplicateAfterFilteringWithColon", resourceCulture);
            }
        }
        
        public static string DeduplicationBehaviorWithColon {
            get {
                return ResourceManager.GetString("DeduplicationBehaviorWithColon", resourceCulture);
            }
        }
        
        public static string DeduplicationLevelWithColon {
            get {
                return ResourceManager.GetString("DeduplicationLevelWithColon", resourceCulture);
            }
        }
        
        public static string DeduplicationWithColon {
            get {
                return ResourceManager.GetString("DeduplicationWithColon", resourceCulture);
            }
        }
        
        public static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        public static string DefaultAudienceDefinitionWithColon {
            get {
                return ResourceManager.GetString("DefaultAudienceDefinitionWithColon", resourceCulture);
            }
        }
        
        public static string DefaultBandName {
            get {
                return ResourceManager.GetString("DefaultBandName", resourceCulture);
            }
        }
        
        public static string DefaultBandNameWithColon {
            get {
                return ResourceManager.GetString("DefaultBandNameWithColon", resourceCulture);
            }
        }
        
        public static string DefaultCacheProviderWithColon {
            get {
                return ResourceManager.GetString("DefaultCacheProviderWithColon", resourceCulture);
            }
        }
        
        public static string DefaultCellCodeWithColon {
            get {
                return ResourceManager.GetString("DefaultCellCodeWithColon", resourceCulture);
            }
        }
        
        public static string DefaultCellMetadataWithColon {
            get {
                return ResourceManager.GetString("DefaultCellMetadataWithColon", resourceCulture);
            }
        }
        
        public static string DefaultChannelWithColon {
            get {
                return ResourceManager.GetString("DefaultChannelWithColon", resourceCulture);
            }
        }
        
        public static string DefaultContent {
            get {
                return ResourceManager.GetString("DefaultContent", resourceCulture);
            }
        }
        
        public static string DefaultContentLocation {
            get {
                return ResourceManager.GetString("DefaultContentLocation", resourceCulture);
            }
        }
        
        public static string DefaultContentLocationWithColon {
            get {
                return ResourceManager.GetString("DefaultContentLocationWithColon", resourceCulture);
            }
        }
        
        public static string DefaultDashboardWithColon {
            get {
                return ResourceManager.GetString("DefaultDashboardWithColon", resourceCulture);
            }
        }
        
        public static string DefaultDefinition {
            get {
                return ResourceManager.GetString("DefaultDefinition", resourceCulture);
            }
        }
        
        public static string DefaultDocDBOfferHistoryDefinition {
            get {
                return ResourceManager.GetString("DefaultDocDBOfferHistoryDefinition", resourceCulture);
            }
        }
        
        public static string DefaultEmailOfferReviewLocationWithColon {
            get {
                return ResourceManager.GetString("DefaultEmailOfferReviewLocationWithColon", resourceCulture);
            }
        }
        
        public static string DefaultExportLocationWithColon {
            get {
                return ResourceManager.GetString("DefaultExportLocationWithColon", resourceCulture);
            }
        }
        
        public static string DefaultFulfillmentOption {
            get {
                return ResourceManager.GetString("DefaultFulfillmentOption", resourceCulture);
            }
        }
        
        public static string DefaultHTMLTableBased {
            get {
                return ResourceManager.GetString("DefaultHTMLTableBased", resourceCulture);
            }
        }
        
        public static string DefaultHtmlTableOptions {
            get {
                return ResourceManager.GetString("DefaultHtmlTableOptions", resourceCulture);
            }
        }
        
        public static string DefaultInsightsDashboard {
            get {
                return ResourceManager.GetString("DefaultInsightsDashboard", resourceCulture);
            }
        }
        
        public static string DefaultLocation {
            get {
                return ResourceManager.GetString("DefaultLocation", resourceCulture);
            }
        }
        
        public static string DefaultMetadata {
            get {
                return ResourceManager.GetString("DefaultMetadata", resourceCulture);
            }
        }
        
        public static string DefaultMetricSwitch {
            get {
                return ResourceManager.GetString("DefaultMetricSwitch", resourceCulture);
            }
        }
        
        public static string DefaultOrganization {
            get {
                return ResourceManager.GetString("DefaultOrganization", resourceCulture);
            }
        }
        
        public static string DefaultResolutionLevelMustBeenConfiguredBeforeGeneratingAProjectStub {
            get {
                return ResourceManager.GetString("DefaultResolutionLevelMustBeenConfiguredBeforeGeneratingAProjectStub", resourceCulture);
            }
        }
        
        public static string DefaultResolutionLevelWithColon {
            get {
                return ResourceManager.GetString("DefaultResolutionLevelWithColon", resourceCulture);
            }
        }
        
        public static string DefaultResponseOptionalWithColon {
            get {
                return ResourceManager.GetString("DefaultResponseOptionalWithColon", resourceCulture);
            }
        }
        
        public static string DefaultschemaMustBeenConfiguredBeforeGeneratingAProjectStub {
            get {
                return ResourceManager.GetString("DefaultschemaMustBeenConfiguredBeforeGeneratingAProjectStub", resourceCulture);
            }
        }
        
        public static string DefaultSearchScopeWithColon {
            get {
                return ResourceManager.GetString("DefaultSearchScopeWithColon", resourceCulture);
            }
        }
        
        public static string DefaultStates {
            get {
                return ResourceManager.GetString("DefaultStates", resourceCulture);
            }
        }
        
        public static string DefaultStatesLowerCase {
            get {
                return ResourceManager.GetString("DefaultStatesLowerCase", resourceCulture);
            }
        }
        
        public static string DefaultTitleWithColon {
            get {
                return ResourceManager.GetString("DefaultTitleWithColon", resourceCulture);
            }
        }
        
        public static string DefaultValue {
            get {
                return ResourceManager.GetString("DefaultValue", resourceCulture);
            }
        }
        
        public static string DefaultValueCannotBeUsedToSortListOfSeedAttributes {
            get {
                return ResourceManager.GetString("DefaultValueCannotBeUsedToSortListOfSeedAttributes", resourceCulture);
            }
        }
        
        public static string DefaultValueWithColon {
            get {
                return ResourceManager.GetString("DefaultValueWithColon", resourceCulture);
            }
        }
        
        public static string DefaultViewWithColon {
            get {
                return ResourceManager.GetString("DefaultViewWithColon", resourceCulture);
            }
        }
        
        public static string DefaultWikiPageHasBeenSetToWithWithFormat {
            get {
                return ResourceManager.GetString("DefaultWikiPageHasBeenSetToWithWithFormat", resourceCulture);
            }
        }
        
        public static string DefaultWithColon {
            get {
                return ResourceManager.GetString("DefaultWithColon", resourceCulture);
            }
        }
        
        public static string DefineAdditionalGoalsWithColon {
            get {
                return ResourceManager.GetString("DefineAdditionalGoalsWithColon", resourceCulture);
            }
        }
        
        public static string DefineASlotForEachPositionInLandingPageWhereContentIsToBeServedViaADigitalAsset {
            get {
                return ResourceManager.GetString("DefineASlotForEachPositionInLandingPageWhereContentIsToBeServedViaADigitalAsset", resourceCulture);
            }
        }
        
        public static string DefineASlotForEachPositionInYourWebPageWhereContentIsToBeServedViaADigitalAsset {
            get {
                return ResourceManager.GetString("DefineASlotForEachPositionInYourWebPageWhereContentIsToBeServedViaADigitalAsset", resourceCulture);
            }
        }
        
        public static string DefineAttributeOrder {
            get {
                return ResourceManager.GetString("DefineAttributeOrder", resourceCulture);
            }
        }
        
        public static string DefineOrder {
            get {
                return ResourceManager.GetString("DefineOrder", resourceCulture);
            }
        }
        
        public static string DefineOrderOfAttributes {
            get {
                return ResourceManager.GetString("DefineOrderOfAttributes", resourceCulture);
            }
        }
        
        public static string DefineSamplingOrderAttributes {
            get {
                return ResourceManager.GetString("DefineSamplingOrderAttributes", resourceCulture);
            }
        }
        
        public static string DefinesAttributesAndFormatOfExportedData {
            get {
                return ResourceManager.GetString("DefinesAttributesAndFormatOfExportedData", resourceCulture);
            }
        }
        
        public static string DefinesBasisUponWhichSampleExportGenerated {
            get {
                return ResourceManager.GetString("DefinesBasisUponWhichSampleExportGenerated", resourceCulture);
            }
        }
        
        public static string DefinesCascadeBlocksMessageSlotsAndDatabaseTables {
            get {
                return ResourceManager.GetString("DefinesCascadeBlocksMessageSlotsAndDatabaseTables", resourceCulture);
            }
        }
        
        public static string DefinesCollectionsRepresentingEntitiesEGCustomersInAnSQLDatabase {
            get {
                return ResourceManager.GetString("DefinesCollectionsRepresentingEntitiesEGCustomersInAnSQLDatabase", resourceCulture);
            }
        }
        
        public static string DefinesCollectionsRepresentingEntitiesInDocumentDatabase {
            get {
                return ResourceManager.GetString("DefinesCollectionsRepresentingEntitiesInDocumentDatabase", resourceCulture);
            }
        }
        
        public static string DefinesCombinationsOfDatabaseTablesAndKeysForUseInSegmentation {
            get {
                return ResourceManager.GetString("DefinesCombinationsOfDatabaseTablesAndKeysForUseInSegmentation", resourceCulture);
            }
        }
        
        public static string DefinesDocumentDatabaseCollectionsInWhichOfferHistoryDataToBeWrittenAsWellAsMetadataAtSame {
            get {
                return ResourceManager.GetString("DefinesDocumentDatabaseCollectionsInWhichOfferHistoryDataToBeWrittenAsWellAsMetadataAtSame", resourceCulture);
            }
        }
        
        public static string DefinesFtpSitesToFacilitateTransferOfOutputFiles {
            get {
                return ResourceManager.GetString("DefinesFtpSitesToFacilitateTransferOfOutputFiles", resourceCulture);
            }
        }
        
        public static string DefinesHowAssetWillBePublishedAndAssociatedWithAGoal {
            get {
                return ResourceManager.GetString("DefinesHowAssetWillBePublishedAndAssociatedWithAGoal", resourceCulture);
            }
        }
        
        public static string DefinesHowDatesWillBeFormattedInOutput {
            get {
                return ResourceManager.GetString("DefinesHowDatesWillBeFormattedInOutput", resourceCulture);
            }
        }
        
        public static string DefinesHowDuplicateRecordsAreToBeHandled {
            get {
                return ResourceManager.GetString("DefinesHowDuplicateRecordsAreToBeHandled", resourceCulture);
            }
        }
        
        public static string DefinesHowOutputDataSorted {
            get {
                return ResourceManager.GetString("DefinesHowOutputDataSorted", resourceCulture);
            }
        }
        
        public static string DefinesHowTextIsEncodedInExportedFile {
            get {
                return ResourceManager.GetString("DefinesHowTextIsEncodedInExportedFile", resourceCulture);
            }
        }
        
        public static string DefinesJoinsBetweenDataWarehouseAndOptionallyAuxiliaryDatabaseTables {
            get {
                return ResourceManager.GetString("DefinesJoinsBetweenDataWarehouseAndOptionallyAuxiliaryDatabaseTables", resourceCulture);
            }
        }
        
        public static string DefinesKeyFacetsAndStructureOfOrganization {
            get {
                return ResourceManager.GetString("DefinesKeyFacetsAndStructureOfOrganization", resourceCulture);
            }
        }
        
        public static string DefinesKeyLevelAtWhichDataWillBeSelectedAtAudienceExecution {
            get {
                return ResourceManager.GetString("DefinesKeyLevelAtWhichDataWillBeSelectedAtAudienceExecution", resourceCulture);
            }
        }
        
        public static string DefinesKeyLevelAtWhichDataWillBeSelectedAtBlockExecution {
            get {
                return ResourceManager.GetString("DefinesKeyLevelAtWhichDataWillBeSelectedAtBlockExecution", resourceCulture);
            }
        }
        
        public static string DefinesListsOfCachedAttributesForUseInDatabaseRealtimeDecisions {
            get {
                return ResourceManager.GetString("DefinesListsOfCachedAttributesForUseInDatabaseRealtimeDecisions", resourceCulture);
            }
        }
        
        public static string DefinesMessageQueueingTechnologiesToBeUsedByNortalia {
            get {
                return ResourceManager.GetString("DefinesMessageQueueingTechnologiesToBeUsedByNortalia", resourceCulture);
            }
        }
        
        public static string DefinesMethodByWhichRelativeSuccessOfCompetingListAssetsToBeMeasured {
            get {
                return ResourceManager.GetString("DefinesMethodByWhichRelativeSuccessOfCompetingListAssetsToBeMeasured", resourceCulture);
            }
        }
        
        public static string DefinesOutputTablesWhereCellsWillBeCreatedAndMetadataAttributesTheySupport {
            get {
                return ResourceManager.GetString("DefinesOutputTablesWhereCellsWillBeCreatedAndMetadataAttributesTheySupport", resourceCulture);
            }
        }
        
        public static string DefinesRuleAndAttributesUsedDuringSamplePrioritization {
            get {
                return ResourceManager.GetString("DefinesRuleAndAttributesUsedDuringSamplePrioritization", resourceCulture);
            }
        }
        
        public static string DefinesSequencesOfCustomStatesToMeasureFulfillmentEfficacy {
            get {
                return ResourceManager.GetString("DefinesSequencesOfCustomStatesToMeasureFulfillmentEfficacy", resourceCulture);
            }
        }
        
        public static string DefinesStructureOfExportFileToBeGeneratedOnExecutionOfEngagementActivity {
            get {
                return ResourceManager.GetString("DefinesStructureOfExportFileToBeGeneratedOnExecutionOfEngagementActivity", resourceCulture);
            }
        }
        
        public static string DefinesStructureOfTranspromoDocument {
            get {
                return ResourceManager.GetString("DefinesStructureOfTranspromoDocument", resourceCulture);
            }
        }
        
        public static string DefinesTableFromAndKeyLevelAtWhichDataRetrievedDuringAudienceInstanceExecution {
            get {
                return ResourceManager.GetString("DefinesTableFromAndKeyLevelAtWhichDataRetrievedDuringAudienceInstanceExecution", resourceCulture);
            }
        }
        
        public static string DefinesTableFromAndKeyLevelAtWhichDataRetrievedWhenExportingData {
            get {
                return ResourceManager.GetString("DefinesTableFromAndKeyLevelAtWhichDataRetrievedWhenExportingData", resourceCulture);
            }
        }
        
        public static string DefinesTheDocumentDatabaseCollectionFromWhichAttributesSourcedAndDataToBeExtracted {
            get {
                return ResourceManager.GetString("DefinesTheDocumentDatabaseCollectionFromWhichAttributesSourcedAndDataToBeExtracted", resourceCulture);
            }
        }
        
        public static string DefinesTheNoSQLDatabaseDefinitionAtWhichDataWillBeSelectedAtAudienceExecution {
            get {
                return ResourceManager.GetString("DefinesTheNoSQLDatabaseDefinitionAtWhichDataWillBeSelectedAtAudienceExecution", resourceCulture);
            }
        }
        
        public static string DefinesTheTimeInMinutesAfterWhichAVisitorSVisitingAPreviouslyVisitedPageWillBeDeemedANewVisit {
            get {
                return ResourceManager.GetString("DefinesTheTimeInMinutesAfterWhichAVisitorSVisitingAPreviouslyVisitedPageWillBeDeemedANewVisit", resourceCulture);
            }
        }
        
        public static string DefinesViewsAvailableForUseWithinSingleCustomerViewReport {
            get {
                return ResourceManager.GetString("DefinesViewsAvailableForUseWithinSingleCustomerViewReport", resourceCulture);
            }
        }
        
        public static string DefinesWebSitesWhereFilesSuchAsLandingPagesCanBePublished {
            get {
                return ResourceManager.GetString("DefinesWebSitesWhereFilesSuchAsLandingPagesCanBePublished", resourceCulture);
            }
        }
        
        public static string DefinesWhereToDirectYourUserWhenTheyClickOrTapOnYourPushNotification {
            get {
                return ResourceManager.GetString("DefinesWhereToDirectYourUserWhenTheyClickOrTapOnYourPushNotification", resourceCulture);
            }
        }
        
        public static string DefinesWhetherACustomFormatWillBeUsedWhenGeneratingFilenames {
            get {
                return ResourceManager.GetString("DefinesWhetherACustomFormatWillBeUsedWhenGeneratingFilenames", resourceCulture);
            }
        }
        
        public static string DefinesWhetherExtractFilesAreCreatedWhenAnInteractionIsRunInTestMode {
            get {
                return ResourceManager.GetString("DefinesWhetherExtractFilesAreCreatedWhenAnInteractionIsRunInTestMode", resourceCulture);
            }
        }
        
        public static string DefinesWhetherNonPrintableCharactersToBeRemovedFromOutput {
            get {
                return ResourceManager.GetString("DefinesWhetherNonPrintableCharactersToBeRemovedFromOutput", resourceCulture);
            }
        }
        
        public static string DefinesWhetherThisExportTemplateIsToBeUsedForDocumentDatabases {
            get {
                return ResourceManager.GetString("DefinesWhetherThisExportTemplateIsToBeUsedForDocumentDatabases", resourceCulture);
            }
        }
        
        public static string DefinesWhetherToAddAnExtraCustomHeaderRowToTopOfFile {
            get {
                return ResourceManager.GetString("DefinesWhetherToAddAnExtraCustomHeaderRowToTopOfFile", resourceCulture);
            }
        }
        
        public static string DefinesWhetherToIncludeHeaderRowInOutput {
            get {
                return ResourceManager.GetString("DefinesWhetherToIncludeHeaderRowInOutput", resourceCulture);
            }
        }
        
        public static string DefinesWhetherToIncludeUniqueIdColumnInOutput {
            get {
                return ResourceManager.GetString("DefinesWhetherToIncludeUniqueIdColumnInOutput", resourceCulture);
            }
        }
        
        public static string DefinesWhetherToPersistSubmittedWebFormDataInAVisitorsProfile {
            get {
                return ResourceManager.GetString("DefinesWhetherToPersistSubmittedWebFormDataInAVisitorsProfile", resourceCulture);
            }
        }
        
        public static string DefinesWhetherToWrapAllOrJustStringFieldsInQuotes {
            get {
                return ResourceManager.GetString("DefinesWhetherToWrapAllOrJustStringFieldsInQuotes", resourceCulture);
            }
        }
        
        public static string DefinesWhetherToWrapFieldsInQuotesAtOutputAndTypeOfQuotesToUse {
            get {
                return ResourceManager.GetString("DefinesWhetherToWrapFieldsInQuotesAtOutputAndTypeOfQuotesToUse", resourceCulture);
            }
        }
        
        public static string Definition {
            get {
                return ResourceManager.GetString("Definition", resourceCulture);
            }
        }
        
        public static string Delay {
            get {
                return ResourceManager.GetString("Delay", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteColumn {
            get {
                return ResourceManager.GetString("DeleteColumn", resourceCulture);
            }
        }
        
        public static string DeleteCurrentPlanOrInteraction {
            get {
                return ResourceManager.GetString("DeleteCurrentPlanOrInteraction", resourceCulture);
            }
        }
        
        public static string DeleteCurrentWikiPage {
            get {
                return ResourceManager.GetString("DeleteCurrentWikiPage", resourceCulture);
            }
        }
        
        public static string DeletedBy {
            get {
                return ResourceManager.GetString("DeletedBy", resourceCulture);
            }
        }
        
        public static string DeletedWithFormat {
            get {
                return ResourceManager.GetString("DeletedWithFormat", resourceCulture);
            }
        }
        
        public static string DeleteItems {
            get {
                return ResourceManager.GetString("DeleteItems", resourceCulture);
            }
        }
        
        public static string DeleteRow {
            get {
                return ResourceManager.GetString("DeleteRow", resourceCulture);
            }
        }
        
        public static string DeletesAllStagedContentThatHasBeenProducedForThisEmailOffer {
            get {
                return ResourceManager.GetString("DeletesAllStagedContentThatHasBeenProducedForThisEmailOffer", resourceCulture);
            }
        }
        
        public static string DeletesAllStagedHtmlEmailContentForWithFormat {
            get {
                return ResourceManager.GetString("DeletesAllStagedHtmlEmailContentForWithFormat", resourceCulture);
            }
        }
        
        public static string DeleteSelectedAdapters {
            get {
                return ResourceManager.GetString("DeleteSelectedAdapters", resourceCulture);
            }
        }
        
        public static string DeleteSelectedAttributeList {
            get {
                return ResourceManager.GetString("DeleteSelectedAttributeList", resourceCulture);
            }
        }
        
        public static string DeleteSelectedAudienceDefinition {
            get {
                return ResourceManager.GetString("DeleteSelectedAudienceDefinition", resourceCulture);
            }
        }
        
        public static string DeleteSelectedAudienceSnapshots {
            get {
                return ResourceManager.GetString("DeleteSelectedAudienceSnapshots", resourceCulture);
            }
        }
        
        public static string DeleteSelectedCachedAttributeList {
            get {
                return ResourceManager.GetString("DeleteSelectedCachedAttributeList", resourceCulture);
            }
        }
        
        public static string DeleteSelectedCascadeRuleDefinitions {
            get {
                return ResourceManager.GetString("DeleteSelectedCascadeRuleDefinitions", resourceCulture);
            }
        }
        
        public static string DeleteSelectedChannels {
            get {
                return ResourceManager.GetString("DeleteSelectedChannels", resourceCulture);
            }
        }
        
        public static string DeleteSelectedCustomerView {
            get {
                return ResourceManager.GetString("DeleteSelectedCustomerView", resourceCulture);
            }
        }
        
        public static string DeleteSelectedDatabaseKeys {
            get {
                return ResourceManager.GetString("DeleteSelectedDatabaseKeys", resourceCulture);
            }
        }
        
        public static string DeleteSelectedDataProcessProject {
            get {
                return ResourceManager.GetString("DeleteSelectedDataProcessProject", resourceCulture);
            }
        }
        
        public static string DeleteSelectedDocumentDatabaseDefinitions {
            get {
                return ResourceManager.GetString("DeleteSelectedDocumentDatabaseDefinitions", resourceCulture);
            }
        }
        
        public static string DeleteSelectedDocumentDatabaseOfferHistoryDefinitions {
            get {
                return ResourceManager.GetString("DeleteSelectedDocumentDatabaseOfferHistoryDefinitions", resourceCulture);
            }
        }
        
        public static string DeleteSelectedExternalContentProviders {
            get {
                return ResourceManager.GetString("DeleteSelectedExternalContentProviders", resourceCulture);
            }
        }
        
        public static string DeleteSelectedFtpLocations {
            get {
                return ResourceManager.GetString("DeleteSelectedFtpLocations", resourceCulture);
            }
        }
        
        public static string DeleteSelectedJoins {
            get {
                return ResourceManager.GetString("DeleteSelectedJoins", resourceCulture);
            }
        }
        
        public static string DeleteSelectedManagedList {
            get {
                return ResourceManager.GetString("DeleteSelectedManagedList", resourceCulture);
            }
        }
        
        public static string DeleteSelectedMetadataAttributeList {
            get {
                return ResourceManager.GetString("DeleteSelectedMetadataAttributeList", resourceCulture);
            }
        }
        
        public static string DeleteSelectedQueueProviders {
            get {
                return ResourceManager.GetString("DeleteSelectedQueueProviders", resourceCulture);
            }
        }
        
        public static string DeleteSelectedResolutionLevel {
            get {
                return ResourceManager.GetString("DeleteSelectedResolutionLevel", resourceCulture);
            }
        }
        
        public static string DeleteSelectedResolutionLevels {
            get {
                return ResourceManager.GetString("DeleteSelectedResolutionLevels", resourceCulture);
            }
        }
        
        public static string DeleteSelectedSQLDatabaseDefinitions {
            get {
                return ResourceManager.GetString("DeleteSelectedSQLDatabaseDefinitions", resourceCulture);
            }
        }
        
        public static string DeleteSelectedStateFlow {
            get {
                return ResourceManager.GetString("DeleteSelectedStateFlow", resourceCulture);
            }
        }
        
        public static string DeleteSelectedTag {
            get {
                return ResourceManager.GetString("DeleteSelectedTag", resourceCulture);
            }
        }
        
        public static string DeleteSelectedUser {
            get {
                return ResourceManager.GetString("DeleteSelectedUser", resourceCulture);
            }
        }
        
        public static string DeleteSelectedUserGroup {
            get {
                return ResourceManager.GetString("DeleteSelectedUserGroup", resourceCulture);
            }
        }
        
        public static string DeleteSelectedUserGroups {
            get {
                return ResourceManager.GetString("DeleteSelectedUserGroups", resourceCulture);
            }
        }
        
        public static string DeleteSelectedUserRole {
            get {
                return ResourceManager.GetString("DeleteSelectedUserRole", resourceCulture);
            }
        }
        
        public static string DeleteSelectedValueList {
            get {
                return ResourceManager.GetString("DeleteSelectedValueList", resourceCulture);
            }
        }
        
        public static string DeleteSelectedWebPublishSite {
            get {
                return ResourceManager.GetString("DeleteSelectedWebPublishSite", resourceCulture);
            }
        }
        
        public static string DeleteStagedContent {
            get {
                return ResourceManager.GetString("DeleteStagedContent", resourceCulture);
            }
        }
        
        public static string DeleteStagedEmailContent {
            get {
                return ResourceManager.GetString("DeleteStagedEmailContent", resourceCulture);
            }
        }
        
        public static string DeleteStagedEmailContentForWithFormat {
            get {
                return ResourceManager.GetString("DeleteStagedEmailContentForWithFormat", resourceCulture);
            }
        }
        
        public static string DeleteStagedEmailOfferContent {
            get {
                return ResourceManager.GetString("DeleteStagedEmailOfferContent", resourceCulture);
            }
        }
        
        public static string DeleteTable {
            get {
                return ResourceManager.GetString("DeleteTable", resourceCulture);
            }
        }
        
        public static string DeleteTheEntireTable {
            get {
                return ResourceManager.GetString("DeleteTheEntireTable", resourceCulture);
            }
        }
        
        public static string DeleteTheSelectedColumn {
            get {
                return ResourceManager.GetString("DeleteTheSelectedColumn", resourceCulture);
            }
        }
        
        public static string DeleteTheSelectedRow {
            get {
                return ResourceManager.GetString("DeleteTheSelectedRow", resourceCulture);
            }
        }
        
        public static string DeleteThisPulse {
            get {
                return ResourceManager.GetString("DeleteThisPulse", resourceCulture);
            }
        }
        
        public static string DeleteUserFromCluster {
            get {
                return ResourceManager.GetString("DeleteUserFromCluster", resourceCulture);
            }
        }
        
        public static string DeleteUserFromTenant {
            get {
                return ResourceManager.GetString("DeleteUserFromTenant", resourceCulture);
            }
        }
        
        public static string DeleteWebPublishSite {
            get {
                return ResourceManager.GetString("DeleteWebPublishSite", resourceCulture);
            }
        }
        
        public static string Delimited {
            get {
                return ResourceManager.GetString("Delimited", resourceCulture);
            }
        }
        
        public static string DelimitedFileOptions {
            get {
                return ResourceManager.GetString("DelimitedFileOptions", resourceCulture);
            }
        }
        
        public static string DelimitedUsingWithColon {
            get {
                return ResourceManager.GetString("DelimitedUsingWithColon", resourceCulture);
            }
        }
        
        public static string DeliverAtWithColon {
            get {
                return ResourceManager.GetString("DeliverAtWithColon", resourceCulture);
            }
        }
        
        public static string Delivery {
            get {
                return ResourceManager.GetString("Delivery", resourceCulture);
            }
        }
        
        public static string DeliveryMethod {
            get {
                return ResourceManager.GetString("DeliveryMethod", resourceCulture);
            }
        }
        
        public static string DeliveryMethodInCapital {
            get {
                return ResourceManager.GetString("DeliveryMethodInCapital", resourceCulture);
            }
        }
        
        public static string DeliveryMethodRepresentedByThisChannel {
            get {
                return ResourceManager.GetString("DeliveryMethodRepresentedByThisChannel", resourceCulture);
            }
        }
        
        public static string DeliveryMethods {
            get {
                return ResourceManager.GetString("DeliveryMethods", resourceCulture);
            }
        }
        
        public static string DeliveryMethodWithColon {
            get {
                return ResourceManager.GetString("DeliveryMethodWithColon", resourceCulture);
            }
        }
        
        public static string DemoteChannelExecutionPriority {
            get {
                return ResourceManager.GetString("DemoteChannelExecutionPriority", resourceCulture);
            }
        }
        
        public static string DemoteExecutionOrder {
            get {
                return ResourceManager.GetString("DemoteExecutionOrder", resourceCulture);
            }
        }
        
        public static string DemoteSelectedChannel {
            get {
                return ResourceManager.GetString("DemoteSelectedChannel", resourceCulture);
            }
        }
        
        public static string DemoteSelectedListAsset {
            get {
                return ResourceManager.GetString("DemoteSelectedListAsset", resourceCulture);
            }
        }
        
        public static string DemoteSelectedSamplingOrderAttribute {
            get {
                return ResourceManager.GetString("DemoteSelectedSamplingOrderAttribute", resourceCulture);
            }
        }
        
        public static string DenotesWhetherTriggerIsAQueueListener {
            get {
                return ResourceManager.GetString("DenotesWhetherTriggerIsAQueueListener", resourceCulture);
            }
        }
        
        public static string Deny {
            get {
                return ResourceManager.GetString("Deny", resourceCulture);
            }
        }
        
        public static string DenyApprovalForThisFile {
            get {
                return ResourceManager.GetString("DenyApprovalForThisFile", resourceCulture);
            }
        }
        
        public static string DenyFileApproval {
            get {
                return ResourceManager.GetString("DenyFileApproval", resourceCulture);
            }
        }
        
        public static string DependentFileNotFound {
            get {
                return ResourceManager.GetString("DependentFileNotFound", resourceCulture);
            }
        }
        
        public static string DependentFileNotFoundUid {
            get {
                return ResourceManager.GetString("DependentFileNotFoundUid", resourceCulture);
            }
        }
        
        public static string DependentFilesFound {
            get {
                return ResourceManager.GetString("DependentFilesFound", resourceCulture);
            }
        }
        
        public static string DeploymentFileShareNameWithColon {
            get {
                return ResourceManager.GetString("DeploymentFileShareNameWithColon", resourceCulture);
            }
        }
        
        public static string DeploymentFileSharePathWithColon {
            get {
                return ResourceManager.GetString("DeploymentFileSharePathWithColon", resourceCulture);
            }
        }
        
        public static string DeploymentFileWithColon {
            get {
                return ResourceManager.GetString("DeploymentFileWithColon", resourceCulture);
            }
        }
        
        public static string Descending {
            get {
                return ResourceManager.GetString("Descending", resourceCulture);
            }
        }
    }
}
