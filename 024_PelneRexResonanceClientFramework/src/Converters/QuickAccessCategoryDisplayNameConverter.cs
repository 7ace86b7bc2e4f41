/*
 * Strips a category prefix from a quick-access display name by returning the text after its first
 * colon, and otherwise returns the value unchanged.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class QuickAccessCategoryDisplayNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var displayName = value as string;

            if (displayName != null)
            {
                var index = displayName.IndexOf(':');
                // "Reports:Sales" gives "Sales", and "A:B:C" gives "B:C". With no colon, or with a
                // colon as the last character as in "Reports:", the original value is returned.
                // Non-string values pass through.
                if (index > -1 && displayName.Length > index + 1)
                {
                    return displayName.Substring(index + 1);
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
