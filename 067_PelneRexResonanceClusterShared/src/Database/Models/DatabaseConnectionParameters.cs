using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// How to reach a database server. Without credentials the installers use integrated (Windows)
    /// security; SQLServerSettings holds the SQL Server and Azure SQL options. The other members are
    /// the parts that ClusterSharedDatabaseHelper.GetConnectionString writes for each provider.
    /// </summary>
    public class DatabaseConnectionParameters
    {
        public DatabaseProvider Provider { get; set; }

        public string Server { get; set; }

        public int Port { get; set; }

        public string DatabaseName { get; set; }

        public bool IsUsingCredentials { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public SQLServerSettings SQLServerSettings { get; set; } = new SQLServerSettings();

        /// <summary>
        /// The ODBC data source name (ODBC, Netezza and DB2 providers).
        /// </summary>
        public string DSN { get; set; }

        /// <summary>
        /// The host of a Snowflake account, or of a Redshift cluster when Server gives no port.
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// The Snowflake account.
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// Snowflake key-pair authentication (PrivateKeyFilePath, PrivateKeyPassword) instead of the password.
        /// </summary>
        public bool UseRSAKeyPairAuthentication { get; set; }

        public string PrivateKeyFilePath { get; set; }

        public string PrivateKeyPassword { get; set; }

        public OracleConnectionSettings OracleConnectionSettings { get; set; }

        /// <summary>
        /// SslMode=Require rather than Disable (PostgreSQL and YugabyteDB).
        /// </summary>
        public bool IsSslModeEnabled { get; set; }

        /// <summary>
        /// Reach the database through the database agent, with AgentSettings.
        /// </summary>
        public bool UseDatabaseAgent { get; set; }

        public DatabaseAgentConnectionSettings AgentSettings { get; set; }

        /// <summary>
        /// The connection configuration of a provider that stores its data through a plugin.
        /// </summary>
        public string ConnectionConfiguration { get; set; }

        /// <summary>
        /// Reads go to ReadonlyDatabaseName (a read-only copy of DatabaseName) where one is named.
        /// </summary>
        public bool UseReadonlyDatabase { get; set; }

        public string ReadonlyDatabaseName { get; set; }

        /// <summary>
        /// The connection string is stored encrypted (ConnectionStringEncryptionHelper).
        /// </summary>
        public bool EncryptConnectionString { get; set; }

        /// <summary>
        /// A copy whose own values can be changed without changing these.
        /// </summary>
        public DatabaseConnectionParameters Copy()
        {
            return (DatabaseConnectionParameters)MemberwiseClone();
        }
    }
}
