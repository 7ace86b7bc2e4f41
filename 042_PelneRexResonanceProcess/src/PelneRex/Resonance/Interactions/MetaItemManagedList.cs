/*
 * Represents a metadata item whose value is picked from an external managed list, and keeps the
 * item's selection, data type, length and description aligned with that list. Assigning List
 * registers this object as the list's load listener, and the list calls back through
 * OnManagedListChanged so that SelectedItem and HasLoadedList are re-raised. SelectedItem and
 * Value stay in step: setting a selection writes Value, and a Value change re-raises SelectedItem,
 * which re-matches against the loaded entries by comparing string forms. An optional filter names
 * another metadata item by ID. GetFilteredCurrentList then keeps only entries whose FilterValue
 * matches that item's value, and ClearSelectionIfFilteredOut uses the filtered entries to drop an
 * override whose selection has vanished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Shared.Lists;

namespace PelneRex.Resonance.Interactions
{
    public class MetaItemManagedList : MetaItemBase, IManagedListLoadListener
    {
        /// <summary>
        /// Only the List setter changes this field, so a listener is added and removed each time
        /// the list is swapped.
        /// </summary>
        IManagedList _List = null;
        /// <summary>
        /// Last matched or assigned item; the SelectedItem getter returns it while the list is not
        /// loaded, or when no loaded entry matches the current value.
        /// </summary>
        ListItem _SelectedItem = null;
        /// <summary>
        /// A null or empty GUID both mean "no filter" everywhere it is read, because every check
        /// uses IsEmpty with a null fallback of true.
        /// </summary>
        Guid? _FilterMetaItemID = null;

        /// <summary>
        /// Sentinel "No filter" choice with an empty ID. GetFilterMetaItem returns this exact
        /// instance when no filter is set, and callers test for it by reference. FilterMetaItem's
        /// setter turns its empty ID back into a null filter ID.
        /// </summary>
        MetaItemBasic _nonItem = new MetaItemBasic()
        {
            ID = Guid.Empty,
            Name = "No filter"
        };

        public MetaItemManagedList(string sName, string sDefault) : 
            base(sName, sDefault)
        {
            DataType = ColumnDataType.List;
        }

        /// <summary>
        /// Used by Copy, which then fills the item through its property setters.
        /// </summary>
        public MetaItemManagedList()
        {

        }

        public override string SubTypeName
        {
            get
            {
                return "Managed List";
            }
        }

        /// <summary>
        /// Returns true if the list has either finished loading, or finished attempting to load. Not the same as "data available" because an empty list can be the fallback for many ESBs.
        /// </summary>
        public bool IsListLoaded
        {
            get
            {
                // An unassigned list counts as loaded, so code waiting on IsListLoaded is never
                // held up by a missing list.
                if (_List == null)
                    return true;
                return _List.LoadStatus == ListState.Loaded || _List.LoadStatus == ListState.LoadedAndApplied;
            }
        }

        public bool HasLoadedList
        {
            get
            {
                // Unlike IsListLoaded, this is false when no list is assigned.
                return (_List != null) && (_List.LoadStatus == ListState.Loaded || _List.LoadStatus == ListState.LoadedAndApplied);
            }
        }

        public List<ListItem> CurrentList
        {
            get
            {
                // Returns a new empty list rather than null, so callers can enumerate without a
                // null check.
                if (_List == null)
                    return new List<ListItem>();
                return _List.LatestList;
            }
        }

        /// <summary>
        /// Looks up the filter item first among the overrides, then among parentItems, then in this
        /// item's own parent collection, stopping at the first hit. For example, if the filter item
        /// is a managed list whose selected item has value 3, only entries with FilterValue 3 are
        /// kept. Both sides are compared through ToString, so an int 3 and a string "3" match, and
        /// a null FilterValue matches only a null value.
        /// </summary>
        public List<ListItem> GetFilteredCurrentList(MetaItems parentItems, IMetadataList overrides)
        {
            if (_List == null)
                return new List<ListItem>();

            // With no filter ID, or a list that cannot filter, every entry is returned unfiltered.
            if ((FilterMetaItemID?.IsEmpty() ?? true) || !_List.IsFilterValuesSupported)
                return _List.LatestList;

            IMetaItem filterItem = null;

            if (overrides is MetaItems metaItems)
                filterItem = GetFilterMetaItem(metaItems.ToList());
            if (filterItem == null && parentItems != null)
                filterItem = GetFilterMetaItem(parentItems.ToList());
            if (filterItem == null && ParentCollection is MetaItems metaCollection)
                filterItem = GetFilterMetaItem(metaCollection.ToList());
            if (filterItem == _nonItem)
                filterItem = FilterMetaItem;

            if (filterItem == null || filterItem == _nonItem)
                return _List.LatestList;

            // When the filter is another managed list, entries are compared against its selected
            // item's value, and having no selection there means no filtering.
            if (filterItem is MetaItemManagedList filterML)
            {
                if (filterML.SelectedItem != null)
                {
                    return _List.LatestList
                        .Where(item => item.FilterValue?.ToString() == filterML.SelectedItem.Value?.ToString())
                        .ToList();
                }
                else
                {
                    return _List.LatestList;
                }
            }
            else
            {
                // Other filter items are compared through their own Value.
                return _List.LatestList
                    .Where(item => item.FilterValue?.ToString() == filterItem.Value?.ToString())
                    .ToList();
            }
        }

        public void ClearSelectionIfFilteredOut(MetaItems parentItems, IMetadataList overrides)
        {
            // Does nothing without overrides or a loaded list, because the filtered list could not
            // be computed reliably.
            if (overrides == null || _List?.LatestList == null || (_List!.LoadStatus != ListState.Loaded && _List!.LoadStatus != ListState.LoadedAndApplied))
                return;
            // Because the filters dont update until the filter item having a value selected then the timer clears the selection as a followup
            // This is a fix to pass to the visible list to the UI/front-end so that the item is cleared in a single update
            var previewTimerItem = SelectedItem;
            if (previewTimerItem == null)
                return;

            var filteredList = GetFilteredCurrentList(parentItems, overrides);
            // Uses the same match rule as the SelectedItem getter: both values null, or equal
            // string forms.
            if (!filteredList.Any(item => item.Value == null && previewTimerItem.Value == null || item.Value != null && previewTimerItem.Value != null && item.Value.ToString() == previewTimerItem.Value.ToString()))
            {
                // this means that the selected value in this managed list is no longer valid, clear it.
                var item = overrides.GetMetadataListItem(this);
                // Clears the choice by removing this item's override entry, not by setting
                // SelectedItem to null.
                if (item != null)
                    overrides.RemoveMetadataListItem(item);
            }
        }

        /// <summary>
        /// Returns true when the given item's ID, or its OriginalParameterID, equals the stored
        /// filter ID; it is always false when no filter is set.
        /// </summary>
        public bool IsFilterMeta(IMetaItem metaItem)
        {
            if (metaItem == null || (_FilterMetaItemID?.IsEmpty() ?? true))
                return false;
            if (metaItem.ID == _FilterMetaItemID)
                return true;
            return metaItem.OriginalParameterID?.CompareTo(_FilterMetaItemID) == 0;
        }

        /// <summary>
        /// Serialized as "cLst" and updatable from a session. The setter first detaches from the
        /// old list and notes whether the description still equalled the old list's description. It
        /// only copies the new list's description when they matched, which keeps a description that
        /// differs from the list's.
        /// </summary>
        [SerializorProperty("cLst", IsUpdatableFromSession = true, Order = 2)]
        public IManagedList List
        {
            get
            {
                return _List;
            }
            set
            {
                if (_List == value)
                    return;

                // Starts true, so the first list assigned to an item always supplies its
                // description.
                bool descriptionMatches = true;
                if (_List != null)
                {
                    _List.RemoveLoadListener(this);
                    descriptionMatches = _List.Description == _Description;
                }

                _List = value;
                if (_List != null)
                {
                    _List.AddLoadListener(this);
                    
                    // Always update the description to keep things aligned.
                    if (!IsDeserializing && descriptionMatches)
                    {
                        _Description = _List.Description;
                        RaisePropertyChanged(this, "Description", false);
                    }

                    // Make sure the default value makes sense.
                    if (!IsDeserializing && DefaultValue != null)
                    {
                        switch (_List.ExpectedDataType)
                        {
                            case ColumnDataType.Integer:
                            case ColumnDataType.BigInteger:
                                if (DefaultValue is string)
                                {
                                    if (!long.TryParse((string)DefaultValue, out _))
                                    {
                                        DefaultValue = null;
                                    }
                                }
                                else if (DefaultValue is int || DefaultValue is long || DefaultValue is double)
                                {
                                    // okay.
                                }
                                else
                                {
                                    DefaultValue = null;
                                }
                                break;
                            case ColumnDataType.Decimal:
                            case ColumnDataType.Money:
                                if (DefaultValue is string)
                                {
                                    if (!double.TryParse((string)DefaultValue, out _))
                                    {
                                        DefaultValue = null;
                                    }
                                }
                                else if (DefaultValue is double || DefaultValue is decimal)
                                {
                                    // okay.
                                }
                                else
                                {
                                    DefaultValue = null;
                                }
                                break;
                            case ColumnDataType.Date:
                            case ColumnDataType.DateTime:
                            case ColumnDataType.Time:
                                if (DefaultValue is string)
                                {
                                    if (!DateTime.TryParse((string)DefaultValue, out _))
                                    {
                                        DefaultValue = null;
                                    }
                                }
                                else if (DefaultValue is DateTime || DefaultValue is TimeSpan)
                                {
                                    // okay.
                                }
                                else
                                {
                                    DefaultValue = null;
                                }
                                break;
                            default:
                                if (!(DefaultValue is string))
                                {
                                    DefaultValue = String.Empty;
                                }
                                break;
                        }
                    }
                }

                // DataType, IsFilterMetaSupported and HasLoadedList are all derived from the list,
                // so they are re-raised even when the list is set to null.
                RaisePropertyChanged("List");
                RaisePropertyChanged(this, nameof(DataType), false);
                RaisePropertyChanged(this, nameof(IsFilterMetaSupported), false);
                RaisePropertyChanged(this, nameof(HasLoadedList), false);
            }
        }

        public override bool IsFilterMetaSupported 
        { 
            get 
            {
                return _List?.IsFilterValuesSupported ?? false;
            }
        }

        /// <summary>
        /// Callback from the list this item is registered with. A new LatestList can change which
        /// entry matches Value, so SelectedItem is re-raised. Any other property name is ignored.
        /// </summary>
        public void OnManagedListChanged(IManagedList list, string propertyName)
        {
            if (propertyName == "LatestList")
            {
                RaisePropertyChanged(this, nameof(SelectedItem), false);
            }
            else if (propertyName == "LoadStatus")
            {
                RaisePropertyChanged(this, nameof(HasLoadedList), false);
            }
        }

        /// <summary>
        /// Serialized as "selI". The getter re-derives the selection from Value whenever the list
        /// is loaded, and uses the cache only as a fallback.
        /// </summary>
        [SerializorProperty("selI", Order=3)]
        public ListItem SelectedItem
        {
            get
            {
                if (_List == null || (_List.LoadStatus != ListState.Loaded && _List.LoadStatus != ListState.LoadedAndApplied) || (_List.LatestList == null))
                {
                    return _SelectedItem;
                }
                else
                {
                    // A default item with no default value, or a Bool item whose default is an
                    // empty string, has its selection cleared instead of being matched.
                    if (IsDefault)
                    {
                        // if this is a default unclassified list, just use whatever the last index is.
                        if (DefaultValue == null || (DataType == ColumnDataType.Bool && (DefaultValue.ToString() == String.Empty)))
                        {
                             _SelectedItem = null;
                            return _SelectedItem;
                        }
                    }

                    // Find the item in this loaded list that matches the current value.
                    var thisVal = Value;
                    var item = _List.LatestList.Where(item => item.Value == null && thisVal == null || item.Value != null && thisVal != null && item.Value.ToString() == thisVal.ToString()).FirstOrDefault();
                    // With no match, the previous selection is returned unchanged rather than
                    // cleared.
                    if (item == null)
                        return _SelectedItem;
                    else
                        _SelectedItem = item;
                    return _SelectedItem;
                }
            }
            set
            {
                if (_SelectedItem == value)
                    return;

                _SelectedItem = value;
                if (_SelectedItem != null)
                {
                    // An item with a null value writes DBNull when nulls are allowed, otherwise
                    // null. Assigning a null selection leaves Value untouched.
                    Value = _SelectedItem.Value ?? 
                        (AllowNullValues ? (object)DBNull.Value : null);
                }
            }
        }

        /// <summary>
        /// Serialized as "fMI". The equality check skips the change notification when the value is
        /// unchanged.
        /// </summary>
        [SerializorProperty("fMI")]
        public Guid? FilterMetaItemID
        {
            get
            {
                return _FilterMetaItemID;
            }
            set
            {
                if (_FilterMetaItemID == value)
                    return;

                _FilterMetaItemID = value;
                RaisePropertyChanged(nameof(FilterMetaItemID));
            }
        }

        /// <summary>
        /// Typed interface for the ID above.
        /// </summary>
        public IMetaItem FilterMetaItem
        {
            get
            {
                // Resolves only among this item's siblings. It returns the sentinel when no filter
                // is set, and null when the stored ID matches no sibling.
                return GetFilterMetaItem(AvailableFilterMetaItems);
            }
            set
            {
                if (value == null || value.ID == Guid.Empty)
                {
                    FilterMetaItemID = null;
                }
                else
                {
                    FilterMetaItemID = value.ID;
                }
                RaisePropertyChanged(this, nameof(FilterMetaItem), false);
            }
        }

        /// <summary>
        /// Matches by ID first. The fallback by the candidates' OriginalParameterID runs only when
        /// this item itself has an OriginalParameterID.
        /// </summary>
        private IMetaItem GetFilterMetaItem(List<IMetaItem> items)
        {
            if (_FilterMetaItemID?.IsEmpty() ?? true)
                return _nonItem;
            var filterItem = items.FirstOrDefault(m => m.ID == _FilterMetaItemID);
            if (filterItem == null)
            {
                if (OriginalParameterID != null)
                {
                    filterItem = items.FirstOrDefault(m => m.OriginalParameterID == _FilterMetaItemID);
                }
            }
            return filterItem;
        }

        /// <summary>
        /// Rebuilt on every read: the sentinel comes first so "No filter" is always offered,
        /// followed by every sibling except this item, so an item cannot filter on itself.
        /// </summary>
        public List<IMetaItem> AvailableFilterMetaItems
        {
            get
            {
                var list = new List<IMetaItem>()
                {
                    _nonItem
                };

                if (ParentCollection is MetaItems metaCollection) // matches only supporting variables in same read/write
                {
                    list.AddRange(metaCollection.Where(metaItem => metaItem != this));
                }

                return list;
            }
        }

        /// <summary>
        /// Keeps SelectedItem in step when Value changes from outside the SelectedItem setter.
        /// </summary>
        protected override void OnValueChange()
        {
            RaisePropertyChanged(nameof(SelectedItem));
        }

        public override ColumnDataType DataType
        {
            get
            {
                // Data type and length follow the list; without one they fall back to List
                // and 100, and the setters ignore assigned values.
                if (_List == null)
                    return ColumnDataType.List;
                return _List.ExpectedDataType;
            }
            set
            {
            }
        }

        public override int Length
        {
            get
            {
                if (_List == null)
                    return 100;
                return _List.ExpectedLength;
            }
            set
            {

            }
        }

        /// <summary>
        /// Assigns the same list instance through the List setter, so the copy also registers as a
        /// listener on it. DefaultValue is set before List, so the default is coerced against the
        /// list's type.
        /// </summary>
        public override IMetaItem Copy(bool suppressEvents)
        {
            var next = new MetaItemManagedList()
            {
                Name = Name,
                DefaultValue = DefaultValue,
                List = _List,
                FilterMetaItemID = _FilterMetaItemID
            };
            return CopyBaseMeta(next);
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var list = base.ValidationIssues;
                if (_List == null)
                {
                    // A managed-list item with no list assigned is reported as a validation issue
                    // on top of the base issues.
                    list.Add(ValidationIssue.NoManagedListHasBeenSelected(Name));
                }
                return list;
            }
        }
    }
}
