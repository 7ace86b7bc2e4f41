/*
 * Imports files from a folder into the operational database through FileImportExportHelper.
 * Whether existing database copies are overwritten is chosen by the job configuration. Execute
 * takes the folder from the ImportFolder element, or else from the configured
 * NORTALIAFileImportFolder, and resolves it against the source root when it does not exist as
 * given. It then calls ImportFilesWithDependencies once. An empty folder setting counts as a
 * completed step with nothing imported.
 */
using System;
using System.ComponentModel;
using System.IO;
using PelneRex.Resonance.ClusterShared.ClusterJobs;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    [Localizable(false)]
    public class NORTALIAFilesImportJob : ConfigurationJob
    {
        public NORTALIAFilesImportJob()
        {
            Description = PelneRex.Shared.Globalization.Shared.ImportsNORTALIAFiles;
        }

        #region Public methods

        protected override void OnRootConfigurationElementChanged()
        {
            // The job counts as one step.
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                // files are imported using whatever file paths are in the XML file
                var element = this.RootConfigurationElement.Element("ImportFolder");
                // An ImportFolder element that is present but empty wins over the parameter, so
                // the check below ends the job as completed without importing anything.
                var importFolder = (element == null) ? this.ConfigurationParameters.NORTALIAFileImportFolder : element.Value;

                if (string.IsNullOrWhiteSpace(importFolder))
                {
                    CompletedStepCount = 1;
                    return;
                }

                if (String.IsNullOrEmpty(ConfigurationParameters.OperationalDatabase.DatabaseName))
                {
                    // The default is written onto ConfigurationParameters itself, so it stays set
                    // after this job.
                    ConfigurationParameters.OperationalDatabase.DatabaseName = "Interaction";
                }
                var connectionString = this.OpsDatabaseHelper.GetSysAdminConnectionString(ConfigurationParameters.OperationalDatabase, ConfigurationParameters.OperationalDatabase.DatabaseName);
                CollectionPersistence.GetAdministrationFolder(new StorageDataContext(connectionString));

                // A folder that exists as given is used unchanged; otherwise it is combined with
                // SourceRootFolder. For example, "Content\Files" with root "D:\Setup" becomes
                // "D:\Setup\Content\Files". Path.Combine returns a rooted path unchanged, so a
                // missing absolute path stays missing.
                var workingOnProductionMachine = Directory.Exists(importFolder);

                // the import folder is relative to the source path of the MSI on a development PC
                if (workingOnProductionMachine == false)
                {
                    var contentPath = importFolder;
                    try
                    {
                        // If Path.Combine throws, the exception is swallowed and importFolder
                        // keeps its value, so the existence check below decides the outcome.
                        importFolder = Path.Combine(this.ConfigurationParameters.SourceRootFolder, importFolder);
                    }
                    catch
                    {
                    }

                    if (Directory.Exists(importFolder) == false)
                    {
                        this.LogWarningMessage("File import folder path '" + contentPath + "' does not exist");
                        // Returns without setting CompletedStepCount, so the step is reported as
                        // not completed.
                        return;
                    }
                }

                var fileImportHelper = new FileImportExportHelper(connectionString, string.Empty);

                var element2 = this.RootConfigurationElement.Element("OverwriteDestinationCopy");
                // when the default install is created, this setting is provided to ensure we don't use an existing NORTALIA file that is stored in the source path
                if (element2 != null && bool.TryParse(element2.Value, out bool overwriteExisting))
                {
                    // must overwrite the version in the DB with the version from the source path
                    if (overwriteExisting)
                    {
                        fileImportHelper.ImportFilesWithDependencies(
                            "Server",
                            new FileOutputWriter(),
                            importFolder,
                            null,
                            ModifiedFileExistsBehavior.OverwriteDestinationCopy,
                            PreviousVersionFileExistsBehavior.NewVersionMustBeNewer,
                            null,
                            true,
                            false
                            );
                    }
                    // only if it doesn't already exist
                    else
                    {
                        fileImportHelper.ImportFilesWithDependencies(
                            "Server",
                            new FileOutputWriter(),
                            importFolder,
                            null,
                            ModifiedFileExistsBehavior.UseDestinationCopy,
                            PreviousVersionFileExistsBehavior.CancelCopy,
                            null,
                            true,
                            false
                            );
                    }
                }
                // this is the default if the default install (new version) is being installed. Same as the second option above
                else
                {
                    fileImportHelper.ImportFilesWithDependencies(
                        "Server",
                        new FileOutputWriter(),
                        importFolder,
                        null,
                        ModifiedFileExistsBehavior.UseDestinationCopy,
                        PreviousVersionFileExistsBehavior.CancelCopy,
                        null,
                        true,
                        false
                        );
                }


                CompletedStepCount = 1;
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        #endregion
    }
}
