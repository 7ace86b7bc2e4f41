/*
 * Converts between DataImportPriority values and their display strings for WPF bindings, looking
 * both directions up in MarigoldChannelAdmin.DataImportPriorityOptions; any value it cannot map is
 * returned unchanged.
 */
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Converter;

[ValueConversion(typeof(DataImportPriority), typeof(bool))]
public class DataImportPriorityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A priority missing from the dictionary, or input that is not a priority, returns as it
        // came.
        if (value is DataImportPriority dataImportPriority &&
            MarigoldChannelAdmin.DataImportPriorityOptions.TryGetValue(dataImportPriority, out var val))
        {
            return val;
        }
        return value;
    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string str &&
            MarigoldChannelAdmin.DataImportPriorityOptions.ContainsValue(str))
        {
            // If two priorities share a label, the first found during enumeration wins.
            return MarigoldChannelAdmin.DataImportPriorityOptions.Where(item => item.Value == (string)value).Select(item => item.Key).FirstOrDefault();
        }
        return value;
    }
}
