using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.DatabaseObjects.TableJoin
{
    /// <summary>
    /// A join of two tables through other tables: a chain of simple joins, each step sharing a
    /// table with the next. Table1 and Table2 are the two ends of the chain. The steps may be
    /// stored from either end; <see cref="GetJoinsInOrder"/> walks them outward from one end.
    /// </summary>
    [Serializable]
    public class TableJoinMultiple : SerializationCollectionItem, ITableJoin
    {
        private DatabaseTable _table1 = new DatabaseTable();
        private DatabaseTable _table2 = new DatabaseTable();
        private JoinCardinality _cardinality = JoinCardinality.NotKnown;
        private OrderedCollection<TableJoinSimple> _tableJoinList = new OrderedCollection<TableJoinSimple>();

        public TableJoinMultiple()
        {
        }

        public TableJoinMultiple(DatabaseTable table1, DatabaseTable table2)
        {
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

        /// <summary>
        /// The cardinality from Table1 to Table2. When it was never set, it is worked out from the
        /// steps (see <see cref="GetRelativeCardinality"/>).
        /// </summary>
        [SerializorProperty("c")]
        public JoinCardinality Cardinality
        {
            get { return _cardinality != JoinCardinality.NotKnown ? _cardinality : GetRelativeCardinality(_table1); }
            set
            {
                if (_cardinality == value)
                {
                    return;
                }
                _cardinality = value;
                RaisePropertyChanged("Cardinality");
            }
        }

        /// <summary>The simple joins of the chain, in the order they were added.</summary>
        [SerializorProperty("tjl")]
        public OrderedCollection<TableJoinSimple> TableJoinList
        {
            get { return _tableJoinList; }
            set { _tableJoinList = value ?? new OrderedCollection<TableJoinSimple>(); }
        }

        /// <summary>True when one of the steps runs from an auxiliary database to the primary one.</summary>
        public bool IsAuxiliaryToPrimaryJoin => _tableJoinList.Any(j => j != null && j.IsAuxiliaryToPrimaryJoin);

        public Database SourceDatabase => _table1.SourceDatabase!;

        /// <summary>
        /// True when the steps form one unbroken chain from Table1 to Table2 that uses every step.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (_tableJoinList.Count == 0 || _table1 == null || _table2 == null)
                {
                    return false;
                }
                List<TableJoinSimple> inOrder = GetJoinsInOrder(_table1);
                if (inOrder.Count != _tableJoinList.Count)
                {
                    return false;
                }
                TableJoinSimple last = inOrder.Last();
                return Same(last.Table1, _table2) || Same(last.Table2, _table2);
            }
        }

        /// <summary>Appends a step to the chain.</summary>
        public void AddTableJoin(TableJoinSimple join)
        {
            _tableJoinList.Add(join);
            RaisePropertyChanged("TableJoinList");
        }

        /// <summary>
        /// The steps walked outward from <paramref name="startTable"/>: the first step touches that
        /// table, each next step touches the far table of the one before. A new list each call;
        /// empty when no step touches the start table. Tables are matched by name, ignoring case.
        /// </summary>
        public List<TableJoinSimple> GetJoinsInOrder(DatabaseTable startTable)
        {
            List<TableJoinSimple> ordered = new List<TableJoinSimple>();
            List<TableJoinSimple> remaining = _tableJoinList.Where(j => j != null).ToList();
            DatabaseTable current = startTable;
            while (current != null)
            {
                TableJoinSimple next = remaining.FirstOrDefault(j => Same(j.Table1, current) || Same(j.Table2, current));
                if (next == null)
                {
                    break;
                }
                ordered.Add(next);
                remaining.Remove(next);
                current = Same(next.Table1, current) ? next.Table2 : next.Table1;
            }
            return ordered;
        }

        /// <summary>True when the chain passes through <paramref name="table"/> on its way between its two ends.</summary>
        public bool GoesViaTable(DatabaseTable table)
        {
            if (table == null || Same(_table1, table) || Same(_table2, table))
            {
                return false;
            }
            return _tableJoinList.Any(j => j != null && (Same(j.Table1, table) || Same(j.Table2, table)));
        }

        /// <summary>
        /// The cardinality seen from <paramref name="table"/>: the set value (reversed from Table2),
        /// else the steps combined in order from that end. All one-to-one gives one-to-one; one-to-one
        /// with one-to-many steps gives one-to-many (and likewise many-to-one); a mix of both
        /// directions, or a many-to-many step, gives many-to-many; an unknown step gives not known.
        /// </summary>
        public JoinCardinality GetRelativeCardinality(DatabaseTable table)
        {
            bool fromTable2 = table != null && Same(table, _table2) && !Same(table, _table1);
            if (_cardinality != JoinCardinality.NotKnown)
            {
                return fromTable2 ? Reverse(_cardinality) : _cardinality;
            }

            DatabaseTable start = fromTable2 ? _table2 : _table1;
            List<TableJoinSimple> steps = GetJoinsInOrder(start);
            if (steps.Count == 0)
            {
                return JoinCardinality.NotKnown;
            }
            bool toMany = false;
            bool toOne = false;
            DatabaseTable current = start;
            foreach (TableJoinSimple step in steps)
            {
                switch (step.GetRelativeCardinality(current))
                {
                    case JoinCardinality.NotKnown:
                        return JoinCardinality.NotKnown;
                    case JoinCardinality.ManyToMany:
                        return JoinCardinality.ManyToMany;
                    case JoinCardinality.OneToMany:
                        toMany = true;
                        break;
                    case JoinCardinality.ManyToOne:
                        toOne = true;
                        break;
                }
                current = Same(step.Table1, current) ? step.Table2 : step.Table1;
            }
            if (toMany && toOne)
            {
                return JoinCardinality.ManyToMany;
            }
            return toMany ? JoinCardinality.OneToMany : toOne ? JoinCardinality.ManyToOne : JoinCardinality.OneToOne;
        }

        public ITableJoin Copy()
        {
            TableJoinMultiple copy = (TableJoinMultiple)Clone();
            copy.ID = Guid.NewGuid();
            return copy;
        }

        public ITableJoin Clone()
        {
            TableJoinMultiple clone = new TableJoinMultiple(_table1, _table2)
            {
                ID = ID,
                Name = Name,
                _cardinality = _cardinality,
            };
            foreach (TableJoinSimple step in _tableJoinList)
            {
                clone._tableJoinList.Add((TableJoinSimple)step.Clone());
            }
            return clone;
        }

        /// <summary>A copy with <paramref name="CurrentTable"/> replaced by <paramref name="TableToSwap"/> at the ends and in every step.</summary>
        public ITableJoin SwapTables(DatabaseTable CurrentTable, DatabaseTable TableToSwap)
        {
            TableJoinMultiple copy = new TableJoinMultiple(Same(_table1, CurrentTable) ? TableToSwap : _table1,
                Same(_table2, CurrentTable) ? TableToSwap : _table2)
            {
                ID = ID,
                Name = Name,
                _cardinality = _cardinality,
            };
            foreach (TableJoinSimple step in _tableJoinList)
            {
                copy._tableJoinList.Add((TableJoinSimple)step.SwapTables(CurrentTable, TableToSwap));
            }
            return copy;
        }

        public void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            foreach (TableJoinSimple step in _tableJoinList)
            {
                step.ValidateDatabaseObjects(currentTables, missingObjects, parentSource);
            }
        }

        public List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            return new List<string>();
        }

        public override Type GetParentCollectionType()
        {
            return typeof(TableJoinList);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return _tableJoinList.Any(j => ReferenceEquals(j, depObj));
        }

        private static JoinCardinality Reverse(JoinCardinality cardinality)
        {
            switch (cardinality)
            {
                case JoinCardinality.OneToMany:
                    return JoinCardinality.ManyToOne;
                case JoinCardinality.ManyToOne:
                    return JoinCardinality.OneToMany;
                default:
                    return cardinality;
            }
        }

        private static bool Same(DatabaseTable? a, DatabaseTable? b)
        {
            return a != null && b != null && string.Equals(a.TableName, b.TableName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
