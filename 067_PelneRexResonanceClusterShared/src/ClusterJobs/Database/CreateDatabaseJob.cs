/*
 * Creates or updates databases by running the scripts described in the job's configuration XML.
 * `Execute` first checks that the master connection string can be opened at all, and gives up
 * without running anything if it can't. It then handles each `RunScripts` element that names a
 * database. For each one it builds a `DatabaseScriptExecutor` from the element's attributes and
 * the shared `ConfigurationParameters`, optionally sends the script text to a file, runs it and
 * reports its errors. `TotalStepCount` is recomputed whenever the root configuration element
 * changes. Any exception inside the loop is logged and ends the whole run, so later databases are
 * not processed.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Database;
using Microsoft.Extensions.Logging;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database
{
    [System.ComponentModel.Localizable(false)]
    public class CreateDatabaseJob : ConfigurationJob
    {
        /// <summary>
        /// Optional. When it is null, messages go through `LogInfoMessage`, or through `Trace` in
        /// dev mode, instead.
        /// </summary>
        public ILogger Logger { get; set; }
        private List<string> OpsDatabases = new List<string> { "Interaction", "InteractionAudit" };
        public CreateDatabaseJob()
        {
            // Defaults to executing scripts against the server rather than writing them to disk.
            Description = global::PelneRex.Shared.Globalization.Shared.RunScriptsToCreateUpdateTheDatabase;
            OutputToFile = false;
        }
        protected override void OnRootConfigurationElementChanged()
        {
            // Counts `Script` elements at any depth, not only those under `RunScripts`. For
            // example, two `RunScripts` elements holding 3 and 4 scripts give a total of 7.
            TotalStepCount = RootConfigurationElement.Descendants("Script").Count();
        }

        /// <summary>
        /// False by default. Set to true if the scripts should be output to disk instead of executed.
        /// </summary>
        public bool OutputToFile { get; set; }

        /// <summary>
        /// Only used when OutputToFile is True. The base path on disk to output scripts
        /// to.
        /// </summary>
        public string FileOutputFolder { get; set; }

        public override void Execute()
        {
            try
            {
                // Opens and immediately closes the connection only to prove that the server is
                // reachable; the `using` block disposes it either way.
                using (IDbConnection opsCon = OpsDatabaseHelper.GetConnection(MasterConnectionString))
                {
                    opsCon.Open();
                    opsCon.Close();
                }
            }
            catch (Exception ex)
            {
                // Returning here means no `RunScripts` element is processed when the probe fails.
                this.LogException("Unable to open a connection to the database", ex);
                return;
            }

            try
            {
                // Loop through all RunScripts configuration elements and run the scripts
                foreach (XElement element in RootConfigurationElement.Elements("RunScripts").ToArray())
                {
                    // Both settings objects are re-read for every element, and a null is replaced
                    // by a default instance so the property reads below cannot throw. Despite its
                    // name, `connectionParameters` holds the deployment settings.
                    var connectionParameters = ConfigurationParameters.OperationalDatabase.DeploymentSettings ?? new Resonance.ClusterShared.Database.Models.DatabaseDeploymentSettings();
                    var connSettings = ConfigurationParameters.OperationalDatabase.ConnectionParameters ?? new Resonance.ClusterShared.Database.Models.DatabaseConnectionParameters();

                    string databaseName = element.Attribute("databaseName")?.Value;
                    // Elements with a missing or blank `databaseName` attribute are skipped
                    // silently.
                    if (!string.IsNullOrWhiteSpace(databaseName))
                    {
                        if (this.Logger != null)
                        {
                            this.Logger.LogInformation($"Executing SQL for database '{databaseName}'");
                        }
                        else
                        {
                            LogInfoMessage("Creating/updating {0} database", databaseName);
                        }
                        if (IsDevMode)
                        {
                            Trace.WriteLine("");
                            Trace.WriteLine("Executing SQL for database '" + databaseName + "'");
                            Trace.WriteLine("");
                        }
                        StreamWriter fileOutput = null;
                        if (OutputToFile)
                        {
                            // Opens `<databaseName>.sql` in `FileOutputFolder` in append mode.
                            // Repeated runs, or two elements naming the same database, add to the
                            // same file.
                            fileOutput = new StreamWriter(Path.Combine(FileOutputFolder, databaseName + ".sql"), append: true);
                        }

                        // `IsInstall` is true only when the `type` attribute equals "install",
                        // ignoring case. An empty `InstalledVersion` becomes `Version` 0.0, while
                        // a malformed one makes `Version.Parse` throw, which the outer catch logs
                        // before ending the run.
                        var command = new DatabaseScriptExecutor
                        {
                            ConnectionString = MasterConnectionString,
                            DatabaseName = databaseName,
                            InstallDatabaseSuffix = connectionParameters.DatabaseNameSuffix,
                            DatabaseType = ConfigurationParameters.CoreDatabaseType,
                            IsInstall = element.Attribute("type")?.Value?.Equals("install", System.StringComparison.InvariantCultureIgnoreCase) ?? false,
                            SQLDeploymentFolder = ConfigurationParameters.SourceRootFolder,
                            InstalledVersion = !string.IsNullOrWhiteSpace(ConfigurationParameters.InstalledVersion) ? Version.Parse(ConfigurationParameters.InstalledVersion) : new Version(),
                            IsDevMode = IsDevMode,
                            Logger = Logger,
                            FileOutput = fileOutput,
                            CreateDBArguments = new CreateDatabaseArguments
                            {
                                UseCustomDataFolder = connectionParameters.IsUsingCustomDataFolder,
                                CustomDataFolder = connectionParameters.CustomDataFolder,
                                IsUsingCustomServiceCredentials = ConfigurationParameters.IsUsingCustomServiceCredentials,
                                ServiceCredentialsUsernameStandardized = ConfigurationParameters.ServiceCredentialsUsernameStandardized,
                                InstallDatabaseSuffix = connectionParameters.DatabaseNameSuffix,
                                IsUsingDBCreds = connSettings.IsUsingCredentials,
                                DBUsername = connSettings.Username,
                                DBPassword = connSettings.Password
                            }
                        };

                        // With existing databases, both suffixes are cleared so no suffixed name
                        // is built. The two known names are redirected to the configured existing
                        // databases; any other name keeps its own name with no override.
                        if (connectionParameters.UseExistingDatabases)
                        {
                            command.UseExistingDatabase = true;
                            command.InstallDatabaseSuffix = string.Empty;
                            command.CreateDBArguments.InstallDatabaseSuffix = string.Empty;
                            switch(databaseName)
                            {
                                case "Interaction":
                                    command.DatabaseNameOverride = connectionParameters.ExistingOpsDatabase;
                                    break;
                                case "InteractionAudit":
                                    command.DatabaseNameOverride = connectionParameters.ExistingAuditDatabase;
                                    break;
                            }
                        }
                        command.Execute();
                        // Each error is logged as a warning. It is also sent to `Logger` as an
                        // error or, when no logger is set, traced in dev mode.
                        if (command.HasErrors)
                        {
                            if (IsDevMode)
                            {
                                Trace.WriteLine("**********");
                                Trace.WriteLine("Errors:");
                            }
                            foreach (var e in command.Errors)
                            {
                                LogWarningMessage(e);
                                if (Logger != null)
                                {
                                    Logger.LogError(e);
                                }
                                else
                                {
                                    if (IsDevMode)
                                    {
                                        Trace.WriteLine(e);
                                    }
                                }
                            }
                        }
                        try
                        {
                            // The writer is disposed only after the executor has run, and any
                            // failure while disposing is ignored so that the "Finished" message is
                            // still logged.
                            if (fileOutput != null)
                            {
                                fileOutput.Dispose();
                                fileOutput = null;
                            }
                        }
                        catch(Exception) {}
                        LogInfoMessage("Finished creating {0} database", databaseName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for any failure in the loop, including `Version.Parse` or opening the
                // output file, and the remaining `RunScripts` elements are not processed.
                LogException(ex);
            }
        }
    }
}
