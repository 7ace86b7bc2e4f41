/*
 * Holds one customer view's configuration and the collection of such views. The configuration is
 * an audience source (a dataflow template definition or a document offer history definition), an
 * ordered list of attribute groups, realtime lookup settings and a default flag. The
 * collection-changed handler and OnSearchGroupChange work together so that a single group ends up
 * flagged as the default search group, and a replacement is promoted when none is left.
 * ValidationIssues gathers configuration problems for the view and its groups. CustomerViews picks
 * the default view and reports more than one non-deleted default.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.Process.Dataflow;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.SingleView
{
    /// <summary>
    /// Represents a named view into a single customer's record, which filters what data can be seen out of that 
    /// record.
    /// </summary>
    public class CustomerView : SerializationCollectionItem
    {
        #region Fields

        /// <summary>
        /// Dependency checks compare only this definition's ID; the NoSQL definition below is not
        /// considered by HasDependentObject.
        /// </summary>
        private DataflowTemplateDefinition _audienceDefinition;
        private DocumentOfferHistoryDefinition _noSQLAudienceDefinition;

        private OrderedCollection<CustomerViewAttributeGroup> _attributeGroups;

        /// <summary>
        /// These three realtime settings are only cross-checked in ValidationIssues, and only when
        /// both flags are true.
        /// </summary>
        bool _isRealtimeLookupEnabled;
        bool _isRealtimeMasterKeyOverrideEnabled;
        IAttribute _realtimeMasterKey;

        private bool _isDefault;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts with one customer-details group. It is added after AttributeGroups is assigned,
        /// so the add runs through _AttributeGroups_CollectionChanged. That handler sets its
        /// ParentView and, unless IsDeserializing is set, makes it the default search group with
        /// searches enabled, because no other group is default yet.
        /// </summary>
        public CustomerView()
            : base()
        {
            _isRealtimeMasterKeyOverrideEnabled = false;
            // Assigning through the property rather than the field attaches the CollectionChanged
            // handler before the initial Add.
            AttributeGroups = new OrderedCollection<CustomerViewAttributeGroup>();
            this._attributeGroups.Add(new CustomerViewAttributeGroup()
            {
                Name = PelneRex.Shared.Globalization.Shared.NewGroup,
                GroupType = AttributeGroupType.CustomerDetails,
                ViewType = AttributeGroupViewType.PropertiesView,
            });
        }

        #endregion

        #region Methods

        #region BaseSerializationCollectionItem

        public override Type GetParentCollectionType()
        {
            return typeof(CustomerViews);
        }

        #endregion

        #endregion

        #region Properties

        [SerializorProperty("aDf", IsUpdatableFromSession = true)]
        public DataflowTemplateDefinition AudienceDefinition
        {
            get { return _audienceDefinition; }
            set
            {
                if (_audienceDefinition != value)
                {
                    _audienceDefinition = value;
                    RaisePropertyChanged(nameof(AudienceDefinition));
                }
            }
        }

        [SerializorProperty("nAD", IsUpdatableFromSession = true)]
        public DocumentOfferHistoryDefinition NoSQLAudienceDefinition
        {
            get { return _noSQLAudienceDefinition; }
            set
            {
                if (_noSQLAudienceDefinition != value)
                {
                    _noSQLAudienceDefinition = value;
                    RaisePropertyChanged(nameof(NoSQLAudienceDefinition));
                }
            }
        }

        /// <summary>
        /// The setter moves the CollectionChanged subscription from the old collection to the new
        /// one, so only the current collection drives the default-search-group rules. Groups
        /// already inside an assigned collection do not get ParentView set here.
        /// </summary>
        [SerializorProperty("aG", PropogateSaveStatus = true)]
        public OrderedCollection<CustomerViewAttributeGroup> AttributeGroups
        {
            get { return _attributeGroups; }
            set
            {
                if (_attributeGroups != value)
                {
                    if (_attributeGroups != null)
                        _attributeGroups.CollectionChanged -= _AttributeGroups_CollectionChanged;
                    _attributeGroups = value;
                    if (_attributeGroups != null)
                        _attributeGroups.CollectionChanged += _AttributeGroups_CollectionChanged;
                    RaisePropertyChanged(nameof(AttributeGroups));
                }
            }
        }

        /// <summary>
        /// On Add, a new default search group clears the flag on every other group. Otherwise, if
        /// no group is default, the new group becomes default and enabled for searches; these fixes
        /// are skipped while deserializing, but ParentView is always set. On Remove, removed groups
        /// lose their ParentView, and if groups remain without a default the first one is promoted.
        /// Example: groups A (default) and B; removing A makes B default and enabled for searches.
        /// Other actions only propagate edit status and the notification below.
        /// </summary>
        void _AttributeGroups_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (CustomerViewAttributeGroup item in e.NewItems!)
                {
                    if (!IsDeserializing)
                    {
                        if (item.IsDefaultSearchGroup)
                        {
                            foreach (CustomerViewAttributeGroup group in _attributeGroups!)
                            {
                                if (item != group && group.IsDefaultSearchGroup)
                                {
                                    group.IsDefaultSearchGroup = false;
                                }
                            }
                        }
                        else if (!_attributeGroups!.Where(a => a.IsDefaultSearchGroup).Any())
                        {
                            item.IsDefaultSearchGroup = true;
                            item.IsEnabledForSearches = true;
                        }
                    }
                    item.ParentView = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var deletedItem in e.OldItems!)
                {
                    if (deletedItem is CustomerViewAttributeGroup)
                        ((CustomerViewAttributeGroup)deletedItem).ParentView = null;

                }
                if (_attributeGroups!.Any())
                {
                    if (!_attributeGroups!.Where(a => a.IsDefaultSearchGroup).Any())
                    {
                        _attributeGroups!.First().IsDefaultSearchGroup = true;
                        _attributeGroups!.First().IsEnabledForSearches = true;
                    }
                }
            }


            // Runs for every collection action, not only Add and Remove.
            PropogateEditStatus();

            // CanChangeGroupSearchOptions depends on the group count, so it is re-notified after
            // any change.
            RaisePropertyChanged(this, nameof(CanChangeGroupSearchOptions), false);
        }

        /// <summary>
        /// True only with two or more groups; with a single group that group keeps the default
        /// search role.
        /// </summary>
        public bool CanChangeGroupSearchOptions
        {
            get
            {
                return _attributeGroups != null && _attributeGroups.Count > 1;
            }
        }

        [SerializorProperty("iRE")]
        public bool IsRealtimeLookupEnabled
        {
            get { return _isRealtimeLookupEnabled; }
            set
            {
                if (_isRealtimeLookupEnabled != value)
                {
                    _isRealtimeLookupEnabled = value;
                    RaisePropertyChanged(nameof(IsRealtimeLookupEnabled));
                }
            }
        }

        [SerializorProperty("iRMK")]
        public bool IsRealtimeMasterKeyOverrideEnabled
        {
            get { return _isRealtimeMasterKeyOverrideEnabled; }
            set
            {
                if (_isRealtimeMasterKeyOverrideEnabled != value)
                {
                    _isRealtimeMasterKeyOverrideEnabled = value;
                    RaisePropertyChanged(nameof(IsRealtimeMasterKeyOverrideEnabled));
                }
            }
        }

        [SerializorProperty("rMK", IsDynamic = true)]
        public IAttribute RealtimeMasterKey
        {
            get { return _realtimeMasterKey; }
            set
            {
                if (_realtimeMasterKey != value)
                {
                    _realtimeMasterKey = value;
                    RaisePropertyChanged(nameof(RealtimeMasterKey));
                }
            }
        }

        [SerializorProperty("iD")]
        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                if (_isDefault != value)
                {
                    _isDefault = value;
                    RaisePropertyChanged(nameof(IsDefault));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A view depends on an object only when that object's ID matches the dataflow audience
        /// definition's ID; a null argument or unset definition gives false.
        /// </summary>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return this._audienceDefinition != null &&
                   depObj != null &&
                   this._audienceDefinition.ID == depObj.ID;
        }

        /// <summary>
        /// Ignores groups not in this view. If the group became the default search group, every
        /// other group is cleared. If it stopped being default and no default remains, the first
        /// other group is promoted and enabled for searches. When the changed group is the only
        /// one, it is itself reset to default, so a lone group cannot drop the flag.
        /// </summary>
        internal void OnSearchGroupChange(CustomerViewAttributeGroup group)
        {
            if (_attributeGroups is not null && _attributeGroups.Contains(group))
            {
                if (group.IsDefaultSearchGroup)
                {
                    foreach (CustomerViewAttributeGroup item in _attributeGroups)
                    {
                        if (item != group)
                        {
                            item.IsDefaultSearchGroup = false;
                        }
                    }
                }
                else if (_attributeGroups.Any())
                {
                    if (!_attributeGroups.Where(a => a.IsDefaultSearchGroup).Any())
                    {
                        var existingDefaultGroup = _attributeGroups.FirstOrDefault(a => a != group);
                        if (existingDefaultGroup is not null)
                        {
                            existingDefaultGroup.IsDefaultSearchGroup = true;
                            existingDefaultGroup.IsEnabledForSearches = true;
                        }
                        else
                        {
                            _attributeGroups!.First().IsEnabledForSearches = true;
                            _attributeGroups!.First().IsDefaultSearchGroup = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// False when the group list is null or empty, because the null-conditional result is
        /// compared with true.
        /// </summary>
        public bool ContainsPII
        {
            get
            {
                return _attributeGroups?.Any(a => a.ContainsPII) == true;
            }
        }

        /// <summary>
        /// Starts from the base list and appends view-level, group-level and realtime key issues in
        /// that order.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Either audience source satisfies this check; only having neither is reported.
                if (_audienceDefinition == null && _noSQLAudienceDefinition is null)
                {
                    issues.Add(ValidationIssue.PleaseSelectAnOfferHistoryDefinition());
                }
                if (!_attributeGroups!.Any())
                {
                    issues.Add(ValidationIssue.PleaseAddAtLeastOneAttributeGroup());
                }
                // The length limit is only checked when every name is non-blank, because it sits
                // in an else branch.
                if (_attributeGroups!.Any((g) => string.IsNullOrWhiteSpace(g.Name)))
                {
                    issues.Add(ValidationIssue.PleaseEnsureAllAttributeGroupsHaveName());
                }
                else if (_attributeGroups!.Any((g) => g.Name.Length > 100))
                {
                    issues.Add(ValidationIssue.PleaseEnsureAllAttributeGroupsHaveANameWhichIsNoMoreThan100CharactersInLength());
                }
                // Groups by exact Name, so each duplicated name is reported once. Example: names
                // A, A, B give one issue for A.
                foreach (var duplicateGroup in _attributeGroups!.GroupBy(node => node.Name).Where(nodeG => nodeG.Count() > 1).Select(nodeG => nodeG.Key).ToList())
                {
                    issues.Add(ValidationIssue.AttributeGroupName0IsUsedMoreThanOnce(duplicateGroup));
                }
                foreach (var group in _attributeGroups!)
                {
                    issues.AddRange(group.ValidationIssues);
                }

                // The key rules apply only when realtime lookup and the master key override are
                // both on. The key must be allowed in content, supported in database queries and
                // supported in the data sampler. When it has a DatabaseID, that ID must be the
                // main database; a null DatabaseID passes.
                if (_isRealtimeLookupEnabled && _isRealtimeMasterKeyOverrideEnabled)
                {
                    if (_realtimeMasterKey == null)
                    {
                        issues.Add(ValidationIssue.PleaseConfigureTheRealtimeMasterKey());
                    }
                    else if (!_realtimeMasterKey.IsAllowedWithinInContent || !_realtimeMasterKey.IsSupportedInDatabaseQueries || !_realtimeMasterKey.IsSupportedInDataSampler)
                    {
                        issues.Add(ValidationIssue.AttributeConfiguredAsTheRealtimeMasterKeyIsNotSupportedInThisContext());
                    }
                    else if (_realtimeMasterKey.DatabaseID != null)
                    {
                        if (_realtimeMasterKey.DatabaseID.Value != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            issues.Add(ValidationIssue.AttributeConfiguredAsTheRealtimeMasterKeyCannotBeSourcedFromAnAuxiliaryDatabase());
                        }
                    }
                }

                return issues;
            }
        }

        #endregion
    };

    /// <summary>
    /// Declares DataflowTemplateDefinitions as a dependency, matching the audience definition that
    /// HasDependentObject checks.
    /// </summary>
    public class CustomerViews : BaseSerializationCollection<CustomerView>
    {
        #region BaseSerializationCollection methods

        public override List<Type> Dependencies
        {
            get
            {
                return new List<Type>() { typeof(DataflowTemplateDefinitions) };
            }
        }

        #endregion


        /// <summary>
        /// Returns the default view, 
        /// Return first view by name if no default is found
        /// </summary>
        public CustomerView GetDefault()
        {
            // Returns the first view flagged IsDefault in collection order. Otherwise it returns
            // the view with the smallest Name; on an empty collection MinBy yields null for this
            // reference type. Exceptions are logged and rethrown with their original stack trace.
            try
            {
                var defaultCustomer = this.Where(cv => cv.IsDefault).FirstOrDefault();
                if (defaultCustomer is not null)
                    return defaultCustomer;
                return this.MinBy(v => v.Name);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }

        #region BaseInteractionCollection methods / props

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                // Views marked Deleted are excluded, so a deleted default does not count toward
                // the limit of one.
                if (this!.Where(cv => cv.IsDefault && !(cv.PersistanceState == ePersistanceState.Deleted)).Count() > 1)
                {
                    issues.Add(ValidationIssue.OnlyOneDefaultCustomerViewCanBeSelected());
                }
                return issues;
            }
        }
        #endregion
    }
}
