/*
 * Formats an integer count for display with group separators. From one million upward it switches
 * to millions with up to three decimals. Non-integer values give an empty string, and conversion
 * back is not supported.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(int), typeof(string))]
    public class ResultCountStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string formatted = string.Empty;
            if (value is int)
            {
                int intValue = (int)value;
                // For example, 1234567 becomes "1.235M" and 999999 stays "999,999". Negative
                // counts never reach this branch, so -2000000 shows as "-2,000,000". string.Format
                // here uses the thread's current culture, not the culture argument.
                if (intValue >= 1000000)
                {
                    return string.Format("{0:#,#0.###}M", intValue / 1000000.0);
                }
                else
                {
                    return string.Format("{0:#,#0}", intValue);
                }
            }

            return formatted;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
