/*
 * Maps FacebookBroadcastActionType values to display strings for WPF bindings and back again. Both
 * directions use one shared lookup table. Any value it cannot map is passed through unchanged
 * instead of being rejected.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ValueConversion(typeof(FacebookBroadcastActionType), typeof(string))]
    public class FacebookBroadcastActionConverter : IValueConverter
    {
        /// <summary>
        /// Both conversion methods read this shared table, so an enum value missing from it is
        /// shown as the value itself.
        /// </summary>
        public static readonly Dictionary<FacebookBroadcastActionType, string> BroadcastActionTypes =
            new Dictionary<FacebookBroadcastActionType, string>
            {
                { FacebookBroadcastActionType.Post, "Post" },
                { FacebookBroadcastActionType.Marketing, "Marketing" },
                { FacebookBroadcastActionType.LookalikeAudience, "Lookalike Audience" }
            };


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is FacebookBroadcastActionType)
            {
                var status = (FacebookBroadcastActionType)value;
                if (BroadcastActionTypes.ContainsKey(status))
                {
                    return BroadcastActionTypes[status];
                }
            }
            return value;
        }

        /// <summary>
        /// The string must first match a table value exactly, case included. For example,
        /// "Lookalike Audience" returns LookalikeAudience, while "lookalike audience" comes back as
        /// the same string. The later case-insensitive search only picks out the key.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var displayName = value as string;
            if (displayName != null)
            {
                if (BroadcastActionTypes.ContainsValue(displayName))
                {
                    return BroadcastActionTypes.Where(
                        item => String.Equals(item.Value, displayName, StringComparison.InvariantCultureIgnoreCase))
                        .Select(item => item.Key)
                        .FirstOrDefault();
                }
            }
            return value;
        }
    }
}
