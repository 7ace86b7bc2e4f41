/*
 * Holds one list synch run; only the UTC times are serialized, and local times and duration are
 * derived from them on each read.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public class ListSynchExecution : IListSynchExecution
    {
        public int WorkflowAssociationInstanceID { get; set; }
        public DateTime TriggerTimeUTC { get; set; }
        public DateTime CompletionTimeUTC { get; set; }
        [JsonIgnore]
        public DateTime TriggerTime { get { return TriggerTimeUTC.ToLocalTime(); } }
        [JsonIgnore]
        public DateTime CompletionTime { get { return CompletionTimeUTC.ToLocalTime(); } }
        [JsonIgnore]
        public TimeSpan Duration { get { return CompletionTimeUTC.Subtract(TriggerTimeUTC); } }
        public ListSynchExecutionStatus Status { get; set; }
        public string ErrorMessage { get; set; }
        public long? Count { get; set; }
        public long? CumulativeCount { get; set; }
    }
}
