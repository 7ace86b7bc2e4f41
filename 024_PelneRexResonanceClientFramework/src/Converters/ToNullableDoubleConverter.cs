/*
 * Turns numeric binding values into a nullable double. It accepts int, long, decimal and double
 * inputs, and returns null for anything else, including null. Conversion back returns the value
 * untouched.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(object), typeof(Nullable<double>))]
    public class ToNullableDoubleConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // A boxed int also matches Nullable<int>. The conditional's result type is
                // double?, so the int is widened, and 5 becomes 5.0. The long branch below works
                // the same way.
                if (value is Nullable<int>)
                {
                    var asInt = (Nullable<int>)value;
                    return asInt != null ? asInt : default(Nullable<double>);
                }
                else if (value is Nullable<long>)
                {
                    var asLong = (Nullable<long>)value;
                    return asLong != null ? asLong : default(Nullable<double>);
                }
                else if (value is Nullable<decimal>)
                {
                    var asDecimal = (Nullable<decimal>)value;
                    // Decimal needs the explicit cast because it has no implicit conversion to
                    // double.
                    return asDecimal != null ? (Nullable<double>)asDecimal : default(Nullable<double>);
                }
                else if (value is Nullable<double>)
                {
                    return value;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
