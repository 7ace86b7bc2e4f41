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

        public ColumnDataType DataType => Attribute?.DataType ?? ColumnDataType.String;

        public object? Value { get; set; }
    }
}
