using System.Runtime.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Answer of GET api/Operations/ExecutionServices (OperationsAPIService.GetExecutionServicesStatus). No caller of
    /// this version reads a member of it and the server route is not given in this program, so it carries none yet.
    /// </summary>
    [DataContract]
    public class ExecutionServicesStatus
    {
    }
}
