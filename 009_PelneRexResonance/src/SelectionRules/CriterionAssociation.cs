using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// One place in a criteria list: the criterion itself, how it joins its earlier siblings
    /// (AND/OR) and whether matching rows are included or excluded.
    /// </summary>
    [Serializable]
    public class CriterionAssociation : SerializationCollectionItem
    {
        private ICriterion? _criterion;
        private AndOr _andOr = AndOr.And;
        private InclusionRule _inclusionRule = InclusionRule.Include;

        public CriterionAssociation()
        {
        }

        public CriterionAssociation(ICriterion criterion)
        {
            _criterion = criterion;
        }

        public CriterionAssociation(ICriterion criterion, AndOr andOr, InclusionRule inclusionRule)
        {
            _criterion = criterion;
            _andOr = andOr;
            _inclusionRule = inclusionRule;
        }

        [SerializorProperty("c")]
        public ICriterion Criterion
        {
            get { return _criterion!; }
            set
            {
                _criterion = value;
                RaisePropertyChanged("Criterion");
            }
        }

        [SerializorProperty("ao")]
        public AndOr AndOr
        {
            get { return _andOr; }
            set
            {
                if (_andOr == value)
                {
                    return;
                }
                _andOr = value;
                RaisePropertyChanged("AndOr");
            }
        }

        [SerializorProperty("ir")]
        public InclusionRule InclusionRule
        {
            get { return _inclusionRule; }
            set
            {
                if (_inclusionRule == value)
                {
                    return;
                }
                _inclusionRule = value;
                RaisePropertyChanged("InclusionRule");
            }
        }

        /// <summary>A key column that makes the generator treat this criterion as a keyed sub query.</summary>
        [SerializorProperty("sqk")]
        public DatabaseColumn? TreatAsSubQueryKey { get; set; }

        /// <summary>The join to use from the parent criteria's table in place of the catalogued one.</summary>
        [SerializorProperty("tjo")]
        public ITableJoin? TableJoinOverride { get; set; }

        /// <summary>When set, an exclusion is not written as NOT EXISTS by the generator.</summary>
        public bool IgnoreExclude { get; set; }

        /// <summary>The active join the generator made for this criterion while building a query.</summary>
        public Guid? TempJoinID { get; set; }

        /// <summary>The criteria list that holds this association.</summary>
        public ICriteria? Parent { get; set; }

        /// <summary>
        /// The and-group of this association inside its list: associations joined by And share a
        /// group, and each Or after the first association starts the next one. Groups are numbered
        /// on from the list's own GroupID; an association outside a list is in group 0.
        /// </summary>
        public int GroupID
        {
            get
            {
                if (Parent is not CriteriaList list)
                {
                    return 0;
                }
                int group = list.GroupID;
                bool first = true;
                foreach (CriterionAssociation association in list)
                {
                    if (!first && association.AndOr == AndOr.Or)
                    {
                        group++;
                    }
                    first = false;
                    if (ReferenceEquals(association, this))
                    {
                        break;
                    }
                }
                return group;
            }
        }

        public CriterionType CriterionType
        {
            get
            {
                return _criterion switch
                {
                    SelectionRule => CriterionType.SelectionRule,
                    ICriteria => CriterionType.CriteriaList,
                    _ => CriterionType.Criterion,
                };
            }
        }

        /// <summary>Whether the designer shows the AND / OR of this association: not for the first of its list.</summary>
        public bool ShowAndOR => Parent != null && !ReferenceEquals(System.Linq.Enumerable.FirstOrDefault(Parent), this);

        /// <summary>Whether the association cannot be edited: loaded read-only, or in a read-only list.</summary>
        public bool IsReadOnly => PersistanceState == ePersistanceState.Readonly || (Parent as CriteriaList)?.IsReadOnly == true;

        public bool IsAttributeFilterList => _criterion is ICriteria criteria && criteria.IsAttributeFilterList;

        /// <summary>
        /// True when the criterion is a criteria list on the same table as the list that holds
        /// it and keyed by TreatAsSubQueryKey (a suppression or exclusion on a key other than the
        /// table's primary key), so it is written as a sub query of that table rather than merged
        /// into the list. A plain nested rule on the same table is not.
        /// </summary>
        public bool IsSameTableSubQuery()
        {
            if (TreatAsSubQueryKey == null || _criterion is not ICriteria || Parent == null || _criterion.DatabaseTable == null || Parent.DatabaseTable == null)
            {
                return false;
            }
            return string.Equals(_criterion.DatabaseTable.TableName, Parent.DatabaseTable.TableName, StringComparison.OrdinalIgnoreCase) &&
                   _criterion.DatabaseID == Parent.DatabaseID;
        }

        /// <summary>
        /// The join from the parent criteria's table to this criterion's table: the override when
        /// set; for a same-table sub query, the table joined to itself on TreatAsSubQueryKey; else
        /// the catalogued join; null when both are on one table or none is known.
        /// </summary>
        public ITableJoin? GetJoin(TableJoinList joinList)
        {
            if (TableJoinOverride != null)
            {
                return TableJoinOverride;
            }
            if (IsSameTableSubQuery())
            {
                var join = new TableJoinSimple(Parent!.DatabaseTable, _criterion!.DatabaseTable);
                join.AddJoinKeyPair(Parent.DatabaseTable.GetColumn(TreatAsSubQueryKey!.ColumnName) ?? TreatAsSubQueryKey, _criterion.DatabaseTable.GetColumn(TreatAsSubQueryKey.ColumnName) ?? TreatAsSubQueryKey);
                return join;
            }
            if (_criterion?.DatabaseTable == null || Parent?.DatabaseTable == null)
            {
                return null;
            }
            return joinList.GetJoin(_criterion.DatabaseID, Parent.DatabaseTable.TableName, _criterion.DatabaseTable.TableName);
        }

        public CriterionAssociation Copy()
        {
            return new CriterionAssociation(_criterion!.Copy(), _andOr, _inclusionRule)
            {
                TreatAsSubQueryKey = TreatAsSubQueryKey,
                TableJoinOverride = TableJoinOverride,
                IgnoreExclude = IgnoreExclude,
                Order = Order,
            };
        }

        public override Type GetParentCollectionType() => typeof(CriteriaList);

        public override bool HasDependentObject(ISerializationCollectionItem depObj) => ReferenceEquals(_criterion, depObj);
    }
}
