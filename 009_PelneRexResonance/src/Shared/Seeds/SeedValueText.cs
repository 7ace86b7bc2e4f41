using PelneRex.Resonance.DatabaseObjects;
using System.Globalization;

namespace PelneRex.Resonance.Shared.Seeds;

/// <summary>
/// Parses textual cell representations into properly-typed values for seed data.
/// </summary>
public static class SeedValueText
{
    /// <summary>
    /// Returns false with value null when the text does not fit the column type; every type outside
    /// the listed cases succeeds and yields the text itself, so those never fail.
    /// </summary>
    public static bool TryParse(ColumnDataType dataType, string text, out object? value)
    {
        // Invariant culture guarantees "." as decimal separator and ISO-8601-friendly DateTime parsing,
        // regardless of the host machine's locale.
        var culture = CultureInfo.InvariantCulture;

        switch (dataType)
        {
            // Date, Time and DateTime share one parser, so a time-only text gets today's date and
            // a date-only text gets midnight.
            case ColumnDataType.Date:
            case ColumnDataType.Time:
            case ColumnDataType.DateTime:
                // AdjustToUniversal | AssumeUniversal: treat timezone-less input as UTC (no offset conversion).
                if (DateTime.TryParse(text, culture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var dt))
                {
                    // Stored value has Kind Unspecified, regardless of the literal UTC suffix.
                    value = DateTime.SpecifyKind(dt, DateTimeKind.Unspecified);
                    return true;
                }
                break;

            case ColumnDataType.Decimal:
            case ColumnDataType.Money:
            {
                // Surrounding whitespace, a leading or trailing sign and a decimal point are accepted;
                // thousands separators and exponents are not.
                if (decimal.TryParse(text,
                        NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                        NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
                        NumberStyles.AllowDecimalPoint,
                        culture, out var d))
                {
                    value = d;
                    return true;
                }
                break;
            }

            case ColumnDataType.Integer:
                // NumberStyles.Integer allows surrounding whitespace and a leading sign only;
                // values past the 32-bit range fail rather than wrap, e.g. "2147483648".
                if (int.TryParse(text, NumberStyles.Integer, culture, out var intVal))
                {
                    value = intVal;
                    return true;
                }
                break;

            case ColumnDataType.BigInteger:
                if (long.TryParse(text, NumberStyles.Integer, culture, out var longVal))
                {
                    value = longVal;
                    return true;
                }
                break;

            case ColumnDataType.Bool:
                // bool.TryParse takes only "True" or "False" in any letter case, with surrounding
                // whitespace, and no culture applies, so "1", "0" or "yes" fail.
                if (bool.TryParse(text, out var boolVal))
                {
                    value = boolVal;
                    return true;
                }
                break;

            default:
                // All other column types are stored verbatim.
                value = text;
                return true;
        }

        // Reached only through a failed parse; every successful case returns before this point.
        value = null;
        return false;
    }
}
