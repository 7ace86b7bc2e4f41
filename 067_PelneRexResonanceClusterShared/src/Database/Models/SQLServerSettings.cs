namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// The SQL Server options of a connection, written into its connection strings.
    /// </summary>
    public class SQLServerSettings
    {
        /// <summary>
        /// Written as Encrypt=True/False.
        /// </summary>
        public bool Encrypt { get; set; }

        public bool TrustServerCertificate { get; set; }

        /// <summary>
        /// The Authentication keyword for Azure SQL without credentials; blank means managed
        /// identity.
        /// </summary>
        public string AzureSQLAuthentication { get; set; }
    }
}
