/*
 * Warns before installation when configured databases already exist on the server. When the root
 * configuration element changes, the job counts its Database elements to set the step total and
 * description. Execute then opens one connection from the master connection string and checks each
 * named direct-child Database element. For each that exists it logs a warning, or an error when a
 * StopExecuting element is present.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database
{
    using PelneRex.Shared.Globalization;
    /// <summary>
    /// Checks if databases already exist
    /// </summary>
    [Localizable(false)]
    public class WarnIfDatabaseExistsJob : ClientConfigurationJob
    {
        public WarnIfDatabaseExistsJob()
        {
            // The default description stays until a configuration element is assigned.
            this.Description = Shared.CheckIfDatabasesAlreadyExists;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Counts Database elements at any depth below the root; for example, three found gives
            // a description formatted with 3, and zero gives the nothing-to-check text.
            this.TotalStepCount = RootConfigurationElement
                .Descendants("Database")
                .Select(element => element)
                .Count();

            if (this.TotalStepCount > 0)
            {
                this.Description = string.Format(Shared.CheckIf0DatabasesExistFormat, this.TotalStepCount);
            }
            else
            {
                this.Description = Shared.NothingToCheck;
            }

        }

        /// <inheritdoc/>

        public override void Execute()
        {
            // Declared outside the try so the finally block can close whatever was created,
            // including when Open fails.
            IDbConnection? connection = null;
            try
            {
                // Reset so a repeated run starts its progress from zero.
                this.CompletedStepCount = 0;
                // Get all <Database> elements that are under the <Databases/> element
                var databaseConfigElements = from e in this.RootConfigurationElement.Elements("Database")
                                             where e.Attribute("name") != null
                                             select e;

                // Only the presence of a StopExecuting child matters; its content is not read.
                var stopProcessing = this.RootConfigurationElement.Elements("StopExecuting").FirstOrDefault() != null;

                try
                {
                    connection = OpsDatabaseHelper.GetConnection(this.MasterConnectionString);
                    connection.Open();
                }
                catch (Exception e)
                {
                    // A failed open ends the job after logging, so no database is checked; the
                    // finally block still disposes the connection.
                    this.LogErrorMessage(string.Format(Shared.UnableToOpenAConnectionToDatabaseMaster0Format, e.Message));
                    return;
                }

                foreach (var databaseConfigElement in databaseConfigElements)
                {
                    // The where clause above keeps only elements with a name attribute, so this
                    // value is non-null here.
                    var databaseName = databaseConfigElement.Attribute("name")?.Value;

                    // Check if database already exists
                    var databaseNameToCreate = databaseName;
                    this.LogInfoMessage(string.Format(Shared.CheckingIfDatabase0ExistsFormat, databaseNameToCreate));
                    if (OpsDatabaseHelper.DatabaseExists(connection, databaseNameToCreate))
                    {
                        // if database exists and <StopExecuting> information available in config,
                        // then log an error
                        if (stopProcessing)
                        {
                            // With StopExecuting present, an existing database is logged as an
                            // error rather than a warning.
                            this.LogErrorMessage("Database '{0}' already exists! Aborting execution ...", databaseName!);
                        }
                        else
                        {
                            var logMessage = string.Format(Shared.Database0AlreadyExistsThisDatabaseWillBeDroppedDuringTheInstallationFormat, databaseNameToCreate);
                            this.LogWarningMessage(logMessage, DeploymentLogStatus.Warning);
                        }
                    }

                    // Counted for every checked element, whether or not the database exists.
                    this.CompletedStepCount = this.CompletedStepCount + 1;
                }

                this.LogInfoMessage(Shared.Completed);
            }
            catch (Exception ex)
            {
                // Any other failure is logged rather than rethrown, so the caller receives no
                // exception.
                this.LogException(ex);
            }
            finally
            {
                // Exceptions from closing are swallowed so cleanup cannot mask the outcome already
                // logged.
                try
                {
                    connection?.Close();
                    connection?.Dispose();
                }
                catch (Exception)
                {
                }
            }


        }
    }
}
