/*
 * Chooses the brush that stands for a series in a Telerik cartesian chart. A line series' Stroke
 * is used first, then the series Background. If neither is set, the palette entry at the series'
 * index is used, wrapped by the palette size. Values that are not series attached to a
 * RadCartesianChart pass through unchanged.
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
    [ValueConversion(typeof(CartesianSeries), typeof(Brush))]
    public class TelerikSeriesPaletteConverter
    : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (((value as Telerik.Windows.Controls.ChartView.CartesianSeries)?.Chart) is RadCartesianChart)
            {
                var currentSeries = value as CartesianSeries;

                // Line series are coloured by their stroke, so Stroke is checked before
                // Background. Other series types go straight to Background.
                if ((currentSeries as LineSeries)?.Stroke != null)
                {
                    return (currentSeries as LineSeries).Stroke;
                }
                else if (currentSeries.Background != null)
                {
                    return currentSeries.Background;
                }
                var chart = currentSeries.Chart as RadCartesianChart;
                int index = (chart.Series.IndexOf(currentSeries));
                // For example, the fourth series (index 3) in a chart whose palette has 3 global
                // entries wraps back to entry 0.
                return chart.Palette.GlobalEntries[index % chart.Palette.GlobalEntries.Count].Fill;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
