/*
 * Reads a list of configuration file names from the root configuration element's ModifyConfigFile
 * children, then rewrites each file in Execute. For each file it sets the logging and operational
 * database connection strings, the certificate thumbprint and the maximum thread setting from
 * ConfigurationParameters. OnRootConfigurationElementChanged must run before Execute, because it
 * fills the list and sets Description and TotalStepCount. Execute then raises CompletedStepCount
 * by one per committed file, and any exception ends the loop and goes to LogException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem.Helpers;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.Database.Models;
using PelneRex.Resonance.ClusterShared.Deployment;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem
{
    using PelneRex.Shared.Globalization;
    [Localizable(false)]
    public class ConfigFileJob
        : ConfigurationJob
    {
        private List<string> ConfigurationFiles
        {
            get;
            set;
        }

        public ConfigFileJob()
        {
            // Placeholder description, replaced once the root configuration element arrives and
            // the file count is known.
            Description = Shared.ModifyTheConfigurationFilesBasedOnTheSettings;
        }

        /// <summary>
        /// fn_OnRootConfigurationElementChanged
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // A ModifyConfigFile element without a fileName attribute still adds an entry, a null
            // one, so it counts toward the total and is visited in Execute.
            this.ConfigurationFiles = RootConfigurationElement.Elements("ModifyConfigFile").Select(element => element.Attribute("fileName")?.Value).ToList();

            if (ConfigurationFiles.Count > 0)
                Description = string.Format(CultureInfo.CurrentCulture, Shared.Modify0ConfigurationFileFormat, ConfigurationFiles.Count);
            else
                Description = Shared.NoConfigurationFilesToModify;

            // Pairs with the per-file increment in Execute, so three listed files give progress
            // running from 0 to 3.
            TotalStepCount = ConfigurationFiles.Count;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exception is rethrown as a DeploymentException.")]
        public override void Execute()
        {
            try
            {
                LogInfoMessage("Modifying configuration files");
                CompletedStepCount = 0;
                // ConfigurationFiles is only assigned in OnRootConfigurationElementChanged; if
                // Execute runs first the list is null, the foreach throws, and the catch below
                // logs it.
                foreach (string file in ConfigurationFiles)
                {
                    // Each file gets its own editor, and CommitChanges is called on it only after
                    // all of that file's edits.
                    var editor = new ConfigFileEditor(file);


                    //hard coding the database names is used commonly here
                    var opParams = new ConnectionStringParameters
                    {
                        Server = ConfigurationParameters.OperationalDatabase.Server,
                        DatabaseName = "Pulse",
                        DatabaseNameSuffix = string.Empty,
                        IsUsingCredentials = ConfigurationParameters.OperationalDatabase.IsUsingCredentials,
                        Username = ConfigurationParameters.OperationalDatabase.Username,
                        Password = ConfigurationParameters.OperationalDatabase.Password,
                        Port = ConfigurationParameters.OperationalDatabase.Port,
                    };

                    // Built like opParams, taking server, port and credentials from the
                    // operational database settings, so the logging database is reached on the
                    // same server; only the database name differs.
                    var logParams = new ConnectionStringParameters
                    {
                        Server = ConfigurationParameters.OperationalDatabase.Server,
                        DatabaseName = "Pulse_Logging",
                        DatabaseNameSuffix = string.Empty,
                        IsUsingCredentials = ConfigurationParameters.OperationalDatabase.IsUsingCredentials,
                        Username = ConfigurationParameters.OperationalDatabase.Username,
                        Password = ConfigurationParameters.OperationalDatabase.Password,
                        Port = ConfigurationParameters.OperationalDatabase.Port,
                    };


                    //set DBs
                    LogInfoMessage("Updating database connection strings for " + file);
                    // Both entries use the same provider name, and each connection string is built
                    // from the matching parameter set and database name.
                    editor.OverwriteConnectionString("LoggingDatabase",
                        OpsDatabaseHelper.GetSysAdminConnectionString(logParams, "Pulse_Logging", true),
                        OpsDatabaseHelper.ProviderName);
                    editor.OverwriteConnectionString("OperationalDatabase",
                        OpsDatabaseHelper.GetSysAdminConnectionString(opParams, "Pulse", true),
                        OpsDatabaseHelper.ProviderName);

                    //cert
                    LogInfoMessage("Updating certificate for " + file);
                    editor.SetCertificate(ConfigurationParameters.IISCertificateHash, "FindByThumbprint");

                    //threads max
                    editor.SetMaximumThreadsSetting(ConfigurationParameters.MaxThreads);

                    //commit changes
                    LogInfoMessage("Committing changes for " + file);
                    editor.CommitChanges();

                    // Counted only after CommitChanges returns, so a failure partway through
                    // leaves the count at the number of files fully finished.
                    CompletedStepCount++;

                }

                LogInfoMessage("Complete");

            }
            catch (Exception ex)
            {
                // One catch covers the whole loop: a failure on one file stops all later files and
                // skips the Complete message.
                this.LogException(ex);
            }
        }
    }
}
