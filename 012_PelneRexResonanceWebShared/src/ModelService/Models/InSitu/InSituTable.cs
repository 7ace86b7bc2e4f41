/*
 * Describes a catalog of tables. Each table has ids, a deleted flag, its columns with type,
 * length, format and nullability, and version data recording who created and last changed it and
 * when. Two extension methods find a table in a list, or a column in a table, by exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models.InSitu
{
    public class InSituTable
    {
        public int databaseId { get; set; }
        public string name { get; set; }
        public int tableId { get; set; }
        public string clientId { get; set; }
        public bool deleted { get; set; }
        public List<InSituColumn> columns { get; set; }
        public InSituVersion version { get; set; }
    }

    public class InSituColumn
    {
        public string name { get; set; }
        public string displayName { get; set; }
        public InSituDataType dataType { get; set; }
        public int length { get; set; }
        public string format { get; set; }
        public bool isNullable { get; set; }
    }

    public class InSituVersion
    {
        public string versionId { get; set; }
        public int versionNumber { get; set; }
        public string modifiedBy { get; set; }
        public DateTime modifiedDate { get; set; }
        public string createdBy { get; set; }
        public DateTime createdDate { get; set; }
    }

    // Helper extensions for convenient access
    public static class InSituCatalogHelper
    {
        // Get table by name
        public static InSituTable GetTable(this List<InSituTable> tables, string tableName)
        {
            // A null list gives null instead of throwing. The name comparison is ordinal and
            // case-sensitive, and when names repeat, the first match in list order wins.
            if (tables == null) return null;
            return tables.FirstOrDefault(t => t.name == tableName);
        }

        // Get column from a table by name
        public static InSituColumn GetColumn(this InSituTable table, string columnName)
        {
            // A null table and a table whose column list is null both give null. Matching is exact
            // and returns the first column with that name.
            if (table?.columns == null) return null;
            return table.columns.FirstOrDefault(t => t.name == columnName);
        }
    }
}
