/*
 * Models a join between two tables as pairs of equal columns plus constant conditions, serialized
 * under short keys and held in a TableJoinList. Clone builds a new join that shares the two table
 * objects but gets new key pair and constant objects. Copy does the same and also gives the result
 * a new ID. SwapTables works on a clone: it retargets each side whose table name matches and
 * remaps that side's key columns by column name. GetRelativeCardinality and SwapTables match
 * tables by name, ignoring case, and never by reference.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// A join of two tables on pairs of equal columns, plus optional constant conditions.
    /// </summary>
    [Serializable]
    public class TableJoinSimple : SerializationCollectionItem, ITableJoin
    {
        /// <summary>
        /// Both sides start as empty tables, so the methods below can read _table1 and _table2
        /// without null checks on a join built with the parameterless constructor.
        /// </summary>
        private DatabaseTable _table1 = new DatabaseTable();
        private DatabaseTable _table2 = new DatabaseTable();
        /// <summary>
        /// A new join has NotKnown cardinality until it is set; the two-table constructor leaves it
        /// that way too.
        /// </summary>
        private JoinCardinality _cardinality = JoinCardinality.NotKnown;

        public TableJoinSimple()
        {
        }

        public TableJoinSimple(DatabaseTable table1, DatabaseTable table2)
        {
            // The constructor assigns the fields directly, so no change notifications are raised
            // while the join is built.
            _table1 = table1;
            _table2 = table2;
        }

        [SerializorProperty("t1")]
        public DatabaseTable Table1
        {
            get { return _table1; }
            set
            {
                _table1 = value;
                RaisePropertyChanged("Table1");
            }
        }

        [SerializorProperty("t2")]
        public DatabaseTable Table2
        {
            get { return _table2; }
            set
            {
                _table2 = value;
                RaisePropertyChanged("Table2");
            }
        }

        [SerializorProperty("c")]
        public JoinCardinality Cardinality
        {
            get { return _cardinality; }
            set
            {
                // Setting the same cardinality again raises nothing. The Table1 and Table2 setters
                // have no such guard and always raise.
                if (_cardinality == value)
                {
                    return;
                }
                _cardinality = value;
                RaisePropertyChanged("Cardinality");
            }
        }

        [SerializorProperty("kp")]
        public List<JoinKeyPair> JoinKeyPairs { get; set; } = new List<JoinKeyPair>();

        [SerializorProperty("kc")]
        public List<JoinKeyConstant> Constants { get; set; } = new List<JoinKeyConstant>();

        /// <summary>The list that holds this join, when it is in one.</summary>
        public TableJoinList? TableJoinList { get; set; }

        public bool IsAuxiliaryToPrimaryJoin => false;

        /// <summary>
        /// Taken from Table1 only; the database of Table2 is never consulted.
        /// </summary>
        public Database SourceDatabase => _table1.SourceDatabase!;

        public JoinKeyPair AddJoinKeyPair(DatabaseColumn column1, DatabaseColumn column2)
        {
            JoinKeyPair pair = new JoinKeyPair(column1, column2);
            JoinKeyPairs.Add(pair);
            // Only pairs added through this method raise a JoinKeyPairs notification; adding to
            // the list directly raises none.
            RaisePropertyChanged("JoinKeyPairs");
            return pair;
        }

        /// <summary>
        /// The cardinality seen from <paramref name="table"/>: as stored when it is Table1, reversed
        /// (one-to-many becomes many-to-one) when it is Table2.
        /// </summary>
        public JoinCardinality GetRelativeCardinality(DatabaseTable table)
        {
            // The result is reversed only when the table matches Table2 and not Table1. For
            // example, with Table1 "Orders", Table2 "Customers" and OneToMany stored, asking for
            // "customers" gives ManyToOne. A null table, an unmatched table, or a self-join where
            // both names are equal gets the stored value.
            if (table != null && string.Equals(table.TableName, _table2.TableName, StringComparison.OrdinalIgnoreCase) &&
                !string.Equals(table.TableName, _table1.TableName, StringComparison.OrdinalIgnoreCase))
            {
                switch (_cardinality)
                {
                    case JoinCardinality.OneToMany:
                        return JoinCardinality.ManyToOne;
                    case JoinCardinality.ManyToOne:
                        return JoinCardinality.OneToMany;
                }
            }
            // Every other cardinality, NotKnown included, is the same from both sides.
            return _cardinality;
        }

        public ITableJoin Copy()
        {
            TableJoinSimple copy = (TableJoinSimple)Clone();
            // Clone keeps the same ID, so only Copy yields an item with an identity of its own.
            copy.ID = Guid.NewGuid();
            return copy;
        }

        public ITableJoin Clone()
        {
            // The clone points at the same holding list as this join but is not added to it.
            TableJoinSimple clone = new TableJoinSimple(_table1, _table2)
            {
                ID = ID,
                Name = Name,
                Cardinality = _cardinality,
                TableJoinList = TableJoinList,
            };
            // Each pair is a new object, so SwapTables can reassign JoinKey1 and JoinKey2 on the
            // clone without changing this join. The column objects themselves are shared.
            clone.JoinKeyPairs.AddRange(JoinKeyPairs.Select(p => new JoinKeyPair(p.JoinKey1!, p.JoinKey2!)));
            clone.Constants.AddRange(Constants.Select(c => new JoinKeyConstant { Column = c.Column, Constant = c.Constant }));
            return clone;
        }

        /// <summary>A copy with <paramref name="CurrentTable"/> replaced by <paramref name="TableToSwap"/> on its side(s), key columns included.</summary>
        public ITableJoin SwapTables(DatabaseTable CurrentTable, DatabaseTable TableToSwap)
        {
            TableJoinSimple copy = (TableJoinSimple)Clone();
            // In a self-join both flags are true, so both sides and both keys of every pair are
            // replaced.
            bool swap1 = string.Equals(_table1.TableName, CurrentTable.TableName, StringComparison.OrdinalIgnoreCase);
            bool swap2 = string.Equals(_table2.TableName, CurrentTable.TableName, StringComparison.OrdinalIgnoreCase);
            if (swap1)
            {
                // Assigned through the field, so the copy raises no Table1 or Table2 notification.
                copy._table1 = TableToSwap;
            }
            if (swap2)
            {
                copy._table2 = TableToSwap;
            }
            foreach (JoinKeyPair pair in copy.JoinKeyPairs)
            {
                if (swap1 && pair.JoinKey1 != null)
                {
                    // The new column is looked up by the old column's name; if the new table has
                    // no such column, the old column stays. For example, swapping Orders for an
                    // archive table maps a key on CustomerID to the archive table's CustomerID.
                    pair.JoinKey1 = TableToSwap.GetColumn(pair.JoinKey1.ColumnName) ?? pair.JoinKey1;
                }
                if (swap2 && pair.JoinKey2 != null)
                {
                    pair.JoinKey2 = TableToSwap.GetColumn(pair.JoinKey2.ColumnName) ?? pair.JoinKey2;
                }
            }
            return copy;
        }

        public void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            // Each side is checked on its own, so a self-join on a missing table adds two entries.
            // SourceName is null when no parent source is given.
            foreach (DatabaseTable table in new[] { _table1, _table2 })
            {
                if (currentTables.ItemByTableName(table.TableName) == null)
                {
                    missingObjects.Add(new MissingDatabaseObject { TableName = table.TableName, SourceName = parentSource?.Name });
                }
            }
        }

        public List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            // Always returns an empty list.
            return new List<string>();
        }

        public override Type GetParentCollectionType()
        {
            return typeof(TableJoinList);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            // Always false, whatever object is passed in.
            return false;
        }
    }
}
