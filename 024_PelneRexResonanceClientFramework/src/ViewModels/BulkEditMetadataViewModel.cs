/*
 * Holds the pending value of one parameter in a bulk edit, alongside two flags: whether the
 * parameter is included in the edit and whether it should revert to its default. Each setter
 * raises PropertyChanged only when the stored value actually changes. Value lives in this object's
 * own field rather than in the metadata item, and it starts as null, or as an empty string for
 * String items. The two list properties supply the choices for the editor. When the parameter
 * allows nulls, a lazily created blank sentinel goes first in each list. The sealed sentinel types
 * treat every instance of their type as equal.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels;
using Client = global::PelneRex.Client;

public class BulkEditMetadataViewModel : INotifyPropertyChanged
{
    private IMetadataListItem _metaItem;
    private bool _isChecked;
    private bool _revertToDefault;
    private object? _value;

    public BulkEditMetadataViewModel(IMetadataListItem metaItem)
    {
        this.MetaItem = metaItem;
        this.IsChecked = false;
        this.Value = null;

        // Only String items start with an empty string instead of null. This runs after the null
        // assignment, so it is not blocked by the unloaded-list guard in the Value setter.
        if (metaItem.MetaItemDataType == MetaItemDataType.String)
        {
            this.Value = string.Empty;
        }
    }

    public IMetadataListItem MetaItem
    {
        get { return _metaItem; }
        set
        {
            if (_metaItem == value) return;
            _metaItem = value;
            RaisePropertyChanged(nameof(MetaItem));
        }
    }

    public bool IsChecked
    {
        get { return _isChecked; }
        set
        {
            if (_isChecked == value) return;
            _isChecked = value;
            RaisePropertyChanged(nameof(IsChecked));
        }
    }

    public bool RevertToDefault
    {
        get { return _revertToDefault; }
        set
        {
            if (_revertToDefault == value) return;
            _revertToDefault = value;
            RaisePropertyChanged(nameof(RevertToDefault));
        }
    }

    public object? Value
    {
        get {  return _value; }
        set
        {
            // Prevent bad states - list parameter set to string
            if (value is null && this.MetaItem is MetaItemManagedList { IsListLoaded: false })
                return;

            // Both operands are typed as object, so this compares references. The same string
            // instance returns early, but two separately boxed equal numbers count as a change and
            // raise the event.
            if (_value == value) return;

            _value = value;
            RaisePropertyChanged(nameof(Value));
        }
    }

    public ColumnDataType ColumnDataType
    {
        get
        {
            // MetaItemDataType numbers its members as ColumnDataType does.
            return (ColumnDataType)this.MetaItem.MetaItemDataType;
        }
    }

    public bool AllowNullSelection
    {
        get
        {
            // This is false for any item that is not a ParameterBase, so such items never get a
            // blank entry.
            return this.MetaItem is ParameterBase pb && pb.AllowNullValues;
        }
    }

    private ListItem BlankListItemSentinel
    {
        get
        {
            // The sentinel is created once per view model and then reused by every
            // FilteredValueList call. Its Name is the localized "(Blank)" label and its Value is
            // null.
            _blankListItemSentinel ??= new BlankListItem
            {
                Name = Client.Globalization.Shared.BlankValueWithParenthesis,
                Value = null,
            };
            return _blankListItemSentinel;
        }
    }

    private ContrainedValueItem BlankConstrainedSentinel
    {
        get { return _blankConstrainedSentinel ??= new BlankContrainedValueItem(); }
    }

    private ListItem? _blankListItemSentinel;
    private ContrainedValueItem? _blankConstrainedSentinel;

    public List<ListItem>? FilteredValueList
    {
        get
        {
            List<ListItem>? inner;
            if (this.MetaItem is MetaItemManagedList listMeta)
            {
                inner = listMeta.GetFilteredCurrentList(null, null);
            }
            else
            {
                // An item that is not a managed list yields an empty list. That list still gets
                // the blank entry below when nulls are allowed.
                inner = new List<ListItem>();
            }

            if (this.AllowNullSelection && inner != null)
            {
                // A new list is built on each get, so the managed list's own list is left
                // unchanged. For example, three filtered items become four, with the blank
                // sentinel at index 0.
                var withBlank = new List<ListItem>(inner.Count + 1);
                withBlank.Add(this.BlankListItemSentinel);
                withBlank.AddRange(inner);
                return withBlank;
            }
            return inner;
        }
    }

    public ObservableCollection<ContrainedValueItem>? ConstrainedValueList
    {
        get
        {
            // Returns a fresh empty collection, never null, when the item has no constrained
            // values.
            if (this.MetaItem is not MetaItemBasic metaItemContrained || metaItemContrained.ConstrainedValueList is null)
                return new ObservableCollection<ContrainedValueItem>();

            // Without nulls, the item's own collection instance is returned, so changes to it
            // reach the binding. With nulls, a new copy is made on each get, and later changes to
            // the source are not reflected in it.
            if (!this.AllowNullSelection)
                return metaItemContrained.ConstrainedValueList;

            var withBlank = new ObservableCollection<ContrainedValueItem>
            {
                this.BlankConstrainedSentinel
            };
            foreach (var item in metaItemContrained.ConstrainedValueList)
                withBlank.Add(item);
            return withBlank;
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

/// <summary>
/// Sentinel ContrainedValueItem standing in for "(Blank)" as a real member of a nullable
/// constrained-value list. Equality and HashCode are stable across instances so combobox
/// SelectedItem matching works as expected.
/// </summary>
internal sealed class BlankContrainedValueItem : ContrainedValueItem
{
    /// <summary>
    /// The localized blank label is shown wherever the item is displayed through ToString.
    /// </summary>
    public override string ToString() => Client.Globalization.Shared.BlankValueWithParenthesis;

    /// <summary>
    /// Every instance equals every other instance, so a blank taken from one list call matches the
    /// blank in a newly built list.
    /// </summary>
    public override bool Equals(object? obj) => obj is BlankContrainedValueItem;

    /// <summary>
    /// The hash comes from the type alone, which keeps it consistent with Equals for all instances.
    /// </summary>
    public override int GetHashCode() => typeof(BlankContrainedValueItem).GetHashCode();
}

/// <summary>
/// Sentinel ListItem standing in for "(Blank)" as a real member of a nullable list.
/// Equality and HashCode are stable across instances so combobox SelectedItem matching
/// works as expected.
/// </summary>
internal sealed class BlankListItem : ListItem
{
    /// <summary>
    /// No ToString override exists here; the display text comes from the Name that the view model
    /// assigns.
    /// </summary>
    public override bool Equals(object? obj)
    {
        // Every instance is the same sentinel; equality matters for ComboBox SelectedItem
        // matching across separately-queried lists.
        return obj is BlankListItem;
    }

    public override int GetHashCode() => typeof(BlankListItem).GetHashCode();
}
