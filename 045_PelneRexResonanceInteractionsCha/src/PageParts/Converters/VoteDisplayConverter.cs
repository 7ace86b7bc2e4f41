/*
 * Formats a vote count with the localized singular or plural word from the shared globalization
 * resources.
 */
using System;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

[ValueConversion(typeof(long), typeof(string))]
internal class VoteDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value == null)
        {
            return string.Empty;
        }

        // Null input, or input that is not an integer, gives an empty string.
        if (!long.TryParse(value.ToString(), out long val))
        {
            return string.Empty;
        }

        // Only exactly 1 takes the singular word. 0, negatives and larger counts take the plural;
        // for example, 3 gives 3 followed by the plural word.
        if (val == 1)
        {
            return "1 " + PelneRex.Plugins.Globalization.Shared.Vote;
        }

        return val + " " + PelneRex.Plugins.Globalization.Shared.Votes;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
