/*
 * Reports, before an upgrade, which deprecated asset types each online client database still uses.
 * Execute parses the installed cluster version, then calls ExecuteScript once for each version
 * threshold the installation is below. The 6.0 report runs only on the SQL Server, Amazon RDS SQL
 * and Azure SQL database types, while the 6.1 report runs on any type. ExecuteScript lists online
 * clients from the Pulse database, runs the named report through a DatabaseScriptExecutor against
 * each client and logs the result for each asset type. Problems are logged as warnings or
 * information and are not thrown.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.Deployment;
using System.ComponentModel;
using System.Data;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Prerequisites
{
    /// <summary>
    /// Before upgrading to version 6 or later, check asset folders of client and deployment
    /// database to see if the deprecated asset types are in use.
    /// </summary>
    [Localizable(false)]
    public class PreUpgradeAssetCheckJob : ClientConfigurationJob
    {
        /// <summary>
        /// Constructor for the pre-upgrade deprecated asset check job.
        /// </summary>
        public PreUpgradeAssetCheckJob()
        {
            this.Description = "Check for deprecated assets";
            this.TotalStepCount = 1;
        }

        /// <summary>
        /// This executes the job script to check for deprecated assets
        /// and report.
        /// </summary>
        public override void Execute()
        {
            // Any exception escaping ExecuteScript, such as a failure to list online clients, is
            // logged as a warning and leaves CompletedStepCount unset.
            try
            {
                // Determine installed version
                if (!System.Version.TryParse(this.ConfigurationParameters.ClusterInstalledVersion, out _))
                {
                    // An empty or malformed version string ends the job here with an informational
                    // message; no report runs and the step is not marked complete.
                    LogInfoMessage("Unable to parse 'ClusterInstalledVersion'");
                    return;
                }

                // For upgrade to 6.0 or greater
                if (new System.Version(6, 0).CompareTo(new System.Version(this.ConfigurationParameters.ClusterInstalledVersion)) > 0)
                {
                    // Reached only when the installed version sorts below 6.0. For example, "5.9"
                    // runs both reports. "6.0.5" sorts above 6.0 because the undefined build of
                    // 6.0 ranks below 5, so only the 6.1 report runs. "6.1" runs neither report.
                    if (this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.SQLServer || this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.AmazonRDSSQL || this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.AzureSQLDatabase)
                    {
                        ExecuteScript("6.0", "Deprecated assets report v6.sql");
                    }
                }

                // For upgrade to 6.1 or greater
                if (new System.Version(6, 1).CompareTo(new System.Version(this.ConfigurationParameters.ClusterInstalledVersion)) > 0)
                {
                    // Runs for any database type whenever the installed version sorts below 6.1.
                    ExecuteScript("6.1", "Deprecated assets report v6 1.sql");
                }

                // Marked complete only when both version checks finish without an exception
                // escaping.
                this.CompletedStepCount = 1;
            }
            catch (System.Exception exc)
            {
                this.LogWarningException("Error checking for deprecated assets", exc);
            }
        }

        /// <summary>
        /// Runs one report script against every online client. Each row is handled in its own try
        /// block, so a bad row or an unreachable client logs a warning and the loop moves on to the
        /// next client.
        /// </summary>
        private void ExecuteScript(string version, string scriptName)
        {
            this.LogInfoMessage("Running v" + version + " check for deprecated assets");

            // Get online client databases from Pulse database
            DataTable dtClientDatabaseLocation = OpsDatabaseHelper.GetOnlineClients(this.PulseConnectionString);

            foreach (DataRow dr in dtClientDatabaseLocation.Rows)
            {
                try
                {
                    // Column 0 holds the prefixed connection string and column 2 the client name,
                    // and rows missing either are skipped silently. A non-string value in either
                    // column throws on the cast and is caught below.
                    if (!System.DBNull.Value.Equals(dr[0]) && !System.DBNull.Value.Equals(dr[2]))
                    {
                        var csFull = (string)dr[0];
                        var newCS = OpsDatabaseHelper.RemoveConnectionPrefix(csFull);
                        var clientName = (string)dr[2];

                        // InstalledVersion falls back to 0.0 for a blank version string, although
                        // Execute has already returned early for versions it cannot parse.
                        var db = new DatabaseScriptExecutor()
                        {
                            ConnectionString = newCS,
                            DatabaseType = this.ConfigurationParameters.CoreDatabaseType,
                            IsInstall = false,
                            SQLDeploymentFolder = this.ConfigurationParameters.SourceRootFolder,
                            InstalledVersion = !string.IsNullOrWhiteSpace(this.ConfigurationParameters.ClusterInstalledVersion) ? System.Version.Parse(this.ConfigurationParameters.ClusterInstalledVersion) : new System.Version()
                        };
                        db.SetDeprecatedAssetReport(scriptName);
                        if (db.HasErrors)
                        {
                            foreach (string error in db.Errors)
                            {
                                this.LogWarningMessage(error);
                            }
                        }

                        // A zero count is reported as information, and any other count as a
                        // warning that names the asset type and the client.
                        if (db.AssetCounts != null)
                        {
                            foreach (System.Collections.Generic.KeyValuePair<string, int> assetCount in db.AssetCounts)
                            {
                                if (assetCount.Value == 0)
                                {
                                    this.LogInfoMessage($"The deprecated asset type '{assetCount.Key}' is not currently in use with client '{clientName}'");
                                }
                                else
                                {
                                    this.LogWarningMessage($"The deprecated asset type '{assetCount.Key}' has been used with client '{clientName}'. After upgrading, this functionality will no longer be available");
                                }
                            }
                        }
                    }
                }
                catch (System.Exception exc)
                {
                    this.LogWarningMessage(exc.Message);
                }
            }
        }
    }
}
