using System.Runtime.Serialization;

namespace PelneRex.Shared.Configuration.NodeManager;

/// <summary>
/// A rule for a specific service.
/// </summary>
[DataContract]
public class NodeManagerServiceRule
{
    /// <summary>
    /// The full service name.
    /// </summary>
    [DataMember]
    public string? ServerName { get; set; }

    /// <summary>
    /// If true, this specific service is suspended from starting.
    /// </summary>
    [DataMember]
    public bool IsSuspended { get; set; }
}
