/*
 * Checks that expected tables, stored procedures, plugins and usernames exist, and logs a warning
 * or error for each one that is missing. When the configuration root changes, the step total and
 * Description are derived from the DatabaseCheck elements. Execute then walks each Database
 * element that has a name, opens a connection using PulseConnectionString, and runs each
 * DatabaseCheck that has both a name and a type, advancing progress once per check. Missing
 * objects are only logged, so later checks always continue.
 */
using Microsoft.Extensions.Logging;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Globalization;
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;
using Strings = PelneRex.Shared.Globalization.Shared;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database
{
    [Localizable(false)]
    public class DatabaseInstallCheckJob : ClientConfigurationJob
    {
        public DatabaseInstallCheckJob()
            : base()
        {
            this.Description = Strings.CheckIfDatabaseObjectsExist;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Counts DatabaseCheck elements at any depth, including those without a type; the
            // Select is an identity projection.
            int count = this.RootConfigurationElement.Descendants("DatabaseCheck").Select(element => element).Count();
            // Only a type of exactly "Plugin", compared case-sensitively, counts as a plugin
            // check.
            int pluginCount = this.RootConfigurationElement.Descendants("DatabaseCheck").Where(element => element.Attribute("type") != null && 
                                                                                                          !string.IsNullOrEmpty(element.Attribute("type").Value) && 
                                                                                                          element.Attribute("type").Value.Equals("Plugin")).Count();
            // After subtraction, count holds the non-plugin checks. With 5 checks of which 2 are
            // plugins, the description reports 3 and 2 and the total is 5.
            count -= pluginCount;
            if (count > 0 && pluginCount > 0)
            {
                this.Description = String.Format(Strings.CheckIf0DatabaseObjectSAnd1PluginsExist, count, pluginCount);
            }
            else if (count > 0 && pluginCount == 0)
            {
                this.Description = String.Format(Strings.CheckIf0DatabaseObjectExist, count);
            }
            else if (count == 0 && pluginCount > 0)
            {
                this.Description = String.Format(Strings.CheckIf0PluginExist, pluginCount);
            }
            else
            {
                this.Description = Strings.NothingToCheck;
            }
            // The total is every DatabaseCheck descendant. Execute only counts checks that sit
            // directly under a named Database element and carry both name and type, so those are
            // what advance CompletedStepCount.
            this.TotalStepCount = count + pluginCount;
        }

        public override void Execute()
        {
            try
            {
                this.CompletedStepCount = 0;
                foreach (var database in this.RootConfigurationElement.Elements("Database").Where(element => element.Attribute("name") != null))
                {
                    var database1 = database.Attribute("name").Value;
                    this.LogInfoMessage(String.Format(Strings.CheckingObjectsInDatabase0, database1));
                    IDbConnection connection;
                    try
                    {
                        // Every Database element connects through PulseConnectionString; the name
                        // attribute is used only in the log messages.
                        connection = this.OpsDatabaseHelper.GetConnection(this.PulseConnectionString);
                        connection.Open();
                    }
                    catch (Exception ex)
                    {
                        this.LogMessage(String.Format(Strings.UnableToOpenAConnectionToDatabase, database1, ex.Message), DeploymentLogStatus.Error);
                        // When the connection cannot be opened, an error is logged and that
                        // database's checks are skipped, so their steps are never counted.
                        continue;
                    }
                    try
                    {
                        foreach (var databaseCheck in database.Elements("DatabaseCheck").Where(element => element.Attribute("name") != null && element.Attribute("type") != null))
                        {
                            string name = databaseCheck.Attribute("name").Value;
                            string type = databaseCheck.Attribute("type").Value;
                            // Without a schema attribute the checks use dbo.
                            string schema = "dbo";
                            if (databaseCheck.Attribute("schema") != null)
                            {
                                schema = databaseCheck.Attribute("schema").Value;
                            }
                            // A type matching no case is not checked, but it still advances the
                            // step count below.
                            switch (type)
                            {
                                case "Table":
                                    // A missing table gives a warning. An existing table is also
                                    // checked for rows, but only when hasRows is exactly the
                                    // string "True".
                                    if (!this.OpsDatabaseHelper.TableExists(connection, name, schema))
                                    {
                                        this.LogMessage(String.Format(Strings.Table0DoesNotExistInDatabaseFormat, name, database1), DeploymentLogStatus.Warning);
                                    }
                                    else if (databaseCheck.Attribute("hasRows") != null && databaseCheck.Attribute("hasRows").Value == "True" && !this.OpsDatabaseHelper.TableHasRows(connection, name, schema))
                                    {
                                        this.LogMessage($"Table '{name}' in database '{database1}' has not been populated with any values", DeploymentLogStatus.Warning);
                                    }
                                    break;

                                case "Proc":
                                    // ProcedureExists, PluginExists and UsernameExists take schema
                                    // before name, while TableExists takes name before schema.
                                    if (!this.OpsDatabaseHelper.ProcedureExists(connection, schema, name))
                                    {
                                        this.LogMessage($"Stored procedure '{name}' does not exist in database '{database1}'", DeploymentLogStatus.Warning);
                                    }
                                    break;

                                case "Plugin":
                                    if (!this.OpsDatabaseHelper.PluginExists(connection, schema, name))
                                    {
                                        this.LogMessage($"Plugin '{name}' has not been uploaded into table 'op_PlugInAssemblies' in database '{database1}'", DeploymentLogStatus.Warning);
                                    }
                                    break;
                                // A missing username is logged as an Error; every other missing
                                // object is logged as a Warning.
                                case "CoreUsername":
                                    if (!this.OpsDatabaseHelper.UsernameExists(connection, schema, name))
                                    {
                                        this.LogMessage($"The username '{name}' could not be found in the 'aspnet_Users' table in database '{database1}'", DeploymentLogStatus.Error);
                                    }
                                    break;
                            }
                            this.CompletedStepCount++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends the remaining checks for this database only; the loop
                        // then moves on to the next Database element.
                        this.LogException(ex);
                    }
                    finally
                    {
                        try
                        {
                            // The connection is closed in finally whether or not the checks threw,
                            // and errors during close are ignored.
                            if (connection != null && connection.State == ConnectionState.Open)
                            {
                                connection.Close();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Logged even when checks reported missing objects or a database could not be
                // opened.
                this.LogInfoMessage("Completed");
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
