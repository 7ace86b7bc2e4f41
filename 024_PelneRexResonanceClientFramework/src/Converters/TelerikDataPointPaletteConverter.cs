/*
 * Picks the fill brush for a bar in a Telerik cartesian chart so that the bar matches its series
 * colour. An explicit Background on the series wins. Otherwise the chart palette's global entries
 * are cycled by the series' position in the chart. Values that are not bar data points inside such
 * a chart are returned unchanged.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using ChartTrace = System.Diagnostics.Trace;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(Telerik.Charting.CategoricalDataPoint), typeof(Brush))]
    public class TelerikDataPointPaletteConverter
    : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var dp = value as Telerik.Charting.CategoricalDataPoint;
            var series = dp?.Presenter as Telerik.Windows.Controls.ChartView.BarSeries;

            if (series != null &&
                series.Chart is Telerik.Windows.Controls.RadCartesianChart)
            {
                var dataPoint = (Telerik.Charting.CategoricalDataPoint)value;
                var currentSeries = dataPoint.Presenter as BarSeries;
                if (currentSeries?.Background != null)
                {
                    return currentSeries.Background;
                }
                var chart = currentSeries?.Chart as RadCartesianChart;
                if (chart != null)
                {
                    // The modulo wraps the series index onto the palette, so with 5 global entries
                    // the series at index 7 takes entry 2.
                    return chart.Palette.GlobalEntries[chart.Series.IndexOf(currentSeries) % chart.Palette.GlobalEntries.Count].Fill;
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
