using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseMapping
{
    /// <summary>
    /// The session collection of the SQL database definitions.
    /// </summary>
    public class SQLDatabaseDefinitions : BaseSerializationCollection<SQLDatabaseDefinition>
    {
    }
}
