/*
 * Picks a brush colour by where a value falls between a minimum and a maximum, blending linearly
 * from StartColor to EndColor. The multi-binding supplies [value, min, max], and the converter
 * parameter can give an optional opacity. A transparent brush is returned for inputs of the wrong
 * shape or type, null bounds, an inverted range, or a value outside the range.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class ValueToBrushMultiConverter
        : IMultiValueConverter
    {
        /// <summary>
        /// The defaults are blue (0, 0, 255) and red (255, 0, 0). Both are settable properties, so
        /// each converter instance can use its own colours.
        /// </summary>
        public Color StartColor { get; set; } = Colors.Blue;
        public Color EndColor { get; set; } = Colors.Red;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null &&
                values.Length == 3 &&
                values[0] is Nullable<double>)
            {
                // The bounds must both be plain doubles or both nullable doubles. Boxed, these
                // look the same, so the check accepts two boxed doubles and rejects nulls and
                // other numeric types such as int.
                if ((values[1] is double && values[2] is double) || (values[1] is Nullable<double> && values[2] is Nullable<double>))
                {
                    Nullable<double> item = (Nullable<double>)values[0];
                    Nullable<double> min = (Nullable<double>)values[1];
                    Nullable<double> max = (Nullable<double>)values[2];
                    Nullable<double> opacity = null;
                    // Opacity may be given as a double, or as a string parsed with the current
                    // culture. An unparsable string leaves the brush opacity at its default.
                    if (parameter is double)
                    {
                        var fromParameter = ((double)parameter);
                        opacity = fromParameter;
                    }
                    else if (parameter is string &&
                        double.TryParse((parameter as string), out var fromString))
                    {
                        opacity = fromString;
                    }

                    if (item != null && min != null && max != null)
                    {
                        if (max.Value < min.Value)
                        {
                            return Brushes.Transparent;
                        }
                        else if (max.Value == min.Value)
                        {
                            double r = StartColor.R + (((double)EndColor.R - StartColor.R) / (2));
                            double g = StartColor.G + (((double)EndColor.G - StartColor.G) / (2));
                            double b = StartColor.B + (((double)EndColor.B - StartColor.B) / (2));

                            Color gradientColor = Color.FromRgb((byte)r, (byte)g, (byte)b);

                            var brush = new SolidColorBrush(gradientColor);
                            if (opacity.HasValue)
                            {
                                brush.Opacity = opacity.Value;
                            }
                            return brush;
                        }
                        else if (item.Value >= min.Value && item.Value <= max.Value)
                        {
                            var difference = ((max.Value - min.Value));
                            var multipliers = ((double)EndColor.R - StartColor.R) / difference;
                            var multipliers2 = ((double)EndColor.G - StartColor.G) / difference;
                            var multipliers3 = ((double)EndColor.B - StartColor.B) / difference;
                            var innerValue = item.Value - min.Value;

                            double r = (innerValue * multipliers) + StartColor.R;
                            double g = (innerValue * multipliers2) + StartColor.G;
                            double b = (innerValue * multipliers3) + StartColor.B;

                            // The byte casts truncate rather than round.
                            Color gradientColor = Color.FromRgb((byte)r, (byte)g, (byte)b);

                            var brush = new SolidColorBrush(gradientColor);
                            if (opacity.HasValue)
                            {
                                brush.Opacity = opacity.Value;
                            }
                            return brush;
                        }
                    }
                }
            }

            return Brushes.Transparent;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
