/*
 * Shows or hides a UI element by queue type. It returns Visible only when the converter parameter
 * is "ServiceBus" or "Storage" and the bound value's text matches that parameter, and Collapsed in
 * every other case.
 */
namespace PelneRex.Azure.Client.AzureQueue.Converters;

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

public class QueueTypeVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return Visibility.Collapsed;
        }
        // The parameter match is case-sensitive but the value match is not. For example, parameter
        // "ServiceBus" with value "servicebus" gives Visible, while parameter "servicebus" gives
        // Collapsed.
        if (object.Equals(parameter, "ServiceBus"))
        {
            if ("ServiceBus".Equals(value.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                return Visibility.Visible;
            }
        }
        if (object.Equals(parameter, "Storage"))
        {
            if ("Storage".Equals(value.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                return Visibility.Visible;
            }
        }

        return Visibility.Collapsed;
    }

    /// <summary>
    /// Returns null for any input, so this converter is for one-way bindings only.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null;
    }
}
