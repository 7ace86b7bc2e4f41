/*
 * Writes the rows of a DataTable into a schema-qualified table with one call. BulkInsert is the
 * entry point: it returns at once for an empty table, sends vanilla PostgreSQL through
 * BulkInsertViaLiterals and hands every other database to the provider's PerformBulkInsert.
 * BulkInsertViaLiterals builds one INSERT whose VALUES list holds a parenthesised tuple per row.
 * FormatLiteral renders each value from its column's declared type and the query generator's
 * quoting flags, using the SqlString and SqlTimestamp helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.DatabaseAccess;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking
{
    /// <summary>
    /// A bulk-insert helper for <see cref="IDatabaseAccess"/> / raw <see cref="DataTable"/>s.
    /// On vanilla PostgreSQL the rows are written as a single multi-row <c>INSERT ... VALUES</c>
    /// statement; every other database uses the provider's native bulk insert.
    /// </summary>
    internal static class DatabaseAccessBulkInsertExtensions
    {
        public static void BulkInsertViaLiterals(
            this IDatabaseAccess databaseAccess,
            IQueryGenerator queryGenerator,
            string schema,
            string tableName,
            DataTable data)
        {
            // Without this guard an empty table would produce "VALUES " with no tuples, which is
            // not a valid statement; BulkInsert checks too, but this method is public and can be
            // called directly.
            if (data.Rows.Count == 0)
            {
                return;
            }

            // Identifiers are built once and reused for every row, in DataTable column order,
            // which row[i] below relies on.
            var qualifiedTable = queryGenerator.GetDatabaseObjectIndentifier(schema) + "." + queryGenerator.GetDatabaseObjectIndentifier(tableName);
            var columnIdentifiers = new string[data.Columns.Count];
            for (var i = 0; i < data.Columns.Count; i++)
            {
                columnIdentifiers[i] = queryGenerator.GetDatabaseObjectIndentifier(data.Columns[i].ColumnName);
            }
            var columnNameList = string.Join(", ", columnIdentifiers);
            var rowValuesList = new List<string>(data.Rows.Count);
            foreach (DataRow row in data.Rows)
            {
                var literals = new string[data.Columns.Count];
                for (var i = 0; i < data.Columns.Count; i++)
                {
                    literals[i] = FormatLiteral(row[i], data.Columns[i].DataType, queryGenerator);
                }
                rowValuesList.Add("(" + string.Join(", ", literals) + ")");
            }

            // For two rows over columns a and b this yields INSERT INTO s.t (a, b) VALUES (1,
            // 'x'), (2, NULL), with identifiers quoted by the generator; all rows go to the
            // database in one Execute call.
            var sql = $"INSERT INTO {qualifiedTable} ({columnNameList}) VALUES {string.Join(", ", rowValuesList)}";
            databaseAccess.Execute(sql);
        }

        public static void BulkInsert(
            this IDatabaseAccess databaseAccess,
            IQueryGenerator queryGenerator,
            string schema,
            string tableName,
            DataTable data)
        {
            if (data.Rows.Count == 0)
            {
                return;
            }
            // Only the vanilla PostgreSQL case takes the literal path; otherwise the DataTable is
            // passed unchanged to PerformBulkInsert.
            if (queryGenerator.IsVanillaPostgreSql())
            {
                databaseAccess.BulkInsertViaLiterals(queryGenerator, schema, tableName, data);
            }
            else
            {
                databaseAccess.PerformBulkInsert(schema, tableName, data);
            }
        }

        /// <summary>
        /// Single-quote escaping for a value that is placed inside a single-quoted SQL literal.
        /// </summary>
        internal static string SqlEscape(string s)
        {
            // Doubles each single quote, so it's becomes it''s.
            return s.Replace("'", "''");
        }

        internal static string SqlString(string s)
        {
            return "'" + SqlEscape(s) + "'";
        }

        internal static string SqlTimestamp(IQueryGenerator queryGenerator, DateTime ts)
        {
            var formatted = queryGenerator.GetFormattedDateTime(ts);
            return queryGenerator.IsDateConstantQuoted ? "'" + formatted + "'" : formatted;
        }

        /// <summary>
        /// Picks the SQL text for one cell by the column's declared DataType, not the cell's
        /// runtime type: null checks come first, then one branch per supported type, and types with
        /// no branch (byte or TimeSpan, for instance) fall through to a quoted ToString with single
        /// quotes doubled.
        /// </summary>
        private static string FormatLiteral(object? value, Type columnType, IQueryGenerator queryGenerator)
        {
            // Both a CLR null and DBNull become the unquoted keyword NULL, whatever the column
            // type.
            if (value is null || value is DBNull)
            {
                return "NULL";
            }
            if (columnType == typeof(string))
            {
                return "'" + queryGenerator.ValidateStringConstant((string)value) + "'";
            }
            if (columnType == typeof(DateTime))
            {
                return SqlTimestamp(queryGenerator, (DateTime)value);
            }
            if (columnType == typeof(bool))
            {
                var boolValue = queryGenerator.GetBoolConstantValue((bool)value);
                // GetBoolConstantValue supplies the dialect's text for the value, and
                // IsBooleanConstantQuoted decides whether it is wrapped in quotes.
                return queryGenerator.IsBooleanConstantQuoted ? "'" + boolValue + "'" : boolValue;
            }
            if (columnType == typeof(int) || columnType == typeof(short) || columnType == typeof(long))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture)!;
            }
            // Invariant culture fixes the decimal separator to a dot, so 1.5 renders as 1.5 even
            // where the current culture would write 1,5.
            if (columnType == typeof(decimal) || columnType == typeof(double) || columnType == typeof(float))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture)!;
            }
            if (columnType == typeof(Guid))
            {
                var guidValue = value.ToString()!;
                // GUIDs use ToString's default hyphenated form, quoted only when
                // IsGUIDConstantQuoted is set.
                return queryGenerator.IsGUIDConstantQuoted ? "'" + guidValue + "'" : guidValue;
            }
            // Fallback: quote as string.
            return SqlString(value.ToString() ?? "");
        }
    }
}
