using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using System.ComponentModel;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClientJobs.Processors
{
    /// <summary>
    /// Defines a configuration job that is processed locally by the client installer.
    /// </summary>
    public interface IClientConfigurationJob : IJob, INotifyPropertyChanged
    {
        /// <summary>
        /// Sets and gets the configuration parameters that are passed to each task.
        /// </summary>
        ClientConfigurationParameters ConfigurationParameters { get; set; }

        /// <summary>
        /// Gets the list of dependent jobs.  Only applicable if IsDependentJob is false.
        /// </summary>
        List<string> Dependencies { get; }

        /// <summary>
        /// Gets the number of discrete steps in the job.
        /// </summary>
        int TotalStepCount { get; }

        /// <summary>
        /// Gets the number of currently completed steps.
        /// </summary>
        int CompletedStepCount { get; }

        /// <summary>
        /// Sets and gets the current status of the job during processing.
        /// </summary>
        DeploymentJobStatus CurrentStatus { get; set; }       

        /// <summary>
        /// Sets and gets a message that defines the current status of the job.
        /// </summary>
        string CurrentStatusMessage { get; set; }

        /// <summary>
        /// Gets the last error message that was logged.  Null if no errors have occurred.
        /// </summary>
        string LastErrorMessage { get; }

        /// <summary>
        /// Gets the last warning message that was logged.  Null if no warnings have occurred.
        /// </summary>
        string LastWarningMessage { get; }

        /// <summary>
        /// Gets the percentage completion for the currently running job.
        /// </summary>
        double CurrentPercentComplete { get; }

        /// <summary>
        /// Gets a bool value indicating that the job and it's dependencies have one or more errors.
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// Gets a bool value indicating that the job and it's dependencies have one or more warnings.
        /// </summary>
        bool HasWarnings { get; }

        /// <summary>
        /// Checks the constraints for a job to determine if the execution conditions are valid.
        /// </summary>
        /// <param name="currentNode">The current root node.</param>
        /// <returns>TRUE if the executing conditions are valid, FALSE otherwise.</returns>
        bool CheckConstraints(XElement currentNode);

        /// <summary>
        /// Returns a snapshot of progress for display, built from the step counts, status and
        /// messages above.
        /// </summary>
        ConfigurationJobProgressItem GetProgressItem();

        /// <summary>
        /// Determines whether the system is running from a dev machine.
        /// </summary>
        /// <remarks>This value is used to determine if tasks can be skipped or not.</remarks>
        bool IsDevMode { get; set; }
    }
}
