/*
 * Installs or upgrades one database through an install aid chosen by DatabaseType, and records
 * failures in Errors instead of throwing. Execute picks the path. An upgrade collects the
 * versioned JSON documents and runs the SQL the aid builds from them. An install can first create
 * the database over the unmodified connection, then connects to TargetDatabaseName and runs the
 * table and function scripts followed by the aid's post-create scripts. Both paths send their
 * statements through RunStatements, which runs each one with no timeout or, when FileOutput is
 * set, only writes it out. Nothing here clears Errors, so it accumulates across calls.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PelneRex.Resonance.ClusterShared.Deployment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    /// <summary>
    /// Runs the scripts of one system database (Pulse, Pulse_Logging, Interaction, InteractionAudit)
    /// through the install aid of DatabaseType. An install creates the database on the server of
    /// ConnectionString (its master database) unless it exists or UseExistingDatabase is set, then runs
    /// the database's scripts in it; an upgrade applies the JSON upgrade documents newer than
    /// InstalledVersion. The scripts lie under SQLDeploymentFolder as
    /// Database/&lt;DatabaseType&gt;/&lt;DatabaseName&gt;/ (CREATE DATABASE.sql, Tables.sql, Functions.sql), the
    /// upgrade documents as "JSON Documents/&lt;DatabaseName&gt; Database/Upgrades/*_&lt;major&gt;_&lt;minor&gt;.json".
    /// With FileOutput set the statements are written there instead of run.
    /// </summary>
    [Localizable(false)]
    public class DatabaseScriptExecutor
    {
        /// <summary>
        /// Run in this order against the target database, so Tables.sql always precedes
        /// Functions.sql.
        /// </summary>
        private static readonly string[] InstallScripts = { "Tables.sql", "Functions.sql" };

        public string ConnectionString { get; set; }

        public string DatabaseName { get; set; }

        /// <summary>
        /// The name the database gets instead of DatabaseName (and its suffix).
        /// </summary>
        public string DatabaseNameOverride { get; set; }

        public string InstallDatabaseSuffix { get; set; }

        public OpDatabaseType DatabaseType { get; set; }

        public bool IsInstall { get; set; }

        public bool UseExistingDatabase { get; set; }

        public string SQLDeploymentFolder { get; set; }

        /// <summary>
        /// The default is 0.0, so every upgrade document with a version above 0.0 applies unless
        /// this is set.
        /// </summary>
        public Version InstalledVersion { get; set; } = new Version();

        public bool IsDevMode { get; set; }

        public ILogger Logger { get; set; }

        public StreamWriter FileOutput { get; set; }

        public CreateDatabaseArguments CreateDBArguments { get; set; } = new CreateDatabaseArguments();

        /// <summary>
        /// Upgrade also adds the aid's messages here without failing, so HasErrors can be true
        /// while Execute returned true.
        /// </summary>
        public List<string> Errors { get; } = new List<string>();

        public bool HasErrors => Errors.Count > 0;

        /// <summary>
        /// The database the scripts run in.
        /// </summary>
        public string TargetDatabaseName => !string.IsNullOrWhiteSpace(DatabaseNameOverride)
            ? DatabaseNameOverride
            : string.IsNullOrWhiteSpace(InstallDatabaseSuffix) ? DatabaseName : DatabaseName + "_" + InstallDatabaseSuffix;

        /// <summary>
        /// False when a script that stops on error failed; the errors are in Errors.
        /// </summary>
        public bool Execute()
        {
            var installAid = DatabaseType.GetOpInstallerHelper();
            // Built from DatabaseName, not TargetDatabaseName, so an override or suffix changes
            // only the database name and not which script folder is read.
            var folder = Path.Combine(SQLDeploymentFolder ?? string.Empty, "Database", DatabaseType.ToString(), DatabaseName);
            // The prefix is stripped before WithDatabase parses the string with
            // DbConnectionStringBuilder.
            var connectionString = installAid.RemoveConnectionPrefix(ConnectionString);
            try
            {
                if (!IsInstall)
                {
                    // Upgrades connect straight to the target and never check for or create the
                    // database.
                    return Upgrade(installAid, folder, WithDatabase(connectionString, TargetDatabaseName));
                }

                if (!UseExistingDatabase)
                {
                    // A name the caller already supplied wins. Otherwise, with DatabaseName
                    // "Pulse", suffix "Test" and no override, the name becomes "Pulse_Test".
                    if (string.IsNullOrWhiteSpace(CreateDBArguments.CreateDatabaseName))
                    {
                        CreateDBArguments.CreateDatabaseName = TargetDatabaseName;
                    }
                    // Uses the connection string as given, because the target catalog may not
                    // exist yet.
                    using (var master = installAid.GetConnection(connectionString))
                    {
                        master.Open();
                        // The && short-circuits, so create scripts run only for a missing
                        // database. An existing one is reused and still gets the install scripts
                        // below.
                        if (!installAid.DatabaseExists(master, TargetDatabaseName)
                            && !Run(installAid, master, installAid.GetCreateDatabaseScriptFileNames(folder, CreateDBArguments)))
                        {
                            return false;
                        }
                    }
                }

                // Opened only after creation, so the catalog already exists.
                using (var database = installAid.GetConnection(WithDatabase(connectionString, TargetDatabaseName)))
                {
                    database.Open();
                    // If the table or function scripts fail, the post-create scripts never run.
                    return Run(installAid, database, InstallScripts.Select(s => new DBScript(folder, s, true)).ToList())
                        && Run(installAid, database, installAid.GetPostCreateDatabaseScriptFileNames(folder, CreateDBArguments));
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed connection, a missing file or bad JSON, becomes
                // one error entry and a false result.
                Errors.Add($"{TargetDatabaseName}: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Applies the upgrade documents whose file name ends in a version above InstalledVersion, in
        /// version order.
        /// </summary>
        private bool Upgrade(IOpsDatabaseInstallAid installAid, string sqlFolder, string connectionString)
        {
            var jsonFolder = Path.Combine(SQLDeploymentFolder ?? string.Empty, "JSON Documents", DatabaseName + " Database");
            var upgradeFolder = Path.Combine(jsonFolder, "Upgrades");
            // With no upgrade folder there is nothing to apply, which counts as success.
            if (!Directory.Exists(upgradeFolder))
            {
                return true;
            }

            var upgrades = new List<(Version Version, string File)>();
            foreach (var file in Directory.GetFiles(upgradeFolder, "*.json"))
            {
                var parts = Path.GetFileNameWithoutExtension(file).Split('_');
                // Only the last two underscore parts are used. For "Pulse_4_2.json" and
                // InstalledVersion 4.1, the file gives 4.2 and is applied. "Pulse_4_1.json" equals
                // 4.1 and is skipped. Names without two trailing integers are ignored silently.
                if (parts.Length >= 2 && int.TryParse(parts[^2], out var major) && int.TryParse(parts[^1], out var minor)
                    && new Version(major, minor).CompareTo(InstalledVersion) > 0)
                {
                    upgrades.Add((new Version(major, minor), file));
                }
            }

            using (var database = installAid.GetConnection(connectionString))
            {
                database.Open();
                // Sorting makes directory order irrelevant. Two files with the same version both
                // run.
                foreach (var upgrade in upgrades.OrderBy(u => u.Version))
                {
                    var commands = JsonConvert.DeserializeObject<DatabaseUpgradeCommands>(File.ReadAllText(upgrade.File));
                    var statements = installAid.GetUpgradeSQL(commands, DatabaseName, sqlFolder, jsonFolder, IsDevMode, out var messages);
                    Errors.AddRange(messages);
                    // Upgrades always stop at their first failed statement. Earlier documents stay
                    // applied, because no transaction wraps them, and later ones never run.
                    if (!RunStatements(installAid, database, Path.GetFileName(upgrade.File), statements, true, false))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private bool Run(IOpsDatabaseInstallAid installAid, IDbConnection connection, List<DBScript> scripts)
        {
            foreach (var script in scripts)
            {
                // Each script's own flags decide the outcome. One stop-on-error failure ends the
                // rest of the list.
                if (!RunStatements(installAid, connection, script.FileName, installAid.ParseSQLFile(script), script.StopOnError, script.IgnoreError))
                {
                    return false;
                }
            }
            return true;
        }

        private bool RunStatements(IOpsDatabaseInstallAid installAid, IDbConnection connection, string scriptName, List<string> statements, bool stopOnError, bool ignoreError)
        {
            // Logged even when statements only go to FileOutput.
            Logger?.LogInformation("Running {Script} on {Database}", scriptName, TargetDatabaseName);
            foreach (var statement in statements)
            {
                if (FileOutput != null)
                {
                    FileOutput.WriteLine(statement);
                    // In file mode nothing executes, so this method always returns true.
                    continue;
                }
                try
                {
                    using (var command = installAid.GetCommand(connection, statement))
                    {
                        // Zero removes the command time limit, so long scripts are not cut off.
                        command.CommandTimeout = 0;
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // An ignored error is not even recorded in Errors.
                    if (ignoreError)
                    {
                        continue;
                    }
                    Errors.Add($"{TargetDatabaseName} {scriptName}: {ex.Message}");
                    // Without stopOnError, the failure is recorded and the loop moves on, so the
                    // method still returns true.
                    if (stopOnError)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The connection string pointed at the named database.
        /// </summary>
        private static string WithDatabase(string connectionString, string databaseName)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // Removed so that only the new Database value names the catalog. Otherwise a leftover
            // Initial Catalog, such as the master catalog, would remain beside it.
            builder.Remove("Initial Catalog");
            builder["Database"] = databaseName;
            return builder.ConnectionString;
        }
    }
}
