/*
 * Converts between a "Y"/"N" string flag and a bool for WPF binding: Convert yields true only for
 * "y" in either case, and ConvertBack writes "Y" for true and "N" for anything else.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(string), typeof(bool))]
    public class AttributeFlagValueConverter : IValueConverter
    {
        /// <summary>
        /// Null, empty, non-string values and any text other than "y" or "Y" all give false, so a
        /// value such as "Yes" reads as unchecked.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var stringValue = value as string;
                if (stringValue != null && !String.IsNullOrEmpty(stringValue) && stringValue.ToLower() == "y")
                {
                    return (true);
                }
                return (false);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// A null or non-bool value gives "N", the same result as false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is bool && ((bool)value) == true)
                {
                    return ("Y");
                }
                return ("N");
            }
            catch
            {
                return ("N");
            }
        }
    }
}
