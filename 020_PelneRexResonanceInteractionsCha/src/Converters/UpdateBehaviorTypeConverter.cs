/*
 * Converts between UpdateBehaviorType values and their display strings in both directions, using
 * the SalesforceChannelAdmin.UpdateBehaviorTypeModes table; input the table does not cover passes
 * through unchanged.
 */
using System;
using PelneRex.Resonance.ChannelPlugins.Salesforce;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Interactions.Channels.Salesforce.Converters;

[ValueConversion(typeof(UpdateBehaviorType), typeof(string))]
public class UpdateBehaviorTypeConverter : IValueConverter
{
    public object Convert(object convertValue, Type targetType, object parameter, CultureInfo culture)
    {
        if (convertValue is UpdateBehaviorType)
        {
            var convertValueConstant = (UpdateBehaviorType)convertValue;

            // Enum values missing from the table fall through and are returned as the enum itself,
            // not as text.
            if (SalesforceChannelAdmin.UpdateBehaviorTypeModes.TryGetValue(convertValueConstant, out string? value))
            {
                return value;
            }
        }

        return convertValue;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // ContainsValue is checked first, so FirstOrDefault only runs when some key maps to this
        // string; if several keys share it, the first in the dictionary's enumeration order wins.
        if (value is string stringToConvert && SalesforceChannelAdmin.UpdateBehaviorTypeModes.ContainsValue(stringToConvert))
        {
            var matchingModes = SalesforceChannelAdmin.UpdateBehaviorTypeModes.Where(item => item.Value == (string)value).Select(item => item.Key);
            return matchingModes.FirstOrDefault();
        }

        return value;
    }
}
