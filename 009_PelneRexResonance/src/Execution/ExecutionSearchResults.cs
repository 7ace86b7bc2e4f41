using System.Runtime.Serialization;

namespace PelneRex.Resonance.Execution
{
    /// <summary>
    /// Answer of the execution schedule search and of POST api/Operations/ExecutionServices/Rules
    /// (OperationsAPIService.SearchExecutionSchedule / SetClientExecutionServiceRules): the client's execution
    /// service rules as they stand after the request.
    /// </summary>
    [DataContract]
    public class ExecutionSearchResults
    {
        /// <summary>True when workflows of the client are executed.</summary>
        [DataMember]
        public bool WorkflowsEnabled { get; set; }

        /// <summary>True when client jobs of the client are executed.</summary>
        [DataMember]
        public bool ClientJobsEnabled { get; set; }

        /// <summary>True when system tasks of the client are executed.</summary>
        [DataMember]
        public bool SystemTasksEnabled { get; set; }
    }
}
