/*
 * Builds the pair of connection strings for the Interaction and InteractionAudit databases.
 * `GetConnectionStrings` fills in default settings objects for missing ones and resolves both
 * database names through `GetDatabaseName`. It then picks a connection-string format from whether
 * credentials are used and from `CoreDatabaseType`. `GetDatabaseName` returns either a configured
 * existing database name or the type joined to the client suffix.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
    using PelneRex.Resonance.ClusterShared.Database.Models;
    using PelneRex.Resonance.ClusterShared.Deployment;

    /// <summary>
    /// Helper class to handle Connection Strings for client ops databases
    /// </summary>
    public static class ClientOpsConnectionStringHelper
    {
        /// <summary>
        /// Constant or interaction 
        /// </summary>
        public const string Interaction = "Interaction";

        /// <summary>
        /// Constant for interaction audit 
        /// </summary>
        public const string InteractionAudit = "InteractionAudit";

        /// <summary>
        /// Extension method to get connectionstrings
        /// </summary>
        /// <param name="connSettings">Connection settings</param>
        /// <param name="configurationParameters">Configuration settings</param>
        /// <param name="opsDatabaseHelper">OPS Database Helper</param>
        /// <param name="clientDatabaseSuffix">Suffix of the client database names</param>
        /// <returns></returns>
        public static OpsConnectionStrings GetConnectionStrings
            (
            this DatabaseConnectionParameters connSettings,
            ConfigurationParameters configurationParameters,
            IOpsDatabaseInstallAid opsDatabaseHelper,
            string clientDatabaseSuffix
            )
        {
            // A null argument is replaced by a local default. When the caller's object has no
            // `SQLServerSettings`, a new instance is assigned onto that same object, so the caller
            // sees the change.
            if (connSettings == null)
            {
                connSettings = new DatabaseConnectionParameters();
            }
            if (connSettings.SQLServerSettings == null)
            {
                connSettings.SQLServerSettings = new SQLServerSettings();
            }

            // `DeploymentSettings` must not be null here, because `GetDatabaseName` reads
            // `UseExistingDatabases` from it without a check.
            var interactionDB = GetDatabaseName(ClientOpsConnectionStringHelper.Interaction,
                 clientDatabaseSuffix, configurationParameters.OperationalDatabase.DeploymentSettings);
            var interactionAuditDB = GetDatabaseName(ClientOpsConnectionStringHelper.InteractionAudit,
                clientDatabaseSuffix, configurationParameters.OperationalDatabase.DeploymentSettings);

            // Both strings stay empty when no branch below matches. With credentials this happens,
            // for example, for GoogleCloudSQL whose sub type is not SQLServer, or for any type not
            // listed.
            string connection = string.Empty;
            string auditConnection = string.Empty;

            // Username and password are inserted into the string exactly as stored, with no
            // escaping.
            if (connSettings.IsUsingCredentials)
            {
                if (configurationParameters.CoreDatabaseType == OpDatabaseType.SQLServer)
                {
                    // SQL Server with a login: SqlClient retries a broken connection 3 times, 10
                    // seconds apart. `Encrypt` and `TrustServerCertificate` come from the
                    // settings.
                    connection = $@"Server={connSettings.Server};Database={interactionDB};UID={connSettings.Username};PWD={connSettings.Password};ConnectRetryCount=3;ConnectRetryInterval=10;Encrypt={connSettings.SQLServerSettings.Encrypt};TrustServerCertificate={connSettings.SQLServerSettings.TrustServerCertificate}";
                    auditConnection = $@"Server={connSettings.Server};Database={interactionAuditDB};UID={connSettings.Username};PWD={connSettings.Password};ConnectRetryCount=3;ConnectRetryInterval=10;Encrypt={connSettings.SQLServerSettings.Encrypt};TrustServerCertificate={connSettings.SQLServerSettings.TrustServerCertificate}";
                }
                else if (configurationParameters.CoreDatabaseType == OpDatabaseType.PostgreSQL)
                {
                    // Only the PostgreSQL formats include `Port`.
                    connection = $@"Server={connSettings.Server};Port={connSettings.Port};Database={interactionDB};User Id={connSettings.Username};Password={connSettings.Password}";
                    auditConnection = $@"Server={connSettings.Server};Port={connSettings.Port};Database={interactionAuditDB};User Id={connSettings.Username};Password={connSettings.Password}";
                }
                else if(configurationParameters.CoreDatabaseType == OpDatabaseType.AzureSQLDatabase)
                {
                    // Azure forces `Encrypt=True`. In SqlClient, `Connection Timeout=0` means
                    // waiting indefinitely for a connection.
                    connection = $@"Server={connSettings.Server};Database={interactionDB};User ID={connSettings.Username};Password={connSettings.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;ConnectRetryCount=3;ConnectRetryInterval=10;TrustServerCertificate={connSettings.SQLServerSettings.TrustServerCertificate};";
                    auditConnection = $@"Server={connSettings.Server};Database={interactionAuditDB};User ID={connSettings.Username};Password={connSettings.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;ConnectRetryCount=3;ConnectRetryInterval=10;TrustServerCertificate={connSettings.SQLServerSettings.TrustServerCertificate};";
                }
                else if (configurationParameters.CoreDatabaseType == OpDatabaseType.AmazonRDSSQL)
                {
                    // Same format as Azure but without the retry keys.
                    connection = $@"Server={connSettings.Server};Database={interactionDB};User ID={connSettings.Username};Password={connSettings.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;TrustServerCertificate={connSettings.SQLServerSettings.TrustServerCertificate};";
                    auditConnection = $@"Server={connSettings.Server};Database={interactionAuditDB};User ID={connSettings.Username};Password={connSettings.Password};Trusted_Connection=False;Encrypt=True;Connection Timeout=0;TrustServerCertificate={connSettings.SQLServerSettings.TrustServerCertificate};";
                }
                else if(configurationParameters.CoreDatabaseType == OpDatabaseType.GoogleCloudSQL
                    && configurationParameters.CoreSubDatabaseType == GoogleCloudSqlDatabaseType.SQLServer)
                {
                    // Used only when the Google Cloud sub type is SQLServer, and it uses the `Data
                    // Source`/`Initial Catalog` keywords.
                    connection = $@"Data Source={connSettings.Server};Initial Catalog={interactionDB};User Id={connSettings.Username};Password={connSettings.Password}";
                    auditConnection = $@"Data Source={connSettings.Server};Initial Catalog={interactionAuditDB};User Id={connSettings.Username};Password={connSettings.Password}";
                }
            }
            else
            {
                // Without credentials, every branch relies on the process identity rather than a
                // username and password.
                if (configurationParameters.CoreDatabaseType == OpDatabaseType.AmazonRDSSQL)
                {
                    // Unlike the credentialed branch, `TrustServerCertificate` is fixed to True
                    // here instead of being read from the settings.
                    connection = $@"Server={connSettings.Server};Database={interactionDB};Integrated Security=True;Trusted_Connection=True;Encrypt=True;Connection Timeout=0;TrustServerCertificate=True;";
                    auditConnection = $@"Server={connSettings.Server};Database={interactionAuditDB};Integrated Security=True;Trusted_Connection=True;Encrypt=True;Connection Timeout=0;TrustServerCertificate=True;";
                }
                else if (configurationParameters.CoreDatabaseType == OpDatabaseType.AzureSQLDatabase)
                {
                    // Azure authenticates through a managed identity instead of integrated
                    // security.
                    connection = $@"Server={connSettings.Server};Database={interactionDB};Encrypt=True;Authentication=Active Directory Managed Identity;Connection Timeout=0;ConnectRetryCount=3;ConnectRetryInterval=10;";
                    auditConnection = $@"Server={connSettings.Server};Database={interactionAuditDB};Encrypt=True;Authentication=Active Directory Managed Identity;Connection Timeout=0;ConnectRetryCount=3;ConnectRetryInterval=10;";
                }
                else if (configurationParameters.CoreDatabaseType == OpDatabaseType.PostgreSQL)
                {
                    connection = $@"Server={connSettings.Server};Port={connSettings.Port};Database={interactionDB};Integrated Security=True";
                    auditConnection = $@"Server={connSettings.Server};Port={connSettings.Port};Database={interactionAuditDB};Integrated Security=True";
                }
                else
                {
                    // The fallback covers SQLServer, GoogleCloudSQL and any other type, using
                    // integrated security with the same retry settings.
                    connection = $@"Data Source={connSettings.Server};Initial Catalog={interactionDB};Integrated Security=True;ConnectRetryCount=3;ConnectRetryInterval=10";
                    auditConnection = $@"Data Source={connSettings.Server};Initial Catalog={interactionAuditDB};Integrated Security=True;ConnectRetryCount=3;ConnectRetryInterval=10";
                }
            }
            return new OpsConnectionStrings
            {
                InteractionConnection = connection,
                AuditConnection = auditConnection
            };
        }

        /// <summary>
        /// Function that helps get Database name
        /// </summary>
        /// <param name="databaseType">Either Interaction or audit</param>
        /// <param name="clientDatabaseSuffix">The database suffix to add</param>
        /// <param name="settings">database settings for connection strings</param>
        /// <returns></returns>
        public static string GetDatabaseName(string databaseType, string clientDatabaseSuffix, DatabaseDeploymentSettings settings)
        {
            // Example: ("Interaction", "ClientA") with `UseExistingDatabases` false gives
            // "Interaction_ClientA"; with it true, the result is `ExistingOpsDatabase` unchanged.
            if (settings.UseExistingDatabases)
            {
                // A `databaseType` other than the two constants is not matched and falls through
                // to the suffixed form, even when existing databases are used.
                switch (databaseType)
                {
                    case ClientOpsConnectionStringHelper.Interaction:
                        return settings.ExistingOpsDatabase;
                    case ClientOpsConnectionStringHelper.InteractionAudit:
                        return settings.ExistingAuditDatabase;
                }
            }

            // A null suffix yields, for example, "Interaction_", and a null `databaseType` yields
            // just "_" plus the suffix.
            return databaseType + "_" + clientDatabaseSuffix;
        }
    }
}
