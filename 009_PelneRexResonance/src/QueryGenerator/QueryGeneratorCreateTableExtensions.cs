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
    }
}
