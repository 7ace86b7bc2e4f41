/*
 * Resolves a palette brush from a multi-binding of [palette name, index] by cycling through the
 * named palette's global entries. Any other input yields black.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class TelerikPaletteIndexMultiConverter
        : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.Length == 2 &&
                values[0] is string &&
                values[1] is int)
            {
                string paletteName = (string)values[0];
                int index = (int)values[1];

                // UIHelper looks up the palette by name, and the index is wrapped by the entry
                // count. For example, index 7 with 5 entries returns the fill of entry 2.
                return UIHelper.GetChartPaletteFromName(paletteName).GlobalEntries[index++ % UIHelper.GetChartPaletteFromName(paletteName).GlobalEntries.Count].Fill;
            }
            else
            {
                return Brushes.Black;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException("ConvertBack");
        }
    }
}
