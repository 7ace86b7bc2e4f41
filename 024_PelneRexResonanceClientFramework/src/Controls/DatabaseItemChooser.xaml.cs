/*
 * A WPF user control that lets the user pick a database table or column, holds the pick in
 * ChosenDatabaseItem, and raises a bubbling routed event whenever that value changes. The browse
 * button first opens a popup with the session's recent items, filtered by Mode, plus any
 * CommonTables. If both lists are empty, it executes ResonanceCommands.ChooseDatabaseItem with
 * Mode as the parameter instead. How names are displayed is controlled by the "nameConverter"
 * InfoTextConverter resource, and InfoText, HideDatabaseName and UseDisplayNameWherePossible are
 * forwarded to it. The clear command is only enabled when AllowClear is set and an item is chosen.
 */
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Client = global::PelneRex.Client;
    public partial class DatabaseItemChooser : UserControl
    {
        /// <summary>
        /// Converter instance taken from the XAML resources, so setting InfoText or
        /// HideDatabaseName on it changes what the bound name text shows.
        /// </summary>
        private readonly InfoTextConverter _infoTextNameConverter;

        public DatabaseItemChooser()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since the resource is defined in the XAML and
            // FindResource throws if the key is missing; the cast throws if the resource is of
            // another type.
            this._infoTextNameConverter = (InfoTextConverter)this.FindResource("nameConverter");

            // SetCurrentValue gives per-instance starting values without replacing bindings or
            // local values set later from XAML; ShowTargetTable therefore starts true here even
            // though its metadata default is false.
            this.SetCurrentValue(ShowTargetTableProperty, true);
            this.SetCurrentValue(BrowseButtonToolipProperty, Client.Globalization.Shared.BrowseWithEllipsis);
            this.SetCurrentValue(InnerPaddingProperty, new Thickness(4));
            // A fresh list for each instance, because a reference-type default in property
            // metadata would be one object shared by every control.
            this.SetCurrentValue(CommonTablesProperty, new List<DatabaseTable>());
        }

        #region Dependency Properties

        /// <summary>
        /// Bubble routing lets any ancestor react to a new pick without a reference to this
        /// control; handlers receive the old and new ISerializor.
        /// </summary>
        public static readonly RoutedEvent ChosenDatabaseItemChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ChosenDatabaseItemChanged),
                                             RoutingStrategy.Bubble,
                                             typeof(RoutedPropertyChangedEventHandler<ISerializor>),
                                             typeof(DatabaseItemChooser));

        public event RoutedPropertyChangedEventHandler<ISerializor> ChosenDatabaseItemChanged
        {
            add => AddHandler(ChosenDatabaseItemChangedEvent, value);
            remove => RemoveHandler(ChosenDatabaseItemChangedEvent, value);
        }

        /// <summary>
        /// Only Table, Column and ColumnFromSingleTable have branches in browseButton_Click and
        /// recentItemsListBox_PreviewMouseUp; in SerializorWithRequirements no recent items are
        /// gathered and a popup click assigns nothing.
        /// </summary>
        public enum ItemSelectionMode
        {
            Table,
            ColumnFromSingleTable,
            Column,
            /// <summary>A column chosen for an object that states its own requirements.</summary>
            SerializorWithRequirements
        }

        /// <summary>
        /// Allows selecting columns as well as tables.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
            nameof(Mode),
            typeof(ItemSelectionMode),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(ItemSelectionMode.Table));
        public ItemSelectionMode Mode
        {
            get { return (ItemSelectionMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        /// <summary>
        /// BindsTwoWayByDefault makes a plain binding write the user's pick, or a clear, back to
        /// its source without Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty ChosenDatabaseItemProperty = DependencyProperty.Register(
            nameof(ChosenDatabaseItem),
            typeof(ISerializor),
            typeof(DatabaseItemChooser),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnChosenDatabaseItemChanged));
        public ISerializor ChosenDatabaseItem
        {
            get { return (ISerializor)GetValue(ChosenDatabaseItemProperty); }
            set { SetValue(ChosenDatabaseItemProperty, value); }
        }

        [ExcludeCodeCoverage]
        private static void OnChosenDatabaseItemChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Turns every value change, including one coming in through a binding, into a
            // ChosenDatabaseItemChanged event carrying the old and new values; exceptions are
            // passed to the UI exception handler instead of escaping the property system.
            try
            {
                var control = ((DatabaseItemChooser)obj);
                control.RaiseEvent(new RoutedPropertyChangedEventArgs<ISerializor>(
                    (ISerializor?)args.OldValue,
                    (ISerializor?)args.NewValue,
                    DatabaseItemChooser.ChosenDatabaseItemChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Read only in ColumnFromSingleTable mode, where recent columns are limited to this
        /// table's name; if it is null in that mode, no recent items are offered.
        /// </summary>
        public static readonly DependencyProperty TargetTableProperty = DependencyProperty.Register(
            nameof(TargetTable),
            typeof(DatabaseTable),
            typeof(DatabaseItemChooser));
        public DatabaseTable? TargetTable
        {
            get { return (DatabaseTable?)GetValue(TargetTableProperty); }
            set { SetValue(TargetTableProperty, value); }
        }

        public static readonly DependencyProperty VisibleTableNamesProperty = DependencyProperty.Register(
            nameof(VisibleTableNames), typeof(List<string>), typeof(DatabaseItemChooser));
        public List<string> VisibleTableNames
        {
            get { return (List<string>)GetValue(VisibleTableNamesProperty); }
            set { SetValue(VisibleTableNamesProperty, value); }
        }

        /// <summary>
        /// Indicates whether to show the target table or not.
        /// </summary>
        public static readonly DependencyProperty ShowTargetTableProperty = DependencyProperty.Register(
            nameof(ShowTargetTable),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new UIPropertyMetadata(false));
        public bool ShowTargetTable
        {
            get { return (bool)GetValue(ShowTargetTableProperty); }
            set { SetValue(ShowTargetTableProperty, value); }
        }

        /// <summary>
        /// Explicit casts: ChosenTable throws InvalidCastException when the chosen item is a
        /// column, ChosenColumn throws when it is a table, and both return null when nothing is
        /// chosen, so read the one that matches Mode.
        /// </summary>
        public DatabaseTable? ChosenTable => (DatabaseTable?)this.GetValue(ChosenDatabaseItemProperty);

        public DatabaseColumn? ChosenColumn => (DatabaseColumn?)this.GetValue(ChosenDatabaseItemProperty);

        /// <summary>
        /// Specifies the information text to show. If none is provided, the name of the chosen item
        /// will be used.
        /// </summary>
        public static readonly DependencyProperty InfoTextProperty = DependencyProperty.Register(
            nameof(InfoText),
            typeof(string),
            typeof(DatabaseItemChooser),
            new UIPropertyMetadata((string?)null, OnInfoTextChanged));
        public string? InfoText
        {
            get => (string?)GetValue(InfoTextProperty);
            set => SetValue(InfoTextProperty, value);
        }

        [ExcludeCodeCoverage]
        private static void OnInfoTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Only a non-null string is forwarded, so setting InfoText back to null leaves the
                // converter with whatever text it already had.
                if (sender is DatabaseItemChooser comboSelector)
                {
                    var newValue = e.NewValue as string;
                    if (newValue != null)
                    {
                        comboSelector.InformationText = newValue;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
        /// <summary>
        /// Not a dependency property: it reads and writes the converter directly, so it raises no
        /// change notification and cannot be a binding target.
        /// </summary>
        protected string? InformationText
        {
            get
            {
                return this._infoTextNameConverter.InfoText;
            }
            set
            {
                this._infoTextNameConverter.InfoText = value;
            }
        }

        /// <summary>
        /// Also a plain forwarding property, so it can only be set as a fixed value or from code,
        /// not bound; the converter decides what hiding the database name means for the text.
        /// </summary>
        public bool HideDatabaseName
        {
            get
            {
                return this._infoTextNameConverter.HideDatabaseName;
            }
            set
            {
                this._infoTextNameConverter.HideDatabaseName = value;
            }
        }

        public static readonly DependencyProperty FixedDatabaseIDProperty = DependencyProperty.Register(
            nameof(FixedDatabaseID),
            typeof(Guid?),
            typeof(DatabaseItemChooser));
        public Guid? FixedDatabaseID
        {
            get { return (Guid?)GetValue(FixedDatabaseIDProperty); }
            set { SetValue(FixedDatabaseIDProperty, value); }
        }

        /// <summary>
        /// Allows setting the padding inside the control, such as to align the text inside the control
        /// with fields above it.
        /// </summary>
        public static readonly DependencyProperty InnerPaddingProperty = DependencyProperty.Register(
            nameof(InnerPadding), typeof(Thickness), typeof(DatabaseItemChooser));
        public Thickness InnerPadding
        {
            get { return (Thickness)GetValue(InnerPaddingProperty); }
            set { SetValue(InnerPaddingProperty, value); }
        }

        /// <summary>
        /// Checked by CommandBinding_CanExecute to enable ResonanceCommands.ClearItem.
        /// </summary>
        public static readonly DependencyProperty AllowClearProperty = DependencyProperty.Register(
            nameof(AllowClear),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(false));
        public bool AllowClear
        {
            get { return (bool)GetValue(AllowClearProperty); }
            set { SetValue(AllowClearProperty, value); }
        }

        public static readonly DependencyProperty AreButtonsAlwaysVisibleProperty = DependencyProperty.Register(
            nameof(AreButtonsAlwaysVisible),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(false));
        public bool AreButtonsAlwaysVisible
        {
            get { return (bool)GetValue(AreButtonsAlwaysVisibleProperty); }
            set { SetValue(AreButtonsAlwaysVisibleProperty, value); }
        }

        public static readonly DependencyProperty OnlyDatabasesWithJoinsSupportProperty = DependencyProperty.Register(
            nameof(OnlyDatabasesWithJoinsSupport),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(false));
        public bool OnlyDatabasesWithJoinsSupport
        {
            get { return (bool)GetValue(OnlyDatabasesWithJoinsSupportProperty); }
            set { SetValue(OnlyDatabasesWithJoinsSupportProperty, value); }
        }

        public static readonly DependencyProperty HidePIIVaultsProperty = DependencyProperty.Register(
            nameof(HidePIIVaults),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(false));
        public bool HidePIIVaults
        {
            get { return (bool)GetValue(HidePIIVaultsProperty); }
            set { SetValue(HidePIIVaultsProperty, value); }
        }

        /// <summary>
        /// When true, a mouse-up on the popup's browse button opens the chooser command straight
        /// away (see recentItemsBrowseButton_PreviewMouseUp).
        /// </summary>
        public static readonly DependencyProperty IsHostedWithinTreeViewProperty = DependencyProperty.Register(
            nameof(IsHostedWithinTreeView),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(false));
        public bool IsHostedWithinTreeView
        {
            get { return (bool)GetValue(IsHostedWithinTreeViewProperty); }
            set { SetValue(IsHostedWithinTreeViewProperty, value); }
        }

        public static readonly DependencyProperty BrowseButtonToolipProperty = DependencyProperty.Register(
            nameof(BrowseButtonToolip),
            typeof(object),
            typeof(DatabaseItemChooser));
        public object? BrowseButtonToolip
        {
            get { return (object?)GetValue(BrowseButtonToolipProperty); }
            set { SetValue(BrowseButtonToolipProperty, value); }
        }

        /// <summary>
        /// Each table is wrapped as a DatabaseRecentItem and shown in the popup's common-tables
        /// list; a non-empty list opens the popup even when there are no recent items.
        /// </summary>
        public static readonly DependencyProperty CommonTablesProperty = DependencyProperty.Register(
            nameof(CommonTables),
            typeof(List<DatabaseTable>),
            typeof(DatabaseItemChooser));
        public List<DatabaseTable>? CommonTables
        {
            get { return (List<DatabaseTable>?)GetValue(CommonTablesProperty); }
            set { SetValue(CommonTablesProperty, value); }
        }

        public static readonly DependencyProperty IsIconVisibleProperty = DependencyProperty.Register(
            nameof(IsIconVisible),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(true));
        public bool IsIconVisible
        {
            get { return (bool)GetValue(IsIconVisibleProperty); }
            set { SetValue(IsIconVisibleProperty, value); }
        }

        public static readonly DependencyProperty UseDisplayNameWherePossibleProperty = DependencyProperty.Register(
           nameof(UseDisplayNameWherePossible),
           typeof(bool),
           typeof(DatabaseItemChooser),
           new PropertyMetadata(false, OnUseDisplayNameWherePossibleChanged));
        public bool UseDisplayNameWherePossible
        {
            get { return (bool)GetValue(UseDisplayNameWherePossibleProperty); }
            set { SetValue(UseDisplayNameWherePossibleProperty, value); }
        }

        [ExcludeCodeCoverage]
        private static void OnUseDisplayNameWherePossibleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // The pattern match on bool also rejects an unset or unexpected value, so only a
                // real true or false reaches the converter.
                if (sender is DatabaseItemChooser formControl &&
                    e.NewValue is bool isVisible)
                {
                    // Looked up through this control's own Resources indexer, which yields null
                    // when the key is absent, so in that case the flag is simply not applied.
                    var converter = (InfoTextConverter?)formControl.Resources["nameConverter"];
                    if (converter != null)
                    {
                        converter.UseDisplayNameWherePossible = isVisible;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        public static readonly DependencyProperty IsDropDownArrowVisibleProperty = DependencyProperty.Register(
            nameof(IsDropDownArrowVisible),
            typeof(bool),
            typeof(DatabaseItemChooser),
            new PropertyMetadata(false));
        public bool IsDropDownArrowVisible
        {
            get { return (bool)GetValue(IsDropDownArrowVisibleProperty); }
            set { SetValue(IsDropDownArrowVisibleProperty, value); }
        }

        #endregion

        [ExcludeCodeCoverage]
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // CanExecute starts false, so ClearItem is enabled only when all three checks
                // pass; other commands routed here are left untouched.
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    if (this.AllowClear)
                    {
                        if (this.ChosenDatabaseItem != null)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [ExcludeCodeCoverage]
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    // SetCurrentValue keeps any existing binding, so the null travels back through
                    // the two-way binding and OnChosenDatabaseItemChanged raises the change event.
                    this.SetCurrentValue(ChosenDatabaseItemProperty, null);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [ExcludeCodeCoverage]
        private void browseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stays null when no branch matches, for example in SerializorWithRequirements
                // mode or ColumnFromSingleTable with no TargetTable.
                IOrderedEnumerable<DatabaseRecentItem>? recentItems = null;
                if (this.Mode == ItemSelectionMode.Column)
                {
                    recentItems = ClientSessionHelper.CurrentSession.RecentItems.DatabaseRecentItems
                        .Where(recentItem =>
                        {
                            // Keeps recent columns other than the current choice, newest first by
                            // DateAdded; when nothing is chosen, every recent column qualifies.
                            return recentItem.DatabaseItem is DatabaseColumn &&
                                (this.ChosenDatabaseItem == null ||
                                (this.ChosenDatabaseItem != null && recentItem.DatabaseItem != this.ChosenDatabaseItem));
                        })
                        .OrderByDescending(recentItem => recentItem.DateAdded);
                }
                else if (this.Mode == ItemSelectionMode.Table)
                {
                    recentItems = ClientSessionHelper.CurrentSession.RecentItems.DatabaseRecentItems
                        .Where(recentItem =>
                        {
                            // Same filter as the Column branch, but for tables.
                            return recentItem.DatabaseItem is DatabaseTable &&
                                (this.ChosenDatabaseItem == null ||
                                (this.ChosenDatabaseItem != null && recentItem.DatabaseItem != this.ChosenDatabaseItem));
                        })
                        .OrderByDescending(recentItem => recentItem.DateAdded);
                }
                else if (this.Mode == ItemSelectionMode.ColumnFromSingleTable)
                {
                    if (this.TargetTable != null)
                    {
                        recentItems = ClientSessionHelper.CurrentSession.RecentItems.DatabaseRecentItems
                            .Where(recentItem =>
                            {
                                // Only columns pass; the current choice is excluded, and the rest
                                // must belong to the target table.
                                if (recentItem.DatabaseItem is DatabaseColumn column)
                                {
                                    if (this.ChosenDatabaseItem == null ||
                                        (this.ChosenDatabaseItem != null && recentItem.DatabaseItem != this.ChosenDatabaseItem))
                                    {
                                        // The table-name match ignores case: with TargetTable
                                        // named "Orders", a recent column whose TableName is
                                        // "orders" is kept, and one from "Customers" is dropped.
                                        return column.TableName.Equals(this.TargetTable.TableName, StringComparison.InvariantCultureIgnoreCase);
                                    }
                                }
                                return false;
                            })
                            .OrderByDescending(recentItem => recentItem.DateAdded);
                    }
                }

                List<DatabaseRecentItem>? commonTables = new List<DatabaseRecentItem>();
                if (this.CommonTables != null &&
                    this.CommonTables.Any())
                {
                    // Each common table is wrapped in a DatabaseRecentItem, with the first
                    // constructor argument passed as null!.
                    commonTables = this.CommonTables
                        .Select(commonTable => new DatabaseRecentItem(null!, commonTable))
                        .ToList();
                }

                // Example: in Table mode with no recent tables other than the current one and an
                // empty CommonTables, both tests fail, so the full chooser command runs instead of
                // an empty popup.
                if ((recentItems != null && recentItems.Any()) ||
                    (commonTables != null && commonTables.Any()))
                {
                    this.commonTablesListBox.ItemsSource = commonTables;
                    this.recentItemsListBox.ItemsSource = recentItems;
                    // New ItemsSource is assigned before scrolling so the list opens at its first
                    // item, which is the newest recent item.
                    UIHelper.ScrollListViewToTop(this.recentItemsListBox);
                    recentItemsPopup.IsOpen = true;
                }
                else
                {
                    // Mode is passed as the command parameter so the command's handler knows
                    // whether a table or a column is wanted.
                    ResonanceCommands.ChooseDatabaseItem.Execute(this.Mode, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [ExcludeCodeCoverage]
        private void recentItemsListBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Ignores clicks whose original source carries no DatabaseRecentItem, such as
                // empty list space, leaving the popup open and the event unhandled.
                if (e.OriginalSource is FrameworkElement element &&
                    element.DataContext is DatabaseRecentItem recentItem)
                {
                    // The item is applied only when its kind matches Mode: a table clicked in
                    // Column mode, or any click in SerializorWithRequirements mode, just closes
                    // the popup and keeps the previous choice.
                    if (
                        ((this.Mode == ItemSelectionMode.Column ||
                        this.Mode == ItemSelectionMode.ColumnFromSingleTable) &&
                        recentItem.DatabaseItem is DatabaseColumn) ||
                        (this.Mode == ItemSelectionMode.Table &&
                        recentItem.DatabaseItem is DatabaseTable))
                    {
                        SetCurrentValue(DatabaseItemChooser.ChosenDatabaseItemProperty, recentItem.DatabaseItem);
                    }

                    recentItemsPopup.IsOpen = false;

                    void FocusMainGrid()
                    {
                        this.mainGrid.Focus();
                    }

                    // Focus is queued on the dispatcher, so it runs after this mouse-up has
                    // finished instead of inside it; marking the event handled keeps later
                    // handlers from processing the same mouse-up.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(FocusMainGrid);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        [ExcludeCodeCoverage]
        private void recentItemsBrowseButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Bypasses the popup only for a tree-view host, and only if the command reports it
                // can run; otherwise the event is left unhandled for normal processing.
                if (this.IsHostedWithinTreeView &&
                    ResonanceCommands.ChooseDatabaseItem.CanExecute(this.Mode, this))
                {
                    ResonanceCommands.ChooseDatabaseItem.Execute(this.Mode, this);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
