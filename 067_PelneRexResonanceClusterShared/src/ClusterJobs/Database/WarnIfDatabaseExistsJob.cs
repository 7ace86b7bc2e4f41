/*
 * Warns before installation about each configured database that already exists on the server,
 * because such databases will be dropped. Execute opens one connection to master for the whole
 * run, checks each Database element's suffixed name against it, and advances CompletedStepCount
 * once per database.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database
{
    using PelneRex.Shared.Globalization;
    [Localizable(false)]
    public class WarnIfDatabaseExistsJob : ConfigurationJob
    {
        public WarnIfDatabaseExistsJob()
        {
            Description = Shared.CheckIfDatabasesAlreadyExists;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Counts Database elements at any depth, and the description lists their name
            // attributes separated by commas.
            TotalStepCount = (from element in RootConfigurationElement.Descendants("Database") select element).Count();

            if (TotalStepCount > 0)
            {
                Description = String.Format(Shared.CheckIf0DatabasesExistFormat, TotalStepCount, string.Join(", ", RootConfigurationElement.Descendants("Database").Select(element => element.Attribute("name")?.Value)));
            }
            else
            {
                Description = Shared.NothingToCheck;
            }
        }

        public override void Execute()
        {
            IDbConnection masterConnection = null;
            try
            {
                CompletedStepCount = 0;

                var databases = from element in RootConfigurationElement.Elements("Database") where element.Attribute("name") != null select element;

                try
                {
                    // A single master connection serves every existence check; if it cannot be
                    // opened, the job logs an error and returns without checking any database.
                    masterConnection = OpsDatabaseHelper.GetConnection(MasterConnectionString);
                    masterConnection.Open();
                }
                catch (Exception exception)
                {
                    LogErrorMessage("Unable to open a connection to database 'master'. " + exception.Message);
                    return;
                }

                foreach (var database in databases)
                {
                    var databaseName = database.Attribute("name")?.Value;

                    Contract.Assert(!string.IsNullOrWhiteSpace(databaseName), "WarnIfDatabaseExistsJob.Execute ==> !string.IsNullOrWhiteSpace(databaseName)");

                    // Existence is checked against the suffixed name, so "Ops" with suffix "Test"
                    // is looked up as "Ops_Test".
                    string databaseNameCheck = databaseName;
                    if (!String.IsNullOrEmpty(ConfigurationParameters.OperationalDatabase.DatabaseNameSuffix))
                    {
                        databaseNameCheck = databaseName + "_" + ConfigurationParameters.OperationalDatabase.DatabaseNameSuffix;
                    }

                    LogInfoMessage("Checking if database " + databaseNameCheck + " exists");

                    if (OpsDatabaseHelper.DatabaseExists(masterConnection, databaseNameCheck))
                    {
                        // An existing database only produces a warning; the job neither stops nor
                        // changes anything.
                        LogWarningMessage("Database '" + databaseNameCheck + "' already exists. This database will be dropped during the installation", DeploymentLogStatus.Warning);
                    }

                    CompletedStepCount++;
                }

                LogInfoMessage("Completed");
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
            finally
            {
                try
                {
                    // Close and Dispose also run when opening failed, and any exception they throw
                    // is swallowed here.
                    masterConnection?.Close();
                    masterConnection?.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
