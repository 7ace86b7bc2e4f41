/*
 * Reports whether text can be used as a GUID, and treats blank input as valid so that an optional
 * field does not fail. IsValid is public and static, so it can also be called outside bindings.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using Trace = System.Diagnostics.Trace;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(string), typeof(bool))]
    public class ValidGuidTextConverter
        : IValueConverter
    {
        public static bool IsValid(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return true;
            }
            return Guid.TryParse(text, out var g);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string values become null here and therefore count as valid.
            return IsValid(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
