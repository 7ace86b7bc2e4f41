/*
 * Turns three bound integers (current page, items per page, total items) into the footer sentence
 * shown under a paged search result list.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    public class SearchFooterTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Exactly three values, each a boxed int, are required; a null array, another count or
            // any non-int value (such as an unset binding) yields an empty string.
            if (values != null && values.Length == 3 &&
                values[0] is int currentPage &&
                values[1] is int itemsPerPage &&
                values[2] is int totalItems)
            {
                if (currentPage > 0)
                {
                    int startItem = 1 + ((currentPage - 1) * itemsPerPage);
                    // Example: page 3, 20 per page, 45 total gives start 41 and end Math.Min(60,
                    // 45) = 45.
                    int endItem = Math.Min(currentPage * itemsPerPage, totalItems);
                    
                    return $"Showing {startItem} - {endItem} out of {totalItems} results";
                }
                else
                {
                    // A page of zero or less is treated as unpaged, so only the total is shown.
                    return $"Showing {totalItems} results";
                }
            }
            return string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
