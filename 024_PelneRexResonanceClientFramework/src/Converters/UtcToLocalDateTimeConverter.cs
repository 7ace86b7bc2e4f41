/*
 * Shows a DateTime in the machine's local time zone and passes any other value through unchanged.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(DateTime), typeof(DateTime))]
    public class UtcToLocalDateTimeConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime asDateTime;

            if (value is DateTime)
            {
                asDateTime = (DateTime)value;
            }
            else
            {
                return value;
            }

            // Unspecified kinds are treated as UTC so that ToLocalTime shifts them. ToLocalTime
            // converts UTC values and returns values already marked Local as they are.
            if(asDateTime.Kind == DateTimeKind.Unspecified)
            {
                asDateTime = DateTime.SpecifyKind(asDateTime, DateTimeKind.Utc);
            }

            return asDateTime.ToLocalTime();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
