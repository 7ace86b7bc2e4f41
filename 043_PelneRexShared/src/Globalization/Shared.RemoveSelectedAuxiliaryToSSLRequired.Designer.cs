namespace PelneRex.Shared.Globalization {
    public partial class Shared {
        
        public static string RemoveSelectedAuxiliaryDatabase {
            get {
                return ResourceManager.GetString("RemoveSelectedAuxiliaryDatabase", resourceCulture);
            }
        }
        
        public static string RemoveSelectedConnection {
            get {
                return ResourceManager.GetString("RemoveSelectedConnection", resourceCulture);
            }
        }
        
        public static string RemoveSelectedExportableKey {
            get {
                return ResourceManager.GetString("RemoveSelectedExportableKey", resourceCulture);
            }
        }
        
        public static string RemoveSelectedRecommendationLookup {
            get {
                return ResourceManager.GetString("RemoveSelectedRecommendationLookup", resourceCulture);
            }
        }
        
        public static string RemoveSelectedUserFromTheCluster {
            get {
                return ResourceManager.GetString("RemoveSelectedUserFromTheCluster", resourceCulture);
            }
        }
        
        public static string RemoveSelectedUsersForThisClient {
            get {
                return ResourceManager.GetString("RemoveSelectedUsersForThisClient", resourceCulture);
            }
        }
        
        public static string RemoveTheAssociationBetweenThisUserAndTheSelectedClients {
            get {
                return ResourceManager.GetString("RemoveTheAssociationBetweenThisUserAndTheSelectedClients", resourceCulture);
            }
        }
        
        public static string RemoveTheLocalNodeServiceAndOptionallyTheClusterFileShare {
            get {
                return ResourceManager.GetString("RemoveTheLocalNodeServiceAndOptionallyTheClusterFileShare", resourceCulture);
            }
        }
        
        public static string RemoveTheSelectedClientsFromThisUser {
            get {
                return ResourceManager.GetString("RemoveTheSelectedClientsFromThisUser", resourceCulture);
            }
        }
        
        public static string RemoveTheSelectedGroupsFromThisUser {
            get {
                return ResourceManager.GetString("RemoveTheSelectedGroupsFromThisUser", resourceCulture);
            }
        }
        
        public static string RemoveTheSelectedUsersFromThisClient {
            get {
                return ResourceManager.GetString("RemoveTheSelectedUsersFromThisClient", resourceCulture);
            }
        }
        
        public static string RemoveThisNodeFromTheCluster {
            get {
                return ResourceManager.GetString("RemoveThisNodeFromTheCluster", resourceCulture);
            }
        }
        
        public static string RemoveUsers {
            get {
                return ResourceManager.GetString("RemoveUsers", resourceCulture);
            }
        }
        
        public static string RemovingAnyAuditMessagesPriorTo {
            get {
                return ResourceManager.GetString("RemovingAnyAuditMessagesPriorTo", resourceCulture);
            }
        }
        
        public static string RemovingAnyFilesDeletedPriorTo {
            get {
                return ResourceManager.GetString("RemovingAnyFilesDeletedPriorTo", resourceCulture);
            }
        }
        
        public static string RemovingAnyLogMessagesPriorTo {
            get {
                return ResourceManager.GetString("RemovingAnyLogMessagesPriorTo", resourceCulture);
            }
        }
        
        public static string RemovingAnyPulseMessagesPriorTo {
            get {
                return ResourceManager.GetString("RemovingAnyPulseMessagesPriorTo", resourceCulture);
            }
        }
        
        public static string RemovingAnySqlTraceLogMessagesPriorTo {
            get {
                return ResourceManager.GetString("RemovingAnySqlTraceLogMessagesPriorTo", resourceCulture);
            }
        }
        
        public static string RemovingOldAuditMessages {
            get {
                return ResourceManager.GetString("RemovingOldAuditMessages", resourceCulture);
            }
        }
        
        public static string RemovingOldLogMessages {
            get {
                return ResourceManager.GetString("RemovingOldLogMessages", resourceCulture);
            }
        }
        
        public static string Renamed {
            get {
                return ResourceManager.GetString("Renamed", resourceCulture);
            }
        }
        
        public static string RequestResultParticularMessageSlotNeedCorrectContentIdentifySlot {
            get {
                return ResourceManager.GetString("RequestResultParticularMessageSlotNeedCorrectContentIdentifySlot", resourceCulture);
            }
        }
        
        public static string ResetPassword {
            get {
                return ResourceManager.GetString("ResetPassword", resourceCulture);
            }
        }
        
        public static string ResetsThisUserSPasswordAndSendsANewEmail {
            get {
                return ResourceManager.GetString("ResetsThisUserSPasswordAndSendsANewEmail", resourceCulture);
            }
        }
        
        public static string ResetUserPassword {
            get {
                return ResourceManager.GetString("ResetUserPassword", resourceCulture);
            }
        }
        
        public static string ResonanceConfigurationUtility {
            get {
                return ResourceManager.GetString("ResonanceConfigurationUtility", resourceCulture);
            }
        }
        
        public static string ResonanceDialog {
            get {
                return ResourceManager.GetString("ResonanceDialog", resourceCulture);
            }
        }
        
        public static string ResourceAssets {
            get {
                return ResourceManager.GetString("ResourceAssets", resourceCulture);
            }
        }
        
        public static string Resources {
            get {
                return ResourceManager.GetString("Resources", resourceCulture);
            }
        }
        
        public static string ResponseDBParameterWithColon {
            get {
                return ResourceManager.GetString("ResponseDBParameterWithColon", resourceCulture);
            }
        }
        
        public static string ResponseName {
            get {
                return ResourceManager.GetString("ResponseName", resourceCulture);
            }
        }
        
        public static string ResponseNameWithColon {
            get {
                return ResourceManager.GetString("ResponseNameWithColon", resourceCulture);
            }
        }
        
        public static string ResponseTableNameWithColon {
            get {
                return ResourceManager.GetString("ResponseTableNameWithColon", resourceCulture);
            }
        }
        
        public static string ResponsibleForManagingThisClusterNode {
            get {
                return ResourceManager.GetString("ResponsibleForManagingThisClusterNode", resourceCulture);
            }
        }
        
        public static string RestartChecklist {
            get {
                return ResourceManager.GetString("RestartChecklist", resourceCulture);
            }
        }
        
        public static string RestartingWithFormatAndEllipsis {
            get {
                return ResourceManager.GetString("RestartingWithFormatAndEllipsis", resourceCulture);
            }
        }
        
        public static string RestartInstallation {
            get {
                return ResourceManager.GetString("RestartInstallation", resourceCulture);
            }
        }
        
        public static string RestartTheInstallation {
            get {
                return ResourceManager.GetString("RestartTheInstallation", resourceCulture);
            }
        }
        
        public static string RestartTheInstallationProcess {
            get {
                return ResourceManager.GetString("RestartTheInstallationProcess", resourceCulture);
            }
        }
        
        public static string RestartThePostInstallationValidationChecklist {
            get {
                return ResourceManager.GetString("RestartThePostInstallationValidationChecklist", resourceCulture);
            }
        }
        
        public static string RestartThePostUpgradeValidationChecklist {
            get {
                return ResourceManager.GetString("RestartThePostUpgradeValidationChecklist", resourceCulture);
            }
        }
        
        public static string RestartThePreInstallationChecklist {
            get {
                return ResourceManager.GetString("RestartThePreInstallationChecklist", resourceCulture);
            }
        }
        
        public static string RestartThePreUpgradeChecklist {
            get {
                return ResourceManager.GetString("RestartThePreUpgradeChecklist", resourceCulture);
            }
        }
        
        public static string RestartTheUninstall {
            get {
                return ResourceManager.GetString("RestartTheUninstall", resourceCulture);
            }
        }
        
        public static string RestartTheUpgrade {
            get {
                return ResourceManager.GetString("RestartTheUpgrade", resourceCulture);
            }
        }
        
        public static string RestartTheValidation {
            get {
                return ResourceManager.GetString("RestartTheValidation", resourceCulture);
            }
        }
        
        public static string RestartTheValidationProcess {
            get {
                return ResourceManager.GetString("RestartTheValidationProcess", resourceCulture);
            }
        }
        
        public static string RestartUninstall {
            get {
                return ResourceManager.GetString("RestartUninstall", resourceCulture);
            }
        }
        
        public static string RestartUpgrade {
            get {
                return ResourceManager.GetString("RestartUpgrade", resourceCulture);
            }
        }
        
        public static string RestartValidation {
            get {
                return ResourceManager.GetString("RestartValidation", resourceCulture);
            }
        }
        
        public static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        public static string ResultsForActivityWithFormat {
            get {
                return ResourceManager.GetString("ResultsForActivityWithFormat", resourceCulture);
            }
        }
        
        public static string Resume {
            get {
                return ResourceManager.GetString("Resume", resourceCulture);
            }
        }
        
        public static string ResumeActivityIfNumberOfRecordsIsAsExpected {
            get {
                return ResourceManager.GetString("ResumeActivityIfNumberOfRecordsIsAsExpected", resourceCulture);
            }
        }
        
        public static string ResumeInstallation {
            get {
                return ResourceManager.GetString("ResumeInstallation", resourceCulture);
            }
        }
        
        public static string ResumeTheInstallation {
            get {
                return ResourceManager.GetString("ResumeTheInstallation", resourceCulture);
            }
        }
        
        public static string ResumeTheSelectedExecutionService {
            get {
                return ResourceManager.GetString("ResumeTheSelectedExecutionService", resourceCulture);
            }
        }
        
        public static string ResumeTheUpgrade {
            get {
                return ResourceManager.GetString("ResumeTheUpgrade", resourceCulture);
            }
        }
        
        public static string ResumeUpgrade {
            get {
                return ResourceManager.GetString("ResumeUpgrade", resourceCulture);
            }
        }
        
        public static string RetryingCallToECPIn30Seconds {
            get {
                return ResourceManager.GetString("RetryingCallToECPIn30Seconds", resourceCulture);
            }
        }
        
        public static string Revert {
            get {
                return ResourceManager.GetString("Revert", resourceCulture);
            }
        }
        
        public static string RevertTheClientColorsBackToTheDefaultTransparentColor {
            get {
                return ResourceManager.GetString("RevertTheClientColorsBackToTheDefaultTransparentColor", resourceCulture);
            }
        }
        
        public static string RootConfigurationFolder {
            get {
                return ResourceManager.GetString("RootConfigurationFolder", resourceCulture);
            }
        }
        
        public static string RootFileFolder {
            get {
                return ResourceManager.GetString("RootFileFolder", resourceCulture);
            }
        }
        
        public static string EVBEBEXConnectionName {
            get {
                return ResourceManager.GetString("EVBEBEXConnectionName", resourceCulture);
            }
        }
        
        public static string EVBEBEXHealthCheckName {
            get {
                return ResourceManager.GetString("EVBEBEXHealthCheckName", resourceCulture);
            }
        }
        
        public static string NORTALIAAuthenticationTokenWithColon {
            get {
                return ResourceManager.GetString("NORTALIAAuthenticationTokenWithColon", resourceCulture);
            }
        }
        
        public static string NORTALIAClientForQueueProviderWithColon {
            get {
                return ResourceManager.GetString("NORTALIAClientForQueueProviderWithColon", resourceCulture);
            }
        }
        
        public static string NORTALIAClientForRecommendationsWithColon {
            get {
                return ResourceManager.GetString("NORTALIAClientForRecommendationsWithColon", resourceCulture);
            }
        }
        
        public static string NORTALIALicenseIsInvalid {
            get {
                return ResourceManager.GetString("NORTALIALicenseIsInvalid", resourceCulture);
            }
        }
        
        public static string NORTALIALicenseIsValid {
            get {
                return ResourceManager.GetString("NORTALIALicenseIsValid", resourceCulture);
            }
        }
        
        public static string NORTALIALicenseMaxTenantsReached {
            get {
                return ResourceManager.GetString("NORTALIALicenseMaxTenantsReached", resourceCulture);
            }
        }
        
        public static string NORTALIARealtimeAgentServiceURLUsedByNORTALIARealtimeToCommunicateWithTheDataWarehouseAndOperationalDatabases {
            get {
                return ResourceManager.GetString("NORTALIARealtimeAgentServiceURLUsedByNORTALIARealtimeToCommunicateWithTheDataWarehouseAndOperationalDatabases", resourceCulture);
            }
        }
        
        public static string NORTALIARealtimeAgentServiceWithColon {
            get {
                return ResourceManager.GetString("NORTALIARealtimeAgentServiceWithColon", resourceCulture);
            }
        }
        
        public static string NORTALIARealtimeAPIUpgradeTitle {
            get {
                return ResourceManager.GetString("NORTALIARealtimeAPIUpgradeTitle", resourceCulture);
            }
        }
        
        public static string NORTALIARealtimeAPIWebSite {
            get {
                return ResourceManager.GetString("NORTALIARealtimeAPIWebSite", resourceCulture);
            }
        }
        
        public static string NORTALIAServiceHasEstablishedConnectionToOperationalDatabase {
            get {
                return ResourceManager.GetString("NORTALIAServiceHasEstablishedConnectionToOperationalDatabase", resourceCulture);
            }
        }
        
        public static string NORTALIAServiceIsUnableToConnectToOperationalDatabaseItWillMonitorUntilConnectionCanBeMade {
            get {
                return ResourceManager.GetString("NORTALIAServiceIsUnableToConnectToOperationalDatabaseItWillMonitorUntilConnectionCanBeMade", resourceCulture);
            }
        }
        
        public static string Rule {
            get {
                return ResourceManager.GetString("Rule", resourceCulture);
            }
        }
        
        public static string RunningOn01LoggedInAs2InteractionServerHttps3NodeManagerHttps4 {
            get {
                return ResourceManager.GetString("RunningOn01LoggedInAs2InteractionServerHttps3NodeManagerHttps4", resourceCulture);
            }
        }
        
        public static string RunningOnNotConnectedToCluster {
            get {
                return ResourceManager.GetString("RunningOnNotConnectedToCluster", resourceCulture);
            }
        }
        
        public static string RunScriptsToCreateUpdateTheDatabase {
            get {
                return ResourceManager.GetString("RunScriptsToCreateUpdateTheDatabase", resourceCulture);
            }
        }
        
        public static string RunsTheClientHealthChecks {
            get {
                return ResourceManager.GetString("RunsTheClientHealthChecks", resourceCulture);
            }
        }
        
        public static string SameVersionOfFileAlreadyExistsAtDestinationButHasBeenDeletedFileWillBeRestored {
            get {
                return ResourceManager.GetString("SameVersionOfFileAlreadyExistsAtDestinationButHasBeenDeletedFileWillBeRestored", resourceCulture);
            }
        }
        
        public static string SameVersionOfFileAlreadyExistsAtTheDestination {
            get {
                return ResourceManager.GetString("SameVersionOfFileAlreadyExistsAtTheDestination", resourceCulture);
            }
        }
        
        public static string SampleProfileCreatedAutomaticallyAtNORTALIAInstallationOrUpgrade {
            get {
                return ResourceManager.GetString("SampleProfileCreatedAutomaticallyAtNORTALIAInstallationOrUpgrade", resourceCulture);
            }
        }
        
        public static string SampleRealtimeProfile {
            get {
                return ResourceManager.GetString("SampleRealtimeProfile", resourceCulture);
            }
        }
        
        public static string SandboxVersion {
            get {
                return ResourceManager.GetString("SandboxVersion", resourceCulture);
            }
        }
        
        public static string SandboxVersionWithSpace {
            get {
                return ResourceManager.GetString("SandboxVersionWithSpace", resourceCulture);
            }
        }
        
        public static string SAPHana {
            get {
                return ResourceManager.GetString("SAPHana", resourceCulture);
            }
        }
        
        public static string SAPHanaPassword {
            get {
                return ResourceManager.GetString("SAPHanaPassword", resourceCulture);
            }
        }
        
        public static string SAPHanaPasswordLowercase {
            get {
                return ResourceManager.GetString("SAPHanaPasswordLowercase", resourceCulture);
            }
        }
        
        public static string SAPHanaSchema {
            get {
                return ResourceManager.GetString("SAPHanaSchema", resourceCulture);
            }
        }
        
        public static string SAPHanaSchemaLowercase {
            get {
                return ResourceManager.GetString("SAPHanaSchemaLowercase", resourceCulture);
            }
        }
        
        public static string SAPHanaServer {
            get {
                return ResourceManager.GetString("SAPHanaServer", resourceCulture);
            }
        }
        
        public static string SAPHanaServerLowercase {
            get {
                return ResourceManager.GetString("SAPHanaServerLowercase", resourceCulture);
            }
        }
        
        public static string SAPHanaUsername {
            get {
                return ResourceManager.GetString("SAPHanaUsername", resourceCulture);
            }
        }
        
        public static string SAPHanaUsernameLowercase {
            get {
                return ResourceManager.GetString("SAPHanaUsernameLowercase", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveAndClose {
            get {
                return ResourceManager.GetString("SaveAndClose", resourceCulture);
            }
        }
        
        public static string SaveAndCloseTitle {
            get {
                return ResourceManager.GetString("SaveAndCloseTitle", resourceCulture);
            }
        }
        
        public static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        
        public static string SaveChangesAndClose {
            get {
                return ResourceManager.GetString("SaveChangesAndClose", resourceCulture);
            }
        }
        
        public static string SaveChangesTitle {
            get {
                return ResourceManager.GetString("SaveChangesTitle", resourceCulture);
            }
        }
        
        public static string SaveChangesToQueueProviders {
            get {
                return ResourceManager.GetString("SaveChangesToQueueProviders", resourceCulture);
            }
        }
        
        public static string SaveChangesToRealtimeProfiles {
            get {
                return ResourceManager.GetString("SaveChangesToRealtimeProfiles", resourceCulture);
            }
        }
        
        public static string SaveClientsAndUsers {
            get {
                return ResourceManager.GetString("SaveClientsAndUsers", resourceCulture);
            }
        }
        
        public static string SaveRealtimeProfileAs {
            get {
                return ResourceManager.GetString("SaveRealtimeProfileAs", resourceCulture);
            }
        }
        
        public static string SaveThisProviderToRetrieveJSONConfiguration {
            get {
                return ResourceManager.GetString("SaveThisProviderToRetrieveJSONConfiguration", resourceCulture);
            }
        }
        
        public static string SaveThisProviderToTestConnectivity {
            get {
                return ResourceManager.GetString("SaveThisProviderToTestConnectivity", resourceCulture);
            }
        }
        
        public static string SchemaNameWithColon {
            get {
                return ResourceManager.GetString("SchemaNameWithColon", resourceCulture);
            }
        }
        
        public static string SchemaWithColon {
            get {
                return ResourceManager.GetString("SchemaWithColon", resourceCulture);
            }
        }
        
        public static string Scorecard {
            get {
                return ResourceManager.GetString("Scorecard", resourceCulture);
            }
        }
        
        public static string ScriptGenerated {
            get {
                return ResourceManager.GetString("ScriptGenerated", resourceCulture);
            }
        }
        
        public static string ScriptGenerationFailed {
            get {
                return ResourceManager.GetString("ScriptGenerationFailed", resourceCulture);
            }
        }
        
        public static string ScriptsFolderWithColon {
            get {
                return ResourceManager.GetString("ScriptsFolderWithColon", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string SearchServerLog {
            get {
                return ResourceManager.GetString("SearchServerLog", resourceCulture);
            }
        }
        
        public static string SearchWorkflowServiceJobs {
            get {
                return ResourceManager.GetString("SearchWorkflowServiceJobs", resourceCulture);
            }
        }
        
        public static string SectionNameWithColon {
            get {
                return ResourceManager.GetString("SectionNameWithColon", resourceCulture);
            }
        }
        
        public static string SecurityAnswerWithColon {
            get {
                return ResourceManager.GetString("SecurityAnswerWithColon", resourceCulture);
            }
        }
        
        public static string SecurityQuestionWithColon {
            get {
                return ResourceManager.GetString("SecurityQuestionWithColon", resourceCulture);
            }
        }
        
        public static string SelectedAdditionalCacheDetails {
            get {
                return ResourceManager.GetString("SelectedAdditionalCacheDetails", resourceCulture);
            }
        }
        
        public static string SelectedCacheTypeTitle {
            get {
                return ResourceManager.GetString("SelectedCacheTypeTitle", resourceCulture);
            }
        }
        
        public static string SelectedClientTitle {
            get {
                return ResourceManager.GetString("SelectedClientTitle", resourceCulture);
            }
        }
        
        public static string SelectedConfigurationDetails {
            get {
                return ResourceManager.GetString("SelectedConfigurationDetails", resourceCulture);
            }
        }
        
        public static string SelectedDatabaseTitle {
            get {
                return ResourceManager.GetString("SelectedDatabaseTitle", resourceCulture);
            }
        }
        
        public static string SelectedJobLog {
            get {
                return ResourceManager.GetString("SelectedJobLog", resourceCulture);
            }
        }
        
        public static string SelectedLookupTitle {
            get {
                return ResourceManager.GetString("SelectedLookupTitle", resourceCulture);
            }
        }
        
        public static string SelectedMessage {
            get {
                return ResourceManager.GetString("SelectedMessage", resourceCulture);
            }
        }
        
        public static string SelectedQueueProviderDetailsTitle {
            get {
                return ResourceManager.GetString("SelectedQueueProviderDetailsTitle", resourceCulture);
            }
        }
        
        public static string SelectedRealtimePluginTitle {
            get {
                return ResourceManager.GetString("SelectedRealtimePluginTitle", resourceCulture);
            }
        }
        
        public static string SelectedRealtimeProfileDetailsTitle {
            get {
                return ResourceManager.GetString("SelectedRealtimeProfileDetailsTitle", resourceCulture);
            }
        }
        
        public static string SelectedRealtimeRecommendationTitle {
            get {
                return ResourceManager.GetString("SelectedRealtimeRecommendationTitle", resourceCulture);
            }
        }
        
        public static string SelectedUserTitle {
            get {
                return ResourceManager.GetString("SelectedUserTitle", resourceCulture);
            }
        }
        
        public static string SelectionRule {
            get {
                return ResourceManager.GetString("SelectionRule", resourceCulture);
            }
        }
        
        public static string SendResponseToDatabaseWithQuestionMark {
            get {
                return ResourceManager.GetString("SendResponseToDatabaseWithQuestionMark", resourceCulture);
            }
        }
        
        public static string SendsAlertsToUsersWhoHaveRegisteredToReceiveThem {
            get {
                return ResourceManager.GetString("SendsAlertsToUsersWhoHaveRegisteredToReceiveThem", resourceCulture);
            }
        }
        
        public static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
        
        public static string SerializerErrorFunctionTypePropertyNameID {
            get {
                return ResourceManager.GetString("SerializerErrorFunctionTypePropertyNameID", resourceCulture);
            }
        }
        
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        public static string ServerCouldBeContactedButPelneRexInteractionIsEitherNotRunningOrNotInstalledPleaseCheckYourServerNameAndTryAgain {
            get {
                return ResourceManager.GetString("ServerCouldBeContactedButPelneRexInteractionIsEitherNotRunningOrNotInstalledPleaseCheckYourServerNameAndTryAgain", resourceCulture);
            }
        }
        
        public static string ServerCouldNotBeContactedPleaseCheckYourServerNameAndTryAgain {
            get {
                return ResourceManager.GetString("ServerCouldNotBeContactedPleaseCheckYourServerNameAndTryAgain", resourceCulture);
            }
        }
        
        public static string ServerDeploymentWorkbench {
            get {
                return ResourceManager.GetString("ServerDeploymentWorkbench", resourceCulture);
            }
        }
        
        public static string ServerDetails {
            get {
                return ResourceManager.GetString("ServerDetails", resourceCulture);
            }
        }
        
        public static string ServerIPAddressWithColon {
            get {
                return ResourceManager.GetString("ServerIPAddressWithColon", resourceCulture);
            }
        }
        
        public static string ServerJobs {
            get {
                return ResourceManager.GetString("ServerJobs", resourceCulture);
            }
        }
        
        public static string ServerLog {
            get {
                return ResourceManager.GetString("ServerLog", resourceCulture);
            }
        }
        
        public static string ServerLogTitle {
            get {
                return ResourceManager.GetString("ServerLogTitle", resourceCulture);
            }
        }
        
        public static string ServerNameWithColon {
            get {
                return ResourceManager.GetString("ServerNameWithColon", resourceCulture);
            }
        }
        
        public static string ServerPerformance {
            get {
                return ResourceManager.GetString("ServerPerformance", resourceCulture);
            }
        }
        
        public static string ServerRoles {
            get {
                return ResourceManager.GetString("ServerRoles", resourceCulture);
            }
        }
        
        public static string ServerSuffix {
            get {
                return ResourceManager.GetString("ServerSuffix", resourceCulture);
            }
        }
        
        public static string ServerWorkbench {
            get {
                return ResourceManager.GetString("ServerWorkbench", resourceCulture);
            }
        }
        
        public static string ServerWorkbenchWillAutomaticallyExitAfterTheUninstallHasCompleted {
            get {
                return ResourceManager.GetString("ServerWorkbenchWillAutomaticallyExitAfterTheUninstallHasCompleted", resourceCulture);
            }
        }
        
        public static string ServiceAvailability {
            get {
                return ResourceManager.GetString("ServiceAvailability", resourceCulture);
            }
        }
        
        public static string ServiceCannotRunWithoutValidLicense {
            get {
                return ResourceManager.GetString("ServiceCannotRunWithoutValidLicense", resourceCulture);
            }
        }
        
        public static string ServiceCredentialsValidation {
            get {
                return ResourceManager.GetString("ServiceCredentialsValidation", resourceCulture);
            }
        }
        
        public static string ServiceCredentialsWithColon {
            get {
                return ResourceManager.GetString("ServiceCredentialsWithColon", resourceCulture);
            }
        }
        
        public static string ServiceFolderWithColon {
            get {
                return ResourceManager.GetString("ServiceFolderWithColon", resourceCulture);
            }
        }
        
        public static string ServiceIsNotCurrentlyRunning {
            get {
                return ResourceManager.GetString("ServiceIsNotCurrentlyRunning", resourceCulture);
            }
        }
        
        public static string ServiceIsNotResponding {
            get {
                return ResourceManager.GetString("ServiceIsNotResponding", resourceCulture);
            }
        }
        
        public static string ServiceLocationWithColon {
            get {
                return ResourceManager.GetString("ServiceLocationWithColon", resourceCulture);
            }
        }
        
        public static string ServicesFolder {
            get {
                return ResourceManager.GetString("ServicesFolder", resourceCulture);
            }
        }
        
        public static string ServicesInstalledInFolderWithColon {
            get {
                return ResourceManager.GetString("ServicesInstalledInFolderWithColon", resourceCulture);
            }
        }
        
        public static string ServiceUnavailable {
            get {
                return ResourceManager.GetString("ServiceUnavailable", resourceCulture);
            }
        }
        
        public static string SetPassword {
            get {
                return ResourceManager.GetString("SetPassword", resourceCulture);
            }
        }
        
        public static string SetPasswordEmailWillBeSentToThisUserOnCreation {
            get {
                return ResourceManager.GetString("SetPasswordEmailWillBeSentToThisUserOnCreation", resourceCulture);
            }
        }
        
        public static string SetPasswordEmailWillNotBeSentToThisUserOnCreation {
            get {
                return ResourceManager.GetString("SetPasswordEmailWillNotBeSentToThisUserOnCreation", resourceCulture);
            }
        }
        
        public static string SetThePasswordForTheSelectedUser {
            get {
                return ResourceManager.GetString("SetThePasswordForTheSelectedUser", resourceCulture);
            }
        }
        
        public static string SetThisUserSPassword {
            get {
                return ResourceManager.GetString("SetThisUserSPassword", resourceCulture);
            }
        }
        
        public static string SettingKeyTitle {
            get {
                return ResourceManager.GetString("SettingKeyTitle", resourceCulture);
            }
        }
        
        public static string SettingValueTitle {
            get {
                return ResourceManager.GetString("SettingValueTitle", resourceCulture);
            }
        }
        
        public static string SetUserPassword {
            get {
                return ResourceManager.GetString("SetUserPassword", resourceCulture);
            }
        }
        
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        
        public static string SeverityWithColon {
            get {
                return ResourceManager.GetString("SeverityWithColon", resourceCulture);
            }
        }
        
        public static string ShowHideErrorMessages {
            get {
                return ResourceManager.GetString("ShowHideErrorMessages", resourceCulture);
            }
        }
        
        public static string ShowHideInformationMessages {
            get {
                return ResourceManager.GetString("ShowHideInformationMessages", resourceCulture);
            }
        }
        
        public static string ShowHideWarningMessages {
            get {
                return ResourceManager.GetString("ShowHideWarningMessages", resourceCulture);
            }
        }
        
        public static string SiteNameWithColon {
            get {
                return ResourceManager.GetString("SiteNameWithColon", resourceCulture);
            }
        }
        
        public static string SiteRootFolderWithColon {
            get {
                return ResourceManager.GetString("SiteRootFolderWithColon", resourceCulture);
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
        
        public static string SocialNetworkThatReferredTheVisitor {
            get {
                return ResourceManager.GetString("SocialNetworkThatReferredTheVisitor", resourceCulture);
            }
        }
        
        public static string SocialReferrer {
            get {
                return ResourceManager.GetString("SocialReferrer", resourceCulture);
            }
        }
        
        public static string SourceDetails {
            get {
                return ResourceManager.GetString("SourceDetails", resourceCulture);
            }
        }
        
        public static string SourceFolderWithColon {
            get {
                return ResourceManager.GetString("SourceFolderWithColon", resourceCulture);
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
        
        public static string SplitExecutionAboutToBegin {
            get {
                return ResourceManager.GetString("SplitExecutionAboutToBegin", resourceCulture);
            }
        }
        
        public static string SplitExecutionComplete {
            get {
                return ResourceManager.GetString("SplitExecutionComplete", resourceCulture);
            }
        }
        
        public static string SQLAdministrationDetails {
            get {
                return ResourceManager.GetString("SQLAdministrationDetails", resourceCulture);
            }
        }
        
        public static string SQLDataFolderPathWithColon {
            get {
                return ResourceManager.GetString("SQLDataFolderPathWithColon", resourceCulture);
            }
        }
        
        public static string SQLDataWarehouseWithAnyAuxiliaryDatabases {
            get {
                return ResourceManager.GetString("SQLDataWarehouseWithAnyAuxiliaryDatabases", resourceCulture);
            }
        }
        
        public static string SQLPasswordWithColon {
            get {
                return ResourceManager.GetString("SQLPasswordWithColon", resourceCulture);
            }
        }
        
        public static string SQLServerDataFolder {
            get {
                return ResourceManager.GetString("SQLServerDataFolder", resourceCulture);
            }
        }
        
        public static string SQLServerLogicalConnections {
            get {
                return ResourceManager.GetString("SQLServerLogicalConnections", resourceCulture);
            }
        }
        
        public static string SQLServerTotalMemory {
            get {
                return ResourceManager.GetString("SQLServerTotalMemory", resourceCulture);
            }
        }
        
        public static string SQLServerTransactions {
            get {
                return ResourceManager.GetString("SQLServerTransactions", resourceCulture);
            }
        }
        
        public static string SqlTraceLogMessagesHaveExpired {
            get {
                return ResourceManager.GetString("SqlTraceLogMessagesHaveExpired", resourceCulture);
            }
        }
        
        public static string SQLUsernameWithColon {
            get {
                return ResourceManager.GetString("SQLUsernameWithColon", resourceCulture);
            }
        }
        
        public static string SSLRequiredWithColon {
            get {
                return ResourceManager.GetString("SSLRequiredWithColon", resourceCulture);
            }
        }
    }
}
