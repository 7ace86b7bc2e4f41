/*
 * Shows an element only for a Media value whose Src is not blank. Any other value, including null,
 * collapses it.
 */
using System;
using System.Windows;
using System.Windows.Data;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(Media), typeof(Visibility))]
internal class VisibilityToEmptyOrNullConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => value is not Media media || string.IsNullOrWhiteSpace(media.Src) ? Visibility.Collapsed : Visibility.Visible;

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
