/*
 * A one-way converter. It looks up the enum member's name in the client's shared resources, using
 * the culture passed in or else the current UI culture, and falls back to splitting the name into
 * words. ConvertBack always throws, so bindings through this converter must be one-way.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    /// <summary>
    /// Shows an enum value as text: the client's localized string of the member's name where there is
    /// one, else the name with its words split ("InProgress" shows as "In Progress").
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(string))]
    public class EnumToStringConverter : IValueConverter
    {
        public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            string name = value.ToString() ?? string.Empty;
            // A null culture falls back to the current UI culture.
            string? localized = PelneRex.Client.Globalization.Shared.ResourceManager.GetString(name, culture ?? CultureInfo.CurrentUICulture);
            // An empty resource string is treated as missing.
            if (!string.IsNullOrEmpty(localized))
            {
                return localized;
            }

            return SplitWords(name);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }

        private static string SplitWords(string name)
        {
            // The extra capacity leaves room for the inserted spaces.
            var builder = new StringBuilder(name.Length + 8);
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                // Underscores become spaces: "Not_Started" gives "Not Started".
                if (c == '_')
                {
                    builder.Append(' ');
                    continue;
                }

                // A capital after a lowercase letter starts a word, and so does a capital between
                // a capital and a lowercase letter, which keeps acronyms together: "HTMLPage"
                // gives "HTML Page".
                bool newWord = i > 0 && char.IsUpper(c) &&
                    (char.IsLower(name[i - 1]) || (i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1])));
                // No second space is added after one that came from an underscore.
                if (newWord && builder.Length > 0 && builder[builder.Length - 1] != ' ')
                {
                    builder.Append(' ');
                }

                builder.Append(c);
            }

            return builder.ToString();
        }
    }
}
