/*
 * Shows or hides parts of a view from the current CustomerMatchCommand and a string parameter
 * naming a group: "new" matches the New command, and "existing" matches Append or Delete. The
 * parameter is compared with invariant culture, ignoring case. Any other parameter text, or a
 * command outside the named group, collapses the element. Only one-way conversion to Visibility is
 * supported.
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
    [ValueConversion(typeof(CustomerMatchCommand), typeof(Visibility))]
    public class CustomerMatchOperationToVisibilityConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(Visibility))
            {
                throw FacebookPelneRexException.TargetMustBeVisibility();
            }

            CustomerMatchCommand customerCommand;
            string commandParameter;

            // Both checks must hold; a null parameter or a value of another type throws instead of
            // returning Collapsed.
            if (value is CustomerMatchCommand && parameter is string)
            {
                customerCommand = (CustomerMatchCommand)value;
                commandParameter = (string)parameter;
            }
            else
            {
                throw GoogleAdsPelneRexException.ValueMustBeOfTypeCustomerMatchModeAndParameterIsString();
            }

            if (commandParameter.Equals("new", StringComparison.InvariantCultureIgnoreCase))
            {
                if (customerCommand == CustomerMatchCommand.New)
                {
                    return Visibility.Visible;
                }
            }
            else if (commandParameter.Equals("existing", StringComparison.InvariantCultureIgnoreCase))
            {
                // For example, Delete with parameter "Existing" gives Visible, while Delete with
                // "new" falls through to Collapsed.
                if (customerCommand == CustomerMatchCommand.Append ||
                    customerCommand == CustomerMatchCommand.Delete)
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException(nameof(ConvertBack));
        }
    }
}
