using PelneRex.Resonance.Web.Shared.Decisions;
using System;
using System.Linq;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// Helpers of the query generators: database-safe names and preset date ranges.
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public static class QueryGeneratorHelper
    {
        /// <summary>
        /// The range of a preset timespan around today: today in the named time zone when
        /// timezoneOverride is set, else the server's date.
        /// </summary>
        public static PresetTimespanRange GetPresetDateRange(PresetTimespan timespan, string? timezoneOverride)
        {
            var now = string.IsNullOrEmpty(timezoneOverride)
                ? DateTime.Now
                : TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, timezoneOverride);
            return RelativeDateHelper.GetPresetDateRange(timespan, now.Date);
        }

        /// <summary>The name with only letters, digits and underscores kept ("Sales Q1-2024" gives "SalesQ12024").</summary>
        public static string RemoveIllegalCharacters(string name)
        {
            return new string((name ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
        }

        /// <summary>True when the name holds a character that RemoveIllegalCharacters would drop.</summary>
        public static bool HasIllegalCharacters(string name)
        {
            return !string.Equals(name ?? string.Empty, RemoveIllegalCharacters(name), StringComparison.Ordinal);
        }

        /// <summary>True when the name holds a character other than letters, digits, underscores and spaces.</summary>
        public static bool HasIllegalCharactersExSpace(string name)
        {
            return !string.Equals(name ?? string.Empty, RemoveIllegalCharactersExSpace(name), StringComparison.Ordinal);
        }

        /// <summary>
        /// True for an audience's working table, which a dataflow instance names "Dataflow_" and
        /// its number (CampaignOutputHelper.GetDataflowTableName); quoting and case are ignored.
        /// </summary>
        public static bool IsAudienceTempTable(string tableName)
        {
            string name = (tableName ?? string.Empty).Trim().Trim('[', ']', '"', '`');
            const string prefix = "Dataflow_";
            return name.Length > prefix.Length &&
                   name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) &&
                   name.Substring(prefix.Length).All(char.IsDigit);
        }

        /// <summary>As RemoveIllegalCharacters, spaces kept.</summary>
        public static string RemoveIllegalCharactersExSpace(string name)
        {
            return new string((name ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_' || c == ' ').ToArray());
        }
    }
}
