using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// The joins known between the tables of a database. Lookups compare table names without
    /// case and find a join whichever side each table is on.
    /// </summary>
    [Serializable]
    public class TableJoinList : List<ITableJoin>
    {
        public TableJoinList()
        {
        }

        public DateTime LastUpdated { get; set; }

        public List<ITableJoin> Objects => this;

        public new void Add(ITableJoin join)
        {
            base.Add(join);
            if (join is TableJoinSimple simple)
            {
                simple.TableJoinList = this;
            }
            LastUpdated = DateTime.UtcNow;
        }

        /// <summary>The join between the two named tables (either way round), or null.</summary>
        public ITableJoin? GetJoin(string tableName1, string tableName2)
        {
            return this.FirstOrDefault(j => Joins(j, tableName1, tableName2));
        }

        /// <summary>As <see cref="GetJoin(string, string)"/>, limited to joins of that database.</summary>
        public ITableJoin? GetJoin(Guid? databaseID, string tableName1, string tableName2)
        {
            return this.FirstOrDefault(j => IsOfDatabase(j, databaseID) && Joins(j, tableName1, tableName2));
        }

        /// <summary>
        /// Gives <paramref name="replacement"/> the join that <paramref name="table"/> has with
        /// <paramref name="tableToReplace"/>: a copy of that join (new ID) with the replaced table
        /// swapped out, put in place of any join already held between table and replacement.
        /// Nothing changes when table and tableToReplace have no join.
        /// </summary>
        public void CopyReplaceJoin(DatabaseTable table, DatabaseTable tableToReplace, DatabaseTable replacement)
        {
            ITableJoin? join = GetJoin(table.TableName, tableToReplace.TableName);
            if (join == null)
            {
                return;
            }
            ITableJoin copy = join.Copy().SwapTables(tableToReplace, replacement);
            RemoveAll(j => Joins(j, table.TableName, replacement.TableName));
            Add(copy);
        }

        public bool JoinExists(string tableName1, string tableName2)
        {
            return GetJoin(tableName1, tableName2) != null;
        }

        public bool JoinExists(Guid? databaseID, string tableName1, string tableName2)
        {
            return GetJoin(databaseID, tableName1, tableName2) != null;
        }

        /// <summary>The join between the two named tables (either way round) that belongs to either database, or null.</summary>
        public ITableJoin? GetJoin(Guid? databaseID1, string tableName1, Guid? databaseID2, string tableName2)
        {
            return this.FirstOrDefault(j => Joins(j, tableName1, tableName2) &&
                                            (IsOfDatabase(j, databaseID1) || IsOfDatabase(j, databaseID2)));
        }

        public bool JoinExists(Guid? databaseID1, string tableName1, Guid? databaseID2, string tableName2)
        {
            return this.Any(j => Joins(j, tableName1, tableName2) &&
                                 (IsOfDatabase(j, databaseID1) || IsOfDatabase(j, databaseID2)));
        }

        private static bool IsOfDatabase(ITableJoin join, Guid? databaseID)
        {
            return databaseID == null || join.Table1?.DatabaseID == databaseID || join.Table2?.DatabaseID == databaseID;
        }

        private static bool Joins(ITableJoin join, string tableName1, string tableName2)
        {
            string t1 = join.Table1?.TableName ?? string.Empty;
            string t2 = join.Table2?.TableName ?? string.Empty;
            return (Same(t1, tableName1) && Same(t2, tableName2)) || (Same(t1, tableName2) && Same(t2, tableName1));
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
