using System.Linq;
using PelneRex.Resonance.Execution;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes where the datbase decision attribute is targeted
    /// </summary>
    public enum DatabaseDecisionAttributeSource 
    {
        /// <summary>
        /// Indicates that this decision is real time targeted from the Recipient Cache
        /// </summary>
        [XmlEnumRemapValue("CachedAttributeList")]
        CachedAttributeList,
        /// <summary>
        /// Indicates that this decision is real time targeted from the channel offers
        /// </summary>
        [XmlEnumRemapValue("RealtimeCacheOffer")]
        RealtimeCacheOffer
    }
}
