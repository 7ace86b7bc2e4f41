using PelneRex.Resonance.Process.Dataflow;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// Turns a row value's ColumnID into the ColumnDataType of that column of the import, so the
    /// file preview can format each value by its column's type (null for an unknown column).
    /// </summary>
    public class DataImportColumnDataTypeConverter : IValueConverter
    {
        public List<DataImportColumn> Columns { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Guid columnID && this.Columns != null)
            {
                return this.Columns.FirstOrDefault(column => column.ID == columnID)?.DataType;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
