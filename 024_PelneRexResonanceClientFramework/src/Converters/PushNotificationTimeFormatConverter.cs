/*
 * Maps push notification time units to fixed English labels through a public static table, and
 * maps labels back to units. A value with no entry in the table, or of another type, is returned
 * unchanged in either direction. Both directions read the same table, so adding an entry makes a
 * unit both displayable and parseable.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(PushNotificationTimeFormat), typeof(string))]
    public class PushNotificationTimeFormatConverter : IValueConverter
    {
        /// <summary>
        /// The table is shared by every instance and is publicly writable. The labels are literal
        /// text, not resource strings, so they are not localized.
        /// </summary>
        public static Dictionary<PushNotificationTimeFormat, string> TimeFormat = new Dictionary<PushNotificationTimeFormat, string>
        {
            {PushNotificationTimeFormat.Hours, "Hours"},
            {PushNotificationTimeFormat.Days, "Days"},
            {PushNotificationTimeFormat.Weeks, "Weeks"},
        };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is PushNotificationTimeFormat)
            {
                var item = (PushNotificationTimeFormat)value;

                if (TimeFormat.ContainsKey(item))
                {
                    return TimeFormat[item];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var stringValue = value as string;

            // Unlike the message and tag action converters, the lookup here matches exactly and is
            // case-sensitive. For example, "hours" is returned as a string instead of becoming
            // Hours.
            if (stringValue != null && TimeFormat.ContainsValue(stringValue))
            {
                return (from item in TimeFormat
                        where item.Value == (string)value
                        select item.Key).FirstOrDefault();
            }

            return value;
        }
    }
}
