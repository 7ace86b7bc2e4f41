/*
 * Maps a CustomerMatchType value to WPF Visibility so a bound element shows only when the mobile
 * device ID match type is selected. It converts one way only: ConvertBack throws, and Convert
 * throws for any target type other than Visibility or any value that is not a CustomerMatchType.
 */
using PelneRex.Google.Shared.GoogleAds;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Google.Client.GoogleAds
{
    [ValueConversion(typeof(CustomerMatchType), typeof(Visibility))]
    public class AppIdVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
            {
                throw FacebookPelneRexException.TargetMustBeVisibility();
            }

            CustomerMatchType appSelected;

            if (value is CustomerMatchType)
            {
                appSelected = (CustomerMatchType)value;
            }
            else
            {
                throw GoogleAdsPelneRexException.ValueMustBeOfTypeCustomerMatchModeAndParameterIsString();
            }

            // Every other CustomerMatchType member gives Collapsed, so the element takes no layout
            // space at all.
            if (appSelected == CustomerMatchType.MobileDeviceId)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException(nameof(ConvertBack));
        }
    }
}
