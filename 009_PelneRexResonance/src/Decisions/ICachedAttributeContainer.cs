using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// Describes an object that consists of multiple decision items
    /// </summary>
    public interface ICachedAttributeContainer : ISerializor
    {
        /// <summary>
        /// Retrieve all decision items
        /// </summary>
        OrderedCollection<DatabaseDecisionAttribute> GetAttributes();
    }
}
