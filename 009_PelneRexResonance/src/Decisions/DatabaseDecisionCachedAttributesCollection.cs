using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The session collection of the cached attribute lists.
    /// </summary>
    public class DatabaseDecisionCachedAttributesCollection : BaseSerializationCollection<DatabaseDecisionCachedAttributes>
    {
    }
}
