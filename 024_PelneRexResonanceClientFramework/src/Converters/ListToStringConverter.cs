using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// Shows a list as one text: its items sorted and separated by commas, or, with a parameter of
    /// "OutputAsRows", one item a line; a parameter ending in "NoSort" keeps the list's own order.
    /// </summary>
    [ValueConversion(typeof(IEnumerable), typeof(string))]
    public class ListToStringConverter : IValueConverter
    {
        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not IEnumerable items || value is string)
            {
                return value?.ToString();
            }

            string mode = parameter as string ?? string.Empty;
            List<string> texts = items.Cast<object?>()
                .Where(item => item != null)
                .Select(item => System.Convert.ToString(item, culture ?? CultureInfo.CurrentCulture) ?? string.Empty)
                .ToList();

            if (!mode.EndsWith("NoSort", StringComparison.OrdinalIgnoreCase))
            {
                texts.Sort(StringComparer.Create(culture ?? CultureInfo.CurrentCulture, true));
            }

            string separator = mode.StartsWith("OutputAsRows", StringComparison.OrdinalIgnoreCase) ? Environment.NewLine : ", ";
            return string.Join(separator, texts);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
