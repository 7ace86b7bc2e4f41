/*
 * Warns when any online client database shows recent activity from legacy workflows. For the SQL
 * Server, Amazon RDS SQL and Azure SQL database types, Execute lists online clients from the Pulse
 * database, opens a connection to each and runs a count query. It stops at the first client with a
 * non-zero count and logs a single warning. Other database types skip the check and simply
 * complete.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.Deployment;
using System.ComponentModel;
using System.Data;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
    using PelneRex.Shared.Globalization;
    /// <summary>
    /// Checks for running legacy workflows in the system, and prints it out as a warning if there
    /// are running workflows.
    /// </summary>
    [Localizable(false)]
    public class WarnOnLegacyWorkflowsJob : ClientConfigurationJob
    {
        /// <summary>
        /// Constructor for the WarnOnLegacyWorkflowsJob class.
        /// </summary>
        public WarnOnLegacyWorkflowsJob()
        {
            this.Description = "Check for running legacy workflows";
        }

        /// <summary>
        /// This handler executes when the configuration file provides a new Root Element.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            this.TotalStepCount = 1;
        }

        /// <summary>
        /// Executes the query to get workflows in the system, and checks for any running workflows.
        /// </summary>
        public override void Execute()
        {
            try
            {
                this.CompletedStepCount = 0;
                // The query uses the SQL Server functions DATEDIFF and GETUTCDATE and bracketed
                // names, so it is run only for these database types.
                if (this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.SQLServer
                    || this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.AmazonRDSSQL
                    || this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.AzureSQLDatabase)
                {
                    // Counts latest file versions whose workflows are Playing, Failed or Paused,
                    // are outside sandboxes, have a HostID other than 111 and had an event in the
                    // last 100 days.
                    var query = "Select Count(*) from op_Files f Inner Join op_Folders fo On f.FolderID = fo.ID " +
                        "Inner Join op_InteractionWorkflows w on f.ID = w.InteractionID " +
                        "Where f.[IsLatest] = 1 AND w.HostID<> 111 AND w.[Status] IN ('Playing', 'Failed', 'Paused') " +
                        "And IsSandBox = 0 AND DATEDIFF(day, w.LastEventTimestamp, GETUTCDATE())  <= 100";

                    // Get online client databases from Pulse database
                    DataTable dtClientDatabaseLocation = OpsDatabaseHelper.GetOnlineClients(this.PulseConnectionString);
                    bool hasWarning = false;

                    foreach (DataRow row in dtClientDatabaseLocation.Rows)
                    {
                        // Column 0 must hold a non-null string connection string; other rows are
                        // skipped.
                        if (!System.DBNull.Value.Equals(row[0]) && row[0] is string)
                        {
                            // The using block disposes each connection whether the query succeeds,
                            // fails or breaks out of the loop.
                            using (IDbConnection cn = OpsDatabaseHelper.GetConnection(OpsDatabaseHelper.RemoveConnectionPrefix((string)row[0])))
                            {
                                try
                                {
                                    cn.Open();
                                    if (System.Convert.ToInt32(OpsDatabaseHelper.GetCommand(cn, query).ExecuteScalar()) > 0)
                                    {
                                        hasWarning = true;
                                        // One matching client is enough to warn, so the remaining
                                        // clients are not queried.
                                        break;
                                    }
                                }
                                catch (System.Exception exc)
                                {
                                    // A client that cannot be opened or queried is logged as a
                                    // warning, and the loop continues with the next client.
                                    this.LogWarningException("An error was encountered testing for legacy workflows", exc);
                                }
                            }
                        }
                    }

                    if (hasWarning)
                    {
                        this.LogWarningMessage("Recent workflows running in the now retired Workflow Manager service have been detected. This service is no longer supported and any workflows still in use will no longer be controlled by the system");
                    }
                }

                // Reached even when no client was checked. An exception from listing clients skips
                // this line and leaves the step count at zero.
                this.CompletedStepCount = 1;
                this.LogInfoMessage(Shared.Completed);
            }
            catch (System.Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
