/*
 * Chooses a row height for a message: 0 pixels when the text is short enough, and 50 pixels
 * otherwise, with the length limit taken from the converter parameter.
 */
using System;
using System.Windows;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(string), typeof(GridLength))]
internal class MessageRectHeightConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        GridLength height = new GridLength(0, GridUnitType.Pixel);
        // A missing value or parameter, or a parameter that is not an integer, gives 0.
        if (parameter == null || value == null)
        {
            return height;
        }

        string val = value.ToString();
        if (!int.TryParse(parameter.ToString(), out int maxLength))
        {
            return height;
        }

        // Short means under maxLength plus half of it, using integer division, and fewer than
        // three lines. Example: with parameter 100, a one-line text of 140 chars gives 40 < 50, so
        // 0; 160 chars gives 50 pixels.
        bool valid = (val.Length - maxLength < (maxLength / 2)) && val.Split('\n').Length < 3;
        height = valid ? new GridLength(0, GridUnitType.Pixel) : new GridLength(50, GridUnitType.Pixel);
        return height;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
