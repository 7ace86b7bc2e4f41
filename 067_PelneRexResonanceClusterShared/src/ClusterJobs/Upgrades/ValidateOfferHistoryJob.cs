/*
 * Runs a single-step configuration job that builds connection strings for the operational database
 * and the data warehouse, creates database adapter objects from them, and passes both to
 * CampaignOutputHelper to validate output definitions. Any exception is logged as a warning and
 * not rethrown, so a failure here does not stop the wider job run. The finally block advances
 * CompletedStepCount whether or not the work succeeded, matching the TotalStepCount of 1 set when
 * the root configuration element changes.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Upgrades
{
    using System;
    using System.Diagnostics.Contracts;
    using System.ComponentModel;

    using PelneRex.Shared.ClientAccess;
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Management;
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.KnownException;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.DatabaseMapping;

    /// <summary>
    /// Validate the offer history tables are the latest design
    /// </summary>
    [Localizable(false)]
    public class ValidateOfferHistoryJob : ConfigurationJob
    {
        public ValidateOfferHistoryJob()
            : base()
        {
            this.Description = Shared.Globalization.Shared.ValidateOfferHistoryTables;
        }

        /// <summary>
        /// Resets the step total to the single step that Execute always counts, even when it fails.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // initialise the default number of steps
            this.TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                // report on what's happening
                LogInfoMessage("Upgrading offer history tables");

                // The installer helper is chosen by the core database type and asked for a
                // sys-admin connection to the operational database, while the warehouse uses the
                // ordinary connection helper.
                string operationalConnectionString = ClusterSharedDatabaseHelper.GetOpInstallerHelper(ConfigurationParameters.CoreDatabaseType).GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase, "Pulse", true);
                string warehouseConnectionString = ClusterSharedDatabaseHelper.GetConnectionString(ConfigurationParameters.MainDatabase, true);
                var connectionStrings = new ConnectionStrings
                {
                    OperationDatabase = operationalConnectionString,
                    DataWarehouse = warehouseConnectionString,
                };

                DatabaseAdapterObjects databaseObjects = DatabaseAdapterFactory.CreateDatabaseObjects(connectionStrings, false);
                // No session objects are passed here.
                CampaignOutputHelper.ValidateOutputDefintions(operationalConnectionString, databaseObjects, (SessionObjects)null);

                // report on what's happening
                LogInfoMessage("Upgraded offer history tables");
            }
            catch (Exception ex)
            {
                // Only the exception message is kept in the warning; the stack trace is not
                // logged.
                LogWarningMessage("An issue was encountered upgrading the offer history table structure, " + ex.Message);
            }
            finally
            {
                this.CompletedStepCount++;
            }
        }
    }
}
