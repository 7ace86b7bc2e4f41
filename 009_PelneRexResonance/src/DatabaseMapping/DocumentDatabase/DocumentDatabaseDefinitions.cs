using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The session collection of the document database definitions.
    /// </summary>
    public class DocumentDatabaseDefinitions : BaseSerializationCollection<DocumentDatabaseDefinition>
    {
    }
}
