using System.Runtime.Serialization;
using PelneRex.Shared.Events;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// Filters and order of the trigger search (TriggerPersistence.SearchTriggers). A null Types
    /// list applies no type filter; a list with nothing selected matches no trigger.
    /// </summary>
    [DataContract]
    public class TriggerSeachArgs
    {
        /// <summary>
        /// Trigger types offered to the user; the Name of each selected item is matched against
        /// the stored trigger type.
        /// </summary>
        [DataMember]
        public List<EventType> Types { get; set; }

        /// <summary>
        /// Text that the trigger name must contain, case-insensitively; blank applies no filter.
        /// </summary>
        [DataMember]
        public string TriggerNameSearch { get; set; }

        /// <summary>
        /// Whether production triggers, test triggers or both are returned.
        /// </summary>
        [DataMember]
        public TestProdMode TestProdSwitch { get; set; } = TestProdMode.TestAndProdiction;

        /// <summary>
        /// Orders by the next scheduled check instead of the activation date.
        /// </summary>
        [DataMember]
        public bool OrderByNextCheckDate { get; set; }

        /// <summary>
        /// Orders newest first.
        /// </summary>
        [DataMember]
        public bool OrderDescending { get; set; }
    }
}
