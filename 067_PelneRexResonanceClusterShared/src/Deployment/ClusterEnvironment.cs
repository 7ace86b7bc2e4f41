using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.ClusterShared.Deployment
{
    /// <summary>
    /// A cluster environment corresponds to the operational database, plus the user management system.
    /// </summary>
    public class ClusterEnvironment
    {
        /// <summary>
        /// Settings related to the operational database.
        /// </summary>
        public OpsDatabaseSettings OperationalDatabase { get; set; } = new OpsDatabaseSettings();

        /// <summary>
        /// Settings related to user management.
        /// </summary>
        public UserManagementSettings UserManagement { get; set; } = new UserManagementSettings();
    }

    /// <summary>
    /// Operational database settings for the cluster. The two database names default to "Pulse" and
    /// "Pulse_Logging" but can be overridden per cluster. ConnectionSettings and DeploymentSettings
    /// start as new instances, so they are not null unless set to null.
    /// </summary>
    public class OpsDatabaseSettings
    {
        /// <summary>
        /// The database type
        /// </summary>
        public OpDatabaseType DatabaseType { get; set; }

        /// <summary>
        /// The pulse database name to use.
        /// </summary>
        public string PulseDatabaseName { get; set; } = "Pulse";

        /// <summary>
        /// The logging database name to use.
        /// </summary>
        public string LoggingDatabaseName { get; set; } = "Pulse_Logging";

        /// <summary>
        /// Settings specific to the database to use for the ops database.
        /// </summary>
        public DatabaseConnectionParameters ConnectionSettings { get; set; } = new DatabaseConnectionParameters();

        /// <summary>
        /// Settings specific to the deployment of the ops database.
        /// </summary>
        public DatabaseDeploymentSettings DeploymentSettings { get; set; } = new DatabaseDeploymentSettings();

        /// <summary>
        /// A computed property based on the ConnectionParameters and DeploymentSettings.
        /// </summary>
        public DatabaseSettings Settings => new DatabaseSettings()
        {
            DeploymentSettings = DeploymentSettings,
            ConnectionParameters = ConnectionSettings
        };
    }
}
