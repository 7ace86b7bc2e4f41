// Stand-in for Telerik's WPF controls: the charts (ChartView). A chart renderer is not rebuilt: these hold the
// series, axes, palettes and behaviours that the client sets up, and draw nothing of their own.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Charting
{
    public enum AxisPlotMode
    {
        BetweenTicks,
        OnTicks,
        OnTicksPadded
    }

    public abstract class DataPoint
    {
        public object DataItem { get; set; }

        public object Presenter { get; set; }
    }

    public class CategoricalDataPoint : DataPoint
    {
        public object Category { get; set; }

        public double? Value { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.ChartView;

    public abstract class RadChartBase : Control
    {
        public static readonly DependencyProperty PaletteProperty = DependencyProperty.Register(
            nameof(Palette), typeof(ChartPalette), typeof(RadChartBase), new PropertyMetadata(null));

        public ChartPalette Palette
        {
            get => (ChartPalette)GetValue(PaletteProperty);
            set => SetValue(PaletteProperty, value);
        }

        public ObservableCollection<ChartBehavior> Behaviors { get; } = new ObservableCollection<ChartBehavior>();

        public string EmptyContent { get; set; }
    }

    [System.Windows.Markup.ContentProperty(nameof(Series))]
    public class RadCartesianChart : RadChartBase
    {
        public RadCartesianChart()
        {
            this.Series.CollectionChanged += (s, e) =>
            {
                foreach (CartesianSeries series in e.NewItems ?? new ArrayList())
                {
                    series.Chart = this;
                }
            };
        }

        public CartesianAxis HorizontalAxis { get; set; }

        public CartesianAxis VerticalAxis { get; set; }

        public CartesianChartGrid Grid { get; set; }

        public ObservableCollection<CartesianSeries> Series { get; } = new ObservableCollection<CartesianSeries>();

        public ObservableCollection<CartesianChartAnnotation> Annotations { get; } = new ObservableCollection<CartesianChartAnnotation>();
    }

    [System.Windows.Markup.ContentProperty(nameof(Series))]
    public class RadPieChart : RadChartBase
    {
        public RadPieChart()
        {
            this.Series.CollectionChanged += (s, e) =>
            {
                foreach (PieSeries series in e.NewItems ?? new ArrayList())
                {
                    series.Chart = this;
                }
            };
        }

        public ObservableCollection<PieSeries> Series { get; } = new ObservableCollection<PieSeries>();
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    using Telerik.Charting;

    public enum SeriesPaletteMode
    {
        Series,
        DataPoint,
        Explicit
    }

    public class PaletteEntry
    {
        public PaletteEntry()
        {
        }

        public PaletteEntry(Brush fill, Brush stroke)
        {
            this.Fill = fill;
            this.Stroke = stroke;
        }

        public PaletteEntry(Brush fill, Brush stroke, Brush additionalFill, Brush additionalStroke) : this(fill, stroke)
        {
            this.AdditionalFill = additionalFill;
            this.AdditionalStroke = additionalStroke;
        }

        public Brush AdditionalFill { get; set; }

        public Brush AdditionalStroke { get; set; }

        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }
    }

    public class ChartPalette
    {
        public string Name { get; set; }

        public Collection<PaletteEntry> GlobalEntries { get; } = new Collection<PaletteEntry>();

        public override string ToString() => this.Name ?? base.ToString();
    }

    /// <summary>The named palettes: each a run of fills drawn from its name's colours.</summary>
    public static class ChartPalettes
    {
        private static ChartPalette Make(string name, params string[] colours)
        {
            var palette = new ChartPalette { Name = name };
            foreach (var colour in colours)
            {
                var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(colour));
                brush.Freeze();
                palette.GlobalEntries.Add(new PaletteEntry(brush, brush));
            }
            return palette;
        }

        public static ChartPalette Arctic { get; } = Make("Arctic", "#FF4A6D8C", "#FF7FA5C8", "#FFB7D3EA", "#FF2F4A63", "#FFDCEBF7");
        public static ChartPalette Autumn { get; } = Make("Autumn", "#FFB5472D", "#FFE08A3C", "#FF8C5A2B", "#FFD9B44A", "#FF6B3A1E");
        public static ChartPalette Cold { get; } = Make("Cold", "#FF1F5FA8", "#FF3FA9D6", "#FF6ACDC3", "#FF2E3F8F", "#FF9AD0EC");
        public static ChartPalette Flower { get; } = Make("Flower", "#FFD6457A", "#FFF2A1C2", "#FF8E4FA8", "#FFF0C75E", "#FF5FB36B");
        public static ChartPalette Forest { get; } = Make("Forest", "#FF2E6B3A", "#FF5E9B4A", "#FF8DBF6A", "#FF3B4F2A", "#FFA7C98B");
        public static ChartPalette Grayscale { get; } = Make("Grayscale", "#FF303030", "#FF606060", "#FF909090", "#FFB8B8B8", "#FFDADADA");
        public static ChartPalette Green { get; } = Make("Green", "#FF1E7B34", "#FF3DA35A", "#FF6CC47F", "#FF9FDDAA", "#FF0F5522");
        public static ChartPalette Ground { get; } = Make("Ground", "#FF6B4F2E", "#FF9C7A4E", "#FFC4A57A", "#FF4A3620", "#FFDCC8A4");
        public static ChartPalette Lilac { get; } = Make("Lilac", "#FF7D5BA6", "#FFA98BCB", "#FFCDB8E3", "#FF5A3F80", "#FFE6DAF2");
        public static ChartPalette Natural { get; } = Make("Natural", "#FF8AA05B", "#FFC9B46E", "#FF6E8C9A", "#FFB07B55", "#FF9CB8A1");
        public static ChartPalette Pastel { get; } = Make("Pastel", "#FFA8D8EA", "#FFAA96DA", "#FFFCBAD3", "#FFFFFFD2", "#FFB5EAD7");
        public static ChartPalette Rainbow { get; } = Make("Rainbow", "#FFE53935", "#FFFB8C00", "#FFFDD835", "#FF43A047", "#FF1E88E5", "#FF8E24AA");
        public static ChartPalette Spring { get; } = Make("Spring", "#FF7CC576", "#FFF5E663", "#FFF29CB7", "#FF8FD3E8", "#FFC2E59C");
        public static ChartPalette Summer { get; } = Make("Summer", "#FFF2B134", "#FFED553B", "#FF20639B", "#FF3CAEA3", "#FFF6D55C");
        public static ChartPalette Warm { get; } = Make("Warm", "#FFD7263D", "#FFF46036", "#FFFFB400", "#FFC5283D", "#FFE9724C");
    }

    public abstract class DataPointBinding
    {
        public abstract object GetValue(object instance);
    }

    /// <summary>Reads the named property of each item.</summary>
    public class PropertyNameDataPointBinding : DataPointBinding
    {
        public PropertyNameDataPointBinding()
        {
        }

        public PropertyNameDataPointBinding(string propertyName)
        {
            this.PropertyName = propertyName;
        }

        public string PropertyName { get; set; }

        public override object GetValue(object instance) =>
            instance?.GetType().GetProperty(this.PropertyName)?.GetValue(instance);
    }

    /// <summary>Reads each item through a selector.</summary>
    public class GenericDataPointBinding<TElement, TResult> : DataPointBinding
    {
        public Func<TElement, TResult> ValueSelector { get; set; }

        public override object GetValue(object instance) => this.ValueSelector((TElement)instance);
    }

    public class SeriesLegendSettings
    {
        public object Title { get; set; }

        public Geometry MarkerGeometry { get; set; }
    }

    public abstract class ChartSeries : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries), new PropertyMetadata(null));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public RadChartBase Chart { get; internal set; }

        public SeriesLegendSettings LegendSettings { get; set; }

        public string DisplayName { get; set; }

        public DataTemplate TrackBallInfoTemplate { get; set; }

        public DataTemplate TrackBallTemplate { get; set; }

        public Style DefaultVisualStyle { get; set; }
    }

    public abstract class CartesianSeries : ChartSeries
    {
        public CartesianAxis HorizontalAxis { get; set; }

        public CartesianAxis VerticalAxis { get; set; }
    }

    public abstract class CategoricalSeriesBase : CartesianSeries
    {
        public DataPointBinding CategoryBinding { get; set; }

        public DataPointBinding ValueBinding { get; set; }

        public SeriesPaletteMode PaletteMode { get; set; }

        public DataTemplate PointTemplate { get; set; }

        public bool ShowLabels { get; set; }
    }

    public class CategoricalSeries : CategoricalSeriesBase
    {
        public CombineMode CombineMode { get; set; }
    }

    public enum CombineMode
    {
        None,
        Cluster,
        Stack,
        Stack100
    }

    public class CategoricalStrokedSeries : CategoricalSeries
    {
        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; } = 1;
    }

    public class LineSeries : CategoricalStrokedSeries
    {
    }

    public class SplineSeries : LineSeries
    {
    }

    public class AreaSeries : CategoricalStrokedSeries
    {
        public Brush Fill { get; set; }
    }

    public class SplineAreaSeries : AreaSeries
    {
    }

    public class BarSeries : CategoricalSeries
    {
    }

    public class PieSeries : ChartSeries
    {
        public DataPointBinding ValueBinding { get; set; }
    }

    public abstract class Axis : Control
    {
        public string Title { get; set; }

        public bool ShowLabels { get; set; } = true;

        public DataTemplate LabelTemplate { get; set; }
    }

    public enum AxisHorizontalLocation
    {
        Left,
        Right
    }

    public enum AxisVerticalLocation
    {
        Bottom,
        Top
    }

    public abstract class CartesianAxis : Axis
    {
        public AxisHorizontalLocation HorizontalLocation { get; set; }

        public AxisVerticalLocation VerticalLocation { get; set; }
    }

    public abstract class NumericalAxis : CartesianAxis
    {
        public double? Minimum { get; set; }

        public double? Maximum { get; set; }
    }

    public class LinearAxis : NumericalAxis
    {
        public double MajorStep { get; set; }
    }

    public class CategoricalAxis : CartesianAxis
    {
        public AxisPlotMode PlotMode { get; set; }
    }

    public class DateTimeContinuousAxis : CartesianAxis
    {
        public DateTime Minimum { get; set; } = DateTime.MinValue;

        public DateTime Maximum { get; set; } = DateTime.MaxValue;

        public string LabelFormat { get; set; }

        public AxisPlotMode PlotMode { get; set; }
    }

    [Flags]
    public enum GridLineVisibility
    {
        None = 0,
        X = 1,
        Y = 2,
        XY = X | Y
    }

    public class CartesianChartGrid : Control
    {
        public GridLineVisibility MajorLinesVisibility { get; set; }
    }

    public abstract class CartesianChartAnnotation : Control
    {
    }

    public class CartesianGridLineAnnotation : CartesianChartAnnotation
    {
        public CartesianAxis Axis { get; set; }

        public object Value { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; } = 1;

        public DoubleCollection DashArray { get; set; }

        public object Label { get; set; }

        public bool ClipToPlotArea { get; set; } = true;
    }

    public abstract class ChartBehavior : DependencyObject
    {
    }

    public class DataPointInfo
    {
        public DataPoint DataPoint { get; set; }

        public ChartSeries Series { get; set; }
    }

    public class ChartDataContext
    {
        public DataPointInfo ClosestDataPoint { get; set; }

        public List<DataPointInfo> DataPointInfos { get; } = new List<DataPointInfo>();
    }

    public class TrackBallInfoEventArgs : RoutedEventArgs
    {
        public TrackBallInfoEventArgs(ChartDataContext context)
        {
            this.Context = context;
        }

        public ChartDataContext Context { get; }

        public object Header { get; set; }
    }

    /// <summary>Reports the data points under the pointer; the stand-in chart raises no track updates of its own.</summary>
    public class ChartTrackBallBehavior : ChartBehavior
    {
        public bool ShowIntersectionPoints { get; set; }

        public bool ShowTrackInfo { get; set; }

        public event EventHandler<TrackBallInfoEventArgs> TrackInfoUpdated;

        /// <summary>
        /// Nothing in this stub calls this except a subclass, so TrackInfoUpdated handlers never
        /// run on their own, unlike Telerik, where the behaviour raises the event as the pointer
        /// moves over the plot.
        /// </summary>
        protected void OnTrackInfoUpdated(TrackBallInfoEventArgs e) => this.TrackInfoUpdated?.Invoke(this, e);
    }
}
