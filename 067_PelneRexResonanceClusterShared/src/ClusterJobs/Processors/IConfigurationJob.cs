/*
 * Contract for one configuration job that carries its parameters and dependency list and tracks
 * its step counts, status and last error and warning messages. It also raises property change
 * events through INotifyPropertyChanged, so observers can follow progress.
 */
namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;

using System.ComponentModel;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.Deployment;

public interface IConfigurationJob : IJob, IJobXElement, INotifyPropertyChanged
{
    Guid JobInstanceID { get; set; }

    ConfigurationParameters ConfigurationParameters { get; set; }

    /// <summary>
    /// Get-only, so callers can change the list's contents but cannot replace the list.
    /// </summary>
    List<string> Dependencies { get; }

    int TotalStepCount { get; set; }

    int CompletedStepCount { get; set; }

    DeploymentJobStatus CurrentStatus { get; set; }

    string CurrentStatusMessage { get; set; }

    string LastErrorMessage { get; set; }

    string LastWarningMessage { get; set; }

    /// <summary>
    /// Get-only, unlike the step counts it sits beside.
    /// </summary>
    double CurrentPercentComplete { get; }

    bool HasErrors { get; set; }

    bool HasWarnings { get; set; }

    List<string> InstallCommands { get; set; }

    // For preventing overwriting of SQL on upgrade
    bool IsDevMode { get; set; }

    /// <summary>
    /// Returns true if the constraints are met.
    /// </summary>
    /// <returns></returns>
    bool CheckConstraints(XElement currentNode);

    /// <summary>
    /// Says which install, upgrade or uninstall phase the job runs in.
    /// </summary>
    ConfigurationJobType JobType { get; set; }

    ConfigurationJobProgressItem GetProgressItem();
}
