/*
 * Collapses an element when its bound string is null, empty or whitespace, and shows it otherwise.
 */
using System;
using System.Windows;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(string), typeof(Visibility))]
internal class StringVisibilityToEmptyOrNullConverter : IValueConverter
{
    /// <summary>
    /// Because of the as cast, any non-string value, even a number, counts as blank and collapses
    /// the element.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => string.IsNullOrWhiteSpace(value as string) ? Visibility.Collapsed : Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
