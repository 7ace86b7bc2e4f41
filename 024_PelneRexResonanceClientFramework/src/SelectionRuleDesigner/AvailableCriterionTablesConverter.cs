using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;

namespace PelneRex.Resonance.ClientFramework.SelectionRuleDesigner
{
    /// <summary>
    /// The tables a new criterion of a criteria list (or of a table) can be on: the common tables
    /// first, then the other catalogued tables of the same database. The selection rule panel sets
    /// Databases and CommonTables when its widget changes.
    /// </summary>
    public class AvailableCriterionTablesConverter : IValueConverter
    {
        public Databases Databases { get; set; }

        public List<DatabaseTable> CommonTables { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var table = value as DatabaseTable ?? (value as ICriteria)?.DatabaseTable;
            var common = (this.CommonTables ?? new List<DatabaseTable>()).Where(t => table == null || t.DatabaseID == table.DatabaseID).ToList();
            var catalog = table == null || this.Databases == null
                ? Enumerable.Empty<DatabaseTable>()
                : this.Databases.Where(database => database.ID == table.DatabaseID).SelectMany(database => database.Catalog ?? new DatabaseTableCollection());
            return common.Concat(catalog.Where(t => !common.Any(c => string.Equals(c.TableName, t.TableName, StringComparison.OrdinalIgnoreCase)))).ToList();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
