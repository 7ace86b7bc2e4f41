using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using System;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// One value of a row read through a document reader (IDocumentDatabaseReader.ReadNext,
    /// IExecutionContext.ReadAllRows): the attribute read and its value.
    /// </summary>
    [Serializable]
    public class DataReaderAttribute
    {
        public DataReaderAttribute()
        {
        }

        public DataReaderAttribute(IAttribute attribute, object? value)
        {
            Attribute = attribute;
            Value = value;
        }

        public IAttribute? Attribute { get; set; }

        /// <summary>The name of the attribute read (its database column name).</summary>
        public string AttributeName => Attribute?.DatabaseColumnName ?? string.Empty;

        /// <summary>The same as <see cref="AttributeName"/> (the name as a column of the rows read).</summary>
        public string DatabaseColumnName => AttributeName;

        /// <summary>The name of the document element read (the attribute's name, as the document catalog names its elements).</summary>
        public string ElementName => Attribute?.Name ?? string.Empty;

        public ColumnDataType DataType => Attribute?.DataType ?? ColumnDataType.String;

        public object? Value { get; set; }
    }
}
