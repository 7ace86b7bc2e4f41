using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.ViewModels;
using Client = global::PelneRex.Client;

/// <summary>
/// View model for one metadata item on a block, resolving its effective value from the block's
/// override list first, then the parent item, then the item itself.
/// </summary>
public class BlockMetadataViewModel : INotifyPropertyChanged
{
    private IMetadataListItem _metaItem;
    private ListItem? _blankListItemSentinel;
    private ContrainedValueItem? _blankConstrainedSentinel;

    public readonly IMetadataListItem? ParentMetaItem;
    public readonly IMetadataList? MetaDataOverrides;

    public BlockMetadataViewModel(
        IMetadataListItem metaItem,
        IMetadataListItem? parentMetaItem,
        IMetadataList? metaDataOverrides)
    {
        this.MetaItem = metaItem;
        this.ParentMetaItem = parentMetaItem;
        this.MetaDataOverrides = metaDataOverrides;

        if (metaItem is MetaItemManagedList listMetaItem)
        {
            if (listMetaItem.List is INotifyPropertyChanged managedList)
            {
                // Weak event manager, so a long-lived managed list does not keep this view model
                // alive; an empty property name subscribes to every property change.
                PropertyChangedEventManager.AddHandler(managedList, List_PropertyChanged, string.Empty);
            }
        }
    }

    private void List_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // LoadStatus only refreshes once the list has loaded, so bindings are not re-read against
        // a half-loaded list.
        if (e.PropertyName == "LatestList" ||
            (e.PropertyName == "LoadStatus" &&
             this.MetaItem is MetaItemManagedList { HasLoadedList: true }))
        {
            this.RaisePropertyChanged(nameof(this.FilteredValueList));
            this.RaisePropertyChanged(nameof(this.Value));
            this.RaisePropertyChanged(nameof(this.SelectedListItem));
            this.RaisePropertyChanged(nameof(this.ManualValueText));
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

    public bool AllowNullSelection
    {
        get
        {
            return this.MetaItem is ParameterBase pb && pb.AllowNullValues;
        }
    }

    private ListItem BlankListItemSentinel
    {
        get
        {
            // Created once and reused, so every call to FilteredValueList puts the same instance
            // at the front and a bound ComboBox keeps its selection.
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

    /// <summary>
    /// The value to write back into the underlying parameter when the user picks the
    /// blank option. When the parameter allows null values, this is DBNull.Value (true SQL
    /// NULL); otherwise it is null.
    /// </summary>
    private object? BlankStoredValue
    {
        get
        {
            // DBNull.Value is only written when the parameter accepts nulls; otherwise the blank
            // choice writes plain null.
            if (!this.AllowNullSelection)
                return null;
            return System.DBNull.Value;
        }
    }

    /// <summary>
    /// True when the parameter has an explicit, non-default override that stores SQL NULL
    /// (DBNull.Value) or any other empty value. Distinguishes this from the case where
    /// the parameter's current effective value is just blank because no override exists.
    /// </summary>
    private bool IsBlankOverride
    {
        get
        {
            // Only an explicit, non-default override counts; a blank inherited or default value
            // does not.
            if (this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem) is not ParameterBase overrideParam)
                return false;
            if (overrideParam.UseDefaultValue)
                return false;
            return IsBlankValue(overrideParam.Value);
        }
    }

    private static bool IsBlankValue(object? value)
    {
        if (value is null || value is System.DBNull) return true;
        // An empty string and DBNull.Value count as blank; other values do not.
        if (value is string s) return s.Length == 0;
        return false;
    }

    /// <summary>
    /// Returns true when this item allows null and the currently-effective value is a
    /// list item without a value (the blank sentinel).
    /// </summary>
    public bool IsBlankSelection
    {
        get
        {
            if (!this.AllowNullSelection)
                return false;
            return this.Value is ListItem li && li.Value is null;
        }
    }

    public object? Value
    {
        get
        {
            // Lookup order is override, then parent item, then this item; managed lists at any
            // level resolve through ResolveManagedListValue so a ComboBox gets a ListItem rather
            // than a raw value.
            var metaDataItem = this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem);

            // If an override that is a list exists, find the actual matching
            // list item so the item, label and value matches correctly.
            if (metaDataItem is MetaItemManagedList listParam)
            {
                return this.ResolveManagedListValue(listParam);
            }

            if (metaDataItem != null)
            {
                return metaDataItem.Value;
            }

            if (this.ParentMetaItem is MetaItemManagedList parentListParam)
            {
                return this.ResolveManagedListValue(parentListParam);
            }

            if (this.ParentMetaItem != null)
            {
                return this.ParentMetaItem.Value;
            }

            if (this.MetaItem is MetaItemManagedList itemListParam)
            {
                return this.ResolveManagedListValue(itemListParam);
            }

            return this.MetaItem?.Value;
        }
        set
        {
            // Prevent bad states - list parameter set to string
            if (value is null && this.MetaItem is MetaItemManagedList { IsListLoaded: false })
                return;

            var newOverride = false;
            // With no override yet, this item itself is edited and then added to the override
            // list, so the first edit creates the override.
            var overrideParam = this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem);
            if (overrideParam == null)
            {
                overrideParam = this.MetaItem;
                newOverride = true;
            }
            else if (overrideParam.Value == value)
            {
                return;
            }

            if (value is ListItem selectedItem)
            {
                if (overrideParam is MetaItemManagedList listParam)
                {
                    listParam.SelectedItem = selectedItem;
                }
                else
                {
                    // Selecting the (Blank) sentinel stores the blank value (NULL when null
                    // values are allowed). Otherwise take the item's value.
                    overrideParam.Value = selectedItem.Value is null
                        ? this.BlankStoredValue
                        : selectedItem.Value;
                }
            }
            else
            {
                // Nothing passed in — same as picking blank.
                overrideParam.Value = value is null ? this.BlankStoredValue : value;
            }

            if (newOverride)
            {
                this.MetaDataOverrides?.AddMetadataListItem(overrideParam);
            }

            // Only FilterValue is raised here; other views rely on their own notifications.
            this.RaisePropertyChanged(nameof(this.FilterValue));
        }
    }

