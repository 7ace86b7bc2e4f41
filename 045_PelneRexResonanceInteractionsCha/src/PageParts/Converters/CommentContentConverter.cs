/*
 * Joins the bound values into a string of brace-wrapped parts, which CommentDisplay parses as
 * {name}{message}.
 */
using System;
using System.Text;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Converters;

internal class CommentContentConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        StringBuilder builder = new StringBuilder(128);
        foreach (object value in values)
        {
            string val = value?.ToString() ?? string.Empty;
            // Inner braces get a backslash so that they cannot end a part early, and null becomes
            // {}. Example: Ann and a{b} give {Ann}{a\{b\}}.
            builder.AppendFormat("{0}{1}{2}", "{", val.Replace("{", "\\{").Replace("}", "\\}"), "}");
        }

        return builder.ToString();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        => throw PelneRexException.NotSupportedException(nameof(ConvertBack));
}
