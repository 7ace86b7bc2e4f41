using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// The joins known between the tables of a database, stored as a collection (the joins name it as
    /// their parent collection) and held by the query generators. Lookups compare table names without
    /// case and find a join whichever side each table is on.
    /// </summary>
    [Serializable]
    public class TableJoinList : BaseSerializationCollection<ITableJoin>
    {
        public TableJoinList()
        {
        }

        public override void Add(ITableJoin join)
        {
            base.Add(join);
            if (join is TableJoinSimple simple)
            {
                simple.TableJoinList = this;
            }
            LastUpdated = DateTime.UtcNow;
        }

        /// <summary>The number of joins held.</summary>
        public int Count => Objects.Count;

        public ITableJoin this[int index] => (ITableJoin)Objects[index];

        /// <summary>Adds each join (as <see cref="Add"/>).</summary>
        public void AddRange(IEnumerable<ITableJoin> joins)
        {
            foreach (ITableJoin join in joins.ToList())
            {
                Add(join);
            }
        }

        /// <summary>Removes the joins that match; returns how many were removed.</summary>
        public int RemoveAll(Predicate<ITableJoin> match)
        {
            List<ITableJoin> gone = this.Where(j => match(j)).ToList();
            foreach (ITableJoin join in gone)
            {
                Remove(join);
            }
            return gone.Count;
        }

        /// <summary>Removes every join.</summary>
        public void Clear()
        {
            foreach (ITableJoin join in this.ToList())
            {
                Remove(join);
            }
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

        /// <summary>
        /// The tables that <paramref name="table"/> has a join with (matched by table name, without case), each once;
        /// with <paramref name="recursive"/> also the tables joined to those, and so on; with
        /// <paramref name="includeTable"/> the table itself comes first.
        /// </summary>
        public DatabaseTableCollection GetJoinedTables(DatabaseTable table, bool recursive, bool includeTable)
        {
            var result = new DatabaseTableCollection();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { table.TableName };
            if (includeTable)
            {
                result.Add(table);
            }
            var pending = new Queue<DatabaseTable>();
            pending.Enqueue(table);
            while (pending.Count > 0)
            {
                DatabaseTable current = pending.Dequeue();
                foreach (ITableJoin join in this)
                {
                    DatabaseTable? other = string.Equals(join.Table1?.TableName, current.TableName, StringComparison.OrdinalIgnoreCase) ? join.Table2
                        : string.Equals(join.Table2?.TableName, current.TableName, StringComparison.OrdinalIgnoreCase) ? join.Table1
                        : null;
                    if (other != null && seen.Add(other.TableName))
                    {
                        result.Add(other);
                        if (recursive)
                        {
                            pending.Enqueue(other);
                        }
                    }
                }
            }
            return result;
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

        /// <summary>
        /// The columns of <paramref name="tableName1"/> that its join with <paramref name="tableName2"/> matches on (its
        /// side of each key pair; for a join through other tables, of the step that starts at it); empty when the
        /// tables have no join.
        /// </summary>
        public List<DatabaseColumn> GetTableJoinKeys(Guid? databaseID, string tableName1, string tableName2)
        {
            ITableJoin? join = GetJoin(databaseID, tableName1, tableName2);
            TableJoinSimple? step = join as TableJoinSimple ??
                (join as TableJoinMultiple)?.TableJoinList.FirstOrDefault(j => j != null &&
                    (Same(j.Table1?.TableName ?? string.Empty, tableName1) || Same(j.Table2?.TableName ?? string.Empty, tableName1)));
            if (step == null)
            {
                return new List<DatabaseColumn>();
            }
            bool isFirst = Same(step.Table1?.TableName ?? string.Empty, tableName1);
            return step.JoinKeyPairs.Select(p => isFirst ? p.JoinKey1 : p.JoinKey2).Where(c => c != null).Select(c => c!).ToList();
        }

        /// <summary>A list holding a clone of each join (same IDs), so joins added to the copy leave this list as it is.</summary>
        public TableJoinList Clone()
        {
            var copy = new TableJoinList();
            foreach (ITableJoin join in this)
            {
                copy.Add(join.Clone());
            }
            copy.LastUpdated = LastUpdated;
            return copy;
        }

        /// <summary>Points the tables of the joins at their databases in the session's Databases collection (by database ID).</summary>
        public void UpdateFromSessionObjects(SessionObjects sessionObjects)
        {
            if (sessionObjects.GetSerializationCollection(typeof(Databases)) is not Databases databases)
            {
                return;
            }
            foreach (ITableJoin join in this)
            {
                foreach (DatabaseTable? table in new[] { join.Table1, join.Table2 })
                {
                    Database? database = table == null ? null : databases.FirstOrDefault(d => d.ID == table.DatabaseID);
                    if (database != null)
                    {
                        table!.SourceDatabase = database;
                    }
                }
            }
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
