/*
 * Multi-binding converter that turns a schema name and a table name into a DatabaseTable, one way
 * only.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class SchemaTableNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Needs exactly two values, both strings, with a non-empty table name; the schema may
            // be empty. E.g. ["dbo", "Orders"] yields Schema dbo and TableName Orders, while
            // ["dbo", ""] or a non-string value yields null.
            if (values != null && values.Length == 2 && values[1] is string && !string.IsNullOrEmpty((string)values[1]) && values[0] is string)
            {
                var table = new DatabaseTable()
                {
                    Schema = (string)values[0],
                    TableName = (string)values[1]
                };

                return table;
            }
            else
            {
                return null;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting a table back into its two parts is not supported and always throws.
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
