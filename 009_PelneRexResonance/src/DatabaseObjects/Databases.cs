using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>
    /// The client's databases (the main database and the auxiliary ones), each with its table
    /// catalog; an administration collection kept in the session.
    /// </summary>
    public class Databases : BaseSerializationCollection<Database>
    {
    }
}
