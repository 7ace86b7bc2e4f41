/*
 * Checks that listed files exist in package source folders. Each file found is logged as
 * information and each missing one as an error, and a missing file does not stop the job. The step
 * total comes from the configuration element, and each checked file adds one completed step.
 */
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem
{
    using PelneRex.Shared.Globalization;

    [Localizable(false)]
    public class FileExistsCheckJob
        : ConfigurationJob
    {
        public FileExistsCheckJob()
        {
            this.Description = Shared.CheckIfFilesExist;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // TotalStepCount counts every FileExists element at any depth. Execute only checks
            // FileExists children of top-level Package elements that carry a non-empty name, so
            // the completed count can end below the total.
            var fileCount = this.RootConfigurationElement.Descendants("FileExists")
                .Select(element => element)
                .Count();
            this.Description = fileCount > 0 ? string.Format(Shared.CheckIf0FileExistFormat, fileCount) : Shared.NoFilesToCheck;
            this.TotalStepCount = fileCount;
        }

        public override void Execute()
        {
            try
            {
                this.CompletedStepCount = 0;

                foreach (var package in this.RootConfigurationElement.Elements("Package")
                    .Where(element => !string.IsNullOrEmpty(element?.Attribute("sourceFolder")?.Value)))
                {
                    var sourceFolder = package.Attribute("sourceFolder")?.Value;
                    // A sourceFolder made only of whitespace passes the filter above but is caught
                    // here, which logs a warning and skips that package's files.
                    if (string.IsNullOrWhiteSpace(sourceFolder))
                    {
                        this.LogWarningMessage("The source folder value not found in Xml");
                    }
                    else
                    {
                        foreach (var fileNameToCheck in package.Elements("FileExists")
                            .Where(element => !string.IsNullOrEmpty(element?.Attribute("name")?.Value))
                            .Select(element => element.Attribute("name")?.Value))
                        {
                            // Path.Combine returns the file name alone when it is a rooted path,
                            // so an absolute name ignores the source folder.
                            var fileToCheck = Path.Combine(sourceFolder, fileNameToCheck);
                            if (File.Exists(fileToCheck))
                            {
                                this.LogInfoMessage("File '{0}' exists", fileToCheck);
                            }
                            else
                            {
                                this.LogMessage("File '" + fileToCheck + "' does not exist", DeploymentLogStatus.Error);
                            }

                            this.CompletedStepCount++;
                        }
                    }
                }

                this.LogInfoMessage(Shared.Completed);
            }
            catch (Exception ex)
            {
                this.LogException(ex);
            }
        }
    }
}
