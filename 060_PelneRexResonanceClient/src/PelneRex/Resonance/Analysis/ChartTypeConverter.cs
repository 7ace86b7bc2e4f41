/*
 * Converts chart type enum values to display strings for WPF bindings, and back again, using
 * ChartPanelDesigner.ChartTypes as the one mapping for both directions. Input that is not in the
 * mapping is returned unchanged.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Resonance.Analysis;

namespace PelneRex.Resonance.Analysis
{
    [ValueConversion(typeof(AnalysisChartType), typeof(string))]
    public class ChartTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is AnalysisChartType)
            {
                var type = (AnalysisChartType)value;

                // Checking the key first means an enum value missing from the map falls through
                // instead of throwing.
                if (ChartPanelDesigner.ChartTypes.ContainsKey(type))
                {
                    return ChartPanelDesigner.ChartTypes[type];
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var v = value as string;

            if (v != null && ChartPanelDesigner.ChartTypes.ContainsValue(v))
            {
                var types = ChartPanelDesigner.ChartTypes;
                // If several chart types share the same string, this returns the first one
                // enumerated.
                return types.Where(item => item.Value == (string)value).Select(item => item.Key).FirstOrDefault();
            }

            return value;
        }
    }
}
