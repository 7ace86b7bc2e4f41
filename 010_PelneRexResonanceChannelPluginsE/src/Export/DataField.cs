/*
 * Immutable name and value pair with a column data type and an optional format string, built only
 * through Create. Contact keys fields by Name and turns Value into text with ToString; it does not
 * read DataType or Format.
 */
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Export
{
    public class DataField
    {
        private DataField(string name, object? value, ColumnDataType dataType, string? format)
        {
            Name = name;
            Value = value;
            Format = format;
            DataType = dataType;
        }

        public static DataField Create(string name, object? value, ColumnDataType dataType, string? format = default)
        {
            return new DataField(name, value, dataType, format);
        }

        public string Name { get; }

        public object? Value { get; }

        public string? Format { get; }

        public ColumnDataType DataType { get; }
    }
}
