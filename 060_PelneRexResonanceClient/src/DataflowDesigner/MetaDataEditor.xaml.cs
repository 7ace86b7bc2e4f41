/*
 * Builds one BlockMetadataViewModel per item of a parent metadata list merged with its overrides,
 * and keeps those view models in step as the overrides change. Setting ParentMetaData or
 * MetaDataOverrides rebuilds the collection through UpdateMetaDataViewModels.
 * SetMetadataViewModels then stores the overrides as CurrentOverrides, which moves the
 * value-change and collection-change subscriptions onto that list. The handlers refresh the
 * matching view model and any managed-list item filtered by the changed item. Loaded and Unloaded
 * attach and detach the subscriptions, and a name filter narrows the default collection view.
 */
namespace PelneRex.Resonance.Client.DataflowDesigner
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using PelneRex.Client.Exceptions;
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Parameter;
    using PelneRex.Resonance.Shared.Lists;
    using PelneRex.Shared;
    using PelneRex.Shared.Storage;

    /// <summary>
    /// Interaction logic for MetaDataEditor.xaml.
    /// </summary>
    public partial class MetaDataEditor : UserControl
    {
        /// <summary>
        /// Records whether the two handlers are attached to _CurrentOverrides;
        /// RegisterOverridesEvents and UnregisterOverridesEvents check it, so repeated Loaded
        /// events or calls cannot subscribe twice or unsubscribe handlers that were never added.
        /// </summary>
        private bool OverridesEventsRegistered;

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MetaDataEditor), new PropertyMetadata(false));

        /// <summary>
        /// Shares its changed callback with MetaDataOverridesProperty, so changing either the
        /// parent list or the overrides rebuilds the whole view model collection.
        /// </summary>
        public static readonly DependencyProperty ParentMetaDataProperty = DependencyProperty.Register("ParentMetaData", typeof(IMetadataList), typeof(MetaDataEditor), new PropertyMetadata(OnMetaDataOverridesChanged));

        public static readonly DependencyProperty MetaDataOverridesProperty = DependencyProperty.Register("MetaDataOverrides", typeof(IMetadataList), typeof(MetaDataEditor), new PropertyMetadata(OnMetaDataOverridesChanged));

        public static readonly DependencyProperty MetaDataViewModelsProperty = DependencyProperty.Register("MetaDataViewModels", typeof(ObservableCollection<BlockMetadataViewModel>), typeof(MetaDataEditor));

        public static readonly DependencyProperty NoItemsTextProperty = DependencyProperty.Register("NoItemsText", typeof(string), typeof(MetaDataEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty IsValueDisplayOnlyProperty = DependencyProperty.Register("IsValueDisplayOnly", typeof(bool), typeof(MetaDataEditor), new PropertyMetadata(false));

        public static readonly DependencyProperty IsInCompactModeProperty = DependencyProperty.Register("IsInCompactMode", typeof(bool), typeof(MetaDataEditor), new PropertyMetadata(false));

        public static readonly DependencyProperty MetadataNameFilterProperty = DependencyProperty.Register("MetadataNameFilter", typeof(string), typeof(MetaDataEditor), new PropertyMetadata(null, OnMetadataNameFilterChanged));

        public static readonly DependencyProperty IsScrollingEnabledProperty = DependencyProperty.Register("IsScrollingEnabled", typeof(bool), typeof(MetaDataEditor), new PropertyMetadata(true));

        public MetaDataEditor()
        {
            this.InitializeComponent();
            // The property is registered without a default, so each instance creates its own
            // collection here; SetCurrentValue sets the value without replacing a binding on the
            // property.
            this.SetCurrentValue(MetaDataViewModelsProperty, new ObservableCollection<BlockMetadataViewModel>());
            this.SetCurrentValue(NoItemsTextProperty, Shared.NoMetadataAttributesHaveBeenDefined);
        }

        public IMetadataList MetaDataOverrides
        {
            // The getter casts to MetaItems, so reading back expects the stored value to be a
            // MetaItems or null.
            get { return (MetaItems)this.GetValue(MetaDataOverridesProperty); }
            set { this.SetValue(MetaDataOverridesProperty, value); }
        }

        public IMetadataList ParentMetaData
        {
            get { return (MetaItems)this.GetValue(ParentMetaDataProperty); }
            set { this.SetValue(ParentMetaDataProperty, value); }
        }

        public ObservableCollection<BlockMetadataViewModel> MetaDataViewModels
        {
            get { return (ObservableCollection<BlockMetadataViewModel>)this.GetValue(MetaDataViewModelsProperty); }
            set { this.SetValue(MetaDataViewModelsProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Runs inside the setter of either list property; errors go to the UI handler here instead
        /// of reaching the code that set the property.
        /// </summary>
        private static void OnMetaDataOverridesChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                if (obj is MetaDataEditor editor)
                {
                    editor.UpdateMetaDataViewModels();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public string NoItemsText
        {
            get { return (string)this.GetValue(NoItemsTextProperty); }
            set { this.SetValue(NoItemsTextProperty, value); }
        }

        public bool IsValueDisplayOnly
        {
            get { return (bool)this.GetValue(IsValueDisplayOnlyProperty); }
            set { this.SetValue(IsValueDisplayOnlyProperty, value); }
        }

        public bool IsInCompactMode
        {
            get { return (bool)this.GetValue(IsInCompactModeProperty); }
            set { this.SetValue(IsInCompactModeProperty, value); }
        }

        public bool IsScrollingEnabled
        {
            get { return (bool)this.GetValue(IsScrollingEnabledProperty); }
            set { this.SetValue(IsScrollingEnabledProperty, value); }
        }

        public string MetadataNameFilter
        {
            get { return (string)this.GetValue(MetadataNameFilterProperty); }
            set { this.SetValue(MetadataNameFilterProperty, value); }
        }

        /// <summary>
        /// Assigning Filter makes the view evaluate the predicate again, and the predicate reads
        /// MetadataNameFilter live. The default view belongs to the collection instance, and
        /// rebuilds only clear that collection, so the filter stays in place across rebuilds.
        /// </summary>
        private static void OnMetadataNameFilterChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is MetaDataEditor editor)
                {
                    var view = CollectionViewSource.GetDefaultView(editor.MetaDataViewModels);
                    if (view != null && view.CanFilter)
                    {
                        view.Filter = editor.MetaDataViewModelsFilter;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// An empty or null filter, or exactly "*", shows every row. Otherwise the match is a
        /// lower-cased substring test: filter "Temp" shows an item named "MaxTemperature". Items
        /// with an empty name are hidden while any filter is set. Lower-casing uses the current
        /// culture.
        /// </summary>
        private bool MetaDataViewModelsFilter(object element)
        {
            if (!string.IsNullOrEmpty(this.MetadataNameFilter))
            {
                if (this.MetadataNameFilter.Equals("*"))
                {
                    return true;
                }

                var nameFilter = this.MetadataNameFilter.ToLower();

                if (element is BlockMetadataViewModel viewModel
                    && !string.IsNullOrEmpty(viewModel.MetaItem.Name)
                    && viewModel.MetaItem.Name.ToLower().Contains(nameFilter))
                {
                    return true;
                }

                return false;
            }
            else
            {
                return true;
            }
        }

        public void UpdateMetaDataViewModels()
        {
            try
            {
                // Clearing comes first, so a null ParentMetaData leaves the editor empty instead
                // of showing rows from the previous lists.
                this.MetaDataViewModels.Clear();

                if (this.ParentMetaData != null)
                {
                    this.SetMetadataViewModels(this.ParentMetaData, this.MetaDataOverrides);
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure. When the rebuild was triggered by a property change,
                // OnMetaDataOverridesChanged catches this wrapped exception and shows it.
                throw new ControlPelneRexException("Failed to update the metadata view models in the metadata editor", ex);
            }
        }

        private void SetMetadataViewModels(IMetadataList meta, IMetadataList overrides)
        {
            // Nothing is built unless both lists are non-null. A parent with null overrides gives
            // no rows, and CurrentOverrides keeps its previous value.
            if (meta != null && overrides != null)
            {
                // AddOverrides is called on this copy rather than on meta. The unmerged parent
                // list is still needed below to look up each row's parent item.
                var metas = meta.CopyList();

                if (metas is MetaItems parentMetaItems)
                {
                    if (overrides is MetaItems metaOverrides)
                    {
                        // The merge only happens when both the copy and the overrides are
                        // MetaItems. Otherwise the rows are built from the plain copy of the
                        // parent list.
                        metas = parentMetaItems.AddOverrides(metaOverrides);
                    }
                }

                foreach (IMetadataListItem metaUnoverriden in metas)
                {
                    // Managed lists already marked Loaded are set back to NotLoaded before their
                    // view model is created; lists in any other state are left as they are.
                    if (metaUnoverriden is MetaItemManagedList list
                        && list.List != null
                        && list.List.LoadStatus == ListState.Loaded)
                    {
                        list.List.LoadStatus = ListState.NotLoaded;
                    }

                    // Each merged item is paired with its counterpart from the unmerged parent
                    // list, and the overrides list is also handed to the view model.
                    var parentMeta = meta.GetMetadataListItem(metaUnoverriden);

                    var viewModel = new BlockMetadataViewModel(metaUnoverriden, parentMeta, overrides);
                    this.MetaDataViewModels.Add(viewModel);
                }

                // Assigned after all rows exist, so the handlers only fire against a complete
                // collection.
                this.CurrentOverrides = overrides;
            }
        }

        public IMetadataList CurrentOverrides
        {
            get
            {
                return _CurrentOverrides;
            }
            set
            {
                // A reference-equal value returns early and keeps the current subscriptions.
                if (_CurrentOverrides == value)
                    return;
                // Must run before the field is replaced, because UnregisterOverridesEvents
                // detaches from _CurrentOverrides. In the other order the old list would keep its
                // handlers.
                UnregisterOverridesEvents();
                _CurrentOverrides = value;
                RegisterOverridesEvents();
            }
        }

        private IMetadataList _CurrentOverrides;

        private void Overrides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are handled. Replace, Move and Reset notifications cause no
            // refresh. Add passes true to RaisePropertyChangeEvents and Remove passes false.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (IMetaItem item in e.NewItems)
                {
                    this.GetMetaItemViewModel(item)?.RaisePropertyChangeEvents(true);

                    this.UpdateFilterInputs(item);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IMetaItem item in e.OldItems)
                {
                    this.GetMetaItemViewModel(item)?.RaisePropertyChangeEvents(false);

                    this.UpdateFilterInputs(item);
                }
            }
        }

        /// <summary>
        /// Visits every row once per changed item. Rows whose managed list uses metaItem as a
        /// filter input drop a selection that no longer passes the filter and re-notify
        /// FilteredValueList. The changed item's own row is matched by reference and skipped.
        /// </summary>
        private void UpdateFilterInputs(IMetaItem metaItem)
        {
            foreach (var viewModel in this.MetaDataViewModels)
            {
                // Don't update the view model if it is the one its self that raised the event
                if (viewModel.MetaItem != metaItem)
                {
                    if (viewModel.MetaItem is MetaItemManagedList metaManagedList)
                    {
                        if (metaManagedList.IsFilterMeta(metaItem))
                        {
                            viewModel.ClearSelectionIfFilteredOut();
                            viewModel.RaisePropertyChanged("FilteredValueList");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called from the CurrentOverrides setter and on Loaded. With no current overrides, or
        /// handlers already attached, it does nothing.
        /// </summary>
        public void RegisterOverridesEvents()
        {
            if (this._CurrentOverrides != null && !OverridesEventsRegistered)
            {
                this._CurrentOverrides.OnValueChange += Overrides_OnValueChange;
                this._CurrentOverrides.CollectionChanged += Overrides_CollectionChanged;

                OverridesEventsRegistered = true;
            }
        }

        /// <summary>
        /// The counterpart of RegisterOverridesEvents. It does nothing when nothing is attached.
        /// </summary>
        public void UnregisterOverridesEvents()
        {
            if (this._CurrentOverrides != null && OverridesEventsRegistered)
            {
                _CurrentOverrides.OnValueChange -= Overrides_OnValueChange;
                _CurrentOverrides.CollectionChanged -= Overrides_CollectionChanged;

                OverridesEventsRegistered = false;
            }
        }

        /// <summary>
        /// Senders that are not IMetaItem are ignored. A value change is handled like an added
        /// item.
        /// </summary>
        private void Overrides_OnValueChange(object sender, EventArgs e)
        {
            if (sender is IMetaItem item)
            {
                this.GetMetaItemViewModel(item)?.RaisePropertyChangeEvents(true);

                this.UpdateFilterInputs(item);
            }
        }

        private BlockMetadataViewModel GetMetaItemViewModel(IMetaItem metaitem)
        {
            // Returns the first row whose item matches by ID or by name, so two items sharing a
            // name resolve to the earlier row. It returns null when none match, which is why
            // callers use ?.
            return this.MetaDataViewModels.FirstOrDefault(m => m.MetaItem.ID == metaitem.ID || m.MetaItem.Name == metaitem.Name);
        }

        public void Clear()
        {
            try
            {
                // Each assignment fires the shared changed callback. The first one already clears
                // the collection because ParentMetaData is then null.
                this.ParentMetaData = null;
                this.MetaDataOverrides = null;
            }
            catch (Exception ex)
            {
                // Failures are rethrown wrapped instead of being shown here.
                throw DataflowDesignerPelneRexException.FailedToClearMetadataEditor(ex);
            }
        }

        private void revertToDefaultButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's DataContext is the row view model it was templated for. Any other
                // sender is ignored.
                if (sender is FrameworkElement button
                    && button.DataContext is BlockMetadataViewModel item)
                {
                    item.RevertToDefault();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void openWikiPage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses e.OriginalSource rather than sender to reach the row's DataContext.
                if (e.OriginalSource is FrameworkElement button
                    && button.DataContext is BlockMetadataViewModel item
                    && item.MetaItem is IMetaItem parameter)
                {
                    // A null or Guid.Empty WikiPageID counts as having no page. Both failure
                    // branches throw user exceptions that the catch below shows.
                    if (parameter.WikiPageID.HasValue
                        && parameter.WikiPageID.Value != Guid.Empty)
                    {
                        ResonanceCommands.MiniBrowseWikiPage.Execute(parameter.WikiPageID.Value, this);
                    }
                    else
                    {
                        throw DataflowDesignerUserException.SelectedMetaItemDoesNotHaveAssociatedWikiPageToOpen();
                    }
                }
                else
                {
                    throw DataflowDesignerUserException.NoMetaItemHasBeenSelectedToOpenAssociatedWikiPage();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void MetaDataEditor_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reattaches the handlers when the control re-enters the visual tree after an
                // Unloaded.
                this.RegisterOverridesEvents();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void MetaDataEditor_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Detaches the handlers while the control is out of the visual tree, so the
                // overrides list holds no references to it.
                this.UnregisterOverridesEvents();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Acts only when the dropdown closes with no selected item. An unloaded managed list is
        /// skipped entirely. A blank selection is restored with the blank label. Any other case
        /// reverts the row to its default and shows that value.
        /// </summary>
        private void comboBoxValueEditor_DropDownClosed(object sender, RoutedEventArgs e)
        {
            if (sender is ClientFramework.Controls.FilterableComboBox combobox)
            {
                if (e.OriginalSource is FrameworkElement source
                    && source.DataContext is BlockMetadataViewModel viewmodel)
                {
                    if (viewmodel.MetaItem is MetaItemManagedList metaList &&
                        !metaList.IsListLoaded)
                    {
                        // Returns before touching the selection while a managed list has not
                        // loaded. An empty selection there does not yet mean the user cleared the
                        // value.
                        return;
                    }

                    if (combobox.SelectedIndex == -1)
                    {
                        if (viewmodel.IsBlankSelection)
                        {
                            combobox.SelectedItem = viewmodel.Value;
                            combobox.Text = Shared.BlankValueWithParenthesis;
                        }
                        else
                        {
                            viewmodel.RevertToDefault();

                            // Shows the label of a ListItem value, for example "High". Otherwise
                            // it shows the default's ToString, or an empty string when the default
                            // is null.
                            combobox.Text = viewmodel.Value is ListItem listItem ? listItem.Label : viewmodel.DefaultValue?.ToString() ?? string.Empty;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps a raw value to the matching ContrainedValueItem of a list. It expects the value in
    /// values[0] and an ObservableCollection of ContrainedValueItem in values[1].
    /// </summary>
    public class ConstrainedValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (values != null && values.Length == 2)
                {
                    var list = values[1] as ObservableCollection<ContrainedValueItem>;

                    if (list != null)
                    {
                        // Returns the first item whose Value equals values[0], with two nulls
                        // counting as a match. If nothing matches, or the input is not two values
                        // with a matching list, it returns null, as it also does on any exception.
                        return list.FirstOrDefault(item =>
                            (item.Value == null && values[0] == null) ||
                            (item.Value != null && item.Value.Equals(values[0])));
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            try
            {
                // Returns the selected item's Value in the first slot and null in the second.
                // Anything else gives a two-element array of nulls, matching the two bound values
                // Convert receives.
                if (value is ContrainedValueItem)
                {
                    return new object[] { (value as ContrainedValueItem).Value, null };
                }

                return new object[2];
            }
            catch
            {
                return new object[2];
            }
        }
    }
}
