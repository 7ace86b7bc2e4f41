using PelneRex.Resonance.ClusterShared.ClientJobs.Processors;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.FileSystem
{
    using PelneRex.Shared.Globalization;
    /// <summary>
    /// This class encapsulates the file exists job to check for the existence of a file
    /// </summary>
    [Localizable(false)]
    public class FileExistsCheckJob : ClientConfigurationJob
    {
        /// <summary>
        /// Constructor for the file exists check job class.
        /// </summary>
        public FileExistsCheckJob()
        {
            this.Description = Shared.CheckIfFilesExist;
        }

        /// <summary>
        /// Pickup update on configuration element changes.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // Descendants counts FileExists elements at any depth, but Execute visits only those
            // directly under a Package element with a non-empty sourceFolder. The total can
            // therefore exceed the completed count.
            int count = this.RootConfigurationElement.Descendants("FileExists")
                .Select(element => element).Count();
            if (count > 0)
            {
                this.Description = string.Format(Shared.CheckIf0FileExistFormat, count);
            }
            else
            {
                this.Description = Shared.NoFilesToCheck;
            }

            // A count of zero gives a job with no steps.
            this.TotalStepCount = count;
        }

        /// <summary>
        /// Executes job to determine if file exists. Each file checked will have a message seen in status transition log.
        /// </summary>
        public override void Execute()
        {
            try
            {
                this.CompletedStepCount = 0;
                foreach (var packageElement in this.RootConfigurationElement.Elements("Package")
                    .Where(element => element.Attribute("sourceFolder") != null && !string.IsNullOrEmpty(element.Attribute("sourceFolder")?.Value)))
                {
                    var sourceFolder = packageElement.Attribute("sourceFolder")?.Value;
                    foreach (var fileName in packageElement.Elements("FileExists")
                        .Where(element => element.Attribute("name") != null && !string.IsNullOrEmpty(element.Attribute("name")?.Value))
                        .Select(element => element.Attribute("name")?.Value))
                    {
                        // If name is an absolute path, Path.Combine returns it unchanged and
                        // sourceFolder is ignored.
                        var filePath = Path.Combine(sourceFolder, fileName);
                        if (File.Exists(filePath))
                        {
                            this.LogInfoMessage(Shared.File0ExistsFormat, filePath);
                        }
                        else
                        {
                            // A missing file is logged as an error, but the loop goes on so that
                            // every file gets checked.
                            this.LogMessage(string.Format(Shared.File0DoesNotExistFormat, filePath), DeploymentLogStatus.Error);
                        }

                        this.CompletedStepCount++;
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
