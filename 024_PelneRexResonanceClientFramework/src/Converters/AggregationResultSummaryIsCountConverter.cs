/*
 * Converts an aggregation operation name to true when it is "Count" or "Count of Attribute
 * values", compared case-insensitively under the invariant culture. It gives false for any other
 * string, for null and for non-strings. These are the same two names the summary display converter
 * treats as counts. ConvertBack always throws.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters {
    [ValueConversion(typeof(string), typeof(bool))]
    public class AggregationResultSummaryIsCountConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is string && ((value as string).Equals("Count", StringComparison.InvariantCultureIgnoreCase) ||
                (value as string).Equals("Count of Attribute values", StringComparison.InvariantCultureIgnoreCase))) {
                return true;
            } else {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
