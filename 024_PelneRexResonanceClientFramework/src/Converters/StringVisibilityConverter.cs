/*
 * Maps a string to a Visibility: non-empty text shows the element, while null, empty or non-string
 * values collapse it. The converter parameter "invert" swaps the two outcomes, and any exception
 * falls back to Collapsed.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using Trace = System.Diagnostics.Trace;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    [ValueConversion(typeof(string), typeof(Visibility))]
    public class StringVisibilityConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The comparison is exact and case-sensitive, so only "invert" triggers the swap.
                // Whitespace-only text such as " " still counts as non-empty and so is treated as
                // content.
                if (parameter is string && (string)parameter == "invert")
                {
                    if(value is string stringValue && !string.IsNullOrEmpty(stringValue))
                    {
                        return Visibility.Collapsed;
                    }
                    else
                    {
                        return Visibility.Visible;
                    }
                }

                if(value is string stringValue2 && !string.IsNullOrEmpty(stringValue2))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            catch
            {
                // This fallback ignores the invert parameter.
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
