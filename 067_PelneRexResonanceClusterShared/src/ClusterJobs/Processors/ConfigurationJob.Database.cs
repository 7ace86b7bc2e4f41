using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors
{
    /// <summary>
    /// The members of ConfigurationJob that reach the operational database, through the installer
    /// and validator that ClusterSharedDatabaseHelper picks for the core database type.
    /// </summary>
    public abstract partial class ConfigurationJob
    {
        private IOpsDatabaseInstallAid _opsDatabaseHelper;
        private IOpsDatabaseValidator _opsDatabaseValidationHelper;

        /// <summary>
        /// The installer for ConfigurationParameters.CoreDatabaseType; null until the parameters
        /// are set, then kept for the life of the job.
        /// </summary>
        public IOpsDatabaseInstallAid OpsDatabaseHelper
        {
            get
            {
                if (_opsDatabaseHelper == null && _configurationParameters != null)
                {
                    _opsDatabaseHelper = ClusterSharedDatabaseHelper.GetOpInstallerHelper(ConfigurationParameters.CoreDatabaseType);
                }

                return _opsDatabaseHelper;
            }
        }

        public IOpsDatabaseValidator OpsDatabaseValidationHelper
        {
            get
            {
                if (_opsDatabaseValidationHelper == null && _configurationParameters != null)
                {
                    _opsDatabaseValidationHelper = ClusterSharedDatabaseHelper.GetOpValidationHelper(ConfigurationParameters.CoreDatabaseType);
                }

                return _opsDatabaseValidationHelper;
            }
        }

        /// <summary>
        /// The connection string to the operational server's master database.
        /// </summary>
        public string MasterConnectionString
        {
            get
            {
                return OpsDatabaseHelper?.GetMasterConnectionString(ConfigurationParameters.OperationalDatabase.ConnectionParameters);
            }
        }
    }
}
