/*
 * Turns a set of bound booleans into a Visibility. By default the target is visible only when no
 * value is false. A parameter starting with "smsadditionalkeywords" switches to a two-value rule
 * instead. ConvertBack is unsupported and throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;

    public class BoolToVisibilityMultiConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // ToLower makes the prefix test case-insensitive. The special rule applies only when
            // exactly two values are given; if either is not a bool, execution falls through to
            // the general rule below.
            if (parameter is string &&
                ((string)parameter).ToLower().StartsWith("smsadditionalkeywords") &&
                values != null &&
                values.Length == 2)
            {
                object iconValue = values[0];
                if (iconValue is bool)
                {
                    bool similarKeywordsExist = (bool)iconValue;
                    iconValue = values[1];
                    if (iconValue is bool)
                    {
                        bool isSMSKeyword = (bool)iconValue;

                        //need to bind visibility of SMS additional keywords therefore is the logic for that
                        if (!similarKeywordsExist && isSMSKeyword)
                        {
                            // Visible only for the pair (false, true), meaning no similar keywords
                            // exist and the item is an SMS keyword; every other pair collapses.
                            return Visibility.Visible;
                        }
                        else
                        {
                            return Visibility.Collapsed;
                        }
                    }
                }
            }
            if (values == null)
            {
                return Visibility.Visible;
            }

            // Cast<bool> throws on any element that is not a bool. An empty array contains no
            // false value, so it yields Visible.
            return values.Cast<bool>().Any(compareValue => !compareValue)
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
