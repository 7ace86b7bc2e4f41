/*
 * Converts between AudienceSelectorEnum values and their display labels for WPF bindings. Both
 * directions use the shared AudienceSelector dictionary on the channel admin control as the only
 * mapping.
 */
using PelneRex.Shared;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.UrbanAirship;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    [ValueConversionAttribute(typeof(AudienceSelectorEnum), typeof(string))]
    public class AudienceSelectorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is AudienceSelectorEnum e &&
                UrbanAirshipPushDirectChannelAdmin.AudienceSelector.TryGetValue(e, out var result))
                return result;
            // Values that are not a mapped enum pass through unchanged, so the binding shows them
            // as they are.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The search runs only when the string is already one of the dictionary values.
            // Non-strings and unknown labels are returned unchanged, for example "Tag" maps to Tag
            // while "Group" comes back as "Group".
            if (value is string s)
                if (UrbanAirshipPushDirectChannelAdmin.AudienceSelector.ContainsValue(s))
                    return UrbanAirshipPushDirectChannelAdmin.AudienceSelector.Where(item => string.Equals(item.Value, s, StringComparison.InvariantCultureIgnoreCase)).Select(item => item.Key).FirstOrDefault();

            return value;
        }
    }
}
