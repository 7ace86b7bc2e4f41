using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// One page of the trigger search. TotalPages is one more than CurrentPage while a full page
    /// came back, so the caller only learns that a next page may exist.
    /// </summary>
    [DataContract]
    public class TriggerSearchResults
    {
        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public int TotalPages { get; set; }

        [DataMember]
        public List<TriggerSearchItem> Items { get; set; } = new List<TriggerSearchItem>();
    }
}
