/*
 * Builds a welcome greeting from a user name, keeping only its first word. Converting back is not
 * supported.
 */
using PelneRex.Client.Globalization;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    [ValueConversion(typeof(string), typeof(string))]
    public class WelcomeHeaderConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var userName = value as string;
            if (userName != null && !string.IsNullOrEmpty(userName))
            {
                // Trimming first keeps leading spaces from making the first part empty: "  first
                // last " becomes "first last", and the greeting ends with "first".
                var parts = userName.Trim().Split(' ');
                var welcome = PelneRex.Client.Globalization.Shared.Welcome;
                return welcome + " " + parts[0];
            }

            // Null, empty and non-string values pass through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
