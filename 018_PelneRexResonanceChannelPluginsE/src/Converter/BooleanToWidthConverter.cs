using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Converter
{
    /// <summary>
    /// Converter to convert a boolean value to column width.
    /// </summary>
    public class BooleanToWidthConverter : IValueConverter
    {
        #region Constants
        // This constant indicates the width of the column.
        private const Double ColumnWidth = 200;
        #endregion

        #region Public Methods

        /// <summary>
        /// Converts Boolean value to Column Width
        /// </summary>
        /// <param name="value">Converted Value to be binded to UI</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="parameter">Parameter during ConvertTo</param>
        /// <param name="culture">Culture</param>
        /// <returns>Converts</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or unset binding value leaves the column at its full width of 200 instead of
            // collapsing it.
            if (value == null || value == DependencyProperty.UnsetValue)
            {
                return ColumnWidth;
            }

            // Any other value must be a boolean, or the cast throws. True gives width 200 and
            // false gives width 0, which hides the column.
            return (bool)value ? ColumnWidth : 0;
        }

        /// <summary>
        /// Converts Column Width to Boolean
        /// </summary>
        /// <param name="value">Converted Value to be binded to UI</param>
        /// <param name="targetType">Target Type</param>
        /// <param name="parameter">Parameter during ConvertTo</param>
        /// <param name="culture">Culture</param>
        /// <returns>UnImplemented</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
