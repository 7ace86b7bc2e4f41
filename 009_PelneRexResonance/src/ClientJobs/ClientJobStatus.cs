/*
 * Lists the states of a client job. Because Running and HasResults share the values of Executing
 * and Completed, parsing either name gives the same value, and one switch cannot list both names
 * as cases.
 */
using PelneRex.Shared.Audit;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.ClientJobs
{
    public enum ClientJobStatus
    {
        WaitingExecution,
        Executing,
        Failed,
        Completed,
        NotFound,
        Canceled,
        /// <summary>Running and HasResults are other names for Executing and Completed.</summary>
        Running = Executing,
        HasResults = Completed
    }
}
