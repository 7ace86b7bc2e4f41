/*
 * Implements a widget control that, for one chosen file type, shows a primary action button with
 * its options and a list that switches between recently accessed items, recently modified files or
 * wiki pages. When the widget object is assigned, or one of its key properties changes, the
 * control looks up the task control item for the file type, records whether one was found, and
 * calls Refresh. Recently accessed items are read at once from the session's recent-items
 * collection, which the control subscribes to while loaded. The other two modes are fetched on a
 * BackgroundWorker and wrapped in FileViewModel entries when it completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Security;
using PelneRex.Shared.Plugins;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for FileTypeWidget.xaml
    /// </summary>
    [ResonancePlugin(
        "01317a3e-0971-44c5-9173-c3b9e5c3912e",
        Type = "Widget",   
        TitleKey = "PelneRex.Client.Globalization.Shared.FileType", 
        DescriptionKey = "PelneRex.Client.Globalization.Shared.EnableQuickAccessToSpecificFileTypeAndSeeRecentlyAccessedFilesRecentlySavedFilesOrRecentWikiPages",      
        XAMLFileName = "/PelneRex.Client;component/Widgets/FileTypeWidgetControl.xaml",
        IsAdministrationRequired = false,
        IsDocumentDatabaseEnabled = true,
        Icon = "/PelneRex.Client;component/images/widgets/file_type.png")]
    public partial class FileTypeWidgetControl : WidgetControl
    {
        /// <summary>
        /// Holds the item behind the primary button and its options; it is looked up again whenever
        /// the widget, its file type, its display mode or its large-option setting changes, and it
        /// is null when no item exists for the type.
        /// </summary>
        public static readonly DependencyProperty FileTypeTaskControlItemProperty = DependencyProperty.Register("FileTypeTaskControlItem", typeof(TaskControlItem), typeof(FileTypeWidgetControl), new PropertyMetadata(null));
        /// <summary>
        /// Feeds the recently accessed list; UpdateRecentItems replaces it with a new collection
        /// each time instead of editing the old one in place.
        /// </summary>
        public static readonly DependencyProperty FileTypeRecentItemsProperty = DependencyProperty.Register("FileTypeRecentItems", typeof(ObservableCollection<IRecentItem>), typeof(FileTypeWidgetControl), new PropertyMetadata(null));
        /// <summary>
        /// Feeds the file list for the background-loaded modes; only
        /// RefreshWorker_RunWorkerCompleted assigns it, and each time it assigns a new list.
        /// </summary>
        public static readonly DependencyProperty ItemListFilesProperty = DependencyProperty.Register("ItemListFiles", typeof(List<FileViewModel>), typeof(FileTypeWidgetControl), new PropertyMetadata(null));
        /// <summary>
        /// Defaults to true, so Refresh is not blocked before the first lookup; afterwards it is
        /// true exactly when FileTypeTaskControlItem is non-null.
        /// </summary>
        public static readonly DependencyProperty IsFileTypeValidProperty = DependencyProperty.Register("IsFileTypeValid", typeof(bool), typeof(FileTypeWidgetControl), new PropertyMetadata(true));

        public FileTypeWidgetControl()
        {
            // InitializeComponent runs first so that the named radio buttons and lists exist
            // before any other member touches them.
            InitializeComponent();
            // A single worker serves every background refresh; Refresh checks IsBusy, so at most
            // one search runs at a time and a request made while one is running is dropped rather
            // than queued.
            _refreshWorker = new BackgroundWorker();
            _refreshWorker.DoWork += RefreshWorker_DoWork;
            _refreshWorker.RunWorkerCompleted += RefreshWorker_RunWorkerCompleted;
            // Fills the file-type choices once at construction for the user of the current
            // session; the list is not rebuilt when the widget changes.
            UpdateAvailableFileTypes();
        }

        private readonly BackgroundWorker _refreshWorker;
        /// <summary>
        /// True while RecentItems_CollectionChanged is attached to the current _recentItems; the
        /// setter and the Loaded and Unloaded handlers all check it so the handler is never
        /// attached twice or detached when it is not attached.
        /// </summary>
        private bool _areEventsRegistered;
        /// <summary>
        /// Set only while UpdateRadioButtons checks a button in code, so that the Checked handlers
        /// do not write the mode back, refresh again and raise WidgetUpdatedEvent.
        /// </summary>
        private bool _ignoreEvents;

        /// <summary>
        /// Uses a direct cast, so a Widget of another type throws InvalidCastException, while a
        /// null Widget simply gives null.
        /// </summary>
        private FileTypeWidget ThisWidget => ((FileTypeWidget)Widget);

        public TaskControlItem FileTypeTaskControlItem
        {
            get { return (TaskControlItem)GetValue(FileTypeTaskControlItemProperty); }
            set { SetValue(FileTypeTaskControlItemProperty, value); }
        }

        public ObservableCollection<IRecentItem> FileTypeRecentItems
        {
            get { return (ObservableCollection<IRecentItem>)GetValue(FileTypeRecentItemsProperty); }
            set { SetValue(FileTypeRecentItemsProperty, value); }
        }

        public List<FileViewModel> ItemListFiles
        {
            get { return (List<FileViewModel>)GetValue(ItemListFilesProperty); }
            set { SetValue(ItemListFilesProperty, value); }
        }


        private RecentItems _recentItems;
        public RecentItems RecentItems
        {
            get => _recentItems;
            set
            {
                // Assigning the same collection again returns early, which keeps the subscription
                // count at one and raises no property change.
                if (ReferenceEquals(_recentItems, value))
                {
                    return;
                }

                // We need to unsubscribe to events before and re-register events on the new object 
                // so that we would not have a memory leak
                if (_recentItems != null && _areEventsRegistered)
                {
                    _recentItems.CollectionChanged -= RecentItems_CollectionChanged;
                    _areEventsRegistered = false;
                }

                _recentItems = value;

                // The new collection gets the handler even when the old one had already been
                // detached by Unloaded, because the flag was false at that point.
                if (_recentItems != null && !_areEventsRegistered)
                {
                    _recentItems.CollectionChanged += RecentItems_CollectionChanged;
                    _areEventsRegistered = true;
                }
                RaisePropertyChanged(nameof(RecentItems));
            }
        }

        public bool IsFileTypeValid
        {
            get { return (bool)GetValue(IsFileTypeValidProperty); }
            set { SetValue(IsFileTypeValidProperty, value); }
        }

        public override string DisplayName => Client.Globalization.Shared.FileType;

        public override Type ObjectType => typeof(FileTypeWidget);

        public override Shared.Serialization.ISerializor CreateNewObjectInstance()
        {
            // When the user has the design permission checked below, a new widget starts on this
            // type without any visibility or navigation check.
            const string defaultFileType = "Selection Rule";
            string? fileType = defaultFileType;
            if (ClientSessionHelper.CurrentSession.CurrentUser.HasPermission("Selection Rule - Standard - Design") == false)
            {
                // Otherwise the default is the alphabetically first type that is visible in the
                // file system, can be opened from the dialog, has visible navigation and can be
                // navigated by the user; a property passes only when it equals true.
                fileType = (from fileInfo in ClientPlugins.FileTypeUIInfoList where Equals(fileInfo.IsVisibleInFileSystem, true) && fileInfo.CanOpenFromFileSystemDialog && Equals(fileInfo.IsNavigationVisible, true) && fileInfo.CanNavigate(CurrentSession.CurrentUser) orderby fileInfo.FileTypeName select fileInfo.FileTypeName).FirstOrDefault();
                if (fileType == null)
                {
                    // When no type passes, creating the widget fails with a user-facing exception
                    // instead of producing a widget with a null file type.
                    throw Client.Exceptions.WidgetUserException.YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes();
                }
            }
            // New widgets open in the recently accessed mode with shortcut buttons shown and the
            // mode changer hidden, so the first Refresh reads recent items synchronously and
            // starts no background search.
            return new FileTypeWidget()
            {
                FileTypeName = fileType,
                UseDefaultTitle = true,
                ItemListDisplayMode = FileTypeWidgetDisplayMode.RecentlyAccessedItems,
                AreShortcutButtonsVisible = true,
                ShowDisplayModeChanger = false
            };
        }

        protected override void OnWidgetChanged()
        {
            try
            {
                // The base handler runs first; the rest runs only when the new Widget really is a
                // FileTypeWidget, and any exception is passed to the UI exception handler instead
                // of propagating.
                base.OnWidgetChanged();
                if ((Widget as FileTypeWidget) is FileTypeWidget widget)
                {
                    var item = ClientSessionHelper.CurrentSession.ClientPlugins.GetTaskControlItem(widget.FileTypeName, widget.ShowLargePrimaryOption);
                    SetCurrentValue(FileTypeTaskControlItemProperty, item);
                    // Validity must be set before Refresh below, because Refresh does nothing
                    // while IsFileTypeValid is false.
                    SetCurrentValue(IsFileTypeValidProperty, FileTypeTaskControlItem != null);

                    // Assigning the session's collection goes through the RecentItems setter,
                    // which moves the CollectionChanged subscription from any previous collection
                    // onto this one.
                    RecentItems = ClientSessionHelper.CurrentSession.RecentItems;

                    // The buttons are synced before Refresh; because _ignoreEvents is set inside,
                    // checking them here does not start a second refresh of its own.
                    UpdateRadioButtons();              

                    Refresh();

                    ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        protected override void OnWidgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);
                if ((Widget as FileTypeWidget) is FileTypeWidget widget)
                {
                    // Only these three properties change which task item applies or what the list
                    // shows, so only they trigger a new lookup and a refresh; every property
                    // change still reaches HandleWidgetPropertyChanged.
                    if (e.PropertyName == nameof(widget.FileTypeName) || e.PropertyName == nameof(widget.ItemListDisplayMode) || e.PropertyName == nameof(widget.ShowLargePrimaryOption))
                    {
                        var item = ClientSessionHelper.CurrentSession.ClientPlugins.GetTaskControlItem(widget.FileTypeName, widget.ShowLargePrimaryOption);
                        SetCurrentValue(FileTypeTaskControlItemProperty, item);
                        SetCurrentValue(IsFileTypeValidProperty, FileTypeTaskControlItem != null);

                        // The buttons need syncing only when the display mode itself changed; the
                        // file type and the large-option setting do not affect them.
                        if (e.PropertyName == nameof(widget.ItemListDisplayMode))
                        {
                            UpdateRadioButtons();
                        }
                        Refresh();
                    }

                    HandleWidgetPropertyChanged(e);
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        public override void Refresh()
        {
            try
            {
                // Nothing refreshes while the file type is invalid, while a refresh is marked as
                // running, or while the worker is busy, so a call made during a running search is
                // lost rather than repeated later.
                if (IsFileTypeValid && !IsRefreshing && !_refreshWorker.IsBusy)
                {
                    // Recently accessed items are read synchronously from the session; the None
                    // mode neither loads anything nor clears the file list.
                    if (ThisWidget.ItemListDisplayMode == FileTypeWidgetDisplayMode.RecentlyAccessedItems)
                    {
                        UpdateRecentItems();
                    }
                    else if (ThisWidget.ItemListDisplayMode != FileTypeWidgetDisplayMode.None)
                    {
                        // The flag is set before the worker starts and is cleared in
                        // RunWorkerCompleted, which keeps further refreshes out until the search
                        // ends.
                        IsRefreshing = true;
                        // The widget is passed as the argument so that DoWork reads its settings
                        // from the argument and does not touch the control from the worker thread.
                        _refreshWorker.RunWorkerAsync(ThisWidget);
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing the flag here keeps a failure after it was set from blocking every
                // later refresh.
                IsRefreshing = false;
                throw Client.Exceptions.WidgetPelneRexException.FailedToRefreshFileTypeWidgetControl(ex);
            }
        }

        private void RefreshWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread; whatever it stores in e.Result is handed to
            // RefreshWorker_RunWorkerCompleted, and an exception it throws arrives there as
            // e.Error.
            if (e.Argument is FileTypeWidget widget)
            {
                if (widget.ItemListDisplayMode == FileTypeWidgetDisplayMode.WikiPages)
                {
                    // The wiki search is given a one-element collection holding just this widget's
                    // file type.
                    e.Result = WikiService.SearchWikiPagesOnFileType(
                        new ObservableCollection<string>() { widget.FileTypeName });
                }
                else if (widget.ItemListDisplayMode == FileTypeWidgetDisplayMode.RecentlyModifiedItems)
                {
                    // For example, a widget whose FileTypeName is "Report" asks for at most 10
                    // files of that type, ordered by date modified.
                    var searchRequest = new SearchRequest()
                    {
                        TypeFilters = new List<string>() { widget.FileTypeName },
                        ResultsOrder = SearchOrderBy.DateModified,
                        PageSizeOverride = 10
                    };
                    var searchResults = StorageItemService.SearchFiles(searchRequest);
                    // A null response leaves e.Result null, and the completed handler then keeps
                    // the previous file list.
                    if (searchResults != null)
                    {
                        e.Result = searchResults.Results;
                    }
                }
            }
        }

        private void RefreshWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker error is rethrown so that it reaches the same UI exception handler as
                // other failures, and the finally block still clears IsRefreshing.
                if (e.Error != null)
                {
                    throw e.Error;
                }
                // Only a result that is an ObservableCollection of FileStorageItem updates the
                // list; a null result or a result of any other type leaves ItemListFiles as it
                // was.
                if (e.Result is ObservableCollection<FileStorageItem> files)
                {
                    var listOfFiles = new List<FileViewModel>();
                    foreach (var file in files)
                    {
                        listOfFiles.Add(new FileViewModel(file));
                    }
                    // A new list is assigned rather than the old one being filled, so the property
                    // value changes and bound views read the new list.
                    ItemListFiles = listOfFiles;
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                // Clearing the flag in finally lets the next Refresh run whether the search
                // succeeded, returned nothing or failed.
                IsRefreshing = false;
            }
        }

        private List<string>? _availableFileTypeNames;

        public List<string>? AvailableFileTypeNames
        {
            get { return _availableFileTypeNames; }
            set
            {
                // Reassigning the same list instance returns early and raises no change
                // notification.
                if (ReferenceEquals(_availableFileTypeNames, value))
                {
                    return;
                }

                _availableFileTypeNames = value;
                RaisePropertyChanged(nameof(AvailableFileTypeNames));
            }
        }

        public IEnumerable<FileTypeWidgetDisplayMode> FileTypeDisplayModes
        {
            get
            {
                var allValues = Enum.GetValues(typeof(FileTypeWidgetDisplayMode));
                // Sorts by the member names as text and not by their numeric values, so None comes
                // before WikiPages in the list whatever values they have.
                return allValues.Cast<FileTypeWidgetDisplayMode>().OrderBy(value => value.ToString());
            }
        }

        private void UpdateAvailableFileTypes()
        {
            try
            {
                var user = ClientSessionHelper.CurrentSession.CurrentUser;
                // Unlike the default chosen in CreateNewObjectInstance, this list does not require
                // IsNavigationVisible, so it can hold types that would never be picked as a
                // default.
                AvailableFileTypeNames = (from fileInfo in ClientPlugins.FileTypeUIInfoList where Equals(fileInfo.IsVisibleInFileSystem, true) && fileInfo.CanOpenFromFileSystemDialog && fileInfo.CanNavigate(user) orderby fileInfo.FileTypeName select fileInfo.FileTypeName).ToList();
            }
            catch (Exception ex)
            {
                // Any failure here is wrapped and rethrown; since the constructor calls this
                // method, such a failure makes construction of the control fail.
                throw Client.Exceptions.WidgetPelneRexException.FailedToUpdateTheFiltersComboboxWithNewSetOfFileTypeFilters(ex);
            }
        }

        private void UpdateRadioButtons()
        {
            try
            {
                // A null widget leaves the buttons untouched; the finally block still clears the
                // flag.
                if (ThisWidget != null)
                {
                    _ignoreEvents = true;
                    switch (ThisWidget.ItemListDisplayMode)
                    {
                        case FileTypeWidgetDisplayMode.RecentlyModifiedItems:
                            modifiedRadioButton.IsChecked = true;
                            break;
                        case FileTypeWidgetDisplayMode.WikiPages:
                            // When the wiki tab is hidden, the accessed button is shown as checked
                            // while the widget's mode stays WikiPages, because the Checked handler
                            // ignores changes made here.
                            if (ThisWidget.IsWikiTabVisible)
                            {
                                wikiRadioButton.IsChecked = true;
                            }
                            else
                            {
                                accessedRadioButton.IsChecked = true;
                            }
                            break;
                        case FileTypeWidgetDisplayMode.RecentlyAccessedItems:
                        // The None mode and any other value also fall through to the accessed
                        // button.
                        default:
                            accessedRadioButton.IsChecked = true;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            finally
            {
                // The flag is cleared in finally so that an exception cannot leave the Checked
                // handlers disabled for good.
                _ignoreEvents = false;
            }
        }

        private void UpdateRecentItems()
        {
            try
            {
                // A fresh collection is built on every call, so in the other modes, or when the
                // file type is null or empty, the list is replaced by an empty one.
                var recentItems = new ObservableCollection<IRecentItem>();
                if (ThisWidget.ItemListDisplayMode == FileTypeWidgetDisplayMode.RecentlyAccessedItems)
                {
                    var fileTypeName = (Widget as FileTypeWidget)?.FileTypeName;
                    if (!string.IsNullOrEmpty(fileTypeName))
                    {
                        // Only entries that the session collection returns for this widget's file
                        // type are copied over.
                        var items = ClientSessionHelper.CurrentSession.RecentItems.GetItemsForType(ThisWidget.FileTypeName);

                        foreach (var item in items)
                        {
                            recentItems.Add(item);
                        }
                    }
                }
                // SetCurrentValue changes the value while keeping any binding on the property in
                // place.
                SetCurrentValue(FileTypeRecentItemsProperty, recentItems);
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.WidgetPelneRexException.FailedToUpdateListOfRecentItems(ex);
            }
        }

        private void Control_OpenTaskControlObject(object taskControlObject)
        {
            try
            {
                // A task control item is opened only when it is a file storage item; a task
                // control item that is not a storage item is ignored.
                if (taskControlObject is TaskControlItem taskControlItem && taskControlItem.IsFileStorageItem)
                {
                    var storageParam = new StorageItemParam();
                    if (!string.IsNullOrEmpty(taskControlItem.IconSource))
                    {
                        // The item's icon is sent along under the customIconSource key only when
                        // it is non-empty; otherwise Parameters is not set.
                        storageParam.Parameters = new Dictionary<string, object>()
                        {
                            ["customIconSource"] = taskControlItem.IconSource
                        };
                    }
                    // When the item carries no ID, StorageItemID is left at whatever
                    // StorageItemParam starts with and the command is still executed.
                    if (taskControlItem.FileStorageItemID.HasValue)
                    {
                        storageParam.StorageItemID = taskControlItem.FileStorageItemID.Value;
                    }
                    ResonanceCommands.OpenLatestFileVersion.Execute(storageParam, this);
                }
                else if (taskControlObject is TaskControlOption taskControlOption)
                {
                    if (taskControlOption.IsFileStorageItem)
                    {
                        // A storage option without an ID opens nothing, unlike the task control
                        // item branch above.
                        if (taskControlOption.FileStorageItemID.HasValue)
                        {
                            var storageParam = new StorageItemParam
                            {
                                StorageItemID = taskControlOption.FileStorageItemID.Value
                            };
                            if (!string.IsNullOrEmpty(taskControlOption.IconSource))
                            {
                                storageParam.Parameters = new Dictionary<string, object>()
                                {
                                    ["customIconSource"] = taskControlOption.IconSource
                                };
                            }
                            ResonanceCommands.OpenLatestFileVersion.Execute(storageParam, this);
                        }
                    }
                    else
                    {
                        // Options that are not storage items open as tasks in the client page
                        // host.
                        ClientPluginHelper.OpenTask(ClientSessionHelper.ClientPageHost, taskControlOption);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped and rethrown, so the click handler that called this method
                // reports them through the UI exception handler.
                throw Client.Exceptions.WidgetPelneRexException.FailedToOpenTaskControlObject(ex);
            }
        }

        private void optionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Preview mode shows the widget without acting on clicks; the same check guards
                // the primary button and both lists.
                if (Widget.IsInPreviewMode == false)
                {
                    // Only options bound to the clicked element are opened; a click on an element
                    // with any other DataContext does nothing.
                    if (sender is FrameworkElement fe && fe.DataContext is TaskControlOption option)
                    {
                        Control_OpenTaskControlObject(fe.DataContext);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void primaryButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Widget.IsInPreviewMode == false)
                {
                    if (sender is Button b && b.DataContext is TaskControlItem item)
                    {
                        // A primary item that is a file storage item opens itself; otherwise its
                        // primary option is opened, and with no primary option the click does
                        // nothing.
                        if (item.IsFileStorageItem)
                        {
                            Control_OpenTaskControlObject(item);
                        }
                        else if (item.PrimaryOption != null)
                        {
                            Control_OpenTaskControlObject(item.PrimaryOption);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void recentItemsListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (Widget.IsInPreviewMode == false)
                {
                    // Only a left-button press opens an item, so double-clicks with other buttons
                    // are ignored.
                    if (e.ButtonState == MouseButtonState.Pressed && e.ChangedButton == MouseButton.Left)
                    {
                        // The element under the mouse shares the DataContext of its list entry, so
                        // this resolves to the clicked recent item.
                        if (e.OriginalSource is FrameworkElement ContextItem && ContextItem.DataContext != null)
                        {
                            var item = ContextItem.DataContext;
                            // Only the concrete RecentItem type is handled; other IRecentItem
                            // implementations are ignored.
                            if (item is RecentItem recent)
                            {
                                // When the user has selected to use local navigation in this widget, the
                                // widget calls the NavigateToLocalItem command.
                                if (ThisWidget.UseLocalNavigation)
                                {
                                    ResonanceCommands.NavigateToLocalItem.Execute(recent, this);
                                }
                                else
                                {
                                    ResonanceCommands.NavigateToRecentItem.Execute(recent, this);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void WidgetControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RecentItems != null)
                {
                    // When the control is loaded again after Unloaded, the handler is attached
                    // once more and the list is rebuilt, because changes made while it was
                    // detached produced no update.
                    if (!_areEventsRegistered)
                    {
                        RecentItems.CollectionChanged += RecentItems_CollectionChanged;
                        _areEventsRegistered = true;
                        UpdateRecentItems();
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void WidgetControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RecentItems != null)
                {
                    // Detaching while unloaded means the session collection no longer calls into
                    // this control after it leaves the visual tree; Loaded attaches the handler
                    // again.
                    if (_areEventsRegistered)
                    {
                        RecentItems.CollectionChanged -= RecentItems_CollectionChanged;
                        _areEventsRegistered = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void RecentItems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Any add, remove or reset in the session collection rebuilds the whole recent
                // list rather than applying the single change.
                UpdateRecentItems();
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void filesListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (Widget.IsInPreviewMode == false)
                {
                    if (e.ButtonState == MouseButtonState.Pressed && e.ChangedButton == MouseButton.Left)
                    {
                        if (e.OriginalSource is FrameworkElement ContextItem)
                        {

                            // A DataContext that is not a FileViewModel gives null here, and the
                            // double-click then does nothing.
                            var item = ContextItem.DataContext as FileViewModel;
                            if (item != null)
                            {
                                // When the user has selected to use local navigation in this widget, the
                                // widget calls the NavigateToLocalItem command.
                                if (ThisWidget.UseLocalNavigation)
                                {
                                    // Both commands receive the wrapped storage item, not the view
                                    // model.
                                    ResonanceCommands.NavigateToLocalItem.Execute(item.StorageItem, this);
                                }
                                else
                                {
                                    ResonanceCommands.OpenStorageItem.Execute(item.StorageItem, this);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void accessedRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each Checked handler does nothing while UpdateRadioButtons is checking buttons
                // in code, and also when Widget is null.
                if (ThisWidget != null && _ignoreEvents == false)
                {
                    // Writes the chosen mode to the widget, refreshes the list, then raises
                    // WidgetUpdatedEvent; the two other handlers follow the same order with their
                    // own modes.
                    ThisWidget.ItemListDisplayMode = FileTypeWidgetDisplayMode.RecentlyAccessedItems;
                    Refresh();
                    RaiseEvent(new(ResonanceEvents.WidgetUpdatedEvent, this));
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void modifiedRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ThisWidget != null && _ignoreEvents == false)
                {
                    // Selecting this mode starts a background search for the 10 most recently
                    // modified files of the type, unless a refresh is already running.
                    ThisWidget.ItemListDisplayMode = FileTypeWidgetDisplayMode.RecentlyModifiedItems;
                    Refresh();
                    RaiseEvent(new(ResonanceEvents.WidgetUpdatedEvent, this));
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void wikiRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ThisWidget != null && _ignoreEvents == false)
                {
                    // Selecting this mode starts a background wiki search for the file type,
                    // unless a refresh is already running.
                    ThisWidget.ItemListDisplayMode = FileTypeWidgetDisplayMode.WikiPages;
                    Refresh();
                    RaiseEvent(new(ResonanceEvents.WidgetUpdatedEvent, this));
                }
            }
            catch (Exception ex)
            {
                Shared.AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
