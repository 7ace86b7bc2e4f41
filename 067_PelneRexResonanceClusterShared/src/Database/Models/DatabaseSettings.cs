namespace PelneRex.Resonance.ClusterShared.Database.Models
{
    /// <summary>
    /// A database as the installer sees it: how to connect to its server, and how to deploy it.
    /// </summary>
    public class DatabaseSettings
    {
        public DatabaseConnectionParameters ConnectionParameters { get; set; } = new DatabaseConnectionParameters();

        public DatabaseDeploymentSettings DeploymentSettings { get; set; } = new DatabaseDeploymentSettings();
    }
}
