/*
 * Evaluates one function call written as text, such as SUBSTRING(abc, 1, 2), and returns the
 * result as an object. Evaluate splits the call into a name and an argument list separated by
 * commas. It picks a helper or an inline Math call by the uppercased name, and wraps any failure
 * in one exception that carries the whole expression. Date arguments go through ParseDateTime,
 * which falls back to a fixed list of exact formats. The class keeps no state, so each call stands
 * alone.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.Function
{
    public static class FunctionEvaluator
    {
        public static object Evaluate(string expression)
        {
            try
            {
                // Unanchored and greedy: text before the first word-plus-parenthesis is skipped,
                // and the arguments run to the last closing parenthesis, so nested calls are not
                // evaluated but kept as plain text.
                var functionMatch = Regex.Match(expression, @"(?i)(\w+)\((.*)\)");
                if (!functionMatch.Success)
                {
                    throw new Exception("Invalid expression");
                }

                var functionName = functionMatch.Groups[1].Value.ToUpperInvariant();
                // Arguments are split on every comma and trimmed, so no argument can itself
                // contain a comma; a missing argument surfaces as an IndexOutOfRangeException
                // caught below.
                var args = functionMatch
                    .Groups[2]
                    .Value
                    .Split(new[] { ',' })
                    .Select(a => a.Trim())
                    .ToArray();

                // Math.Round with a digit count rounds midpoints to even, so ROUND(2.5, 0) gives
                // 2, and it accepts only 0 to 15 digits.
                return functionName switch
                {
                    "SUBSTRING" => Substring(args),
                    "FLOOR" => Math.Floor(ParseDouble(args[0])),
                    "CEILING" => Math.Ceiling(ParseDouble(args[0])),
                    "ROUND" => Math.Round(ParseDouble(args[0]), int.Parse(args[1])),
                    "DATEDIFF" => DateDiff(args),
                    "DATEPART" => DatePart(args),
                    "UPPER" => args[0].ToUpperInvariant(),
                    "LOWER" => args[0].ToLowerInvariant(),
                    "LEFT" => Left(args),
                    "RIGHT" => Right(args),
                    "CONVERT" => ConvertDate(args),
                    "CAMEL" => CamelCase(args[0]),
                    "STR" => Str(args),
                    _ => throw new Exception($"Unsupported function: {functionName}")
                };
            }
            catch (Exception ex)
            {
                // Every failure, including the unsupported-function and invalid-expression cases
                // above, is rethrown with the expression text, keeping the first error as the
                // inner exception.
                throw new Exception($"Error evaluating expression '{expression}': {ex.Message}", ex);
            }
        }

        private static string Substring(string[] args)
        {
            var input = args[0];
            // The start position is 1-based, so SUBSTRING(hello, 2, 3) becomes input.Substring(1,
            // 3) and returns "ell".
            var start = int.Parse(args[1]) - 1;
            var length = int.Parse(args[2]);
            return input.Substring(start, length);
        }

        private static object DateDiff(string[] args)
        {
            var unit = args[0].ToLowerInvariant();
            var first = ParseDateTime(args[1]);
            var second = ParseDateTime(args[2]);

            return unit switch
            {
                "years" => second.Year - first.Year - (second < first.AddYears(second.Year - first.Year) ? 1 : 0),
                "months" => (second.Year - first.Year) * 12 + second.Month - first.Month - (second.Day < first.Day ? 1 : 0),
                "days" => (second - first).Days,
                "hours" => (second - first).TotalHours,
                "minutes" => (second - first).TotalMinutes,
                "seconds" => (second - first).TotalSeconds,
                "milliseconds" => (second - first).TotalMilliseconds,
                _ => throw new Exception($"Unsupported DATEDIFF unit: {unit}")
            };
        }

        private static string CamelCase(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            // A single-token input that starts lowercase and has an uppercase letter, such as
            // "myValue", is returned as it is; "MyValue" goes on below and is lowercased to
            // "myvalue".
            if (!input.Contains(' ') && !input.Contains('_') && !input.Contains('-') && input.Length > 0 && char.IsLower(input[0]))
            {
                // Check if the string already looks like camel case (no spaces, starts with lowercase, and contains uppercase letters)
                if (input.Any(c => char.IsUpper(c)))
                {
                    return input;
                }
            }

            var words = input.Split(new[] { ' ', '_', '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return string.Empty;
            }
            var result = words[0].ToLowerInvariant();
            for (int i = 1; i < words.Length; i++)
            {
                if (words[i].Length > 0)
                {
                    // Each later word gets an uppercase first letter and a lowercase rest, so
                    // "hello_world-ITEM" becomes "helloWorldItem".
                    result += char.ToUpperInvariant(words[i][0]) + words[i].Substring(1).ToLowerInvariant();
                }
            }
            return result;
        }

        private static object DatePart(string[] args)
        {
            var part = args[0].ToLowerInvariant();
            var date = ParseDateTime(args[1]);

            return part switch
            {
                "year" => date.Year,
                "month" => date.Month,
                "day" => date.Day,
                "hour" => date.Hour,
                "minute" => date.Minute,
                "second" => date.Second,
                _ => throw new Exception($"Unsupported DATEPART: {part}")
            };
        }

        private static string Left(string[] args)
        {
            var text = args[0];
            var count = int.Parse(args[1]);
            // The count is clamped to the length, so LEFT(abc, 10) returns "abc"; RIGHT below
            // clamps the start the same way.
            return text[..Math.Min(count, text.Length)];
        }

        private static string Right(string[] args)
        {
            var text = args[0];
            var count = int.Parse(args[1]);
            return text[Math.Max(0, text.Length - count)..];
        }
        private static string ConvertDate(string[] args)
        {
            if (args.Length < 2)
            {
                throw new Exception("To string function requires at least 2 arguments for datetime formatting");
            }
            // Uses culture-dependent parsing only, without the exact-format fallback of
            // ParseDateTime.
            if (!DateTime.TryParse(args[0], out var datetime))
            {
                throw new Exception($"Invalid datetime value: {args[0]}");
            }

            // Friendly names map to .NET standard format specifiers; the result is formatted with
            // the current culture.
            var formatString = args[1] switch
            {
                "Short date" => "d",
                "Long date" => "D",
                "Short time" => "t",
                "Long time" => "T",
                "Long date and short time" => "f",
                "Long date and long time" => "F",
                "Short date and short time" => "g",
                "Short date and long time" => "G",
                "Month day" => "M",
                "Sortable" => "s",
                "Year month" => "Y",
                _ => args[1] // Allow custom format strings
            };

            try
            {
                var convertValue = datetime.ToString(formatString);
                return convertValue;
            }
            catch (FormatException ex)
            {
                throw new Exception($"Invalid format string '{formatString}': {ex.Message}");
            }
        }

        private static string Str(string[] args)
        {
            if (args.Length < 1)
            {
                throw new Exception("To string function requires at least 1 argument");
            }
            // Returns the trimmed first argument unchanged, as text.
            return args[0];
        }

        private static double ParseDouble(string input)
        {
            // Parsed with the current culture, so the decimal separator depends on the machine's
            // settings.
            if (!double.TryParse(input, out var result))
            {
                throw new Exception($"Invalid double value: {input}");
            }

            return result;
        }

        private static DateTime ParseDateTime(string input)
        {
            // First try standard parsing and return immediately if successful
            if (DateTime.TryParse(input, out var result))
            {
                // Culture-dependent, so an ambiguous value like 03-04-2024 is read by the current
                // culture's day and month order.
                return result;
            }

            // If standard parsing fails, try explicit formats in order of preference
            var formats = new[]
            {
                // MM-dd-yyyy formats
                "MM-dd-yyyy", "M-d-yyyy",
                "MM/dd/yyyy", "M/d/yyyy",
                
                // yyyy-MM-dd formats (ISO)
                "yyyy-MM-dd", "yyyy/MM/dd",
                
                // dd-MM-yyyy formats
                "dd-MM-yyyy", "d-M-yyyy",
                "dd/MM/yyyy", "d/M/yyyy",
                
                // With time
                "MM-dd-yyyy HH:mm:ss", "M-d-yyyy HH:mm:ss",
                "MM/dd/yyyy HH:mm:ss", "M/d/yyyy HH:mm:ss",
                "yyyy-MM-dd HH:mm:ss", "yyyy/MM/dd HH:mm:ss",
                "MM-dd-yyyy hh:mm:ss tt", "M-d-yyyy hh:mm:ss tt",
                "MM/dd/yyyy hh:mm:ss tt", "M/d/yyyy hh:mm:ss tt"
            };

            // Tried in order, month-first before day-first: "13-05-2024" fails the month-first
            // patterns when the first parse also fails, then matches dd-MM-yyyy as 13 May.
            foreach (var format in formats)
            {
                if (DateTime.TryParseExact(input, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                {
                    return result;
                }
            }

            throw new Exception($"Invalid DateTime value: {input}. Expected formats like MM-dd-yyyy, yyyy-MM-dd, or dd-MM-yyyy");
        }
    }
}
