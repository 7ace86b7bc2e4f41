using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// The session collection of the database keys.
    /// </summary>
    public class DatabaseKeys : BaseSerializationCollection<DatabaseKey>
    {
    }
}
