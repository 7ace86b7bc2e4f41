/*
 * Returns the bound Color with one channel forced to 0 or 255, chosen by a parameter such as
 * "nored" or "fullblue", and copies the other two channels. An unknown parameter, a non-string
 * parameter or a non-Color value returns the input unchanged. ConvertBack throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    [ValueConversion(typeof(Color), typeof(Color))]
    public class ColorComponentConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Parameter names are compared exactly, so "NoRed" matches nothing and the color
            // passes through.
            if (value is Color && parameter is string)
            {
                var colorValue = (Color)value;

                if ((string)parameter == "nored")
                {
                    // Color.FromRgb builds an opaque color, so alpha becomes 255 on every matched
                    // branch: #80102030 with "nored" gives #FF002030.
                    return Color.FromRgb(
                        0,
                        colorValue.G,
                        colorValue.B);
                }
                if ((string)parameter == "fullred")
                {
                    return Color.FromRgb(
                        255,
                        colorValue.G,
                        colorValue.B);
                }

                if ((string)parameter == "nogreen")
                {
                    return Color.FromRgb(
                        colorValue.R,
                        0,
                        colorValue.B);
                }
                if ((string)parameter == "fullgreen")
                {
                    return Color.FromRgb(
                        colorValue.R,
                        255,
                        colorValue.B);
                }

                if ((string)parameter == "noblue")
                {
                    return Color.FromRgb(
                        colorValue.R,
                        colorValue.G,
                        0);
                }
                if ((string)parameter == "fullblue")
                {
                    return Color.FromRgb(
                        colorValue.R,
                        colorValue.G,
                        255);
                }
            }

            // Unmatched parameters also reach this line, and only this pass-through keeps the
            // original alpha.
            return value;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
