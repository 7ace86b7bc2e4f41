using Newtonsoft.Json;
using PelneRex.Resonance.Attribute;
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
        public System.Collections.Generic.List<object>? Values { get; set; }

        /// <summary>A plain value field or an aggregate.</summary>
        public DocumentElementType ElementType { get; set; }

        /// <summary>The declared length of a text field; 0 when not given.</summary>
        public int Length { get; set; }

        /// <summary>The decimal places shown for a number field.</summary>
        public int NumberOfDecimalPlaces { get; set; }

        /// <summary>The length of the values of a nested field (an array's items); null when not given.</summary>
        public int? NestedLength { get; set; }

        /// <summary>Whether the field's values are left out when the documents are read.</summary>
        public bool IgnoreValues { get; set; }

        /// <summary>The document level that holds the field.</summary>
        [JsonIgnore]
        public DocumentDatabaseObject? ParentObject { get; set; }

        /// <summary>The root of the catalog the field belongs to.</summary>
        [JsonIgnore]
        public DocumentDatabaseObject? RootObject { get; set; }

        /// <summary>The attribute the field was made from, when a catalog is built from database attributes.</summary>
        [JsonIgnore]
        public IAttribute? SourceAttribute { get; set; }

        /// <summary>True for a field of the root document (not of a nested one).</summary>
        [JsonIgnore]
        public bool IsTopLevelElement => ParentObject == null || ReferenceEquals(ParentObject, RootObject);
    }
}
