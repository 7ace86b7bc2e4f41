/*
 * Supplies display names for FacebookAudienceActionType and converts in both directions against a
 * dictionary it owns, unlike the converters that read their tables from another class. Unknown
 * values come back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ValueConversion(typeof(FacebookAudienceActionType), typeof(string))]
    public class FacebookAudienceActionConverter : IValueConverter
    {
        /// <summary>
        /// Holds two entries. A new action type needs a line here; otherwise it is shown by its
        /// enum value, and its label converts back only as a plain string.
        /// </summary>
        public static readonly Dictionary<FacebookAudienceActionType, string> AudienceActionTypes = new Dictionary<FacebookAudienceActionType, string>
        {
            { FacebookAudienceActionType.CustomAudience, "Custom Audience" },
            { FacebookAudienceActionType.OfflineEvent, "Offline Event" }
        };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is FacebookAudienceActionType)
            {
                var press = (FacebookAudienceActionType)value;
                if (AudienceActionTypes.ContainsKey(press))
                {
                    return AudienceActionTypes[press];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var name = value as string;
            // For example, "Offline Event" returns OfflineEvent, while "offline event" fails the
            // exact ContainsValue check and is returned as the string.
            if (name != null && AudienceActionTypes.ContainsValue(name))
            {
                return AudienceActionTypes
                    .Where(item => String.Equals(item.Value, name, StringComparison.InvariantCultureIgnoreCase))
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }
            return value;
        }
    }
}
