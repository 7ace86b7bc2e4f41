/*
 * A WPF user control that edits a MetaItems collection of meta items. These are basic typed items,
 * each with a list of allowed values, and items that point at a managed list. Routed
 * ResonanceCommands drive every edit. CommandBinding_CanExecute enables each command from the
 * selection in metaDataList or constrainedValueListBox and from the command parameter, and
 * CommandBinding_Executed carries it out on MetaDataItems or on the MetaItemBasic given as
 * parameter. The add buttons create uniquely named items, and the edit button opens a popup whose
 * DataContext is the clicked item. The action helpers wrap failures in ControlUserException, and
 * the click handlers report them through AppMessageExceptionHandler.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Resonance.Interactions;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class AttributeMetaItemsEditor : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered without metadata, so it has no default value and no change callback; handlers
        /// read it when they run, and while it is null the promote and demote commands stay
        /// disabled and the add actions do nothing.
        /// </summary>
        public static readonly DependencyProperty MetaDataItemsProperty = DependencyProperty.Register(
            "MetaDataItems", typeof(MetaItems), typeof(AttributeMetaItemsEditor));
        
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(AttributeMetaItemsEditor));

        /// <summary>
        /// Read only when a managed-list item is added, to choose that item's default list.
        /// </summary>
        public static readonly DependencyProperty AvailableManagedListsProperty = DependencyProperty.Register(
            "AvailableManagedLists", typeof(ManagedLists), typeof(AttributeMetaItemsEditor));

        /// <summary>
        /// Header text for the name column; the constructor gives it a localized default.
        /// </summary>
        public static readonly DependencyProperty OfferHistoryMetaNameColumnNameProperty = DependencyProperty.Register(
            "OfferHistoryMetaNameColumnName", typeof(string), typeof(AttributeMetaItemsEditor));

        public static readonly DependencyProperty IsRuleParameterListProperty = DependencyProperty.Register(
            "IsRuleParameterList", typeof(bool), typeof(AttributeMetaItemsEditor));

        public AttributeMetaItemsEditor()
        {
            this.InitializeComponent();
            // SetCurrentValue changes the effective value without setting a local value, so a
            // binding placed on this property in XAML is not replaced.
            this.SetCurrentValue(OfferHistoryMetaNameColumnNameProperty, PelneRex.Client.Globalization.Shared.OfferHistoryMetaName);
        }

        #region Properties

        public MetaItems MetaDataItems
        {
            get { return (MetaItems)this.GetValue(MetaDataItemsProperty); }
            set { this.SetValue(MetaDataItemsProperty, value); }
        }

        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }

        public string OfferHistoryMetaNameColumnName
        {
            get { return (string)this.GetValue(OfferHistoryMetaNameColumnNameProperty); }
            set { this.SetValue(OfferHistoryMetaNameColumnNameProperty, value); }
        }

        public ManagedLists AvailableManagedLists
        {
            get { return (ManagedLists)this.GetValue(AvailableManagedListsProperty); }
            set { this.SetValue(AvailableManagedListsProperty, value); }
        }

        public bool IsRuleParameterList
        {
            get { return (bool)this.GetValue(IsRuleParameterListProperty); }
            set { this.SetValue(IsRuleParameterListProperty, value); }
        }

        /// <summary>
        /// Builds a fresh query on every read: all ColumnDataType values except GUID, sorted by
        /// their name text rather than by their numeric value, so the declaration order of the enum
        /// has no effect on the list shown.
        /// </summary>
        public IEnumerable<ColumnDataType> SupportedDataTypes
        {
            get
            {
                var supportedTypes = Enum.GetValues(typeof(ColumnDataType));
                var supportedTypesSelectFiltered = from ColumnDataType value in supportedTypes
                    where value != ColumnDataType.GUID // Guids are not currently supported for differentiated parameters.
                          select value;

                // Order the remaining values
                var orderedResult = from value in supportedTypesSelectFiltered
                           orderby value.ToString() ascending
                           select value;

                return orderedResult;
            }
        }

        #endregion

        #region UI Event Handlers

        /// <summary>
        /// CanExecute starts out false and each branch only ever sets it to true, so any case not
        /// matched leaves the command disabled. Exceptions are reported here rather than thrown,
        /// because WPF calls this handler again and again to requery commands.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PromoteItem)
                {
                    // Promote and demote need exactly one selected row, so the target is
                    // unambiguous; the `is` test guards the cast before the collection is asked
                    // whether the move is possible.
                    if ((this.MetaDataItems != null) &&
                        (this.metaDataList != null) &&
                        (this.metaDataList.SelectedItems.Count == 1) && 
                        (this.metaDataList.SelectedItem is IMetaItem) && 
                        this.MetaDataItems.CanPromote((IMetaItem)this.metaDataList.SelectedItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if ((this.MetaDataItems != null) &&
                        (this.metaDataList != null) &&
                        (this.metaDataList.SelectedItems.Count == 1) &&
                        (this.metaDataList.SelectedItem is IMetaItem) &&
                        this.MetaDataItems.CanDemote((IMetaItem)this.metaDataList.SelectedItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if ((e.Command == ResonanceCommands.AddNewItem) && (e.Parameter is MetaItemBasic))
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // The parameter picks the target: a MetaItemBasic means values selected in the
                    // popup's value list, and a MetaItems means rows selected in the main list.
                    if ((e.Parameter is MetaItemBasic) && (this.constrainedValueListBox != null) &&
                        (this.constrainedValueListBox.SelectedItems != null) &&
                        (this.constrainedValueListBox.SelectedItems.Count > 0))
                    {
                        e.CanExecute = true;
                    }
                    else if ((e.Parameter is MetaItems) && (this.metaDataList != null) &&
                             (this.metaDataList.SelectedItems != null) &&
                             (this.metaDataList.SelectedItems.Count > 0))
                    {
                        e.CanExecute = true;
                    }
                }
                else if ((e.Command == ResonanceCommands.CopyToClipboard) && (e.Parameter is MetaItemBasic))
                {
                    // Copy is enabled only when the item has at least one allowed value, so an
                    // empty clipboard text is never produced.
                    if (((e.Parameter as MetaItemBasic).ConstrainedValueList != null) &&
                        (e.Parameter as MetaItemBasic).ConstrainedValueList.Any())
                    {
                        e.CanExecute = true;
                    }
                }
                else if ((e.Command == ResonanceCommands.PasteFromClipboard) && (e.Parameter is MetaItemBasic) && 
                         Clipboard.ContainsText())
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        
        /// <summary>
        /// Assumes CanExecute has already passed: for example, the promote and demote branch casts
        /// SelectedItem without checking it, since CanExecute required exactly one IMetaItem to be
        /// selected.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is MetaItems)
                    {
                        Control_RemoveSelectedMetaItems();
                    }
                    else if (e.Parameter is MetaItemBasic)
                    {
                        // The query casts each selected entry to ContrainedValueItem. ToList takes
                        // a snapshot before removal starts, because removing values from
                        // ConstrainedValueList changes the list box's SelectedItems during the
                        // loop.
                        var selectedItems = from ContrainedValueItem valueItem in this.constrainedValueListBox.SelectedItems
                                            select valueItem;

                        var itemsList = selectedItems.ToList();
                        foreach (var item in itemsList)
                        {
                            (e.Parameter as MetaItemBasic).ConstrainedValueList.Remove(item);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PromoteItem || e.Command == ResonanceCommands.DemoteItem)
                {
                    var selectedMetaItem = (IMetaItem)this.metaDataList.SelectedItem;
                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        this.MetaDataItems.PromoteObject(selectedMetaItem);
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        this.MetaDataItems.DemoteObject(selectedMetaItem);
                    }
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    (e.Parameter as MetaItemBasic)?.AddConstrainedItemString(PelneRex.Client.Globalization.Shared.NewValueLowerCase);
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard)
                {
                    // Writes one value per line using each value's ToString and AppendLine's
                    // Environment.NewLine; values "A" and "B" give "A\r\nB\r\n" on Windows. The
                    // status bar then confirms the copy.
                    StringBuilder sb = new StringBuilder(128);
                    foreach (var value in (e.Parameter as MetaItemBasic).ConstrainedValueList)
                    {
                        sb.AppendLine(value.Value.ToString());
                    }
                    Clipboard.SetText(sb.ToString());
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ListValuesCopiedToClipboard);
                }
                else if ((e.Command == ResonanceCommands.PasteFromClipboard) && (e.Parameter is MetaItemBasic))
                {
                    string clipboardText = Clipboard.GetText();
                    // Turning CRLF into LF before splitting handles Windows and Unix line endings
                    // alike; for example, "A\r\nB\r\n" becomes ["A", "B", ""], and the empty last
                    // entry is skipped below.
                    string[] splitText = clipboardText.Replace("\r\n", "\n").Split('\n');

                    // Collects the item's existing string values once, for the duplicate check;
                    // values that are not strings are left out and so never block a pasted line.
                    var currentValues = (from value in (e.Parameter as MetaItemBasic).ConstrainedValueList
                                         where value.Value is string
                                         select (string)value.Value).ToList();

                    foreach (string text in splitText)
                    {
                        // Skips blank lines and text already in the list. The comparison is string
                        // equality, which is case-sensitive, so "a" is added even when "A" exists.
                        if (!string.IsNullOrEmpty(text) && !currentValues.Contains(text))
                        {
                            (e.Parameter as MetaItemBasic).AddConstrainedItemString(text);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if(this.PropertyChanged!=null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Names the new item from the localized "new item" text, made unique within MetaDataItems
        /// by CollectionHelper. The item starts as a String type with an empty second value, and is
        /// then selected and scrolled into view so the user can edit it at once. Failures come back
        /// as ControlUserException for the click handler to report.
        /// </summary>
        private void Control_AddNewBasicMetaItem()
        {
            try
            {
                if (this.MetaDataItems != null)
                {
                    var newMetaItemName = CollectionHelper.GetUniqueName(PelneRex.Client.Globalization.Shared.NewItem, this.MetaDataItems, true, false);
                    MetaItemBasic newMetaItem = new MetaItemBasic(newMetaItemName, string.Empty, ColumnDataType.String);
                    this.MetaDataItems.Add(newMetaItem);

                    // Select added row and scroll new row into view
                    CollectionViewHelper.SelectItem(
                        this.MetaDataItems,
                        newMetaItem);
                    metaDataList.ScrollIntoView(newMetaItem);
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToAddANewMetaItem(ex);
            }
        }

        /// <summary>
        /// Same flow as the basic add, but the item refers to a managed list. Its default list is
        /// the first by Name in alphabetical order; if no lists are available, List is left unset.
        /// </summary>
        private void Control_AddNewManagedListMetaItem()
        {
            try
            {
                if (this.MetaDataItems != null)
                {
                    var newMetaItemName = CollectionHelper.GetUniqueName(PelneRex.Client.Globalization.Shared.NewItem, this.MetaDataItems, true, false);
                    MetaItemManagedList newMetaItem = new MetaItemManagedList(newMetaItemName, string.Empty);
                    // Default the selected managed list to the first list
                    if (this.AvailableManagedLists.Any())
                    {
                        newMetaItem.List = this.AvailableManagedLists.OrderBy(list => list.Name).First();
                    }

                    this.MetaDataItems.Add(newMetaItem);

                    // Select added row and scroll new row into view
                    CollectionViewHelper.SelectItem(
                        this.MetaDataItems,
                        newMetaItem);
                    metaDataList.ScrollIntoView(newMetaItem);
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToAddANewMetaItem(ex);
            }
        }

        /// <summary>
        /// Snapshots the selection with ToList before removing, because each removal changes
        /// metaDataList.SelectedItems. Items are removed by Name, which relies on the names being
        /// unique in the collection, as the add actions make them. Cast throws if a selected row is
        /// not an IMetaItem, and that failure is wrapped in ControlUserException.
        /// </summary>
        private void Control_RemoveSelectedMetaItems()
        {
            try
            {
                if (this.metaDataList.SelectedItems.Count > 0)
                {
                    var selectedItems = this.metaDataList.SelectedItems.Cast<IMetaItem>().Select(item => item).ToList();
                    foreach (var item in selectedItems)
                    {
                        this.MetaDataItems.Remove(item.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToRemoveSelectedMetaItems(ex);
            }
        }

        /// <summary>
        /// When a control inside a row takes focus, that row becomes selected. If the row was not
        /// already selected, the other selections are cleared first, so focusing a new row gives a
        /// single selection, while focusing within an already selected row keeps a multi-row
        /// selection.
        /// </summary>
        private void UIElement_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                FrameworkElement element = e.OriginalSource as FrameworkElement;
                if (element != null)
                {
                    if (!UIHelper.IsListRowSelected(element))
                    {
                        // Clear all other row selection
                        UIHelper.ClearSelection(this.metaDataList);
                    }
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The popup's DataContext becomes the clicked item, so the value-list commands inside the
        /// popup receive this MetaItemBasic as their parameter. The popup is centred on sender, the
        /// button that handled the click, rather than on the original source element.
        /// </summary>
        private void editParameterListValues_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FrameworkElement element = e.OriginalSource as FrameworkElement;
                if (element != null)
                {
                    var metaDataItem = element.DataContext as MetaItemBasic;
                    if (metaDataItem != null)
                    {
                        // Bind to the list item that is being edited and display the Constrained Value List popup
                        this.constrainedValueListEditorPopup.DataContext = metaDataItem;
                        this.constrainedValueListEditorPopup.Placement = PlacementMode.Center;
                        this.constrainedValueListEditorPopup.PlacementTarget = (UIElement)sender;
                        this.constrainedValueListEditorPopup.IsOpen = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The action helpers throw ControlUserException; the handler catches it and reports it, so
        /// a failed add does not escape the click event.
        /// </summary>
        private void addBasicMetaItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_AddNewBasicMetaItem();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void addManagedListMetaItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_AddNewManagedListMetaItem();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Nullable because the event has no handlers until something subscribes;
        /// RaisePropertyChanged checks for that.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        
        #endregion
    }
}
