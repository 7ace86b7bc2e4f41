namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// Every part of a connection string as a separate field, so that it can be rebuilt for each
    /// vendor: the server parts of DatabaseConnectionParameters, with the database name suffix,
    /// schema and data folder. The provider and database mode are in ConnectionStringParameters.Shared.cs.
    /// </summary>
    public partial class ConnectionStringParameters : DatabaseConnectionParameters
    {
        public string DatabaseNameSuffix { get; set; }

        public string DatabaseSchema { get; set; }

        public bool IsUsingCustomDataFolder { get; set; }

        public string CustomDataFolder { get; set; }

        public bool IsLoadBalancingEnabled { get; set; }
    }
}
