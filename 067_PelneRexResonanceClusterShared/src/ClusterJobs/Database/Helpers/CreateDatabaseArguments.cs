namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    /// <summary>
    /// Container for arguments used in creation of database
    /// </summary>
    public class CreateDatabaseArguments
    {
        /// <summary>
        /// Is using custom Service Credentials
        /// </summary>
        public bool IsUsingCustomServiceCredentials { get; set; }

        /// <summary>
        /// Standardized username
        /// </summary>
        public string ServiceCredentialsUsernameStandardized { get; set; }

        /// <summary>
        /// Is using DB credentials
        /// </summary>
        public bool IsUsingDBCreds { get; set; }

        /// <summary>
        /// Username for the database
        /// </summary>
        public string DBUsername { get; set; }

        /// <summary>
        /// Password for the login
        /// </summary>
        public string DBPassword { get; set; }

        /// <summary>
        /// Are we using custom file locations for the data files
        /// </summary>
        public bool UseCustomDataFolder { get; set; }

        /// <summary>
        /// The folder to use for the data files
        /// </summary>
        public string CustomDataFolder { get; set; }

        /// <summary>
        /// The Install DatabaseSuffix
        /// </summary>
        public string InstallDatabaseSuffix { get; set; }

        /// <summary>
        /// Explicit name to use when creating database. Optional.
        /// </summary>
        public string CreateDatabaseName { get; set; }
    }
}
