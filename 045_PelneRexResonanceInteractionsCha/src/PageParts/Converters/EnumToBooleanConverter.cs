using System;
using System.Windows.Data;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(System.Enum), typeof(bool))]
internal class EnumToBooleanConverter : IValueConverter
{
    /// <summary>
    /// True only when the value equals the parameter, e.g. for radio buttons bound to one enum
    /// value each.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => parameter != null && parameter.Equals(value);

    /// <summary>
    /// Returns the parameter as the new source value when the control is checked; an unchecked
    /// control leaves the source as it is.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => value is true ? parameter : Binding.DoNothing;
}
