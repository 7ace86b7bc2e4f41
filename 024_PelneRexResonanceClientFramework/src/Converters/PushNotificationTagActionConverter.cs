/*
 * Shows a push notification tag action using the template base class's TagAction label table, and
 * converts a chosen label back into its enum value. Anything not present in that table comes back
 * exactly as it was given.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(TagActionEnum), typeof(string))]
    public class PushNotificationTagActionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TagActionEnum)
            {
                var item = (TagActionEnum)value;

                // A tag action with no entry in the table is returned unconverted.
                if (PushNotificationTemplateBase.TagAction.ContainsKey(item))
                {
                    return PushNotificationTemplateBase.TagAction[item];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringValue = value as string;
            // ContainsValue must match first. After that, the case-insensitive query picks the
            // first key whose label matches, so duplicate labels resolve to whichever key
            // enumerates first.
            if (stringValue != null && PushNotificationTemplateBase.TagAction.ContainsValue(stringValue))
            {
                return (from item in PushNotificationTemplateBase.TagAction
                        where string.Equals(item.Value, stringValue, StringComparison.InvariantCultureIgnoreCase)
                        select item.Key).FirstOrDefault();
            }

            return value;
        }
    }
}
