/*
 * Builds a "name - table" display string from two bound values for a multi-binding, using
 * localized placeholder text when the name is empty or the table is missing. Only one-way
 * conversion is supported.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    using Shared = global::PelneRex.Client.Globalization.Shared;
    public class SQLDefinitionTableBaseDisplayNameConverter : IMultiValueConverter
    {
        /// <summary>
        /// One shared instance formats the table text for every conversion.
        /// </summary>
        private static readonly InfoTextConverter InfoTextConverter = new InfoTextConverter();

        [return: NotNull]
        public object Convert(object[] values, Type targetType, object? parameter, CultureInfo culture)
        {
            string nameText = Shared.NoNameChosen;
            string tableText = Shared.NoTableChosen;
            // Any other value count leaves both placeholders. For example, {"Orders", null} yields
            // "Orders - " followed by the no-table placeholder.
            if (values != null && values.Length == 2)
            {
                if (values[0] is string name &&
                    !string.IsNullOrEmpty(name))
                {
                    nameText = name;
                }
                if (values[1] is DatabaseTable table && table != null)
                {
                    // The result is cast to string, so the converter must return a string for a
                    // DatabaseTable.
                    tableText = (string)InfoTextConverter.Convert(table, typeof(string), null, null);
                }
            }
            return $"{nameText} - {tableText}";
        }

        public object?[] ConvertBack(object value, Type[] targetTypes, object? parameter, CultureInfo culture)
        {
            // Always throws, so bindings using this converter must not write back.
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
