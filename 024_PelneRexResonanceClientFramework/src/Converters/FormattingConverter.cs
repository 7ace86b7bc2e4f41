using System;
using System.Globalization;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// Formats a value with the composite format string given as the parameter (e.g. "{0:#,#0}");
    /// without a parameter the value's own text is shown.
    /// </summary>
    [ValueConversion(typeof(object), typeof(string))]
    public class FormattingConverter : IValueConverter
    {
        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            if (parameter is string format && !string.IsNullOrEmpty(format))
            {
                return string.Format(culture ?? CultureInfo.CurrentCulture, format, value);
            }

            return System.Convert.ToString(value, culture ?? CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
