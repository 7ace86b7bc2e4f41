/*
 * Maps a boolean to a selector index and back: true becomes 0 and false becomes 1, and only index
 * 0 converts back to true.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    [ValueConversion(typeof(bool), typeof(int))]
    public class BoolToIndexConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Unboxing throws when value is null or is not a bool.
            return !(bool)value ? 1 : 0;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return (int)value == 0;
        }

        #endregion
    }
}
