using System.Collections.Generic;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.QueryGenerator
{
    /// <summary>
    /// GetQueryStrings_CreateTable with a primary key index and no identity field. An extension, so
    /// that a null primary key still takes the string form of the interface.
    /// </summary>
    public static class QueryGeneratorCreateTableExtensions
    {
        public static void GetQueryStrings_CreateTable(this IQueryGenerator queryGenerator, List<string> queries, DatabaseTable tbl, PrimaryKeyIndex primaryKeyIndex)
        {
            queryGenerator.GetQueryStrings_CreateTable(queries, tbl, primaryKeyIndex, null, false);
        }

        /// <summary>
        /// The string form of the interface; with <paramref name="unlimitedMax"/> a text column that the table gives no
        /// database type of its own is created with the dialect's text type without a limit (its length only a hint, as
        /// GetDatabaseType's unlimitedHint takes it); columns that carry their own type keep it. An extension, so that
        /// the interface's positional (null, identity, flag) calls still take the primary key index form.
        /// </summary>
        public static void GetQueryStrings_CreateTable(this IQueryGenerator queryGenerator, List<string> queries, DatabaseTable tbl, string primaryKeyField, string identityField, bool unlimitedMax)
        {
            var untyped = new List<(DatabaseColumn Column, string Type)>();
            foreach (DatabaseColumn column in tbl.Columns)
            {
                if (unlimitedMax && string.IsNullOrWhiteSpace(column.DatabaseDataType) && column.DataType == ColumnDataType.String)
                {
                    untyped.Add((column, column.DatabaseDataType));
                    column.DatabaseDataType = queryGenerator.GetDatabaseType(column.DataType, column.Length, column.IsNullable, unlimitedHint: true);
                }
            }
            try
            {
                queryGenerator.GetQueryStrings_CreateTable(queries, tbl, primaryKeyField, identityField);
            }
            finally
            {
                // The table's definition is the caller's: its untyped columns stay untyped.
                untyped.ForEach(u => u.Column.DatabaseDataType = u.Type);
            }
        }
    }
}
