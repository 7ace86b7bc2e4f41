/*
 * Verifies that the tables, stored procedures and plugins listed in the configuration are present
 * in each named database, logging a warning for each one that is missing.
 * OnRootConfigurationElementChanged counts the DatabaseCheck elements to set the description and
 * TotalStepCount. Execute then walks each Database element, opens a sys-admin connection to it,
 * and runs each of its checks through OpsDatabaseHelper, advancing CompletedStepCount once per
 * check. Missing objects are reported as warnings rather than errors. A database that cannot be
 * opened is logged as an error and skipped, so the others are still checked.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database
{
    using PelneRex.Shared.Globalization;
    [Localizable(false)]
    public class DatabaseInstallCheckJob : ConfigurationJob
    {
        public DatabaseInstallCheckJob()
        {
            Description = Shared.CheckIfDatabaseObjectsExist;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Counts DatabaseCheck elements at any depth under the root, not only those directly
            // under Database elements.
            var totalScriptCount = (from element in RootConfigurationElement.Descendants("DatabaseCheck") select element).Count();
            // A check counts as a plugin check only when its type attribute is exactly "Plugin",
            // compared case-sensitively; a check with no type attribute counts as a database
            // object.
            var pluginCheckCount = (from element in RootConfigurationElement.Descendants("DatabaseCheck") where element.Attribute("type")?.Value?.Equals("Plugin") == true select element).Count();
            // Leaves only the non-plugin checks. For example, 5 checks of which 2 are plugins give
            // the description "Check if 3 database object(s) and 2 plugin(s) exist" and a
            // TotalStepCount of 5.
            totalScriptCount -= pluginCheckCount;

            if (totalScriptCount > 0 && pluginCheckCount > 0)
            {
                Description = String.Format("Check if {0} database object(s) and {1} plugin(s) exist", totalScriptCount, pluginCheckCount);
            }
            else if (totalScriptCount > 0)
            {
                Description = String.Format("Check if {0} database object(s) exist", totalScriptCount);
            }
            else if (pluginCheckCount > 0)
            {
                Description = String.Format("Check if {0} plugin(s) exist", pluginCheckCount);
            }
            else
            {
                Description = Shared.NothingToCheck;
            }

            TotalStepCount = totalScriptCount + pluginCheckCount;
        }

        public override void Execute()
        {
            try
            {
                CompletedStepCount = 0;

                // Only Database elements directly under the root that have a name attribute are
                // processed; the check below also skips names that are blank.
                var databases = from element in RootConfigurationElement.Elements("Database") where element.Attribute("name") != null select element;

                foreach (var database in databases)
                {
                    var databaseName = database.Attribute("name")?.Value;

                    if (!string.IsNullOrWhiteSpace(databaseName))
                    {
                        // Each database gets its own connection string, built from the operational
                        // database settings and the configured name.
                        string sysAdminConnectionString = OpsDatabaseHelper.GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase, databaseName, false);

                        // Here the suffixed name is used only in log messages; for example, name
                        // "Ops" with suffix "Test" is reported as "Ops_Test".
                        string databaseNameCheck = databaseName;
                        if (!String.IsNullOrEmpty(ConfigurationParameters.OperationalDatabase.DatabaseNameSuffix))
                        {
                            databaseNameCheck = databaseName + "_" + ConfigurationParameters.OperationalDatabase.DatabaseNameSuffix;
                        }

                        LogInfoMessage("Checking objects in database " + databaseNameCheck);

                        IDbConnection dbConnection;
                        try
                        {
                            dbConnection = OpsDatabaseHelper.GetConnection(sysAdminConnectionString);
                            dbConnection.Open();
                        }
                        catch (Exception exception)
                        {
                            // A database that cannot be opened is logged and skipped, and none of
                            // its checks advance CompletedStepCount.
                            LogMessage("Unable to open a connection to database '" + databaseNameCheck + "'. " + exception.Message, DeploymentLogStatus.Error);
                            continue;
                        }

                        try
                        {
                            // Checks that lack either a name or a type attribute are ignored and
                            // do not advance CompletedStepCount.
                            var databaseChecks = from element in database.Elements("DatabaseCheck") where element.Attribute("name") != null && element.Attribute("type") != null select element;

                            foreach (var databaseCheck in databaseChecks)
                            {
                                var type = databaseCheck.Attribute("type")?.Value;
                                var name = databaseCheck.Attribute("name")?.Value;
                                // Objects are looked up in the dbo schema unless the check
                                // supplies its own schema attribute.
                                var schema = "dbo";
                                if (databaseCheck.Attribute("schema") != null)
                                {
                                    schema = databaseCheck.Attribute("schema").Value;
                                }

                                if (type == "Table")
                                {
                                    if (!OpsDatabaseHelper.TableExists(dbConnection, name, schema))
                                    {
                                        LogMessage("Table '" + name + "' does not exist in database '" + databaseNameCheck + "'", DeploymentLogStatus.Warning);
                                    }
                                    else if (databaseCheck.Attribute("hasRows")?.Value == "True")
                                    {
                                        // Row population is checked only for tables that exist and
                                        // whose hasRows attribute is exactly "True".
                                        if (!OpsDatabaseHelper.TableHasRows(dbConnection, name, schema))
                                        {
                                            LogMessage("Table '" + name + "' in database '" + databaseNameCheck + "' has not been populated with any values", DeploymentLogStatus.Warning);
                                        }
                                    }
                                }
                                else if (type == "Proc")
                                {
                                    // ProcedureExists and PluginExists take the schema before the
                                    // name, whereas the table helpers take the name first.
                                    if (!OpsDatabaseHelper.ProcedureExists(dbConnection, schema, name))
                                    {
                                        LogMessage("Stored procedure '" + name + "' does not exist in database '" + databaseNameCheck + "'", DeploymentLogStatus.Warning);
                                    }
                                }
                                else if (type == "Plugin")
                                {
                                    if (!OpsDatabaseHelper.PluginExists(dbConnection, schema, name))
                                    {
                                        LogMessage("Plugin '" + name + "' has not been uploaded into table 'op_PlugInAssemblies' in database '" + databaseNameCheck + "'", DeploymentLogStatus.Warning);
                                    }
                                }

                                // Reached for every check whatever its outcome, including types
                                // other than Table, Proc or Plugin, which are not checked at all.
                                CompletedStepCount++;
                            }
                        }
                        catch (Exception exception)
                        {
                            // An exception during the checks stops the remaining checks for this
                            // database only; the loop then moves on to the next database.
                            LogException(exception);
                        }
                        finally
                        {
                            try
                            {
                                if (dbConnection != null && dbConnection.State == ConnectionState.Open)
                                {
                                    // Closing is wrapped so that a failure here cannot escape the
                                    // finally block and interrupt the loop over databases.
                                    dbConnection.Close();
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                // Logged even when some databases could not be opened, since each of those
                // failures has already been reported individually.
                LogInfoMessage("Completed");
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }
}
