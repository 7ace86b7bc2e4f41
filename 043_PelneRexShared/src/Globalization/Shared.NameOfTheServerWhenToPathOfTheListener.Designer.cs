#pragma warning disable 1591

namespace PelneRex.Shared.Globalization {
    
    
    public partial class Shared {
        
        public static string NameOfTheServerWhenAccessedExternally {
            get {
                return ResourceManager.GetString("NameOfTheServerWhenAccessedExternally", resourceCulture);
            }
        }
        
        public static string NameOfTheServerWhereTheDataWarehouseResides {
            get {
                return ResourceManager.GetString("NameOfTheServerWhereTheDataWarehouseResides", resourceCulture);
            }
        }
        
        public static string NameWithColon {
            get {
                return ResourceManager.GetString("NameWithColon", resourceCulture);
            }
        }
        
        public static string NewDataWarehouseConnectionTitle {
            get {
                return ResourceManager.GetString("NewDataWarehouseConnectionTitle", resourceCulture);
            }
        }
        
        public static string NewerConfigurationFileExistsInDestinationFileSystemAndWillBeOverwritten {
            get {
                return ResourceManager.GetString("NewerConfigurationFileExistsInDestinationFileSystemAndWillBeOverwritten", resourceCulture);
            }
        }
        
        public static string NewerConfigurationFileExistsInDestinationFileSystemDestinationCopyWillBeUsed {
            get {
                return ResourceManager.GetString("NewerConfigurationFileExistsInDestinationFileSystemDestinationCopyWillBeUsed", resourceCulture);
            }
        }
        
        public static string NewerConfigurationFileExistsInDestinationFileSystemImportCancelled {
            get {
                return ResourceManager.GetString("NewerConfigurationFileExistsInDestinationFileSystemImportCancelled", resourceCulture);
            }
        }
        
        public static string NewGroup {
            get {
                return ResourceManager.GetString("NewGroup", resourceCulture);
            }
        }
        
        public static string NewImportedRealtimeProfile {
            get {
                return ResourceManager.GetString("NewImportedRealtimeProfile", resourceCulture);
            }
        }
        
