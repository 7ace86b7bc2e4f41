using PelneRex.Resonance.DatabaseObjects;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One field of a document catalog: its id, names, dotted path inside the document and data
    /// type. Catalogs are kept as JSON (DocumentDatabaseDefinition.JSONDocumentDefinition).
    /// </summary>
    [Serializable]
    public class DocumentElement
    {
        public Guid Id { get; set; }

        public string? Name { get; set; }

        public string? DisplayName { get; set; }

        /// <summary>The dotted path of the field inside the document.</summary>
        public string? PathName { get; set; }

        public ColumnDataType DataType { get; set; }

        /// <summary>The type of the values of a nested (map) field; null for a plain field.</summary>
        public ColumnDataType? NestedDataType { get; set; }

        /// <summary>Hidden elements get no attribute file in the catalog's folder.</summary>
        public bool IsHidden { get; set; }

        /// <summary>The values offered for the field (a constrained list or a default).</summary>
        public object? Values { get; set; }
    }
}
