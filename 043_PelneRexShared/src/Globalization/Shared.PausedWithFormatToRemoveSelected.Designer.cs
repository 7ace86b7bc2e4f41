namespace PelneRex.Shared.Globalization {
    public partial class Shared {
        
        public static string PausedWithFormat {
            get {
                return ResourceManager.GetString("PausedWithFormat", resourceCulture);
            }
        }
        
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        public static string PerformAnUpgradeOfTheNORTALIARealtimeAPIFilesOnTheLocalMachine {
            get {
                return ResourceManager.GetString("PerformAnUpgradeOfTheNORTALIARealtimeAPIFilesOnTheLocalMachine", resourceCulture);
            }
        }
        
        public static string PerformsAnUpgradeOfOneOrMoreNORTALIARealtimeAPIComponentsOnTheLocalMachine {
            get {
                return ResourceManager.GetString("PerformsAnUpgradeOfOneOrMoreNORTALIARealtimeAPIComponentsOnTheLocalMachine", resourceCulture);
            }
        }
        
        public static string PerformTheUpgrade {
            get {
                return ResourceManager.GetString("PerformTheUpgrade", resourceCulture);
            }
        }
        
        public static string PeriodWithinTheDay {
            get {
                return ResourceManager.GetString("PeriodWithinTheDay", resourceCulture);
            }
        }
        
        public static string Permissions {
            get {
                return ResourceManager.GetString("Permissions", resourceCulture);
            }
        }
        
        public static string PermissionToCreateRootFoldersAtDestinationClientWasDenied {
            get {
                return ResourceManager.GetString("PermissionToCreateRootFoldersAtDestinationClientWasDenied", resourceCulture);
            }
        }
        
        public static string PermissionToWriteToFolderIsDenied {
            get {
                return ResourceManager.GetString("PermissionToWriteToFolderIsDenied", resourceCulture);
            }
        }
        
        public static string PermissonToWriteToFolderIsDenied {
            get {
                return ResourceManager.GetString("PermissonToWriteToFolderIsDenied", resourceCulture);
            }
        }
        
        public static string PersistenceState {
            get {
                return ResourceManager.GetString("PersistenceState", resourceCulture);
            }
        }
        
        public static string PersistenceStateTitle {
            get {
                return ResourceManager.GetString("PersistenceStateTitle", resourceCulture);
            }
        }
        
        public static string PersistenceStateWithColon {
            get {
                return ResourceManager.GetString("PersistenceStateWithColon", resourceCulture);
            }
        }
        
        public static string PersistLookupHashWithQuestionMark {
            get {
                return ResourceManager.GetString("PersistLookupHashWithQuestionMark", resourceCulture);
            }
        }
        
        public static string PersonalFolder {
            get {
                return ResourceManager.GetString("PersonalFolder", resourceCulture);
            }
        }
        
        public static string PhysicalFolderInWhichToCreateTheOperationalDatabasesFolderMustResideOnTheOperationalDatabaseServer {
            get {
                return ResourceManager.GetString("PhysicalFolderInWhichToCreateTheOperationalDatabasesFolderMustResideOnTheOperationalDatabaseServer", resourceCulture);
            }
        }
        
        public static string Platform {
            get {
                return ResourceManager.GetString("Platform", resourceCulture);
            }
        }
        
        public static string PlayingFirstBlock {
            get {
                return ResourceManager.GetString("PlayingFirstBlock", resourceCulture);
            }
        }
        
        public static string PleaseCheckTheCardinalityOfEachJoinUsedToCreateTheExport {
            get {
                return ResourceManager.GetString("PleaseCheckTheCardinalityOfEachJoinUsedToCreateTheExport", resourceCulture);
            }
        }
        
        public static string PleaseChooseASingleConfigurationItemAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseASingleConfigurationItemAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseCertificateAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseCertificateAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseDSNAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseChooseDSNAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheProfilesAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheProfilesAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseOneOfTheProvidersAboveToMakeChanges {
            get {
                return ResourceManager.GetString("PleaseChooseOneOfTheProvidersAboveToMakeChanges", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheFolderWhereTheLandingPageScriptsResideWithColon {
            get {
                return ResourceManager.GetString("PleaseChooseTheFolderWhereTheLandingPageScriptsResideWithColon", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheFolderWhereTheRealtimeAgentServiceResidesWithColon {
            get {
                return ResourceManager.GetString("PleaseChooseTheFolderWhereTheRealtimeAgentServiceResidesWithColon", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheFolderWhereTheWebSiteResidesWithColon {
            get {
                return ResourceManager.GetString("PleaseChooseTheFolderWhereTheWebSiteResidesWithColon", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheFolderWhichWillStoreTheServerRolesDeploymentFiles {
            get {
                return ResourceManager.GetString("PleaseChooseTheFolderWhichWillStoreTheServerRolesDeploymentFiles", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheRootFolderWhereTheDeploymentFilesReside {
            get {
                return ResourceManager.GetString("PleaseChooseTheRootFolderWhereTheDeploymentFilesReside", resourceCulture);
            }
        }
        
        public static string PleaseChooseTheRootFolderWhereTheDeploymentFilesResideWithColon {
            get {
                return ResourceManager.GetString("PleaseChooseTheRootFolderWhereTheDeploymentFilesResideWithColon", resourceCulture);
            }
        }
        
        public static string PleaseConfirmYourAccountByClickingLink {
            get {
                return ResourceManager.GetString("PleaseConfirmYourAccountByClickingLink", resourceCulture);
            }
        }
        
        public static string PleaseCorrectAnyValidationIssuesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseCorrectAnyValidationIssuesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseCorrectTheseIssuesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseCorrectTheseIssuesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseCorrectTheseIssuesBeforeTryingAgain {
            get {
                return ResourceManager.GetString("PleaseCorrectTheseIssuesBeforeTryingAgain", resourceCulture);
            }
        }
        
        public static string PleaseEnsureAllRolesAreRemovedFromTheLocalNodeBeforeProceedingWithUninstall {
            get {
                return ResourceManager.GetString("PleaseEnsureAllRolesAreRemovedFromTheLocalNodeBeforeProceedingWithUninstall", resourceCulture);
            }
        }
        
        public static string PleaseEnterNameForTheServerWhereTheOperationalDatabaseWillReside {
            get {
                return ResourceManager.GetString("PleaseEnterNameForTheServerWhereTheOperationalDatabaseWillReside", resourceCulture);
            }
        }
        
        public static string PleaseResetYourPasswordByClickingLink {
            get {
                return ResourceManager.GetString("PleaseResetYourPasswordByClickingLink", resourceCulture);
            }
        }
        
        public static string PleaseReviewAndCorrectAnyIssuesBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseReviewAndCorrectAnyIssuesBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseReviewAndCorrectAnyWarningsBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseReviewAndCorrectAnyWarningsBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseReviewAndCorrectTheErrorsBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseReviewAndCorrectTheErrorsBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseSaveThisClientAndDatabasesBeforeTestingAuxiliaryDatabaseConnections {
            get {
                return ResourceManager.GetString("PleaseSaveThisClientAndDatabasesBeforeTestingAuxiliaryDatabaseConnections", resourceCulture);
            }
        }
        
        public static string PleaseSaveThisClientBeforeTestingTheDataWarehouseConnection {
            get {
                return ResourceManager.GetString("PleaseSaveThisClientBeforeTestingTheDataWarehouseConnection", resourceCulture);
            }
        }
        
        public static string PleaseSaveThisClientBeforeTestingTheOperationalDatabasesConnections {
            get {
                return ResourceManager.GetString("PleaseSaveThisClientBeforeTestingTheOperationalDatabasesConnections", resourceCulture);
            }
        }
        
        public static string PleaseSelectAClientBeforeChangingTheDatawarehouseConnectionDetails {
            get {
                return ResourceManager.GetString("PleaseSelectAClientBeforeChangingTheDatawarehouseConnectionDetails", resourceCulture);
            }
        }
        
        public static string PleaseSelectAClientFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectAClientFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectADatabaseFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectADatabaseFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectAnAdditionalCacheFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectAnAdditionalCacheFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectARealtimePluginFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectARealtimePluginFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectARealtimeRecommendationFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectARealtimeRecommendationFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectARecommendationLookupFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectARecommendationLookupFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectAUserFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectAUserFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectCacheTypeFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("PleaseSelectCacheTypeFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        public static string PleaseSelectClientBeforeChangingTheAdditionalDatawarehouseConnections {
            get {
                return ResourceManager.GetString("PleaseSelectClientBeforeChangingTheAdditionalDatawarehouseConnections", resourceCulture);
            }
        }
        
        public static string PleaseSelectOneAndOnlyOneRealtimeProfileForExport {
            get {
                return ResourceManager.GetString("PleaseSelectOneAndOnlyOneRealtimeProfileForExport", resourceCulture);
            }
        }
        
        public static string PleaseSupplyAUsernameAndPasswordToConnectToServerWorkbench {
            get {
                return ResourceManager.GetString("PleaseSupplyAUsernameAndPasswordToConnectToServerWorkbench", resourceCulture);
            }
        }
        
        public static string PleaseUpgradeThisNode {
            get {
                return ResourceManager.GetString("PleaseUpgradeThisNode", resourceCulture);
            }
        }
        
        public static string PleaseWaitForTheCurrentOperationToCompleteAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitForTheCurrentOperationToCompleteAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseWaitForTheCurrentRefreshToCompleteBeforeResuming {
            get {
                return ResourceManager.GetString("PleaseWaitForTheCurrentRefreshToCompleteBeforeResuming", resourceCulture);
            }
        }
        
        public static string PleaseWaitForTheCurrentRefreshToCompleteBeforeStarting {
            get {
                return ResourceManager.GetString("PleaseWaitForTheCurrentRefreshToCompleteBeforeStarting", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheCurrentOperationCompletesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheCurrentOperationCompletesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheCurrentOperationCompletesBeforeClickingFinish {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheCurrentOperationCompletesBeforeClickingFinish", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheCurrentProcessCompletesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheCurrentProcessCompletesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheCurrentRefreshSaveCompletesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheCurrentRefreshSaveCompletesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheCurrentSearchCompletesAndTryAgain {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheCurrentSearchCompletesAndTryAgain", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheInstallationHasCompletedBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheInstallationHasCompletedBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilThePreInstallationChecklistHasCompletedBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseWaitUntilThePreInstallationChecklistHasCompletedBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilThePreUpgradeChecklistHasCompletedBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseWaitUntilThePreUpgradeChecklistHasCompletedBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseWaitUntilTheUpgradeHasCompletedBeforeContinuing {
            get {
                return ResourceManager.GetString("PleaseWaitUntilTheUpgradeHasCompletedBeforeContinuing", resourceCulture);
            }
        }
        
        public static string PleaseWaitWithEllipsis {
            get {
                return ResourceManager.GetString("PleaseWaitWithEllipsis", resourceCulture);
            }
        }
        
        public static string PluginFolderNotFound {
            get {
                return ResourceManager.GetString("PluginFolderNotFound", resourceCulture);
            }
        }
        
        public static string PluginIsPredecisionWithQuestionMark {
            get {
                return ResourceManager.GetString("PluginIsPredecisionWithQuestionMark", resourceCulture);
            }
        }
        
        public static string PluginName {
            get {
                return ResourceManager.GetString("PluginName", resourceCulture);
            }
        }
        
        public static string Plugins {
            get {
                return ResourceManager.GetString("Plugins", resourceCulture);
            }
        }
        
        public static string PluginSettingsTitle {
            get {
                return ResourceManager.GetString("PluginSettingsTitle", resourceCulture);
            }
        }
        
        public static string PluginsFolder {
            get {
                return ResourceManager.GetString("PluginsFolder", resourceCulture);
            }
        }
        
        public static string PluginsPageTitle {
            get {
                return ResourceManager.GetString("PluginsPageTitle", resourceCulture);
            }
        }
        
        public static string PortNumberWithColon {
            get {
                return ResourceManager.GetString("PortNumberWithColon", resourceCulture);
            }
        }
        
        public static string PortWithColon {
            get {
                return ResourceManager.GetString("PortWithColon", resourceCulture);
            }
        }
        
        public static string PostInstallValidation {
            get {
                return ResourceManager.GetString("PostInstallValidation", resourceCulture);
            }
        }
        
        public static string PostUpgradeValidation {
            get {
                return ResourceManager.GetString("PostUpgradeValidation", resourceCulture);
            }
        }
        
        public static string Predecision {
            get {
                return ResourceManager.GetString("Predecision", resourceCulture);
            }
        }
        
        public static string PredecisionFilterContexts {
            get {
                return ResourceManager.GetString("PredecisionFilterContexts", resourceCulture);
            }
        }
        
        public static string PredecisionFilterTypeWithColon {
            get {
                return ResourceManager.GetString("PredecisionFilterTypeWithColon", resourceCulture);
            }
        }
        
        public static string PreInstallationChecklist {
            get {
                return ResourceManager.GetString("PreInstallationChecklist", resourceCulture);
            }
        }
        
        public static string PreInstallationErrorsFound {
            get {
                return ResourceManager.GetString("PreInstallationErrorsFound", resourceCulture);
            }
        }
        
        public static string PreInstallationNotComplete {
            get {
                return ResourceManager.GetString("PreInstallationNotComplete", resourceCulture);
            }
        }
        
        public static string PreInstallationWarningsFound {
            get {
                return ResourceManager.GetString("PreInstallationWarningsFound", resourceCulture);
            }
        }
        
        public static string PreInstallChecklist {
            get {
                return ResourceManager.GetString("PreInstallChecklist", resourceCulture);
            }
        }
        
        public static string PreparingToImportOverThreadsWithFormat {
            get {
                return ResourceManager.GetString("PreparingToImportOverThreadsWithFormat", resourceCulture);
            }
        }
        
        public static string PreparingToRunAnyActions {
            get {
                return ResourceManager.GetString("PreparingToRunAnyActions", resourceCulture);
            }
        }
        
        public static string PreparingToStartWithFormat {
            get {
                return ResourceManager.GetString("PreparingToStartWithFormat", resourceCulture);
            }
        }
        
        public static string PreUpgradeChecklist {
            get {
                return ResourceManager.GetString("PreUpgradeChecklist", resourceCulture);
            }
        }
        
        public static string PreUpgradeChecklistErrorsFoundTitle {
            get {
                return ResourceManager.GetString("PreUpgradeChecklistErrorsFoundTitle", resourceCulture);
            }
        }
        
        public static string PreUpgradeChecklistNotCompleteTitle {
            get {
                return ResourceManager.GetString("PreUpgradeChecklistNotCompleteTitle", resourceCulture);
            }
        }
        
        public static string PreUpgradeChecklistWarningsFoundTitle {
            get {
                return ResourceManager.GetString("PreUpgradeChecklistWarningsFoundTitle", resourceCulture);
            }
        }
        
        public static string PreviousCopyWasUnsuccessfulCopyCancelled {
            get {
                return ResourceManager.GetString("PreviousCopyWasUnsuccessfulCopyCancelled", resourceCulture);
            }
        }
        
        public static string PreviousImportWasUnsuccessfulImportCancelled {
            get {
                return ResourceManager.GetString("PreviousImportWasUnsuccessfulImportCancelled", resourceCulture);
            }
        }
        
        public static string PreviousPage {
            get {
                return ResourceManager.GetString("PreviousPage", resourceCulture);
            }
        }
        
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        public static string Process {
            get {
                return ResourceManager.GetString("Process", resourceCulture);
            }
        }
        
        public static string ProcessesSubmissionsForWebForms {
            get {
                return ResourceManager.GetString("ProcessesSubmissionsForWebForms", resourceCulture);
            }
        }
        
        public static string ProcessingPackage {
            get {
                return ResourceManager.GetString("ProcessingPackage", resourceCulture);
            }
        }
        
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        public static string PublishesLandingPageToSelectedLocation {
            get {
                return ResourceManager.GetString("PublishesLandingPageToSelectedLocation", resourceCulture);
            }
        }
        
        public static string PulseMessagesHaveExpired {
            get {
                return ResourceManager.GetString("PulseMessagesHaveExpired", resourceCulture);
            }
        }
        
        public static string PutsTheClusterIntoMaintenanceMode {
            get {
                return ResourceManager.GetString("PutsTheClusterIntoMaintenanceMode", resourceCulture);
            }
        }
        
        public static string PutsThisNodeIntoAnOfflineStateRenderingItsServerRolesInoperable {
            get {
                return ResourceManager.GetString("PutsThisNodeIntoAnOfflineStateRenderingItsServerRolesInoperable", resourceCulture);
            }
        }
        
        public static string PutsThisNodeIntoAnOnlineStateMakingItsServerRolesActive {
            get {
                return ResourceManager.GetString("PutsThisNodeIntoAnOnlineStateMakingItsServerRolesActive", resourceCulture);
            }
        }
        
        public static string PutsThisServerRoleOffline {
            get {
                return ResourceManager.GetString("PutsThisServerRoleOffline", resourceCulture);
            }
        }
        
        public static string PutThisServerRoleOnline {
            get {
                return ResourceManager.GetString("PutThisServerRoleOnline", resourceCulture);
            }
        }
        
        public static string QualifiedName {
            get {
                return ResourceManager.GetString("QualifiedName", resourceCulture);
            }
        }
        
        public static string QueryIsStillRunningAndItHasExceededLongRunningQueryConfigurationLimitOfSeconds {
            get {
                return ResourceManager.GetString("QueryIsStillRunningAndItHasExceededLongRunningQueryConfigurationLimitOfSeconds", resourceCulture);
            }
        }
        
        public static string QueueAndCacheSettingsTitle {
            get {
                return ResourceManager.GetString("QueueAndCacheSettingsTitle", resourceCulture);
            }
        }
        
        public static string QueueConnectorsConfigPageTitle {
            get {
                return ResourceManager.GetString("QueueConnectorsConfigPageTitle", resourceCulture);
            }
        }
        
        public static string QueueProviderJSONConfigurationCopiedToClipboard {
            get {
                return ResourceManager.GetString("QueueProviderJSONConfigurationCopiedToClipboard", resourceCulture);
            }
        }
        
        public static string QueueProviders {
            get {
                return ResourceManager.GetString("QueueProviders", resourceCulture);
            }
        }
        
        public static string QueueReader {
            get {
                return ResourceManager.GetString("QueueReader", resourceCulture);
            }
        }
        
        public static string QueueReaderHealthCheckDescription {
            get {
                return ResourceManager.GetString("QueueReaderHealthCheckDescription", resourceCulture);
            }
        }
        
        public static string QueueSettingsTitle {
            get {
                return ResourceManager.GetString("QueueSettingsTitle", resourceCulture);
            }
        }
        
        public static string ReadsTheExistingWorkflowHostID {
            get {
                return ResourceManager.GetString("ReadsTheExistingWorkflowHostID", resourceCulture);
            }
        }
        
        public static string RealtimeAgentAddressWithColon {
            get {
                return ResourceManager.GetString("RealtimeAgentAddressWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeAgentAuthenticationTokenWithColon {
            get {
                return ResourceManager.GetString("RealtimeAgentAuthenticationTokenWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginAssemblyWithColon {
            get {
                return ResourceManager.GetString("RealtimePluginAssemblyWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginFactoryTypeWithColon {
            get {
                return ResourceManager.GetString("RealtimePluginFactoryTypeWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginNameWithColon {
            get {
                return ResourceManager.GetString("RealtimePluginNameWithColon", resourceCulture);
            }
        }
        
        public static string RealtimePluginRecommendationsAdditionalFieldEntriesForOneOfTheLookupResponsesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginRecommendationsAdditionalFieldEntriesForOneOfTheLookupResponsesAreNotUnique", resourceCulture);
            }
        }
        
        public static string RealtimePluginRecommendationsLookupResponseNamesForOneOrMoreOfTheRecommendationEntriesAreNotUnique {
            get {
                return ResourceManager.GetString("RealtimePluginRecommendationsLookupResponseNamesForOneOrMoreOfTheRecommendationEntriesAreNotUnique", resourceCulture);
            }
        }
        
        public static string RealtimePluginsSettingsTitle {
            get {
                return ResourceManager.GetString("RealtimePluginsSettingsTitle", resourceCulture);
            }
        }
        
        public static string RealtimePluginsTitle {
            get {
                return ResourceManager.GetString("RealtimePluginsTitle", resourceCulture);
            }
        }
        
        public static string RealtimeProfileExportedSuccessfully {
            get {
                return ResourceManager.GetString("RealtimeProfileExportedSuccessfully", resourceCulture);
            }
        }
        
        public static string RealtimeProfiles {
            get {
                return ResourceManager.GetString("RealtimeProfiles", resourceCulture);
            }
        }
        
        public static string RealtimeProfilesConfigPageTitle {
            get {
                return ResourceManager.GetString("RealtimeProfilesConfigPageTitle", resourceCulture);
            }
        }
        
        public static string RealtimeProfilesConfiguration {
            get {
                return ResourceManager.GetString("RealtimeProfilesConfiguration", resourceCulture);
            }
        }
        
        public static string RealtimeRecommendationNameWithColon {
            get {
                return ResourceManager.GetString("RealtimeRecommendationNameWithColon", resourceCulture);
            }
        }
        
        public static string RealtimeRecommendationsSettingsTitle {
            get {
                return ResourceManager.GetString("RealtimeRecommendationsSettingsTitle", resourceCulture);
            }
        }
        
        public static string RealtimeRecommendationsTitle {
            get {
                return ResourceManager.GetString("RealtimeRecommendationsTitle", resourceCulture);
            }
        }
        
        public static string RecommendationLookups {
            get {
                return ResourceManager.GetString("RecommendationLookups", resourceCulture);
            }
        }
        
        public static string RecommendationNameTitle {
            get {
                return ResourceManager.GetString("RecommendationNameTitle", resourceCulture);
            }
        }
        
        public static string RecommendationResultsImporter {
            get {
                return ResourceManager.GetString("RecommendationResultsImporter", resourceCulture);
            }
        }
        
        public static string RecommendationsQueuePathWithColon {
            get {
                return ResourceManager.GetString("RecommendationsQueuePathWithColon", resourceCulture);
            }
        }
        
        public static string RecordsWereLostAsAResultOfJoiningToAdditionalTablesForOfferAttributes {
            get {
                return ResourceManager.GetString("RecordsWereLostAsAResultOfJoiningToAdditionalTablesForOfferAttributes", resourceCulture);
            }
        }
        
        public static string Redis {
            get {
                return ResourceManager.GetString("Redis", resourceCulture);
            }
        }
        
        public static string RedisCacheConnectionString {
            get {
                return ResourceManager.GetString("RedisCacheConnectionString", resourceCulture);
            }
        }
        
        public static string RedisCacheProviderSettingsIsMissingAValueForConnectionString {
            get {
                return ResourceManager.GetString("RedisCacheProviderSettingsIsMissingAValueForConnectionString", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionClientConfigurationFile {
            get {
                return ResourceManager.GetString("PelneRexInteractionClientConfigurationFile", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionConfiguration {
            get {
                return ResourceManager.GetString("PelneRexInteractionConfiguration", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionLicense {
            get {
                return ResourceManager.GetString("PelneRexInteractionLicense", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionLicenseFile {
            get {
                return ResourceManager.GetString("PelneRexInteractionLicenseFile", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionNewAccount {
            get {
                return ResourceManager.GetString("PelneRexInteractionNewAccount", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionPasswordReset {
            get {
                return ResourceManager.GetString("PelneRexInteractionPasswordReset", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionServer {
            get {
                return ResourceManager.GetString("PelneRexInteractionServer", resourceCulture);
            }
        }
        
        public static string PelneRexInteractionServerWorkbench {
            get {
                return ResourceManager.GetString("PelneRexInteractionServerWorkbench", resourceCulture);
            }
        }
        
        public static string ReExecutingQuery {
            get {
                return ResourceManager.GetString("ReExecutingQuery", resourceCulture);
            }
        }
        
        public static string Referrer {
            get {
                return ResourceManager.GetString("Referrer", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string RefreshConfigurationValues {
            get {
                return ResourceManager.GetString("RefreshConfigurationValues", resourceCulture);
            }
        }
        
        public static string RefreshDiscardChanges {
            get {
                return ResourceManager.GetString("RefreshDiscardChanges", resourceCulture);
            }
        }
        
        public static string RefreshSystemMessages {
            get {
                return ResourceManager.GetString("RefreshSystemMessages", resourceCulture);
            }
        }
        
        public static string RefreshTheListOfClients {
            get {
                return ResourceManager.GetString("RefreshTheListOfClients", resourceCulture);
            }
        }
        
        public static string RefreshTheListOfPluginsFromTheNodeManagerService {
            get {
                return ResourceManager.GetString("RefreshTheListOfPluginsFromTheNodeManagerService", resourceCulture);
            }
        }
        
        public static string RefreshTheListOfUsers {
            get {
                return ResourceManager.GetString("RefreshTheListOfUsers", resourceCulture);
            }
        }
        
        public static string RefreshTokenIsIssuedToDifferentClientId {
            get {
                return ResourceManager.GetString("RefreshTokenIsIssuedToDifferentClientId", resourceCulture);
            }
        }
        
        public static string RefreshTriggerMinutesWithColon {
            get {
                return ResourceManager.GetString("RefreshTriggerMinutesWithColon", resourceCulture);
            }
        }
        
        public static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        public static string ReloadQueueProviders {
            get {
                return ResourceManager.GetString("ReloadQueueProviders", resourceCulture);
            }
        }
        
        public static string ReloadRealtimeProfiles {
            get {
                return ResourceManager.GetString("ReloadRealtimeProfiles", resourceCulture);
            }
        }
        
        public static string RemoteValidationOfLicenseFailed {
            get {
                return ResourceManager.GetString("RemoteValidationOfLicenseFailed", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveAdditionalCache {
            get {
                return ResourceManager.GetString("RemoveAdditionalCache", resourceCulture);
            }
        }
        
        public static string RemoveClientFromTheCluster {
            get {
                return ResourceManager.GetString("RemoveClientFromTheCluster", resourceCulture);
            }
        }
        
        public static string RemoveItems {
            get {
                return ResourceManager.GetString("RemoveItems", resourceCulture);
            }
        }
        
        public static string RemovePluginFilters {
            get {
                return ResourceManager.GetString("RemovePluginFilters", resourceCulture);
            }
        }
        
        public static string RemovePluginSettings {
            get {
                return ResourceManager.GetString("RemovePluginSettings", resourceCulture);
            }
        }
        
        public static string RemoveRealtimePlugin {
            get {
                return ResourceManager.GetString("RemoveRealtimePlugin", resourceCulture);
            }
        }
        
        public static string RemoveRealtimeRecommendation {
            get {
                return ResourceManager.GetString("RemoveRealtimeRecommendation", resourceCulture);
            }
        }
        
        public static string RemoveSelectedAdditionalFields {
            get {
                return ResourceManager.GetString("RemoveSelectedAdditionalFields", resourceCulture);
            }
        }
    }
}
