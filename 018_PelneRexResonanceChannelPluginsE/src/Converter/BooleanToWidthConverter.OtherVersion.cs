/*
 * Converts a boolean into a column width for bindings: true, null or unset gives 200 and false
 * gives 0, which hides the column; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Converter
{
    public class BooleanToWidthConverter : IValueConverter
    {
        private const double ColumnWidth = 200.0;

        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return ColumnWidth;
            }

            // A non-null value that is not a bool throws an InvalidCastException here.
            return (bool)value ? ColumnWidth : 0;
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
