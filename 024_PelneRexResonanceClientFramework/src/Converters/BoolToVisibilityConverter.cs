using PelneRex.Client.Exceptions;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converts a boolean to a <see cref="Visibility"/>. Visibility is visible if the bool is true, otherwise it is collapsed (or hidden when 'UseHidden' is given).
        /// </summary>
        /// <param name="value">Boolean value</param>
        /// <param name="targetType"><see cref="Visibility"/></param>
        /// <param name="parameter">Add 'Invert' to flip the result</param>
        /// <param name="culture"><see cref="CultureInfo"/></param>
        /// <returns><see cref="Visibility"/></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visibility targets are accepted, so binding this to any other property type
            // throws.
            if (targetType != typeof(Visibility))
            {
                throw ConverterPelneRexException.TargetMustBeVisibility();
            }

            var invertResult = false;
            string paramString = parameter as string;
            // The prefix check ignores case and looks only at the start of the parameter. So
            // "InvertUseHidden" both inverts the value and hides instead of collapsing.
            if (paramString != null && paramString.ToLower().StartsWith("invert"))
            {
                invertResult = true;
            }

            bool isResultVisible;
            // A null value counts as false: the element is collapsed normally and visible when
            // inverted.
            if (value == null)
            {
                isResultVisible = invertResult;
            }
            else
            {
                if (invertResult)
                {
                    isResultVisible = !(bool)value;
                }
                else
                {
                    isResultVisible = (bool)value;
                }
            }

            if (isResultVisible)
            {
                return Visibility.Visible;
            }
            else
            {
                // The choice between Hidden and Collapsed reads only the end of the parameter,
                // whatever the prefix is. Hidden keeps the layout space and Collapsed gives it up.
                string paramString2 = parameter as string;
                if (paramString2 != null && paramString2.ToLower().EndsWith("usehidden"))
                {
                    // Set to hidden as per configuration
                    return Visibility.Hidden;
                }
                else
                {
                    // Default to collapsed
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Converts a <see cref="Visibility"/> to a Boolean. On <see cref="Visibility.Visible"/> it outputs True otherwise it outputs False.
        /// </summary>
        /// <param name="value"><see cref="Visibility"/></param>
        /// <param name="targetType"><see cref="Boolean"/></param>
        /// <param name="parameter">Enter invert to invert</param>
        /// <param name="culture"><see cref="CultureInfo"/></param>
        /// <returns><see cref="Boolean"/></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(bool))
            {
                throw ConverterPelneRexException.TargetMustBeBoolean();
            }
            bool invertResult;
            string paramString = parameter as string;
            // Here the parameter must equal "invert" exactly, in any case. The variable holds the
            // result returned for Visible, not whether inversion applies.
            if (paramString != null && paramString.ToLower() == "invert")
            {
                invertResult = false;
            }
            else
            {
                invertResult = true;
            }

            // Hidden, Collapsed and null all give the opposite of the Visible result.
            if (value != null && (Visibility)value == Visibility.Visible)
            {
                return invertResult;
            }
            else
            {
                return !invertResult;
            }
        }
    }
}
