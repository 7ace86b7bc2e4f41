using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Detail received options for affinity decisions
    /// </summary>
    public enum EventTimeframe
    {
        /// <summary>
        /// Any recipient who has ever had that interacton received
        /// </summary>
        HappenedAnytime,
        /// <summary>
        /// Any recipient who has never had that interaction received
        /// </summary>
        NotHappenedAnytime,
        /// <summary>
        /// Any recipient who has had that interaction received within a given time period (days)
        /// </summary>
        [XmlEnumRemapValue("MostRecentlyReceivedWithinLast")]
        InTheLastNHours,
        /// <summary>
        /// Any recipient who has ever had that interaction not received within a given time period (days)
        /// </summary>
        [XmlEnumRemapValue("MostRecentlyReceivedWithinLastIsNot")]
        NotInTheLastNHours,
        /// <summary>
        /// Any recipient who has had that interaction received most recently of all other items in this decision option
        /// </summary>
        [XmlEnumRemapValue("MostRecentlyReceived")]
        Latest
    }
}
