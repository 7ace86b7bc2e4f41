/*
 * Turns a pair of bound DateTime values into readable duration text for a multi-binding. It
 * measures the span from the first value to the second and passes that span to the shared UI
 * helper for formatting. Conversion back is not supported.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class FriendlyTimeSpanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string result = string.Empty;

            if (values != null)
            {
                // Both values must already be DateTime. While either one is unset or of another
                // type, the empty string set above is returned.
                if (values[0] is DateTime && values[1] is DateTime)
                {
                    DateTime fromTime = (DateTime)values[0];
                    DateTime toTime = (DateTime)values[1];

                    TimeSpan span = toTime.Subtract(fromTime);

                    result = UIHelper.GetFriendlyTimeSpanString(span);
                }
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
