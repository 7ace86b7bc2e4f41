namespace PelneRex.Shared.Globalization {
    using System;
    
    
    public partial class Shared {
        
        /// <summary>
        ///   Looks up a localized string similar to Cache Provider.
        /// </summary>
        public static string CacheProvider {
            get {
                return ResourceManager.GetString("CacheProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache Provider Settings.
        /// </summary>
        public static string CacheProviderSettings {
            get {
                return ResourceManager.GetString("CacheProviderSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache Provider.
        /// </summary>
        public static string CacheProviderTitle {
            get {
                return ResourceManager.GetString("CacheProviderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache Settings.
        /// </summary>
        public static string CacheSettingsTitle {
            get {
                return ResourceManager.GetString("CacheSettingsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache Types.
        /// </summary>
        public static string CacheTypesTitle {
            get {
                return ResourceManager.GetString("CacheTypesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache Type.
        /// </summary>
        public static string CacheTypeTitle {
            get {
                return ResourceManager.GetString("CacheTypeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache type:.
        /// </summary>
        public static string CacheTypeWithColon {
            get {
                return ResourceManager.GetString("CacheTypeWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cache web form data:.
        /// </summary>
        public static string CacheWebFormDataWithColon {
            get {
                return ResourceManager.GetString("CacheWebFormDataWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculates the number of results in each attribute&apos;s answers with given attribute value.
        /// </summary>
        public static string CalculateCountResultWidgetCounts {
            get {
                return ResourceManager.GetString("CalculateCountResultWidgetCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculates the number of results in other attribute fields with a given value in the current attribute field.
        /// </summary>
        public static string CalculatesAttributeValueCounts {
            get {
                return ResourceManager.GetString("CalculatesAttributeValueCounts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Changes.
        /// </summary>
        public static string CancelChanges {
            get {
                return ResourceManager.GetString("CancelChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The cluster must contain at least one node..
        /// </summary>
        public static string CannotRemoveLastNode {
            get {
                return ResourceManager.GetString("CannotRemoveLastNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cascade rule &apos;{0}&apos; could not be saved due to a missing rule.
        /// </summary>
        public static string CascadeRuleBlock {
            get {
                return ResourceManager.GetString("CascadeRuleBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Category log messages have expired..
        /// </summary>
        public static string CategoryLogMessagesHaveExpired {
            get {
                return ResourceManager.GetString("CategoryLogMessagesHaveExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Certificate find value:.
        /// </summary>
        public static string CertificateFindValueWithColon {
            get {
                return ResourceManager.GetString("CertificateFindValueWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Certificate hash:.
        /// </summary>
        public static string CertificateHashWithColon {
            get {
                return ResourceManager.GetString("CertificateHashWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Data Warehouse Connection.
        /// </summary>
        public static string ChangeDataWarehouseConnectionTitle {
            get {
                return ResourceManager.GetString("ChangeDataWarehouseConnectionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Icon.
        /// </summary>
        public static string ChangeIcon {
            get {
                return ResourceManager.GetString("ChangeIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes to providers have been saved..
        /// </summary>
        public static string ChangesToProvidersHaveBeenSaved {
            get {
                return ResourceManager.GetString("ChangesToProvidersHaveBeenSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes to real-time profiles have been saved..
        /// </summary>
        public static string ChangesToRealtimeProfilesHaveBeenSaved {
            get {
                return ResourceManager.GetString("ChangesToRealtimeProfilesHaveBeenSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the Data Warehouse connection.
        /// </summary>
        public static string ChangeTheDataWarehouseConnection {
            get {
                return ResourceManager.GetString("ChangeTheDataWarehouseConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the icon for this client.
        /// </summary>
        public static string ChangeTheIconForThisClient {
            get {
                return ResourceManager.GetString("ChangeTheIconForThisClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel.
        /// </summary>
        public static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel availability test completed successfully..
        /// </summary>
        public static string ChannelAvailabilityTestCompletedSuccessfully {
            get {
                return ResourceManager.GetString("ChannelAvailabilityTestCompletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel availability test completed with warnings..
        /// </summary>
        public static string ChannelAvailabilityTestCompletedWithWarnings {
            get {
                return ResourceManager.GetString("ChannelAvailabilityTestCompletedWithWarnings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel availability test returned the following results:.
        /// </summary>
        public static string ChannelAvailabilityTestReturnedTheFollowingResultsWithColon {
            get {
                return ResourceManager.GetString("ChannelAvailabilityTestReturnedTheFollowingResultsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} warning in zone &apos;{1}&apos;: {2}.
        /// </summary>
        public static string ChannelAvailabilityWarningWithFormat {
            get {
                return ResourceManager.GetString("ChannelAvailabilityWarningWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel connectivity test will be re-executed after {0} delay for attempt {1} of {2}..
        /// </summary>
        public static string ChannelConnectivityTestWillBeReExecutedAfterDelayForAttempt {
            get {
                return ResourceManager.GetString("ChannelConnectivityTestWillBeReExecutedAfterDelayForAttempt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External folder was not set on this channel; uploading embedded images failed..
        /// </summary>
        public static string ChannelExternalFolderWasNotSetUploadingEmbeddedImagesFailed {
            get {
                return ResourceManager.GetString("ChannelExternalFolderWasNotSetUploadingEmbeddedImagesFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel has failed to upload embedded images..
        /// </summary>
        public static string ChannelHasFailedToUploadEmbeddedImages {
            get {
                return ResourceManager.GetString("ChannelHasFailedToUploadEmbeddedImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Name.
        /// </summary>
        public static string ChannelName {
            get {
                return ResourceManager.GetString("ChannelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This channel supports built-in image hosting, uploading embedded images will be ignored..
        /// </summary>
        public static string ChannelSupportsBuiltInImageHostingUploadingEmbeddedImagesWillBeIgnored {
            get {
                return ResourceManager.GetString("ChannelSupportsBuiltInImageHostingUploadingEmbeddedImagesWillBeIgnored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel total embedded images uploaded: {0}.
        /// </summary>
        public static string ChannelTotalEmbeddedImagesUploadedWithFormat {
            get {
                return ResourceManager.GetString("ChannelTotalEmbeddedImagesUploadedWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel validation failed..
        /// </summary>
        public static string ChannelValidationFailed {
            get {
                return ResourceManager.GetString("ChannelValidationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check the correct permissions for the IIS_IUSRS group on the &apos;{0}&apos; folder{1}.
        /// </summary>
        public static string CheckCorrectPermissionsFor0Folder1 {
            get {
                return ResourceManager.GetString("CheckCorrectPermissionsFor0Folder1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check the correct permissions for the IIS_IUSRS group on the following folders: &apos;{0}&apos;, &apos;{1}&apos; and &apos;{2}&apos;.
        /// </summary>
        public static string CheckCorrectPermissionsForFolders {
            get {
                return ResourceManager.GetString("CheckCorrectPermissionsForFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checked box.
        /// </summary>
        public static string CheckedBox {
            get {
                return ResourceManager.GetString("CheckedBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if {0} database object exist.
        /// </summary>
        public static string CheckIf0DatabaseObjectExist {
            get {
                return ResourceManager.GetString("CheckIf0DatabaseObjectExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if at least {0} database object and {1} plugins exist.
        /// </summary>
        public static string CheckIf0DatabaseObjectSAnd1PluginsExist {
            get {
                return ResourceManager.GetString("CheckIf0DatabaseObjectSAnd1PluginsExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if all databases [{0}] exist: {1}.
        /// </summary>
        public static string CheckIf0DatabasesExistFormat {
            get {
                return ResourceManager.GetString("CheckIf0DatabasesExistFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if file &apos;{0}&apos; exist.
        /// </summary>
        public static string CheckIf0FileExistFormat {
            get {
                return ResourceManager.GetString("CheckIf0FileExistFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if {0} plugin exist.
        /// </summary>
        public static string CheckIf0PluginExist {
            get {
                return ResourceManager.GetString("CheckIf0PluginExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if {0} WCF service are available.
        /// </summary>
        public static string CheckIf0WCFServiceAreAvailableFormat {
            get {
                return ResourceManager.GetString("CheckIf0WCFServiceAreAvailableFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if all database objects exist: {0}.
        /// </summary>
        public static string CheckIfDatabaseObjectsExist {
            get {
                return ResourceManager.GetString("CheckIfDatabaseObjectsExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if databases already exists.
        /// </summary>
        public static string CheckIfDatabasesAlreadyExists {
            get {
                return ResourceManager.GetString("CheckIfDatabasesAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if all files [{0}] exist: {1}.
        /// </summary>
        public static string CheckIfFilesExist {
            get {
                return ResourceManager.GetString("CheckIfFilesExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if IIS is is configured correctly and if {0} WCF service are available.
        /// </summary>
        public static string CheckIfIISIsConfiguredCorrectlyAndIf0WCFServiceAreAvailableFormat {
            get {
                return ResourceManager.GetString("CheckIfIISIsConfiguredCorrectlyAndIf0WCFServiceAreAvailableFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if IIS is is configured correctly {0}.
        /// </summary>
        public static string CheckIfIISIsConfiguredCorrectlyFormat {
            get {
                return ResourceManager.GetString("CheckIfIISIsConfiguredCorrectlyFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if Internet Information Services is correctly installed and configured..
        /// </summary>
        public static string CheckIfInternetInformationServicesIsCorrectlyInstalledAndConfigured {
            get {
                return ResourceManager.GetString("CheckIfInternetInformationServicesIsCorrectlyInstalledAndConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if the qualified domain name can be resolved..
        /// </summary>
        public static string CheckIfTheQualifiedDomainNameCanBeResolved {
            get {
                return ResourceManager.GetString("CheckIfTheQualifiedDomainNameCanBeResolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check if version to which to upgrade is compatible with the currently installed version.
        /// </summary>
        public static string CheckIfVersionToWhichToUpgradeIsCompatibleWithTheCurrentlyInstalledVersion {
            get {
                return ResourceManager.GetString("CheckIfVersionToWhichToUpgradeIsCompatibleWithTheCurrentlyInstalledVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking/Creating the table.
        /// </summary>
        public static string CheckingCreatingTable {
            get {
                return ResourceManager.GetString("CheckingCreatingTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking if database &apos;{0}&apos; exists.
        /// </summary>
        public static string CheckingIfDatabase0ExistsFormat {
            get {
                return ResourceManager.GetString("CheckingIfDatabase0ExistsFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking objects in database {0}.
        /// </summary>
        public static string CheckingObjectsInDatabase0 {
            get {
                return ResourceManager.GetString("CheckingObjectsInDatabase0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks health of NORTALIA containers.
        /// </summary>
        public static string ChecksHealthOfNORTALIAContainers {
            get {
                return ResourceManager.GetString("ChecksHealthOfNORTALIAContainers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checks health of services on each cluster node.
        /// </summary>
        public static string ChecksHealthOfServicesOnEachClusterNode {
            get {
                return ResourceManager.GetString("ChecksHealthOfServicesOnEachClusterNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Node Health.
        /// </summary>
        public static string NodeHealth {
            get {
                return ResourceManager.GetString("NodeHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check sysadmin permission on SQL Server.
        /// </summary>
        public static string CheckSystemAdministratorPermissionOnSQLServer {
            get {
                return ResourceManager.GetString("CheckSystemAdministratorPermissionOnSQLServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this box to accept the End User Licence Agreement.
        /// </summary>
        public static string CheckThisBoxToAcceptThePelneRexInteractionEndUserLicenseAgreement {
            get {
                return ResourceManager.GetString("CheckThisBoxToAcceptThePelneRexInteractionEndUserLicenseAgreement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Actian Vector H DSN.
        /// </summary>
        public static string ChooseActianVectorHDSN {
            get {
                return ResourceManager.GetString("ChooseActianVectorHDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Amazon Athena DSN.
        /// </summary>
        public static string ChooseAmazonAthenaDSN {
            get {
                return ResourceManager.GetString("ChooseAmazonAthenaDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose AWS Redshift DSN.
        /// </summary>
        public static string ChooseAWSRedshiftDSN {
            get {
                return ResourceManager.GetString("ChooseAWSRedshiftDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Azure Database for MySQL DSN.
        /// </summary>
        public static string ChooseAzureDatabaseMySQLDSN {
            get {
                return ResourceManager.GetString("ChooseAzureDatabaseMySQLDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Certificate Hash....
        /// </summary>
        public static string ChooseCertificateHashWithEllipsis {
            get {
                return ResourceManager.GetString("ChooseCertificateHashWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Clients.
        /// </summary>
        public static string ChooseClients {
            get {
                return ResourceManager.GetString("ChooseClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Client Title Background Colour.
        /// </summary>
        public static string ChooseClientTitleBackgroundColor {
            get {
                return ResourceManager.GetString("ChooseClientTitleBackgroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Client Title Text Colour.
        /// </summary>
        public static string ChooseClientTitleForegroundColor {
            get {
                return ResourceManager.GetString("ChooseClientTitleForegroundColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Colour.
        /// </summary>
        public static string ChooseColorTitle {
            get {
                return ResourceManager.GetString("ChooseColorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose components to upgrade:.
        /// </summary>
        public static string ChooseComponentsToUpgrade {
            get {
                return ResourceManager.GetString("ChooseComponentsToUpgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Custom SQL Server Data Folder.
        /// </summary>
        public static string ChooseCustomSQLServerDataFolderTitle {
            get {
                return ResourceManager.GetString("ChooseCustomSQLServerDataFolderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Data Source Name.
        /// </summary>
        public static string ChooseDataSourceName {
            get {
                return ResourceManager.GetString("ChooseDataSourceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose DB2 DSN.
        /// </summary>
        public static string ChooseDB2DSN {
            get {
                return ResourceManager.GetString("ChooseDB2DSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Destination Folder.
        /// </summary>
        public static string ChooseDestinationFolder {
            get {
                return ResourceManager.GetString("ChooseDestinationFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Google Big Query DSN.
        /// </summary>
        public static string ChooseGoogleBigQueryDSN {
            get {
                return ResourceManager.GetString("ChooseGoogleBigQueryDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Greenplum DSN.
        /// </summary>
        public static string ChooseGreenplumDSN {
            get {
                return ResourceManager.GetString("ChooseGreenplumDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Groups.
        /// </summary>
        public static string ChooseGroups {
            get {
                return ResourceManager.GetString("ChooseGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Hive DSN.
        /// </summary>
        public static string ChooseHiveDSN {
            get {
                return ResourceManager.GetString("ChooseHiveDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose IIS Site Root Folder.
        /// </summary>
        public static string ChooseIISSiteRootFolder {
            get {
                return ResourceManager.GetString("ChooseIISSiteRootFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose IIS Site Root Folder.
        /// </summary>
        public static string ChooseIISSiteRootFolderTitle {
            get {
                return ResourceManager.GetString("ChooseIISSiteRootFolderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose MariaDB DSN.
        /// </summary>
        public static string ChooseMariaDBDSN {
            get {
                return ResourceManager.GetString("ChooseMariaDBDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose MySQL DSN.
        /// </summary>
        public static string ChooseMySQLDSN {
            get {
                return ResourceManager.GetString("ChooseMySQLDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Netezza DSN.
        /// </summary>
        public static string ChooseNetezzaDSN {
            get {
                return ResourceManager.GetString("ChooseNetezzaDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Plugins Source Folder.
        /// </summary>
        public static string ChoosePluginsSourceFolder {
            get {
                return ResourceManager.GetString("ChoosePluginsSourceFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose PostgreSQL DSN.
        /// </summary>
        public static string ChoosePostgreSQLDSN {
            get {
                return ResourceManager.GetString("ChoosePostgreSQLDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose roles to install:.
        /// </summary>
        public static string ChooseRolesToInstall {
            get {
                return ResourceManager.GetString("ChooseRolesToInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose roles to uninstall:.
        /// </summary>
        public static string ChooseRolesToUninstall {
            get {
                return ResourceManager.GetString("ChooseRolesToUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Salesforce DB DSN.
        /// </summary>
        public static string ChooseSalesforceDBDSN {
            get {
                return ResourceManager.GetString("ChooseSalesforceDBDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Server Certificate.
        /// </summary>
        public static string ChooseServerCertificate {
            get {
                return ResourceManager.GetString("ChooseServerCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Snowflake DSN...
        /// </summary>
        public static string ChooseSnowflakeDSNWithEllipsis {
            get {
                return ResourceManager.GetString("ChooseSnowflakeDSNWithEllipsis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose source folder.
        /// </summary>
        public static string ChooseSourceFolderTitle {
            get {
                return ResourceManager.GetString("ChooseSourceFolderTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Splice Machine DSN.
        /// </summary>
        public static string ChooseSpliceMachineDSN {
            get {
                return ResourceManager.GetString("ChooseSpliceMachineDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the deployment XML file:.
        /// </summary>
        public static string ChooseTheDeploymentXMLFile {
            get {
                return ResourceManager.GetString("ChooseTheDeploymentXMLFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to Google Big Query data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToGoogleBigQueryDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToGoogleBigQueryDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Actian Vector H data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheActianVectorHDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheActianVectorHDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Amazon Athena data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheAmazonAthenaDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheAmazonAthenaDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the AWS Redshift data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheAWSRedshiftDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheAWSRedshiftDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Azure Database for MySQL data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheAzureDatabaseMySQLDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheAzureDatabaseMySQLDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the DB2 data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheDB2DataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheDB2DataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Greenplum data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheGreenplumDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheGreenplumDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Hive data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheHiveDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheHiveDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the MariaDB data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheMariaDBDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheMariaDBDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the MySQL data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheMySQLDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheMySQLDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Netezza data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheNetezzaDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheNetezzaDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the PostgreSQL data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToThePostgreSQLDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToThePostgreSQLDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Salesforce DB data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheSalesforceDBDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheSalesforceDBDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Snowflake data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheSnowflakeDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheSnowflakeDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the DSN to connect to the Splice Machine data warehouse.
        /// </summary>
        public static string ChooseTheDSNToConnectToTheSpliceMachineDataWarehouse {
            get {
                return ResourceManager.GetString("ChooseTheDSNToConnectToTheSpliceMachineDataWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the groups for the selected user.
        /// </summary>
        public static string ChooseTheGroupsForTheSelectedUser {
            get {
                return ResourceManager.GetString("ChooseTheGroupsForTheSelectedUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose The Licence File.
        /// </summary>
        public static string ChooseTheLicenseFileTitle {
            get {
                return ResourceManager.GetString("ChooseTheLicenseFileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the SSL certificate for NORTALIA connections.
        /// </summary>
        public static string ChooseTheServerCertificateForPelneRexInteraction {
            get {
                return ResourceManager.GetString("ChooseTheServerCertificateForPelneRexInteraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Users.
        /// </summary>
        public static string ChooseUsers {
            get {
                return ResourceManager.GetString("ChooseUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose the users to be added/removed from this client.
        /// </summary>
        public static string ChooseUsersToBeAddedRemovedFromThisClient {
            get {
                return ResourceManager.GetString("ChooseUsersToBeAddedRemovedFromThisClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear Cache &amp; Refresh.
        /// </summary>
        public static string ClearCacheAndRefresh {
            get {
                return ResourceManager.GetString("ClearCacheAndRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clears the web browser cookie cache and refreshes the current page.
        /// </summary>
        public static string ClearsTheWebBrowserCookieCacheAndRefreshesTheCurrentPage {
            get {
                return ResourceManager.GetString("ClearsTheWebBrowserCookieCacheAndRefreshesTheCurrentPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click {0} to do so, or {1} to start installing a new cluster, possibly in addition to this one..
        /// </summary>
        public static string ClickConnectToDoSoOrToStartInstallingANewClusterCore {
            get {
                return ResourceManager.GetString("ClickConnectToDoSoOrToStartInstallingANewClusterCore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here for more information....
        /// </summary>
        public static string ClickHereForMoreInformation {
            get {
                return ResourceManager.GetString("ClickHereForMoreInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to hide important information regarding the uninstall.
        /// </summary>
        public static string ClickHereToHideImportantInformationRegardingTheUninstall {
            get {
                return ResourceManager.GetString("ClickHereToHideImportantInformationRegardingTheUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to view important information regarding the uninstall.
        /// </summary>
        public static string ClickHereToViewImportantInformationRegardingTheUninstall {
            get {
                return ResourceManager.GetString("ClickHereToViewImportantInformationRegardingTheUninstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to view the end user licence agreement.
        /// </summary>
        public static string ClickHereToViewThePelneRexInteractionEndUserLicenseAgreement {
            get {
                return ResourceManager.GetString("ClickHereToViewThePelneRexInteractionEndUserLicenseAgreement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click Next to start the installation..
        /// </summary>
        public static string ClickNextToStartTheInstallation {
            get {
                return ResourceManager.GetString("ClickNextToStartTheInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click Next to start the upgrade..
        /// </summary>
        public static string ClickNextToStartTheUpgrade {
            get {
                return ResourceManager.GetString("ClickNextToStartTheUpgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client.
        /// </summary>
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client additional data warehouse connections have been saved.
        /// </summary>
        public static string ClientAdditionalDataWarehouseConnectionsHaveBeenSaved {
            get {
                return ResourceManager.GetString("ClientAdditionalDataWarehouseConnectionsHaveBeenSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Administration.
        /// </summary>
        public static string ClientAdminPageTitle {
            get {
                return ResourceManager.GetString("ClientAdminPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Database Connections.
        /// </summary>
        public static string ClientDatabaseConnectionsTitle {
            get {
                return ResourceManager.GetString("ClientDatabaseConnectionsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Data Warehouse connection details have been changed..
        /// </summary>
        public static string ClientDataWarehouseConnectionDetailsHaveBeenChanged {
            get {
                return ResourceManager.GetString("ClientDataWarehouseConnectionDetailsHaveBeenChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Health Monitor.
        /// </summary>
        public static string ClientHealthMonitor {
            get {
                return ResourceManager.GetString("ClientHealthMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client ID.
        /// </summary>
        public static string ClientID {
            get {
                return ResourceManager.GetString("ClientID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client ID should be sent.
        /// </summary>
        public static string ClientIdShouldBeSent {
            get {
                return ResourceManager.GetString("ClientIdShouldBeSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client ID:.
        /// </summary>
        public static string ClientIDWithColon {
            get {
                return ResourceManager.GetString("ClientIDWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client is inactive. It is disabled in Client Administration..
        /// </summary>
        public static string ClientIsInactive {
            get {
                return ResourceManager.GetString("ClientIsInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client is not registered in System.
        /// </summary>
        public static string ClientIsNotRegisteredInSystem {
            get {
                return ResourceManager.GetString("ClientIsNotRegisteredInSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Name.
        /// </summary>
        public static string ClientName {
            get {
                return ResourceManager.GetString("ClientName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client name:.
        /// </summary>
        public static string ClientNameWithColon {
            get {
                return ResourceManager.GetString("ClientNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client removed.
        /// </summary>
        public static string ClientRemoved {
            get {
                return ResourceManager.GetString("ClientRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clients.
        /// </summary>
        public static string Clients {
            get {
                return ResourceManager.GetString("Clients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clients &amp; Users.
        /// </summary>
        public static string ClientsAndUsers {
            get {
                return ResourceManager.GetString("ClientsAndUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client secret is invalid.
        /// </summary>
        public static string ClientSecretIsInvalid {
            get {
                return ResourceManager.GetString("ClientSecretIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client secret should be sent.
        /// </summary>
        public static string ClientSecretShouldBeSent {
            get {
                return ResourceManager.GetString("ClientSecretShouldBeSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clients/Users Validation.
        /// </summary>
        public static string ClientsUsersValidation {
            get {
                return ResourceManager.GetString("ClientsUsersValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client/System Health Monitor.
        /// </summary>
        public static string ClientSystemHealthMonitor {
            get {
                return ResourceManager.GetString("ClientSystemHealthMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client title colors:.
        /// </summary>
        public static string ClientTitleColorsWithColon {
            get {
                return ResourceManager.GetString("ClientTitleColorsWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client:.
        /// </summary>
        public static string ClientWithColon {
            get {
                return ResourceManager.GetString("ClientWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Browser.
        /// </summary>
        public static string CloseBrowser {
            get {
                return ResourceManager.GetString("CloseBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Dialog.
        /// </summary>
        public static string CloseDialog {
            get {
                return ResourceManager.GetString("CloseDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Report Viewer.
        /// </summary>
        public static string CloseReportViewer {
            get {
                return ResourceManager.GetString("CloseReportViewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closes the web browser.
        /// </summary>
        public static string CloseTheWebBrowser {
            get {
                return ResourceManager.GetString("CloseTheWebBrowser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster.
        /// </summary>
        public static string Cluster {
            get {
                return ResourceManager.GetString("Cluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Administrator:.
        /// </summary>
        public static string ClusterAdministratorWithColon {
            get {
                return ResourceManager.GetString("ClusterAdministratorWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Admin Username:.
        /// </summary>
        public static string ClusterAdminUsernameWithColon {
            get {
                return ResourceManager.GetString("ClusterAdminUsernameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Core.
        /// </summary>
        public static string ClusterCoreTitle {
            get {
                return ResourceManager.GetString("ClusterCoreTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Database.
        /// </summary>
        public static string ClusterDatabase {
            get {
                return ResourceManager.GetString("ClusterDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Database Server Name:.
        /// </summary>
        public static string ClusterDatabaseServerNameWithColon {
            get {
                return ResourceManager.GetString("ClusterDatabaseServerNameWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Deployment Share.
        /// </summary>
        public static string ClusterDeploymentShare {
            get {
                return ResourceManager.GetString("ClusterDeploymentShare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Health Monitor.
        /// </summary>
        public static string ClusterHealthMonitor {
            get {
                return ResourceManager.GetString("ClusterHealthMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This cluster node has already been upgraded to 3.3 or above, please connect using full management access..
        /// </summary>
        public static string ClusterNodeHasAlreadyBeenUpgradedTo33OrAbovePleaseConnectUsingFullAccess {
            get {
                return ResourceManager.GetString("ClusterNodeHasAlreadyBeenUpgradedTo33OrAbovePleaseConnectUsingFullAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This cluster node needs to be upgraded to 3.3 or above before connecting with full management access..
        /// </summary>
        public static string ClusterNodeNeedsToBeUpgradedTo33OrAboveBeforeConnectingWithFullAccess {
            get {
                return ResourceManager.GetString("ClusterNodeNeedsToBeUpgradedTo33OrAboveBeforeConnectingWithFullAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Nodes.
        /// </summary>
        public static string ClusterNodes {
            get {
                return ResourceManager.GetString("ClusterNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Nodes.
        /// </summary>
        public static string ClusterNodesTitle {
            get {
                return ResourceManager.GetString("ClusterNodesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Queue Providers Configuration.
        /// </summary>
        public static string ClusterQueueProvidersConfigurationTitle {
            get {
                return ResourceManager.GetString("ClusterQueueProvidersConfigurationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Setting &apos;Global File Output Directory&apos; has not been configured..
        /// </summary>
        public static string ClusterSettingGlobalFileOutputDirectoryHasNotBeenConfigured {
            get {
                return ResourceManager.GetString("ClusterSettingGlobalFileOutputDirectoryHasNotBeenConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collection Name.
        /// </summary>
        public static string CollectionName {
            get {
                return ResourceManager.GetString("CollectionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Committing changes for {0}.
        /// </summary>
        public static string CommittingChangesFor0Format {
            get {
                return ResourceManager.GetString("CommittingChangesFor0Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Committing offer history data.
        /// </summary>
        public static string CommittingOfferHistoryData {
            get {
                return ResourceManager.GetString("CommittingOfferHistoryData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication error with.
        /// </summary>
        public static string CommunicationErrorWith {
            get {
                return ResourceManager.GetString("CommunicationErrorWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compares the performance metric against an acceptable level.
        /// </summary>
        public static string ComparesPerformanceMetricAgainstAnAcceptableLevel {
            get {
                return ResourceManager.GetString("ComparesPerformanceMetricAgainstAnAcceptableLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete.
        /// </summary>
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed: {0}.
        /// </summary>
        public static string CompletedFormat {
            get {
                return ResourceManager.GetString("CompletedFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed with warnings: {0}.
        /// </summary>
        public static string CompletedWithWarningsFormat {
            get {
                return ResourceManager.GetString("CompletedWithWarningsFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed with warnings.
        /// </summary>
        public static string CompletedWithWarningsTitle {
            get {
                return ResourceManager.GetString("CompletedWithWarningsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete: {0}.
        /// </summary>
        public static string CompleteWithFormat {
            get {
                return ResourceManager.GetString("CompleteWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completing execution: {0}.
        /// </summary>
        public static string CompletingExecutionWithFormat {
            get {
                return ResourceManager.GetString("CompletingExecutionWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compress data:.
        /// </summary>
        public static string CompressDataWithColon {
            get {
                return ResourceManager.GetString("CompressDataWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compressing file &apos;{0}&apos; to &apos;{1}&apos;.
        /// </summary>
        public static string CompressingFileToWithFormat {
            get {
                return ResourceManager.GetString("CompressingFileToWithFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compression Complete.
        /// </summary>
        public static string CompressionComplete {
            get {
                return ResourceManager.GetString("CompressionComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Collections.
        /// </summary>
        public static string ConfigurationCollections {
            get {
                return ResourceManager.GetString("ConfigurationCollections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration:.
        /// </summary>
        public static string ConfigurationWithColon {
            get {
                return ResourceManager.GetString("ConfigurationWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure.
        /// </summary>
        public static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configured path does not exist and cannot be created.
        /// </summary>
        public static string ConfiguredPathDoesNotExistAndCannotBeCreated {
            get {
                return ResourceManager.GetString("ConfiguredPathDoesNotExistAndCannotBeCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuring Server.
        /// </summary>
        public static string ConfiguringServer {
            get {
                return ResourceManager.GetString("ConfiguringServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Installation.
        /// </summary>
        public static string ConfirmInstallation {
            get {
                return ResourceManager.GetString("ConfirmInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Password:.
        /// </summary>
        public static string ConfirmPasswordWithColon {
            get {
                return ResourceManager.GetString("ConfirmPasswordWithColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Remove Node.
        /// </summary>
        public static string ConfirmRemoveNode {
            get {
                return ResourceManager.GetString("ConfirmRemoveNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Restart Install.
        /// </summary>
        public static string ConfirmRestartInstall {
            get {
                return ResourceManager.GetString("ConfirmRestartInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Restart Uninstall.
        /// </summary>
        public static string ConfirmRestartUninstallTitle {
            get {
                return ResourceManager.GetString("ConfirmRestartUninstallTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Restart Upgrade.
        /// </summary>
        public static string ConfirmRestartUpgradeTitle {
            get {
                return ResourceManager.GetString("ConfirmRestartUpgradeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Restart Validation.
        /// </summary>
        public static string ConfirmRestartValidationTitle {
            get {
                return ResourceManager.GetString("ConfirmRestartValidationTitle", resourceCulture);
            }
        }
    }
}
