/*
 * Formats a database column value for display, using the column's data type to choose how numbers
 * and dates are shown. The multi-binding supplies [value, ColumnDataType], and any other shape
 * yields null. Null, empty and whitespace-only strings appear as bracketed localised placeholders,
 * so they stay distinct from one another.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using Client = global::PelneRex.Client;
    public class ValueToDisplayValueMultiConverter
        : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null &&
                values.Length == 2 && values[1] is ColumnDataType)
            {
                var columnValue = values[0];
                var columnDataType = (ColumnDataType)values[1];

                if (columnValue == null)
                {
                    // The checks run from most specific to least: null first, then empty, then
                    // whitespace. An empty string therefore never reaches the whitespace branch.
                    return $"[{Client.Globalization.Shared.Null}]";
                }
                else if (columnValue is string && columnValue.ToString() == string.Empty)
                {
                    return $"[{Client.Globalization.Shared.BlankLowerCase}]";
                }
                else if (columnValue is string && columnValue.ToString().Trim() == string.Empty)
                { 
                    // Length counts every whitespace character that Trim removed, so "\t\t " shows
                    // as 3 with the plural word. A single character uses the singular wording.
                    var whitespaceStr = columnValue.ToString();
                    if(whitespaceStr.Length == 1)
                    {
                        return $"[1 {Client.Globalization.Shared.SpaceLowerCase}]";
                    }
                    else
                    {
                        return $"[{whitespaceStr.Length} {Client.Globalization.Shared.Spaces}]";
                    }
                }
                else if (columnValue is int || columnValue is Nullable<int>)
                {
                    // Interpolation formats with the current culture, not the culture argument, so
                    // 1234567 shows as "1,234,567" under an English culture. Long values are not
                    // matched here and fall through to plain ToString.
                    return $"{columnValue:#,#0}";
                }
                else if (columnValue is decimal || columnValue is double || columnValue is Nullable<decimal> || columnValue is Nullable<double>)
                {
                    // Money columns use the culture's currency format. Other decimals and doubles
                    // keep up to four decimal places, so 1234.56789 becomes "1,234.5679".
                    if (columnDataType == ColumnDataType.Money)
                    {
                        return $"{columnValue:C}";
                    }
                    else
                    {
                        return $"{columnValue:#,#0.####}";
                    }
                }
                else if (columnValue is DateTime || columnValue is Nullable<DateTime>)
                {
                    DateTime valueAsDateTime;

                    if (columnValue is Nullable<DateTime>)
                    {
                        valueAsDateTime = (columnValue as Nullable<DateTime>).Value;
                    }
                    else
                    {
                        valueAsDateTime = (DateTime)columnValue;
                    }

                    // Date columns show the short date, Time columns the long time, and any other
                    // data type the general date and long time.
                    if (columnDataType == ColumnDataType.Date)
                    {
                        return valueAsDateTime.ToString("d");
                    }
                    else if (columnDataType == ColumnDataType.Time)
                    {
                        return valueAsDateTime.ToString("T");
                    }
                    else
                    {
                        return valueAsDateTime.ToString("G");
                    }
                }
                else
                {
                    return columnValue.ToString();
                }
            }
            else
            {
                return null;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
