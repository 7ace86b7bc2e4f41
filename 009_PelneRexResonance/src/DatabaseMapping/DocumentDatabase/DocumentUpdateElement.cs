using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One named value of a document write: a field name and the value set, pushed or matched
    /// under it. The value may itself be a DocumentElementList (an embedded document).
    /// </summary>
    [Serializable]
    public class DocumentUpdateElement
    {
        public DocumentUpdateElement()
        {
        }

        public DocumentUpdateElement(string name, object? value)
        {
            Name = name;
            Value = value;
        }

        public string? Name { get; set; }

        public object? Value { get; set; }

        /// <summary>The type the value is stored as in the document (null: taken from the value).</summary>
        public ElementType? ElementType { get; set; }
    }
}
