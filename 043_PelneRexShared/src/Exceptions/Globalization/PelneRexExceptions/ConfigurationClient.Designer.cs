namespace PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ConfigurationClient {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigurationClient() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.PelneRexExceptions.ConfigurationClient", typeof(ConfigurationClient).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AnErrorOccurredWhileCreatingCreatingShare0ForFolder1 {
            get {
                return ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShare0ForFolder1", resourceCulture);
            }
        }
        
        internal static string CouldNotConnectToTheServiceControlManager {
            get {
                return ResourceManager.GetString("CouldNotConnectToTheServiceControlManager", resourceCulture);
            }
        }
        
        internal static string CouldNotDeleteService0ErrorCode1 {
            get {
                return ResourceManager.GetString("CouldNotDeleteService0ErrorCode1", resourceCulture);
            }
        }
        
        internal static string CouldNotDetermineRealtimeConfigVersionFromProvidedFile {
            get {
                return ResourceManager.GetString("CouldNotDetermineRealtimeConfigVersionFromProvidedFile", resourceCulture);
            }
        }
        
        internal static string CouldNotFindTheDomainAccount01 {
            get {
                return ResourceManager.GetString("CouldNotFindTheDomainAccount01", resourceCulture);
            }
        }
        
        internal static string CouldNotOpenThe0ServiceToStartIt {
            get {
                return ResourceManager.GetString("CouldNotOpenThe0ServiceToStartIt", resourceCulture);
            }
        }
        
        internal static string CouldNotOpenThe0ServiceToStopIt {
            get {
                return ResourceManager.GetString("CouldNotOpenThe0ServiceToStopIt", resourceCulture);
            }
        }
        
        internal static string DuplicateTokenFailed01 {
            get {
                return ResourceManager.GetString("DuplicateTokenFailed01", resourceCulture);
            }
        }
        
        internal static string ErrorExtractingSecurityDescriptorOfTheSharedPath0 {
            get {
                return ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPath0", resourceCulture);
            }
        }
        
        internal static string ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1 {
            get {
                return ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingFile {
            get {
                return ResourceManager.GetString("ErrorLoadingFile", resourceCulture);
            }
        }
        
        internal static string ErrorUpgradingPushToConsolidatedOfferForClientWithFormat {
            get {
                return ResourceManager.GetString("ErrorUpgradingPushToConsolidatedOfferForClientWithFormat", resourceCulture);
            }
        }
        
        internal static string FailedCallToChangeServiceConfig2ErrorCode {
            get {
                return ResourceManager.GetString("FailedCallToChangeServiceConfig2ErrorCode", resourceCulture);
            }
        }
        
        internal static string FailedToAddANewClient {
            get {
                return ResourceManager.GetString("FailedToAddANewClient", resourceCulture);
            }
        }
        
        internal static string FailedToAddANewUser {
            get {
                return ResourceManager.GetString("FailedToAddANewUser", resourceCulture);
            }
        }
        
        internal static string FailedToAddNewListItemInRealtimeProfiles {
            get {
                return ResourceManager.GetString("FailedToAddNewListItemInRealtimeProfiles", resourceCulture);
            }
        }
        
        internal static string FailedToApplySortingToTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", resourceCulture);
            }
        }
        
        internal static string FailedToApplyTheReadWriteDeletePermissionsToThe0Folder {
            get {
                return ResourceManager.GetString("FailedToApplyTheReadWriteDeletePermissionsToThe0Folder", resourceCulture);
            }
        }
        
        internal static string FailedToCallUpTheDialogToAddClientsToTheSelectedUser {
            get {
                return ResourceManager.GetString("FailedToCallUpTheDialogToAddClientsToTheSelectedUser", resourceCulture);
            }
        }
        
        internal static string FailedToCallUpTheDialogToAddUsersToTheSelectedClient {
            get {
                return ResourceManager.GetString("FailedToCallUpTheDialogToAddUsersToTheSelectedClient", resourceCulture);
            }
        }
        
        internal static string FailedToCallUpTheGroupChooseForTheClientUserProvided {
            get {
                return ResourceManager.GetString("FailedToCallUpTheGroupChooseForTheClientUserProvided", resourceCulture);
            }
        }
        
        internal static string FailedToChangeTheClientSIcon {
            get {
                return ResourceManager.GetString("FailedToChangeTheClientSIcon", resourceCulture);
            }
        }
        
        internal static string FailedToCheckThisConfigurationPageForChanges {
            get {
                return ResourceManager.GetString("FailedToCheckThisConfigurationPageForChanges", resourceCulture);
            }
        }
        
        internal static string FailedToCreateANewExternalContentProvider {
            get {
                return ResourceManager.GetString("FailedToCreateANewExternalContentProvider", resourceCulture);
            }
        }
        
        internal static string FailedToCreateANewProvider {
            get {
                return ResourceManager.GetString("FailedToCreateANewProvider", resourceCulture);
            }
        }
        
        internal static string FailedToCreateARealtimeProfile {
            get {
                return ResourceManager.GetString("FailedToCreateARealtimeProfile", resourceCulture);
            }
        }
        
        internal static string FailedToCreateShare0ForFolder1ReturnCode2 {
            get {
                return ResourceManager.GetString("FailedToCreateShare0ForFolder1ReturnCode2", resourceCulture);
            }
        }
        
        internal static string FailedToDeleteTheSelectedProviders {
            get {
                return ResourceManager.GetString("FailedToDeleteTheSelectedProviders", resourceCulture);
            }
        }
        
        internal static string FailedToDeleteTheSelectedRealtimeConfigurations {
            get {
                return ResourceManager.GetString("FailedToDeleteTheSelectedRealtimeConfigurations", resourceCulture);
            }
        }
        
        internal static string FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided {
            get {
                return ResourceManager.GetString("FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", resourceCulture);
            }
        }
        
        internal static string FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient {
            get {
                return ResourceManager.GetString("FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient", resourceCulture);
            }
        }
        
        internal static string FailedToGenerateRealtimeProfileExportContent {
            get {
                return ResourceManager.GetString("FailedToGenerateRealtimeProfileExportContent", resourceCulture);
            }
        }
        
        internal static string FailedToGetAConnectionToTheLocalNodeManagerAgentService {
            get {
                return ResourceManager.GetString("FailedToGetAConnectionToTheLocalNodeManagerAgentService", resourceCulture);
            }
        }
        
        internal static string FailedToGetAConnectionToTheNodeManagerAgentServiceOn01 {
            get {
                return ResourceManager.GetString("FailedToGetAConnectionToTheNodeManagerAgentServiceOn01", resourceCulture);
            }
        }
        
        internal static string FailedToGetTheClientConfigurationParametersAsXML {
            get {
                return ResourceManager.GetString("FailedToGetTheClientConfigurationParametersAsXML", resourceCulture);
            }
        }
        
        internal static string FailedToGetTheConfigurationParametersAsXML {
            get {
                return ResourceManager.GetString("FailedToGetTheConfigurationParametersAsXML", resourceCulture);
            }
        }
        
        internal static string FailedToGetTheField0FromTheListOfFieldsProvided {
            get {
                return ResourceManager.GetString("FailedToGetTheField0FromTheListOfFieldsProvided", resourceCulture);
            }
        }
        
        internal static string FailedToGetTheListOfStringValuesAsLines {
            get {
                return ResourceManager.GetString("FailedToGetTheListOfStringValuesAsLines", resourceCulture);
            }
        }
        
        internal static string FailedToImportThePlugins {
            get {
                return ResourceManager.GetString("FailedToImportThePlugins", resourceCulture);
            }
        }
        
        internal static string FailedToInitializeTheQueueProvidersPageAfterItHasLoaded {
            get {
                return ResourceManager.GetString("FailedToInitializeTheQueueProvidersPageAfterItHasLoaded", resourceCulture);
            }
        }
        
        internal static string FailedToInstallThe0ServiceErrorCode1 {
            get {
                return ResourceManager.GetString("FailedToInstallThe0ServiceErrorCode1", resourceCulture);
            }
        }
        
        internal static string FailedToLoadAnAttachAndImageToTheImageContentFile {
            get {
                return ResourceManager.GetString("FailedToLoadAnAttachAndImageToTheImageContentFile", resourceCulture);
            }
        }
        
        internal static string FailedToLoadThe0PluginFrom1 {
            get {
                return ResourceManager.GetString("FailedToLoadThe0PluginFrom1", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheClientConfigurationParametersFromTheXMLProvided {
            get {
                return ResourceManager.GetString("FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheCollection {
            get {
                return ResourceManager.GetString("FailedToLoadTheCollection", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheConfigurationJobPlugin0From1 {
            get {
                return ResourceManager.GetString("FailedToLoadTheConfigurationJobPlugin0From1", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheConfigurationParametersFromTheXMLProvided {
            get {
                return ResourceManager.GetString("FailedToLoadTheConfigurationParametersFromTheXMLProvided", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheJobQueue {
            get {
                return ResourceManager.GetString("FailedToLoadTheJobQueue", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheQueueProviderAdminPlugins {
            get {
                return ResourceManager.GetString("FailedToLoadTheQueueProviderAdminPlugins", resourceCulture);
            }
        }
        
        internal static string FailedToLoadTheSpecifiedFileAsAnImage {
            get {
                return ResourceManager.GetString("FailedToLoadTheSpecifiedFileAsAnImage", resourceCulture);
            }
        }
        
        internal static string FailedToManageTheAdditionalDataWarehouseConnections {
            get {
                return ResourceManager.GetString("FailedToManageTheAdditionalDataWarehouseConnections", resourceCulture);
            }
        }
        
        internal static string FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2 {
            get {
                return ResourceManager.GetString("FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2", resourceCulture);
            }
        }
        
        internal static string FailedToOverwriteTheServiceBaseAddress {
            get {
                return ResourceManager.GetString("FailedToOverwriteTheServiceBaseAddress", resourceCulture);
            }
        }
        
        internal static string FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle {
            get {
                return ResourceManager.GetString("FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", resourceCulture);
            }
        }
        
        internal static string FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle {
            get {
                return ResourceManager.GetString("FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", resourceCulture);
            }
        }
        
        internal static string FailedToReadInputFile {
            get {
                return ResourceManager.GetString("FailedToReadInputFile", resourceCulture);
            }
        }
        
        internal static string FailedToRefreshTheListOfPlugins {
            get {
                return ResourceManager.GetString("FailedToRefreshTheListOfPlugins", resourceCulture);
            }
        }
        
        internal static string FailedToRefreshThePage {
            get {
                return ResourceManager.GetString("FailedToRefreshThePage", resourceCulture);
            }
        }
        
        internal static string FailedToRemoveSelectedListItemInRealtimeProfiles {
            get {
                return ResourceManager.GetString("FailedToRemoveSelectedListItemInRealtimeProfiles", resourceCulture);
            }
        }
        
        internal static string FailedToRemoveTheSelectedClient {
            get {
                return ResourceManager.GetString("FailedToRemoveTheSelectedClient", resourceCulture);
            }
        }
        
        internal static string FailedToRemoveTheSelectedClientsFromTheSelectedUser {
            get {
                return ResourceManager.GetString("FailedToRemoveTheSelectedClientsFromTheSelectedUser", resourceCulture);
            }
        }
        
        internal static string FailedToRemoveTheSelectedUser {
            get {
                return ResourceManager.GetString("FailedToRemoveTheSelectedUser", resourceCulture);
            }
        }
        
        internal static string FailedToRemoveTheSelectedUsersFromTheSelectedClient {
            get {
                return ResourceManager.GetString("FailedToRemoveTheSelectedUsersFromTheSelectedClient", resourceCulture);
            }
        }
        
        internal static string FailedToReplaceParametersInTheRootXMLElement {
            get {
                return ResourceManager.GetString("FailedToReplaceParametersInTheRootXMLElement", resourceCulture);
            }
        }
        
        internal static string FailedToResumeTheDeploymentOperation {
            get {
                return ResourceManager.GetString("FailedToResumeTheDeploymentOperation", resourceCulture);
            }
        }
        
        internal static string FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer", resourceCulture);
            }
        }
        
        internal static string FailedToRetrieveTheMemoryStreamFromTheImageProvided {
            get {
                return ResourceManager.GetString("FailedToRetrieveTheMemoryStreamFromTheImageProvided", resourceCulture);
            }
        }
        
        internal static string FailedToSaveChanges {
            get {
                return ResourceManager.GetString("FailedToSaveChanges", resourceCulture);
            }
        }
        
        internal static string FailedToSaveTheCollection {
            get {
                return ResourceManager.GetString("FailedToSaveTheCollection", resourceCulture);
            }
        }
        
        internal static string FailedToSaveTheListOfAuxiliaryDatabasesToTheServer {
            get {
                return ResourceManager.GetString("FailedToSaveTheListOfAuxiliaryDatabasesToTheServer", resourceCulture);
            }
        }
        
        internal static string FailedToSelectTheFirstItemWithinTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTheFirstItemWithinTheSourceObjectProvided", resourceCulture);
            }
        }
        
        internal static string FailedToSelectTheItemWithinTheSourceObjectProvided {
            get {
                return ResourceManager.GetString("FailedToSelectTheItemWithinTheSourceObjectProvided", resourceCulture);
            }
        }
        
        internal static string FailedToSetTheDescriptionForThe0Service {
            get {
                return ResourceManager.GetString("FailedToSetTheDescriptionForThe0Service", resourceCulture);
            }
        }
        
        internal static string FailedToShowTheSetPasswordDialog {
            get {
                return ResourceManager.GetString("FailedToShowTheSetPasswordDialog", resourceCulture);
            }
        }
        
        internal static string FailedToStartExecutingTheJobQueue {
            get {
                return ResourceManager.GetString("FailedToStartExecutingTheJobQueue", resourceCulture);
            }
        }
        
        internal static string FailedToStartTheDeploymentOperation {
            get {
                return ResourceManager.GetString("FailedToStartTheDeploymentOperation", resourceCulture);
            }
        }
        
        internal static string FailedToStartTheProcess {
            get {
                return ResourceManager.GetString("FailedToStartTheProcess", resourceCulture);
            }
        }
        
        internal static string FailedToTestTheAuxiliaryDatabaseConnection {
            get {
                return ResourceManager.GetString("FailedToTestTheAuxiliaryDatabaseConnection", resourceCulture);
            }
        }
        
        internal static string FailedToTestTheClientDataWarehouseConnection {
            get {
                return ResourceManager.GetString("FailedToTestTheClientDataWarehouseConnection", resourceCulture);
            }
        }
        
        internal static string FailedToTestTheClientOperationalDatabasesConnections {
            get {
                return ResourceManager.GetString("FailedToTestTheClientOperationalDatabasesConnections", resourceCulture);
            }
        }
        
        internal static string FailedToUpdateTheDesignerForTheConnectorProvided {
            get {
                return ResourceManager.GetString("FailedToUpdateTheDesignerForTheConnectorProvided", resourceCulture);
            }
        }
        
        internal static string FailedToUpdateTheEditArea {
            get {
                return ResourceManager.GetString("FailedToUpdateTheEditArea", resourceCulture);
            }
        }
        
        internal static string FailedToUpdateTheWaitoverlayControlWithTheFailureMessage {
            get {
                return ResourceManager.GetString("FailedToUpdateTheWaitoverlayControlWithTheFailureMessage", resourceCulture);
            }
        }
        
        internal static string ImportFileIsNotAValidJSONDocument {
            get {
                return ResourceManager.GetString("ImportFileIsNotAValidJSONDocument", resourceCulture);
            }
        }
        
        internal static string ImportFileNotFound {
            get {
                return ResourceManager.GetString("ImportFileNotFound", resourceCulture);
            }
        }
        
        internal static string InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand {
            get {
                return ResourceManager.GetString("InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand", resourceCulture);
            }
        }
        
        internal static string LogonUserFailed01 {
            get {
                return ResourceManager.GetString("LogonUserFailed01", resourceCulture);
            }
        }
        
        internal static string NoDesignerCouldBeFoundForTheChosenProviderTypeCreated {
            get {
                return ResourceManager.GetString("NoDesignerCouldBeFoundForTheChosenProviderTypeCreated", resourceCulture);
            }
        }
        
        internal static string NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne {
            get {
                return ResourceManager.GetString("NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", resourceCulture);
            }
        }
        
        internal static string OnlyAClusterNodeOrServerRoleCanGoOffline {
            get {
                return ResourceManager.GetString("OnlyAClusterNodeOrServerRoleCanGoOffline", resourceCulture);
            }
        }
        
        internal static string OnlyAClusterNodeOrServerRoleCanGoOnline {
            get {
                return ResourceManager.GetString("OnlyAClusterNodeOrServerRoleCanGoOnline", resourceCulture);
            }
        }
        
        internal static string PleaseChooseAProviderToTestConnectivity {
            get {
                return ResourceManager.GetString("PleaseChooseAProviderToTestConnectivity", resourceCulture);
            }
        }
        
        internal static string RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0 {
            get {
                return ResourceManager.GetString("RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0", resourceCulture);
            }
        }
        
        internal static string SearchCompletedButNoResultsWereReturned {
            get {
                return ResourceManager.GetString("SearchCompletedButNoResultsWereReturned", resourceCulture);
            }
        }
        
        internal static string Service0CannotBeUninstalledAsItIsNotInstalled {
            get {
                return ResourceManager.GetString("Service0CannotBeUninstalledAsItIsNotInstalled", resourceCulture);
            }
        }
        
        internal static string The0NodeCouldNotBeFoundInTheDeploymentXML {
            get {
                return ResourceManager.GetString("The0NodeCouldNotBeFoundInTheDeploymentXML", resourceCulture);
            }
        }
        
        internal static string TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig {
            get {
                return ResourceManager.GetString("TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", resourceCulture);
            }
        }
        
        internal static string TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig {
            get {
                return ResourceManager.GetString("TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", resourceCulture);
            }
        }
        
        internal static string TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor {
            get {
                return ResourceManager.GetString("TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor", resourceCulture);
            }
        }
        
        internal static string TheAssemblyForThePluginCouldNotBeLoaded0 {
            get {
                return ResourceManager.GetString("TheAssemblyForThePluginCouldNotBeLoaded0", resourceCulture);
            }
        }
        
        internal static string TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved {
            get {
                return ResourceManager.GetString("TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved", resourceCulture);
            }
        }
        
        internal static string TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned {
            get {
                return ResourceManager.GetString("TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned", resourceCulture);
            }
        }
        
        internal static string TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig {
            get {
                return ResourceManager.GetString("TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", resourceCulture);
            }
        }
        
        internal static string TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig {
            get {
                return ResourceManager.GetString("TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", resourceCulture);
            }
        }
        
        internal static string TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided {
            get {
                return ResourceManager.GetString("TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", resourceCulture);
            }
        }
        
        internal static string TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable {
            get {
                return ResourceManager.GetString("TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable", resourceCulture);
            }
        }
        
        internal static string TheDeploymentXMLCouldNotBeParsed {
            get {
                return ResourceManager.GetString("TheDeploymentXMLCouldNotBeParsed", resourceCulture);
            }
        }
        
        internal static string TheDeploymentXMLIsEmptyOrNotSet {
            get {
                return ResourceManager.GetString("TheDeploymentXMLIsEmptyOrNotSet", resourceCulture);
            }
        }
        
        internal static string TheDirectorySpecifiedDoesNotExist0 {
            get {
                return ResourceManager.GetString("TheDirectorySpecifiedDoesNotExist0", resourceCulture);
            }
        }
        
        internal static string ThePluginRequestedDoesNotExistInTheAssemblyProvided {
            get {
                return ResourceManager.GetString("ThePluginRequestedDoesNotExistInTheAssemblyProvided", resourceCulture);
            }
        }
        
        internal static string ThePluginRequestedDoesNotMatchTheTypeProvided {
            get {
                return ResourceManager.GetString("ThePluginRequestedDoesNotMatchTheTypeProvided", resourceCulture);
            }
        }
        
        internal static string TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile {
            get {
                return ResourceManager.GetString("TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile", resourceCulture);
            }
        }
        
        internal static string TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig {
            get {
                return ResourceManager.GetString("TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonC" +
                        "onfig", resourceCulture);
            }
        }
        
        internal static string ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig {
            get {
                return ResourceManager.GetString("ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", resourceCulture);
            }
        }
        
        internal static string ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig {
            get {
                return ResourceManager.GetString("ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig", resourceCulture);
            }
        }
        
        internal static string TheRefreshCompletedButNoConfigurationParametersWereReturned {
            get {
                return ResourceManager.GetString("TheRefreshCompletedButNoConfigurationParametersWereReturned", resourceCulture);
            }
        }
        
        internal static string TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned {
            get {
                return ResourceManager.GetString("TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned", resourceCulture);
            }
        }
        
        internal static string TheRefreshCompletedButNoPluginsWereReturned {
            get {
                return ResourceManager.GetString("TheRefreshCompletedButNoPluginsWereReturned", resourceCulture);
            }
        }
        
        internal static string TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig {
            get {
                return ResourceManager.GetString("TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", resourceCulture);
            }
        }
        
        internal static string TheSelectedProviderTypeCouldNotBeCreated {
            get {
                return ResourceManager.GetString("TheSelectedProviderTypeCouldNotBeCreated", resourceCulture);
            }
        }
        
        internal static string TheService0IsNotInstalledToGetTheUsername {
            get {
                return ResourceManager.GetString("TheService0IsNotInstalledToGetTheUsername", resourceCulture);
            }
        }
        
        internal static string TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled {
            get {
                return ResourceManager.GetString("TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled", resourceCulture);
            }
        }
        
        internal static string TheSharedFolderWithGivenNameDoesNotExist {
            get {
                return ResourceManager.GetString("TheSharedFolderWithGivenNameDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ThisProviderDoesNotSupportTestingConnectivity {
            get {
                return ResourceManager.GetString("ThisProviderDoesNotSupportTestingConnectivity", resourceCulture);
            }
        }
        
        internal static string ThisProviderTypeIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("ThisProviderTypeIsNotCurrentlySupported", resourceCulture);
            }
        }
        
        internal static string UnableToAllocateTheServiceDescriptionBuffer {
            get {
                return ResourceManager.GetString("UnableToAllocateTheServiceDescriptionBuffer", resourceCulture);
            }
        }
        
        internal static string UnexpectedErrorSavingTheCollection {
            get {
                return ResourceManager.GetString("UnexpectedErrorSavingTheCollection", resourceCulture);
            }
        }
    }
}
