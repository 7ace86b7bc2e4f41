using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Configuration.NodeManager;

/// <summary>
/// Represents rules for a specific type. Here, type refers to the C# type of the job runner.
/// </summary>
[DataContract]
public class ExecutionHostJobTypeRules
{
    /// <summary>
    /// The name of the type.
    /// </summary>
    [DataMember]
    public string? Type { get; set; }

    /// <summary>
    /// The list of job names that apply to this service. If this list is empty, all jobs of this time are applied to this service.
    /// </summary>
    [DataMember]
    public List<string> JobNames { get; set; } = new List<string>();
}
