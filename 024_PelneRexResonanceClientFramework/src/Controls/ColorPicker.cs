/*
 * Converts between integer RGB channels and HSV values, and builds a list of fully saturated
 * colours stepping round the hue wheel. ConvertRgbToHsv returns an HsvColor with hue in degrees
 * and saturation and value as fractions. ConvertHsvToRgb takes values in those same units and
 * returns an opaque WPF Color, and GenerateHsvSpectrum calls it once for each hue step. The
 * methods share no state.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    internal static class ColorUtilities
    {
        public static HsvColor ConvertRgbToHsv(int r, int b, int g)
        {
            double h = 0;
            double s;
            var min = Math.Min(Math.Min(r, g), b);
            var max = Math.Max(Math.Max(r, g), b);
            var delta = max - min;

            // Black (max 0) gets zero saturation, which also keeps the next division from dividing
            // by zero.
            if ((max == 0))
            {
                s = 0;
            }
            else
            {
                s = (delta / (double)max);
            }

            // Greys have no hue, and skipping this branch avoids dividing by delta, which is zero
            // whenever saturation is.
            if ((s == 0))
            {
                h = 0;
            }
            else
            {
                // The hue sector comes from whichever channel is largest; for example r=255, g=0,
                // b=0 gives delta 255 and h=(0-0)/255=0.
                if ((r == max))
                {
                    h = ((double)(g - b) / delta);
                }
                else if ((g == max))
                {
                    h = (2 + ((double)(b - r) / delta));
                }
                else if ((b == max))
                {
                    h = (4 + ((double)(r - g) / delta));
                }
                h = (h * 60);
                // Only the branch where r is largest can go negative; for example (g-b)/delta of
                // -0.5 gives -30°, which wraps to 330°.
                if ((h < 0))
                {
                    h = (h + 360);
                }
            }

            HsvColor result = new HsvColor();
            result.H = h;
            result.S = s;
            // Value is scaled to 0..1 on the assumption that channels run 0..255, while H stays in
            // degrees.
            result.V = ((double)(max) / 255);

            return result;
        }

        public static Color ConvertHsvToRgb(double h, double s, double v)
        {
            double r;
            double b;
            double g;

            if ((s == 0))
            {
                r = v;
                b = v;
                g = v;
            }
            else
            {
                // 360° equals 0°, and mapping it to sector 0 keeps i from reaching 6.
                if (h == 360d)
                {
                    h = 0;
                }
                else
                {
                    h = (h / 60);
                }

                // i is the 60° sector (0 to 5) and f the fraction through it; for example h=90
                // gives 1.5, so i=1 and f=0.5, and with s=v=1 that makes p=0, q=0.5 and t=0.5.
                var i = (int)System.Math.Truncate(h);
                var f = (h - i);
                var p = (v * (1 - s));
                var q = (v * (1 - (s * f)));
                var t = (v * (1 - (s * (1 - f))));

                // Each sector assigns v, p, q or t to the three locals, and sector 5 falls to
                // default; with the example above, case 1 ends as FromArgb(255, 127, 255, 0).
                switch (i)
                {
                    case 0:
                        r = v;
                        b = t;
                        g = p;
                        break;
                    case 1:
                        r = q;
                        b = v;
                        g = p;
                        break;
                    case 2:
                        r = p;
                        b = v;
                        g = t;
                        break;
                    case 3:
                        r = p;
                        b = q;
                        g = v;
                        break;
                    case 4:
                        r = t;
                        b = p;
                        g = v;
                        break;
                    default:
                        r = v;
                        b = p;
                        g = q;
                        break;
                }
            }
            // The byte casts truncate, so 0.5*255=127.5 becomes 127 rather than 128.
            return Color.FromArgb(255, (byte)(r * 255), (byte)(b * 255), (byte)(g * 255));
        }

        public static List<Color> GenerateHsvSpectrum()
        {
            List<Color> colorList = new List<Color>(8);

            // d runs from 0 to 28 inclusive, giving 29 hues at 0°, 12°, …, 336°; the list grows
            // past its initial capacity of 8.
            for (var d = 0; (d <= 28); d++)
            {
                colorList.Add(ConvertHsvToRgb((d * 12), 1, 1));
            }

            // Appending hue 0 again makes 30 entries, with pure red (255, 0, 0) at both ends.
            colorList.Add(ConvertHsvToRgb(0, 1, 1));

            return colorList;
        }
    }

    /// <summary>
    /// Holds what ConvertRgbToHsv produces: H in degrees, S and V as fractions from 0 to 1.
    /// </summary>
    internal struct HsvColor
    {
        public double H;

        public double S;

        public double V;

        public HsvColor(double h, double s, double v)
        {
            H = h;
            S = s;
            V = v;
        }
    }
}
