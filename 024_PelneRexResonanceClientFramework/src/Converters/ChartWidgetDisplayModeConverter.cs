/*
 * Returns false for the chart display modes "count" and "count of attribute values", and true for
 * any other string. The comparison is exact and case-sensitive, so "Count" yields true.
 * ConvertBack throws, so the binding is one-way.
 */
namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    [ValueConversion(typeof(string), typeof(bool))]
    public class ChartWidgetDisplayModeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            if (value is string displayMode)
            {
                switch (displayMode)
                {
                    case "count":
                    case "count of attribute values":
                        return false;
                    default:
                        return true;
                }
            }

            // Null and non-string values are treated like a non-count mode and give true.
            return true;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotImplementedException("ConvertBack");
        }

        #endregion
    }
}
