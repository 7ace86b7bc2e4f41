using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Common
{
    /// <summary>
    /// Visible for a value that is set (not null, not false, not an empty string); Collapsed otherwise.
    /// </summary>
    public class ObjectToVisibilityCollapsedConverter : IValueConverter
    {
        public static readonly ObjectToVisibilityCollapsedConverter Instance = new ObjectToVisibilityCollapsedConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isSet = value != null && !(value is bool b && !b) && !(value is string s && s.Length == 0);
            return isSet ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
