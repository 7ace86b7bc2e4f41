namespace PelneRex.Resonance.ClientFramework.Converters
{
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Shared.Exceptions;
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// It returns "Auto" if the size (width or height depending on the converter parameter) of the spanned cells(rows, columns) is 0.
    /// If the span is over a star-sized(This type of sizing allocates the available space proportionally based on star-sized values, e.g. 2*) column() or row() of the content layout, then the result will be an * sized value for
    /// that size(width or height depending on the converter parameter).
    /// If the spanned colums or rows are not star-sized and the size of cell is valid it returns the size of the cell.
    /// </summary>
    public class CellSizeConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// This method converts multiple source values to one target value.
        /// </summary>
        /// <param name="values">
        /// An array of values.
        /// It is expected that available ContentCell and available height or width of the column or row respectively is specified along with the type of result we are looking for (width or height).
        /// </param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.
        /// The converter parameter to specify if we are looking for the height or the width of the cell as a result.
        /// </param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns></returns>
        public object Convert(
            object[] values,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // At least three values are required and the first must be a ContentCell. Otherwise
            // the result is null.
            if (values.Length >= 3 && values[0] is ContentCell)
            {
                var area = (ContentCell)values[0];

                // When a fourth value is a double below 30, or a fifth value is a double below 12,
                // an empty string is returned before any size is summed.
                if (values.Length > 3 && values[3] is double && ((double)values[3]) < 30)
                {
                    return string.Empty;
                }
                if (values.Length > 4 && values[4] is double && ((double)values[4]) < 12)
                {
                    return string.Empty;
                }

                var starSizedMultiply = false;
                int retSize = 0;

                //calculating height or width in the HTML dimension
                if (parameter is string
                    && ((string)parameter) == "height"
                    && area.Layout.RowDefinitions.Count > area.RowIndex + area.RowSpan - 1)
                {
                    for (int c = area.RowIndex; c < area.RowIndex + area.RowSpan; c++)
                    {
                        // Rows with a positive HTMLHeight add to the total, truncated to int. A
                        // null or non-positive height marks the span as star-sized. For example,
                        // heights 100, null and 50 give "150*".
                        if (area.Layout.RowDefinitions[c].HTMLHeight != null
                            && area.Layout.RowDefinitions[c].HTMLHeight > 0)
                        {
                            retSize += (int)area.Layout.RowDefinitions[c].HTMLHeight;
                        }
                        else
                        {
                            starSizedMultiply = true;
                        }
                    }
                }
                else if (area.Layout.ColumnDefinitions.Count > area.ColumnIndex + area.ColumnSpan - 1)
                {
                    for (int c = area.ColumnIndex; c < area.ColumnIndex + area.ColumnSpan; c++)
                    {
                        // Same rule as for rows. For example, widths 120.7 and 80 add up to 200.
                        if (area.Layout.ColumnDefinitions[c].HTMLWidth != null
                             && area.Layout.ColumnDefinitions[c].HTMLWidth > 0)
                        {
                            retSize += (int)area.Layout.ColumnDefinitions[c].HTMLWidth;
                        }
                        else
                        {
                            starSizedMultiply = true;
                        }
                    }
                }

                //Auto if the retSize is zero, to allow image resizing
                if (retSize == 0)
                {
                    return "Auto";
                }

                // if there is spanning columns or rows over star-sized(*)
                // columns or rows, then use the star-sized values
                if (starSizedMultiply)
                {
                    // For example, fixed columns of 120 and 80 plus one star column give "200*",
                    // which is a proportional weight rather than pixels.
                    return $"{retSize}*";
                }
                // All spanned definitions are fixed. For example, 120 and 80 give "200".
                return retSize.ToString();
            }
            return null;
        }

        /// <summary>
        /// This method is not supported.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(
            object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        #endregion
    }
}
