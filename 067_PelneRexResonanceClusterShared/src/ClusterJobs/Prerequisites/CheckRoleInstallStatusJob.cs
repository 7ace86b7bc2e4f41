/*
 * A configuration job that builds the sysadmin connection string for the cluster's Pulse database,
 * then creates and disposes a Pulse context on it. Any exception from either step is caught and
 * passed to LogException, so Execute never throws.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites
{
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
    using System;
    using System.ComponentModel;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared;
    using PelneRex.Shared.DataModels.Cluster;
    using PelneRex.Shared.DataModels;

    [Localizable(false)]
    public class CheckRoleInstallStatusJob : ConfigurationJob
    {
        public CheckRoleInstallStatusJob()
        {
            Description = global::PelneRex.Shared.Globalization.Shared.DetermineThatTheServerRolesAreInTheCorrectInstallState;
        }

        protected override void OnRootConfigurationElementChanged()
        {
        }

        public override void Execute()
        {
            try
            {
                var cswClusterConnectionString = ClusterSharedDatabaseHelper.GetSysAdminClusterConnectionString(ConfigurationParameters, PulseDatabaseName);

                using (var context = ContextHelper.GetPulseContext(cswClusterConnectionString))
                {
                }
            }
            catch (Exception ex)
            {
                // Failures are recorded in the job log instead of propagating to whatever runs the
                // job.
                LogException(ex);
            }
        }
    }
}
