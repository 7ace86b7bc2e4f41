namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// A database as the installer sees it: how to connect to its server, and how to deploy it.
    /// </summary>
    public class DatabaseSettings
    {
        public DatabaseConnectionParameters ConnectionParameters { get; set; } = new DatabaseConnectionParameters();

        public DatabaseDeploymentSettings DeploymentSettings { get; set; } = new DatabaseDeploymentSettings();

        /// <summary>
        /// The connection's parameters in the shared form that the connection-string builders take
        /// (OpsDatabaseHelper.GetSysAdminConnectionString): ConnectionParameters itself.
        /// </summary>
        public DatabaseConnectionParameters SharedConnectionStringParameters => ConnectionParameters;

        /// <summary>
        /// The connection's values and the name suffix, under the names the jobs read and set them by.
        /// </summary>
        public string Server { get => ConnectionParameters.Server; set => ConnectionParameters.Server = value; }
        public int Port { get => ConnectionParameters.Port; set => ConnectionParameters.Port = value; }
        public string DatabaseName { get => ConnectionParameters.DatabaseName; set => ConnectionParameters.DatabaseName = value; }
        public bool IsUsingCredentials { get => ConnectionParameters.IsUsingCredentials; set => ConnectionParameters.IsUsingCredentials = value; }
        public string Username { get => ConnectionParameters.Username; set => ConnectionParameters.Username = value; }
        public string Password { get => ConnectionParameters.Password; set => ConnectionParameters.Password = value; }
        public string DatabaseNameSuffix { get => DeploymentSettings.DatabaseNameSuffix; set => DeploymentSettings.DatabaseNameSuffix = value; }
    }
}
