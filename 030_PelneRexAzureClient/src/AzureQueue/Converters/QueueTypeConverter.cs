/*
 * Maps a queue type value to a display label: "ServiceBus" in any casing shows as "Service Bus",
 * and every other value, null included, shows as "Storage".
 */
namespace PelneRex.Azure.Client.AzureQueue.Converters;

using System;
using System.Globalization;
using System.Windows.Data;

public class QueueTypeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null || !"ServiceBus".Equals(value.ToString(), StringComparison.InvariantCultureIgnoreCase))
        {
            return "Storage";
        }
        return "Service Bus";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Gives null for any input, so the label is only used one way.
        return null;
    }
}
