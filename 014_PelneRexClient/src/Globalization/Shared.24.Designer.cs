namespace PelneRex.Client.Globalization {
    public partial class Shared {
        
        public static string NoInputWorkflowChosen {
            get {
                return ResourceManager.GetString("NoInputWorkflowChosen", resourceCulture);
            }
        }
        
        public static string NoInstanceSelected {
            get {
                return ResourceManager.GetString("NoInstanceSelected", resourceCulture);
            }
        }
        
        public static string NoInstancesMatchFilterCriteria {
            get {
                return ResourceManager.GetString("NoInstancesMatchFilterCriteria", resourceCulture);
            }
        }
        
        public static string NoInstancesWereFound {
            get {
                return ResourceManager.GetString("NoInstancesWereFound", resourceCulture);
            }
        }
        
        public static string NoInteractionActivityChannelsAvailable {
            get {
                return ResourceManager.GetString("NoInteractionActivityChannelsAvailable", resourceCulture);
            }
        }
        
        public static string NoInteractionIsBeingShown {
            get {
                return ResourceManager.GetString("NoInteractionIsBeingShown", resourceCulture);
            }
        }
        
        public static string NoInteractionSelected {
            get {
                return ResourceManager.GetString("NoInteractionSelected", resourceCulture);
            }
        }
        
        public static string NoInteractionsWereFoundUsingCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoInteractionsWereFoundUsingCurrentSearchCriteria", resourceCulture);
            }
        }
        
        public static string NoIssues {
            get {
                return ResourceManager.GetString("NoIssues", resourceCulture);
            }
        }
        
        public static string NoIssuesWereEncounteredWhileValidatingAudienceDefinitions {
            get {
                return ResourceManager.GetString("NoIssuesWereEncounteredWhileValidatingAudienceDefinitions", resourceCulture);
            }
        }
        
        public static string NoIssuesWereEncounteredWhileValidatingChannels {
            get {
                return ResourceManager.GetString("NoIssuesWereEncounteredWhileValidatingChannels", resourceCulture);
            }
        }
        
        public static string NoItems {
            get {
                return ResourceManager.GetString("NoItems", resourceCulture);
            }
        }
        
        public static string NoItemsAreSelected {
            get {
                return ResourceManager.GetString("NoItemsAreSelected", resourceCulture);
            }
        }
        
        public static string NoItemsAvailable {
            get {
                return ResourceManager.GetString("NoItemsAvailable", resourceCulture);
            }
        }
        
        public static string NoItemSelected {
            get {
                return ResourceManager.GetString("NoItemSelected", resourceCulture);
            }
        }
        
        public static string NoItemsFound {
            get {
                return ResourceManager.GetString("NoItemsFound", resourceCulture);
            }
        }
        
        public static string NoItemsWereFound {
            get {
                return ResourceManager.GetString("NoItemsWereFound", resourceCulture);
            }
        }
        
        public static string NoJoinsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoJoinsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoJoinsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoJoinsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoJoinsWereFoundThatMatchCurrentFilter {
            get {
                return ResourceManager.GetString("NoJoinsWereFoundThatMatchCurrentFilter", resourceCulture);
            }
        }
        
        public static string NoLabel {
            get {
                return ResourceManager.GetString("NoLabel", resourceCulture);
            }
        }
        
        public static string NoLandingPageSpecified {
            get {
                return ResourceManager.GetString("NoLandingPageSpecified", resourceCulture);
            }
        }
        
        public static string NoLicenseApplied {
            get {
                return ResourceManager.GetString("NoLicenseApplied", resourceCulture);
            }
        }
        
        public static string NoLicenseFound {
            get {
                return ResourceManager.GetString("NoLicenseFound", resourceCulture);
            }
        }
        
        public static string NoLicenseInformationFound {
            get {
                return ResourceManager.GetString("NoLicenseInformationFound", resourceCulture);
            }
        }
        
        public static string NoLimitInSentenceCase {
            get {
                return ResourceManager.GetString("NoLimitInSentenceCase", resourceCulture);
            }
        }
        
        public static string NoLogEntriesHaveBeenGenerated {
            get {
                return ResourceManager.GetString("NoLogEntriesHaveBeenGenerated", resourceCulture);
            }
        }
        
        public static string NoLogMessagesFound {
            get {
                return ResourceManager.GetString("NoLogMessagesFound", resourceCulture);
            }
        }
        
        public static string NoLogMessagesWereReturnedBasedOnTheCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoLogMessagesWereReturnedBasedOnTheCurrentSearchCriteria", resourceCulture);
            }
        }
        
        public static string NoLowerLimit {
            get {
                return ResourceManager.GetString("NoLowerLimit", resourceCulture);
            }
        }
        
        public static string NoMajorIssuesWereFoundWithThisFile {
            get {
                return ResourceManager.GetString("NoMajorIssuesWereFoundWithThisFile", resourceCulture);
            }
        }
        
        public static string NoManagedListsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoManagedListsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoMatchingClients {
            get {
                return ResourceManager.GetString("NoMatchingClients", resourceCulture);
            }
        }
        
        public static string NoMatchingItemsWereFound {
            get {
                return ResourceManager.GetString("NoMatchingItemsWereFound", resourceCulture);
            }
        }
        
        public static string NoMessageAllocationCap {
            get {
                return ResourceManager.GetString("NoMessageAllocationCap", resourceCulture);
            }
        }
        
        public static string NoMessageListChosen {
            get {
                return ResourceManager.GetString("NoMessageListChosen", resourceCulture);
            }
        }
        
        public static string NoMessageListHasBeenSelectedToViewMessages {
            get {
                return ResourceManager.GetString("NoMessageListHasBeenSelectedToViewMessages", resourceCulture);
            }
        }
        
        public static string NoMessageListHasBeenSelectedToViewOutboundStates {
            get {
                return ResourceManager.GetString("NoMessageListHasBeenSelectedToViewOutboundStates", resourceCulture);
            }
        }
        
        public static string NoMessageListsWereFoundUsingCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoMessageListsWereFoundUsingCurrentSearchCriteria", resourceCulture);
            }
        }
        
        public static string NoMessageResultsAvailable {
            get {
                return ResourceManager.GetString("NoMessageResultsAvailable", resourceCulture);
            }
        }
        
        public static string NoMessagesAreAvailableInCurrentMessageList {
            get {
                return ResourceManager.GetString("NoMessagesAreAvailableInCurrentMessageList", resourceCulture);
            }
        }
        
        public static string NoMessagesAvailable {
            get {
                return ResourceManager.GetString("NoMessagesAvailable", resourceCulture);
            }
        }
        
        public static string NoMessagesHaveBeenAddedToThisMessageList {
            get {
                return ResourceManager.GetString("NoMessagesHaveBeenAddedToThisMessageList", resourceCulture);
            }
        }
        
        public static string NoMessageSlotsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoMessageSlotsHaveBeenAdded", resourceCulture);
            }
        }
        
        public static string NoMessageSlotsHaveBeenAddedToThisMessageList {
            get {
                return ResourceManager.GetString("NoMessageSlotsHaveBeenAddedToThisMessageList", resourceCulture);
            }
        }
        
        public static string NoMetadataAttributesHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoMetadataAttributesHaveBeenDefined", resourceCulture);
            }
        }
        
        public static string NoMetadataConfigured {
            get {
                return ResourceManager.GetString("NoMetadataConfigured", resourceCulture);
            }
        }
        
        public static string NoMetadataListsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoMetadataListsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoMetricListCurrentlySelected {
            get {
                return ResourceManager.GetString("NoMetricListCurrentlySelected", resourceCulture);
            }
        }
        
        public static string NoMetricSetWithBrackets {
            get {
                return ResourceManager.GetString("NoMetricSetWithBrackets", resourceCulture);
            }
        }
        
        public static string NoModelsFound {
            get {
                return ResourceManager.GetString("NoModelsFound", resourceCulture);
            }
        }
        
        public static string NoModuleInformationIsAvailable {
            get {
                return ResourceManager.GetString("NoModuleInformationIsAvailable", resourceCulture);
            }
        }
        
        public static string NoModulesHaveBeenLoaded {
            get {
                return ResourceManager.GetString("NoModulesHaveBeenLoaded", resourceCulture);
            }
        }
        
        public static string NoMoreBroadcastChannelsAvailable {
            get {
                return ResourceManager.GetString("NoMoreBroadcastChannelsAvailable", resourceCulture);
            }
        }
        
        public static string NoMoreThan {
            get {
                return ResourceManager.GetString("NoMoreThan", resourceCulture);
            }
        }
        
        public static string NoNameChosen {
            get {
                return ResourceManager.GetString("NoNameChosen", resourceCulture);
            }
        }
        
        public static string NoNamesHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoNamesHaveBeenAdded", resourceCulture);
            }
        }
        
        public static string NoNameWithBrackets {
            get {
                return ResourceManager.GetString("NoNameWithBrackets", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NoneAssigned {
            get {
                return ResourceManager.GetString("NoneAssigned", resourceCulture);
            }
        }
        
        public static string NoneAvailable {
            get {
                return ResourceManager.GetString("NoneAvailable", resourceCulture);
            }
        }
        
        public static string NoneSelected {
            get {
                return ResourceManager.GetString("NoneSelected", resourceCulture);
            }
        }
        
        public static string NoneSpecified {
            get {
                return ResourceManager.GetString("NoneSpecified", resourceCulture);
            }
        }
        
        public static string NoneWithBrackets {
            get {
                return ResourceManager.GetString("NoneWithBrackets", resourceCulture);
            }
        }
        
        public static string NoNewlyCreatedFiles {
            get {
                return ResourceManager.GetString("NoNewlyCreatedFiles", resourceCulture);
            }
        }
        
        public static string NoNonBroadcastChannelsAreAvailable {
            get {
                return ResourceManager.GetString("NoNonBroadcastChannelsAreAvailable", resourceCulture);
            }
        }
        
        public static string NoNonRestrictedItemsAreAvailable {
            get {
                return ResourceManager.GetString("NoNonRestrictedItemsAreAvailable", resourceCulture);
            }
        }
        
        public static string NoNoSQLDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoNoSQLDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoNoSQLDatabaseOfferHistoryDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoNoSQLDatabaseOfferHistoryDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoOccurrencesFound {
            get {
                return ResourceManager.GetString("NoOccurrencesFound", resourceCulture);
            }
        }
        
        public static string NoOccurrencesFoundAfterCurrentCursorPosition {
            get {
                return ResourceManager.GetString("NoOccurrencesFoundAfterCurrentCursorPosition", resourceCulture);
            }
        }
        
        public static string NoOccurrencesFoundPriorToCurrentCursorPosition {
            get {
                return ResourceManager.GetString("NoOccurrencesFoundPriorToCurrentCursorPosition", resourceCulture);
            }
        }
        
        public static string NoOfDaysFulfillmentActiveWithColon {
            get {
                return ResourceManager.GetString("NoOfDaysFulfillmentActiveWithColon", resourceCulture);
            }
        }
        
        public static string NoOfferChannelsAvailable {
            get {
                return ResourceManager.GetString("NoOfferChannelsAvailable", resourceCulture);
            }
        }
        
        public static string NoOfferChosen {
            get {
                return ResourceManager.GetString("NoOfferChosen", resourceCulture);
            }
        }
        
        public static string NoOffermessageListexportChosen {
            get {
                return ResourceManager.GetString("NoOffermessageListexportChosen", resourceCulture);
            }
        }
        
        public static string NoOffersChosen {
            get {
                return ResourceManager.GetString("NoOffersChosen", resourceCulture);
            }
        }
        
        public static string NoOfferSelected {
            get {
                return ResourceManager.GetString("NoOfferSelected", resourceCulture);
            }
        }
        
        public static string NoOnlineTrainingPageHasBeenDefined {
            get {
                return ResourceManager.GetString("NoOnlineTrainingPageHasBeenDefined", resourceCulture);
            }
        }
        
        public static string NoOptions {
            get {
                return ResourceManager.GetString("NoOptions", resourceCulture);
            }
        }
        
        public static string NoOrganizationNodesAvailable {
            get {
                return ResourceManager.GetString("NoOrganizationNodesAvailable", resourceCulture);
            }
        }
        
        public static string NoOutboundStatesAreAvailableInCurrentMessageList {
            get {
                return ResourceManager.GetString("NoOutboundStatesAreAvailableInCurrentMessageList", resourceCulture);
            }
        }
        
        public static string NoOutboundStatesAvailableForSelectedMessageList {
            get {
                return ResourceManager.GetString("NoOutboundStatesAvailableForSelectedMessageList", resourceCulture);
            }
        }
        
        public static string NoOutputsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoOutputsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoOverrides {
            get {
                return ResourceManager.GetString("NoOverrides", resourceCulture);
            }
        }
        
        public static string NoPageDisplayed {
            get {
                return ResourceManager.GetString("NoPageDisplayed", resourceCulture);
            }
        }
        
        public static string NoPageHasBeenLinkedToItemText {
            get {
                return ResourceManager.GetString("NoPageHasBeenLinkedToItemText", resourceCulture);
            }
        }
        
        public static string NoPageHasBeenLinkedToWithFormat {
            get {
                return ResourceManager.GetString("NoPageHasBeenLinkedToWithFormat", resourceCulture);
            }
        }
        
        public static string NoparametersConfigured {
            get {
                return ResourceManager.GetString("NoparametersConfigured", resourceCulture);
            }
        }
        
        public static string NoPlanResultsAreAvailable {
            get {
                return ResourceManager.GetString("NoPlanResultsAreAvailable", resourceCulture);
            }
        }
        
        public static string NoPlansAvaialable {
            get {
                return ResourceManager.GetString("NoPlansAvaialable", resourceCulture);
            }
        }
        
        public static string NoPluginsWereImported {
            get {
                return ResourceManager.GetString("NoPluginsWereImported", resourceCulture);
            }
        }
        
        public static string NoPredefinedValuesAreAvailable {
            get {
                return ResourceManager.GetString("NoPredefinedValuesAreAvailable", resourceCulture);
            }
        }
        
        public static string NoPreview {
            get {
                return ResourceManager.GetString("NoPreview", resourceCulture);
            }
        }
        
        public static string NoPreviewIsAvailableForSelectedAsset {
            get {
                return ResourceManager.GetString("NoPreviewIsAvailableForSelectedAsset", resourceCulture);
            }
        }
        
        public static string NoPreviewsAvailable {
            get {
                return ResourceManager.GetString("NoPreviewsAvailable", resourceCulture);
            }
        }
        
        public static string NoProperties {
            get {
                return ResourceManager.GetString("NoProperties", resourceCulture);
            }
        }
        
        public static string NoProvidersAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoProvidersAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoPublishedContentWasFoundUsingTheCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoPublishedContentWasFoundUsingTheCurrentSearchCriteria", resourceCulture);
            }
        }
        
        public static string NoPulseMessagesFound {
            get {
                return ResourceManager.GetString("NoPulseMessagesFound", resourceCulture);
            }
        }
        
        public static string NoPulsesAvailable {
            get {
                return ResourceManager.GetString("NoPulsesAvailable", resourceCulture);
            }
        }
        
        public static string NoQueryTraceMessagesFound {
            get {
                return ResourceManager.GetString("NoQueryTraceMessagesFound", resourceCulture);
            }
        }
        
        public static string NoQueueListenersFound {
            get {
                return ResourceManager.GetString("NoQueueListenersFound", resourceCulture);
            }
        }
        
        public static string NoRecentItems {
            get {
                return ResourceManager.GetString("NoRecentItems", resourceCulture);
            }
        }
        
        public static string NoRecordsMatchSelectionRuleFilterCriteria {
            get {
                return ResourceManager.GetString("NoRecordsMatchSelectionRuleFilterCriteria", resourceCulture);
            }
        }
        
        public static string NoRelatedPulses {
            get {
                return ResourceManager.GetString("NoRelatedPulses", resourceCulture);
            }
        }
        
        public static string NoRelatedWikiPages {
            get {
                return ResourceManager.GetString("NoRelatedWikiPages", resourceCulture);
            }
        }
        
        public static string NoReportBeenConfigured {
            get {
                return ResourceManager.GetString("NoReportBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoReportSelected {
            get {
                return ResourceManager.GetString("NoReportSelected", resourceCulture);
            }
        }
        
        public static string NoResolutionLevelsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoResolutionLevelsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoResolutionLevelsAreCurrentlyConfiguredProperCase {
            get {
                return ResourceManager.GetString("NoResolutionLevelsAreCurrentlyConfiguredProperCase", resourceCulture);
            }
        }
        
        public static string NoResults {
            get {
                return ResourceManager.GetString("NoResults", resourceCulture);
            }
        }
        
        public static string NoResultsAreAvailable {
            get {
                return ResourceManager.GetString("NoResultsAreAvailable", resourceCulture);
            }
        }
        
        public static string NoResultsAvailable {
            get {
                return ResourceManager.GetString("NoResultsAvailable", resourceCulture);
            }
        }
        
        public static string NoResultsHaveBeenGenerated {
            get {
                return ResourceManager.GetString("NoResultsHaveBeenGenerated", resourceCulture);
            }
        }
        
        public static string NoResultsMatchTheSearchCriteria {
            get {
                return ResourceManager.GetString("NoResultsMatchTheSearchCriteria", resourceCulture);
            }
        }
        
        public static string NoResultsToDisplay {
            get {
                return ResourceManager.GetString("NoResultsToDisplay", resourceCulture);
            }
        }
        
        public static string NoResultsToShow {
            get {
                return ResourceManager.GetString("NoResultsToShow", resourceCulture);
            }
        }
        
        public static string NoResultsWereFound {
            get {
                return ResourceManager.GetString("NoResultsWereFound", resourceCulture);
            }
        }
        
        public static string NoResultsWereFoundThatMatchSearchQuery {
            get {
                return ResourceManager.GetString("NoResultsWereFoundThatMatchSearchQuery", resourceCulture);
            }
        }
        
        public static string NoResultsWereImportedFromChosenExcelFile {
            get {
                return ResourceManager.GetString("NoResultsWereImportedFromChosenExcelFile", resourceCulture);
            }
        }
        
        public static string NoResultsWereProduced {
            get {
                return ResourceManager.GetString("NoResultsWereProduced", resourceCulture);
            }
        }
        
        public static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }
        
        public static string NoRSSSourceBeenConfigured {
            get {
                return ResourceManager.GetString("NoRSSSourceBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoRulesHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoRulesHaveBeenAdded", resourceCulture);
            }
        }
        
        public static string NorulesHaveBeenAddedAtActivityLevel {
            get {
                return ResourceManager.GetString("NorulesHaveBeenAddedAtActivityLevel", resourceCulture);
            }
        }
        
        public static string NoRulesHaveBeenAddedAtGroupLevel {
            get {
                return ResourceManager.GetString("NoRulesHaveBeenAddedAtGroupLevel", resourceCulture);
            }
        }
        
        public static string NoSamplingOrderAttributesHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoSamplingOrderAttributesHaveBeenDefined", resourceCulture);
            }
        }
        
        public static string NoScriptsHaveBeenGeneratedToCopyToClipboard {
            get {
                return ResourceManager.GetString("NoScriptsHaveBeenGeneratedToCopyToClipboard", resourceCulture);
            }
        }
        
        public static string noSecurityQuestionHasBeenProvidedWithBrackets {
            get {
                return ResourceManager.GetString("noSecurityQuestionHasBeenProvidedWithBrackets", resourceCulture);
            }
        }
        
        public static string NoSeedAttributesHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoSeedAttributesHaveBeenAdded", resourceCulture);
            }
        }
        
        public static string NoSeedGroupsAreAvailable {
            get {
                return ResourceManager.GetString("NoSeedGroupsAreAvailable", resourceCulture);
            }
        }
        
        public static string NoSeedGroupSelected {
            get {
                return ResourceManager.GetString("NoSeedGroupSelected", resourceCulture);
            }
        }
        
        public static string NoSeedGroupsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoSeedGroupsHaveBeenAdded", resourceCulture);
            }
        }
        
        public static string NoSeedGroupsHaveBeenAssigned {
            get {
                return ResourceManager.GetString("NoSeedGroupsHaveBeenAssigned", resourceCulture);
            }
        }
        
        public static string NoSeedGroupsHaveBeenAssignedToThisChannel {
            get {
                return ResourceManager.GetString("NoSeedGroupsHaveBeenAssignedToThisChannel", resourceCulture);
            }
        }
        
        public static string NoSeedGroupsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoSeedGroupsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoSeedsHaveBeenAdded {
            get {
                return ResourceManager.GetString("NoSeedsHaveBeenAdded", resourceCulture);
            }
        }
        
        public static string NoSlotMessagesConfigured {
            get {
                return ResourceManager.GetString("NoSlotMessagesConfigured", resourceCulture);
            }
        }
        
        public static string NoSortOptionsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoSortOptionsHaveBeenDefined", resourceCulture);
            }
        }
        
        public static string NoSQLAudience {
            get {
                return ResourceManager.GetString("NoSQLAudience", resourceCulture);
            }
        }
        
        public static string NoSQLDatabaseDefinitionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoSQLDatabaseDefinitionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoSQLDatabaseDefinitionWithColon {
            get {
                return ResourceManager.GetString("NoSQLDatabaseDefinitionWithColon", resourceCulture);
            }
        }
        
        public static string NoSQLDatabaseMode {
            get {
                return ResourceManager.GetString("NoSQLDatabaseMode", resourceCulture);
            }
        }
        
        public static string NoSQLOfferHistoryDefinitionWithColon {
            get {
                return ResourceManager.GetString("NoSQLOfferHistoryDefinitionWithColon", resourceCulture);
            }
        }
        
        public static string NoSQLPrimaryDatabaseWithNoSQLAuxiliaryDatabases {
            get {
                return ResourceManager.GetString("NoSQLPrimaryDatabaseWithNoSQLAuxiliaryDatabases", resourceCulture);
            }
        }
        
        public static string NoSQLPrimaryDatabaseWithSQLNoSQLAuxiliaryDatabases {
            get {
                return ResourceManager.GetString("NoSQLPrimaryDatabaseWithSQLNoSQLAuxiliaryDatabases", resourceCulture);
            }
        }
        
        public static string NoSQLSelectionRule {
            get {
                return ResourceManager.GetString("NoSQLSelectionRule", resourceCulture);
            }
        }
        
        public static string NoSqlTraceLogEntriesHaveBeenGenerated {
            get {
                return ResourceManager.GetString("NoSqlTraceLogEntriesHaveBeenGenerated", resourceCulture);
            }
        }
        
        public static string NoSqlTraceLogMessagesFound {
            get {
                return ResourceManager.GetString("NoSqlTraceLogMessagesFound", resourceCulture);
            }
        }
        
        public static string NoStateFlowCurrentlySelected {
            get {
                return ResourceManager.GetString("NoStateFlowCurrentlySelected", resourceCulture);
            }
        }
        
        public static string NoStateFlowsAvailable {
            get {
                return ResourceManager.GetString("NoStateFlowsAvailable", resourceCulture);
            }
        }
        
        public static string NoStateFlowsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoStateFlowsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoStaticHtml {
            get {
                return ResourceManager.GetString("NoStaticHtml", resourceCulture);
            }
        }
        
        public static string NoStatusAvailable {
            get {
                return ResourceManager.GetString("NoStatusAvailable", resourceCulture);
            }
        }
        
        public static string NoStockMarketPricesToDisplay {
            get {
                return ResourceManager.GetString("NoStockMarketPricesToDisplay", resourceCulture);
            }
        }
        
        public static string NoStockSymbolsConfigured {
            get {
                return ResourceManager.GetString("NoStockSymbolsConfigured", resourceCulture);
            }
        }
        
        public static string NoStorageItemDetailsToShow {
            get {
                return ResourceManager.GetString("NoStorageItemDetailsToShow", resourceCulture);
            }
        }
        
        public static string NoStorageItemFoundForThisObject {
            get {
                return ResourceManager.GetString("NoStorageItemFoundForThisObject", resourceCulture);
            }
        }
        
        public static string NoSubscriptionGroupHasBeenChosen {
            get {
                return ResourceManager.GetString("NoSubscriptionGroupHasBeenChosen", resourceCulture);
            }
        }
        
        public static string NoSummaryGroupsConfigured {
            get {
                return ResourceManager.GetString("NoSummaryGroupsConfigured", resourceCulture);
            }
        }
        
        public static string NoSuppressionsHaveBeenConfigured {
            get {
                return ResourceManager.GetString("NoSuppressionsHaveBeenConfigured", resourceCulture);
            }
        }
        
        public static string NoSystemHealthMonitorsHaveBeenLoaded {
            get {
                return ResourceManager.GetString("NoSystemHealthMonitorsHaveBeenLoaded", resourceCulture);
            }
        }
        
        public static string NoSystemPerformanceMonitorsHaveBeenLoaded {
            get {
                return ResourceManager.GetString("NoSystemPerformanceMonitorsHaveBeenLoaded", resourceCulture);
            }
        }
        
        public static string NoTableChosen {
            get {
                return ResourceManager.GetString("NoTableChosen", resourceCulture);
            }
        }
        
        public static string NoTablesJoinToTheTargetTable {
            get {
                return ResourceManager.GetString("NoTablesJoinToTheTargetTable", resourceCulture);
            }
        }
        
        public static string NoTagsAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoTagsAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NotAllAttributesCouldBeCreatedWithFormat {
            get {
                return ResourceManager.GetString("NotAllAttributesCouldBeCreatedWithFormat", resourceCulture);
            }
        }
        
        public static string NotAllAudienceDefinitionsCouldBeValidatedDueToFollowingIssueSWithColon {
            get {
                return ResourceManager.GetString("NotAllAudienceDefinitionsCouldBeValidatedDueToFollowingIssueSWithColon", resourceCulture);
            }
        }
        
        public static string NotAllChannelsCouldBeValidatedDueToFollowingIssueSWithColon {
            get {
                return ResourceManager.GetString("NotAllChannelsCouldBeValidatedDueToFollowingIssueSWithColon", resourceCulture);
            }
        }
        
        public static string NotAllValuesWereRetrieved {
            get {
                return ResourceManager.GetString("NotAllValuesWereRetrieved", resourceCulture);
            }
        }
        
        public static string NotAnalyzed {
            get {
                return ResourceManager.GetString("NotAnalyzed", resourceCulture);
            }
        }
        
        public static string NotAny {
            get {
                return ResourceManager.GetString("NotAny", resourceCulture);
            }
        }
        
        public static string NotApproved {
            get {
                return ResourceManager.GetString("NotApproved", resourceCulture);
            }
        }
        
        public static string NotApprovedPreviousVersionApproved {
            get {
                return ResourceManager.GetString("NotApprovedPreviousVersionApproved", resourceCulture);
            }
        }
        
        public static string NoTasksToDisplay {
            get {
                return ResourceManager.GetString("NoTasksToDisplay", resourceCulture);
            }
        }
        
        public static string NotConnected {
            get {
                return ResourceManager.GetString("NotConnected", resourceCulture);
            }
        }
        
        public static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        public static string NoteChangingAWorkflowsStatusWillOnlyChangeStatusDisplayedInInteractionDesigner {
            get {
                return ResourceManager.GetString("NoteChangingAWorkflowsStatusWillOnlyChangeStatusDisplayedInInteractionDesigner", resourceCulture);
            }
        }
        
        public static string NoteLoadingValuesMayTakeSeveralMinutesHoweverYouMayContinueWorkingDuringLoad {
            get {
                return ResourceManager.GetString("NoteLoadingValuesMayTakeSeveralMinutesHoweverYouMayContinueWorkingDuringLoad", resourceCulture);
            }
        }
        
        public static string NoTemplatesWereFoundThatMatchTheSearchCriteria {
            get {
                return ResourceManager.GetString("NoTemplatesWereFoundThatMatchTheSearchCriteria", resourceCulture);
            }
        }
        
        public static string NotEnabledClickHereToConfigure {
            get {
                return ResourceManager.GetString("NotEnabledClickHereToConfigure", resourceCulture);
            }
        }
        
        public static string NoteNetGarbageCollectionWillOnlyGarbageCollectObjectsThatHaveBeenClearedDown {
            get {
                return ResourceManager.GetString("NoteNetGarbageCollectionWillOnlyGarbageCollectObjectsThatHaveBeenClearedDown", resourceCulture);
            }
        }
        
        public static string NotEqualTo {
            get {
                return ResourceManager.GetString("NotEqualTo", resourceCulture);
            }
        }
        
        public static string NotEqualToLowerCase {
            get {
                return ResourceManager.GetString("NotEqualToLowerCase", resourceCulture);
            }
        }
        
        public static string NoteThatAllExistingContentWillBeReplacedWithContentTakenFromSelectedFile {
            get {
                return ResourceManager.GetString("NoteThatAllExistingContentWillBeReplacedWithContentTakenFromSelectedFile", resourceCulture);
            }
        }
        
        public static string NoteThatanyDependentFilesWillBeImportedIntoFolderSFromWhichExported {
            get {
                return ResourceManager.GetString("NoteThatanyDependentFilesWillBeImportedIntoFolderSFromWhichExported", resourceCulture);
            }
        }
        
        public static string NoteThatAudienceInstancesBasedOnThisTemplateWillPauseAndWillNeedToBeRestartedManually {
            get {
                return ResourceManager.GetString("NoteThatAudienceInstancesBasedOnThisTemplateWillPauseAndWillNeedToBeRestartedManually", resourceCulture);
            }
        }
    }
}