    /// <summary>
    /// Raw value of the override (or this item) without the "matching list item" lookup that
    /// <see cref="Value"/> performs. Used by the text view, which wants to show the user
    /// whatever they previously typed / a raw value even when it doesn't match a list entry.
    /// </summary>
    private object? GetRawOverrideValue()
    {
        if (this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem) is { } overrideParam)
            return overrideParam.Value;
        if (this.ParentMetaItem != null)
            return this.ParentMetaItem.Value;
        return this.MetaItem?.Value;
    }

    public string? ManualValueText
    {
        get
        {
            // A blank effective value without an explicit blank override is shown as empty text.
            var raw = GetRawOverrideValue();
            // Blank with no explicit blank override means nothing was set, which shows as an empty
            // box rather than the "(Blank)" label.
            if (IsBlankValue(raw) && !this.IsBlankOverride)
            {
                return string.Empty;
            }

            // An explicit blank override is shown as the "(Blank)" sentinel label.
            if (this.IsBlankOverride)
                return Client.Globalization.Shared.BlankValueWithParenthesis;

            // If the value corresponds to a list item, show that item's Label rather than
            // its raw Value.
            return this.SelectedListItem?.Label ?? raw?.ToString();
        }
        set
        {
            // While the list is unloaded, the text box can push empty text before its items exist;
            // dropping it keeps the stored value.
            if (string.IsNullOrEmpty(value))
            {
                // Ignore empty text while the list has not been loaded yet.
                if (this.MetaItem is MetaItemManagedList { IsListLoaded: false })
                    return;
            }

            // "(Blank)" picked from a nullable list: store the blank value.
            if (this.AllowNullSelection && string.Equals(value, Client.Globalization.Shared.BlankValueWithParenthesis))
            {
                this.StoreBlankSelection();
                return;
            }

            // If the user typed the display label for a list item, resolve back to the
            // underlying value before persisting.
            var resolvedValue = this.ResolveListValueText(value);

            // Revert-to-default: if the typed value matches the parameter's default,
            // drop any existing override so the block is no longer flagged as modified.
            var defaultString = this.DefaultValue?.ToString() ?? string.Empty;
            // Blank text counts as the default when the default is empty, so clearing the box
            // removes the override instead of storing an empty string.
            if (string.Equals(resolvedValue ?? string.Empty, defaultString))
            {
                // The override is removed rather than set to the default, so the block is no
                // longer flagged as modified.
                if (MetaDataOverrides?.GetMetadataListItem(this.MetaItem) is { } existingOverride)
                {
                    MetaDataOverrides.RemoveMetadataListItem(existingOverride);
                    this.MetaItem.IsOverridden = false;
                }
                this.RaisePropertyChanged(nameof(this.ManualValueText));
                this.RaisePropertyChanged(nameof(this.Value));
                this.RaisePropertyChanged(nameof(this.FilterValue));
                return;
            }

            var newOverride = false;
            var overrideParam = this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem);
            if (overrideParam == null)
            {
                overrideParam = this.MetaItem;
                newOverride = true;
            }
            else if (Equals(overrideParam.Value, resolvedValue))
            {
                return;
            }
            overrideParam.Value = resolvedValue;

            if (newOverride)
            {
                this.MetaDataOverrides?.AddMetadataListItem(overrideParam);
            }

            this.RaisePropertyChanged(nameof(this.ManualValueText));
            this.RaisePropertyChanged(nameof(this.Value));
            this.RaisePropertyChanged(nameof(this.FilterValue));
        }
    }

    /// <summary>
    /// Store the blank value as the override for this parameter, adding the override
    /// if it does not exist yet.
    /// </summary>
    private void StoreBlankSelection()
    {
        var overrideParam = this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem);
        var newOverride = overrideParam == null;
        overrideParam ??= this.MetaItem;

        overrideParam.Value = this.BlankStoredValue;

        if (newOverride)
        {
            this.MetaDataOverrides?.AddMetadataListItem(overrideParam!);
        }

        this.RaisePropertyChanged(nameof(this.ManualValueText));
        this.RaisePropertyChanged(nameof(this.Value));
        this.RaisePropertyChanged(nameof(this.FilterValue));
    }

    private string? ResolveListValueText(string text)
    {
        if (string.IsNullOrEmpty(text))
            return text;
        if (this.MetaItem is not MetaItemManagedList list || list.List?.LatestList == null)
            return text;

        // A label match wins over a value match on the same item; with no match the typed text is
        // kept as it is.
        var match = list.List.LatestList.FirstOrDefault(item =>
            (!string.IsNullOrEmpty(item.Label) && item.Label == text) ||
            (item.Value != null && item.Value.ToString() == text));
        // For example, typing label "Red" for an item with value 3 stores "3"; typing text no item
        // has, such as "Puce", stores "Puce".
        return match?.Value?.ToString() ?? text;
    }

    /// <summary>
    /// The entry in the loaded list whose value matches the raw current value, or null
    /// when there is no such entry.
    /// </summary>
    public ListItem? SelectedListItem
    {
        get
        {
            var rawValue = this.GetRawOverrideValue();
            if (rawValue == null)
                return null;

            if (this.MetaItem is not MetaItemManagedList listMeta || listMeta.List?.LatestList == null)
                return null;

            var rawText = rawValue.ToString();
            // Compared as text so a stored string "3" matches an item whose value is the integer
            // 3.
            return listMeta.List.LatestList.FirstOrDefault(item => item.Value != null && item.Value.ToString() == rawText);
        }
    }

    public int MaxValueLength
    {
        get
        {
            // 0 when the item is not a managed list or the list gives no expected length.
            return this.MetaItem is MetaItemManagedList listMeta ? (listMeta.List?.ExpectedLength ?? 0) : 0;
        }
    }

    /// <summary>
    /// If the current override's value does not appear in the filtered list, clear it.
    /// Called before entering edit mode or executing so stale overrides don't persist
    /// after a filter change removes the previously-selected item.
    /// </summary>
    public void ClearSelectionIfFilteredOut()
    {
        if (this.MetaDataOverrides?.GetMetadataListItem(this.MetaItem) is not MetaItemManagedList listMeta)
        {
            if (this.MetaItem is not MetaItemManagedList listMeta2)
                return;
            // The parent item's collection supplies the other values that filter this list; null
            // when there is no parent.
            var mi = (this.ParentMetaItem as IMetaItem)?.ParentCollection as MetaItems;
            listMeta2.ClearSelectionIfFilteredOut(mi, this.MetaDataOverrides);
            return;
        }
        var mi2 = (this.ParentMetaItem as IMetaItem)?.ParentCollection as MetaItems;
        listMeta.ClearSelectionIfFilteredOut(mi2, this.MetaDataOverrides);
    }

    public List<ListItem>? FilteredValueList
    {
        get
        {
            List<ListItem>? inner;
            if (this.MetaItem is MetaItemManagedList listMeta)
            {
                // Same filter source as ClearSelectionIfFilteredOut, so the shown list and the
                // clearing agree.
                var filteringItems = (this.ParentMetaItem as IMetaItem)?.ParentCollection is MetaItems mis ? mis : null;
                inner = listMeta.GetFilteredCurrentList(filteringItems, this.MetaDataOverrides);
            }
            else
            {
                inner = new List<ListItem>();
            }

            // Splice the synthetic "(Blank)" sentinel at the front of nullable lists.
            if (this.AllowNullSelection && inner != null)
            {
                // A new list is built each time so the managed list's own collection never
                // contains the sentinel.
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
            // An empty collection rather than null, so bindings always get a list.
            if (this.MetaItem is not MetaItemBasic metaItemContrained || metaItemContrained.ConstrainedValueList is null)
                return new ObservableCollection<ContrainedValueItem>();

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

    private object? ResolveManagedListValue(MetaItemManagedList managedList)
    {
        // RULE: Use the selected item if its value matches the Value in the managed list
        // (an item without a value matches a blank Value).
        var selection = this.CoerceManagedListSelection(managedList.SelectedItem);
        var listValue = managedList.Value;

        if (selection is ListItem selectedItem)
        {
            var selectedValue = selectedItem.Value;
            // A selection with no value matches a null or empty Value; otherwise both sides are
            // compared as text.
            var matches = (selectedValue == null && IsBlankValue(listValue)) ||
                          (selectedValue != null && listValue != null && selectedValue.ToString() == listValue.ToString());
            if (matches)
            {
                return selection;
            }
        }

        // RULE: If the selection doesn't match, but Value is set, then use the value.
        if (!IsBlankValue(listValue))
        {
            return listValue;
        }

        // Reached when Value is blank; returns the selection, the blank sentinel for nullable
        // lists, or null.
        return selection;
    }

    private object? CoerceManagedListSelection(ListItem? selectedItem)
    {
        // Nullable lists show the blank sentinel when nothing is selected.
        if (selectedItem == null && this.AllowNullSelection)
        {
            return this.BlankListItemSentinel;
        }

        return selectedItem;
    }

    public object? FilterValue
    {
        get
        {
            var modelValue = this.Value;

            // If the value is a managed list, filter based on the raw value.
            if (modelValue is ListItem itemInList)
            {
                return itemInList.Value;
            }

            // If the value is not a managed list, then filter based on the value.
            return modelValue;
        }
    }

    public void RaisePropertyChangeEvents(bool isOverridden)
    {
        // Update the overridden flag and notify the UI of the dependent properties.
        this.MetaItem.IsOverridden = isOverridden;

        this.RaisePropertyChanged(nameof(Value));
        this.RaisePropertyChanged(nameof(ManualValueText));
        this.RaisePropertyChanged(nameof(IsValueOverridden));
        this.RaisePropertyChanged(nameof(DefaultValue));
        // SelectedListItem is only re-read when the override is cleared, since only then does the
        // raw value fall back to the parent or the item.
        if (!isOverridden)
        {
            this.RaisePropertyChanged(nameof(SelectedListItem));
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

    /// <summary>
    /// Whether this value should have an [IsOverridden] annotation added when the parent block item is saved.
    /// </summary>
    public bool IsValueOverridden
    {
        get
        {
            return this.MetaItem.IsOverridden;
        }
        set
        {
            if (this.MetaItem.IsOverridden == value) return;

            this.MetaItem.IsOverridden = value;
            this.RaisePropertyChanged(nameof(this.IsValueOverridden));
        }
    }

    public object DefaultValue
    {
        get
        {
            if (this.MetaDataOverrides != null)
            {
                // Parent value wins over the item's own default; without an override list there is
                // no default and an empty string is returned.
                if (this.ParentMetaItem != null && this.ParentMetaItem.Value != null)
                {
                    return this.ParentMetaItem.Value;
                }
                else if (this.MetaItem.DefaultValue != null)
                {
                    return this.MetaItem.DefaultValue;
                }
            }

            return string.Empty;
        }
    }

    public void RevertToDefault()
    {
        if (this.MetaDataOverrides != null)
        {
            // Reset the override back to the default value of the parameter
            // inside the block itself (and not the parent block, in case that's overridden too).
            this.MetaItem.Value = string.Empty;
            // The default is read before the override is removed; it does not depend on the
            // override list's contents.
            this.MetaItem.Value = this.DefaultValue;

            // Remove any overrides for that specific optional value.
            var existingValue = this.MetaDataOverrides.GetMetadataListItem(this.MetaItem);
            if (existingValue != null)
            {
                this.MetaDataOverrides.RemoveMetadataListItem(existingValue);
            }

            MetaItem.IsOverridden = false;

            RaisePropertyChanged(nameof(Value));
            RaisePropertyChanged(nameof(ManualValueText));
            RaisePropertyChanged(nameof(IsValueOverridden));
            RaisePropertyChanged(nameof(DefaultValue));
            RaisePropertyChanged(nameof(SelectedListItem));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
