/*
 * Code-behind for a WPF user control that edits a MetaItems collection supplied through a
 * dependency property, where each basic item can also have a list of constrained values edited in
 * a popup. Routed commands from ResonanceCommands drive most of the work.
 * CommandBinding_CanExecute enables each command only when the selection and parameter fit.
 * CommandBinding_Executed then promotes, demotes or removes items, and adds, removes, copies or
 * pastes constrained values. Click handlers add basic or managed-list items and open the popup.
 * The private Control_ methods wrap failures in ControlUserException, and each event handler
 * catches exceptions and passes them to AppMessageExceptionHandler under "UI Policy".
 */
using Microsoft.Win32;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Shared.Lists;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Client = global::PelneRex.Client;
    public partial class MetaItemsEditor : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the collection being edited. It has no change callback, so the handlers read it
        /// when they run instead of reacting when it is replaced; the null checks below cover the
        /// time before it is bound.
        /// </summary>
        public static readonly DependencyProperty MetaDataItemsProperty =
            DependencyProperty.Register(
            "MetaDataItems",
            typeof(MetaItems),
            typeof(MetaItemsEditor),
            new PropertyMetadata((PropertyChangedCallback)null)
            );

        /// <summary>
        /// Heading text for the editor; plain storage with no change callback.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
            "Title",
            typeof(string),
            typeof(MetaItemsEditor),
            new PropertyMetadata((PropertyChangedCallback)null)
            );

        /// <summary>
        /// Managed lists offered to managed-list items; Control_AddNewManagedListMetaItem uses the
        /// first of these by Name as the default list of a new item.
        /// </summary>
        public static readonly DependencyProperty AvailableManagedListsProperty =
            DependencyProperty.Register(
            "AvailableManagedLists",
            typeof(ManagedLists),
            typeof(MetaItemsEditor),
            new PropertyMetadata((PropertyChangedCallback)null)
            );

        /// <summary>
        /// Header text for the offer history name column; the constructor gives it a localized
        /// default.
        /// </summary>
        public static readonly DependencyProperty OfferHistoryMetaNameColumnNameProperty =
            DependencyProperty.Register(
            "OfferHistoryMetaNameColumnName",
            typeof(string),
            typeof(MetaItemsEditor),
            new PropertyMetadata((PropertyChangedCallback)null)
            );

        public MetaItemsEditor()
        {
            InitializeComponent();

            // SetCurrentValue changes the effective value without changing its value source, so
            // bindings or values set on the control afterwards still take effect.
            this.SetCurrentValue(OfferHistoryMetaNameColumnNameProperty, PelneRex.Client.Globalization.Shared.OfferHistoryMetaName);
        }

        public MetaItems MetaDataItems
        {
            get
            {
                return (MetaItems)this.GetValue(MetaDataItemsProperty);
            }
            set
            {
                this.SetValue(MetaDataItemsProperty, value);
            }
        }

        public string Title
        {
            get
            {
                return (string)this.GetValue(TitleProperty);
            }
            set
            {
                this.SetValue(TitleProperty, value);
            }
        }

        public string OfferHistoryMetaNameColumnName
        {
            get
            {
                return (string)this.GetValue(OfferHistoryMetaNameColumnNameProperty);
            }
            set
            {
                this.SetValue(OfferHistoryMetaNameColumnNameProperty, value);
            }
        }

        public ManagedLists AvailableManagedLists
        {
            get
            {
                return (ManagedLists)this.GetValue(AvailableManagedListsProperty);
            }
            set
            {
                this.SetValue(AvailableManagedListsProperty, value);
            }
        }

        /// <summary>
        /// Every ColumnDataType except None and Any, ordered alphabetically by enum name rather
        /// than by numeric value; the query is rebuilt on each get and evaluated only when
        /// enumerated.
        /// </summary>
        public IEnumerable<ColumnDataType> SupportedDataTypes
        {
            get
            {
                var supported = Enum.GetValues(typeof(ColumnDataType))
                                    .Cast<ColumnDataType>()
                                    .Where(value =>
                                        value != ColumnDataType.None &&
                                        value != ColumnDataType.Any
                                    );
                var orderByName = supported.OrderBy(value => value.ToString());
                return orderByName;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// e.CanExecute keeps its false default unless the matching condition below holds, so any
        /// command without a branch here stays disabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PromoteItem)
                {
                    // Promote and demote need exactly one selected row that is an IMetaItem, and
                    // the collection itself decides through CanPromote or CanDemote whether that
                    // item can move.
                    if (this.MetaDataItems != null &&
                        this.metaDataList != null &&
                        this.metaDataList.SelectedItems.Count == 1 && 
                        this.metaDataList.SelectedItem is IMetaItem && 
                        this.MetaDataItems.CanPromote((IMetaItem)this.metaDataList.SelectedItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    if (this.MetaDataItems != null &&
                        this.metaDataList != null &&
                        this.metaDataList.SelectedItems.Count == 1 &&
                        this.metaDataList.SelectedItem is IMetaItem &&
                        this.MetaDataItems.CanDemote((IMetaItem)this.metaDataList.SelectedItem))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // Adding a constrained value needs only a MetaItemBasic as the command
                    // parameter.
                    if (e.Parameter is MetaItemBasic)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // RemoveItem is shared: a MetaItemBasic parameter targets the selected values
                    // in the popup's constrained value list box, while a MetaItems parameter
                    // targets the selected rows of the main list.
                    if (e.Parameter is MetaItemBasic && this.constrainedValueListBox != null)
                    {
                        if (this.constrainedValueListBox.SelectedItems != null &&
                            this.constrainedValueListBox.SelectedItems.Count > 0)
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Parameter is PelneRex.Resonance.Interactions.MetaItems && this.metaDataList != null)
                    {
                        if (this.metaDataList.SelectedItems != null &&
                            this.metaDataList.SelectedItems.Count > 0)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard)
                {
                    if (e.Parameter is MetaItemBasic)
                    {
                        // Copy is enabled only when the item has at least one constrained value.
                        if ((e.Parameter as MetaItemBasic).ConstrainedValueList != null &&
                            (e.Parameter as MetaItemBasic).ConstrainedValueList.Any())
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PasteFromClipboard)
                {
                    // Paste needs only some text on the clipboard; the text is split and filtered
                    // when the command runs.
                    if (e.Parameter is MetaItemBasic && System.Windows.Clipboard.ContainsText())
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Handles focus arriving at any element inside the control, using OriginalSource to find
        /// the element that actually received focus, so the selected row follows keyboard focus.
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
                        //The focus has moved from the list row editor to a new list row, clear all selections.
                        UIHelper.ClearSelection(this.metaDataList);
                    }

                    //Select the row that has focus
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the constrained value editor for the row whose button was clicked; only rows whose
        /// DataContext is a MetaItemBasic open it, and other item types do nothing.
        /// </summary>
        private void editParameterListValues_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FrameworkElement element = e.OriginalSource as FrameworkElement;

                if (element != null)
                {
                    MetaItemBasic attributeItem = element.DataContext as MetaItemBasic;

                    if (attributeItem != null)
                    {
                        //Set constrainedValueListEditorPopup's data context to this item
                        this.constrainedValueListEditorPopup.DataContext = attributeItem;
                        // The popup is anchored below sender, the element the handler is attached
                        // to, which can differ from OriginalSource when the click starts on a
                        // nested element.
                        this.constrainedValueListEditorPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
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
        /// Runs only for commands CommandBinding_CanExecute enabled, so each branch relies on the
        /// conditions checked there, such as a single selected IMetaItem for promote and demote.
        /// </summary>
        private void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is PelneRex.Resonance.Interactions.MetaItems)
                    {
                        Control_RemoveSelectedMetaItems();
                    }
                    else if (e.Parameter is PelneRex.Resonance.Interactions.MetaItemBasic)
                    {
                        // The selected values are copied into a list first, because removing them
                        // from ConstrainedValueList can change SelectedItems while it is being
                        // enumerated.
                        List<ContrainedValueItem> deletedValues = this.constrainedValueListBox.SelectedItems.Cast<ContrainedValueItem>().Select(valueItem => valueItem).ToList();

                        foreach (ContrainedValueItem value in deletedValues)
                        {
                            (e.Parameter as PelneRex.Resonance.Interactions.MetaItemBasic).ConstrainedValueList.Remove(value);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PromoteItem || e.Command == ResonanceCommands.DemoteItem)
                {
                    // The cast is valid because CanExecute required exactly one selected
                    // IMetaItem; PromoteObject and DemoteObject on the collection do the actual
                    // move.
                    IMetaItem attribute = (IMetaItem)this.metaDataList.SelectedItem;

                    if (e.Command == ResonanceCommands.PromoteItem)
                    {
                        this.MetaDataItems.PromoteObject(attribute);
                    }
                    else if (e.Command == ResonanceCommands.DemoteItem)
                    {
                        this.MetaDataItems.DemoteObject(attribute);
                    }
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    (e.Parameter as MetaItemBasic)?.AddConstrainedItemString(PelneRex.Client.Globalization.Shared.NewValueLowerCase);
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard)
                {
                    // Writes each value's ToString on its own line; for example, values 1 and 2
                    // give "1" and "2" on separate lines, the same form that paste splits back
                    // into values.
                    StringBuilder sb = new StringBuilder(128);

                    foreach (ContrainedValueItem valueItem in (e.Parameter as PelneRex.Resonance.Interactions.MetaItemBasic).ConstrainedValueList)
                    {
                        sb.AppendLine(valueItem.Value.ToString());
                    }

                    // Replaces the whole clipboard text, then reports the copy on the status bar.
                    System.Windows.Clipboard.SetText(sb.ToString());

                    UIHelper.SetStatusBarText(Client.Globalization.Shared.ListValuesCopiedToClipboard);
                }
                else if (e.Command == ResonanceCommands.PasteFromClipboard)
                {
                    if (e.Parameter is PelneRex.Resonance.Interactions.MetaItemBasic)
                    {
                        string clipboardText = Clipboard.GetText();
                        // Windows line endings are normalized before splitting on \n; for example,
                        // "a\r\nb\r\n" gives "a", "b" and a trailing empty string, which the loop
                        // below skips.
                        string[] lines = clipboardText.Replace("\r\n", "\n").Split('\n');
                        // Only string values take part in the duplicate check; values of other
                        // types are never matched against pasted lines.
                        var currentValues = (e.Parameter as PelneRex.Resonance.Interactions.MetaItemBasic)
                                                    .ConstrainedValueList
                                                    .Where(value => value.Value is string)
                                                    .Select(value => (string)value.Value)
                                                    .ToList();

                        foreach (String line in lines)
                        {
                            // Skips empty lines and lines equal to a string value that was present
                            // before the paste; the comparison is ordinal and case-sensitive, so
                            // "A" and "a" count as different values.
                            if (!string.IsNullOrEmpty(line) && !currentValues.Contains(line))
                            {
                                (e.Parameter as PelneRex.Resonance.Interactions.MetaItemBasic).AddConstrainedItemString(line);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Adds a String-typed basic item named from the localized new-item text, which
        /// CollectionHelper makes unique against the existing names, then selects it and scrolls to
        /// it. Nothing happens while MetaDataItems is unbound, and failures are rethrown wrapped so
        /// the click handler can report them.
        /// </summary>
        private void Control_AddNewBasicMetaItem()
        {
            try
            {
                if (this.MetaDataItems != null)
                {
                    var uniqueName = CollectionHelper.GetUniqueName(PelneRex.Client.Globalization.Shared.NewItem, this.MetaDataItems, true);
                    var newAttribute = new MetaItemBasic(uniqueName, string.Empty, ColumnDataType.String);

                    this.MetaDataItems.Add(newAttribute);

                    //Select the new attribute
                    PelneRex.Resonance.ClientFramework.Helpers.CollectionViewHelper.SelectItem(this.MetaDataItems, newAttribute);
                    // Selection goes through the collection view helper, and ScrollIntoView then
                    // brings the new row into view in the list.
                    this.metaDataList.ScrollIntoView(newAttribute);
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToAddANewMetaItem(ex);
            }
        }

        /// <summary>
        /// Same flow as Control_AddNewBasicMetaItem but for a managed-list item; it expects
        /// AvailableManagedLists to be set, since Any is called on it, and if it is not, the
        /// resulting exception is wrapped like any other failure.
        /// </summary>
        private void Control_AddNewManagedListMetaItem()
        {
            try
            {
                if (this.MetaDataItems != null)
                {
                    var uniqueName = CollectionHelper.GetUniqueName(PelneRex.Client.Globalization.Shared.NewItem, this.MetaDataItems, true);
                    var newAttribute = new MetaItemManagedList(uniqueName, string.Empty);

                    // Initialize List to use first list
                    if (this.AvailableManagedLists.Any())
                    {
                        // The default is the first list in alphabetical order of Name; when no
                        // lists are available, the new item's List is left unset.
                        newAttribute.List = this.AvailableManagedLists.OrderBy(list => list.Name).First();
                    }

                    this.MetaDataItems.Add(newAttribute);

                    //Select the new attribute
                    CollectionViewHelper.SelectItem(this.MetaDataItems, newAttribute);
                    this.metaDataList.ScrollIntoView(newAttribute);
                }
            }
            catch (Exception ex)
            {
                throw ControlUserException.FailedToAddANewMetaItem(ex);
            }
        }

        /// <summary>
        /// Passes failures from adding the item to the shared UI handler so they do not escape the
        /// click event.
        /// </summary>
        private void addBasicMetaItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_AddNewBasicMetaItem();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same reporting as addBasicMetaItem_Click, for managed-list items.
        /// </summary>
        private void addManagedListMetaItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_AddNewManagedListMetaItem();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Removes each selected row from MetaDataItems by its Name. The selection is copied first
        /// because each removal updates SelectedItems during the loop, and the cast expects every
        /// selected row to be an IMetaItem.
        /// </summary>
        private void Control_RemoveSelectedMetaItems()
        {
            try
            {
                if (this.metaDataList.SelectedItems.Count > 0)
                {
                    var itemsToRemove = this.metaDataList.SelectedItems.Cast<IMetaItem>().Select(item => item).ToList();

                    foreach (var itemToRemove in itemsToRemove)
                    {
                        this.MetaDataItems.Remove(itemToRemove.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, including an invalid cast of a selected row, are rethrown wrapped for
                // CommandBinding_Executed to report.
                throw ControlUserException.FailedToRemoveSelectedMetaItems(ex);
            }
        }
    }
}
