namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// How the installer creates (or reuses) the operational databases.
    /// </summary>
    public class DatabaseDeploymentSettings
    {
        /// <summary>
        /// Appended, after an underscore, to the names of the tenant databases.
        /// </summary>
        public string DatabaseNameSuffix { get; set; }

        public bool IsUsingCustomDataFolder { get; set; }

        public string CustomDataFolder { get; set; }

        /// <summary>
        /// When set, the databases named below are used as they are instead of being created.
        /// </summary>
        public bool UseExistingDatabases { get; set; }

        public string ExistingOpsDatabase { get; set; }

        public string ExistingAuditDatabase { get; set; }
    }
}
