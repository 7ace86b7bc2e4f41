using System;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Configuration.NodeManager;

/// <summary>
/// Represents rules for a client that is visible to the node manager.
/// </summary>
[DataContract]
public class NodeManagerClientRules
{
    /// <summary>
    /// The client ID that these rules apply to.
    /// </summary>
    [DataMember]
    public Guid ClientID { get; set; }

    /// <summary>
    /// If true, do not start any workflows for this client.
    /// </summary>
    [DataMember]
    public bool SuspendWorkflows { get; set; }

    /// <summary>
    /// If true, do not start any client jobs for this client.
    /// </summary>
    [DataMember]
    public bool SuspendClientJobs { get; set; }

    /// <summary>
    /// If true, do not start any tasks for this client.
    /// </summary>
    [DataMember]
    public bool SuspendTasks { get; set; }
}
