/*
 * Rewrites a set of application configuration files using the job's configuration parameters. The
 * file names come from the fileName attributes of the ModifyConfigFile children of the root
 * configuration element. OnRootConfigurationElementChanged reads them and also sets the
 * description and one step per file, so Execute depends on that list having been built first. For
 * each file, Execute points the LoggingDatabase and OperationalDatabase connection strings at the
 * operational server, then sets the node manager base address port and certificate. It then
 * commits the changes and advances CompletedStepCount by one for each committed file.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem.Helpers;
using PelneRex.Resonance.ClusterShared.Database.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Utilities;
using System.ComponentModel;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.FileSystem
{
    using PelneRex.Shared.Globalization;
	[Localizable(false)]
	public class ConfigFileJob : ClientConfigurationJob
    {
        /// <summary>
        /// Filled only by OnRootConfigurationElementChanged and kept in document order; an element
        /// with no fileName attribute adds a null entry rather than being skipped.
        /// </summary>
        List<string> ConfigurationFiles { get; set; }

        public ConfigFileJob() 
            : base()
        {
            Description = global::PelneRex.Shared.Globalization.Shared.ModifyTheConfigurationFilesBasedOnTheSettings;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            ConfigurationFiles = RootConfigurationElement.Elements("ModifyConfigFile")
                                                .Select(element => element.Attribute("fileName")?.Value)
                                                .ToList();

            // With two ModifyConfigFile elements, for example, the count 2 is formatted into the
            // description and TotalStepCount becomes 2; with none, the no-files text is used and
            // TotalStepCount is 0.
            Description = ConfigurationFiles.Count > 0
                ? string.Format(global::PelneRex.Shared.Globalization.Shared.Modify0ConfigurationFileFormat, ConfigurationFiles.Count)
                : global::PelneRex.Shared.Globalization.Shared.NoConfigurationFilesToModify;
            
            TotalStepCount = ConfigurationFiles.Count;
        }

        public override void Execute()
        {
            try
            {
                LogInfoMessage(global::PelneRex.Shared.Globalization.Shared.ModifyingConfigurationFiles);
                CompletedStepCount = 0;
                foreach (var configFile in ConfigurationFiles)
                {
                    var editor = new ConfigFileEditor(configFile);
                    // The logging database uses the operational server, port and credentials, and
                    // only the database name differs.
                    var loggingConnectionParams = new ClientConnectionStringParameters
                    {
                        Server = ConfigurationParameters.OperationalDatabase.Server,
                        DatabaseName = "Pulse_Logging",
                        IsUsingCredentials = ConfigurationParameters.OperationalDatabase.IsUsingCredentials,
                        Username = ConfigurationParameters.OperationalDatabase.Username,
                        Password = ConfigurationParameters.OperationalDatabase.Password,
                        Port = ConfigurationParameters.OperationalDatabase.Port
                    };
                    LogInfoMessage(string.Format(global::PelneRex.Shared.Globalization.Shared.UpdatingDatabaseConnectionStringsFor0Format, configFile));
                    editor.OverwriteConnectionString("LoggingDatabase",
                                                     OpsDatabaseHelper.GetSysAdminConnectionString(loggingConnectionParams.SharedConnectionStringParameters,
                                                                                                   "Pulse_Logging", true),
                                                     OpsDatabaseHelper.ProviderName);
                    editor.OverwriteConnectionString("OperationalDatabase",
                                                     OpsDatabaseHelper.GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase.SharedConnectionStringParameters,
                                                                                                   "Pulse", true),
                                                     OpsDatabaseHelper.ProviderName);
                    
                    LogInfoMessage(string.Format(global::PelneRex.Shared.Globalization.Shared.UpdatingBaseAddressFor0Format, configFile));
                    editor.UpdateNodeManagerBaseAddress($"{ConfigurationParameters.NodeManagerPortNumber}");
                    LogInfoMessage(string.Format(global::PelneRex.Shared.Globalization.Shared.UpdatingCertificateFor0Format, configFile));
                    editor.SetCertificate(ConfigurationParameters.NodeManagerCertificateHash, "FindByThumbprint");

                    LogInfoMessage(string.Format(global::PelneRex.Shared.Globalization.Shared.CommittingChangesFor0Format, configFile));
                    editor.CommitChanges();

                    // Incremented only after CommitChanges returns, so a failure on the second of
                    // three files leaves the count at 1 and the third file untouched.
                    CompletedStepCount++;
                }
                LogInfoMessage(global::PelneRex.Shared.Globalization.Shared.Complete);
            }
            catch (Exception generalizedException)
            {
                // Exceptions are logged and not rethrown, so Execute returns normally and the
                // Complete message is not logged.
                LogException(generalizedException);
            }
        }
    }
}
