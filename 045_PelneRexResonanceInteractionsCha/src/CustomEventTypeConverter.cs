/*
 * Translates StandardEventBasedConversion values into display labels and back, reading both
 * directions from the shared CustomEventTypes dictionary on FacebookBroadcastOfferDesigner. A
 * value it cannot map is returned unchanged instead of raising an error, so the binding gets the
 * original object back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ValueConversion(typeof(OfferOption.CouponType), typeof(string))]
    public class CustomEventTypeConverter : IValueConverter
    {
        /// <summary>
        /// Converts a StandardEventBasedConversion to its label in
        /// FacebookBroadcastOfferDesigner.CustomEventTypes. Any other value, or a key with no
        /// entry, is returned unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is StandardEventBasedConversion)
            {
                var press = (StandardEventBasedConversion)value;
                if (FacebookBroadcastOfferDesigner.CustomEventTypes.ContainsKey(press))
                {
                    return FacebookBroadcastOfferDesigner.CustomEventTypes[press];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var name = value as string;
            // ContainsValue needs an exact, case-sensitive label, but the filter below ignores
            // case and takes the first matching entry in dictionary order. A non-string or an
            // unknown label is handed back as given.
            if (name != null && FacebookBroadcastOfferDesigner.CustomEventTypes.ContainsValue(name))
            {
                return FacebookBroadcastOfferDesigner.CustomEventTypes
                    .Where(item => String.Equals(item.Value, name, StringComparison.InvariantCultureIgnoreCase))
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }
            return value;
        }
    }
}
