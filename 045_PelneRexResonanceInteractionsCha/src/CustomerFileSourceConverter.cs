/*
 * Converts CustomerFileSource values to their labels in
 * FacebookCustomAudienceChannelAdmin.CustomerFileSources, and labels back to values, so one
 * dictionary drives both what a control shows and what it stores. Unmapped values are returned as
 * they came in.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ValueConversion(typeof(CustomerFileSource), typeof(string))]
    public class CustomerFileSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is CustomerFileSource)
            {
                var press = (CustomerFileSource)value;
                // A source with no dictionary entry falls through and is returned as the enum
                // value itself.
                if (FacebookCustomAudienceChannelAdmin.CustomerFileSources.ContainsKey(press))
                {
                    return FacebookCustomAudienceChannelAdmin.CustomerFileSources[press];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var name = value as string;
            // The reverse lookup walks the whole dictionary. A label that does not exactly match
            // an entry is returned as the plain string.
            if (name != null && FacebookCustomAudienceChannelAdmin.CustomerFileSources.ContainsValue(name))
            {
                return FacebookCustomAudienceChannelAdmin.CustomerFileSources
                    .Where(item => String.Equals(item.Value, name, StringComparison.InvariantCultureIgnoreCase))
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }
            return value;
        }
    }
}
