/*
 * Deletes the interaction help folder, whose path comes from the physicalPath attribute of the
 * UninstallHelp configuration element, and counts the work as one step.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.StartUp
{
    using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
    using System;
    using System.ComponentModel;
    using System.IO;

    public class UninstallHelpJob : ConfigurationJob
    {
        string _helpDirectory;

        public UninstallHelpJob()
        {
            Description = global::PelneRex.Shared.Globalization.Shared.UninstallsTheInteractionHelpFiles;
        }

        protected override void OnRootConfigurationElementChanged()
        {
            // Null when the element or attribute is missing. Directory.Exists returns false for
            // null, so Execute then only logs that the folder does not exist.
            _helpDirectory = (RootConfigurationElement.Element("UninstallHelp")?.Attribute("physicalPath")?.Value);
            TotalStepCount = 1;
        }

        public override void Execute()
        {
            try
            {
                try
                {
                    if (Directory.Exists(_helpDirectory))
                    {
                        Directory.Delete(_helpDirectory, recursive: true);
                    }
                    else
                    {
                        LogInfoMessage("The help folder does not exist and doesn't need to be removed: " + _helpDirectory);
                    }
                }
                catch (Exception ex)
                {
                    // A failed delete is reported as a warning asking for manual removal.
                    // Execution then falls through, so the step is still marked complete.
                    LogWarningException("Failed to delete the help folder '{0}'. This folder should be manually removed.", ex, _helpDirectory);
                }
                CompletedStepCount = 1;
            }
            catch (Exception exception)
            {
                LogException(exception);
            }
        }
    }
}
