/*
 * Shows a DateTime either as a friendly date-time or as how long ago it was, with both text forms
 * produced by the shared UI helper. The converter parameter "usedatetime" selects the date-time
 * form; any other parameter, or none, gives the elapsed-time form. Non-DateTime values and any
 * exception give an empty string. Conversion back is not supported.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(DateTime), typeof(string))]
    public class PulseMessageTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is DateTime)
                {
                    DateTime dateTime = (DateTime)value;
                    string usePulseMessage = parameter as string;
                    // The match is exact and case-sensitive, so any other spelling falls through
                    // to the elapsed-time form.
                    if (usePulseMessage != null && usePulseMessage == "usedatetime")
                    {
                        return UIHelper.GetFriendlyDateTimeString(dateTime);
                    }
                    else
                    {
                        // Elapsed time is the local DateTime.Now minus the value. Subtract ignores
                        // DateTimeKind, so the value should be local time as well. A value in the
                        // future gives a negative span, which is passed on unchanged.
                        return UIHelper.GetFriendlyTimeSpanString(DateTime.Now.Subtract(dateTime));
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException(nameof(ConvertBack));
        }
    }
}
