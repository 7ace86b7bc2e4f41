using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// The session collection of the document database definitions.
    /// </summary>
    public class DocumentDatabaseDefinitions : BaseSerializationCollection<DocumentDatabaseDefinition>
    {
        /// <summary>The definition marked as the default; null when none is.</summary>
        public DocumentDatabaseDefinition? GetDefault() => this.FirstOrDefault(d => d.IsDefault);
    }
}
