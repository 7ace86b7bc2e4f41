using PelneRex.Shared.Audit;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.ClientJobs
{
    /// <summary>
    /// Lifecycle of a client job. Failed and Completed are the two terminal states.
    /// </summary>
    public enum ClientJobStatus
    {
        WaitingExecution,
        Executing,
        Failed,
        Completed,
        NotFound,
        Canceled,
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        Running = Executing,
        HasResults = Completed
    }
}
