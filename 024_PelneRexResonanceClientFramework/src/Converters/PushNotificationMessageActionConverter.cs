/*
 * Shows a push notification message action using the label table held on the template base class,
 * and maps a label back to its action. Values that are not in the table, or not of the expected
 * type, pass through unchanged in both directions.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(MessageActionEnum), typeof(string))]
    public class PushNotificationMessageActionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is MessageActionEnum)
            {
                var item = (MessageActionEnum)value;

                // An action without a label entry is returned as the enum value itself, so the
                // binding target shows the value's default text.
                if (PushNotificationTemplateBase.MessageAction.ContainsKey(item))
                {
                    return PushNotificationTemplateBase.MessageAction[item];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringValue = value as string;
            // The case-insensitive search below runs only after ContainsValue has found the text.
            // If two actions share a label, the first one enumerated is returned.
            if (stringValue != null && PushNotificationTemplateBase.MessageAction.ContainsValue(stringValue))
            {
                return (from item in PushNotificationTemplateBase.MessageAction
                        where string.Equals(item.Value, stringValue, StringComparison.InvariantCultureIgnoreCase)
                        select item.Key).FirstOrDefault();
            }

            return value;
        }
    }
}
