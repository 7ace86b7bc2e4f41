namespace PelneRex.Shared.Globalization {
    using System;
    
    
    public partial class Shared {

        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to send an email with an access link to {0}? .
        /// </summary>
        public static string ConfirmSendPasswordResetEmail {
            get {
                return ResourceManager.GetString("ConfirmSendPasswordResetEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to uninstall?.
        /// </summary>
        public static string ConfirmUninstall {
            get {
                return ResourceManager.GetString("ConfirmUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to unlock {0}?.
        /// </summary>
        public static string ConfirmUnlockUser {
            get {
                return ResourceManager.GetString("ConfirmUnlockUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm upgrade for {0}.
        /// </summary>
        public static string ConfirmUpgradeTitle {
            get {
                return ResourceManager.GetString("ConfirmUpgradeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm validation for {0}.
        /// </summary>
        public static string ConfirmValidationTitle {
            get {
                return ResourceManager.GetString("ConfirmValidationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm your account.
        /// </summary>
        public static string ConfirmYourAccount {
            get {
                return ResourceManager.GetString("ConfirmYourAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect.
        /// </summary>
        public static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting....
        /// </summary>
        public static string ConnectingWithEclipsis {
            get {
                return ResourceManager.GetString("ConnectingWithEclipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect or create a PelneRex Cluster core or create a cluster of PelneRex Cluster cores.
        /// </summary>
        public static string ConnectInstallClusterCore {
            get {
                return ResourceManager.GetString("ConnectInstallClusterCore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Configuration:.
        /// </summary>
        public static string ConnectionConfigurationWithColon {
            get {
                return ResourceManager.GetString("ConnectionConfigurationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection string.
        /// </summary>
        public static string ConnectionString {
            get {
                return ResourceManager.GetString("ConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection String (Azure Redis).
        /// </summary>
        public static string ConnectionStringAzureRedis {
            get {
                return ResourceManager.GetString("ConnectionStringAzureRedis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection String (Redis).
        /// </summary>
        public static string ConnectionStringRedis {
            get {
                return ResourceManager.GetString("ConnectionStringRedis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection String:.
        /// </summary>
        public static string ConnectionStringWithColon {
            get {
                return ResourceManager.GetString("ConnectionStringWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connectivity test:.
        /// </summary>
        public static string ConnectivityTestWithColon {
            get {
                return ResourceManager.GetString("ConnectivityTestWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect or install a PelneRex Cluster core.
        /// </summary>
        public static string ConnectOrInstallClusterCore {
            get {
                return ResourceManager.GetString("ConnectOrInstallClusterCore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to an existing cluster of cores.
        /// </summary>
        public static string ConnectToExistingClusterTitle {
            get {
                return ResourceManager.GetString("ConnectToExistingClusterTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact counts.
        /// </summary>
        public static string ContactUniverseCounts {
            get {
                return ResourceManager.GetString("ContactUniverseCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Container Health.
        /// </summary>
        public static string ContainerHealth {
            get {
                return ResourceManager.GetString("ContainerHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Container Name.
        /// </summary>
        public static string ContainerName {
            get {
                return ResourceManager.GetString("ContainerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Container Name:.
        /// </summary>
        public static string ContainerNameWithColon {
            get {
                return ResourceManager.GetString("ContainerNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls assignment of workflow service jobs to nodes..
        /// </summary>
        public static string ControlsAssignmentOfWorkflowServiceJobsToNodes {
            get {
                return ResourceManager.GetString("ControlsAssignmentOfWorkflowServiceJobsToNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls whether visitor profile changes are sent to the web cache queue..
        /// </summary>
        public static string ControlsWhetherVisitorProfileChangesAreSentToTheWebCacheQueue {
            get {
                return ResourceManager.GetString("ControlsWhetherVisitorProfileChangesAreSentToTheWebCacheQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Windows Services.
        /// </summary>
        public static string ControlWindowsServices {
            get {
                return ResourceManager.GetString("ControlWindowsServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copies the files over to upgrade the node manager.
        /// </summary>
        public static string CopiesTheFilesOverToUpgradeTheNodeManager {
            get {
                return ResourceManager.GetString("CopiesTheFilesOverToUpgradeTheNodeManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy {0} file(s) and delete {1} file(s).
        /// </summary>
        public static string Copy0FileAndDelete1FileFormat {
            get {
                return ResourceManager.GetString("Copy0FileAndDelete1FileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy {0} file(s)..
        /// </summary>
        public static string Copy0FileFormat {
            get {
                return ResourceManager.GetString("Copy0FileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy {0} file(s) from {1} to {2}..
        /// </summary>
        public static string Copy0FileSFrom1To2Format {
            get {
                return ResourceManager.GetString("Copy0FileSFrom1To2Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy details to clipboard.
        /// </summary>
        public static string CopyDetailsToClipboard {
            get {
                return ResourceManager.GetString("CopyDetailsToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying files to ECP server.
        /// </summary>
        public static string CopyingFilesToECPServer {
            get {
                return ResourceManager.GetString("CopyingFilesToECPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying files to the external content location.
        /// </summary>
        public static string CopyingFilesToTheExternalContentLocation {
            get {
                return ResourceManager.GetString("CopyingFilesToTheExternalContentLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying files to the FTP server.
        /// </summary>
        public static string CopyingFilesToTheFTPServer {
            get {
                return ResourceManager.GetString("CopyingFilesToTheFTPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy JSON configuration to clipboard.
        /// </summary>
        public static string CopyJSONConfigurationToClipboard {
            get {
                return ResourceManager.GetString("CopyJSONConfigurationToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy License Machine Code To Clipboard.
        /// </summary>
        public static string CopyLicenseMachineCodeToClipboard {
            get {
                return ResourceManager.GetString("CopyLicenseMachineCodeToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy log to clipboard.
        /// </summary>
        public static string CopyLogToClipboard {
            get {
                return ResourceManager.GetString("CopyLogToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Machine Code To Clipboard.
        /// </summary>
        public static string CopyMachineCodeToClipboard {
            get {
                return ResourceManager.GetString("CopyMachineCodeToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy of dependency was unsuccessful copy cancelled.
        /// </summary>
        public static string CopyOfDependencyWasUnsuccessfulCopyCancelled {
            get {
                return ResourceManager.GetString("CopyOfDependencyWasUnsuccessfulCopyCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy the message to clipboard.
        /// </summary>
        public static string CopyTheMessageToClipboard {
            get {
                return ResourceManager.GetString("CopyTheMessageToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core.
        /// </summary>
        public static string Core {
            get {
                return ResourceManager.GetString("Core", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core Database Server Name.
        /// </summary>
        public static string CoreDatabaseServerName {
            get {
                return ResourceManager.GetString("CoreDatabaseServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core system configuration.
        /// </summary>
        public static string CoreSystemConfiguration {
            get {
                return ResourceManager.GetString("CoreSystemConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correct access to local and network file systems..
        /// </summary>
        public static string CorrectAccessToLocalAndNetworkFileSystems {
            get {
                return ResourceManager.GetString("CorrectAccessToLocalAndNetworkFileSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CosmosDB Connection String.
        /// </summary>
        public static string CosmosDBConnectionString {
            get {
                return ResourceManager.GetString("CosmosDBConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CosmosDB Database ID.
        /// </summary>
        public static string CosmosDBDatabaseId {
            get {
                return ResourceManager.GetString("CosmosDBDatabaseId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couchbase Bucket Name.
        /// </summary>
        public static string CouchbaseBucketName {
            get {
                return ResourceManager.GetString("CouchbaseBucketName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couchbase Password.
        /// </summary>
        public static string CouchbasePassword {
            get {
                return ResourceManager.GetString("CouchbasePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schema.
        /// </summary>
        public static string CouchbaseSchema {
            get {
                return ResourceManager.GetString("CouchbaseSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couchbase Server.
        /// </summary>
        public static string CouchbaseServer {
            get {
                return ResourceManager.GetString("CouchbaseServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Couchbase Username.
        /// </summary>
        public static string CouchbaseUsername {
            get {
                return ResourceManager.GetString("CouchbaseUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count after deduplication and message allocation: {0}.
        /// </summary>
        public static string CountAfterDeduplicationAndMessageAllocationWithFormat {
            get {
                return ResourceManager.GetString("CountAfterDeduplicationAndMessageAllocationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count after deduplication: {0}.
        /// </summary>
        public static string CountAfterDeduplicationWithFormat {
            get {
                return ResourceManager.GetString("CountAfterDeduplicationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count-based message allocation: {0}.
        /// </summary>
        public static string CountBasedMessageAllocationWithFormat {
            get {
                return ResourceManager.GetString("CountBasedMessageAllocationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count before deduplication: {0}.
        /// </summary>
        public static string CountBeforeDeduplicationWithFormat {
            get {
                return ResourceManager.GetString("CountBeforeDeduplicationWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country.
        /// </summary>
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country visitor is in.
        /// </summary>
        public static string CountryVisitorIsIn {
            get {
                return ResourceManager.GetString("CountryVisitorIsIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CPU Usage (%).
        /// </summary>
        public static string CPUUsage {
            get {
                return ResourceManager.GetString("CPUUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create {0} folder(s) and copy {1} file(s) from {2} to {3}..
        /// </summary>
        public static string Create0FolderSAndCopy1FileSFrom2To3Format {
            get {
                return ResourceManager.GetString("Create0FolderSAndCopy1FileSFrom2To3Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create {0} folder(s).
        /// </summary>
        public static string Create0FoldersFormat {
            get {
                return ResourceManager.GetString("Create0FoldersFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create {0} folder(s) in {1}..
        /// </summary>
        public static string Create0FolderSIn1Format {
            get {
                return ResourceManager.GetString("Create0FolderSIn1Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created.
        /// </summary>
        public static string Created {
            get {
                return ResourceManager.GetString("Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created date.
        /// </summary>
        public static string CreatedDate {
            get {
                return ResourceManager.GetString("CreatedDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created From:.
        /// </summary>
        public static string CreatedFromWithColon {
            get {
                return ResourceManager.GetString("CreatedFromWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Personalize Content Insert Attribute For Offer.
        /// </summary>
        public static string CreatedPersonalizeContentInsertAttributeForOffer {
            get {
                return ResourceManager.GetString("CreatedPersonalizeContentInsertAttributeForOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created XML For Attribute.
        /// </summary>
        public static string CreatedXMLForAttribute {
            get {
                return ResourceManager.GetString("CreatedXMLForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new cluster on the local machine.
        /// </summary>
        public static string CreateNewClusterOnTheLocalMachine {
            get {
                return ResourceManager.GetString("CreateNewClusterOnTheLocalMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new cluster.
        /// </summary>
        public static string CreateNewClusterTitle {
            get {
                return ResourceManager.GetString("CreateNewClusterTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new files and folders in the file system..
        /// </summary>
        public static string CreateNewFilesAndFoldersInTheFileSystem {
            get {
                return ResourceManager.GetString("CreateNewFilesAndFoldersInTheFileSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new web application in IIS.
        /// </summary>
        public static string CreateNewWebApplicationInIIS {
            get {
                return ResourceManager.GetString("CreateNewWebApplicationInIIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create user.
        /// </summary>
        public static string CreateUser {
            get {
                return ResourceManager.GetString("CreateUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create web application in IIS.
        /// </summary>
        public static string CreateWebApplicationInIIS {
            get {
                return ResourceManager.GetString("CreateWebApplicationInIIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating action export directory.
        /// </summary>
        public static string CreatingActionExportDirectory {
            get {
                return ResourceManager.GetString("CreatingActionExportDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Personalize Content Insert Attribute For Offer.
        /// </summary>
        public static string CreatingPersonalizeContentInsertAttributeForOffer {
            get {
                return ResourceManager.GetString("CreatingPersonalizeContentInsertAttributeForOffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating/Updating {0} database.
        /// </summary>
        public static string CreatingUpdating0Database {
            get {
                return ResourceManager.GetString("CreatingUpdating0Database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating XML For Attribute.
        /// </summary>
        public static string CreatingXMLForAttribute {
            get {
                return ResourceManager.GetString("CreatingXMLForAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credentials.
        /// </summary>
        public static string Credentials {
            get {
                return ResourceManager.GetString("Credentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosstab.
        /// </summary>
        public static string Crosstab {
            get {
                return ResourceManager.GetString("Crosstab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current activity count of {0} has not exceeded the maximum limit of {1}.
        /// </summary>
        public static string CurrentActivityCountOfHasNotExceededTheMaximumLimitOfwithFormat {
            get {
                return ResourceManager.GetString("CurrentActivityCountOfHasNotExceededTheMaximumLimitOfwithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Activity count of {0} has the maximum limit of {1}, the trigger will be deactivated..
        /// </summary>
        public static string CurrentActivityCountOfHasTheMaximumLimitOfTheTriggerWillBeDeactivatedWithFormat {
            get {
                return ResourceManager.GetString("CurrentActivityCountOfHasTheMaximumLimitOfTheTriggerWillBeDeactivatedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current channel is initializing to upload images.
        /// </summary>
        public static string CurrentChannelIsInitializingToUploadImages {
            get {
                return ResourceManager.GetString("CurrentChannelIsInitializingToUploadImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current date time.
        /// </summary>
        public static string CurrentDateTime {
            get {
                return ResourceManager.GetString("CurrentDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently in maintenance mode. Click here to see options available..
        /// </summary>
        public static string CurrentlyInMaintenanceModeClickHereForOptions {
            get {
                return ResourceManager.GetString("CurrentlyInMaintenanceModeClickHereForOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom plugin name.
        /// </summary>
        public static string CustomPluginName {
            get {
                return ResourceManager.GetString("CustomPluginName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database &apos;{0}&apos; already exists. This database will be dropped during the installation..
        /// </summary>
        public static string Database0AlreadyExistsThisDatabaseWillBeDroppedDuringTheInstallationFormat {
            get {
                return ResourceManager.GetString("Database0AlreadyExistsThisDatabaseWillBeDroppedDuringTheInstallationFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database access error.
        /// </summary>
        public static string DatabaseAccessError {
            get {
                return ResourceManager.GetString("DatabaseAccessError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database cache provider is missing a value for Database ID that was not empty: {0}.
        /// </summary>
        public static string DatabaseCacheProviderIsMissingAValueForDatabaseID {
            get {
                return ResourceManager.GetString("DatabaseCacheProviderIsMissingAValueForDatabaseID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database deadlock.
        /// </summary>
        public static string DatabaseDeadlock {
            get {
                return ResourceManager.GetString("DatabaseDeadlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database engine cannot obtain a lock.
        /// </summary>
        public static string DatabaseEngineCannotObtainALock {
            get {
                return ResourceManager.GetString("DatabaseEngineCannotObtainALock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database field.
        /// </summary>
        public static string DatabaseField {
            get {
                return ResourceManager.GetString("DatabaseField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database ID of the Datawarehouse.
        /// </summary>
        public static string DatabaseIDOfTheDatawarehouse {
            get {
                return ResourceManager.GetString("DatabaseIDOfTheDatawarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database ID:.
        /// </summary>
        public static string DatabaseIDWithColon {
            get {
                return ResourceManager.GetString("DatabaseIDWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database login failed.
        /// </summary>
        public static string DatabaseLoginFailed {
            get {
                return ResourceManager.GetString("DatabaseLoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Mode.
        /// </summary>
        public static string DatabaseMode {
            get {
                return ResourceManager.GetString("DatabaseMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Mode:.
        /// </summary>
        public static string DatabaseModeWithColon {
            get {
                return ResourceManager.GetString("DatabaseModeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Name.
        /// </summary>
        public static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Name Suffix:.
        /// </summary>
        public static string DatabaseNameSuffixWithColon {
            get {
                return ResourceManager.GetString("DatabaseNameSuffixWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Name:.
        /// </summary>
        public static string DatabaseNameWithColon {
            get {
                return ResourceManager.GetString("DatabaseNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database not found.
        /// </summary>
        public static string DatabaseNotFound {
            get {
                return ResourceManager.GetString("DatabaseNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database objects could not be initialized on web server node..
        /// </summary>
        public static string DatabaseObjectsCouldNotBeInitializedOnWebServerNode {
            get {
                return ResourceManager.GetString("DatabaseObjectsCouldNotBeInitializedOnWebServerNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Provider:.
        /// </summary>
        public static string DatabaseProviderWithColon {
            get {
                return ResourceManager.GetString("DatabaseProviderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Databases.
        /// </summary>
        public static string Databases {
            get {
                return ResourceManager.GetString("Databases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Schema:.
        /// </summary>
        public static string DatabaseSchemaWithColon {
            get {
                return ResourceManager.GetString("DatabaseSchemaWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Server.
        /// </summary>
        public static string DatabaseServer {
            get {
                return ResourceManager.GetString("DatabaseServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database server not found.
        /// </summary>
        public static string DatabaseServerNotFound {
            get {
                return ResourceManager.GetString("DatabaseServerNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Suffix.
        /// </summary>
        public static string DatabaseSuffix {
            get {
                return ResourceManager.GetString("DatabaseSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Suffix:.
        /// </summary>
        public static string DatabaseSuffixWithColon {
            get {
                return ResourceManager.GetString("DatabaseSuffixWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Type.
        /// </summary>
        public static string DatabaseType {
            get {
                return ResourceManager.GetString("DatabaseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Type:.
        /// </summary>
        public static string DatabaseTypeWithColon {
            get {
                return ResourceManager.GetString("DatabaseTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database unable to authenticate based on domain.
        /// </summary>
        public static string DatabaseUnableToAuthenticateBasedOnDomain {
            get {
                return ResourceManager.GetString("DatabaseUnableToAuthenticateBasedOnDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data export using selection rule.
        /// </summary>
        public static string DataExportUsingSelectionRule {
            get {
                return ResourceManager.GetString("DataExportUsingSelectionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dataflow activity not re-initialized due to pause/stop request.
        /// </summary>
        public static string DataflowActivityNotReInitializedDueToPauseStopRequest {
            get {
                return ResourceManager.GetString("DataflowActivityNotReInitializedDueToPauseStopRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dataflow//s outputs have changed between recurrences. Output &apos;{0}&apos; was not present in the previous run..
        /// </summary>
        public static string DataflowSOutputsHaveChangedBetweenRecurrencesOutputWasNotPresentInThePreviousRunWithFormat {
            get {
                return ResourceManager.GetString("DataflowSOutputsHaveChangedBetweenRecurrencesOutputWasNotPresentInThePreviousRunWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Intake House Keeper.
        /// </summary>
        public static string DataImportHouseKeeper {
            get {
                return ResourceManager.GetString("DataImportHouseKeeper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Intake House Keeper backs up, imports and deletes inbound Data Intake files.
        /// </summary>
        public static string DataImportHouseKeeperDescription {
            get {
                return ResourceManager.GetString("DataImportHouseKeeperDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Intake validation failure.
        /// </summary>
        public static string DataIntakeValidationFailure {
            get {
                return ResourceManager.GetString("DataIntakeValidationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data project execution.
        /// </summary>
        public static string DataProjectExecution {
            get {
                return ResourceManager.GetString("DataProjectExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data project load failed, see server error log for more details.
        /// </summary>
        public static string DataProjectLoadFailedSeeServerErrorLogForMoreDetails {
            get {
                return ResourceManager.GetString("DataProjectLoadFailedSeeServerErrorLogForMoreDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data project load status.
        /// </summary>
        public static string DataProjectLoadStatus {
            get {
                return ResourceManager.GetString("DataProjectLoadStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data project log: {0}.
        /// </summary>
        public static string DataProjectLogWithFormat {
            get {
                return ResourceManager.GetString("DataProjectLogWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Projects are scheduled to expire in {0} day(s). Please modify the clean-up settings to prevent this or make a backup copy..
        /// </summary>
        public static string DataProjectsAreScheduledToExpire {
            get {
                return ResourceManager.GetString("DataProjectsAreScheduledToExpire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Projects are scheduled to expire in next {0} day(s). Please modify the clean-up settings to prevent this or make a backup copy..
        /// </summary>
        public static string DataProjectsAreScheduledToExpire2 {
            get {
                return ResourceManager.GetString("DataProjectsAreScheduledToExpire2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source name (DSN).
        /// </summary>
        public static string DataSourceNameDSN {
            get {
                return ResourceManager.GetString("DataSourceNameDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Type.
        /// </summary>
        public static string DataTypeTitle {
            get {
                return ResourceManager.GetString("DataTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected data warehouse connection is no longer valid because material changes have been made to both the current data warehouse and connection..
        /// </summary>
        public static string DataWarehouseConnectionInvalid {
            get {
                return ResourceManager.GetString("DataWarehouseConnectionInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Warehouse Database Provider.
        /// </summary>
        public static string DataWarehouseDatabaseProvider {
            get {
                return ResourceManager.GetString("DataWarehouseDatabaseProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Warehouse Database:.
        /// </summary>
        public static string DataWarehouseDatabaseWithColon {
            get {
                return ResourceManager.GetString("DataWarehouseDatabaseWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Warehouse Key Name.
        /// </summary>
        public static string DataWarehouseKeyNameTitle {
            get {
                return ResourceManager.GetString("DataWarehouseKeyNameTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Warehouse Platform:.
        /// </summary>
        public static string DataWarehousePlatformWithColon {
            get {
                return ResourceManager.GetString("DataWarehousePlatformWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Warehouse Schema.
        /// </summary>
        public static string DataWarehouseSchema {
            get {
                return ResourceManager.GetString("DataWarehouseSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Essential: Data Warehouse connectivity failure.
        /// </summary>
        public static string DataWarehouseTestFailed {
            get {
                return ResourceManager.GetString("DataWarehouseTestFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data will be imported in batch sizes of {0:n0} records..
        /// </summary>
        public static string DataWillBeImportedInBatchSizesOfRecordsWithFormat {
            get {
                return ResourceManager.GetString("DataWillBeImportedInBatchSizesOfRecordsWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day of the month.
        /// </summary>
        public static string DayOfTheMonth {
            get {
                return ResourceManager.GetString("DayOfTheMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day of the week.
        /// </summary>
        public static string DayOfTheWeek {
            get {
                return ResourceManager.GetString("DayOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Period.
        /// </summary>
        public static string DayPeriod {
            get {
                return ResourceManager.GetString("DayPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days to persist:.
        /// </summary>
        public static string DaysToPersistWithColon {
            get {
                return ResourceManager.GetString("DaysToPersistWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deadlock.
        /// </summary>
        public static string Deadlock {
            get {
                return ResourceManager.GetString("Deadlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to December.
        /// </summary>
        public static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decision based on a scorecard result.
        /// </summary>
        public static string DecisionBasedOnAScorecardResult {
            get {
                return ResourceManager.GetString("DecisionBasedOnAScorecardResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deduplicating on contact key.
        /// </summary>
        public static string DeduplicatingOnContactKey {
            get {
                return ResourceManager.GetString("DeduplicatingOnContactKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Automated Machine Learning Connector.
        /// </summary>
        public static string DefaultAutomatedMachineLearningConnector {
            get {
                return ResourceManager.GetString("DefaultAutomatedMachineLearningConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Cache Provider:.
        /// </summary>
        public static string DefaultCacheProviderWithColon {
            get {
                return ResourceManager.GetString("DefaultCacheProviderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default content location has been configured as {0} file system details.
        /// </summary>
        public static string DefaultContentLocationHasBeenConfigured {
            get {
                return ResourceManager.GetString("DefaultContentLocationHasBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Queue system.
        /// </summary>
        public static string DefaultMSMQWebQueueProvider {
            get {
                return ResourceManager.GetString("DefaultMSMQWebQueueProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Response (Optional):.
        /// </summary>
        public static string DefaultResponseOptionalWithColon {
            get {
                return ResourceManager.GetString("DefaultResponseOptionalWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default value.
        /// </summary>
        public static string DefaultValue {
            get {
                return ResourceManager.GetString("DefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the time in minutes after which a visitor&apos;s visiting a previously visited web page will be deemed a new visit..
        /// </summary>
        public static string DefinesTheTimeInMinutesAfterWhichAVisitorSVisitingAPreviouslyVisitedWebPageWillBeDeemedANewVisit {
            get {
                return ResourceManager.GetString("DefinesTheTimeInMinutesAfterWhichAVisitorSVisitingAPreviouslyVisitedWebPageWillBeDeemedANewVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the time in minutes after which visitor visiting a previously visited page will be deemed a new visit.
        /// </summary>
        public static string DefinesTheTimeInMinutesAfterWhichVisitorVisitingAPreviouslyVisitedPageWillBeDeemedNewVisit {
            get {
                return ResourceManager.GetString("DefinesTheTimeInMinutesAfterWhichVisitorVisitingAPreviouslyVisitedPageWillBeDeemedNewVisit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines whether to persist submitted web form data in visitor&apos;s profile..
        /// </summary>
        public static string DefinesWhetherToPersistSubmittedWebFormDataInVisitorSProfile {
            get {
                return ResourceManager.GetString("DefinesWhetherToPersistSubmittedWebFormDataInVisitorSProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete {0} file(s).
        /// </summary>
        public static string Delete0FileFormat {
            get {
                return ResourceManager.GetString("Delete0FileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete a web application from IIS.
        /// </summary>
        public static string DeleteAWebApplicationFromIIS {
            get {
                return ResourceManager.GetString("DeleteAWebApplicationFromIIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete files from.
        /// </summary>
        public static string DeleteFilesFrom {
            get {
                return ResourceManager.GetString("DeleteFilesFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete items from &apos;{0}&apos;.
        /// </summary>
        public static string DeleteItemsFrom0Format {
            get {
                return ResourceManager.GetString("DeleteItemsFrom0Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected queue providers.
        /// </summary>
        public static string DeleteSelectedQueueProviders {
            get {
                return ResourceManager.GetString("DeleteSelectedQueueProviders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected realtime profiles.
        /// </summary>
        public static string DeleteSelectedRealtimeProfiles {
            get {
                return ResourceManager.GetString("DeleteSelectedRealtimeProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected system message?.
        /// </summary>
        public static string DeleteSelectedSystemMessage {
            get {
                return ResourceManager.GetString("DeleteSelectedSystemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete system message.
        /// </summary>
        public static string DeleteSystemMessage {
            get {
                return ResourceManager.GetString("DeleteSystemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete web application from IIS.
        /// </summary>
        public static string DeleteWebApplicationFromIIS {
            get {
                return ResourceManager.GetString("DeleteWebApplicationFromIIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery method.
        /// </summary>
        public static string DeliveryMethod {
            get {
                return ResourceManager.GetString("DeliveryMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery method by which offer received by a website visitor was fulfilled.
        /// </summary>
        public static string DeliveryMethodByWhichOfferReceivedByAWebsiteVisitorWasFulfilled {
            get {
                return ResourceManager.GetString("DeliveryMethodByWhichOfferReceivedByAWebsiteVisitorWasFulfilled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dependent file &apos;{0}&apos; not found, installation success cannot continue.
        /// </summary>
        public static string DependentFileNotFoundWith2Args {
            get {
                return ResourceManager.GetString("DependentFileNotFoundWith2Args", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dependent file {0} not found.
        /// </summary>
        public static string DependentFileNotFoundWithFormat {
            get {
                return ResourceManager.GetString("DependentFileNotFoundWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment files folder:.
        /// </summary>
        public static string DeploymentFilesFolderWithColon {
            get {
                return ResourceManager.GetString("DeploymentFilesFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment file share name:.
        /// </summary>
        public static string DeploymentFileShareNameWithColon {
            get {
                return ResourceManager.GetString("DeploymentFileShareNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment file share path:.
        /// </summary>
        public static string DeploymentFileSharePathWithColon {
            get {
                return ResourceManager.GetString("DeploymentFileSharePathWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployment file:.
        /// </summary>
        public static string DeploymentFileWithColon {
            get {
                return ResourceManager.GetString("DeploymentFileWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description:.
        /// </summary>
        public static string DescriptionWithColon {
            get {
                return ResourceManager.GetString("DescriptionWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination folder:.
        /// </summary>
        public static string DestinationFolderWithColon {
            get {
                return ResourceManager.GetString("DestinationFolderWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected node information.
        /// </summary>
        public static string DetectedNodeInformation {
            get {
                return ResourceManager.GetString("DetectedNodeInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if any required third party tools are installed.
        /// </summary>
        public static string DetermineIfAnyRequiredThirdPartyToolsAreInstalled {
            get {
                return ResourceManager.GetString("DetermineIfAnyRequiredThirdPartyToolsAreInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if different versions of NET framework are installed.
        /// </summary>
        public static string DetermineIfDifferentVersionsOfNETFrameworkAreInstalled {
            get {
                return ResourceManager.GetString("DetermineIfDifferentVersionsOfNETFrameworkAreInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if Microsoft Message Queuing is correctly installed.
        /// </summary>
        public static string DetermineIfMicrosoftMessageQueuingIsCorrectlyInstalled {
            get {
                return ResourceManager.GetString("DetermineIfMicrosoftMessageQueuingIsCorrectlyInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if NET is installed.
        /// </summary>
        public static string DetermineIfNETIsInstalled {
            get {
                return ResourceManager.GetString("DetermineIfNETIsInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if port {0} is available on this machine.
        /// </summary>
        public static string DetermineIfPort0IsAvailableOnThisMachine {
            get {
                return ResourceManager.GetString("DetermineIfPort0IsAvailableOnThisMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if the correct version of NET is installed.
        /// </summary>
        public static string DetermineIfTheCorrectVersionOfNETIsInstalled {
            get {
                return ResourceManager.GetString("DetermineIfTheCorrectVersionOfNETIsInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if the port is available on this machine.
        /// </summary>
        public static string DetermineIfThePortIsAvailableOnThisMachine {
            get {
                return ResourceManager.GetString("DetermineIfThePortIsAvailableOnThisMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine if WCF service is accessible.
        /// </summary>
        public static string DetermineIfWCFServiceIsAccessible {
            get {
                return ResourceManager.GetString("DetermineIfWCFServiceIsAccessible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine that the server roles are in the correct install state.
        /// </summary>
        public static string DetermineThatTheServerRolesAreInTheCorrectInstallState {
            get {
                return ResourceManager.GetString("DetermineThatTheServerRolesAreInTheCorrectInstallState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disallow as master node.
        /// </summary>
        public static string DisallowAsMasterNode {
            get {
                return ResourceManager.GetString("DisallowAsMasterNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disallow as master node:.
        /// </summary>
        public static string DisallowAsMasterNodeWithColon {
            get {
                return ResourceManager.GetString("DisallowAsMasterNodeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disallow this node from being a master node.
        /// </summary>
        public static string DisallowThisNodeFromBeingAMasterNode {
            get {
                return ResourceManager.GetString("DisallowThisNodeFromBeingAMasterNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard changes.
        /// </summary>
        public static string DiscardChanges {
            get {
                return ResourceManager.GetString("DiscardChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard client user&apos;s changes.
        /// </summary>
        public static string DiscardClientsUsersChanges {
            get {
                return ResourceManager.GetString("DiscardClientsUsersChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard configuration changes.
        /// </summary>
        public static string DiscardConfigurationChanges {
            get {
                return ResourceManager.GetString("DiscardConfigurationChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard Queue Provider changes.
        /// </summary>
        public static string DiscardQueueProviderChanges {
            get {
                return ResourceManager.GetString("DiscardQueueProviderChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard realtime profiles changes.
        /// </summary>
        public static string DiscardRealtimeProfilesChanges {
            get {
                return ResourceManager.GetString("DiscardRealtimeProfilesChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Free Space (%).
        /// </summary>
        public static string DiskFreeSpace {
            get {
                return ResourceManager.GetString("DiskFreeSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Reads/sec.
        /// </summary>
        public static string DiskReadsSec {
            get {
                return ResourceManager.GetString("DiskReadsSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Writes/sec.
        /// </summary>
        public static string DiskWritesSec {
            get {
                return ResourceManager.GetString("DiskWritesSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Name:.
        /// </summary>
        public static string DisplayNameWithColon {
            get {
                return ResourceManager.GetString("DisplayNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS Identity:.
        /// </summary>
        public static string DNSIdentityWithColon {
            get {
                return ResourceManager.GetString("DNSIdentityWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Audience Definition &apos;{0}&apos; is no longer available.
        /// </summary>
        public static string DocumentAudienceDefinition0IsNoLongerAvailableWithFormat {
            get {
                return ResourceManager.GetString("DocumentAudienceDefinition0IsNoLongerAvailableWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document filter block.
        /// </summary>
        public static string DocumentFilterBlock {
            get {
                return ResourceManager.GetString("DocumentFilterBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done checking / creating table.
        /// </summary>
        public static string DoneCheckingCreatingTable {
            get {
                return ResourceManager.GetString("DoneCheckingCreatingTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download the file from the FTP location.
        /// </summary>
        public static string DownloadTheFileFromTheFTPLocation {
            get {
                return ResourceManager.GetString("DownloadTheFileFromTheFTPLocation", resourceCulture);
            }
        }
    }
}
