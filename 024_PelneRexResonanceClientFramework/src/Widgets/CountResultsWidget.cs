/*
 * Holds the settings of a count-results chart widget. Every stored property is tagged
 * SerializorProperty with a short key. The defaults are a daily period, time-series display, 14
 * chart points and the "Arctic" palette. Unlike the view models elsewhere, these setters raise
 * PropertyChanged on every assignment, even when the value is the same.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.SelectionRules.Execution;
using PelneRex.Shared.Order;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    /// <summary>
    /// Dashboard chart of selection rule counts: one series a rule (CountResultSeriesList), read per
    /// report period (ReportFrequency), with indicator lines across the chart.
    /// </summary>
    public class CountResultsWidget : Widget
    {
        private OrderedCollection<CountResultSeries> _countResultSeriesList = new OrderedCollection<CountResultSeries>();
        private OrderedCollection<ChartIndicatorLine> _chartIndicatorLines = new OrderedCollection<ChartIndicatorLine>();
        private ReportFrequency _reportFrequency = ReportFrequency.Daily;
        private ChartWidgetDisplayMode _displayMode = ChartWidgetDisplayMode.TimeSeries;
        private int _maxChartPoints = 14;
        private string _paletteName = "Arctic";

        /// <summary>
        /// Lets the widget's control announce a change of a collection property whose items it
        /// edited in place.
        /// </summary>
        public new void RaisePropertyChanged(string propertyName)
        {
            // Exposed as public through new, so callers outside the widget can raise the
            // notification after changing items in place.
            base.RaisePropertyChanged(propertyName);
        }

        [SerializorProperty("crs")]
        public OrderedCollection<CountResultSeries> CountResultSeriesList
        {
            get { return _countResultSeriesList; }
            // Only replacing the whole collection raises here. Adding, removing or editing series
            // in place needs an explicit RaisePropertyChanged("CountResultSeriesList").
            set { _countResultSeriesList = value; RaisePropertyChanged("CountResultSeriesList"); }
        }

        [SerializorProperty("cil")]
        public OrderedCollection<ChartIndicatorLine> ChartIndicatorLines
        {
            get { return _chartIndicatorLines; }
            set { _chartIndicatorLines = value; RaisePropertyChanged("ChartIndicatorLines"); }
        }

        [SerializorProperty("rf")]
        public ReportFrequency ReportFrequency
        {
            get { return _reportFrequency; }
            set { _reportFrequency = value; RaisePropertyChanged("ReportFrequency"); }
        }

        [SerializorProperty("dm")]
        public ChartWidgetDisplayMode DisplayMode
        {
            get { return _displayMode; }
            set { _displayMode = value; RaisePropertyChanged("DisplayMode"); }
        }

        [SerializorProperty("mcp")]
        public int MaxChartPoints
        {
            get { return _maxChartPoints; }
            set { _maxChartPoints = value; RaisePropertyChanged("MaxChartPoints"); }
        }

        [SerializorProperty("pn")]
        public string PaletteName
        {
            get { return _paletteName; }
            set { _paletteName = value; RaisePropertyChanged("PaletteName"); }
        }

        protected override string GetCurrentDefaultTitle()
        {
            // The default title comes from the localised shared resources.
            return global::PelneRex.Client.Globalization.Shared.CountResults;
        }
    }
}
