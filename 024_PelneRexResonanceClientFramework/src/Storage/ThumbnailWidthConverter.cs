/*
 * Converts a thumbnail width for binding by rounding small widths up to 32 or 64 and then adding
 * an optional extra amount from the converter parameter. It works in one direction only.
 */
namespace PelneRex.Resonance.ClientFramework.Storage
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    [ValueConversion(typeof(double), typeof(double))]
    public class ThumbnailWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double originalWidth)
            {
                double additional = 0;
                // The parameter may be a double or a string. A string that fails to parse, read
                // with the current culture rather than the culture argument, adds nothing.
                if (parameter is double additionalFloat)
                {
                    additional = additionalFloat;
                }
                else if (parameter is string additionalString)
                {
                    if (!double.TryParse(additionalString, out additional))
                    {
                        additional = 0;
                    }
                }

                // Width 20 with parameter "8" gives 40, width 40 gives 72, and width 100 gives
                // 108. Values that are not doubles pass through unchanged.
                if (originalWidth <= 32)
                {
                    return 32 + additional;
                }
                else if (originalWidth <= 64)
                {
                    return 64 + additional;
                }
                return originalWidth + additional;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRex.Shared.Exceptions.PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
