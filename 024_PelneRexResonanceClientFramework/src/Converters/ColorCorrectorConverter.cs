/*
 * Adjusts a bound Color for display: exact opaque white becomes a light grey, and every other
 * color is made fully opaque with its RGB kept. Non-Color values, and any exception, return the
 * input unchanged. ConvertBack throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    [ValueConversion(typeof(Color), typeof(Color))]
    public class ColorCorrectorConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            try
            {
                if (value is Color)
                {
                    var colorValue = (Color)value;
                    // Only #FFFFFFFF equals Colors.White, so a semi-transparent white takes the
                    // else branch and becomes opaque white.
                    if (colorValue == Colors.White)
                    {
                        colorValue = Color.FromScRgb(1.0f, 0.9f, 0.9f, 0.9f);
                    }
                    else
                    {
                        // colorValue is an unboxed copy, so setting ScA to 1 (alpha 255) leaves
                        // the boxed input untouched.
                        colorValue.ScA = 1;
                    }
                    return colorValue;
                }

                return value;
            }
            catch
            {
                return value;
            }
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
