namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// Every part of a connection string as a separate field, so that it can be rebuilt for each
    /// vendor. The provider and database mode are in ConnectionStringParameters.Shared.cs.
    /// </summary>
    public partial class ConnectionStringParameters
    {
        public string DSN { get; set; }

        public string Server { get; set; }

        public string DatabaseName { get; set; }

        public string DatabaseNameSuffix { get; set; }

        public string DatabaseSchema { get; set; }

        public bool IsUsingCustomDataFolder { get; set; }

        public string CustomDataFolder { get; set; }

        public bool IsUsingCredentials { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int Port { get; set; }

        public bool IsLoadBalancingEnabled { get; set; }

        public bool IsSslModeEnabled { get; set; }

        /// <summary>
        /// Provider-specific connection options, set from the provider's defaults.
        /// </summary>
        public string ConnectionConfiguration { get; set; }
    }
}
