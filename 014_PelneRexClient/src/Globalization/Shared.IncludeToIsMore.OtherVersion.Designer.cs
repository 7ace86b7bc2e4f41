namespace PelneRex.Client.Globalization {
    using System;
    
    
    public partial class Shared {

        public static string IncludeHeaderRow {
            get {
                return ResourceManager.GetString("IncludeHeaderRow", resourceCulture);
            }
        }
        
        public static string IncludeUniqueId {
            get {
                return ResourceManager.GetString("IncludeUniqueId", resourceCulture);
            }
        }
        
        public static string IncreaseIndent {
            get {
                return ResourceManager.GetString("IncreaseIndent", resourceCulture);
            }
        }
        
        public static string IncreaseTheFontSize {
            get {
                return ResourceManager.GetString("IncreaseTheFontSize", resourceCulture);
            }
        }
        
        public static string IncreaseTheIndentLevelOfTheParagraph {
            get {
                return ResourceManager.GetString("IncreaseTheIndentLevelOfTheParagraph", resourceCulture);
            }
        }
        
        public static string IndependentListsOfEitherMetadataOrParameterAttributes {
            get {
                return ResourceManager.GetString("IndependentListsOfEitherMetadataOrParameterAttributes", resourceCulture);
            }
        }
        
        public static string IndependentListsOfMetadataAttributes {
            get {
                return ResourceManager.GetString("IndependentListsOfMetadataAttributes", resourceCulture);
            }
        }
        
        public static string Index {
            get {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }
        
        public static string IndexPage {
            get {
                return ResourceManager.GetString("IndexPage", resourceCulture);
            }
        }
        
        public static string IndexPageHasNotBeenGenerated {
            get {
                return ResourceManager.GetString("IndexPageHasNotBeenGenerated", resourceCulture);
            }
        }
        
        public static string IndicatesIfAMasterNodeManagerIsCurrentLyRegisteredAsAvailableToAssignWork {
            get {
                return ResourceManager.GetString("IndicatesIfAMasterNodeManagerIsCurrentLyRegisteredAsAvailableToAssignWork", resourceCulture);
            }
        }
        
        public static string Indicator {
            get {
                return ResourceManager.GetString("Indicator", resourceCulture);
            }
        }
        
        public static string Indicators {
            get {
                return ResourceManager.GetString("Indicators", resourceCulture);
            }
        }
        
        public static string IndicatorsToChart {
            get {
                return ResourceManager.GetString("IndicatorsToChart", resourceCulture);
            }
        }
        
        public static string Individual {
            get {
                return ResourceManager.GetString("Individual", resourceCulture);
            }
        }
        
        public static string InFollowingNamedAudienceSegmentsWithColon {
            get {
                return ResourceManager.GetString("InFollowingNamedAudienceSegmentsWithColon", resourceCulture);
            }
        }
        
        public static string InFollowingNamedInteractionsWithColon {
            get {
                return ResourceManager.GetString("InFollowingNamedInteractionsWithColon", resourceCulture);
            }
        }
        
        public static string InfoOnly {
            get {
                return ResourceManager.GetString("InfoOnly", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InformationWithColon {
            get {
                return ResourceManager.GetString("InformationWithColon", resourceCulture);
            }
        }
        
        public static string InformationWithFormat {
            get {
                return ResourceManager.GetString("InformationWithFormat", resourceCulture);
            }
        }
        
        public static string InfoTextWithColon {
            get {
                return ResourceManager.GetString("InfoTextWithColon", resourceCulture);
            }
        }
        
        public static string infoWithBrackets {
            get {
                return ResourceManager.GetString("infoWithBrackets", resourceCulture);
            }
        }
        
        public static string Inherited {
            get {
                return ResourceManager.GetString("Inherited", resourceCulture);
            }
        }
        
        public static string InheritOutputsFromAncestorActivityWithColon {
            get {
                return ResourceManager.GetString("InheritOutputsFromAncestorActivityWithColon", resourceCulture);
            }
        }
        
        public static string Initialized {
            get {
                return ResourceManager.GetString("Initialized", resourceCulture);
            }
        }
        
        public static string InitializedAt {
            get {
                return ResourceManager.GetString("InitializedAt", resourceCulture);
            }
        }
        
        public static string InitializedDate {
            get {
                return ResourceManager.GetString("InitializedDate", resourceCulture);
            }
        }
        
        public static string Initializing {
            get {
                return ResourceManager.GetString("Initializing", resourceCulture);
            }
        }
        
        public static string InitializingAudienceDefinitions {
            get {
                return ResourceManager.GetString("InitializingAudienceDefinitions", resourceCulture);
            }
        }
        
        public static string InitializingCachedAttributeLists {
            get {
                return ResourceManager.GetString("InitializingCachedAttributeLists", resourceCulture);
            }
        }
        
        public static string InitializingCascadeRuleDefinitions {
            get {
                return ResourceManager.GetString("InitializingCascadeRuleDefinitions", resourceCulture);
            }
        }
        
        public static string InitializingChannels {
            get {
                return ResourceManager.GetString("InitializingChannels", resourceCulture);
            }
        }
        
        public static string InitializingConfigurationValues {
            get {
                return ResourceManager.GetString("InitializingConfigurationValues", resourceCulture);
            }
        }
        
        public static string InitializingCustomerViews {
            get {
                return ResourceManager.GetString("InitializingCustomerViews", resourceCulture);
            }
        }
        
        public static string InitializingDatabaseKeys {
            get {
                return ResourceManager.GetString("InitializingDatabaseKeys", resourceCulture);
            }
        }
        
        public static string InitializingDatabaseTablescolumns {
            get {
                return ResourceManager.GetString("InitializingDatabaseTablescolumns", resourceCulture);
            }
        }
        
        public static string InitializingDataflowTemplateDefinitions {
            get {
                return ResourceManager.GetString("InitializingDataflowTemplateDefinitions", resourceCulture);
            }
        }
        
        public static string InitializingDataProcessProjects {
            get {
                return ResourceManager.GetString("InitializingDataProcessProjects", resourceCulture);
            }
        }
        
        public static string InitializingDesignerPlugins {
            get {
                return ResourceManager.GetString("InitializingDesignerPlugins", resourceCulture);
            }
        }
        
        public static string InitializingDocumentDatabaseDefinitions {
            get {
                return ResourceManager.GetString("InitializingDocumentDatabaseDefinitions", resourceCulture);
            }
        }
        
        public static string InitializingDocumentDatabaseDefinitionsProperCase {
            get {
                return ResourceManager.GetString("InitializingDocumentDatabaseDefinitionsProperCase", resourceCulture);
            }
        }
        
        public static string InitializingDocumentDefinitions {
            get {
                return ResourceManager.GetString("InitializingDocumentDefinitions", resourceCulture);
            }
        }
        
        public static string InitializingFolders {
            get {
                return ResourceManager.GetString("InitializingFolders", resourceCulture);
            }
        }
        
        public static string InitializingFtpLocations {
            get {
                return ResourceManager.GetString("InitializingFtpLocations", resourceCulture);
            }
        }
        
        public static string InitializingFulfillmentStateFlows {
            get {
                return ResourceManager.GetString("InitializingFulfillmentStateFlows", resourceCulture);
            }
        }
        
        public static string InitializingJoins {
            get {
                return ResourceManager.GetString("InitializingJoins", resourceCulture);
            }
        }
        
        public static string InitializingManagedLists {
            get {
                return ResourceManager.GetString("InitializingManagedLists", resourceCulture);
            }
        }
        
        public static string InitializingOrganizationDefinition {
            get {
                return ResourceManager.GetString("InitializingOrganizationDefinition", resourceCulture);
            }
        }
        
        public static string InitializingPlugins {
            get {
                return ResourceManager.GetString("InitializingPlugins", resourceCulture);
            }
        }
        
        public static string InitializingResolutionLevels {
            get {
                return ResourceManager.GetString("InitializingResolutionLevels", resourceCulture);
            }
        }
        
        public static string InitializingSeedGroups {
            get {
                return ResourceManager.GetString("InitializingSeedGroups", resourceCulture);
            }
        }
        
        public static string InitializingSQLDatabaseDefinitions {
            get {
                return ResourceManager.GetString("InitializingSQLDatabaseDefinitions", resourceCulture);
            }
        }
        
        public static string InitializingTableJoins {
            get {
                return ResourceManager.GetString("InitializingTableJoins", resourceCulture);
            }
        }
        
        public static string InitializingValueLists {
            get {
                return ResourceManager.GetString("InitializingValueLists", resourceCulture);
            }
        }
        
        public static string InitializingWebAdapters {
            get {
                return ResourceManager.GetString("InitializingWebAdapters", resourceCulture);
            }
        }
        
        public static string InitializingWebPublishSites {
            get {
                return ResourceManager.GetString("InitializingWebPublishSites", resourceCulture);
            }
        }
        
        public static string InitialNumberOfHoursDuringWhichRandomListAssetsWillBeServedAndTheirRelativeEffectivenessMeasured {
            get {
                return ResourceManager.GetString("InitialNumberOfHoursDuringWhichRandomListAssetsWillBeServedAndTheirRelativeEffe" +
                        "ctivenessMeasured", resourceCulture);
            }
        }
        
        public static string InitialSampleWithColon {
            get {
                return ResourceManager.GetString("InitialSampleWithColon", resourceCulture);
            }
        }
        
        public static string InitiatedBy {
            get {
                return ResourceManager.GetString("InitiatedBy", resourceCulture);
            }
        }
        
        public static string InitiatesAConnectivityTestJob {
            get {
                return ResourceManager.GetString("InitiatesAConnectivityTestJob", resourceCulture);
            }
        }
        
        public static string InitiatesCommunicationViaChannelWithFormat {
            get {
                return ResourceManager.GetString("InitiatesCommunicationViaChannelWithFormat", resourceCulture);
            }
        }
        
        public static string InitiatesContactWithOutboundFilterTargets {
            get {
                return ResourceManager.GetString("InitiatesContactWithOutboundFilterTargets", resourceCulture);
            }
        }
        
        public static string InitiateSendingOfAPreviouslyCreatedEmailOfferToAnIdentifiedAudience {
            get {
                return ResourceManager.GetString("InitiateSendingOfAPreviouslyCreatedEmailOfferToAnIdentifiedAudience", resourceCulture);
            }
        }
        
        public static string InitiatesTargetingAccordingToRecurrencePattern {
            get {
                return ResourceManager.GetString("InitiatesTargetingAccordingToRecurrencePattern", resourceCulture);
            }
        }
        
        public static string InitiatesTargetingInAccordanceWithDefinedSchedule {
            get {
                return ResourceManager.GetString("InitiatesTargetingInAccordanceWithDefinedSchedule", resourceCulture);
            }
        }
        
        public static string InLast {
            get {
                return ResourceManager.GetString("InLast", resourceCulture);
            }
        }
        
        public static string InLastWithColon {
            get {
                return ResourceManager.GetString("InLastWithColon", resourceCulture);
            }
        }
        
        public static string InnerException {
            get {
                return ResourceManager.GetString("InnerException", resourceCulture);
            }
        }
        
        public static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        public static string InputActivity {
            get {
                return ResourceManager.GetString("InputActivity", resourceCulture);
            }
        }
        
        public static string InputAudienceWithColon {
            get {
                return ResourceManager.GetString("InputAudienceWithColon", resourceCulture);
            }
        }
        
        public static string InputFilters {
            get {
                return ResourceManager.GetString("InputFilters", resourceCulture);
            }
        }
        
        public static string InputName {
            get {
                return ResourceManager.GetString("InputName", resourceCulture);
            }
        }
        
        public static string Inputs {
            get {
                return ResourceManager.GetString("Inputs", resourceCulture);
            }
        }
        
        public static string InputWorkflow {
            get {
                return ResourceManager.GetString("InputWorkflow", resourceCulture);
            }
        }
        
        public static string InputWorkflowOptional {
            get {
                return ResourceManager.GetString("InputWorkflowOptional", resourceCulture);
            }
        }
        
        public static string InReplyTo {
            get {
                return ResourceManager.GetString("InReplyTo", resourceCulture);
            }
        }
        
        public static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        public static string Insert0WithFormat {
            get {
                return ResourceManager.GetString("Insert0WithFormat", resourceCulture);
            }
        }
        
        public static string InsertAbove {
            get {
                return ResourceManager.GetString("InsertAbove", resourceCulture);
            }
        }
        
        public static string InsertANewColumn {
            get {
                return ResourceManager.GetString("InsertANewColumn", resourceCulture);
            }
        }
        
        public static string InsertANewDivOrSpanElementToBeUsedInAnHtmlTemplate {
            get {
                return ResourceManager.GetString("InsertANewDivOrSpanElementToBeUsedInAnHtmlTemplate", resourceCulture);
            }
        }
        
        public static string InsertANewRow {
            get {
                return ResourceManager.GetString("InsertANewRow", resourceCulture);
            }
        }
        
        public static string InsertATableIntoTheDocument {
            get {
                return ResourceManager.GetString("InsertATableIntoTheDocument", resourceCulture);
            }
        }
        
        public static string InsertBatchSizeWithColon {
            get {
                return ResourceManager.GetString("InsertBatchSizeWithColon", resourceCulture);
            }
        }
        
        public static string InsertBelow {
            get {
                return ResourceManager.GetString("InsertBelow", resourceCulture);
            }
        }
        
        public static string InsertButtonToShareContentWithSocialNetwork {
            get {
                return ResourceManager.GetString("InsertButtonToShareContentWithSocialNetwork", resourceCulture);
            }
        }
        
        public static string InsertColumn {
            get {
                return ResourceManager.GetString("InsertColumn", resourceCulture);
            }
        }
        
        public static string InsertColumnsToTheLeft {
            get {
                return ResourceManager.GetString("InsertColumnsToTheLeft", resourceCulture);
            }
        }
        
        public static string InsertColumnsToTheRight {
            get {
                return ResourceManager.GetString("InsertColumnsToTheRight", resourceCulture);
            }
        }
        
        public static string InsertElement {
            get {
                return ResourceManager.GetString("InsertElement", resourceCulture);
            }
        }
        
        public static string InsertElementEGSocialButtonWithinContent {
            get {
                return ResourceManager.GetString("InsertElementEGSocialButtonWithinContent", resourceCulture);
            }
        }
        
        public static string InsertFacebookPageButton {
            get {
                return ResourceManager.GetString("InsertFacebookPageButton", resourceCulture);
            }
        }
        
        public static string InsertHtmlTemplateElement {
            get {
                return ResourceManager.GetString("InsertHtmlTemplateElement", resourceCulture);
            }
        }
        
        public static string InsertHyperlink {
            get {
                return ResourceManager.GetString("InsertHyperlink", resourceCulture);
            }
        }
        
        public static string InsertHyperlinkWithinContent {
            get {
                return ResourceManager.GetString("InsertHyperlinkWithinContent", resourceCulture);
            }
        }
        
        public static string InsertLeft {
            get {
                return ResourceManager.GetString("InsertLeft", resourceCulture);
            }
        }
        
        public static string InsertLink {
            get {
                return ResourceManager.GetString("InsertLink", resourceCulture);
            }
        }
        
        public static string InsertNew {
            get {
                return ResourceManager.GetString("InsertNew", resourceCulture);
            }
        }
        
        public static string InsertNewBatchAudienceActivity {
            get {
                return ResourceManager.GetString("InsertNewBatchAudienceActivity", resourceCulture);
            }
        }
        
        public static string InsertNewBroadcastActivity {
            get {
                return ResourceManager.GetString("InsertNewBroadcastActivity", resourceCulture);
            }
        }
        
        public static string InsertNewInteractiveAudienceActivity {
            get {
                return ResourceManager.GetString("InsertNewInteractiveAudienceActivity", resourceCulture);
            }
        }
        
        public static string InsertNewOfferActivity {
            get {
                return ResourceManager.GetString("InsertNewOfferActivity", resourceCulture);
            }
        }
        
        public static string InsertNote {
            get {
                return ResourceManager.GetString("InsertNote", resourceCulture);
            }
        }
        
        public static string InsertOnlyIgnoreDuplicates {
            get {
                return ResourceManager.GetString("InsertOnlyIgnoreDuplicates", resourceCulture);
            }
        }
        
        public static string InsertRight {
            get {
                return ResourceManager.GetString("InsertRight", resourceCulture);
            }
        }
        
        public static string InsertRow {
            get {
                return ResourceManager.GetString("InsertRow", resourceCulture);
            }
        }
        
        public static string InsertRowsAbove {
            get {
                return ResourceManager.GetString("InsertRowsAbove", resourceCulture);
            }
        }
        
        public static string InsertRowsBelow {
            get {
                return ResourceManager.GetString("InsertRowsBelow", resourceCulture);
            }
        }
        
        public static string InsertSelectionRuleAsWithColon {
            get {
                return ResourceManager.GetString("InsertSelectionRuleAsWithColon", resourceCulture);
            }
        }
        
        public static string InsertsLinkIntoCurrentWikiPage {
            get {
                return ResourceManager.GetString("InsertsLinkIntoCurrentWikiPage", resourceCulture);
            }
        }
        
        public static string InsertSymbol {
            get {
                return ResourceManager.GetString("InsertSymbol", resourceCulture);
            }
        }
        
        public static string InsertSymbolsThatAreNotOnYourKeyboardSuchAsCopyrightSymbolsTrademarkSymbolsParagraphMarksAndUnicodeCharacters {
            get {
                return ResourceManager.GetString("InsertSymbolsThatAreNotOnYourKeyboardSuchAsCopyrightSymbolsTrademarkSymbolsParag" +
                        "raphMarksAndUnicodeCharacters", resourceCulture);
            }
        }
        
        public static string InsertTableWithEllipsis {
            get {
                return ResourceManager.GetString("InsertTableWithEllipsis", resourceCulture);
            }
        }
        
        public static string InsertTemplateElement {
            get {
                return ResourceManager.GetString("InsertTemplateElement", resourceCulture);
            }
        }
        
        public static string InsertTwitterFollowPageButton {
            get {
                return ResourceManager.GetString("InsertTwitterFollowPageButton", resourceCulture);
            }
        }
        
        public static string InsertTwitterTweetButton {
            get {
                return ResourceManager.GetString("InsertTwitterTweetButton", resourceCulture);
            }
        }
        
        public static string InsertWebLink {
            get {
                return ResourceManager.GetString("InsertWebLink", resourceCulture);
            }
        }
        
        public static string InsertWebLinkAtCurrentLocation {
            get {
                return ResourceManager.GetString("InsertWebLinkAtCurrentLocation", resourceCulture);
            }
        }
        
        public static string InsertWikiPageLink {
            get {
                return ResourceManager.GetString("InsertWikiPageLink", resourceCulture);
            }
        }
        
        public static string Insights {
            get {
                return ResourceManager.GetString("Insights", resourceCulture);
            }
        }
        
        public static string InsightsDashboard {
            get {
                return ResourceManager.GetString("InsightsDashboard", resourceCulture);
            }
        }
        
        public static string InsightsDashboardWithColon {
            get {
                return ResourceManager.GetString("InsightsDashboardWithColon", resourceCulture);
            }
        }
        
        public static string InsightsResultsImageCopiedToClipboard {
            get {
                return ResourceManager.GetString("InsightsResultsImageCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string InstallAmpAddLocalNode {
            get {
                return ResourceManager.GetString("InstallAmpAddLocalNode", resourceCulture);
            }
        }
        
        public static string InstallClient {
            get {
                return ResourceManager.GetString("InstallClient", resourceCulture);
            }
        }
        
        public static string InstalledModules {
            get {
                return ResourceManager.GetString("InstalledModules", resourceCulture);
            }
        }
        
        public static string InstalledModulesTitle {
            get {
                return ResourceManager.GetString("InstalledModulesTitle", resourceCulture);
            }
        }
        
        public static string InstallHelpFilesWithColon {
            get {
                return ResourceManager.GetString("InstallHelpFilesWithColon", resourceCulture);
            }
        }
        
        public static string InstallRoles {
            get {
                return ResourceManager.GetString("InstallRoles", resourceCulture);
            }
        }
        
        public static string InstallWebServicesWithColon {
            get {
                return ResourceManager.GetString("InstallWebServicesWithColon", resourceCulture);
            }
        }
        
        public static string InstallWindowsServiceswithColon {
            get {
                return ResourceManager.GetString("InstallWindowsServiceswithColon", resourceCulture);
            }
        }
        
        public static string Instance {
            get {
                return ResourceManager.GetString("Instance", resourceCulture);
            }
        }
        
        public static string InstanceCountWithColon {
            get {
                return ResourceManager.GetString("InstanceCountWithColon", resourceCulture);
            }
        }
        
        public static string InstanceId {
            get {
                return ResourceManager.GetString("InstanceId", resourceCulture);
            }
        }
        
        public static string InstanceIdWithFormat {
            get {
                return ResourceManager.GetString("InstanceIdWithFormat", resourceCulture);
            }
        }
        
        public static string InstanceLogViewerWithFormat {
            get {
                return ResourceManager.GetString("InstanceLogViewerWithFormat", resourceCulture);
            }
        }
        
        public static string InsteadPleaseUseTheWidgetsDashboardPartForPageAndFileNavigation {
            get {
                return ResourceManager.GetString("InsteadPleaseUseTheWidgetsDashboardPartForPageAndFileNavigation", resourceCulture);
            }
        }
        
        public static string Insurance {
            get {
                return ResourceManager.GetString("Insurance", resourceCulture);
            }
        }
        
        public static string Interaction {
            get {
                return ResourceManager.GetString("Interaction", resourceCulture);
            }
        }
        
        public static string InteractionActivities {
            get {
                return ResourceManager.GetString("InteractionActivities", resourceCulture);
            }
        }
        
        public static string InteractionActivitiesRule {
            get {
                return ResourceManager.GetString("InteractionActivitiesRule", resourceCulture);
            }
        }
        
        public static string InteractionActivityChannelsWithColon {
            get {
                return ResourceManager.GetString("InteractionActivityChannelsWithColon", resourceCulture);
            }
        }
        
        public static string InteractionContact {
            get {
                return ResourceManager.GetString("InteractionContact", resourceCulture);
            }
        }
        
        public static string InteractionContactRule {
            get {
                return ResourceManager.GetString("InteractionContactRule", resourceCulture);
            }
        }
        
        public static string InteractionCreated {
            get {
                return ResourceManager.GetString("InteractionCreated", resourceCulture);
            }
        }
        
        public static string InteractionDefault {
            get {
                return ResourceManager.GetString("InteractionDefault", resourceCulture);
            }
        }
        
        public static string InteractionDescription {
            get {
                return ResourceManager.GetString("InteractionDescription", resourceCulture);
            }
        }
        
        public static string InteractionDesigner {
            get {
                return ResourceManager.GetString("InteractionDesigner", resourceCulture);
            }
        }
        
        public static string InteractionDesignerCorrection {
            get {
                return ResourceManager.GetString("InteractionDesignerCorrection", resourceCulture);
            }
        }
        
        public static string InteractionExecution {
            get {
                return ResourceManager.GetString("InteractionExecution", resourceCulture);
            }
        }
        
        public static string InteractionId {
            get {
                return ResourceManager.GetString("InteractionId", resourceCulture);
            }
        }
        
        public static string InteractionMetricsAreCurrentlyBeingOverriddenAtThisNode {
            get {
                return ResourceManager.GetString("InteractionMetricsAreCurrentlyBeingOverriddenAtThisNode", resourceCulture);
            }
        }
        
        public static string InteractionMustBeApproved {
            get {
                return ResourceManager.GetString("InteractionMustBeApproved", resourceCulture);
            }
        }
        
        public static string InteractionName {
            get {
                return ResourceManager.GetString("InteractionName", resourceCulture);
            }
        }
        
        public static string InteractionNames {
            get {
                return ResourceManager.GetString("InteractionNames", resourceCulture);
            }
        }
        
        public static string InteractionReport {
            get {
                return ResourceManager.GetString("InteractionReport", resourceCulture);
            }
        }
        
        public static string InteractionResults {
            get {
                return ResourceManager.GetString("InteractionResults", resourceCulture);
            }
        }
        
        public static string InteractionRollback {
            get {
                return ResourceManager.GetString("InteractionRollback", resourceCulture);
            }
        }
        
        public static string Interactions {
            get {
                return ResourceManager.GetString("Interactions", resourceCulture);
            }
        }
        
        public static string InteractionSavedWithFormat {
            get {
                return ResourceManager.GetString("InteractionSavedWithFormat", resourceCulture);
            }
        }
        
        public static string InteractionServerWithColon {
            get {
                return ResourceManager.GetString("InteractionServerWithColon", resourceCulture);
            }
        }
        
        public static string InteractionsFor {
            get {
                return ResourceManager.GetString("InteractionsFor", resourceCulture);
            }
        }
        
        public static string InteractionsReport {
            get {
                return ResourceManager.GetString("InteractionsReport", resourceCulture);
            }
        }
        
        public static string InteractionTemplatesCanOnlyBeActivatedInTest {
            get {
                return ResourceManager.GetString("InteractionTemplatesCanOnlyBeActivatedInTest", resourceCulture);
            }
        }
        
        public static string InteractionTracker {
            get {
                return ResourceManager.GetString("InteractionTracker", resourceCulture);
            }
        }
        
        public static string InteractionTriggers {
            get {
                return ResourceManager.GetString("InteractionTriggers", resourceCulture);
            }
        }
        
        public static string InteractionTriggersReport {
            get {
                return ResourceManager.GetString("InteractionTriggersReport", resourceCulture);
            }
        }
        
        public static string InteractionTriggerTracker {
            get {
                return ResourceManager.GetString("InteractionTriggerTracker", resourceCulture);
            }
        }
        
        public static string Interactionutilization {
            get {
                return ResourceManager.GetString("Interactionutilization", resourceCulture);
            }
        }
        
        public static string InteractionWithColon {
            get {
                return ResourceManager.GetString("InteractionWithColon", resourceCulture);
            }
        }
        
        public static string InteractionWithFormat {
            get {
                return ResourceManager.GetString("InteractionWithFormat", resourceCulture);
            }
        }
        
        public static string Interactive {
            get {
                return ResourceManager.GetString("Interactive", resourceCulture);
            }
        }
        
        public static string InteractiveActivity {
            get {
                return ResourceManager.GetString("InteractiveActivity", resourceCulture);
            }
        }
        
        public static string InternalServerNameWithColon {
            get {
                return ResourceManager.GetString("InternalServerNameWithColon", resourceCulture);
            }
        }
        
        public static string InternalStatus {
            get {
                return ResourceManager.GetString("InternalStatus", resourceCulture);
            }
        }
        
        public static string InternalVersionWithFormat {
            get {
                return ResourceManager.GetString("InternalVersionWithFormat", resourceCulture);
            }
        }
        
        public static string InTheLast {
            get {
                return ResourceManager.GetString("InTheLast", resourceCulture);
            }
        }
        
        public static string InTheLastProperCase {
            get {
                return ResourceManager.GetString("InTheLastProperCase", resourceCulture);
            }
        }
        
        public static string IntroducingWidgets {
            get {
                return ResourceManager.GetString("IntroducingWidgets", resourceCulture);
            }
        }
        
        public static string Invalid {
            get {
                return ResourceManager.GetString("Invalid", resourceCulture);
            }
        }
        
        public static string InvalidAttributeType {
            get {
                return ResourceManager.GetString("InvalidAttributeType", resourceCulture);
            }
        }
        
        public static string InvalidContentDescription {
            get {
                return ResourceManager.GetString("InvalidContentDescription", resourceCulture);
            }
        }
        
        public static string InvalidContentDescriptionWithBrackets {
            get {
                return ResourceManager.GetString("InvalidContentDescriptionWithBrackets", resourceCulture);
            }
        }
        
        public static string InvalidDateRange {
            get {
                return ResourceManager.GetString("InvalidDateRange", resourceCulture);
            }
        }
        
        public static string invalidDefinitionWithBrackets {
            get {
                return ResourceManager.GetString("invalidDefinitionWithBrackets", resourceCulture);
            }
        }
        
        public static string invalidModeWithBrackets {
            get {
                return ResourceManager.GetString("invalidModeWithBrackets", resourceCulture);
            }
        }
        
        public static string invalidWithBrackets {
            get {
                return ResourceManager.GetString("invalidWithBrackets", resourceCulture);
            }
        }
        
        public static string invalidWithFormat {
            get {
                return ResourceManager.GetString("invalidWithFormat", resourceCulture);
            }
        }
        
        public static string InvocationCreatesJobToUpdateRealtimeCacheWithLatestDataFromDatabase {
            get {
                return ResourceManager.GetString("InvocationCreatesJobToUpdateRealtimeCacheWithLatestDataFromDatabase", resourceCulture);
            }
        }
        
        public static string InvokeTrainingAids {
            get {
                return ResourceManager.GetString("InvokeTrainingAids", resourceCulture);
            }
        }
        
        public static string IsAfter {
            get {
                return ResourceManager.GetString("IsAfter", resourceCulture);
            }
        }
        
        public static string IsAfterNow {
            get {
                return ResourceManager.GetString("IsAfterNow", resourceCulture);
            }
        }
        
        public static string IsAnAutomaticallyGeneratedWrapperAudienceForSelectionRule {
            get {
                return ResourceManager.GetString("IsAnAutomaticallyGeneratedWrapperAudienceForSelectionRule", resourceCulture);
            }
        }
        
        public static string IsBefore {
            get {
                return ResourceManager.GetString("IsBefore", resourceCulture);
            }
        }
        
        public static string IsBeforeNow {
            get {
                return ResourceManager.GetString("IsBeforeNow", resourceCulture);
            }
        }
        
        public static string IsCheckedOutWithFormat {
            get {
                return ResourceManager.GetString("IsCheckedOutWithFormat", resourceCulture);
            }
        }
        
        public static string IsDefaultWithColon {
            get {
                return ResourceManager.GetString("IsDefaultWithColon", resourceCulture);
            }
        }
        
        public static string IsDynamic {
            get {
                return ResourceManager.GetString("IsDynamic", resourceCulture);
            }
        }
        
        public static string IsEqualTo {
            get {
                return ResourceManager.GetString("IsEqualTo", resourceCulture);
            }
        }
        
        public static string IsEqualToSentenceCase {
            get {
                return ResourceManager.GetString("IsEqualToSentenceCase", resourceCulture);
            }
        }
        
        public static string IsFalse {
            get {
                return ResourceManager.GetString("IsFalse", resourceCulture);
            }
        }
        
        public static string IsFoundInSpam {
            get {
                return ResourceManager.GetString("IsFoundInSpam", resourceCulture);
            }
        }
        
        public static string IsInBand {
            get {
                return ResourceManager.GetString("IsInBand", resourceCulture);
            }
        }
        
        public static string IsInEditStateWithFormat {
            get {
                return ResourceManager.GetString("IsInEditStateWithFormat", resourceCulture);
            }
        }
        
        public static string IsInList {
            get {
                return ResourceManager.GetString("IsInList", resourceCulture);
            }
        }
        
        public static string IsInListOfSelectedValuesWithColon {
            get {
                return ResourceManager.GetString("IsInListOfSelectedValuesWithColon", resourceCulture);
            }
        }
        
        public static string IsInvalid1IssuesWithFormat {
            get {
                return ResourceManager.GetString("IsInvalid1IssuesWithFormat", resourceCulture);
            }
        }
        
        public static string IsInvalid1IssueWithFormat {
            get {
                return ResourceManager.GetString("IsInvalid1IssueWithFormat", resourceCulture);
            }
        }
        
        public static string IsLargerThanMaximumPermissibleSizeWithFormat {
            get {
                return ResourceManager.GetString("IsLargerThanMaximumPermissibleSizeWithFormat", resourceCulture);
            }
        }
        
        public static string IsLessThan {
            get {
                return ResourceManager.GetString("IsLessThan", resourceCulture);
            }
        }
        
        public static string IsLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("IsLessThanOrEqualTo", resourceCulture);
            }
        }
        
        public static string IsLessThanOrEqualToSentenceCase {
            get {
                return ResourceManager.GetString("IsLessThanOrEqualToSentenceCase", resourceCulture);
            }
        }
        
        public static string IsLessThanSentenceCase {
            get {
                return ResourceManager.GetString("IsLessThanSentenceCase", resourceCulture);
            }
        }
        
        public static string IsMoreThan {
            get {
                return ResourceManager.GetString("IsMoreThan", resourceCulture);
            }
        }
        
        public static string IsMoreThanOrEqualTo {
            get {
                return ResourceManager.GetString("IsMoreThanOrEqualTo", resourceCulture);
            }
        }
    }
}
