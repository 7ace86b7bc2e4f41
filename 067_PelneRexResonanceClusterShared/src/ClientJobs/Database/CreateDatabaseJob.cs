/*
 * Runs the SQL scripts named by each RunScripts configuration element against one or more
 * databases, and after a non-install Pulse run it also applies task upgrades described in JSON
 * files to online clients. For each element, Execute first builds a list of connections from the
 * databaseName attribute. Interaction and InteractionAudit get one connection per online client
 * row, Pulse and Pulse_Logging updates get an operational or sysadmin connection string, and
 * everything else gets the master connection. Each connection is handed to a
 * DatabaseScriptExecutor configured from ConfigurationParameters, and its errors are logged as
 * warnings. An exception from one connection is logged and the loop moves on to the next; an
 * exception while resolving connections ends the whole run through the outer handler.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Npgsql;
using PelneRex.Resonance.ClusterShared.ApiEndpoints;
using PelneRex.Resonance.ClusterShared.ClientJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.ClientJobs.Database.Models;
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp;
using PelneRex.Resonance.ClusterShared.Deployment;
using PelneRex.Resonance.ClusterShared.Upgrades;
using PelneRex.Shared.AsynchronousJobs;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Base;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Installation;
using PelneRex.Shared.TaskManager;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Linq;
using Strings = PelneRex.Shared.Globalization.Shared;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Database
{
    using PelneRex.Shared.Globalization;
    [Localizable(false)]
    public class CreateDatabaseJob : ClientConfigurationJob
    {
        /// <summary>
        /// When set, progress messages go here and the same logger is passed to every script
        /// executor; when null, messages go to Trace only in dev mode.
        /// </summary>
        public ILogger Logger { get; set; }

        public CreateDatabaseJob() : base()
        {
            this.Description = Strings.RunScriptsToCreateUpdateTheDatabase;
            // With this off by default, no .sql file is written unless a caller enables it and
            // also supplies FileOutputFolder.
            this.OutputToFile = false;
        }

        /// <summary>
        /// Recomputes the progress total whenever a new configuration root is assigned; Execute
        /// then adds one completed step per RunScripts element.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // Only RunScripts elements with a type attribute are counted, but Execute visits every
            // RunScripts element and reads type without a null check when building the executor, so
            // an element lacking it throws there and is logged for that connection.
            this.TotalStepCount = this.RootConfigurationElement.Elements("RunScripts").Count(e => e.Attribute("type") != null);
        }

        /// <summary>
        /// When true, only the first connection of each RunScripts element appends its generated
        /// SQL to a file named after its DatabaseName inside FileOutputFolder.
        /// </summary>
        public bool OutputToFile { get; set; }
        /// <summary>
        /// Must be non-null whenever OutputToFile is true, because it is dereferenced with the
        /// null-forgiving operator when the file is opened.
        /// </summary>
        public string? FileOutputFolder { get; set; }
        /// <summary>
        /// Reset at the start of Execute and set to true when any executor's Execute returns false;
        /// this job only writes it, so it reports failure to whoever runs the job.
        /// </summary>
        public bool HasStopOneError { get; set; }
        
        public override void Execute()
        {
            try
            {
                // Both counters are reset here, so running the same job a second time starts its
                // progress and error state from scratch.
                this.CompletedStepCount = 0;
                this.HasStopOneError = false;
                foreach (var execute in this.RootConfigurationElement.Elements("RunScripts"))
                {
                    // databaseName selects the connection branch below; when it is missing, the
                    // element falls through to the master connection.
                    var dbname = execute.Attribute("databaseName")?.Value;
                    // When present, the override replaces the database name used in the Pulse and
                    // Pulse_Logging connection strings and becomes CreateDatabaseName for the
                    // executor.
                    var customDbNameOverride = execute.Attribute("nameOverride")?.Value;
                    List<DatabaseConnection> connections = new List<DatabaseConnection>();
                    // Each online client row gives a database name: column 0 for Interaction and
                    // column 1 for InteractionAudit. DatabaseName stays the configured name, while
                    // the connection string points at that client's database.
                    if (dbname == "Interaction" || dbname == "InteractionAudit")
                    {
                        foreach (DataRow row in OpsDatabaseHelper.GetOnlineClients(this.PulseConnectionString).Rows)
                        {
                            try
                            {
                                // A row is skipped when either column is null, even if only the
                                // other column is needed.
                                if (!Convert.IsDBNull(row[0]) && !Convert.IsDBNull(row[1]))
                                {
                                    var dbName = (string)row[0];
                                    if (dbname == "InteractionAudit")
                                    {
                                        dbName = (string)row[1];
                                    }
                                    connections.Add(new DatabaseConnection
                                    {
                                        ConnectionName = ClientAccessHelper.GetConnectionString(dbName, PulseConnectionString),
                                        DatabaseName = dbname
                                    });
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one client row is logged as a warning and the
                                // remaining rows are still processed.
                                this.LogWarningMessage(ex.Message);
                            }
                        }
                    }
                    else if (dbname == "Pulse" && !(execute.Attribute("type")?.Value.Equals("install", StringComparison.InvariantCultureIgnoreCase) ?? false))
                    {
                        // non install Pulse update
                        var cstring = this.PulseConnectionString;
                        // With an override, the sysadmin connection string for the overriding
                        // database is used instead of PulseConnectionString.
                        if (!string.IsNullOrWhiteSpace(customDbNameOverride))
                        {
                            cstring = this.OpsDatabaseHelper?.GetSysAdminConnectionString(this.ConfigurationParameters.OperationalDatabase.ConnectionParameters,
                                customDbNameOverride,
                                false,
                                string.Empty);
                        }
                        connections.Add(new DatabaseConnection
                        {
                            ConnectionName = cstring,
                            DatabaseName = dbname
                        });
                    }
                    else if (dbname == "Pulse_Logging" && !(execute.Attribute("type")?.Value.Equals("install", StringComparison.InvariantCultureIgnoreCase) ?? false))
                    {
                        // non install Pulse_logging update, has to be handled specially because the connection string might not be valid at the point in time that the schema update is run
                        var cstring = this.OpsDatabaseHelper?.GetSysAdminConnectionString(this.ConfigurationParameters.OperationalDatabase.ConnectionParameters,
                               string.IsNullOrWhiteSpace(customDbNameOverride) ? "Pulse_Logging" : customDbNameOverride,
                               false,
                               string.Empty);
                        connections.Add(new DatabaseConnection
                        {
                            ConnectionName = cstring,
                            DatabaseName = dbname
                        });
                    }
                    else
                    {
                        // Install runs of Pulse and Pulse_Logging, and any other or missing
                        // databaseName, all use the master connection string.
                        connections.Add(new DatabaseConnection
                        {
                            ConnectionName = this.MasterConnectionString,
                            DatabaseName = dbname
                        });
                    }
                    // Because of this flag, only the first connection gets a file writer; in the
                    // Interaction case with several clients, every later client runs with
                    // FileOutput null.
                    var first = true;
                    foreach (var conn in connections)
                    {
                        StreamWriter? fileOutput = null;
                        try
                        {
                            if (this.Logger != null)
                            {
                                Logger.LogInformation("Executing SQL for database '" + conn.DatabaseName + "'");
                            }
                            else if (this.IsDevMode)
                            {
                                System.Diagnostics.Trace.WriteLine("");
                                System.Diagnostics.Trace.WriteLine($"Executing SQL for database '{conn.DatabaseName}'");
                                System.Diagnostics.Trace.WriteLine("");
                            }

                            if (first && this.OutputToFile)
                            {
                                // The writer opens in append mode, so repeated runs add to the
                                // same file instead of replacing it.
                                fileOutput = new StreamWriter(Path.Combine(this.FileOutputFolder!, conn.DatabaseName + ".sql"), true);
                            }
                            first = false;

                            var ver = !string.IsNullOrWhiteSpace(this.ConfigurationParameters.ClusterInstalledVersion) ? Version.Parse(this.ConfigurationParameters.ClusterInstalledVersion) : new Version();


                            var execution = new DatabaseScriptExecutor
                            {
                                UseExistingDatabase = this.ConfigurationParameters.UseExistingDatabases,
                                ConnectionString = conn.ConnectionName,
                                DatabaseName = conn.DatabaseName,
                                DatabaseType = this.ConfigurationParameters.CoreDatabaseType,
                                IsInstall = execute.Attribute("type").Value.Equals("install", StringComparison.InvariantCultureIgnoreCase),
                                SQLDeploymentFolder = this.ConfigurationParameters.SourceRootFolder,
                                InstalledVersion = ver,
                                IsDevMode = this.IsDevMode,
                                Logger = Logger,
                                FileOutput = fileOutput,
                                DatabaseNameOverride = customDbNameOverride,
                                CreateDBArguments = new CreateDatabaseArguments
                                {
                                    UseCustomDataFolder = this.ConfigurationParameters.OperationalDatabase.DeploymentSettings.IsUsingCustomDataFolder,
                                    CustomDataFolder = this.ConfigurationParameters.OperationalDatabase.DeploymentSettings.CustomDataFolder,

                                    IsUsingCustomServiceCredentials = this.ConfigurationParameters.IsUsingCustomServiceCredentials,
                                    ServiceCredentialsUsernameStandardized = this.ConfigurationParameters.ServiceCredentialsUsernameStandardized,
                                    IsUsingDBCreds = this.ConfigurationParameters.OperationalDatabase.ConnectionParameters.IsUsingCredentials,
                                    DBUsername = this.ConfigurationParameters.OperationalDatabase.ConnectionParameters.Username,
                                    DBPassword = this.ConfigurationParameters.OperationalDatabase.ConnectionParameters.Password,
                                    CreateDatabaseName = string.IsNullOrWhiteSpace(customDbNameOverride) ? conn.DatabaseName : customDbNameOverride
                                }
                            };
                            // A false result only sets the flag; upgrade functions, error logging
                            // and the following connections still run.
                            if (!execution.Execute())
                            {
                                this.HasStopOneError = true;
                            }

                            // A flagged v_7_4_SchemaUpdate entry runs against
                            // PulseConnectionString, not against the current connection, and it
                            // runs once for each flagged entry.
                            if (execution.UpgradeFunctions?.Count > 0)
                            {
                                foreach (var upgrades in execution.UpgradeFunctions)
                                {
                                    if(upgrades?.v_7_4_SchemaUpdate ?? false)
                                    {
                                        v7UpgradeHelper.v_7_4_SchemaUpdate(this.PulseConnectionString);
                                    }
                                }
                            }

                            // Executor errors are logged as warnings rather than exceptions, so
                            // they do not stop the remaining steps; in dev mode they are also
                            // written to Trace.
                            if (execution.HasErrors)
                            {
                                if (IsDevMode)
                                {
                                    Trace.WriteLine("**********");
                                    Trace.WriteLine("Errors:");
                                }
                                foreach (var error in execution.Errors)
                                {
                                    this.LogWarningMessage(error);
                                    if (this.IsDevMode)
                                    {
                                        Trace.WriteLine(error);
                                    }
                                }
                            }

                            // Run ef core upgrades
                            if (!execution.IsInstall && conn.DatabaseName == "Pulse")
                            {
                                // Get the files in dirInfo
                                DBScriptLocation jsonUpgradeDBFolder = new DBScriptLocation(Path.Combine(this.ConfigurationParameters.SourceRootFolder, "JSON Documents", "Pulse Database", "Upgrades"))
                                {
                                    ScriptFiles = new List<DBScript>()
                                };
                                // The JSON upgrade folder is SourceRootFolder/JSON Documents/Pulse
                                // Database/Upgrades; when it does not exist, this whole step is
                                // skipped without a message.
                                var dirInfo = new DirectoryInfo(jsonUpgradeDBFolder.Folder);
                                if (dirInfo.Exists)
                                {
                                    // The online client list is loaded lazily by the first file
                                    // that has non-cluster new tasks, and later files reuse it
                                    // without querying again.
                                    List<Shared.DataModels.Cluster.NortaliaClients>? clients = null;
                                    // Loop through each Json file
                                    foreach (var script in dirInfo.GetFiles("*.json").Select(f => new DBScript(jsonUpgradeDBFolder.Folder, f.Name)).ToList().OrderBy(f => f.FileName))
                                    {
                                        try
                                        {
                                            // A file qualifies only when its name has exactly four
                                            // underscore-separated parts and the first is Pulse in
                                            // any case; the second part is ignored. For example,
                                            // Pulse_X_7_4.json gives major 7 and minor 4.
                                            var nameParts = Path.GetFileNameWithoutExtension(script.FileName)?.Split('_') ?? new string[] { };
                                            // Check criteria of the file name
                                            if (nameParts.Length == 4 &&
                                                nameParts[0].Equals("Pulse", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                // The last 2 parts of the file name
                                                var major = nameParts[2];
                                                var minor = nameParts[3];
                                                if (int.TryParse(major, out int intMajor) &&
                                                int.TryParse(minor, out int intMinor))
                                                {
                                                    // Create the start & end versions that the tasks in the file apply to
                                                    Version performStart = new Version(2, 0, 0, 0);
                                                    // The upper bound is major.minor.999999.0. With file
                                                    // 7_4, an installed 7.3.5 or 7.4 falls inside the
                                                    // window and the file applies, while 7.5.0 falls
                                                    // outside and the file is skipped.
                                                    Version performEnd = new Version(intMajor, intMinor, 999999, 0);

                                                    // Check the installed version is between the start and end versions
                                                    if (ver.CompareTo(performStart) >= 0 && ver.CompareTo(performEnd) <= 0)
                                                    {
                                                        // A null result, or a result with no Tasks or New
                                                        // list, fails the check below, so such a file has no
                                                        // effect.
                                                        var taskData = JsonConvert.DeserializeObject<DatabaseUpgradeCommands>(File.ReadAllText(script.FilePath));
                                                        // Check if any new tasks are within the file
                                                        if (taskData?.Tasks?.New?.Where(t => !t.IsCluster).Any() == true)
                                                        {
                                                            // The context's database type follows
                                                            // CoreDatabaseType: PostgreSQL maps to PostgreSQL,
                                                            // and every other value maps to MSSQL.
                                                            using (var pulse = ContextHelper.GetPulseContext(this.PulseConnectionString,
                                                                false,
                                                                this.ConfigurationParameters.CoreDatabaseType == OpDatabaseType.PostgreSQL ? OperationalDatabaseTypes.PostgreSQL : OperationalDatabaseTypes.MSSQL))
                                                            {
                                                                // Get the online clients
                                                                clients ??= pulse.NortaliaClients.Where(c => c.Status == ClientStatus.Online.ToString()).ToList();
                                                                // Loop through each client
                                                                foreach (var client in clients)
                                                                {
                                                                    // client.DatabaseMode doesn't populate the clientdatabasemode correctly
                                                                    Enum.TryParse(client.DatabaseMode, out ClientDatabaseMode clientMode);
                                                                    // Gets the tasks for the client
                                                                    var existingTasks = ClientTaskHelper.GetTasks(client.ClientID, clientMode);
                                                                    // Filled per client with the entries from that
                                                                    // client's own task list whose names match new tasks
                                                                    // in the file.
                                                                    var tasksToAdd = new List<Shared.DataModels.Cluster.Task>();
                                                                    // Match the new tasks in the file against the client's tasks
                                                                    foreach (var item in taskData?.Tasks?.New?.Where(t => !t.IsCluster) ?? Enumerable.Empty<SystemTask>())
                                                                    {
                                                                        // Names are compared case-insensitively against the
                                                                        // client's task list. A new task with no match in
                                                                        // that list is silently skipped, and a match is
                                                                        // taken from the client's list, not from the file.
                                                                        var missing = existingTasks.FirstOrDefault(t => t.TaskName.Equals(item.Name, StringComparison.InvariantCultureIgnoreCase));
                                                                        if (missing != null)
                                                                        {
                                                                            tasksToAdd.Add(missing);
                                                                        }
                                                                    }
                                                                    // If any tasks are needed add to the database
                                                                    if (tasksToAdd.Any())
                                                                    {
                                                                        // The tasks are written through the same Pulse
                                                                        // context that was used to load the clients.
                                                                        TaskManagerHelper.AddTasks(pulse, tasksToAdd);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure in one JSON file is logged with the file,
                                            // and the following files are still processed.
                                            LogException($"Error applying ef core upgrades for file {script}", ex);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged without rethrowing, so the writer cleanup below still runs
                            // and the next connection is attempted.
                            this.LogException(ex);
                        }
                        try
                        {
                            // The writer is closed after every connection; errors during disposal
                            // are swallowed so they cannot interrupt the loop.
                            if (fileOutput != null)
                            {
                                fileOutput.Dispose();
                                fileOutput = null;
                            }
                        }
                        catch (Exception) { }
                    }
                    // Progress counts RunScripts elements, not connections, and it advances even
                    // when the connections failed.
                    this.CompletedStepCount++;
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions outside the per-connection handler, such as loading
                // the online clients; the remaining RunScripts elements are then not processed.
                this.LogException(ex);
            }
        }
    }
}
