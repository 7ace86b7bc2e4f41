using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.Analysis
{
    /// <summary>
    /// Binds a panel's colour range (its start and end colour strings) to one of the designer's
    /// colour ranges (a third value bound to them, else HeatMaps): the range with both colours, and
    /// back to the two colour strings.
    /// </summary>
    public class HeatMapBindingConverter : IMultiValueConverter
    {
        public List<HeatMapInfo> HeatMaps { get; set; } = new List<HeatMapInfo>();

        public object? Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length >= 2 && values[0] is string start && values[1] is string end &&
                !string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(end))
            {
                var startColor = UIHelper.GetColorFromString(start);
                var endColor = UIHelper.GetColorFromString(end);
                var heatMaps = values.Length > 2 && values[2] is IEnumerable<HeatMapInfo> bound ? bound : HeatMaps;
                return heatMaps?.FirstOrDefault(heatMap => heatMap.StartColor == startColor && heatMap.EndColor == endColor);
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // the colour ranges' binding (a third value) is only read
            var values = targetTypes.Select(_ => Binding.DoNothing).ToArray();
            if (value is HeatMapInfo heatMap)
            {
                values[0] = UIHelper.GetStringFromColor(heatMap.StartColor);
                values[1] = UIHelper.GetStringFromColor(heatMap.EndColor);
            }

            return values;
        }
    }
}
