using System.Runtime.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Filter sent with POST api/Operations/ExecutionServices/Schedule (OperationsAPIService.SearchExecutionSchedule).
    /// No caller of this version builds one and the server route is not given in this program, so it carries no
    /// filter members yet.
    /// </summary>
    [DataContract]
    public class ExecutionSearchArgs
    {
    }
}
