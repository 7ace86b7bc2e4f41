using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Shared.Lists
{
    /// <summary>
    /// The collection of managed value lists (database lists, fixed lists, ...), kept in the
    /// operational database and cached in the session.
    /// </summary>
    public class ManagedLists : BaseSerializationCollection<IManagedList>
    {
    }
}
