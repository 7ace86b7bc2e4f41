/*
 * Walks every client registered in the cluster database. For each active or inactive one, it
 * builds that client's set of connection strings, creates its database adapter and passes the
 * operational connection and adapter to CampaignOutputHelper.ValidateOutputDefintions. Failures
 * are caught per client and logged as warnings, so one client cannot stop the rest. An outer catch
 * covers failures in opening the context or reading the client list.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DataflowTransformations;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Localization;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Upgrades
{
    public class UpdateOfferHistoryTables :
        ClientConfigurationJob
    {
        public UpdateOfferHistoryTables()
        {
            this.Description = "Updates Offer History tables";
        }

        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var connectionString = this.PulseConnectionStringWithPrefix;
                using (var ctx = ContextHelper.GetPulseContext(connectionString))
                {
                    // Clients with any other status are skipped.
                    foreach (var client in ctx.NortaliaClients)
                    {
                        // Update active and inactive clients.
                        if (client.Status == ClientStatus.Active.ToString() ||
                            client.Status == ClientStatus.Inactive.ToString())
                        {
                            try
                            {
                                this.LogInfoMessage("Upgrading offer history tables for client " + client.Name);

                                // ClientAccess takes the cluster-level connection string that is
                                // shared by all clients, while the other three come from this
                                // client's own record.
                                var connectionStrings = new ConnectionStrings()
                                {
                                    AuditDatabase = client.AuditConnection,
                                    ClientAccess = connectionString,
                                    DataWarehouse = client.DataWarehouseConnection,
                                    OperationDatabase = client.OperationalConnection
                                };
                                var dbAdapter = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, false);
                                CampaignOutputHelper.ValidateOutputDefintions(client.OperationalConnection, dbAdapter, null);
                            }
                            catch (System.Exception ex)
                            {
                                // Logged as a warning rather than an exception, and the loop
                                // continues with the next client.
                                this.LogWarningMessage(
                                    "[Client: " + client.Name + "] " +
                                    "An issue was encountered upgrading the offer history table structure, " + ex.Message);
                            }
                        }
                    }
                }

                // Written even when some clients produced warnings above.
                this.LogInfoMessage("Upgraded offer history tables");
            }
            catch(System.Exception ex)
            {
                this.LogWarningMessage(
                    "An issue was encountered upgrading the offer history table structure, " + ex.Message);
            }
            finally
            {
                // Placed in finally so the single step is counted whether the job succeeded or
                // failed.
                this.CompletedStepCount++;
            }
        }
    }
}
