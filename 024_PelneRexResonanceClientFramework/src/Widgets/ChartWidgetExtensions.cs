/*
 * Extension methods that keep a chart indicator line's Color and its stored string form in step:
 * SetLineColor writes both, and GetLineColor rebuilds the Color from the string and caches it back
 * on the line.
 */
using PelneRex.Resonance.SelectionRules.Execution;
using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public static class ChartWidgetExtensions
    {
        public static Color GetLineColor(this ChartIndicatorLine line)
        {
            // With no stored string the line's LineColor is left untouched and black is returned.
            if (!string.IsNullOrEmpty(line.LineColorString))
            {
                var color = GetColorFromString(line.LineColorString);
                line.LineColor = color;

                return color;
            }
            else
            {
                return Colors.Black;
            }
        }

        public static void SetLineColor(this ChartIndicatorLine line, Color lineColor)
        {
            line.LineColor = lineColor;
            // Color.ToString gives the #AARRGGBB form, which GetLineColor can parse back.
            line.LineColorString = lineColor.ToString();
        }

        private static Color GetColorFromString(string colorString)
        {
            var colorRaw = ColorConverter.ConvertFromString(colorString);
            if (colorRaw is Color)
            {
                return (Color)colorRaw;
            }
            else
            {
                return Colors.White;
            }
        }
    }
}
