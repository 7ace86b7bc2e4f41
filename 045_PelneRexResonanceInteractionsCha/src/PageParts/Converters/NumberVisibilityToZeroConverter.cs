/*
 * Shows an element only when the bound value parses as a positive int.
 */
using System;
using System.Windows;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(int), typeof(Visibility))]
internal class NumberVisibilityToZeroConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value == null)
        {
            return Visibility.Collapsed;
        }

        // Zero, negatives, null, non-numbers and values outside the int range all collapse the
        // element.
        if (int.TryParse(value.ToString(), out int val))
        {
            return val > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
