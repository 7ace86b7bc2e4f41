/*
 * Rescales a Color's lightness by a numeric parameter. The color is converted to hue, lightness
 * and saturation, lightness is multiplied and capped at 1.0, and the result is converted back to
 * RGB with alpha carried along. HlsToRgb reverses RgbToHls and calls SetColor once per channel.
 * ConvertBack throws.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    [ValueConversion(typeof(string), typeof(string))]
    public class ColorHLSConverter : IValueConverter
    {
        /// <summary>
        /// Hue is in degrees, from 0 to below 360; alpha, lightness and saturation are fractions
        /// from 0 to 1.
        /// </summary>
        private struct HlsColor
        {
            public double A;

            public double H;

            public double L;

            public double S;
        }

        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            if (value is Color && parameter != null)
            {
                var color = (Color)value;
                HlsColor hlsColor = RgbToHls(color);
                // Parsing uses the invariant culture, so "1.5" works in every locale, and a
                // non-numeric parameter makes double.Parse throw. For example, L 0.4 times 1.5
                // gives 0.6, while times 3 gives 1.2, which is capped to 1.0 (white).
                double param = double.Parse(parameter.ToString(), CultureInfo.InvariantCulture);

                //modifier code start
                hlsColor.L = Math.Min(1.0, hlsColor.L * param);
                //modifier code end
                return HlsToRgb(hlsColor);
            }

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

        private static HlsColor RgbToHls(Color rgbColor)
        {
            var hlsColor = default(HlsColor);

            double r = rgbColor.R / 255.0;
            double g = rgbColor.G / 255.0;
            double b = rgbColor.B / 255.0;
            double a = rgbColor.A / 255.0;

            double min = Math.Min(r, Math.Min(g, b));
            double max = Math.Max(r, Math.Max(g, b));
            double diff = max - min;
            // Greys have no hue or saturation. Returning here also keeps the later divisions by
            // diff from dividing by zero.
            if (max == min)
            {
                hlsColor.H = 0.0;
                hlsColor.S = 0.0;
                hlsColor.L = max;
                hlsColor.A = a;
                return hlsColor;
            }

            hlsColor.L = (min + max) / 2;
            if (hlsColor.L < 0.5)
            {
                hlsColor.S = diff / (max + min);
            }
            else
            {
                hlsColor.S = diff / (2 - max - min);
            }
            // The three checks are not exclusive, so when two channels tie for the maximum the
            // later one overwrites, yet the angle matches. For magenta, red gives -1, which
            // becomes -60 and then 300 after scaling; blue gives 5, which scales to 300.
            if (r == max)
            {
                hlsColor.H = (g - b) / diff;
            }
            if (g == max)
            {
                hlsColor.H = 2.0 + ((b - r) / diff);
            }
            if (b == max)
            {
                hlsColor.H = 4.0 + ((r - g) / diff);
            }

            hlsColor.H *= 60;
            if (hlsColor.H < 0.0)
            {
                hlsColor.H += 360;
            }

            hlsColor.A = a;
            return hlsColor;
        }

        private static Color HlsToRgb(HlsColor hlsColor)
        {
            var rgbColor = default(Color);
            if (hlsColor.S == 0)
            {
                rgbColor.R = (byte)(hlsColor.L * 255.0);
                rgbColor.G = (byte)(hlsColor.L * 255.0);
                rgbColor.B = (byte)(hlsColor.L * 255.0);
                rgbColor.A = (byte)(hlsColor.A * 255.0);

                return rgbColor;
            }
            double t2;
            if (hlsColor.L < 0.5)
            {
                t2 = hlsColor.L * (1.0 + hlsColor.S);
            }
            else
            {
                t2 = hlsColor.L + hlsColor.S - (hlsColor.L * hlsColor.S);
            }

            // t2 is the upper and t1 the lower channel bound. SetColor takes them in the opposite
            // parameter order, so inside it t1 is the upper bound.
            double t1 = 2.0 * hlsColor.L - t2;

            double h = hlsColor.H / 360;
            // Red is sampled a third of the hue circle ahead and blue a third behind. For pure red
            // (H 0, L 0.5, S 1), t2 is 1 and t1 is 0, and the samples 1/3, 0 and 2/3 give 1, 0 and
            // 0.
            double tr = h + (1.0 / 3.0);
            double r = SetColor(t2, t1, tr);

            double tg = h;
            double g = SetColor(t2, t1, tg);

            double tb = h - (1.0 / 3.0);
            double b = SetColor(t2, t1, tb);

            rgbColor.R = (byte)(r * 255.0);
            rgbColor.G = (byte)(g * 255.0);
            rgbColor.B = (byte)(b * 255.0);
            rgbColor.A = (byte)(hlsColor.A * 255.0);

            return rgbColor;
        }

        private static double SetColor(double t1, double t2, double t3)
        {
            // One wrap is enough because callers pass a hue in [0,1) shifted by at most a third.
            if (t3 < 0)
                t3 += 1.0;
            if (t3 > 1)
                t3 -= 1.0;

            double color;
            // The result rises from the lower to the upper bound over the first sixth, stays at
            // the upper bound until one half, falls back until two thirds, then stays at the lower
            // bound.
            if (6 * t3 < 1)
            {
                color = t2 + ((t1 - t2) * 6 * t3);
            }
            else if (2 * t3 < 1)
            {
                color = t1;
            }
            else if (3 * t3 < 2)
            {
                color = t2 + ((t1 - t2) * ((2.0 / 3.0) - t3) * 6);
            }
            else
            {
                color = t2;
            }
            return color;
        }
    }
}
