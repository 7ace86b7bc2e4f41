/*
 * Shows or collapses a WPF control based on a CustomAudienceMode, so a view can reveal fields for
 * building a new audience or for changing an existing one. The binding's ConverterParameter names
 * which of those two groups the control belongs to, and conversion only works in one direction.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [System.Windows.Data.ValueConversion(typeof(CustomAudienceMode), typeof(System.Windows.Visibility))]
    public class CustomAudienceModeToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The target type is checked first, so binding to any property other than a Visibility
            // throws even when the value and parameter are valid.
            if (targetType != typeof(System.Windows.Visibility))
            {
                throw FacebookPelneRexException.TargetMustBeVisibility();
            }

            // A null or non-string parameter also throws here, so every binding that uses this
            // converter must supply a ConverterParameter.
            if (!(value is CustomAudienceMode) || !(parameter is string))
            {
                throw FacebookPelneRexException.ValueMustBeOfTypeCustomAudienceModeAndParameterIsString();
            }

            var customAudienceMode = (CustomAudienceMode)value;
            var parameterString = (string)parameter;
            // The parameter names the group a control belongs to, case ignored. "new" shows only
            // for New. "existing" shows for Append and Delete. Every other combination,
            // including an unknown parameter, collapses the control.
            if (parameterString.Equals("new", StringComparison.InvariantCultureIgnoreCase)
                && customAudienceMode == CustomAudienceMode.New)
            {
                return Visibility.Visible;
            }
            else if (parameterString.Equals("existing", StringComparison.InvariantCultureIgnoreCase)
                && (customAudienceMode == CustomAudienceMode.Append
                    || customAudienceMode == CustomAudienceMode.Delete))
            {
                return Visibility.Visible;
            }
            // For example, Delete with "new", or New with "existing", fails both checks and ends
            // here.
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throws on every call, so bindings must run one way, from the mode to the control.
            throw PelneRex.Shared.Exceptions.PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
