namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Passes a bound value through, turning every "no value" form (null, an unset dependency
    /// property value, DBNull) into a plain null so a DataTrigger on <c>Value="{x:Null}"</c> matches
    /// it. Used in XAML as <c>Converter={x:Static local:NullCheckProxy.Instance}</c>
    /// (TextBoxWindow: no TextBoxFontFamily given).
    /// </summary>
    public sealed class NullCheckProxy : IValueConverter
    {
        /// <summary>The shared instance the XAML names through x:Static.</summary>
        public static NullCheckProxy Instance { get; } = new NullCheckProxy();

        /// <summary>The value itself, or null when it has no value.</summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value == DependencyProperty.UnsetValue || value is DBNull)
            {
                return null;
            }

            return value;
        }

        /// <summary>The value is handed back to the source as it is (null stays null).</summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == DependencyProperty.UnsetValue ? null : value;
        }
    }
}
