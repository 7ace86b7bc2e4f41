/*
 * Turns a Location into a suffix such as " - at Park" for display after other text.
 */
using System;
using System.Windows.Data;
using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(Location), typeof(string))]
internal class LocationStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Non-Location values and blank names give an empty string, so nothing is appended.
        if (value is not Location location || string.IsNullOrWhiteSpace(location.Name))
        {
            return string.Empty;
        }

        // The leading space keeps the suffix apart from the text before it.
        return " - at " + location.Name;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
