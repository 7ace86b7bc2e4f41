using System.Runtime.Serialization;
using PelneRex.Resonance.Process.Triggers;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// One page of the planned fire times of the active triggers (TriggerPersistence.GetScheduledTriggers).
    /// </summary>
    [DataContract]
    public class TriggerScheduleSearchResults
    {
        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public int TotalPages { get; set; }

        [DataMember]
        public List<TriggerPlannedScheduleExtended> Items { get; set; } = new List<TriggerPlannedScheduleExtended>();
    }
}
