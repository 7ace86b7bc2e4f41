using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// A heat map colour preset: its name (stored with a widget), the text shown for it and its colours
    /// from the lowest value to the highest, spread evenly over the value range.
    /// </summary>
    public class HeatMapPalette
    {
        public HeatMapPalette(string name, string displayName, params string[] colors)
        {
            this.Name = name;
            this.DisplayName = displayName;
            this.Colors = colors.Select(color => (Color)ColorConverter.ConvertFromString(color)).ToList();
        }

        public string Name { get; }

        public string DisplayName { get; }

        public List<Color> Colors { get; }

        /// <summary>
        /// The colours as gradient stops from offset 0 (lowest value) to 1 (highest value).
        /// </summary>
        public GradientStopCollection GetGradientStops()
        {
            var stops = new GradientStopCollection();
            for (int i = 0; i < this.Colors.Count; i++)
            {
                double offset = this.Colors.Count == 1 ? 0 : (double)i / (this.Colors.Count - 1);
                stops.Add(new GradientStop(this.Colors[i], offset));
            }

            return stops;
        }

        /// <summary>
        /// A vertical brush for the legend: the lowest value's colour at the bottom, the highest at the top.
        /// </summary>
        public Brush GradientBrush
        {
            get
            {
                return new LinearGradientBrush(this.GetGradientStops(), new Point(0, 1), new Point(0, 0));
            }
        }

        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}
