/*
 * Gives every single criterion its shared behaviour, driven entirely by the attribute list a
 * subclass exposes through CriterionAttributes. Table lookups, join detection, parameter
 * collection, embedded rules, aggregate discovery and validation all iterate that list and skip
 * nulls. Aggregate filter overrides work in two steps: SetAggregateFilterOverride queues a filter
 * only if it matches one of this criterion's aggregates, then ApplyAggregageFilterOverrides
 * returns a copy whose matching aggregates are replaced through MapAttributes. Copy gives the
 * clone its own override collections and no event subscribers, then calls CopyMembers so a
 * subclass can finish the copy.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.SelectionRules.Criterion
{
    /// <summary>
    /// What every single criterion shares: the attributes it tests (the first is the principal
    /// one, whose table is the criterion's table), copies, aggregate filter overrides and the
    /// database object checks. The query generator writes the SQL from the concrete type.
    /// </summary>
    [Serializable]
    public abstract class CriterionBase : SerializorBase, ICriterion
    {
        /// <summary>
        /// Overrides already attached to the criterion. The property setter swaps null for an empty
        /// collection, so this field is never null.
        /// </summary>
        private ObservableCollection<CriterionAssociation> _aggregateFilterOverrides = new ObservableCollection<CriterionAssociation>();
        /// <summary>
        /// Filters queued by SetAggregateFilterOverride and consumed by
        /// ApplyAggregageFilterOverrides.
        /// </summary>
        private List<CriteriaListAggregateFilter> _pendingAggregateFilters = new List<CriteriaListAggregateFilter>();

        public event AddCriterionEventHandler? BeforeAdd;

        /// <summary>The attributes this criterion tests or compares with, principal one first.</summary>
        protected abstract IEnumerable<IAttribute?> CriterionAttributes { get; }

        /// <summary>Puts each attribute through <paramref name="map"/> (used when overrides are applied).</summary>
        protected abstract void MapAttributes(Func<IAttribute, IAttribute> map);

        public abstract IAttribute PrincipalAttribute { get; }

        /// <summary>
        /// Null when the principal attribute is null; the null-forgiving operator hides that from
        /// callers.
        /// </summary>
        public virtual DatabaseTable DatabaseTable => PrincipalAttribute?.DatabaseTable!;

        /// <summary>A second table the criterion refers to: that of a compared attribute on another table.</summary>
        public virtual DatabaseTable AdditionalTableReference
        {
            // Skips the principal attribute and returns the first remaining attribute that is not
            // a constant and whose table name differs from the principal table's, ignoring case.
            // For a > b with b on another table, the result is b's table. If the principal has no
            // table, any attribute with a table qualifies; if none is found, the result is null.
            get
            {
                DatabaseTable? own = DatabaseTable;
                foreach (IAttribute? attribute in CriterionAttributes.Skip(1))
                {
                    if (attribute is AttributeConstant || attribute?.DatabaseTable == null)
                    {
                        continue;
                    }
                    if (own == null || !string.Equals(own.TableName, attribute.DatabaseTable.TableName, StringComparison.OrdinalIgnoreCase))
                    {
                        return attribute.DatabaseTable;
                    }
                }
                return null!;
            }
        }

        /// <summary>
        /// Follows the same table, so it is null whenever DatabaseTable is.
        /// </summary>
        public Guid? DatabaseID => DatabaseTable?.DatabaseID;

        public bool SerializeID { get; set; } = true;

        /// <summary>
        /// True when a second table is referenced, or when any attribute embeds an aggregate
        /// relative to this criterion's table.
        /// </summary>
        public virtual bool ContainsJoins => AdditionalTableReference != null || GetAggregateAttributes().Count > 0;

        public virtual bool IsConfigurable => true;

        public virtual string ToolTip => Name;

        public ParameterList<IParameter> RuleMetaItems
        {
            get
            {
                var list = new ParameterList<IParameter>();
                // Keeps only the attributes that are also parameters, in CriterionAttributes
                // order; nulls fail the type test and drop out.
                foreach (IAttribute? attribute in CriterionAttributes)
                {
                    if (attribute is IParameter parameter)
                    {
                        list.Add(parameter);
                    }
                }
                return list;
            }
        }

        public List<SelectionRule> AttributeEmbeddedRules =>
            CriterionAttributes.Where(a => a != null).SelectMany(a => a!.EmbeddedRules).ToList();

        /// <summary>
        /// Asks each non-null attribute for the aggregates embedded in it relative to this
        /// criterion's table, and flattens them into a new list on every call.
        /// </summary>
        public List<AttributeAggregate> GetAggregateAttributes() =>
            CriterionAttributes.Where(a => a != null).SelectMany(a => a!.GetEmbeddedAggregateAttributes(DatabaseTable)).ToList();

        #region Aggregate filter overrides

        public ObservableCollection<CriterionAssociation> AggregateFilterOverrides
        {
            get { return _aggregateFilterOverrides; }
            set { _aggregateFilterOverrides = value ?? new ObservableCollection<CriterionAssociation>(); }
        }

        /// <summary>
        /// Counts both the attached overrides and those still queued.
        /// </summary>
        public bool HasAggregateFilterOverrides => _aggregateFilterOverrides.Count > 0 || _pendingAggregateFilters.Count > 0;

        public bool IsAggregateFilterOverridesApplicationPending() => _pendingAggregateFilters.Count > 0;

        /// <summary>Keeps the filter when it replaces the filter of one of this criterion's aggregates.</summary>
        public void SetAggregateFilterOverride(CriteriaListAggregateFilter filter)
        {
            // A filter for an aggregate this criterion doesn't hold is dropped without notice, so
            // only matching filters ever reach ApplyAggregageFilterOverrides.
            if (GetAggregateAttributes().Any(a => IsSameAggregate(a, filter.Aggregate)))
            {
                _pendingAggregateFilters.Add(filter);
            }
        }

        /// <summary>A copy whose aggregates carry the override filters; this criterion is left as it is.</summary>
        public ICriterion ApplyAggregageFilterOverrides()
        {
            // The copy keeps the original IDs and receives its own copy of the pending list;
            // MapAttributes then edits the copy attribute by attribute.
            var copy = (CriterionBase)Copy(true);
            foreach (CriteriaListAggregateFilter filter in _pendingAggregateFilters)
            {
                // Each pending filter makes one full pass. A matching aggregate is copied and
                // given the filter, and any other attribute is returned unchanged, so two filters
                // for different aggregates both end up applied.
                copy.MapAttributes(attribute =>
                {
                    if (attribute is AttributeAggregate aggregate && IsSameAggregate(aggregate, filter.Aggregate))
                    {
                        var replaced = (AttributeAggregate)aggregate.Copy();
                        replaced.Filter = filter.Filter;
                        return replaced;
                    }
                    return attribute;
                });
            }
            // Clears the queue on this instance once the copy is built, so
            // IsAggregateFilterOverridesApplicationPending returns false afterwards.
            _pendingAggregateFilters.Clear();
            return copy;
        }

        /// <summary>
        /// Aggregates match by reference or by equal ID, so a copied aggregate still matches its
        /// source.
        /// </summary>
        private static bool IsSameAggregate(AttributeAggregate a, AttributeAggregate b) => ReferenceEquals(a, b) || a.ID == b.ID;

        #endregion

        public virtual ICriterion Copy() => Copy(false);

        public virtual ICriterion Copy(bool maintainIDs)
        {
            // MemberwiseClone shares every reference field, so the following lines give the copy
            // no event subscribers, its own override collection with each association copied, and
            // its own pending list.
            var copy = (CriterionBase)MemberwiseClone();
            copy.BeforeAdd = null;
            copy._aggregateFilterOverrides = new ObservableCollection<CriterionAssociation>(_aggregateFilterOverrides.Select(a => a.Copy()));
            copy._pendingAggregateFilters = new List<CriteriaListAggregateFilter>(_pendingAggregateFilters);
            // Without maintainIDs the copy gets a new ID, which keeps it distinct from its source
            // for anything keyed by ID.
            if (!maintainIDs)
            {
                copy.ID = Guid.NewGuid();
            }
            copy.CopyMembers();
            return copy;
        }

        /// <summary>Gives a fresh copy its own lists (called on the copy by <see cref="Copy(bool)"/>).</summary>
        protected virtual void CopyMembers()
        {
        }

        public void PropogateBeforeAdd(object source, AddCriterionEventArgs args)
        {
            BeforeAdd?.Invoke(source, args);
        }

        /// <summary>
        /// Walks the criteria tree depth first. It matches this instance by reference and recurses
        /// into any association whose criterion is itself a criteria list.
        /// </summary>
        public bool IsDecendantOf(ICriteria criteria)
        {
            foreach (CriterionAssociation association in criteria)
            {
                if (ReferenceEquals(association.Criterion, this) ||
                    (association.Criterion is ICriteria child && IsDecendantOf(child)))
                {
                    return true;
                }
            }
            return false;
        }

        public void BuildTableCollection(DatabaseTableCollection tables)
        {
            foreach (IAttribute? attribute in CriterionAttributes)
            {
                DatabaseTable? table = attribute?.DatabaseTable;
                // Adds each distinct table reached by a non-constant attribute; a table already in
                // the collection is not added again.
                if (table != null && !(attribute is AttributeConstant) && !tables.Contains(table))
                {
                    tables.Add(table);
                }
            }
        }

        public virtual void ResetRuntimeSettings()
        {
        }

        public void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            foreach (IAttribute? attribute in CriterionAttributes)
            {
                // Each attribute reports against parentSource, or against this criterion when
                // parentSource is null.
                attribute?.ValidateDatabaseObjects(currentTables, missingObjects, parentSource ?? this);
            }
        }

        public List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects) =>
            CriterionAttributes.Where(a => a != null).SelectMany(a => a!.RuntimeSessionIssues_Internal(sessionObjects)).ToList();

        /// <summary>
        /// Joins the validation issues with new lines; the result is empty when there are no
        /// issues.
        /// </summary>
        public string Error => string.Join(Environment.NewLine, ValidationIssues);

        /// <summary>
        /// No per-column errors are reported; every issue goes through Error.
        /// </summary>
        string IDataErrorInfo.this[string columnName] => string.Empty;
    }
}
