/*
 * Converts between System.Drawing.Color and WPF's System.Windows.Media.Color in both directions by
 * copying the alpha, red, green and blue bytes unchanged. For example, ARGB (128, 255, 0, 0) stays
 * (128, 255, 0, 0).
 */
using System;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(System.Drawing.Color), typeof(System.Windows.Media.Color))]
    public class WindowsColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is System.Drawing.Color)
            {
                System.Drawing.Color winFormsColor = (System.Drawing.Color)value;
                return System.Windows.Media.Color.FromArgb(winFormsColor.A, winFormsColor.R, winFormsColor.G, winFormsColor.B);
            }

            // Values of any other type, including null, convert to null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is System.Windows.Media.Color)
            {
                System.Windows.Media.Color WPFColor = (System.Windows.Media.Color)value;
                return System.Drawing.Color.FromArgb(WPFColor.A, WPFColor.R, WPFColor.G, WPFColor.B);
            }

            // Likewise, anything that is not a WPF Color converts back to null.
            return null;
        }
    }
}
