using PelneRex.Resonance.Web.Shared.Decisions;
using System;
using System.Collections.Generic;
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

        /// <summary>The last part of a dotted name ("schema.table" gives "table"); a name without dots stays.</summary>
        public static string StripFullTableName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            int dot = name.LastIndexOf('.');
            return dot < 0 ? name : name.Substring(dot + 1);
        }

        /// <summary>The name with only letters, digits and underscores kept ("Sales Q1-2024" gives "SalesQ12024").</summary>
        public static string RemoveIllegalCharacters(string name)
        {
            return new string((name ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
        }

        /// <summary>As <see cref="RemoveIllegalCharacters(string)"/>, spaces kept when <paramref name="keepSpaces"/> is set.</summary>
        public static string RemoveIllegalCharacters(string name, bool keepSpaces)
        {
            return keepSpaces ? RemoveIllegalCharactersExSpace(name) : RemoveIllegalCharacters(name);
        }

        /// <summary>The name cut to at most <paramref name="maxLength"/> characters (a database's limit on field names).</summary>
        public static string GetDBLimitedFieldName(string name, int maxLength)
        {
            name ??= string.Empty;
            return name.Length > maxLength ? name.Substring(0, maxLength) : name;
        }

        /// <summary>True when the name holds a character that RemoveIllegalCharacters would drop.</summary>
        public static bool HasIllegalCharacters(this string name)
        {
            return !string.Equals(name ?? string.Empty, RemoveIllegalCharacters(name), StringComparison.Ordinal);
        }

        /// <summary>True when the name begins with a digit (not allowed as the start of a database object name).</summary>
        public static bool StartsWithNumeric(string name)
        {
            return !string.IsNullOrEmpty(name) && char.IsDigit(name[0]);
        }

        /// <summary>True when the name holds a character other than letters, digits, underscores and spaces.</summary>
        public static bool HasIllegalCharactersExSpace(this string name)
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

        /// <summary>The printable characters that <see cref="HasIllegalCharactersExSpace"/> refuses, for a validation message.</summary>
        public static char[] IllegalCharactersExSpace()
        {
            return Enumerable.Range(33, 94).Select(i => (char)i).Where(c => !char.IsLetterOrDigit(c) && c != '_').ToArray();
        }

        /// <summary>As RemoveIllegalCharacters, spaces kept.</summary>
        public static string RemoveIllegalCharactersExSpace(string name)
        {
            return new string((name ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_' || c == ' ').ToArray());
        }

        private static readonly string[] _reservedWords =
        {
            "ADD", "ALL", "ALTER", "AND", "ANY", "AS", "ASC", "AUTHORIZATION", "BACKUP", "BEGIN", "BETWEEN", "BREAK",
            "BROWSE", "BULK", "BY", "CASCADE", "CASE", "CHECK", "CHECKPOINT", "CLOSE", "CLUSTERED", "COALESCE",
            "COLLATE", "COLUMN", "COMMIT", "COMPUTE", "CONSTRAINT", "CONTAINS", "CONTAINSTABLE", "CONTINUE", "CONVERT",
            "CREATE", "CROSS", "CURRENT", "CURRENT_DATE", "CURRENT_TIME", "CURRENT_TIMESTAMP", "CURRENT_USER", "CURSOR",
            "DATABASE", "DBCC", "DEALLOCATE", "DECLARE", "DEFAULT", "DELETE", "DENY", "DESC", "DISK", "DISTINCT",
            "DISTRIBUTED", "DOUBLE", "DROP", "DUMP", "ELSE", "END", "ERRLVL", "ESCAPE", "EXCEPT", "EXEC", "EXECUTE",
            "EXISTS", "EXIT", "EXTERNAL", "FETCH", "FILE", "FILLFACTOR", "FOR", "FOREIGN", "FREETEXT", "FREETEXTTABLE",
            "FROM", "FULL", "FUNCTION", "GOTO", "GRANT", "GROUP", "HAVING", "HOLDLOCK", "IDENTITY", "IDENTITY_INSERT",
            "IDENTITYCOL", "IF", "IN", "INDEX", "INNER", "INSERT", "INTERSECT", "INTO", "IS", "JOIN", "KEY", "KILL",
            "LEFT", "LIKE", "LIMIT", "LINENO", "LOAD", "MERGE", "NATIONAL", "NOCHECK", "NONCLUSTERED", "NOT", "NULL",
            "NULLIF", "OF", "OFF", "OFFSETS", "ON", "OPEN", "OPENDATASOURCE", "OPENQUERY", "OPENROWSET", "OPENXML",
            "OPTION", "OR", "ORDER", "OUTER", "OVER", "PERCENT", "PIVOT", "PLAN", "PRECISION", "PRIMARY", "PRINT",
            "PROC", "PROCEDURE", "PUBLIC", "RAISERROR", "READ", "READTEXT", "RECONFIGURE", "REFERENCES", "REPLICATION",
            "RESTORE", "RESTRICT", "RETURN", "REVERT", "REVOKE", "RIGHT", "ROLLBACK", "ROWCOUNT", "ROWGUIDCOL", "RULE",
            "SAVE", "SCHEMA", "SELECT", "SESSION_USER", "SET", "SETUSER", "SHUTDOWN", "SOME", "STATISTICS",
            "SYSTEM_USER", "TABLE", "TABLESAMPLE", "TEXTSIZE", "THEN", "TO", "TOP", "TRAN", "TRANSACTION", "TRIGGER",
            "TRUNCATE", "TRY_CONVERT", "TSEQUAL", "UNION", "UNIQUE", "UNPIVOT", "UPDATE", "UPDATETEXT", "USE", "USER",
            "VALUES", "VARYING", "VIEW", "WAITFOR", "WHEN", "WHERE", "WHILE", "WITH", "WRITETEXT"
        };

        /// <summary>The SQL reserved words, upper case, that a column or table may not be named.</summary>
        public static List<string> ReservedWords => new List<string>(_reservedWords);

        /// <summary>True when the name, compared without case, is a SQL reserved word ("select", "Order").</summary>
        public static bool IsReservedWord(string name)
        {
            return _reservedWords.Contains((name ?? string.Empty).Trim().ToUpperInvariant());
        }
    }
}
