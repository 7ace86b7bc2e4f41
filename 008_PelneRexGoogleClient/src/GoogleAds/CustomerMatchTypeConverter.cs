/*
 * Translates between CustomerMatchType values and their display strings, in both directions,
 * through the CustomerMatchUploadTypes dictionary on GoogleAdsCustomerMatchOfferDesigner. A value
 * that is missing from the dictionary, or is not of the expected type, passes through unchanged
 * instead of failing.
 */
using PelneRex.Google.Shared.GoogleAds;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Google.Client.GoogleAds
{
    [ValueConversion(typeof(CustomerMatchType), typeof(String))]
    public class CustomerMatchTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is CustomerMatchType)
            {
                var upload = (CustomerMatchType)value;

                if (GoogleAdsCustomerMatchOfferDesigner.CustomerMatchUploadTypes.ContainsKey(upload))
                {
                    return GoogleAdsCustomerMatchOfferDesigner.CustomerMatchUploadTypes[upload];
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var uploadString = value as String;

            // The string must match a dictionary value exactly to pass ContainsValue; the Where
            // lookup then takes the first key whose value matches, ignoring case, in the
            // dictionary's enumeration order.
            if (uploadString != null && GoogleAdsCustomerMatchOfferDesigner.CustomerMatchUploadTypes.ContainsValue(uploadString))
            {
                return GoogleAdsCustomerMatchOfferDesigner.CustomerMatchUploadTypes
                    .Where(item => String.Equals(item.Value, uploadString, StringComparison.InvariantCultureIgnoreCase))
                    .Select(item => item.Key)
                    .FirstOrDefault();
            }

            return value;
        }
    }
}
