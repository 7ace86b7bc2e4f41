namespace PelneRex.Resonance.ClientFramework
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converts a bound value to a boolean telling whether it is set: true for any value other
    /// than null (an unset or DBNull value counts as null), false otherwise. Used in XAML as
    /// <c>Converter={x:Static framework:NullCheckConverter.Instance}</c> with trigger conditions on
    /// <c>Value="True"</c> (SerializorChooser: a custom chosen item name is given).
    /// </summary>
    public sealed class NullCheckConverter : IValueConverter
    {
        /// <summary>The shared instance the XAML names through x:Static.</summary>
        public static NullCheckConverter Instance { get; } = new NullCheckConverter();

        /// <summary>True when the value is set, false when it is null, unset or DBNull.</summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value != DependencyProperty.UnsetValue && !(value is DBNull);
        }

        /// <summary>A null check cannot be reversed: the source is left unchanged.</summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
