/*
 * Cuts text to a maximum length taken from the parameter, and appends an ellipsis when anything
 * was cut.
 */
using System;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(string), typeof(string))]
internal class TruncateTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value == null)
        {
            return null;
        }

        string val = value.ToString();

        // A blank parameter, or one that is not an integer, falls back to 150 characters.
        if (string.IsNullOrWhiteSpace(parameter?.ToString()) || !int.TryParse(parameter.ToString(), out int maxLength))
        {
            maxLength = 150;
        }

        // Example: a maximum of 10 and "Hello wonderful world" (21 chars) give "Hello wond...";
        // text at or under the limit is returned whole.
        bool truncated = true;
        if (val.Length <= maxLength)
        {
            maxLength = val.Length;
            truncated = false;
        }

        return string.Format(truncated ? "{0}..." : "{0}", val.Substring(0, maxLength));
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
