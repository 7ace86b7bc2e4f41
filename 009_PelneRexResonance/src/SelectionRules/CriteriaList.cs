/*
 * Holds an ordered tree of criteria for one table. Each entry is a CriterionAssociation wrapping a
 * criterion, and nested lists are themselves entries. Almost every member walks the entries and
 * either recurses into nested ICriteria or calls the matching member on each criterion: warnings,
 * group numbering, table gathering, validation, meta items and runtime resets all work this way.
 * Additions pass through the cancellable BeforeAdd event and are given a parent and an Order.
 * Change events from the inner collection are re-raised with this list as sender. Aggregate filter
 * overrides are pushed down with SetAggregateFilterOverride and stay pending until
 * ApplyAggregageFilterOverrides builds an overridden copy.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.SelectionRules
{
    /// <summary>
    /// An ordered list of criteria on one table. Each criterion sits in a
    /// <see cref="CriterionAssociation"/> that says how it joins its earlier siblings (AND/OR) and
    /// whether it includes or excludes. Lists nest: a criteria list is itself a criterion.
    /// </summary>
    [Serializable]
    public class CriteriaList : SerializorBase, ICriteria
    {
        /// <summary>
        /// Logical position comes from each association's Order property, not its storage position,
        /// so anything order-sensitive has to sort by Order as the enumerator does.
        /// </summary>
        private OrderedCollection<CriterionAssociation> _items = new OrderedCollection<CriterionAssociation>();
        private DatabaseTable? _databaseTable;
        /// <summary>
        /// Selection rules registered by children, held without duplicates; GetUnsavedRules reads
        /// them.
        /// </summary>
        private readonly List<SelectionRule> _childRules = new List<SelectionRule>();
        private readonly List<WarningMessage> _localWarnings = new List<WarningMessage>();
        /// <summary>
        /// This list's own meta items; the RuleMetaItems getter merges them with every child's
        /// items.
        /// </summary>
        private ParameterList<IParameter> _ruleMetaItems = new ParameterList<IParameter>();
        private bool _serializeID = true;

        public CriteriaList()
        {
            // Forwards the inner collection's change notifications with this list as sender, so
            // listeners can subscribe to the list and ignore the collection.
            _items.CollectionChanged += (s, e) => CollectionChanged?.Invoke(this, e);
        }

        public CriteriaList(string name, DatabaseTable table)
            : this()
        {
            // The fields are set directly, so constructing a list raises no DatabaseTableChanged
            // event.
            Name = name;
            _databaseTable = table;
        }

        /// <summary>A criteria list over the default table of the resolution level.</summary>
        public CriteriaList(string name, ResolutionLevel resolutionLevel)
            : this(name, resolutionLevel?.DefaultTable!)
        {
        }

        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        public event EventHandler? OnDynamicRuleEdited;

        public event EventHandler? OnDatabaseTableChanged;

        public event EventHandler? OnWarningsChanged;

        /// <summary>
        /// Handlers can set Cancel on the event arguments to stop an Add; the arguments do not
        /// carry the association being added.
        /// </summary>
        public event AddCriterionEventHandler? BeforeAdd;

        #region The list

        [SerializorProperty("items")]
        public OrderedCollection<CriterionAssociation> Items
        {
            get { return _items; }
            set
            {
                // A null value becomes an empty collection, so Items never returns null.
                _items = value ?? new OrderedCollection<CriterionAssociation>();
                foreach (CriterionAssociation association in _items)
                {
                    // Replacing the collection, for example on load, points every incoming
                    // association back at this list.
                    association.Parent = this;
                }
                _items.CollectionChanged += (s, e) => CollectionChanged?.Invoke(this, e);
            }
        }

        [SerializorProperty("tbl")]
        public virtual DatabaseTable DatabaseTable
        {
            get { return _databaseTable!; }
            set
            {
                // Only a different instance counts as a change; assigning the same object raises
                // nothing, even though a different object for the same table name would.
                if (ReferenceEquals(_databaseTable, value))
                {
                    return;
                }
                _databaseTable = value;
                RaisePropertyChanged("DatabaseTable");
                OnDatabaseTableChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object? Tag { get; set; }

        public CriterionAssociation Item(Guid id)
        {
            // Returns null when no association has the ID, despite the non-null return type, so
            // callers must check, as RemoveAssociation does.
            return _items.FirstOrDefault(a => a.ID == id)!;
        }

        public void Clear()
        {
            _items.Clear();
        }

        public void Add(CriterionAssociation critAssociation)
        {
            var args = new AddCriterionEventArgs();
            PropogateBeforeAdd(this, args);
            if (args.Cancel)
            {
                return;
            }
            critAssociation.Parent = this;
            // The new entry takes Order equal to the current count. With orders 0, 1 and 2 it gets
            // 3, which places it last as long as the orders run 0 to Count-1.
            critAssociation.Order = _items.Count;
            _items.Add(critAssociation);
            PropogateEditStatus("Items");
        }

        public CriterionAssociation Add(ICriterion criterion)
        {
            var association = new CriterionAssociation(criterion);
            Add(association);
            return association;
        }

        public CriterionAssociation AddCriterion(ICriterion criterion) => Add(criterion);

        /// <summary>
        /// Adds a criterion And-ed into the and-group of the association <paramref name="andGroupID"/> (placed after
        /// that group's last association, so an Or further on still starts its own group); an ID the list does not
        /// hold adds it at the end, And-ed to what is before it.
        /// </summary>
        public CriterionAssociation AddCriterion(ICriterion criterion, Guid andGroupID)
        {
            var association = new CriterionAssociation(criterion) { AndOr = AndOr.And };
            // The ID names any association in the target group; the group is then found through
            // that association's GroupID.
            CriterionAssociation? groupStart = _items.FirstOrDefault(a => a.ID == andGroupID);
            if (groupStart == null)
            {
                Add(association);
                return association;
            }
            int group = groupStart.GroupID;
            // Example: orders 0 to 3 with GroupIDs 1, 1, 2, 2, and the ID of order 0. The group is
            // 1, lastOrder is 1 and the list maximum is 3, so the new entry is inserted at order
            // 2.
            int lastOrder = _items.Where(a => a.GroupID == group).Max(a => a.Order);
            if (lastOrder == _items.Max(a => a.Order))
            {
                // When the group already ends the list, a plain append gives the same position.
                // Unlike the insert branch, this path goes through BeforeAdd and can be cancelled.
                Add(association);
            }
            else
            {
                InsertUsingOrder(lastOrder + 1, association);
            }
            return association;
        }

        public CriterionAssociation AddCriteria(ICriteria criteria)
        {
            return Add(criteria);
        }

        public void InsertUsingOrder(int orderIndex, CriterionAssociation association)
        {
            association.Parent = this;
            // Unlike Add, inserting does not raise BeforeAdd, so it cannot be cancelled, and Order
            // comes from the argument rather than the count.
            _items.InsertUsingOrder(orderIndex, association);
            PropogateEditStatus("Items");
        }

        public CriterionAssociation InsertUsingOrder(int orderIndex, ICriterion criterion)
        {
            var association = new CriterionAssociation(criterion);
            InsertUsingOrder(orderIndex, association);
            return association;
        }

        public void RemoveAssociation(Guid criterionAssociationID)
        {
            CriterionAssociation association = Item(criterionAssociationID);
            if (association != null)
            {
                _items.Remove(association);
                // Clears the back-reference once the entry is out; an unknown ID is ignored
                // silently.
                association.Parent = null;
                PropogateEditStatus("Items");
            }
        }

        public CriterionAssociation First()
        {
            // LINQ First throws InvalidOperationException on an empty list.
            return _items.OrderBy(a => a.Order).First();
        }

        public void PromoteCriterion(CriterionAssociation criterion) => _items.PromoteObject(criterion);

        public void DemoteCriterion(CriterionAssociation criterion) => _items.DemoteObject(criterion);

        public CriterionAssociation NextSibling(CriterionAssociation association) => _items.NextSibling(association);

        public CriterionAssociation PreviousSibling(CriterionAssociation association) => _items.PreviousSibling(association);

        /// <summary>Whether the list (or rule) was loaded read-only, so the designer does not edit it.</summary>
        public bool IsReadOnly => PersistanceState == ePersistanceState.Readonly;

        /// <summary>
        /// Sorts by Order on every enumeration. The internal loops that iterate _items directly see
        /// storage order instead.
        /// </summary>
        public IEnumerator<CriterionAssociation> GetEnumerator() => _items.OrderBy(a => a.Order).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

        #region Child rules, copies and structure

        public List<SelectionRule> GetUnsavedRules()
        {
            // Starts with this list's registered rules that are not Unchanged, then adds unsaved
            // rules from nested lists, skipping any already collected.
            var rules = new List<SelectionRule>(_childRules.Where(r => r.PersistanceState != ePersistanceState.Unchanged));
            foreach (CriterionAssociation association in _items)
            {
                if (association.Criterion is ICriteria criteria)
                {
                    rules.AddRange(criteria.GetUnsavedRules().Where(r => !rules.Contains(r)));
                }
            }
            return rules;
        }

        public bool HasLinkedRulesPendingSave => GetUnsavedRules().Count > 0;

        public void RegisterChildAsSelectionRule(SelectionRule childRule)
        {
            if (!_childRules.Contains(childRule))
            {
                _childRules.Add(childRule);
            }
        }

        /// <summary>Numbers this list and the lists below it: a child list's group id is its parent's plus its order + 1.</summary>
        public int GroupID { get; private set; }

        /// <summary>
        /// Only nested lists advance the counter; leaf criteria do not. Example: parent 5 with
        /// entries leaf, list, leaf, list numbers this list 5 and the two nested lists 6 and 7, in
        /// Order sequence.
        /// </summary>
        public void SetGroupIDs(int parentGroupID)
        {
            GroupID = parentGroupID;
            int next = parentGroupID;
            foreach (CriterionAssociation association in this)
            {
                if (association.Criterion is ICriteria criteria)
                {
                    next++;
                    criteria.SetGroupIDs(next);
                }
            }
        }

        public void PrepareForQuery()
        {
            foreach (CriterionAssociation association in _items)
            {
                association.Parent = this;
                // Restores parent links and clears join IDs left over from an earlier query, at
                // every depth, before a new query is built.
                association.TempJoinID = null;
                if (association.Criterion is ICriteria criteria)
                {
                    criteria.PrepareForQuery();
                }
            }
        }

        public CriteriaList CopyAsCriteriaList()
        {
            // Copying through Add renumbers Order 0, 1, 2 in sorted order. Tag is shared by
            // reference, while child rules, warnings, meta items and the SerializeID flag start
            // fresh.
            var copy = new CriteriaList(Name, _databaseTable!) { Tag = Tag };
            foreach (CriterionAssociation association in this)
            {
                copy.Add(association.Copy());
            }
            return copy;
        }

        public virtual ICriterion Copy() => Copy(false);

        public virtual ICriterion Copy(bool maintainIDs)
        {
            CriteriaList copy = CopyAsCriteriaList();
            if (maintainIDs)
            {
                // Only the list's own ID is kept; the association IDs are whatever
                // association.Copy produces.
                copy.ID = ID;
            }
            return copy;
        }

        public void SetSerializeID(bool serializeID)
        {
            _serializeID = serializeID;
            foreach (CriterionAssociation association in _items)
            {
                // Each direct child is set through its SerializeID property; on a CriteriaList
                // that setter only stores the flag, so grandchildren under such a list are left
                // unchanged.
                association.Criterion.SerializeID = serializeID;
            }
        }

        public bool SerializeID
        {
            get { return _serializeID; }
            set { _serializeID = value; }
        }

        /// <summary>
        /// True for any Exclude, any Or on an entry other than Order 0 (the first entry's AndOr has
        /// nothing before it to join), or any such case in a nested list.
        /// </summary>
        public bool ContainsAnySubNotsOrs =>
            _items.Any(a => a.InclusionRule == InclusionRule.Exclude || (a.AndOr == AndOr.Or && a.Order > 0) ||
                            (a.Criterion is ICriteria c && c.ContainsAnySubNotsOrs));

        /// <summary>
        /// Returns currentLevel when nothing is nested. Example: called with 0 on a list holding a
        /// list that holds a list, it returns 2.
        /// </summary>
        public int GetNumberOfLevels(int currentLevel)
        {
            int deepest = currentLevel;
            foreach (CriterionAssociation association in _items)
            {
                if (association.Criterion is ICriteria criteria)
                {
                    deepest = Math.Max(deepest, criteria.GetNumberOfLevels(currentLevel + 1));
                }
            }
            return deepest;
        }

        public virtual bool IsAttributeFilterList => false;

        /// <summary>A rule with no criteria selects everyone at its resolution.</summary>
        public bool IsEveryoneRule => _items.Count == 0;

        /// <summary>
        /// Searches the given tree for this exact instance, by reference and recursively, so an
        /// equal copy does not count.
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
            // Adds this list's table once, then lets every criterion add its own tables to the
            // same collection.
            if (_databaseTable != null && !tables.Contains(_databaseTable))
            {
                tables.Add(_databaseTable);
            }
            foreach (CriterionAssociation association in _items)
            {
                association.Criterion.BuildTableCollection(tables);
            }
        }

        /// <summary>
        /// True if any criterion joins itself, or sits on a table whose name differs,
        /// case-insensitively, from this list's; criteria without a table do not count.
        /// </summary>
        public bool ContainsJoins =>
            _items.Any(a => a.Criterion.ContainsJoins ||
                            (a.Criterion.DatabaseTable != null && _databaseTable != null &&
                             !string.Equals(a.Criterion.DatabaseTable.TableName, _databaseTable.TableName, StringComparison.OrdinalIgnoreCase)));

        /// <summary>
        /// The first non-null principal attribute in storage order, or null when no criterion has
        /// one.
        /// </summary>
        public IAttribute PrincipalAttribute => _items.Select(a => a.Criterion.PrincipalAttribute).FirstOrDefault(a => a != null)!;

        public DatabaseTable AdditionalTableReference => null!;

        public List<SelectionRule> AttributeEmbeddedRules => _items.SelectMany(a => a.Criterion.AttributeEmbeddedRules).ToList();

        public List<AttributeAggregate> GetAggregateAttributes() => _items.SelectMany(a => a.Criterion.GetAggregateAttributes()).ToList();

        public void ResetRuntimeSettings()
        {
            foreach (CriterionAssociation association in _items)
            {
                association.TempJoinID = null;
                association.Criterion.ResetRuntimeSettings();
            }
        }

        public virtual bool IsConfigurable => true;

        public virtual string ToolTip => Name;

        public void PropogateBeforeAdd(object source, AddCriterionEventArgs args)
        {
            BeforeAdd?.Invoke(source, args);
        }

        #endregion

        #region Aggregate filter overrides

        public ObservableCollection<CriterionAssociation> AggregateFilterOverrides { get; set; } = new ObservableCollection<CriterionAssociation>();

        public bool HasAggregateFilterOverrides => AggregateFilterOverrides.Count > 0;

        private readonly List<CriteriaListAggregateFilter> _pendingAggregateFilters = new List<CriteriaListAggregateFilter>();

        public bool IsAggregateFilterOverridesApplicationPending() => _pendingAggregateFilters.Count > 0;

        public void SetAggregateFilterOverride(CriteriaListAggregateFilter filter)
        {
            // Records the filter as pending and pushes it to each direct child; it only takes
            // effect through ApplyAggregageFilterOverrides.
            _pendingAggregateFilters.Add(filter);
            foreach (CriterionAssociation association in _items)
            {
                association.Criterion.SetAggregateFilterOverride(filter);
            }
        }

        public ICriterion ApplyAggregageFilterOverrides()
        {
            // Copy(true) keeps the list ID. Its entries are then cleared and rebuilt so that each
            // holds the criterion returned by its own override application, with Order renumbered
            // from 0.
            var copy = (CriteriaList)Copy(true);
            copy.Clear();
            foreach (CriterionAssociation association in this)
            {
                CriterionAssociation applied = association.Copy();
                applied.Criterion = association.Criterion.ApplyAggregageFilterOverrides();
                copy.Add(applied);
            }
            // Clears this list's pending state, not the copy's, which starts empty in any case.
            _pendingAggregateFilters.Clear();
            return copy;
        }

        #endregion

        #region Warnings

        public List<WarningMessage> LocalWarnings => _localWarnings;

        public bool AreWarningsSuppressed { get; set; }

        public bool HasWarnings => GetWarningMessages().Count > 0;

        public List<WarningMessage> GetWarningMessages()
        {
            var messages = new List<WarningMessage>();
            // Suppression hides only this list's own warnings; nested lists contribute according
            // to their own flags.
            if (!AreWarningsSuppressed)
            {
                messages.AddRange(_localWarnings);
            }
            foreach (CriterionAssociation association in _items)
            {
                if (association.Criterion is ICriteria criteria)
                {
                    messages.AddRange(criteria.GetWarningMessages());
                }
            }
            return messages;
        }

        public void SuppressAllWarnings()
        {
            AreWarningsSuppressed = true;
            // Suppression is pushed to every nested list first, then one change event is raised
            // for this list.
            foreach (ICriteria criteria in _items.Select(a => a.Criterion).OfType<ICriteria>())
            {
                criteria.SuppressAllWarnings();
            }
            RaiseOnWarningsChanged();
        }

        public void UnsuppressAllWarnings()
        {
            AreWarningsSuppressed = false;
            foreach (ICriteria criteria in _items.Select(a => a.Criterion).OfType<ICriteria>())
            {
                criteria.UnsuppressAllWarnings();
            }
            RaiseOnWarningsChanged();
        }

        public void RaiseOnWarningsChanged()
        {
            OnWarningsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void RaiseOnDynamicRuleEdited()
        {
            OnDynamicRuleEdited?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Database rule

        /// <summary>
        /// Null when no table is set.
        /// </summary>
        public Guid? DatabaseID => _databaseTable?.DatabaseID;

        public virtual Guid? DatabaseCollectionID => null;

        public Database SourceDatabase => _databaseTable?.SourceDatabase!;

        public bool IsSQLRule => true;

        public bool IsDatabaseRule => true;

        public virtual bool IsRealtimeEnabled => false;

        public virtual bool IsPlaceholderParametersSupported => true;

        /// <summary>A criteria list on its own runs at its table's primary key.</summary>
        public virtual SelectionRule GetSelectionRule()
        {
            // Requires a table; without one this line throws a NullReferenceException. The rule
            // gets this list as its only criteria.
            var rule = new SelectionRule(Name, _databaseTable!.GetAsDefaultResolutionLevel(string.Empty));
            rule.AddCriteria(this);
            return rule;
        }

        public ParameterList<IParameter> RuleMetaItems
        {
            get
            {
                // A new list is built on every read, so adding to the result leaves the stored
                // meta items unchanged.
                var list = new ParameterList<IParameter>();
                list.AddRange(_ruleMetaItems, false);
                foreach (CriterionAssociation association in _items)
                {
                    list.AddRange(association.Criterion.RuleMetaItems, false);
                }
                return list;
            }
        }

        public IMetadataList? RuleTestMetadataOverrides { get; set; }

        public void SilentSetRuleTestMetaOverrides(IMetadataList overrides)
        {
            RuleTestMetadataOverrides = overrides;
        }

        public XElement GetCacheXML() => GetXML();

        public Guid PublishID { get; set; }

        public string PublishedIdentifier => ID.ToString();

        public string PublishedObjectType => GetType().Name;

        public string GetPublishMeta() => Name;

        #endregion

        #region Validation

        public void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            // A table missing by name from the current tables is reported under the outermost
            // source's name when one is given, otherwise under this list's name.
            if (_databaseTable != null && currentTables.ItemByTableName(_databaseTable.TableName) == null)
            {
                missingObjects.Add(new MissingDatabaseObject { TableName = _databaseTable.TableName, SourceName = parentSource?.Name ?? Name });
            }
            foreach (CriterionAssociation association in _items)
            {
                // Passes the outermost source down, or this list when there is none, so missing
                // objects found deeper are attributed to the top of the tree.
                association.Criterion.ValidateDatabaseObjects(currentTables, missingObjects, parentSource ?? this);
            }
        }

        public List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            return _items.SelectMany(a => a.Criterion.RuntimeSessionIssues_Internal(sessionObjects)).ToList();
        }

        /// <summary>
        /// Joins all validation issues with new lines; the per-column indexer below always reports
        /// nothing.
        /// </summary>
        public string Error => string.Join(Environment.NewLine, ValidationIssues);

        string IDataErrorInfo.this[string columnName] => string.Empty;

        #endregion
    }
}
