namespace PelneRex.Shared.Globalization {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to SSL:.
        /// </summary>
        public static string SslWithColon {
            get {
                return ResourceManager.GetString("SslWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Date.
        /// </summary>
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Date:.
        /// </summary>
        public static string StartDateWithColon {
            get {
                return ResourceManager.GetString("StartDateWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Download Of File.
        /// </summary>
        public static string StartDownloadOfFile {
            get {
                return ResourceManager.GetString("StartDownloadOfFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Started.
        /// </summary>
        public static string Started {
            get {
                return ResourceManager.GetString("Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Import.
        /// </summary>
        public static string StartImport {
            get {
                return ResourceManager.GetString("StartImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Importing Plugins From Selected Folder.
        /// </summary>
        public static string StartImportingPluginsFromSelectedFolder {
            get {
                return ResourceManager.GetString("StartImportingPluginsFromSelectedFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status:.
        /// </summary>
        public static string StatusWithColon {
            get {
                return ResourceManager.GetString("StatusWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppression block is missing a join between {0} and {1}.
        /// </summary>
        public static string SuppressionBlockIsMissingAJoinBetweenAndWithFormat {
            get {
                return ResourceManager.GetString("SuppressionBlockIsMissingAJoinBetweenAndWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suppression Tables Collections.
        /// </summary>
        public static string SuppressionTablesCollections {
            get {
                return ResourceManager.GetString("SuppressionTablesCollections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspend.
        /// </summary>
        public static string Suspend {
            get {
                return ResourceManager.GetString("Suspend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspend the selected execution service.
        /// </summary>
        public static string SuspendTheSelectedExecutionService {
            get {
                return ResourceManager.GetString("SuspendTheSelectedExecutionService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling this option populates the channel cache through API calls from the channel service provider to PelneRex Interaction.
        /// </summary>
        public static string SynchronizesResultsDataBetweenChannelServiceProviderAndPelneRexInteraction {
            get {
                return ResourceManager.GetString("SynchronizesResultsDataBetweenChannelServiceProviderAndPelneRexInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Administrator Details.
        /// </summary>
        public static string SystemAdministratorDetails {
            get {
                return ResourceManager.GetString("SystemAdministratorDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Administrators.
        /// </summary>
        public static string SystemAdministrators {
            get {
                return ResourceManager.GetString("SystemAdministrators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System-built dataflow.
        /// </summary>
        public static string SystemBuiltDataflow {
            get {
                return ResourceManager.GetString("SystemBuiltDataflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Config Page.
        /// </summary>
        public static string SystemConfigPage {
            get {
                return ResourceManager.GetString("SystemConfigPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health.
        /// </summary>
        public static string SystemHealth {
            get {
                return ResourceManager.GetString("SystemHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health - Attention Required.
        /// </summary>
        public static string SystemHealthAttentionRequired {
            get {
                return ResourceManager.GetString("SystemHealthAttentionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health - Attention Required -.
        /// </summary>
        public static string SystemHealthAttentionRequiredWithHypthen {
            get {
                return ResourceManager.GetString("SystemHealthAttentionRequiredWithHypthen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health Summary.
        /// </summary>
        public static string SystemHealthSummary {
            get {
                return ResourceManager.GetString("SystemHealthSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health - Warning.
        /// </summary>
        public static string SystemHealthWarning {
            get {
                return ResourceManager.GetString("SystemHealthWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Health - Warning -.
        /// </summary>
        public static string SystemHealthWarningWithHypthen {
            get {
                return ResourceManager.GetString("SystemHealthWarningWithHypthen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Log Housekeeper.
        /// </summary>
        public static string SystemLogHousekeeper {
            get {
                return ResourceManager.GetString("SystemLogHousekeeper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Maintenance Message.
        /// </summary>
        public static string SystemMaintenanceMessage {
            get {
                return ResourceManager.GetString("SystemMaintenanceMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Maintenance Message has been added.
        /// </summary>
        public static string SystemMaintenanceMessageHasBeenAdded {
            get {
                return ResourceManager.GetString("SystemMaintenanceMessageHasBeenAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Maintenance Message has been deleted.
        /// </summary>
        public static string SystemMaintenanceMessageHasBeenDeleted {
            get {
                return ResourceManager.GetString("SystemMaintenanceMessageHasBeenDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Maintenance Messages.
        /// </summary>
        public static string SystemMaintenanceMessages {
            get {
                return ResourceManager.GetString("SystemMaintenanceMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Messages.
        /// </summary>
        public static string SystemMessagesTitle {
            get {
                return ResourceManager.GetString("SystemMessagesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Google BigQuery database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingGoogleBigQueryDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingGoogleBigQueryDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Actian Vector (H) database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheActianVectorHDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheActianVectorHDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Amazon Athena database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheAmazonAthenaDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheAmazonAthenaDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the AWS Redshift database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheAWSRedshiftDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheAWSRedshiftDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Azure Database MySQL to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheAzureDatabaseMySQLToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheAzureDatabaseMySQLToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the DB2 database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheDB2DatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheDB2DatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Greenplum database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheGreenplumDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheGreenplumDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Hive database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheHiveDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheHiveDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the MariaDB database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheMariaDBDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheMariaDBDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the MySQL database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheMySQLDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheMySQLDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Netezza database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheNetezzaDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheNetezzaDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the PostgreSQL database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingThePostgreSQLDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingThePostgreSQLDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Salesforce database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheSalesforceDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheSalesforceDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Snowflake database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheSnowflakeDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheSnowflakeDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System ODBC Data Source Name (DSN) representing the Splice Machine database to use for all core operational tasks.
        /// </summary>
        public static string SystemODBCDSNRepresentingTheSpliceMachineDatabaseToUse {
            get {
                return ResourceManager.GetString("SystemODBCDSNRepresentingTheSpliceMachineDatabaseToUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table.
        /// </summary>
        public static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} does not exist in database.
        /// </summary>
        public static string Table0DoesNotExistInDatabaseFormat {
            get {
                return ResourceManager.GetString("Table0DoesNotExistInDatabaseFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table creation failed.
        /// </summary>
        public static string TableCreationFailed {
            get {
                return ResourceManager.GetString("TableCreationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table is missing column {0}.
        /// </summary>
        public static string TableIsMissingColumnWithFormat {
            get {
                return ResourceManager.GetString("TableIsMissingColumnWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Lookup Additional Fields.
        /// </summary>
        public static string TableLookupAdditionalFields {
            get {
                return ResourceManager.GetString("TableLookupAdditionalFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table Name:.
        /// </summary>
        public static string TableNameWithColon {
            get {
                return ResourceManager.GetString("TableNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Takes the cluster out of maintenance mode.
        /// </summary>
        public static string TakesTheClusterOutOfMaintenanceMode {
            get {
                return ResourceManager.GetString("TakesTheClusterOutOfMaintenanceMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted.
        /// </summary>
        public static string Targeted {
            get {
                return ResourceManager.GetString("Targeted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task.
        /// </summary>
        public static string Task {
            get {
                return ResourceManager.GetString("Task", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        public static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Additional Data Warehouse Connections.
        /// </summary>
        public static string TestAdditionalDataWarehouseConnections {
            get {
                return ResourceManager.GetString("TestAdditionalDataWarehouseConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Auxiliary Database Connection.
        /// </summary>
        public static string TestAuxDBConnection {
            get {
                return ResourceManager.GetString("TestAuxDBConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Connection.
        /// </summary>
        public static string TestConnection {
            get {
                return ResourceManager.GetString("TestConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Connectivity.
        /// </summary>
        public static string TestConnectivity {
            get {
                return ResourceManager.GetString("TestConnectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Database Connection.
        /// </summary>
        public static string TestDatabaseConnectionTitle {
            get {
                return ResourceManager.GetString("TestDatabaseConnectionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Failed.
        /// </summary>
        public static string TestFailed {
            get {
                return ResourceManager.GetString("TestFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing.
        /// </summary>
        public static string Testing {
            get {
                return ResourceManager.GetString("Testing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing channel availability (attempt {0})....
        /// </summary>
        public static string TestingChannelAvailabilityAttemptWithFormat {
            get {
                return ResourceManager.GetString("TestingChannelAvailabilityAttemptWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing the fulfillment selection queries....
        /// </summary>
        public static string TestingTheFulfillmentSelectionQueries {
            get {
                return ResourceManager.GetString("TestingTheFulfillmentSelectionQueries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Metaitems.
        /// </summary>
        public static string TestMetaitems {
            get {
                return ResourceManager.GetString("TestMetaitems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Operational Database Connections.
        /// </summary>
        public static string TestOpsConnections {
            get {
                return ResourceManager.GetString("TestOpsConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests credentials and service availability for each service shown.
        /// </summary>
        public static string TestsCredentialsAndServiceAvailability {
            get {
                return ResourceManager.GetString("TestsCredentialsAndServiceAvailability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Service.
        /// </summary>
        public static string TestService {
            get {
                return ResourceManager.GetString("TestService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tests third party credentials and service availbility for each mapped logon.
        /// </summary>
        public static string TestsThirdPartyCredentialsAndServiceAvailbility {
            get {
                return ResourceManager.GetString("TestsThirdPartyCredentialsAndServiceAvailbility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test the database connection.
        /// </summary>
        public static string TestTheDatabaseConnection {
            get {
                return ResourceManager.GetString("TestTheDatabaseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test the data warehouse connection.
        /// </summary>
        public static string TestTheDataWarehouseConnection {
            get {
                return ResourceManager.GetString("TestTheDataWarehouseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test the operational and auditing database connections.
        /// </summary>
        public static string TestTheOperationalAndAuditingDatabaseConnections {
            get {
                return ResourceManager.GetString("TestTheOperationalAndAuditingDatabaseConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Windows Services.
        /// </summary>
        public static string TestWindowsServices {
            get {
                return ResourceManager.GetString("TestWindowsServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The additional caches overlay cannot be closed until the following issues are resolved:.
        /// </summary>
        public static string TheAdditionalCachesOverlayCannotBeClosedUntilTheFollowingIssuesAreResolved {
            get {
                return ResourceManager.GetString("TheAdditionalCachesOverlayCannotBeClosedUntilTheFollowingIssuesAreResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The attribute {0} is of type {1} and is not supported yet within content.
        /// </summary>
        public static string TheAttribute0IsOfType1AndIsNotSupportedYetWithinContent {
            get {
                return ResourceManager.GetString("TheAttribute0IsOfType1AndIsNotSupportedYetWithinContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The auxiliary database connection tested OK.
        /// </summary>
        public static string TheAuxiliaryDatabaseConnectionTestedOK {
            get {
                return ResourceManager.GetString("TheAuxiliaryDatabaseConnectionTestedOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The clients and/or users are not valid due to the following:.
        /// </summary>
        public static string TheClientsAndOrUsersAreNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("TheClientsAndOrUsersAreNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The clients and/or users are not valid. Please review your changes and try again..
        /// </summary>
        public static string TheClientsAndOrUsersAreNotValidPleaseReviewYourChangesAndTryAgain {
            get {
                return ResourceManager.GetString("TheClientsAndOrUsersAreNotValidPleaseReviewYourChangesAndTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The cluster is currently in maintenance mode and users cannot login using the PelneRex Interaction client.
        /// </summary>
        public static string TheClusterIsCurrentlyInMaintenanceModeAndUsersCannotLoginUsingThePelneRexInteractionClient {
            get {
                return ResourceManager.GetString("TheClusterIsCurrentlyInMaintenanceModeAndUsersCannotLoginUsingThePelneRexInteractionClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration is incorrect, no package XML element found..
        /// </summary>
        public static string TheConfigurationIsIncorrectNoPackageXMLElementFound {
            get {
                return ResourceManager.GetString("TheConfigurationIsIncorrectNoPackageXMLElementFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The connection string has already been encrypted.
        /// </summary>
        public static string TheConnectionStringHasAlreadyBeenEncrypted {
            get {
                return ResourceManager.GetString("TheConnectionStringHasAlreadyBeenEncrypted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The core database upgrade has completed and now each cluster node will be upgraded.
        /// </summary>
        public static string TheCoreDatabaseUpgradeHasCompletedAndNowEachClusterNodeWillBeUpgraded {
            get {
                return ResourceManager.GetString("TheCoreDatabaseUpgradeHasCompletedAndNowEachClusterNodeWillBeUpgraded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The credentials being used to run the PelneRex Interaction windows and web services.
        /// </summary>
        public static string TheCredentialsBeingUsedToRunThePelneRexInteractionWindowsAndWebServices {
            get {
                return ResourceManager.GetString("TheCredentialsBeingUsedToRunThePelneRexInteractionWindowsAndWebServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current auxiliary databases are not valid.
        /// </summary>
        public static string TheCurrentAuxiliaryDatabasesAreNotValid {
            get {
                return ResourceManager.GetString("TheCurrentAuxiliaryDatabasesAreNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current auxiliary databases are not valid due to the following:.
        /// </summary>
        public static string TheCurrentAuxiliaryDatabasesAreNotValidDueToTheFollowing {
            get {
                return ResourceManager.GetString("TheCurrentAuxiliaryDatabasesAreNotValidDueToTheFollowing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current date.
        /// </summary>
        public static string TheCurrentDate {
            get {
                return ResourceManager.GetString("TheCurrentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current log has been exported to {0}.
        /// </summary>
        public static string TheCurrentLogHasBeenExportedTo0 {
            get {
                return ResourceManager.GetString("TheCurrentLogHasBeenExportedTo0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current profile needs to be saved prior to exporting..
        /// </summary>
        public static string TheCurrentProfileNeedsToBeSavedPriorToExporting {
            get {
                return ResourceManager.GetString("TheCurrentProfileNeedsToBeSavedPriorToExporting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The data warehouse connection tested OK.
        /// </summary>
        public static string TheDataWarehouseConnectionTestedOK {
            get {
                return ResourceManager.GetString("TheDataWarehouseConnectionTestedOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The day of the month.
        /// </summary>
        public static string TheDayOfTheMonth {
            get {
                return ResourceManager.GetString("TheDayOfTheMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The day of the week.
        /// </summary>
        public static string TheDayOfTheWeek {
            get {
                return ResourceManager.GetString("TheDayOfTheWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The deployment share does not exist on this machine and cannot be uninstalled from here.
        /// </summary>
        public static string TheDeploymentShareDoesNotExistOnThisMachineAndCannotBeUninstalledFromHere {
            get {
                return ResourceManager.GetString("TheDeploymentShareDoesNotExistOnThisMachineAndCannotBeUninstalledFromHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file type.
        /// </summary>
        public static string TheFileType {
            get {
                return ResourceManager.GetString("TheFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following file has been uploaded via FTP from PelneRex Interaction.
        /// </summary>
        public static string TheFollowingFileHasBeenUploadedViaFTPFromPelneRexInteraction {
            get {
                return ResourceManager.GetString("TheFollowingFileHasBeenUploadedViaFTPFromPelneRexInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The installation has completed successfully.
        /// </summary>
        public static string TheInstallationHasCompletedSuccessfully {
            get {
                return ResourceManager.GetString("TheInstallationHasCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The installation is currently running.
        /// </summary>
        public static string TheInstallationIsCurrentlyRunning {
            get {
                return ResourceManager.GetString("TheInstallationIsCurrentlyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The last upgrade failed with the following error information:.
        /// </summary>
        public static string TheLastUpgradeFailedWithTheFollowingErrorInformationWithColon {
            get {
                return ResourceManager.GetString("TheLastUpgradeFailedWithTheFollowingErrorInformationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of time in days for which web events data will be persisted in a visitor&apos;s profile.
        /// </summary>
        public static string TheLengthOfTimeInDaysForWhichWebEventsDataWillBePersistedInAVisitorSProfile {
            get {
                return ResourceManager.GetString("TheLengthOfTimeInDaysForWhichWebEventsDataWillBePersistedInAVisitorSProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The length of time in minutes for which selection rule results will be cached and reused for a web visitor.
        /// </summary>
        public static string TheLengthOfTimeInMinutesForWhichSelectionRuleResultsWillBeCachedAndReusedForAWebVisitor {
            get {
                return ResourceManager.GetString("TheLengthOfTimeInMinutesForWhichSelectionRuleResultsWillBeCachedAndReusedForAWebVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license machine code for the local machine.
        /// </summary>
        public static string TheLicenseMachineCodeForTheLocalMachine {
            get {
                return ResourceManager.GetString("TheLicenseMachineCodeForTheLocalMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The machine code for the local machine used for licenses.
        /// </summary>
        public static string TheMachineCodeForTheLocalMachineUsedForLicenses {
            get {
                return ResourceManager.GetString("TheMachineCodeForTheLocalMachineUsedForLicenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The mapping of querystring parameters to cached attribute list lookups.
        /// </summary>
        public static string TheMappingOfQuerystringParametersToCachedAttributeListLookups {
            get {
                return ResourceManager.GetString("TheMappingOfQuerystringParametersToCachedAttributeListLookups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memory cache service provider type.
        /// </summary>
        public static string TheMemoryCacheServiceProviderType {
            get {
                return ResourceManager.GetString("TheMemoryCacheServiceProviderType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The month of the year.
        /// </summary>
        public static string TheMonthOfTheYear {
            get {
                return ResourceManager.GetString("TheMonthOfTheYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The nodes are currently upgrading and the server is currently not available.
        /// </summary>
        public static string TheNodesAreCurrentlyUpgradingAndTheServerIsCurrentlyNotAvailable {
            get {
                return ResourceManager.GetString("TheNodesAreCurrentlyUpgradingAndTheServerIsCurrentlyNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of days after which entries in a visitor&apos;s message history will expire..
        /// </summary>
        public static string TheNumberOfDaysAfterWhichEntriesInAVisitorSMessageHistoryWillExpire {
            get {
                return ResourceManager.GetString("TheNumberOfDaysAfterWhichEntriesInAVisitorSMessageHistoryWillExpire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of minutes between message history cache refreshes. It defaults to 0, meaning that message history is not cached. If set to a value greater than 1, message history is cached..
        /// </summary>
        public static string TheNumberOfMinutesBetweenMessageHistoryCacheRefreshesItDefaultsTo0MeaningThatMessageHistoryIsNotCachedIfSetToAValueGreaterThan1MessageHistoryIsCached {
            get {
                return ResourceManager.GetString("TheNumberOfMinutesBetweenMessageHistoryCacheRefreshesItDefaultsTo0MeaningThatMessageHistoryIsNotCachedIfSetToAValueGreaterThan1MessageHistoryIsCached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operational databases connections tested OK.
        /// </summary>
        public static string TheOperationalDatabasesConnectionsTestedOK {
            get {
                return ResourceManager.GetString("TheOperationalDatabasesConnectionsTestedOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password to use when connecting to the database.
        /// </summary>
        public static string ThePasswordToUseWhenConnectingToTheDatabase {
            get {
                return ResourceManager.GetString("ThePasswordToUseWhenConnectingToTheDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path of the queue to process visitor profile data..
        /// </summary>
        public static string ThePathOfTheQueueToProcessVisitorProfileData {
            get {
                return ResourceManager.GetString("ThePathOfTheQueueToProcessVisitorProfileData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path of the recommendations queue used by any product recommendation endpoints.
        /// </summary>
        public static string ThePathOfTheRecommendationsQueueUsedByAnyProductRecommendationEndpoints {
            get {
                return ResourceManager.GetString("ThePathOfTheRecommendationsQueueUsedByAnyProductRecommendationEndpoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the path of the web events queue.
        /// </summary>
        public static string ThePathOfTheWebEventsQueue {
            get {
                return ResourceManager.GetString("ThePathOfTheWebEventsQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path of the web form submission queue.
        /// </summary>
        public static string ThePathOfTheWebFormSubmissionQueue {
            get {
                return ResourceManager.GetString("ThePathOfTheWebFormSubmissionQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The principal key to be used to identify known visitors&apos; profiles..
        /// </summary>
        public static string ThePrincipalKeyToBeUsedToIdentifyKnownVisitorsProfiles {
            get {
                return ResourceManager.GetString("ThePrincipalKeyToBeUsedToIdentifyKnownVisitorsProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no execution services active.
        /// </summary>
        public static string ThereAreNoExecutionServicesActive {
            get {
                return ResourceManager.GetString("ThereAreNoExecutionServicesActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no execution services active on online Windows service nodes.
        /// </summary>
        public static string ThereAreNoExecutionServicesActiveOnOnlineWindowsServiceNodes {
            get {
                return ResourceManager.GetString("ThereAreNoExecutionServicesActiveOnOnlineWindowsServiceNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no messages available..
        /// </summary>
        public static string ThereAreNoMessagesAvailable {
            get {
                return ResourceManager.GetString("ThereAreNoMessagesAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no messages shown in the log to export.
        /// </summary>
        public static string ThereAreNoMessagesShownInTheLogToExport {
            get {
                return ResourceManager.GetString("ThereAreNoMessagesShownInTheLogToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no online/offline nodes in the cluster that can install the client.
        /// </summary>
        public static string ThereAreNoOnlineOfflineNodesInTheClusterThatCanInstallTheClient {
            get {
                return ResourceManager.GetString("ThereAreNoOnlineOfflineNodesInTheClusterThatCanInstallTheClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are one or more validation issues with the upgrade configuration.
        /// </summary>
        public static string ThereAreOneOrMoreValidationIssuesWithTheUpgradeConfiguration {
            get {
                return ResourceManager.GetString("ThereAreOneOrMoreValidationIssuesWithTheUpgradeConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The recommendation lookup overlay cannot be closed until the following issues are resolved:.
        /// </summary>
        public static string TheRecommendationLookupOverlayCannotBeClosedUntilTheFollowingIssuesAreResolved {
            get {
                return ResourceManager.GetString("TheRecommendationLookupOverlayCannotBeClosedUntilTheFollowingIssuesAreResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an issue exporting the profile:.
        /// </summary>
        public static string ThereWasAnIssueExportingTheProfile {
            get {
                return ResourceManager.GetString("ThereWasAnIssueExportingTheProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The NORTALIA client from which to source queue provider information.
        /// </summary>
        public static string TheNORTALIAClientFromWhichToSourceQueueProviderInformation {
            get {
                return ResourceManager.GetString("TheNORTALIAClientFromWhichToSourceQueueProviderInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The NORTALIA tenant from which to source queue provider information.
        /// </summary>
        public static string TheNORTALIATenantFromWhichToSourceQueueProviderInformation {
            get {
                return ResourceManager.GetString("TheNORTALIATenantFromWhichToSourceQueueProviderInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The script folder cannot be found {0}.
        /// </summary>
        public static string TheScriptFolderCannotBeFound0Format {
            get {
                return ResourceManager.GetString("TheScriptFolderCannotBeFound0Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The server deployment workbench is running from a UNC path. Please note that if the network connection is lost during usage, the application may not work correctly..
        /// </summary>
        public static string TheServerDeploymentWorkbenchIsRunningFromAUNCPathPleaseNoteThatIfTheNetworkConnectionIsLostDuringUsageTheApplicationMayNotWorkCorrectly {
            get {
                return ResourceManager.GetString("TheServerDeploymentWorkbenchIsRunningFromAUNCPathPleaseNoteThatIfTheNetworkConnectionIsLostDuringUsageTheApplicationMayNotWorkCorrectly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time in milliseconds after which NORTALIA Realtime will timeout when attempting to load data from the data warehouse into the realtime cache. A value of 0 indicates no timeout..
        /// </summary>
        public static string TheTimeInMillisecondsAfterWhichNORTALIARealtimeWillTimeOutWhenAttemptingToLoadDataFromTheDataWarehouseIntoTheRealtimeCacheAValueOf0IndicatesNoTimeout {
            get {
                return ResourceManager.GetString("TheTimeInMillisecondsAfterWhichNORTALIARealtimeWillTimeOutWhenAttemptingToLoadDataFromTheDataWarehouseIntoTheRealtimeCacheAValueOf0IndicatesNoTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The time of day.
        /// </summary>
        public static string TheTimeOfDay {
            get {
                return ResourceManager.GetString("TheTimeOfDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of database server on which the cluster database is to be created.
        /// </summary>
        public static string TheTypeOfDatabaseServerOnWhichTheClusterDatabaseIsToBeCreated {
            get {
                return ResourceManager.GetString("TheTypeOfDatabaseServerOnWhichTheClusterDatabaseIsToBeCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The uninstallation has completed successfully.
        /// </summary>
        public static string TheUninstallationHasCompletedSuccessfully {
            get {
                return ResourceManager.GetString("TheUninstallationHasCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The uninstallation is currently running.
        /// </summary>
        public static string TheUninstallationIsCurrentlyRunning {
            get {
                return ResourceManager.GetString("TheUninstallationIsCurrentlyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The uninstall has completed successfully.
        /// </summary>
        public static string TheUninstallHasCompletedSuccessfully {
            get {
                return ResourceManager.GetString("TheUninstallHasCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The uninstall is currently running.
        /// </summary>
        public static string TheUninstallIsCurrentlyRunning {
            get {
                return ResourceManager.GetString("TheUninstallIsCurrentlyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The upgrade has completed successfully. To upgrade another instance on this server, please restart the server deployment workbench..
        /// </summary>
        public static string TheUpgradeHasCompletedSuccessfullyToUpgradeAnotherInstanceOnThisServerPleaseRestartTheServerDeploymentWorkbench {
            get {
                return ResourceManager.GetString("TheUpgradeHasCompletedSuccessfullyToUpgradeAnotherInstanceOnThisServerPleaseRestartTheS" +
                        "erverDeploymentWorkbench", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The upgrade is currently running.
        /// </summary>
        public static string TheUpgradeIsCurrentlyRunning {
            get {
                return ResourceManager.GetString("TheUpgradeIsCurrentlyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The username to use when connecting to the database.
        /// </summary>
        public static string TheUsernameToUseWhenConnectingToTheDatabase {
            get {
                return ResourceManager.GetString("TheUsernameToUseWhenConnectingToTheDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The validation has completed successfully.
        /// </summary>
        public static string TheValidationHasCompletedSuccessfully {
            get {
                return ResourceManager.GetString("TheValidationHasCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The validation is currently running.
        /// </summary>
        public static string TheValidationIsCurrentlyRunning {
            get {
                return ResourceManager.GetString("TheValidationIsCurrentlyRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This client has been removed. Please select another client from the list to view details here..
        /// </summary>
        public static string ThisClientHasBeenRemovedPleaseSelectAnotherClientFromTheListToViewDetailsHere {
            get {
                return ResourceManager.GetString("ThisClientHasBeenRemovedPleaseSelectAnotherClientFromTheListToViewDetailsHere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This cluster core can be upgraded.
        /// </summary>
        public static string ThisClusterCoreCanBeUpgraded {
            get {
                return ResourceManager.GetString("ThisClusterCoreCanBeUpgraded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This value type cannot be edited.
        /// </summary>
        public static string ThisValueTypeCannotBeEdited {
            get {
                return ResourceManager.GetString("ThisValueTypeCannotBeEdited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threshold between page visits:.
        /// </summary>
        public static string ThresholdBetweenPageVisitsWithColon {
            get {
                return ResourceManager.GetString("ThresholdBetweenPageVisitsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        public static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tidying up....
        /// </summary>
        public static string TidyingUpWithFormat {
            get {
                return ResourceManager.GetString("TidyingUpWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time of day.
        /// </summary>
        public static string TimeOfDay {
            get {
                return ResourceManager.GetString("TimeOfDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout or server not responding.
        /// </summary>
        public static string TimeoutOrServerNotResponding {
            get {
                return ResourceManager.GetString("TimeoutOrServerNotResponding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timestamp.
        /// </summary>
        public static string Timestamp {
            get {
                return ResourceManager.GetString("Timestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To.
        /// </summary>
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many validation failures.
        /// </summary>
        public static string TooManyValidationFailures {
            get {
                return ResourceManager.GetString("TooManyValidationFailures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To put the cluster into maintenance mode, please enter a message that will be shown to users during maintenance, and click the button below..
        /// </summary>
        public static string ToPutTheClusterIntoMaintenanceModePleaseEnterAMessageThatWillBeShownToUsersDuringMaintenanceAndClickTheButtonBelow {
            get {
                return ResourceManager.GetString("ToPutTheClusterIntoMaintenanceModePleaseEnterAMessageThatWillBeShownToUsersDuringMainte" +
                        "nanceAndClickTheButtonBelow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To view detailed information about each property, hover over the property&apos;s label..
        /// </summary>
        public static string ToViewDetailedInformationAboutEachPropertyHoverOverThePropertySLabel {
            get {
                return ResourceManager.GetString("ToViewDetailedInformationAboutEachPropertyHoverOverThePropertySLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To:.
        /// </summary>
        public static string ToWithColon {
            get {
                return ResourceManager.GetString("ToWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Town/city/or administrative region of visitor.
        /// </summary>
        public static string TownCityOrAdministrativeRegionOfVisitor {
            get {
                return ResourceManager.GetString("TownCityOrAdministrativeRegionOfVisitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Troubleshooting Info.
        /// </summary>
        public static string TroubleshootingInfo {
            get {
                return ResourceManager.GetString("TroubleshootingInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        public static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off.
        /// </summary>
        public static string TurnOff {
            get {
                return ResourceManager.GetString("TurnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off dynamic validation.
        /// </summary>
        public static string TurnOffDynamicValidation {
            get {
                return ResourceManager.GetString("TurnOffDynamicValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on.
        /// </summary>
        public static string TurnOn {
            get {
                return ResourceManager.GetString("TurnOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on dynamic validation.
        /// </summary>
        public static string TurnOnDynamicValidation {
            get {
                return ResourceManager.GetString("TurnOnDynamicValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type:.
        /// </summary>
        public static string TypeWithColon {
            get {
                return ResourceManager.GetString("TypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to authenticate for the specified domain..
        /// </summary>
        public static string UnableToAuthenticateBasedOnDomain {
            get {
                return ResourceManager.GetString("UnableToAuthenticateBasedOnDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to continue as messages were not removed cleanly..
        /// </summary>
        public static string UnableToContinueAsMessagesWereNotRemovedCleanly {
            get {
                return ResourceManager.GetString("UnableToContinueAsMessagesWereNotRemovedCleanly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to deserialize file.
        /// </summary>
        public static string UnableToDeserializeFile {
            get {
                return ResourceManager.GetString("UnableToDeserializeFile", resourceCulture);
            }
        }
    }
}
