using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// One database connection's settings; which fields matter depends on Provider, for example DSN
    /// against Server, DatabaseName and Port.
    /// </summary>
    public interface IClientConnectionStringParameters
    {
        /// <summary>
        /// Setes and gets the database provider.
        /// </summary>        
        DatabaseProvider Provider { get; set; }

        /// <summary>
        /// Sets and gets the DSN string.
        /// </summary>
        string DSN { get; set; }

        /// <summary>
        /// Sets and gets the database server name.
        /// </summary>
        string Server { get; set; }

        /// <summary>
        /// Sets and gets the database name.
        /// </summary>
        string DatabaseName { get; set; }

        /// <summary>
        /// Sets and gets the database schema.
        /// </summary>
        string DatabaseSchema { get; set; }

        /// <summary>
        /// Sets and gets a bool indicating whether the database is using a custom data folder.
        /// </summary>
        bool IsUsingCustomDataFolder { get; set; }

        /// <summary>
        /// Sets and gets the customer database data folder.
        /// </summary>
        string CustomDataFolder { get; set; }

        /// <summary>
        /// Sets and gets a bool indicating whether the database is using credentials for authentication.
        /// </summary>
        bool IsUsingCredentials { get; set; }

        /// <summary>
        /// Sets and gets the database username.
        /// </summary>
        string Username { get; set; }

        /// <summary>
        /// Sets and gets the database password.
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Sets and gets a bool that indicates whether load balancing is enabled.
        /// This setting is only available to the Core database.
        /// </summary>
        bool IsLoadBalancingEnabled { get; set; }

        /// <summary>
        /// Sets and gets a bool that indicates whether ssl security is enabled.
        /// </summary>
        bool IsSslModeEnabled { get; set; }

        /// <summary>
        /// Sets and gets the database port number.
        /// </summary>
        int Port { get; set; }
    }
}
