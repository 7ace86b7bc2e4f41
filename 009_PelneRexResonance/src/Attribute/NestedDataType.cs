using PelneRex.Resonance.DatabaseObjects;
using System;

namespace PelneRex.Resonance.Attribute
{
    /// <summary>
    /// The data type of the values stored under one key of a nested (map) field: a document
    /// element's nested values, or a map attribute's values.
    /// </summary>
    [Serializable]
    public class NestedDataType
    {
        public string? Key { get; set; }

        public ColumnDataType DataType { get; set; }
    }
}
