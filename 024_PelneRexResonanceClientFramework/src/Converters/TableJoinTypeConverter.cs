/*
 * Labels a table join by its runtime type for display, producing "Simple", "Multiple" or
 * "Unknown". Conversion back is not supported.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(ITableJoin), typeof(string))]
    public class TableJoinTypeConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The type tests run in order and the first match wins. Null and any other type fall
            // through to "Unknown".
            if(value is TableJoinSimple)
            {
                return "Simple";
            }
            else if (value is TableJoinMultiple)
            {
                return "Multiple";
            }

            return "Unknown";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
