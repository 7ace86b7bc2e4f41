/*
 * Copies help files from the NetHelp folder under the installation source to a configured
 * destination. The copy is skipped when the destination's version.xml already carries an equal or
 * newer version. Afterwards it can rewrite the HelpStartPageURL configuration setting to point at
 * the installed help. Execute reads the updateConfig flag and hands off to CopyHelpFiles, which
 * compares versions, copies recursively through CopyDirectory and updates the setting. A missing
 * source or destination folder ends the work with a warning; other failures are wrapped in a
 * ClusterSharedException, which Execute logs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    [Localizable(false)]
    public class InstallHelpJob : ConfigurationJob
    {
        public InstallHelpJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.InstallsTheInteractionHelpFiles;
        }

        #region Public Methods

        protected override void OnRootConfigurationElementChanged()
        {
            // The job counts as one step.
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                var updateConfigString = this.RootConfigurationElement.Element("InstallHelp")?.Attribute("updateConfig")?.Value;
                // Only a case-insensitive "true" turns the update on; a missing attribute, "1" or
                // "yes" leave it off.
                var updateConfig = string.Equals(updateConfigString, "true", StringComparison.InvariantCultureIgnoreCase);

                var sourceFolder = Path.Combine(ConfigurationParameters.SourceRootFolder, "NetHelp");

                CopyHelpFiles(sourceFolder, updateConfig);

                // Also set when CopyHelpFiles returns early with a warning, because those paths
                // return instead of throwing.
                CompletedStepCount = 1;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// Copies Help Files
        /// </summary>
        /// <param name="sourceFolder">Folder path in which the function can find the original files.</param>
        /// <param name="updateConfig">Whether the help start page setting is updated after copying.</param>
        public void CopyHelpFiles(string sourceFolder, bool updateConfig)
        {
            // The destination comes from the physicalPath attribute of InstallHelp. Any exception,
            // including those from CopyDirectory and the configuration update, is wrapped in one
            // exception type.
            try
            {
                if (!Directory.Exists(sourceFolder))
                {
                    LogWarningMessage("The help file source folder does not exist: {0}", sourceFolder);
                    return;
                }

                var destinationFolder = this.RootConfigurationElement.Element("InstallHelp")?.Attribute("physicalPath")?.Value;
                if (string.IsNullOrWhiteSpace(destinationFolder))
                {
                    LogWarningMessage("The help file destination folder is empty");
                    return;
                }

                // Get client version
                var clientHelpFilePath = Path.Combine(sourceFolder, "version.xml");
                // A copy is skipped only when both version.xml files exist and both have parseable
                // version attributes. If either file or attribute is missing or unparseable, the
                // copy goes ahead.
                if (File.Exists(clientHelpFilePath))
                {
                    var clientDocument = XElement.Load(clientHelpFilePath);
                    var clientVersionAttribute = clientDocument.Attribute("version");
                    if (clientVersionAttribute != null)
                    {
                        var clientVersion = clientVersionAttribute.Value;
                        if (Version.TryParse(clientVersion, out var clientVersionSemanticVersion))
                        {
                            // Get server version
                            var serverHelpFilePath = Path.Combine(destinationFolder, "version.xml");
                            if (File.Exists(serverHelpFilePath))
                            {
                                var serverDocument = XElement.Load(serverHelpFilePath);
                                var serverVersionAttribute = serverDocument.Attribute("version");
                                if (serverVersionAttribute != null)
                                {
                                    var serverVersion = serverVersionAttribute.Value;
                                    if (Version.TryParse(serverVersion, out var serverVersionSemanticVersion))
                                    {
                                        // Version compares component by component, so a source of
                                        // 2.3.0 against an installed 2.3.0 skips the copy, and
                                        // 2.10 counts as newer than 2.9. A two-part "2.3" ranks
                                        // below "2.3.0" because its missing build component is
                                        // lower, so that pair also skips.
                                        if (clientVersionSemanticVersion.CompareTo(serverVersionSemanticVersion) <= 0)
                                        {
                                            this.LogInfoMessage(string.Format("The installed help files are already the latest version ({0})", clientVersionSemanticVersion));
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Copy files
                CopyDirectory(sourceFolder, destinationFolder);
                LogInfoMessage("Copied help files from {0} to {1}", sourceFolder, destinationFolder);

                // Update config
                if (updateConfig)
                {
                    // Uses the sysadmin connection string built for the "Pulse" name;
                    // ValidateHelpFilesJob reads the same setting through the same string.
                    var configConnectionString = ClusterSharedDatabaseHelper.GetOpInstallerHelper(ConfigurationParameters.CoreDatabaseType).GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase, "Pulse");
                    var configHelpStartPageURL = ConfigurationHelper.GetValue(configConnectionString, "HelpStartPageURL");
                    if (this.ConfigurationParameters.IsUsingDefaultIISPortNumber || string.IsNullOrEmpty(this.ConfigurationParameters.CustomIISPortNumber))
                    {
                        configHelpStartPageURL.RawValue = "https://" + ConfigurationParameters.IISHostName + "/PelneRexInteractionHelp/index.html";
                    }
                    else
                    {
                        configHelpStartPageURL.RawValue = "https://" + ConfigurationParameters.IISHostName + ":" + ConfigurationParameters.CustomIISPortNumber + "/PelneRexInteractionHelp/index.html";
                    }
                    ConfigurationHelper.UpdateValue(configConnectionString, configHelpStartPageURL);
                    LogInfoMessage("Updated HelpStartPageURL configuration setting to {0}", configHelpStartPageURL.RawValue);
                }
            }
            catch (Exception ex)
            {
                throw ClusterSharedException.FailedToCopyHelpFiles(ex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Recursive copy directory
        /// </summary>
        private void CopyDirectory(string sourcePath, string destinationPath)
        {
            // Copies the files at each level before recursing into subfolders, overwriting any
            // files that already exist. A file that cannot be copied is warned about and skipped.
            // Any other failure is wrapped with both paths and keeps being wrapped as it passes up
            // through each recursion level.
            try
            {
                //Create the destination directory
                if (!Directory.Exists(destinationPath))
                {
                    try
                    {
                        Directory.CreateDirectory(destinationPath);
                    }
                    catch(Exception ex)
                    {
                        LogWarningMessage("Failed to create the directory '" + destinationPath + "'. " + ex.Message);
                        // Returning here skips every file and subfolder below this destination,
                        // but the copy of sibling folders goes on.
                        return;
                    }
                }

                //Copy all the files & Replaces any files with the same name
                var files = Directory.GetFiles(sourcePath);
                foreach (var file in files)
                {
                    var fileName = Path.GetFileName(file);
                    var destinationFilePath = Path.Combine(destinationPath, fileName);
                    try
                    {
                        File.Copy(file, destinationFilePath, true);
                    }
                    catch (Exception ex)
                    {
                        LogWarningMessage("Failed to copy the file '" + destinationFilePath + "'. " + ex.Message);
                    }
                }

                //Now copy all other directories (recursiveness)
                var directories = Directory.GetDirectories(sourcePath);
                foreach (var sourceSubDirPath in directories)
                {
                    // The last path segment names the subfolder, e.g. "C:\src\NetHelp\images"
                    // gives "images". The split uses only Path.DirectorySeparatorChar.
                    var destinationSubDirName = sourceSubDirPath.Split(Path.DirectorySeparatorChar).Last();
                    var destinationSubDirPath = Path.Combine(destinationPath, destinationSubDirName);
                    this.CopyDirectory(sourceSubDirPath, destinationSubDirPath);
                }
            }
            catch (Exception ex)
            {
                throw ClusterSharedException.FailedToCopyFilesFromTo(ex, sourcePath, destinationPath);
            }
        }
        #endregion
    }
}