        public static string NewPasswordWithColon {
            get {
                return ResourceManager.GetString("NewPasswordWithColon", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }
        
        public static string Night {
            get {
                return ResourceManager.GetString("Night", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAdditionalCacheSelected {
            get {
                return ResourceManager.GetString("NoAdditionalCacheSelected", resourceCulture);
            }
        }
        
        public static string NoAdditionalConnectionsToTheDataWarehouseHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoAdditionalConnectionsToTheDataWarehouseHaveBeenDefined", resourceCulture);
            }
        }
        
        public static string NoAdditionalDataWarehouseConnectionsHaveBeenDefined {
            get {
                return ResourceManager.GetString("NoAdditionalDataWarehouseConnectionsHaveBeenDefined", resourceCulture);
            }
        }
        
        public static string NoAuditExportTemplateFound {
            get {
                return ResourceManager.GetString("NoAuditExportTemplateFound", resourceCulture);
            }
        }
        
        public static string NoCacheTypeSelectedTitle {
            get {
                return ResourceManager.GetString("NoCacheTypeSelectedTitle", resourceCulture);
            }
        }
        
        public static string NoCertificatesAreInstalledInTheLocalMachineStoreOnThisServer {
            get {
                return ResourceManager.GetString("NoCertificatesAreInstalledInTheLocalMachineStoreOnThisServer", resourceCulture);
            }
        }
        
        public static string NoClickHereToAssignPermission {
            get {
                return ResourceManager.GetString("NoClickHereToAssignPermission", resourceCulture);
            }
        }
        
        public static string NoClientSelected {
            get {
                return ResourceManager.GetString("NoClientSelected", resourceCulture);
            }
        }
        
        public static string NoClusterLastGAVersionFound {
            get {
                return ResourceManager.GetString("NoClusterLastGAVersionFound", resourceCulture);
            }
        }
        
        public static string NoClusterRecordFound {
            get {
                return ResourceManager.GetString("NoClusterRecordFound", resourceCulture);
            }
        }
        
        public static string NoConfigurationFilesToModify {
            get {
                return ResourceManager.GetString("NoConfigurationFilesToModify", resourceCulture);
            }
        }
        
        public static string NoDatabaseSelected {
            get {
                return ResourceManager.GetString("NoDatabaseSelected", resourceCulture);
            }
        }
        
        public static string NoDecisionInputActivitiesContainedResultsNoDefaultOfferSetSoSelectingTheFirstOfferWithFormat {
            get {
                return ResourceManager.GetString("NoDecisionInputActivitiesContainedResultsNoDefaultOfferSetSoSelectingTheFirstOfferWithFormat", resourceCulture);
            }
        }
        
        public static string NoDecisionInputActivitiesContainedResultsSelectingTheDefaultOfferWithFormat {
            get {
                return ResourceManager.GetString("NoDecisionInputActivitiesContainedResultsSelectingTheDefaultOfferWithFormat", resourceCulture);
            }
        }
        
        public static string NoDefaultExternalContentProviderHasBeenConfiguredTheFileWillBeExportedToTheDefaultLocalFolderPath {
            get {
                return ResourceManager.GetString("NoDefaultExternalContentProviderHasBeenConfiguredTheFileWillBeExportedToTheDefaultLocal" +
                        "FolderPath", resourceCulture);
            }
        }
        
        public static string NoDefaultFTPLocationHasBeenConfigured {
            get {
                return ResourceManager.GetString("NoDefaultFTPLocationHasBeenConfigured", resourceCulture);
            }
        }
        
        public static string NodeIsConfiguredNotToControlAssignmentOfWorkflowServiceJobsToNodes {
            get {
                return ResourceManager.GetString("NodeIsConfiguredNotToControlAssignmentOfWorkflowServiceJobsToNodes", resourceCulture);
            }
        }
        
        public static string NodeManagerPortNumberWithColon {
            get {
                return ResourceManager.GetString("NodeManagerPortNumberWithColon", resourceCulture);
            }
        }
        
        public static string NodeManagerPortWithColon {
            get {
                return ResourceManager.GetString("NodeManagerPortWithColon", resourceCulture);
            }
        }
        
        public static string NodeManagerServerWithColon {
            get {
                return ResourceManager.GetString("NodeManagerServerWithColon", resourceCulture);
            }
        }
        
        public static string NodeManagerServices {
            get {
                return ResourceManager.GetString("NodeManagerServices", resourceCulture);
            }
        }
        
        public static string NodeManagerServicesDescription {
            get {
                return ResourceManager.GetString("NodeManagerServicesDescription", resourceCulture);
            }
        }
        
        public static string NodeManagerServiceTitle {
            get {
                return ResourceManager.GetString("NodeManagerServiceTitle", resourceCulture);
            }
        }
        
        public static string NodeOn {
            get {
                return ResourceManager.GetString("NodeOn", resourceCulture);
            }
        }
        
        public static string NodePresentOnMachineCurrentlyRunningServerWorkbench {
            get {
                return ResourceManager.GetString("NodePresentOnMachineCurrentlyRunningServerWorkbench", resourceCulture);
            }
        }
        
        public static string NodeSIPAddressAndPort {
            get {
                return ResourceManager.GetString("NodeSIPAddressAndPort", resourceCulture);
            }
        }
        
        public static string NodeSUniqueServerMachineCode {
            get {
                return ResourceManager.GetString("NodeSUniqueServerMachineCode", resourceCulture);
            }
        }
        
        public static string NodeUpgradeInProgress {
            get {
                return ResourceManager.GetString("NodeUpgradeInProgress", resourceCulture);
            }
        }
        
        public static string NoFilesQualifyForDeletion {
            get {
                return ResourceManager.GetString("NoFilesQualifyForDeletion", resourceCulture);
            }
        }
        
        public static string NoFilesToCheck {
            get {
                return ResourceManager.GetString("NoFilesToCheck", resourceCulture);
            }
        }
        
        public static string NoFilesToCopyOrDelete {
            get {
                return ResourceManager.GetString("NoFilesToCopyOrDelete", resourceCulture);
            }
        }
        
        public static string NoFilesToCopyOrFoldersToCreate {
            get {
                return ResourceManager.GetString("NoFilesToCopyOrFoldersToCreate", resourceCulture);
            }
        }
        
        public static string NoLessThanWithFormat {
            get {
                return ResourceManager.GetString("NoLessThanWithFormat", resourceCulture);
            }
        }
        
        public static string NoLogMessagesWereReturnedBasedOnTheCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoLogMessagesWereReturnedBasedOnTheCurrentSearchCriteria", resourceCulture);
            }
        }
        
        public static string NoMachineCodeCouldBeFoundToCopyToTheClipboard {
            get {
                return ResourceManager.GetString("NoMachineCodeCouldBeFoundToCopyToTheClipboard", resourceCulture);
            }
        }
        
        public static string NoMasterNodeManagerIsRegistered {
            get {
                return ResourceManager.GetString("NoMasterNodeManagerIsRegistered", resourceCulture);
            }
        }
        
        public static string NoMoreThanWithFormat {
            get {
                return ResourceManager.GetString("NoMoreThanWithFormat", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NoOfferCountsResultSetFoundForActivityWithFormat {
            get {
                return ResourceManager.GetString("NoOfferCountsResultSetFoundForActivityWithFormat", resourceCulture);
            }
        }
        
        public static string NoOfferCountsResultsRowFoundForActivityWithFormat {
            get {
                return ResourceManager.GetString("NoOfferCountsResultsRowFoundForActivityWithFormat", resourceCulture);
            }
        }
        
        public static string NoPermissionsToCheck {
            get {
                return ResourceManager.GetString("NoPermissionsToCheck", resourceCulture);
            }
        }
        
        public static string NoPluginSourceFound {
            get {
                return ResourceManager.GetString("NoPluginSourceFound", resourceCulture);
            }
        }
        
        public static string NoPluginsWereImported {
            get {
                return ResourceManager.GetString("NoPluginsWereImported", resourceCulture);
            }
        }
        
        public static string NoPortNumberWasProvided {
            get {
                return ResourceManager.GetString("NoPortNumberWasProvided", resourceCulture);
            }
        }
        
        public static string NoProvidersAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoProvidersAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoRealtimePluginSelectedTitle {
            get {
                return ResourceManager.GetString("NoRealtimePluginSelectedTitle", resourceCulture);
            }
        }
        
        public static string NoRealtimeProfilesAreCurrentlyConfigured {
            get {
                return ResourceManager.GetString("NoRealtimeProfilesAreCurrentlyConfigured", resourceCulture);
            }
        }
        
        public static string NoRecommendationLookupSelected {
            get {
                return ResourceManager.GetString("NoRecommendationLookupSelected", resourceCulture);
            }
        }
        
        public static string NoRecommendationSelectedTitle {
            get {
                return ResourceManager.GetString("NoRecommendationSelectedTitle", resourceCulture);
            }
        }
        
        public static string NoRecordsTargetedByActivityWithFormat {
            get {
                return ResourceManager.GetString("NoRecordsTargetedByActivityWithFormat", resourceCulture);
            }
        }
        
        public static string NoResultsFoundForActivityWithFormat {
            get {
                return ResourceManager.GetString("NoResultsFoundForActivityWithFormat", resourceCulture);
            }
        }
        
        public static string NoRootExportPathAvailableFilesWillRemainInTheDefaultFileOutputFolder {
            get {
                return ResourceManager.GetString("NoRootExportPathAvailableFilesWillRemainInTheDefaultFileOutputFolder", resourceCulture);
            }
        }
        
        public static string NoServicesToTest {
            get {
                return ResourceManager.GetString("NoServicesToTest", resourceCulture);
            }
        }
        
        public static string NoSignatureWasFoundInLicenseFile {
            get {
                return ResourceManager.GetString("NoSignatureWasFoundInLicenseFile", resourceCulture);
            }
        }
        
        public static string NoSQLDatabaseModeIsNotLicensed {
            get {
                return ResourceManager.GetString("NoSQLDatabaseModeIsNotLicensed", resourceCulture);
            }
        }
        
        public static string NoSQLDatabasesOnly {
            get {
                return ResourceManager.GetString("NoSQLDatabasesOnly", resourceCulture);
            }
        }
        
        public static string NoSQLDataWarehouseWithSQLAuxiliaryDatabases {
            get {
                return ResourceManager.GetString("NoSQLDataWarehouseWithSQLAuxiliaryDatabases", resourceCulture);
            }
        }
        
        public static string NoSystemODBCSourcesHaveBeenFoundOnThisMachine {
            get {
                return ResourceManager.GetString("NoSystemODBCSourcesHaveBeenFoundOnThisMachine", resourceCulture);
            }
        }
        
        public static string NoTableWithFormat {
            get {
                return ResourceManager.GetString("NoTableWithFormat", resourceCulture);
            }
        }
        
        public static string NoTargetedCountRowFoundForActivityWithFormat {
            get {
                return ResourceManager.GetString("NoTargetedCountRowFoundForActivityWithFormat", resourceCulture);
            }
        }
        
        public static string NotConfigured {
            get {
                return ResourceManager.GetString("NotConfigured", resourceCulture);
            }
        }
        
        public static string NoteThatIfWarningsOccurDuringCoreUpgradeClusterNodeSWillNeedToBeUpgradedManuallyAfterwards {
            get {
                return ResourceManager.GetString("NoteThatIfWarningsOccurDuringCoreUpgradeClusterNodeSWillNeedToBeUpgradedManuallyAfterwa" +
                        "rds", resourceCulture);
            }
        }
        
        public static string NoteThatThePelneRexInteractionOperationalDatabasesAreNotDroppedDuringUninstall {
            get {
                return ResourceManager.GetString("NoteThatThePelneRexInteractionOperationalDatabasesAreNotDroppedDuringUninstall", resourceCulture);
            }
        }
        
        public static string NoteTheAdditionOfExtraNodesToCreateAMultiNodeClusterIsNotSupportedWhenNetworkServiceIsUsedForTheServiceCredentials {
            get {
                return ResourceManager.GetString("NoteTheAdditionOfExtraNodesToCreateAMultiNodeClusterIsNotSupportedWhenNetworkServiceIsUs" +
                        "edForTheServiceCredentials", resourceCulture);
            }
        }
        
        public static string NoteThisFolderExistsOn {
            get {
                return ResourceManager.GetString("NoteThisFolderExistsOn", resourceCulture);
            }
        }
        
        public static string NothingToCheck {
            get {
                return ResourceManager.GetString("NothingToCheck", resourceCulture);
            }
        }
        
        public static string NotInMaintenanceModeClickHereForOptions {
            get {
                return ResourceManager.GetString("NotInMaintenanceModeClickHereForOptions", resourceCulture);
            }
        }
        
        public static string NotSpecified {
            get {
                return ResourceManager.GetString("NotSpecified", resourceCulture);
            }
        }
        
        public static string NoUserSelectedTitle {
            get {
                return ResourceManager.GetString("NoUserSelectedTitle", resourceCulture);
            }
        }
        
        public static string NoValidationRequiredAsNetworkServiceCredentialsAreBeingUsed {
            get {
                return ResourceManager.GetString("NoValidationRequiredAsNetworkServiceCredentialsAreBeingUsed", resourceCulture);
            }
        }
        
        public static string NoValidDataFoundToUploadToTheCache {
            get {
                return ResourceManager.GetString("NoValidDataFoundToUploadToTheCache", resourceCulture);
            }
        }
        
        public static string NoValidSeedDataFoundToUploadToTheCache {
            get {
                return ResourceManager.GetString("NoValidSeedDataFoundToUploadToTheCache", resourceCulture);
            }
        }
        
        public static string NoValueRowFoundForActivityWithFormat {
            get {
                return ResourceManager.GetString("NoValueRowFoundForActivityWithFormat", resourceCulture);
            }
        }
        
        public static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        public static string NoVersionsToCheck {
            get {
                return ResourceManager.GetString("NoVersionsToCheck", resourceCulture);
            }
        }
        
        public static string NoWebApplicationsToCreate {
            get {
                return ResourceManager.GetString("NoWebApplicationsToCreate", resourceCulture);
            }
        }
        
        public static string NoWebApplicationsToDelete {
            get {
                return ResourceManager.GetString("NoWebApplicationsToDelete", resourceCulture);
            }
        }
        
        public static string NoWorkflowServiceJobsWereReturnedBasedOnTheCurrentSearchCriteria {
            get {
                return ResourceManager.GetString("NoWorkflowServiceJobsWereReturnedBasedOnTheCurrentSearchCriteria", resourceCulture);
            }
        }
        
        public static string NowWithFormat {
            get {
                return ResourceManager.GetString("NowWithFormat", resourceCulture);
            }
        }
        
        public static string Null {
            get {
                return ResourceManager.GetString("Null", resourceCulture);
            }
        }
        
        public static string NullValue {
            get {
                return ResourceManager.GetString("NullValue", resourceCulture);
            }
        }
        
        public static string NumberOfDaysToPersistWebEventsWithColon {
            get {
                return ResourceManager.GetString("NumberOfDaysToPersistWebEventsWithColon", resourceCulture);
            }
        }
        
        public static string NumberOfDuplicatesWithFormat {
            get {
                return ResourceManager.GetString("NumberOfDuplicatesWithFormat", resourceCulture);
            }
        }
        
        public static string NumberOfMinutesToCacheSelectionRuleResultsWithColon {
            get {
                return ResourceManager.GetString("NumberOfMinutesToCacheSelectionRuleResultsWithColon", resourceCulture);
            }
        }
        
        public static string NumberOfRowsSelectedByActivityHasExceededWarningThresholdForThisChannel {
            get {
                return ResourceManager.GetString("NumberOfRowsSelectedByActivityHasExceededWarningThresholdForThisChannel", resourceCulture);
            }
        }
        
        public static string NumberOfRowsTargetedIs {
            get {
                return ResourceManager.GetString("NumberOfRowsTargetedIs", resourceCulture);
            }
        }
        
        public static string NumberOfTimesAPageHasBeenVisitedByTheVisitor {
            get {
                return ResourceManager.GetString("NumberOfTimesAPageHasBeenVisitedByTheVisitor", resourceCulture);
            }
        }
        
        public static string NumberOfValidationFailuresHasExceededMaximumLimitAllowedFileCannotBeLoaded {
            get {
                return ResourceManager.GetString("NumberOfValidationFailuresHasExceededMaximumLimitAllowedFileCannotBeLoaded", resourceCulture);
            }
        }
        
        public static string NumberOfVisits {
            get {
                return ResourceManager.GetString("NumberOfVisits", resourceCulture);
            }
        }
        
        public static string NumberOfVisitsToPage {
            get {
                return ResourceManager.GetString("NumberOfVisitsToPage", resourceCulture);
            }
        }
        
        public static string NumberOfVisitsToTheCurrentSiteRecordedForTheVisitor {
            get {
                return ResourceManager.GetString("NumberOfVisitsToTheCurrentSiteRecordedForTheVisitor", resourceCulture);
            }
        }
        
        public static string ObjectConfigurationWithColon {
            get {
                return ResourceManager.GetString("ObjectConfigurationWithColon", resourceCulture);
            }
        }
        
        public static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        public static string Offer {
            get {
                return ResourceManager.GetString("Offer", resourceCulture);
            }
        }
        
        public static string OfferActivityName {
            get {
                return ResourceManager.GetString("OfferActivityName", resourceCulture);
            }
        }
        
        public static string OfferHistoryInsertWillRunOnQueueWithFormat {
            get {
                return ResourceManager.GetString("OfferHistoryInsertWillRunOnQueueWithFormat", resourceCulture);
            }
        }
        
        public static string OfferName {
            get {
                return ResourceManager.GetString("OfferName", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string OlderConfigurationFileExistsInDestinationFileSystemAndWillBeOverwritten {
            get {
                return ResourceManager.GetString("OlderConfigurationFileExistsInDestinationFileSystemAndWillBeOverwritten", resourceCulture);
            }
        }
        
        public static string OlderConfigurationFileExistsInDestinationFileSystemImportCancelled {
            get {
                return ResourceManager.GetString("OlderConfigurationFileExistsInDestinationFileSystemImportCancelled", resourceCulture);
            }
        }
        
        public static string OnceTheClusterDeploymentShareHasBeenRemovedYouWillNoLongerBeAbleToUpgradeNodesUntilTheClusterHasBeenUpgraded {
            get {
                return ResourceManager.GetString("OnceTheClusterDeploymentShareHasBeenRemovedYouWillNoLongerBeAbleToUpgradeNodesUntilTheCl" +
                        "usterHasBeenUpgraded", resourceCulture);
            }
        }
        
        public static string OnceTheLocalNodeHasBeenRemovedYouWillNoLongerBeAbleToConnectToTheClusterFromThisMachine {
            get {
                return ResourceManager.GetString("OnceTheLocalNodeHasBeenRemovedYouWillNoLongerBeAbleToConnectToTheClusterFromThisMachine", resourceCulture);
            }
        }
        
        public static string OneOrMoreConnectionsAreInvalidHoverForFurtherInformation {
            get {
                return ResourceManager.GetString("OneOrMoreConnectionsAreInvalidHoverForFurtherInformation", resourceCulture);
            }
        }
        
        public static string OneOrMoreErrorsOccurredDuringTheInstallationPleaseReviewAnyConfigurationSettingsAndTryAgain {
            get {
                return ResourceManager.GetString("OneOrMoreErrorsOccurredDuringTheInstallationPleaseReviewAnyConfigurationSettingsAndTryAga" +
                        "in", resourceCulture);
            }
        }
        
        public static string OneOrMoreErrorsOccurredDuringTheUpgradePleaseReviewAnyConfigurationSettingsAndTryAgain {
            get {
                return ResourceManager.GetString("OneOrMoreErrorsOccurredDuringTheUpgradePleaseReviewAnyConfigurationSettingsAndTryAgain", resourceCulture);
            }
        }
        
        public static string OneOrMoreIssuesOccurredWhileAttemptingToSaveTheClientsUsers {
            get {
                return ResourceManager.GetString("OneOrMoreIssuesOccurredWhileAttemptingToSaveTheClientsUsers", resourceCulture);
            }
        }
        
        public static string OneOrMoreNodesAreCurrentlyUpgradingPleaseClickRefreshToGetTheLatestStatus {
            get {
                return ResourceManager.GetString("OneOrMoreNodesAreCurrentlyUpgradingPleaseClickRefreshToGetTheLatestStatus", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheAdditionalCacheEntriesIsMissingAValueForCacheName {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheAdditionalCacheEntriesIsMissingAValueForCacheName", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheCassandraCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheConfigurationValuesCannotBeSavedDueToTheFollowingIssues {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheConfigurationValuesCannotBeSavedDueToTheFollowingIssues", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheCosmosDBCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheCouchbaseCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheMemoryDBRedisCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheMongoDBCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheNCacheCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheProvidersCannotBeSavedDueToTheFollowingIssues {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheProvidersCannotBeSavedDueToTheFollowingIssues", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheRealtimeProfilesCannotBeSavedDueToTheFollowingIssues {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeProfilesCannotBeSavedDueToTheFollowingIssues", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheRealtimeRecommendationItemsHasALookupThatIsMissingAValueForLookupResponseName {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsHasALookupThatIsMissingAValueForLookupResponseNa" +
                        "me", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheRealtimeRecommendationItemsHasAProfileBasedLookupThatIsMissingAValueForResponseDbParameter {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsHasAProfileBasedLookupThatIsMissingAValueForRes" +
                        "ponseDbParameter", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheRealtimeRecommendationItemsHasATableBasedLookupEntryThatIsMissingEitherTheSchemaNameTableNameOrDatabaseFieldValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheRealtimeRecommendationItemsHasATableBasedLookupEntryThatIsMissingEitherTheS" +
                        "chemaNameTableNameOrDatabaseFieldValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue {
            get {
                return ResourceManager.GetString("OneOrMoreOfTheSAPHanaCacheProviderSettingsIsMissingAValue", resourceCulture);
            }
        }
        
        public static string OneOrMoreWarningsOccurredAreYouSureYouWantToContinue {
            get {
                return ResourceManager.GetString("OneOrMoreWarningsOccurredAreYouSureYouWantToContinue", resourceCulture);
            }
        }
        
        public static string OneOrMoreWarningsOccurredDuringTheInstallationAreYouSureYouWantToContinue {
            get {
                return ResourceManager.GetString("OneOrMoreWarningsOccurredDuringTheInstallationAreYouSureYouWantToContinue", resourceCulture);
            }
        }
        
        public static string OneOrMoreWarningsOccurredDuringTheUpgradeAreYouSureYouWantToContinue {
            get {
                return ResourceManager.GetString("OneOrMoreWarningsOccurredDuringTheUpgradeAreYouSureYouWantToContinue", resourceCulture);
            }
        }
        
        public static string OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages {
            get {
                return ResourceManager.GetString("OnlyHTMLBasedContentIsSupportedToUploadEmbeddedImages", resourceCulture);
            }
        }
        
        public static string OnlyTextBasedAssetIsAllowed {
            get {
                return ResourceManager.GetString("OnlyTextBasedAssetIsAllowed", resourceCulture);
            }
        }
        
        public static string OnlyTheFirst100CellsAreBeingValidated {
            get {
                return ResourceManager.GetString("OnlyTheFirst100CellsAreBeingValidated", resourceCulture);
            }
        }
        
        public static string OpDatabaseServerNameWithColon {
            get {
                return ResourceManager.GetString("OpDatabaseServerNameWithColon", resourceCulture);
            }
        }
        
        public static string OpDatabaseTypeWithColon {
            get {
                return ResourceManager.GetString("OpDatabaseTypeWithColon", resourceCulture);
            }
        }
        
        public static string OperationalDatabasesConnectionDetails {
            get {
                return ResourceManager.GetString("OperationalDatabasesConnectionDetails", resourceCulture);
            }
        }
        
        public static string OperationalDatabasesConnectionsTestFailed {
            get {
                return ResourceManager.GetString("OperationalDatabasesConnectionsTestFailed", resourceCulture);
            }
        }
        
        public static string OperationalDatabaseServerWithColon {
            get {
                return ResourceManager.GetString("OperationalDatabaseServerWithColon", resourceCulture);
            }
        }
        
        public static string OperationalDatabaseTypeWithColon {
            get {
                return ResourceManager.GetString("OperationalDatabaseTypeWithColon", resourceCulture);
            }
        }
        
        public static string OperationalDatabaseWithColon {
            get {
                return ResourceManager.GetString("OperationalDatabaseWithColon", resourceCulture);
            }
        }
        
        public static string OpsDatabaseServerNameWithColon {
            get {
                return ResourceManager.GetString("OpsDatabaseServerNameWithColon", resourceCulture);
            }
        }
        
        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        public static string Origin {
            get {
                return ResourceManager.GetString("Origin", resourceCulture);
            }
        }
        
        public static string OverrideMinimumThreadPoolSize {
            get {
                return ResourceManager.GetString("OverrideMinimumThreadPoolSize", resourceCulture);
            }
        }
        
        public static string PackageType {
            get {
                return ResourceManager.GetString("PackageType", resourceCulture);
            }
        }
        
        public static string PagesVisited {
            get {
                return ResourceManager.GetString("PagesVisited", resourceCulture);
            }
        }
        
        public static string ParameterName {
            get {
                return ResourceManager.GetString("ParameterName", resourceCulture);
            }
        }
        
        public static string ParameterNameTitle {
            get {
                return ResourceManager.GetString("ParameterNameTitle", resourceCulture);
            }
        }
        
        public static string ParameterToCALMappingsWithColon {
            get {
                return ResourceManager.GetString("ParameterToCALMappingsWithColon", resourceCulture);
            }
        }
        
        public static string PartitionKeyName {
            get {
                return ResourceManager.GetString("PartitionKeyName", resourceCulture);
            }
        }
        
        public static string PartitionKeyNameWithColon {
            get {
                return ResourceManager.GetString("PartitionKeyNameWithColon", resourceCulture);
            }
        }
        
        public static string PartitionKeyValue {
            get {
                return ResourceManager.GetString("PartitionKeyValue", resourceCulture);
            }
        }
        
        public static string PartitionKeyValueWithColon {
            get {
                return ResourceManager.GetString("PartitionKeyValueWithColon", resourceCulture);
            }
        }
        
        public static string PasswordCreationRequestExpiredOrWrongUsernameEnteredPleaseClickForgotPassword {
            get {
                return ResourceManager.GetString("PasswordCreationRequestExpiredOrWrongUsernameEnteredPleaseClickForgotPassword", resourceCulture);
            }
        }
        
        public static string PasswordResetEmailSent {
            get {
                return ResourceManager.GetString("PasswordResetEmailSent", resourceCulture);
            }
        }
        
        public static string PasswordResetRequestExpiredOrWrongUsernameEntered {
            get {
                return ResourceManager.GetString("PasswordResetRequestExpiredOrWrongUsernameEntered", resourceCulture);
            }
        }
        
        public static string PasswordWithColon {
            get {
                return ResourceManager.GetString("PasswordWithColon", resourceCulture);
            }
        }
        
        public static string PathOfTheListenerQueue {
            get {
                return ResourceManager.GetString("PathOfTheListenerQueue", resourceCulture);
            }
        }
    }
}
