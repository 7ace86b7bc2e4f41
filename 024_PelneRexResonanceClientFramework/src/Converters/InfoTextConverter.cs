using System;
using System.Globalization;
using System.Windows.Data;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// Turns a chosen database item (a table or a column) into the text a chooser shows: the
    /// table's display name (or its schema-qualified name), a column as "table.column", prefixed
    /// by the database's name unless HideDatabaseName is set. With no item the InfoText is shown.
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class InfoTextConverter : IValueConverter
    {
        /// <summary>Text shown while no item is chosen.</summary>
        public string? InfoText { get; set; }

        /// <summary>Leaves the database's name out of the text.</summary>
        public bool HideDatabaseName { get; set; }

        /// <summary>Uses a table's display name and a column's resolved display name where they are set.</summary>
        public bool UseDisplayNameWherePossible { get; set; }

        public object Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            switch (value)
            {
                case null:
                    return this.InfoText ?? string.Empty;
                case DatabaseTable table:
                    return this.WithDatabase(table, this.TableText(table));
                case DatabaseColumn column:
                    var columnText = this.UseDisplayNameWherePossible ? column.ResolvedDisplayName : column.ColumnName;
                    if (column.DatabaseTable == null)
                    {
                        return columnText ?? string.Empty;
                    }
                    return this.WithDatabase(column.DatabaseTable, this.TableText(column.DatabaseTable) + "." + columnText);
                default:
                    return value.ToString() ?? string.Empty;
            }
        }

        public object ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotSupportedException("InfoTextConverter converts one way only.");
        }

        private string TableText(DatabaseTable table)
        {
            if (this.UseDisplayNameWherePossible && !string.IsNullOrEmpty(table.DisplayName))
            {
                return table.DisplayName;
            }
            return string.IsNullOrEmpty(table.Schema) ? table.TableName : table.Schema + "." + table.TableName;
        }

        private string WithDatabase(DatabaseTable table, string text)
        {
            var databaseName = table.SourceDatabase?.Name;
            if (this.HideDatabaseName || string.IsNullOrEmpty(databaseName))
            {
                return text;
            }
            return databaseName + ": " + text;
        }
    }
}
