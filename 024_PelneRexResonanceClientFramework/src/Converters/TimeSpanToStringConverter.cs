/*
 * Formats a TimeSpan for display, either as a compact clock-style string or as a localised phrase
 * built from its day, hour, minute and second parts. The phrase takes singular or plural unit
 * words from the shared globalisation resources. It joins the parts with commas, and uses the
 * localised "and" before seconds. Non-TimeSpan input and any exception produce an empty string.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using Trace = System.Diagnostics.Trace;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    using Client = global::PelneRex.Client;
    [ValueConversion(typeof(int), typeof(string))]
    public class TimeSpanToStringConverter
        : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value is TimeSpan)
                {
                    var ts = (TimeSpan)value;
                    var parameterString = parameter as string;

                    // The "short" parameter selects a fixed pattern. TimeSpan(1, 2, 3, 4, 500)
                    // renders as "1.02:03:04.50", where ff gives hundredths of a second.
                    if(parameterString != null && parameterString == "short")
                    {
                        return ts.ToString(@"d\.hh\:mm\:ss\.ff");
                    }
                    else
                    {
                        // Each part is appended only when it is positive, and fractions of a
                        // second are dropped. So 1 day, 2 hours and 5 seconds becomes the day
                        // part, a comma, the hour part, then the localised "and" and the seconds
                        // part, with minutes left out.
                        var stringBuilder = new StringBuilder(128);
                        if (ts.Days > 0)
                        {
                            // A count of exactly 1 takes the singular word and anything larger
                            // takes the plural. The same rule repeats for each unit below.
                            if (ts.Days > 1)
                            {
                                stringBuilder.Append($"{ts.Days} {Client.Globalization.Shared.Days}");
                            }
                            else
                            {
                                stringBuilder.Append($"{ts.Days} {Client.Globalization.Shared.Day}");
                            }
                        }
                        if (ts.Hours > 0)
                        {
                            // A separator is added only when something comes before this part, so
                            // a span of exactly 3 minutes has no leading comma.
                            if (stringBuilder.Length > 0)
                                stringBuilder.Append(", ");

                            if (ts.Hours > 1)
                            {
                                stringBuilder.Append($"{ts.Hours} {Client.Globalization.Shared.Hours}");
                            }
                            else
                            {
                                stringBuilder.Append($"{ts.Hours} {Client.Globalization.Shared.Hour}");
                            }
                        }
                        if (ts.Minutes > 0)
                        {
                            if (stringBuilder.Length > 0)
                                stringBuilder.Append(", ");

                            if (ts.Minutes > 1)
                            {
                                stringBuilder.Append($"{ts.Minutes} {Client.Globalization.Shared.Minutes}");
                            }
                            else
                            {
                                stringBuilder.Append($"{ts.Minutes} {Client.Globalization.Shared.Minute}");
                            }
                        }
                        if (ts.Seconds > 0)
                        {
                            // Seconds are joined with the localised "and" rather than a comma, so
                            // 2 minutes 10 seconds reads as the minutes part, "and", then the
                            // seconds part.
                            if (stringBuilder.Length > 0)
                                stringBuilder.Append(" ")
                                    .Append(Client.Globalization.Shared.And)
                                    .Append(" ");

                            if (ts.Seconds > 1)
                            {
                                stringBuilder.Append($"{ts.Seconds} {Client.Globalization.Shared.Seconds}");
                            }
                            else
                            {
                                stringBuilder.Append($"{ts.Seconds} {Client.Globalization.Shared.Second}");
                            }
                        }
                        // An empty builder means every part was zero or below, as with 750
                        // milliseconds or a negative span. These show the less-than-a-second text
                        // instead of an empty string.
                        if (stringBuilder.Length == 0)
                        {
                            stringBuilder.Append(Client.Globalization.Shared.LessThanSecondWithParenthesis);
                        }

                        return stringBuilder.ToString();
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
