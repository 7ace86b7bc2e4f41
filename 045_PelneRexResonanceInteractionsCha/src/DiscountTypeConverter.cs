/*
 * Maps each DiscountType to its label in FacebookBroadcastOfferDesigner.DiscountTypes, and maps a
 * chosen label back to its DiscountType. This lets a control list readable names while the bound
 * property keeps the enum. Anything outside the dictionary passes through untouched.
 */
using PelneRex.Resonance.Interactions.Channels.Facebook.OfferOption;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ValueConversion(typeof(DiscountType), typeof(string))]
    public class DiscountTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DiscountType)
            {
                var press = (DiscountType)value;
                if (FacebookBroadcastOfferDesigner.DiscountTypes.ContainsKey(press))
                {
                    return FacebookBroadcastOfferDesigner.DiscountTypes[press];
                }
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var name = value as string;
            // The exact-match ContainsValue check runs before the case-insensitive search. A label
            // that differs from an entry only in letter case is therefore not converted and stays
            // a string.
            if (name != null && FacebookBroadcastOfferDesigner.DiscountTypes.ContainsValue(name))
            {
                return FacebookBroadcastOfferDesigner.DiscountTypes
                    .Where(item => String.Equals(item.Value, name, StringComparison.InvariantCultureIgnoreCase))
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }
            return value;
        }
    }
}
