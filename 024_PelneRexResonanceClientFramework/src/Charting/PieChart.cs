/*
 * Implements a pie chart as a ListBox subclass: the items are the slices, and the visuals come
 * from the default style. The static constructor points that default style at this type, so the
 * theme style keyed by PieChart applies instead of the ListBox style. The class adds dependency
 * properties for the chart data, the slice push-out distance, legend visibility and docking, the
 * selected slice details, and a footer, each with a CLR wrapper. None of these values is read by
 * code in this class, so any effect they have comes from the control template.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Charting
{
    public class PieChart : ListBox
    {
        /// <summary>
        /// The default is null. There is no change callback, so setting ChartView does not alter
        /// Items or ItemsSource here.
        /// </summary>
        public static readonly DependencyProperty ChartViewProperty =
            DependencyProperty.Register("ChartView", typeof(ChartView), typeof(PieChart), new UIPropertyMetadata(null));

        /// <summary>
        /// The default is written as 10.0 because a default value must match the registered type
        /// exactly. An int literal such as 10 would make registration throw for a double property.
        /// </summary>
        public static readonly DependencyProperty PushOutAmountProperty =
            DependencyProperty.Register("PushOutAmount", typeof(double), typeof(PieChart), new UIPropertyMetadata(10.0));

        /// <summary>
        /// The legend is shown by default.
        /// </summary>
        public static readonly DependencyProperty IsLegendVisibleProperty =
            DependencyProperty.Register("IsLegendVisible", typeof(bool), typeof(PieChart), new UIPropertyMetadata(true));

        /// <summary>
        /// With no value set, the legend is docked on the right.
        /// </summary>
        public static readonly DependencyProperty LegendDockProperty =
            DependencyProperty.Register("LegendDock", typeof(Dock), typeof(PieChart), new UIPropertyMetadata(Dock.Right));

        /// <summary>
        /// The selected slice details are hidden by default.
        /// </summary>
        public static readonly DependencyProperty AreSelectedItemDetailsVisibleProperty =
            DependencyProperty.Register("AreSelectedItemDetailsVisible", typeof(bool), typeof(PieChart), new UIPropertyMetadata(false));

        /// <summary>
        /// The footer text is null by default.
        /// </summary>
        public static readonly DependencyProperty FooterTextProperty =
            DependencyProperty.Register("FooterText", typeof(string), typeof(PieChart), new UIPropertyMetadata(null));

        /// <summary>
        /// The footer stays hidden by default even when FooterText is set, because the text and the
        /// visibility are independent properties.
        /// </summary>
        public static readonly DependencyProperty IsFooterVisibleProperty =
            DependencyProperty.Register("IsFooterVisible", typeof(bool), typeof(PieChart), new UIPropertyMetadata(false));

        /// <summary>
        /// The cast yields null while no ChartView has been set.
        /// </summary>
        public ChartView? ChartView
        {
            get
            {
                return (ChartView?)GetValue(ChartViewProperty);
            }
            set
            {
                SetValue(ChartViewProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the amount that each pie slice is pushed away from the center.
        /// </summary>
        public double PushOutAmount
        {
            get
            {
                return (double)GetValue(PushOutAmountProperty);
            }
            set
            {
                SetValue(PushOutAmountProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the pie chart's legend is visible.
        /// </summary>
        public bool IsLegendVisible
        {
            get
            {
                return (bool)GetValue(IsLegendVisibleProperty);
            }
            set
            {
                SetValue(IsLegendVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the dock to which the pie chart's legend will be placed.
        /// </summary>
        public Dock LegendDock
        {
            get
            {
                return (Dock)GetValue(LegendDockProperty);
            }
            set
            {
                SetValue(LegendDockProperty, value);
            }
        }

        /// <summary>
        /// Gets whether the details of the selected slice are visible.
        /// </summary>
        public bool AreSelectedItemDetailsVisible
        {
            get
            {
                return (bool)GetValue(AreSelectedItemDetailsVisibleProperty);
            }
            set
            {
                SetValue(AreSelectedItemDetailsVisibleProperty, value);
            }
        }

        public string? FooterText
        {
            get
            {
                return (string?)GetValue(FooterTextProperty);
            }
            set
            {
                SetValue(FooterTextProperty, value);
            }
        }

        /// <summary>
        /// This wrapper only forwards to the dependency property, so values set through styles or
        /// bindings are read the same way.
        /// </summary>
        public bool IsFooterVisible
        {
            get
            {
                return (bool)GetValue(IsFooterVisibleProperty);
            }
            set
            {
                SetValue(IsFooterVisibleProperty, value);
            }
        }

        static PieChart()
        {
            // Without this override, PieChart would keep ListBox's default style key and be shown
            // as a plain list.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PieChart), new FrameworkPropertyMetadata(typeof(PieChart)));
        }
    }
}
