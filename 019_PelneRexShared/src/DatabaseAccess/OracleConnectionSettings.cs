namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// The Oracle options of a connection, written into its connection string.
    /// </summary>
    public class OracleConnectionSettings
    {
        /// <summary>
        /// When set, the server value is a TNS name (or descriptor) and is used as the data source as it is.
        /// </summary>
        public bool IsTnsNameUsed { get; set; }

        /// <summary>
        /// Adds "Load Balancing=true" to the connection string.
        /// </summary>
        public bool IsLoadBalancingEnabled { get; set; }
    }
}
