/*
 * Ties a boolean checked state to the one CustomerMatchCommand given as the converter parameter:
 * Convert gives true when the bound value equals it, and ConvertBack writes that parameter back
 * when checked.
 */
using PelneRex.Google.Shared.GoogleAds;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Google.Client.GoogleAds
{
    [ValueConversion(typeof(CustomerMatchCommand), typeof(bool))]
    public class CustomerMatchCommandConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unchecking, or a null value, leaves the source unchanged through Binding.DoNothing.
            if (value == null || !value.Equals(true))
            {
                return Binding.DoNothing;
            }

            return parameter;
        }
    }
}
