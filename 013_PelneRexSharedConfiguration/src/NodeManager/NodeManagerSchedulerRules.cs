using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Configuration.NodeManager;

/// <summary>
/// Represent rules that the job scheduler is obeying to determine if a service/client/task should be started or not.
/// This object can be updated in real-time by the management portal in order to disable services.
/// </summary>
[DataContract]
public class NodeManagerSchedulerRules
{
    /// <summary>
    /// If true, all workflows are suspended and will not execute.
    /// </summary>
    [DataMember]
    public bool SuspendAllWorkflows { get; set; }

    /// <summary>
    /// If true, all client jobs are suspended and will not execute.
    /// </summary>
    [DataMember]
    public bool SuspendAllClientJobs { get; set; }

    /// <summary>
    /// If true, all tasks are suspended and will not execute.
    /// </summary>
    [DataMember]
    public bool SuspendAllTasks { get; set; }

    /// <summary>
    /// A list of fully qualified service names. Any services in this list will not be started by the job scheduler, and any that have already started
    /// will be stopped.
    /// </summary>
    [DataMember]
    public ObservableCollection<string> SuspendedServices { get; set; } = new ObservableCollection<string>();

    /// <summary>
    /// A list of per-client overrides. If the client ID is in this list, then the specified behaviour will be suspended for that client.
    /// </summary>
    [DataMember]
    public ObservableCollection<NodeManagerClientRules> ClientRules { get; set; } = new ObservableCollection<NodeManagerClientRules>();
}
