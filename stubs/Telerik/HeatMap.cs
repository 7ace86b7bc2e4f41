// Stand-in for Telerik's WPF controls: the heat map. A renderer is not rebuilt: the heat map holds its definition
// (the items, their row, column and value paths) and the colorizer, which maps a value onto its gradient.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls.HeatMap
{
    public abstract class HeatMapColorizer
    {
        public abstract Color? SelectColor(double value, double minimum, double maximum);
    }

    /// <summary>Picks the colour at the value's place along the gradient (relative to the data's range unless IsAbsolute).</summary>
    public class HeatMapValueGradientColorizer : HeatMapColorizer
    {
        public bool IsAbsolute { get; set; }

        public GradientStopCollection GradientStops { get; set; } = new GradientStopCollection();

        public override Color? SelectColor(double value, double minimum, double maximum)
        {
            var stops = this.GradientStops.OrderBy(s => s.Offset).ToList();
            if (stops.Count == 0)
            {
                return null;
            }
            double offset = this.IsAbsolute ? value : (maximum > minimum ? (value - minimum) / (maximum - minimum) : 0);
            var lower = stops.LastOrDefault(s => s.Offset <= offset) ?? stops[0];
            var upper = stops.FirstOrDefault(s => s.Offset >= offset) ?? stops[stops.Count - 1];
            if (upper.Offset <= lower.Offset)
            {
                return lower.Color;
            }
            float t = (float)((offset - lower.Offset) / (upper.Offset - lower.Offset));
            return Color.Add(Color.Multiply(lower.Color, 1 - t), Color.Multiply(upper.Color, t));
        }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.HeatMap;

    public abstract class HeatMapDefinition : DependencyObject
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(HeatMapDefinition), new PropertyMetadata(null));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public HeatMapColorizer Colorizer { get; set; }
    }

    public class CategoricalDefinition : HeatMapDefinition
    {
        public string RowGroupMemberPath { get; set; }

        public string ColumnGroupMemberPath { get; set; }

        public string ValuePath { get; set; }
    }

    public class RadHeatMap : Control
    {
        public HeatMapDefinition Definition { get; set; }
    }
}
