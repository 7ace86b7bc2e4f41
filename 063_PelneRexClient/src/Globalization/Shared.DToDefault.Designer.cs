namespace PelneRex.Client.Globalization {
    public partial class Shared {

        public static string D {
            get {
                return ResourceManager.GetString("D", resourceCulture);
            }
        }
        
        public static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }

        public static string DailyTotals {
            get {
                return ResourceManager.GetString("DailyTotals", resourceCulture);
            }
        }
        
        public static string Dashboard {
            get {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }
        
        public static string DashboardContext {
            get {
                return ResourceManager.GetString("DashboardContext", resourceCulture);
            }
        }
        
        public static string DashboardCopiedToClipboard {
            get {
                return ResourceManager.GetString("DashboardCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string DashboardDesigner {
            get {
                return ResourceManager.GetString("DashboardDesigner", resourceCulture);
            }
        }
        
        public static string DashboardLoadedWithErrors {
            get {
                return ResourceManager.GetString("DashboardLoadedWithErrors", resourceCulture);
            }
        }
        
        public static string DashboardPart {
            get {
                return ResourceManager.GetString("DashboardPart", resourceCulture);
            }
        }
        
        public static string DashboardPartCopiedToClipboard {
            get {
                return ResourceManager.GetString("DashboardPartCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string DashboardPartCouldLoaded {
            get {
                return ResourceManager.GetString("DashboardPartCouldLoaded", resourceCulture);
            }
        }
        
        public static string DashboardParts {
            get {
                return ResourceManager.GetString("DashboardParts", resourceCulture);
            }
        }
        
        public static string DashboardPartSaved {
            get {
                return ResourceManager.GetString("DashboardPartSaved", resourceCulture);
            }
        }
        
        public static string DashboardPartSavedWithWithFormat {
            get {
                return ResourceManager.GetString("DashboardPartSavedWithWithFormat", resourceCulture);
            }
        }
        
        public static string Dashboards {
            get {
                return ResourceManager.GetString("Dashboards", resourceCulture);
            }
        }
        
        public static string DashboardSaved {
            get {
                return ResourceManager.GetString("DashboardSaved", resourceCulture);
            }
        }
        
        public static string DashboardToUseWhenViewingAudienceInsightsWhenTheRelevantAudienceDefinitionHasNoDashboardSpecified {
            get {
                return ResourceManager.GetString("DashboardToUseWhenViewingAudienceInsightsWhenTheRelevantAudienceDefinitionHasNoDashboardSpecified", resourceCulture);
            }
        }
        
        public static string DashboardToUseWhenViewingInsightsForAudiencesBuiltUsingThisAudienceDefinition {
            get {
                return ResourceManager.GetString("DashboardToUseWhenViewingInsightsForAudiencesBuiltUsingThisAudienceDefinition", resourceCulture);
            }
        }
        
        public static string DashboardToUseWhenViewingInsightsForSelectionRulesBuiltUsingThisResolutionLevel {
            get {
                return ResourceManager.GetString("DashboardToUseWhenViewingInsightsForSelectionRulesBuiltUsingThisResolutionLevel", resourceCulture);
            }
        }
        
        public static string DashboardToUseWhenViewingSelectionRuleInsightsWhenTheRelevantResolutionLevelHasNoDashboardSpecified {
            get {
                return ResourceManager.GetString("DashboardToUseWhenViewingSelectionRuleInsightsWhenTheRelevantResolutionLevelHasNoDashboardSpecified", resourceCulture);
            }
        }
        
        public static string DashboardValidation {
            get {
                return ResourceManager.GetString("DashboardValidation", resourceCulture);
            }
        }
        
        public static string DashboardViewer {
            get {
                return ResourceManager.GetString("DashboardViewer", resourceCulture);
            }
        }
        
        public static string DataAcquisition {
            get {
                return ResourceManager.GetString("DataAcquisition", resourceCulture);
            }
        }
        
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        public static string DatabaseCatalog {
            get {
                return ResourceManager.GetString("DatabaseCatalog", resourceCulture);
            }
        }
        
        public static string DatabaseCatalogCurrentlyEmpty {
            get {
                return ResourceManager.GetString("DatabaseCatalogCurrentlyEmpty", resourceCulture);
            }
        }
        
        public static string DatabaseCatalogIsCurrentlyEmpty {
            get {
                return ResourceManager.GetString("DatabaseCatalogIsCurrentlyEmpty", resourceCulture);
            }
        }
        
        public static string DatabaseColumn {
            get {
                return ResourceManager.GetString("DatabaseColumn", resourceCulture);
            }
        }

        public static string DatabaseDataType {
            get {
                return ResourceManager.GetString("DatabaseDataType", resourceCulture);
            }
        }
        
        public static string DatabaseDataTypeWithColon {
            get {
                return ResourceManager.GetString("DatabaseDataTypeWithColon", resourceCulture);
            }
        }

        public static string DatabaseDecisionCachedAttributeLists {
            get {
                return ResourceManager.GetString("DatabaseDecisionCachedAttributeLists", resourceCulture);
            }
        }
        
        public static string DatabaseDecisionCachedAttributes {
            get {
                return ResourceManager.GetString("DatabaseDecisionCachedAttributes", resourceCulture);
            }
        }
        
        public static string DatabaseDefinition {
            get {
                return ResourceManager.GetString("DatabaseDefinition", resourceCulture);
            }
        }
        
        public static string DatabaseFieldName {
            get {
                return ResourceManager.GetString("DatabaseFieldName", resourceCulture);
            }
        }

        public static string DatabaseFilter {
            get {
                return ResourceManager.GetString("DatabaseFilter", resourceCulture);
            }
        }
        
        public static string DatabaseIDWithColon {
            get {
                return ResourceManager.GetString("DatabaseIDWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseInWhichCollectionExists {
            get {
                return ResourceManager.GetString("DatabaseInWhichCollectionExists", resourceCulture);
            }
        }
        
        public static string DatabaseItem {
            get {
                return ResourceManager.GetString("DatabaseItem", resourceCulture);
            }
        }

        public static string DatabaseItemDetails {
            get {
                return ResourceManager.GetString("DatabaseItemDetails", resourceCulture);
            }
        }
        
        public static string DatabaseItemProperCase {
            get {
                return ResourceManager.GetString("DatabaseItemProperCase", resourceCulture);
            }
        }

        public static string DatabaseItemSelector {
            get {
                return ResourceManager.GetString("DatabaseItemSelector", resourceCulture);
            }
        }
        
        public static string DatabaseItemSelectorHasBeenLoadedUpInInvalidMode {
            get {
                return ResourceManager.GetString("DatabaseItemSelectorHasBeenLoadedUpInInvalidMode", resourceCulture);
            }
        }
        
        public static string DatabaseItemUsage {
            get {
                return ResourceManager.GetString("DatabaseItemUsage", resourceCulture);
            }
        }
        
        public static string DatabaseKey {
            get {
                return ResourceManager.GetString("DatabaseKey", resourceCulture);
            }
        }
        
        public static string DatabaseKeys {
            get {
                return ResourceManager.GetString("DatabaseKeys", resourceCulture);
            }
        }

        public static string DatabaseKeysAdministration {
            get {
                return ResourceManager.GetString("DatabaseKeysAdministration", resourceCulture);
            }
        }

        public static string DatabaseKeyWithColon {
            get {
                return ResourceManager.GetString("DatabaseKeyWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseModeWithColon {
            get {
                return ResourceManager.GetString("DatabaseModeWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseNameWithColon {
            get {
                return ResourceManager.GetString("DatabaseNameWithColon", resourceCulture);
            }
        }
        
        public static string DatabasePortNumber {
            get {
                return ResourceManager.GetString("DatabasePortNumber", resourceCulture);
            }
        }
        
        public static string DatabasePortNumberWithColon {
            get {
                return ResourceManager.GetString("DatabasePortNumberWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseRecordTypicallyRepresentingPersonSuchAsExistingCustomerOrProspectWhoseDetailsAreStoredInMarketingDatabaseThatIsAccessibleToPelnerexInteraction {
            get {
                return ResourceManager.GetString("DatabaseRecordTypicallyRepresentingPersonSuchAsExistingCustomerOrProspectWhoseDetailsAreStoredInMarketingDatabaseThatIsAccessibleToPelnerexInteraction", resourceCulture);
            }
        }
        
        public static string DatabaseRule {
            get {
                return ResourceManager.GetString("DatabaseRule", resourceCulture);
            }
        }
        
        public static string Databases {
            get {
                return ResourceManager.GetString("Databases", resourceCulture);
            }
        }
        
        public static string DatabaseServerWithColon {
            get {
                return ResourceManager.GetString("DatabaseServerWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseSuffixWithColon {
            get {
                return ResourceManager.GetString("DatabaseSuffixWithColon", resourceCulture);
            }
        }

        public static string DatabaseTable {
            get {
                return ResourceManager.GetString("DatabaseTable", resourceCulture);
            }
        }
        
        public static string DatabaseTableInCapital {
            get {
                return ResourceManager.GetString("DatabaseTableInCapital", resourceCulture);
            }
        }
        
        public static string DatabaseTableWithColon {
            get {
                return ResourceManager.GetString("DatabaseTableWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseTypeWithColon {
            get {
                return ResourceManager.GetString("DatabaseTypeWithColon", resourceCulture);
            }
        }
        
        public static string DatabaseValue {
            get {
                return ResourceManager.GetString("DatabaseValue", resourceCulture);
            }
        }

        public static string DatabaseValues {
            get {
                return ResourceManager.GetString("DatabaseValues", resourceCulture);
            }
        }

        public static string DatabaseWillBeValidatedWhenAudienceDefinitionsAreSaved {
            get {
                return ResourceManager.GetString("DatabaseWillBeValidatedWhenAudienceDefinitionsAreSaved", resourceCulture);
            }
        }
        
        public static string DatabaseWillBeValidatedWhenTheseChannelsAreSaved {
            get {
                return ResourceManager.GetString("DatabaseWillBeValidatedWhenTheseChannelsAreSaved", resourceCulture);
            }
        }

        public static string DatabaseWithColon {
            get {
                return ResourceManager.GetString("DatabaseWithColon", resourceCulture);
            }
        }
        
        public static string DataCopiedToClipboard {
            get {
                return ResourceManager.GetString("DataCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string DataExtract {
            get {
                return ResourceManager.GetString("DataExtract", resourceCulture);
            }
        }

        public static string DataExtractOptions {
            get {
                return ResourceManager.GetString("DataExtractOptions", resourceCulture);
            }
        }

        public static string DataExtractTemplate {
            get {
                return ResourceManager.GetString("DataExtractTemplate", resourceCulture);
            }
        }
        
        public static string DataLengthWithColon {
            get {
                return ResourceManager.GetString("DataLengthWithColon", resourceCulture);
            }
        }
        
        public static string DataLoad {
            get {
                return ResourceManager.GetString("DataLoad", resourceCulture);
            }
        }
        
        public static string DatamanagementdataconnectionMustBeenConfiguredBeforeGeneratingAProjectStub {
            get {
                return ResourceManager.GetString("DatamanagementdataconnectionMustBeenConfiguredBeforeGeneratingAProjectStub", resourceCulture);
            }
        }
        
        public static string DataOnboarding {
            get {
                return ResourceManager.GetString("DataOnboarding", resourceCulture);
            }
        }
        
        public static string DataProcess {
            get {
                return ResourceManager.GetString("DataProcess", resourceCulture);
            }
        }
        
        public static string DataProcessing {
            get {
                return ResourceManager.GetString("DataProcessing", resourceCulture);
            }
        }

        public static string DataProcessProject {
            get {
                return ResourceManager.GetString("DataProcessProject", resourceCulture);
            }
        }

        public static string DataProcessProjects {
            get {
                return ResourceManager.GetString("DataProcessProjects", resourceCulture);
            }
        }
        
        public static string DataProcessProjectsAdmin {
            get {
                return ResourceManager.GetString("DataProcessProjectsAdmin", resourceCulture);
            }
        }
        
        public static string DataProcessProjectWithColon {
            get {
                return ResourceManager.GetString("DataProcessProjectWithColon", resourceCulture);
            }
        }
        
        public static string DataProcessResults {
            get {
                return ResourceManager.GetString("DataProcessResults", resourceCulture);
            }
        }

        public static string DataProject {
            get {
                return ResourceManager.GetString("DataProject", resourceCulture);
            }
        }
        
        public static string DataProjectCancelled {
            get {
                return ResourceManager.GetString("DataProjectCancelled", resourceCulture);
            }
        }
        
        public static string DataProjectDesigner {
            get {
                return ResourceManager.GetString("DataProjectDesigner", resourceCulture);
            }
        }
        
        public static string DataProjectDropTableJob {
            get {
                return ResourceManager.GetString("DataProjectDropTableJob", resourceCulture);
            }
        }
        
        public static string DataProjectFileDownload {
            get {
                return ResourceManager.GetString("DataProjectFileDownload", resourceCulture);
            }
        }
        
        public static string DataProjectHistory {
            get {
                return ResourceManager.GetString("DataProjectHistory", resourceCulture);
            }
        }
        
        public static string DataProjectMustBeSavedToProceedWithUpload {
            get {
                return ResourceManager.GetString("DataProjectMustBeSavedToProceedWithUpload", resourceCulture);
            }
        }
        
        public static string DataProjectName {
            get {
                return ResourceManager.GetString("DataProjectName", resourceCulture);
            }
        }
        
        public static string DataProjects {
            get {
                return ResourceManager.GetString("DataProjects", resourceCulture);
            }
        }
        
        public static string DataProvidedByWebsiteVisitorToFacilitateIdentification {
            get {
                return ResourceManager.GetString("DataProvidedByWebsiteVisitorToFacilitateIdentification", resourceCulture);
            }
        }

        public static string DataSampleIsEmptyOrCouldNotBeFound {
            get {
                return ResourceManager.GetString("DataSampleIsEmptyOrCouldNotBeFound", resourceCulture);
            }
        }

        public static string DataTransfer {
            get {
                return ResourceManager.GetString("DataTransfer", resourceCulture);
            }
        }
        
        public static string DataTransferResults {
            get {
                return ResourceManager.GetString("DataTransferResults", resourceCulture);
            }
        }
        
        public static string DataType {
            get {
                return ResourceManager.GetString("DataType", resourceCulture);
            }
        }
        
        public static string DataTypeLowercase {
            get {
                return ResourceManager.GetString("DataTypeLowercase", resourceCulture);
            }
        }

        public static string DataTypeOfOutputTableResultField {
            get {
                return ResourceManager.GetString("DataTypeOfOutputTableResultField", resourceCulture);
            }
        }

        public static string DataTypeWithColon {
            get {
                return ResourceManager.GetString("DataTypeWithColon", resourceCulture);
            }
        }
        
        public static string DataViewer {
            get {
                return ResourceManager.GetString("DataViewer", resourceCulture);
            }
        }

        public static string DataWarehouseDatabaseWithColon {
            get {
                return ResourceManager.GetString("DataWarehouseDatabaseWithColon", resourceCulture);
            }
        }

        public static string DataWarehousePlatformWithColon {
            get {
                return ResourceManager.GetString("DataWarehousePlatformWithColon", resourceCulture);
            }
        }

        public static string DataWarehousePleaseConfirmDefaultSchemaSettingCorrectSynchronizeCatalogViewTablesColumnsHere {
            get {
                return ResourceManager.GetString("DataWarehousePleaseConfirmDefaultSchemaSettingCorrectSynchronizeCatalogViewTablesColumnsHere", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateAndTime {
            get {
                return ResourceManager.GetString("DateAndTime", resourceCulture);
            }
        }
        
        public static string DateAndTimeAtWhichActivityCommencedExecution {
            get {
                return ResourceManager.GetString("DateAndTimeAtWhichActivityCommencedExecution", resourceCulture);
            }
        }
        
        public static string DateAndTimeAtWhichAWorkflowWithinFileCommencedExecution {
            get {
                return ResourceManager.GetString("DateAndTimeAtWhichAWorkflowWithinFileCommencedExecution", resourceCulture);
            }
        }
        
        public static string DateAndTimeAtWhichWorkflowCommencedExecution {
            get {
                return ResourceManager.GetString("DateAndTimeAtWhichWorkflowCommencedExecution", resourceCulture);
            }
        }
        
        public static string DateAndTimeFirstActivated {
            get {
                return ResourceManager.GetString("DateAndTimeFirstActivated", resourceCulture);
            }
        }
        
        public static string DateAndTimeOfMostRecentActivity {
            get {
                return ResourceManager.GetString("DateAndTimeOfMostRecentActivity", resourceCulture);
            }
        }
        
        public static string DateAndTimeSubmitted {
            get {
                return ResourceManager.GetString("DateAndTimeSubmitted", resourceCulture);
            }
        }
        
        public static string DateComparison {
            get {
                return ResourceManager.GetString("DateComparison", resourceCulture);
            }
        }
        
        public static string DateContentWasLastPublishedToWebServer {
            get {
                return ResourceManager.GetString("DateContentWasLastPublishedToWebServer", resourceCulture);
            }
        }
        
        public static string DateContentWasLastUnpublished {
            get {
                return ResourceManager.GetString("DateContentWasLastUnpublished", resourceCulture);
            }
        }
        
        public static string DateCreated {
            get {
                return ResourceManager.GetString("DateCreated", resourceCulture);
            }
        }

        public static string DateCreatedWithColon {
            get {
                return ResourceManager.GetString("DateCreatedWithColon", resourceCulture);
            }
        }
        
        public static string DateDecisionCriterion {
            get {
                return ResourceManager.GetString("DateDecisionCriterion", resourceCulture);
            }
        }
        
        public static string DateDeleted {
            get {
                return ResourceManager.GetString("DateDeleted", resourceCulture);
            }
        }
        
        public static string DateFilter {
            get {
                return ResourceManager.GetString("DateFilter", resourceCulture);
            }
        }

        public static string DateFormatWithColon {
            get {
                return ResourceManager.GetString("DateFormatWithColon", resourceCulture);
            }
        }
        
        public static string DateModified {
            get {
                return ResourceManager.GetString("DateModified", resourceCulture);
            }
        }
        
        public static string DateOnlyLowerCase {
            get {
                return ResourceManager.GetString("DateOnlyLowerCase", resourceCulture);
            }
        }

        public static string DateOnlyWithWithFormat {
            get {
                return ResourceManager.GetString("DateOnlyWithWithFormat", resourceCulture);
            }
        }
        
        public static string Datetime {
            get {
                return ResourceManager.GetString("Datetime", resourceCulture);
            }
        }

        public static string DatetimeEnteredWasNotValidAndPreviousValueHasBeenUsed {
            get {
                return ResourceManager.GetString("DatetimeEnteredWasNotValidAndPreviousValueHasBeenUsed", resourceCulture);
            }
        }
        
        public static string DatetimeMessageListWasLastEnabled {
            get {
                return ResourceManager.GetString("DatetimeMessageListWasLastEnabled", resourceCulture);
            }
        }
        
        public static string DateUnpublished {
            get {
                return ResourceManager.GetString("DateUnpublished", resourceCulture);
            }
        }
        
        public static string DateWhenContentWasLastPublished {
            get {
                return ResourceManager.GetString("DateWhenContentWasLastPublished", resourceCulture);
            }
        }

        public static string DateWithColon {
            get {
                return ResourceManager.GetString("DateWithColon", resourceCulture);
            }
        }
        
        public static string DateWithFormat {
            get {
                return ResourceManager.GetString("DateWithFormat", resourceCulture);
            }
        }

        public static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string DaysAfterWithParenthesis {
            get {
                return ResourceManager.GetString("DaysAfterWithParenthesis", resourceCulture);
            }
        }
        
        public static string DaysAgoLowerCase {
            get {
                return ResourceManager.GetString("DaysAgoLowerCase", resourceCulture);
            }
        }
        
        public static string DaysAgoWithWithFormat {
            get {
                return ResourceManager.GetString("DaysAgoWithWithFormat", resourceCulture);
            }
        }
        
        public static string DaysBeforeWithParenthesis {
            get {
                return ResourceManager.GetString("DaysBeforeWithParenthesis", resourceCulture);
            }
        }
        
        public static string DaysIgnoreTime {
            get {
                return ResourceManager.GetString("DaysIgnoreTime", resourceCulture);
            }
        }

        public static string DaysToPersistWithColon {
            get {
                return ResourceManager.GetString("DaysToPersistWithColon", resourceCulture);
            }
        }
        
        public static string DaysUntilExpiry {
            get {
                return ResourceManager.GetString("DaysUntilExpiry", resourceCulture);
            }
        }
        
        public static string DaysWithParenthesis {
            get {
                return ResourceManager.GetString("DaysWithParenthesis", resourceCulture);
            }
        }

        public static string DaysWithWithFormat {
            get {
                return ResourceManager.GetString("DaysWithWithFormat", resourceCulture);
            }
        }

        public static string DayWithWithFormat {
            get {
                return ResourceManager.GetString("DayWithWithFormat", resourceCulture);
            }
        }
        
        public static string Deactivate {
            get {
                return ResourceManager.GetString("Deactivate", resourceCulture);
            }
        }
        
        public static string DeactivateAll {
            get {
                return ResourceManager.GetString("DeactivateAll", resourceCulture);
            }
        }
        
        public static string DeactivateAllTriggers {
            get {
                return ResourceManager.GetString("DeactivateAllTriggers", resourceCulture);
            }
        }

        public static string DeactivateAllTriggersInThisInteractionThatCanCurrentlyBeDeactivated {
            get {
                return ResourceManager.GetString("DeactivateAllTriggersInThisInteractionThatCanCurrentlyBeDeactivated", resourceCulture);
            }
        }
        
        public static string DeactivateSelectedInteractionSTriggers {
            get {
                return ResourceManager.GetString("DeactivateSelectedInteractionSTriggers", resourceCulture);
            }
        }
        
        public static string DeactivateTrigger {
            get {
                return ResourceManager.GetString("DeactivateTrigger", resourceCulture);
            }
        }
        
        public static string DecidesBetweenOffersWithFormat {
            get {
                return ResourceManager.GetString("DecidesBetweenOffersWithFormat", resourceCulture);
            }
        }

        public static string DecimalPlacesWithColon {
            get {
                return ResourceManager.GetString("DecimalPlacesWithColon", resourceCulture);
            }
        }
        
        public static string Decision {
            get {
                return ResourceManager.GetString("Decision", resourceCulture);
            }
        }

        public static string DecisionAttributes {
            get {
                return ResourceManager.GetString("DecisionAttributes", resourceCulture);
            }
        }
        
        public static string DecisionAttributesWithColon {
            get {
                return ResourceManager.GetString("DecisionAttributesWithColon", resourceCulture);
            }
        }
        
        public static string DecisionCategories {
            get {
                return ResourceManager.GetString("DecisionCategories", resourceCulture);
            }
        }
        
        public static string DecisionCriteria {
            get {
                return ResourceManager.GetString("DecisionCriteria", resourceCulture);
            }
        }
        
        public static string DecisionMadeFor {
            get {
                return ResourceManager.GetString("DecisionMadeFor", resourceCulture);
            }
        }
        
        public static string DecisionOffer {
            get {
                return ResourceManager.GetString("DecisionOffer", resourceCulture);
            }
        }

        public static string DecisionResultWithColon {
            get {
                return ResourceManager.GetString("DecisionResultWithColon", resourceCulture);
            }
        }
        
        public static string DecisionRule {
            get {
                return ResourceManager.GetString("DecisionRule", resourceCulture);
            }
        }
        
        public static string DecisionRuleCannotBeUsedAsItIsNotDocumentDatabaseDecisionRule {
            get {
                return ResourceManager.GetString("DecisionRuleCannotBeUsedAsItIsNotDocumentDatabaseDecisionRule", resourceCulture);
            }
        }
        
        public static string DecisionRuleDataViewer {
            get {
                return ResourceManager.GetString("DecisionRuleDataViewer", resourceCulture);
            }
        }
        
        public static string DecisionRuleExport {
            get {
                return ResourceManager.GetString("DecisionRuleExport", resourceCulture);
            }
        }
        
        public static string DecisionRuleInsights {
            get {
                return ResourceManager.GetString("DecisionRuleInsights", resourceCulture);
            }
        }
        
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
    }
}
