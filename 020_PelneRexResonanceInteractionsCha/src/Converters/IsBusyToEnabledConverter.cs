/*
 * Inverts a busy flag into an enabled flag for WPF bindings: busy yields false, and anything else
 * yields true.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.Interactions.Channels.Salesforce.Converters;

public class IsBusyToEnabledConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Parses the value's text, so a boxed true or the string "True" disables; null, false or
        // unparsable input enables.
        if (value != null &&
            bool.TryParse(value.ToString(), out var result) &&
            result == true)
        {
            return false;
        }
        return true;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return true;
    }
}
