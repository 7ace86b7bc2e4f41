/*
 * Checks whether adding the configured client would exceed the licensed tenant limit. Execute
 * counts the other clients in the cluster database and reads the license details through the same
 * sysadmin connection string. It logs an error when the count has already reached MaximumTenants.
 * It never throws, and the single step is marked complete even when the limit is hit.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
    using PelneRex.Resonance.ClusterShared.ClusterJobs.ClusterConfiguration;
    using PelneRex.Resonance.Licensing;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Cluster;
    // One library holds PelneRex.Resonance.Shared too; Shared here is PelneRex.Shared.
    using Shared = global::PelneRex.Shared;

    [Localizable(false)]
    public class ValidateClientLicenseJob : ConfigurationJob
    {
        public ValidateClientLicenseJob()
        {
            Description = Shared.Globalization.Shared.ValidatesTheClientLicenseJob;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var cswClusterConnectionString = ClusterSharedDatabaseHelper.GetSysAdminClusterConnectionString(ConfigurationParameters, PulseDatabaseName);

                int tenantCount;
                using (var context = ContextHelper.GetPulseContext(cswClusterConnectionString))
                {
                    // Counts every client except the one being configured, leaving out those whose
                    // Status string is New or InitialSyncInProgress. Statuses are compared against
                    // the enum's ToString names.
                    tenantCount = context.NortaliaClients
                        .Count(client =>
                            client.ClientID != ConfigurationParameters.ClientID &&
                            client.Status != ClientStatus.New.ToString() &&
                            client.Status != ClientStatus.InitialSyncInProgress.ToString());
                }

                var licenseDetails = LicenseHelper.GetLicenseDetailsWithoutUserPermissions(cswClusterConnectionString);
                // Uses >= because the count leaves out the client being added. With MaximumTenants
                // at 5 and five other counted clients, adding this one would make six, so the
                // error is logged.
                if (tenantCount >= licenseDetails.MaximumTenants)
                {
                    this.LogErrorMessage("Unable to add the client '{0}' as the system has already reached the maximum number of clients permitted under the license", ConfigurationParameters.ClientID.ToString());
                }

                this.CompletedStepCount = 1;
            }
            catch (Exception ex)
            {
                // Failures in the lookup or the license read are logged, and CompletedStepCount
                // then stays unset.
                this.LogException(ex);
            }
        }
    }
}
