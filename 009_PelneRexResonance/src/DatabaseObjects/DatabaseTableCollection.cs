using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects
{
    /// <summary>The catalogued tables of one database.</summary>
    [Serializable]
    public class DatabaseTableCollection : List<DatabaseTable>
    {
        public DatabaseTableCollection()
        {
        }

        public Guid DatabaseID { get; set; }

        public DateTime LastUpdated { get; set; }

        /// <summary>Marks every table of the collection as saved (each table's own PropogateSaveStatus).</summary>
        public void PropogateSaveStatus()
        {
            foreach (DatabaseTable table in this)
            {
                table?.PropogateSaveStatus();
            }
        }

        /// <summary>The tables marked as common (IsCommonTable), in a new collection of the same database.</summary>
        public DatabaseTableCollection GetCommonTables()
        {
            var common = new DatabaseTableCollection() { DatabaseID = this.DatabaseID, LastUpdated = this.LastUpdated };
            common.AddRange(this.Where(t => t != null && t.IsCommonTable));
            return common;
        }

        /// <summary>
        /// A copy to change freely: a new collection of the same database holding a copy of each
        /// table (the catalog's own collection stays as it is).
        /// </summary>
        public DatabaseTableCollection CopySerializorObject()
        {
            var copy = new DatabaseTableCollection() { DatabaseID = this.DatabaseID, LastUpdated = this.LastUpdated };
            copy.AddRange(this.Select(t => t == null ? null : (DatabaseTable)t.CopySerializorObject()));
            return copy;
        }

        /// <summary>The table of that name (compared without case), or null.</summary>
        public DatabaseTable? ItemByTableName(string tableName)
        {
            return this.FirstOrDefault(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The table of that name in that schema (both compared without case); an empty schema matches
        /// a table of that name in any schema.
        /// </summary>
        public DatabaseTable? ItemByTableName(string schema, string tableName)
        {
            return this.FirstOrDefault(t => string.Equals(t.TableName, tableName, StringComparison.OrdinalIgnoreCase) &&
                                            (string.IsNullOrEmpty(schema) || string.Equals(t.Schema, schema, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
