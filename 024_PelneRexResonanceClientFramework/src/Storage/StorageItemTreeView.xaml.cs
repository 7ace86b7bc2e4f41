using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Adorners;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Exceptions;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using PelneRex.Client.Exceptions;
using System.Windows.Media.Animation;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Client.Globalization;
using System.Windows.Controls.Ribbon;
using Telerik.Windows.Controls.GridView;
using ResonanceCommands = PelneRex.Resonance.ClientFramework.ResonanceCommands;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for StorageItemTreeView.xaml
    /// </summary>
    public partial class StorageItemTreeView : StorageItemControlBase, INotifyPropertyChanged
    {
        #region Attached Commands

        /// <summary>
        /// Attached command to place a folder in edit mode
        /// </summary>
        public static System.Windows.Input.RoutedCommand EnterEditMode = new System.Windows.Input.RoutedCommand();
        public static System.Windows.Input.RoutedCommand EmptyRecycleBin = new System.Windows.Input.RoutedCommand();

        #endregion Attached Commands

        #region Fields
        private TreeViewItemViewModel ItemToPutIntoEditMode = null;
        private FrameworkElement TreeMouseDownOriginalSource = null;
        private double? _verticalScrollPosition;
        private double? _userScrollPosition;
        private int _programmaticScrollDepth;
        private ScrollViewer _trackedScrollViewer;
        private ISelectable _pendingScrollIntoViewItem;

        #endregion Fields
        #region Events

        /// <summary>
        /// Defines an event for when an item has been clicked
        /// </summary>
        public static readonly RoutedEvent ItemClickedEvent = EventManager.RegisterRoutedEvent("ItemClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(StorageItemTreeView));

        /// <summary>
        /// Defines an event for when an item has been double clicked
        /// </summary>
        public static readonly RoutedEvent ItemDoubleClickedEvent = EventManager.RegisterRoutedEvent("ItemDoubleClicked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(StorageItemTreeView));

        /// <summary>
        /// Defines an event for when an item has been double clicked
        /// </summary>
        public event RoutedEventHandler ItemDoubleClicked
        {
            add { AddHandler(ItemDoubleClickedEvent, value); }
            remove { RemoveHandler(ItemDoubleClickedEvent, value); }
        }

        /// <summary>
        /// Defines an event for when an item has been clicked
        /// </summary>
        public event RoutedEventHandler ItemClicked
        {
            add { AddHandler(ItemClickedEvent, value); }
            remove { RemoveHandler(ItemClickedEvent, value); }
        }

        /// <summary>
        /// Defines an event for when a folder has been refreshed
        /// </summary>
        public static readonly RoutedEvent AfterFolderRefreshEvent = EventManager.RegisterRoutedEvent(
            "AfterFolderRefresh", RoutingStrategy.Bubble, typeof(ResonanceEvents.TreeViewModelRoutedEventHandler), typeof(StorageItemTreeView));

        /// <summary>
        /// Defines an event for when the view model has been changed
        /// </summary>
        public event ResonanceEvents.TreeViewModelRoutedEventHandler AfterViewModelChanged
        {
            add { AddHandler(ResonanceEvents.AfterViewModelChangedEvent, value); }
            remove { RemoveHandler(ResonanceEvents.AfterViewModelChangedEvent, value); }
        }

        /// <summary>
        /// Defines an event for when a folder has been refreshed
        /// </summary>
        public event ResonanceEvents.TreeViewModelRoutedEventHandler AfterFolderRefresh
        {
            add { AddHandler(AfterFolderRefreshEvent, value); }
            remove { RemoveHandler(AfterFolderRefreshEvent, value); }
        }

        #endregion Events

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public StorageItemTreeView()
        {
            this.InitializeComponent();

            this.FileTypeFilters = new List<FileTypeUIInfo>();

            this.Loaded += StorageItemTreeView_Loaded;
            this.Unloaded += StorageItemTreeView_Unloaded;
            this.mainTreeView.Loaded += MainTreeView_Loaded;
            this.mainTreeView.Unloaded += MainTreeView_Unloaded;
        }

        #endregion Constructor

        #region Dependency Properties

        #region AreFilesVisible

        public static readonly DependencyProperty AreFilesVisibleProperty = DependencyProperty.Register("AreFilesVisible", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(true, null));

        /// <summary>
        /// Gets or sets whether files should be visible or not
        /// </summary>
        public bool AreFilesVisible
        {
            get { return (bool)GetValue(AreFilesVisibleProperty); }
            set { SetValue(AreFilesVisibleProperty, value); }
        }

        #endregion AreFilesVisible

        #region IncludeFilesOnRefresh

        public static readonly DependencyProperty IncludeFilesOnRefreshProperty = DependencyProperty.Register("IncludeFilesOnRefresh", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether files should be included on refresh, even if files are not visible
        /// </summary>
        public bool IncludeFilesOnRefresh
        {
            get { return (bool)GetValue(IncludeFilesOnRefreshProperty); }
            set { SetValue(IncludeFilesOnRefreshProperty, value); }
        }

        #endregion IncludeFilesOnRefresh

        #region ShowRecentItems

        public static readonly DependencyProperty ShowRecentItemsProperty = DependencyProperty.Register("ShowRecentItems", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether to show recent items or not
        /// </summary>
        public bool ShowRecentItems
        {
            get { return (bool)GetValue(ShowRecentItemsProperty); }
            set { SetValue(ShowRecentItemsProperty, value); }
        }

        #endregion ShowRecentItems

        #region ShowRecycleBin

        public static readonly DependencyProperty ShowRecycleBinProperty = DependencyProperty.Register("ShowRecycleBin", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether to show recycle bin or not
        /// </summary>
        public bool ShowRecycleBin
        {
            get { return (bool)GetValue(ShowRecycleBinProperty); }
            set { SetValue(ShowRecycleBinProperty, value); }
        }

        #endregion ShowRecycleBin

        #region ShowUserFolder

        public static readonly DependencyProperty ShowUserFolderProperty = DependencyProperty.Register("ShowUserFolder", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(true, null));

        /// <summary>
        /// Gets or sets whether to show current user or not
        /// </summary>
        public bool ShowUserFolder
        {
            get { return (bool)GetValue(ShowUserFolderProperty); }
            set { SetValue(ShowUserFolderProperty, value); }
        }
        #endregion ShowUserFolder

        #region ShowFavouriteItems

        public static readonly DependencyProperty ShowFavouriteItemsProperty = DependencyProperty.Register("ShowFavouriteItems", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(true, null));

        /// <summary>
        /// Gets or sets whether to show favourite items or not
        /// </summary>
        public bool ShowFavouriteItems
        {
            get { return (bool)GetValue(ShowFavouriteItemsProperty); }
            set { SetValue(ShowFavouriteItemsProperty, value); }
        }

        #endregion ShowFavouriteItems

        #region ShowSearchResults

        public static readonly DependencyProperty ShowSearchResultsProperty = DependencyProperty.Register(
            "ShowSearchResults",
            typeof(bool),
            typeof(StorageItemTreeView),
            new UIPropertyMetadata(false, OnShowSearchResultsChanged));

        /// <summary>
        /// Gets or sets whether search results is shown
        /// </summary>
        public bool ShowSearchResults
        {
            get { return (bool)GetValue(ShowSearchResultsProperty); }
            set { SetValue(ShowSearchResultsProperty, value); }
        }

        static void OnShowSearchResultsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                StorageItemTreeView treeView = (StorageItemTreeView)sender;
                treeView.UpdateRootViewModel();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        #endregion ShowSearchResults

        #region ShowAllFoldersOption

        public static readonly DependencyProperty ShowAllFoldersOptionProperty = DependencyProperty.Register("ShowAllFoldersOption", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether the all folders option should be visible at the top of the tree
        /// </summary>
        public bool ShowAllFoldersOption
        {
            get { return (bool)GetValue(ShowAllFoldersOptionProperty); }
            set { SetValue(ShowAllFoldersOptionProperty, value); }
        }

        #endregion ShowAllFoldersOption

        #region IsReadOnly

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(StorageItemTreeView), new UIPropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether the entire tree view is read-only
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        #endregion IsReadOnly

        #region RootViewModel

        /// <summary>
        /// Defines a dependency property to display folders
        /// </summary>
        public static readonly DependencyProperty RootViewModelProperty = DependencyProperty.Register(
            "RootViewModel",
            typeof(TreeViewItemViewModel),
            typeof(StorageItemTreeView),
            new UIPropertyMetadata(null, OnRootViewModelChanged));

        /// <summary>
        /// Gets or sets the folders to display
        /// </summary>
        public TreeViewItemViewModel RootViewModel
        {
            get { return (TreeViewItemViewModel)GetValue(RootViewModelProperty); }
            set { SetValue(RootViewModelProperty, value); }
        }

        /// <summary>
        /// Root view model has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnRootViewModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                StorageItemTreeView treeView = (StorageItemTreeView)sender as StorageItemTreeView;
                if (treeView != null)
                {
                    var oldItem = e.OldValue as TreeViewItemViewModel;
                    if (oldItem != null)
                    {
                        oldItem.RequestViewModelChildren -= treeView.OnRequestViewModelChildrenEvent;
                        oldItem.AfterViewModelChanged -= treeView.OnAfterViewModelChanged;
                    }
                    // The old folder model's registrations are released so a replaced root stops
                    // raising events.
                    if (e.OldValue is FolderViewModel oldFolder)
                        oldFolder.UnregisterEvents();

                    var newItem = e.NewValue as TreeViewItemViewModel;
                    if (newItem != null)
                    {
                        newItem.RequestViewModelChildren += treeView.OnRequestViewModelChildrenEvent;
                        newItem.AfterViewModelChanged += treeView.OnAfterViewModelChanged;
                        // The existing sort on the new root's children is kept (not forced), then
                        // the special entries are added.
                        treeView.ApplySorting(newItem.Children, false);
                        treeView.UpdateRootViewModel();
                    }
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2);
            }
        }

        #endregion RootViewModel

        #region SelectionMode
        /// <summary>
        /// Gets or sets the selection mode
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        /// Defines a dependency property to determine the selection mode
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            "SelectionMode", typeof(SelectionMode), typeof(StorageItemTreeView), new UIPropertyMetadata(SelectionMode.Single));

        #endregion SelectionMode

        #region AreInternalFoldersVisible

        public static readonly DependencyProperty AreInternalFoldersVisibleProperty = DependencyProperty.Register(
            "AreInternalFoldersVisible",
            typeof(bool),
            typeof(StorageItemTreeView),
            new PropertyMetadata(true, OnAreFoldersVisibleChanged));

        /// <summary>
        /// Gets or sets whether internal folders should be visible or not
        /// </summary>
        public bool AreInternalFoldersVisible
        {
            get { return (bool)GetValue(AreInternalFoldersVisibleProperty); }
            set { SetValue(AreInternalFoldersVisibleProperty, value); }
        }

        static void OnAreFoldersVisibleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                StorageItemTreeView treeView = (StorageItemTreeView)sender as StorageItemTreeView;
                if (treeView != null && treeView.RootViewModel != null)
                {
                    // Only the root's children view is refreshed here. Deeper levels re-filter
                    // when their own views are refreshed or re-sorted.
                    ICollectionView collectionView = CollectionViewSource.GetDefaultView(treeView.RootViewModel.Children);
                    collectionView.Refresh();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        #endregion AreInternalFoldersVisible

        #region AreExternalFoldersVisible

        public static readonly DependencyProperty AreExternalFoldersVisibleProperty = DependencyProperty.Register(
            "AreExternalFoldersVisible",
            typeof(bool),
            typeof(StorageItemTreeView),
            new PropertyMetadata(true, OnAreFoldersVisibleChanged));

        /// <summary>
        /// Gets or sets whether external folders should be visible or not
        /// </summary>
        public bool AreExternalFoldersVisible
        {
            get { return (bool)GetValue(AreExternalFoldersVisibleProperty); }
            set { SetValue(AreExternalFoldersVisibleProperty, value); }
        }

        #endregion AreExternalFoldersVisible

        #region IsInAdminMode

        /// <summary>
        /// Determines whether this control is in admin mode
        /// </summary>
        public static readonly DependencyProperty IsInAdminModeProperty = DependencyProperty.Register("IsInAdminMode", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether this control is in admin mode
        /// </summary>
        public bool IsInAdminMode
        {
            get { return (bool)GetValue(IsInAdminModeProperty); }
            set { SetValue(IsInAdminModeProperty, value); }
        }

        #endregion IsInAdminMode

        #region AllowNewFolderRenameOnly

        /// <summary>
        /// Determines whether this control allows the user to rename newly created folders only
        /// </summary>
        public static readonly DependencyProperty AllowNewFolderRenameOnlyProperty = DependencyProperty.Register("AllowNewFolderRenameOnly", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether this control allows the user to rename newly created folders only
        /// </summary>
        public bool AllowNewFolderRenameOnly
        {
            get { return (bool)GetValue(AllowNewFolderRenameOnlyProperty); }
            set { SetValue(AllowNewFolderRenameOnlyProperty, value); }
        }

        #endregion AllowNewFolderRenameOnly

        #region ShowReadOnlyExternalFolders

        /// <summary>
        /// Determines whether external folders that are read-only are shown in this control
        /// </summary>
        public static readonly DependencyProperty ShowReadOnlyExternalFoldersProperty = DependencyProperty.Register("ShowReadOnlyExternalFolders", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether this control shows read-only (and therefore unselectable) external folders in the tree
        /// </summary>
        public bool ShowReadOnlyExternalFolders
        {
            get { return (bool)GetValue(ShowReadOnlyExternalFoldersProperty); }
            set { SetValue(ShowReadOnlyExternalFoldersProperty, value); }
        }

        #endregion ShowReadOnlyExternalFolders

        #region UseClipboardForCopy

        /// <summary>
        /// Determines whether this control uses copy/cut/paste operations on files to manipulate the clipboard when they are used.
        /// </summary>
        public static readonly DependencyProperty UseClipboardForCopyProperty = DependencyProperty.Register("UseClipboardForCopy", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether this control uses copy/cut/paste operations on files to manipulate the clipboard when they are used.
        /// </summary>
        public bool UseClipboardForCopy
        {
            get { return (bool)GetValue(UseClipboardForCopyProperty); }
            set { SetValue(UseClipboardForCopyProperty, value); }
        }

        #endregion UseClipboardForCopy

        #region IsWithinWidget

        public static readonly DependencyProperty IsWithinWidgetProperty = DependencyProperty.Register("IsWithinWidget", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether this control is hosted within a widget.
        /// </summary>
        public bool IsWithinWidget
        {
            get { return (bool)GetValue(IsWithinWidgetProperty); }
            set { SetValue(IsWithinWidgetProperty, value); }
        }

        #endregion IsWithinWidget

        #region IsHiddenFolder

        /// <summary>
        /// Determines whether the source of the right-click over a tree view control was over a hidden folder (which typically can't be edited)
        /// </summary>
        public static readonly DependencyProperty IsHiddenFolderProperty = DependencyProperty.Register("IsHiddenFolder", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(false, null));

        /// <summary>
        /// Gets or sets whether the source of the right-click over a tree view control was over a hidden folder (which typically can't be edited)
        /// </summary>
        public bool IsHiddenFolder
        {
            get { return (bool)GetValue(IsHiddenFolderProperty); }
            set { SetValue(IsHiddenFolderProperty, value); }
        }

        #endregion IsHiddenFolder

        #region PersistScrollPosition

        public static readonly DependencyProperty PersistScrollPositionProperty = DependencyProperty.Register("PersistScrollPosition", typeof(bool), typeof(StorageItemTreeView), new PropertyMetadata(true, null));

        /// <summary>
        /// Gets or sets whether the last scroll position should be saved when the control is removed from the UI and restored when it's loaded back into the UI.
        /// </summary>
        public bool PersistScrollPosition
        {
            get { return (bool)GetValue(PersistScrollPositionProperty); }
            set { SetValue(PersistScrollPositionProperty, value); }
        }
        #endregion PersistScrollPosition
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the database tables associated with the control
        /// </summary>
        public List<DatabaseTable> DatabaseTables
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the current selected storage item
        /// </summary>
        public IStorageItem ChosenStorageItem
        {
            get
            {
                if (mainTreeView.SelectedItem != null)
                {
                    if (mainTreeView.SelectedItem is FolderViewModel)
                    {
                        FolderViewModel folderViewModel = mainTreeView.SelectedItem as FolderViewModel;
                        return folderViewModel.StorageItem;
                    }
                    else if (mainTreeView.SelectedItem is FileViewModel)
                    {
                        FileViewModel fileViewModel = mainTreeView.SelectedItem as FileViewModel;
                        return fileViewModel.StorageItem;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the chosen view model
        /// </summary>
        public TreeViewItemViewModel ChosenViewModel
        {
            get
            {
                TreeViewItemViewModel viewModel;
                if ((viewModel = this.mainTreeView.SelectedItem as TreeViewItemViewModel) != null)
                    return viewModel;
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets or sets the user name associated with the control
        /// </summary>
        private string CurrentUserName { get; set; }

        /// <summary>
        /// Gets or sets the user folder associated with the control
        /// </summary>
        private FolderStorageItem CurrentUserFolder { get; set; }

        /// <summary>
        /// Returns a list of FileTypeUIInfo which specifies the resonance file types to filter during the refresh folder
        /// </summary>
        public List<FileTypeUIInfo> FileTypeFilters { get; }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Initialises the user folder details
        /// </summary>
        /// <param name="currentSession"></param>
        public void InitialiseUserFolderDetails(ClientSession currentSession)
        {
            try
            {
                // Unsubscribe from the events
                if (CurrentSession?.FavouriteItems != null)
                    CurrentSession.FavouriteItems.CollectionChanged -= FavouriteItems_CollectionChanged;

                CurrentSession = currentSession;
                // The user name is taken from the static ClientSession.CurrentUsername, not from
                // the session passed in.
                CurrentUserName = ClientSession.CurrentUsername;
                CurrentUserFolder = CurrentSession.CurrentUserFolder;

                // Subscribe to events
                if (CurrentSession?.FavouriteItems != null)
                    CurrentSession.FavouriteItems.CollectionChanged += FavouriteItems_CollectionChanged;

                // When the tree is not yet loaded, GetScrollViewer finds nothing and only the
                // stored value is read. MainTreeView_Loaded restores it again later.
                RestoreScrollPosition();
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToInitializeTheUserFolderDetails(exception);
            }
        }

        /// <summary>
        /// Favourite item folders have been changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Args</param>
        private void FavouriteItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                // Deferred through the dispatcher, so the favourites node is rebuilt on the UI
                // thread after the collection change has finished.
                base.Dispatcher.BeginInvoke(new Action(() =>
                {
                    RefreshFavouriteItemsViewModel();
                }));
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Adds new menu items to the file storage item context menu.
        /// </summary>
        /// <param name="menuItems"></param>
        public void AddFileContextMenuOptions(List<MenuItem> menuItems)
        {
            try
            {
                var contextMenu = (ContextMenu)this.Resources["fileContextMenu"];

                // Add the item just before the delete menu
                foreach (var item in menuItems)
                {
                    // Count - 1 inserts before the last entry, which is taken to be delete, and
                    // the new items keep their given order. For example, [Open, Delete] plus A and
                    // B gives Open, A, B, Delete, and the separator then gives Open, A, B,
                    // separator, Delete.
                    contextMenu.Items.Insert(contextMenu.Items.Count - 1, item);
                }

                // With an empty list nothing is inserted, not even the separator.
                if (menuItems.Count > 0)
                {
                    contextMenu.Items.Insert(contextMenu.Items.Count - 1, new Separator()); // insert a separator before the delete option
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToAddNewMenuItemsToTheFileContextMenu(exception);
            }
        }

        /// <summary>
        /// Selects a view model by ID
        /// </summary>
        /// <param name="parentFolderID">The parent folder ID</param>
        /// <param name="folderID">The created folder ID</param>
        public void SelectFolderByID(Guid parentFolderID, Guid folderID)
        {
            try
            {
                // This only acts when the parent folder is the current selection; otherwise the
                // call does nothing.
                if (this.ChosenViewModel != null && this.ChosenViewModel is FolderViewModel && (this.ChosenViewModel as FolderViewModel).ID == parentFolderID)
                {
                    // The children are loaded before the lookup so a newly created folder can be
                    // found in a parent that was never expanded.
                    this.ChosenViewModel.VerifyChildren();
                    this.ChosenViewModel.IsExpanded = true;
                    TreeViewItemViewModel folderView = this.ChosenViewModel.Children.Where(folderView => folderView is FolderViewModel && (folderView as FolderViewModel).ID == folderID).FirstOrDefault();
                    if (folderView != null)
                        this.SelectItem(folderView);
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToSelectTheFolderByIDInTheStorageItemTreeView(exception);
            }
        }

        /// <summary>
        /// Expands the tree down to a folder and selects it
        /// </summary>
        /// <param name="leafFolder">The folder to navigate to</param>
        public bool NavigateToFolder(FolderStorageItem leafFolder)
        {
            try
            {
                if (leafFolder != null)
                {
                    FolderStorageItem currentParentFolder = leafFolder;
                    bool folderIsInPersonalFolder = false;
                    List<FolderStorageItem> resultantFolders = new List<FolderStorageItem>();

                    // Build resultant folders
                    do
                    {
                        // The path is collected leaf-first and then reversed, so expansion runs
                        // from the top level down to the leaf.
                        resultantFolders.Add(currentParentFolder);

                        // When the path reaches the user's own folder, the walk stops there, so
                        // expansion starts at the personal folder node.
                        if (ShowUserFolder && currentParentFolder != null && CurrentUserFolder != null && currentParentFolder.ID == CurrentUserFolder.ID)
                        {
                            folderIsInPersonalFolder = true;
                            break;
                        }

                        currentParentFolder = currentParentFolder.ParentFolder;
                    }
                    while (currentParentFolder != null);

                    // Select folders that are in the tree view
                    var rootFolderView = RootViewModel as FolderViewModel;
                    if (!folderIsInPersonalFolder)
                    {
                        // Paths outside the personal folder start from the root child whose
                        // storage item ID is Guid.Empty, when one exists; otherwise they start
                        // from RootViewModel.
                        var externalFolderView = RootViewModel.Children.Where(child => child is FolderViewModel && (child as FolderViewModel).StorageItem != null && (child as FolderViewModel).StorageItem.ID == Guid.Empty).Select(child => (FolderViewModel)child).FirstOrDefault();
                        if (externalFolderView != null)
                        {
                            rootFolderView = externalFolderView;
                        }
                    }
                    resultantFolders.Reverse();
                    foreach (var folderStorageItem in resultantFolders)
                    {
                        if (rootFolderView != null)
                        {
                            // Once a level is not found, rootFolderView becomes null and the
                            // remaining levels are skipped, so nothing is selected.
                            var folderView = rootFolderView.GetFolderViewModel(folderStorageItem.ID);
                            if (folderView != null)
                                folderView.IsExpanded = true;
                            rootFolderView = folderView;
                        }
                    }

                    if (rootFolderView != null)
                        SelectItem(rootFolderView);

                    // True is returned for any non-null folder, even if no node in the tree
                    // matched it.
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception);
                throw;
            }
        }

        /// <summary>
        /// Updates the root view model with the recent items and recycle bin
        /// </summary>
        public void UpdateRootViewModel()
        {
            try
            {
                if (this.RootViewModel != null)
                {
                    if (this.ShowAllFoldersOption)
                    {
                        // Determine whether the all folders item is shown
                        bool allFoldersItemIsShown = this.RootViewModel.Children.Where(viewModel => viewModel is AllFoldersViewModel).Any();
                        if (!allFoldersItemIsShown)
                            this.RootViewModel.Children.Add(new AllFoldersViewModel(Client.Globalization.Shared.AllFoldersTitle, (FolderViewModel)this.RootViewModel) { Description = Client.Globalization.Shared.SelectThisToSearchAcrossAllAccessibleFolders });
                    }

                    if (this.ShowRecentItems)
                    {
                        // Determine whether the recent items is shown
                        bool recentItemsIsShown = this.RootViewModel.Children.Where(viewModel => viewModel is RecentItemsViewModel).Any();
                        if (!recentItemsIsShown)
                            this.RootViewModel.Children.Add(new RecentItemsViewModel(Client.Globalization.Shared.RecentItems, (FolderViewModel)this.RootViewModel) { Description = Client.Globalization.Shared.YourRecentItems });
                    }

                    // The user folder node needs both a user name and a folder. Until
                    // InitialiseUserFolderDetails has run it is left out, and it is added on the
                    // next update.
                    if (this.ShowUserFolder && !(string.IsNullOrEmpty(this.CurrentUserName)) && this.CurrentUserFolder != null)
                    {
                        // Determine whether the user folder is shown
                        bool userFolderIsShown = this.RootViewModel.Children.Where(viewModel => viewModel is UserFolderViewModel).Any();
                        if (!userFolderIsShown)
                            this.RootViewModel.Children.Add(new UserFolderViewModel(this.CurrentUserFolder, (FolderViewModel)this.RootViewModel, this.CurrentUserName));
                    }

                    if (this.ShowFavouriteItems)
                    {
                        // Determine whether the favourite items is shown
                        bool favouriteItemsIsShown = this.RootViewModel.Children.Where(viewModel => viewModel is FavouriteItemsViewModel).Any();
                        if (!favouriteItemsIsShown)
                        {
                            // Add the Favourite viewmodel
                            var favouriteViewModel = new FavouriteItemsViewModel(Client.Globalization.Shared.FavouriteFolders, (FolderViewModel)this.RootViewModel) { Description = Client.Globalization.Shared.YourFavouriteFolders };
                            this.RootViewModel.Children.Add(favouriteViewModel);

                            // Favourites are filled only when the node is first added. Later
                            // changes arrive through FavouriteItems_CollectionChanged.
                            this.PopulateFavouriteFolders(favouriteViewModel);
                        }
                    }

                    if (this.ShowRecycleBin)
                    {
                        // Determine whether the recycle bin is shown
                        bool recycleBinIsShown = this.RootViewModel.Children.Where(viewModel => viewModel is RecycleBinViewModel).Any();
                        if (!recycleBinIsShown)
                            this.RootViewModel.Children.Add(new RecycleBinViewModel(Client.Globalization.Shared.RecycleBinTitle, (FolderViewModel)this.RootViewModel) { Description = Client.Globalization.Shared.RecycledItems });
                    }

                    if (this.ShowSearchResults)
                    {
                        // Determine whether the search results are shown
                        bool searchResultsIsShown = this.RootViewModel.Children.Where(viewModel => viewModel is SearchResultsTreeViewModel).Any();
                        if (!searchResultsIsShown)
                            this.RootViewModel.Children.Add(new SearchResultsTreeViewModel("Search Results", (FolderViewModel)this.RootViewModel) { Description = Client.Globalization.Shared.ResultsOfYourLastSearch });
                    }
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToUpdateTheRootViewModelWithTheRecentItemsAndOrRecycleBin(exception);
            }
        }

        /// <summary>
        /// Refresh the folder contents
        /// </summary>
        /// <param name="folder">The folder to refresh</param>
        public void RefreshFolderContents(FolderViewModel folder)
        {
            try
            {
                var param = new RefreshFolderContentsParam()
                {
                    Folder = folder,
                    IncludeFiles = this.AreFilesVisible || this.IncludeFilesOnRefresh,
                    TypeFilters = this.FileTypeFilters.Select(fTF => fTF.FileTypeName).ToList()
                };

                // The wait cursor is cleared in the finally block, including when the refresh
                // throws.
                Mouse.OverrideCursor = Cursors.Wait;
                ResonanceCommands.RefreshFolderContents.Execute(param, this);

                if (folder == this.RootViewModel)
                {
                    // The root item needs to be refreshed (going from/to external folders shown)
                    this.RootViewModel.RequestViewModelChildren -= OnRequestViewModelChildrenEvent;
                    this.RootViewModel.AfterViewModelChanged -= OnAfterViewModelChanged;
                    (this.RootViewModel as FolderViewModel)?.UnregisterEvents();
                    // Setting RootViewModel runs OnRootViewModelChanged, which also applies
                    // sorting and adds the special entries to the new root.
                    this.RootViewModel = new FolderViewModel(
                        CurrentSession.SessionObjects.StorageObjects,
                        null);
                    (this.RootViewModel as FolderViewModel)?.ReregisterEvents();
                    this.UpdateRootViewModel();
                }
                else
                {
                    // Folders other than the root are resynchronised in place, keeping their view
                    // model instances.
                    folder.ReSyncChildren();
                }

                this.ApplySorting(folder.Children, true);
                this.RaiseEvent(new ResonanceEvents.TreeViewModelRoutedEventArgs(AfterFolderRefreshEvent) { SourceViewModel = folder });
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToRefreshTheFolderContents(exception);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Applies view sorting to an object's children
        /// </summary>
        /// <param name="source">The source</param>
        public void ApplySorting(object source, bool forceReSort)
        {
            try
            {
                var listCollectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(source);

                if (listCollectionView != null)
                {
                    // Determine whether this needs a full resort first
                    if (forceReSort)
                        listCollectionView.SortDescriptions.Clear();

                    // The order is InnerTypeName descending, then TypeName, then Name, both
                    // ascending.
                    if (listCollectionView.CanSort && listCollectionView.SortDescriptions.Count == 0)
                    {
                        listCollectionView.SortDescriptions.Add(new SortDescription("Inne" +
                            "rTypeName", ListSortDirection.Descending));
                        listCollectionView.SortDescriptions.Add(new SortDescription("TypeName", ListSortDirection.Ascending));
                        listCollectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                    }

                    // The filter is assigned again on every call, so a view that is sorted already
                    // still picks up IsItemAllowed.
                    if (listCollectionView.CanFilter)
                        listCollectionView.Filter = new System.Predicate<object>(IsItemAllowed);
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToApplySortingToTheSourceObjectProvided(exception);
            }
        }

        /// <summary>
        /// Selects an item in the tree
        /// </summary>
        /// <param name="item">The item to select</param>
        public void SelectItem(ISelectable item)
        {
            this.mainTreeView.SelectItem(item);
            this.BringItemIntoView(item);
        }

        /// <summary>
        /// Centres the given item in the tree's scroll viewport
        /// </summary>
        /// <param name="item">The item to bring into the middle of the tree's viewport</param>
        public void BringItemIntoView(ISelectable item)
        {
            if (!IsLoaded)
            {
                // While unloaded, only the most recent request is kept; an earlier pending item is
                // overwritten. It is centred from MainTreeView_Loaded.
                _pendingScrollIntoViewItem = item;
                return;
            }

            // Background priority lets the selection and any expansion generate the item
            // containers before the item is located and centred.
            Dispatcher.BeginInvoke(
                DispatcherPriority.Background,
                new Action(() => TryScrollItemIntoCentre(item)));
        }

        #endregion Public Methods

        #region Private Methods

        #region EventHandlers

        /// <summary>
        /// Required events have been set
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void OnRequestViewModelChildrenEvent(object sender, PelneRex.Resonance.ClientFramework.ViewModels.RequestViewModelChildrenEventArgs e)
        {
            try
            {
                if (e.Source != null && e.Source is FolderViewModel)
                {
                    FolderViewModel viewModel = e.Source as FolderViewModel;
                    ResonanceEvents.StorageItemRoutedEventArgs routerEventArgs = new ResonanceEvents.StorageItemRoutedEventArgs(ResonanceEvents.RequestFolderContentsEvent)
                    {
                        ParentFolder = (FolderStorageItem)viewModel.StorageItem,
                        FileTypeFilters = this.FileTypeFilters.Select(fTF => fTF.FileTypeName).ToList(),
                        IncludeFiles = this.AreFilesVisible,
                    };
                    this.RaiseEvent(routerEventArgs);
                    if (routerEventArgs.Handled)
                    {
                        if (routerEventArgs.FolderContents != null)
                        {
                            e.FileTypeFilters = this.FileTypeFilters.Select(fTF => fTF.FileTypeName).ToList();
                            e.IncludeFiles = this.AreFilesVisible;
                            e.Children = routerEventArgs.FolderContents;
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
        /// Routed event handler for treeview model view changed event
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> The view model event args </param>
        private void OnAfterViewModelChanged(object sender, ViewModelEventArgs e)
        {
            try
            {
                if (e.SourceViewModel is FolderViewModel)
                {
                    ResonanceEvents.TreeViewModelRoutedEventArgs routerEventArgs = new ResonanceEvents.TreeViewModelRoutedEventArgs(ResonanceEvents.AfterViewModelChangedEvent)
                    {
                        SourceViewModel = e.SourceViewModel,
                        CreatedViewModel = e.CreatedViewModel,
                    };
                    this.RaiseEvent(routerEventArgs);

                    if (e.CreatedViewModel != null)
                    {
                        // Edit mode is entered at once unless the parent still has to expand.
                        bool putViewModelInEditMode = true;
                        if (e.CreatedViewModel.Parent != null)
                        {
                            // The parent is selected first so the tree shows where the new item
                            // will appear.
                            this.SelectItem(e.CreatedViewModel.Parent);

                            // When the parent is collapsed, we need to wait until it's expanded before we can go into edit mode on the child
                            if (e.CreatedViewModel.Parent.IsExpanded == false)
                            {
                                putViewModelInEditMode = false;

                                // Attach an event handler
                                TreeViewItem parentTreeViewItem = TreeViewHelper.GetTreeViewItem(this.mainTreeView, e.CreatedViewModel.Parent);
                                // If the parent has no container, the parent is still expanded but
                                // the new item never enters edit mode.
                                if (parentTreeViewItem != null)
                                {
                                    this.ItemToPutIntoEditMode = e.CreatedViewModel;
                                    parentTreeViewItem.ItemContainerGenerator.StatusChanged += treeViewItemContainerGenerator_StatusChanged;
                                }

                                e.CreatedViewModel.Parent.IsExpanded = true;
                            }
                        }

                        if (putViewModelInEditMode)
                        {
                            this.PutViewModelInEditMode(e.CreatedViewModel);
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToRaiseTheAfterViewModelChangedEventEventFromTheStorageTreeView(exception);
            }
        }

        /// <summary>
        /// Tree view item has changed its container generator status
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event </param>
        private void treeViewItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is ItemContainerGenerator && (sender as ItemContainerGenerator).Status == GeneratorStatus.ContainersGenerated)
                {
                    (sender as ItemContainerGenerator).StatusChanged -= treeViewItemContainerGenerator_StatusChanged;

                    if (this.ItemToPutIntoEditMode != null)
                    {
                        this.PutViewModelInEditMode(this.ItemToPutIntoEditMode);
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Puts a given view model into rename mode.
        /// </summary>
        /// <param name="treeViewItemViewModel">The view model to put into rename mode</param>
        private void PutViewModelInEditMode(TreeViewItemViewModel treeViewItemViewModel)
        {
            // DataBind priority lets bindings and container generation for the new item run before
            // its container is looked up.
            base.Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new Action(() =>
            {
                try
                {
                    TreeViewItem createdViewModelUIContainer = TreeViewHelper.GetTreeViewItem(this.mainTreeView, treeViewItemViewModel);
                    if (createdViewModelUIContainer != null)
                    {
                        createdViewModelUIContainer.Focus();
                        this.SelectItem(treeViewItemViewModel);

                        // Folders from external content are selected but never enter rename mode.
                        if (!(treeViewItemViewModel is FolderViewModel) || !(treeViewItemViewModel as FolderViewModel).IsFromExternalContent)
                        {
                            treeViewItemViewModel.IsInEditMode = true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    AppMessageExceptionHandler.HandleUIException(exception);
                }
            }));
        }

        #endregion EventHandlers

        #region FileType Filters and Attributes Filters

        /// <summary>
        /// Specifies which items are allowed in the tree
        /// </summary>
        /// <param name="item"> The item to test </param>
        /// <returns> Whether the item is allowed or not </returns>
        private bool IsItemAllowed(object item)
        {
            bool result = false;

            if (item is FolderViewModel)
            {
                // Admin mode shows only the administration folder, and non-admin mode always hides
                // it.
                if (this.IsInAdminMode)
                {
                    // Admin mode only allows the administration folder
                    if ((item as FolderViewModel).ID == CollectionPersistence.AdministrationFolderID)
                        result = true;
                }
                else if ((item as FolderViewModel).ID != CollectionPersistence.AdministrationFolderID)
                {
                    if ((item as FolderViewModel).IsFromExternalContent && this.AreExternalFoldersVisible)
                    {
                        // External folders are shown unless they are read-only and read-only folders are hidden
                        if ((item as FolderViewModel).StorageItem is Shared.ContentManagement.ContentManagementConnectorRoot)
                        {
                            var connectorRoot = (item as FolderViewModel).StorageItem as Shared.ContentManagement.ContentManagementConnectorRoot;
                            var isReadOnly = connectorRoot.IsReadOnlyContentProvider;
                            // Read-only external providers are shown only when
                            // ShowReadOnlyExternalFolders is set. External items of any other
                            // storage type stay hidden.
                            if (!isReadOnly || (isReadOnly && this.ShowReadOnlyExternalFolders))
                            {
                                result = true;
                            }
                        }
                        else if ((item as FolderViewModel).StorageItem is Shared.ContentManagement.ContentManagementFolderItem)
                        {
                            var folderItem = (item as FolderViewModel).StorageItem as Shared.ContentManagement.ContentManagementFolderItem;
                            var isReadOnly = folderItem.IsReadOnlyContentProvider;
                            if (!isReadOnly || (isReadOnly && this.ShowReadOnlyExternalFolders))
                            {
                                result = true;
                            }
                        }
                    }
                    else if (!(item as FolderViewModel).IsFromExternalContent && this.AreInternalFoldersVisible)
                    {
                        // Only show non-admin folders if we're in non-admin mode
                        result = true;
                    }
                }
            }
            else if (
                item is RecentItemsViewModel ||
                item is UserFolderViewModel ||
                item is FavouriteItemsViewModel ||
                item is RecycleBinViewModel ||
                item is SearchResultsTreeViewModel ||
                item is AllFoldersViewModel)
            {
                // These special root folders will be filtered out if isInAdminMode flag is true
                if (this.IsInAdminMode == false)
                    result = true;
            }
            else if (item is FileViewModel && this.AreFilesVisible == true)
            {
                // A null or empty filter list allows every file type. Otherwise the file's
                // TypeName must equal one of the filter names exactly.
                if (FileTypeFilters == null || (FileTypeFilters != null && FileTypeFilters.Count == 0) ||
                    (FileTypeFilters != null && FileTypeFilters.Count > 0 && FileTypeFilters.Select(fTF => fTF.FileTypeName).Contains((item as FileViewModel).TypeName)))
                {
                    result = true;
                }
            }
            // Anything not matched above, including every item type not listed, is hidden.
            return result;
        }

        /// <summary>
        /// A folder has been expanded
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is TreeViewItem && (e.OriginalSource as TreeViewItem).DataContext is FolderViewModel)
                {
                    FolderViewModel viewModel = (FolderViewModel)(e.OriginalSource as TreeViewItem).DataContext as FolderViewModel;
                    if (viewModel != null)
                        this.ApplySorting(viewModel.Children, false);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Filters folders from the root folder
        /// </summary>
        /// <param name="item"> Item to test filter on </param>
        private bool RootFolderFilter(object item)
        {
            TreeViewItemViewModel viewModel = item as TreeViewItemViewModel;
            // Folders from external content are rejected; everything else passes.
            if (viewModel is FolderViewModel && (viewModel as FolderViewModel).IsFromExternalContent)
            {
                // Folders from external content are not allowed
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion FileType Filters and Attributes Filters

        #region NewExternalFolder

        /// <summary>
        /// Closes the external folder name popup
        /// </summary>
        private void CloseExternalFolderNamePopup()
        {
            try
            {
                // Closing clears both the target folder and the typed name, so the next open
                // starts fresh.
                this.createExternalFolderPopup.IsOpen = false;
                this.createExternalFolderPopup.DataContext = null;
                this.newExternalFolderNameTextBox.Text = String.Empty;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        #endregion NewExternalFolder

        #region Scroll Position

        /// <summary>
        /// Saves the vertical scroll position of the tree so that it can be restored later.
        /// </summary>
        private void SaveScrollPosition()
        {
            if (!PersistScrollPosition)
                return;

            var scrollViewer = GetScrollViewer(this.mainTreeView);

            if (scrollViewer != null && CurrentSession != null)
            {
                // Prefer the user's own scroll position over the current offset, which refreshes may have moved.
                _verticalScrollPosition = _userScrollPosition ?? scrollViewer.VerticalOffset;
                // The offset is stored under this key in the session user settings and is read
                // back by RestoreScrollPosition under the same key.
                CurrentSession.SetUserSetting("StorageTreeView_VerticalOffset", _verticalScrollPosition);
            }
        }

        /// <summary>
        /// Restores the vertical scroll position of the tree from the previously saved value.
        /// </summary>
        private void RestoreScrollPosition()
        {
            if (!PersistScrollPosition)
                return;

            var scrollViewer = GetScrollViewer(this.mainTreeView);

            if (CurrentSession != null)
            {
                _verticalScrollPosition = CurrentSession.GetUserSettingValue<double>("StorageTreeView_VerticalOffset");

                // The value is applied only once the scroll viewer exists. Before the template is
                // applied, only the stored value is read, and it is applied when the tree loads.
                if (scrollViewer != null && _verticalScrollPosition.HasValue)
                {
                    // Treat the restored position as the user's own scroll position.
                    _userScrollPosition = _verticalScrollPosition;
                    BeginProgrammaticScroll();
                    scrollViewer.ScrollToVerticalOffset(_verticalScrollPosition.Value);
                    EndProgrammaticScroll();
                }
            }
        }

        /// <summary>
        /// Starts listening to scrolling within the tree view.
        /// </summary>
        private void TrackScrolling()
        {
            _trackedScrollViewer = GetScrollViewer(this.mainTreeView);

            if (_trackedScrollViewer != null)
                _trackedScrollViewer.ScrollChanged += TrackedScrollViewer_ScrollChanged;
        }

        /// <summary>
        /// Stops listening to scrolling within the tree view.
        /// </summary>
        private void StopTrackingScrolling()
        {
            if (_trackedScrollViewer != null)
            {
                _trackedScrollViewer.ScrollChanged -= TrackedScrollViewer_ScrollChanged;
                _trackedScrollViewer = null;
            }
        }

        /// <summary>
        /// Captures the user's scrolling within tree view - skipping any scrolling from a refresh.
        /// </summary>
        private void TrackedScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            try
            {
                // Only vertical movement made while no programmatic scroll is pending counts as
                // the user's. Horizontal-only and extent-only changes report a VerticalChange of 0
                // and leave the stored position alone.
                if (_programmaticScrollDepth == 0 && e.VerticalChange != 0)
                    _userScrollPosition = e.VerticalOffset;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Marks the start of an internal scroll operation so refresh-driven scrolls are not treated as user scrolls.
        /// </summary>
        private void BeginProgrammaticScroll()
        {
            // This is a counter rather than a flag, so overlapping programmatic scrolls (a restore
            // and a centring queued together) each keep tracking suppressed until their own
            // deferred decrement has run.
            _programmaticScrollDepth++;
        }

        /// <summary>
        /// Resets the internal scroll tracking later so asynchronous tree view scroll changes are ignored too.
        /// </summary>
        private void EndProgrammaticScroll()
        {
            // The decrement is queued at Input priority rather than done at once.
            // ScrollToVerticalOffset only records a request, and the ScrollChanged events it
            // causes arrive during a later layout pass. Those events must still see a non-zero
            // depth, or a refresh-driven scroll would overwrite the user's position.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
            {
                // This guard keeps the depth from going below zero, so tracking never stays
                // switched off after an unbalanced end.
                if (_programmaticScrollDepth > 0)
                    _programmaticScrollDepth--;
            }));
        }

        /// <summary>
        /// Attempts to scroll the given item into the middle of the tree view's viewport.
        /// </summary>
        /// <param name="item">The item to scroll into the middle of the tree view</param>
        /// <returns>True if the item's visual container was available and the scroll could be calculated, false if the container isn't ready yet</returns>
        private bool TryScrollItemIntoCentre(ISelectable item)
        {
            try
            {
                var treeViewItem = TreeViewHelper.GetTreeViewItem(this.mainTreeView, item);

                // Returning false here tells the caller the container is not realised yet, so it
                // can retry after another dispatcher pass.
                if (treeViewItem == null)
                    return false;

                // Begin and End wrap the scroll so the ScrollChanged events it causes are not
                // stored as the user's position.
                BeginProgrammaticScroll();
                ScrollItemToCentre(treeViewItem);
                EndProgrammaticScroll();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }

            return true;
        }

        /// <summary>
        /// Scrolls the tree view so the given item sits in the middle of the viewport.
        /// </summary>
        private void ScrollItemToCentre(TreeViewItem treeViewItem)
        {
            var scrollViewer = GetScrollViewer(this.mainTreeView);

            // TransformToAncestor throws when the scroll viewer is not a visual ancestor of the
            // item, so a container outside this tree's viewer is skipped.
            if (scrollViewer == null || !scrollViewer.IsAncestorOf(treeViewItem))
                return;

            // Measure the item's own header row so that the header, rather than the item with its children, is centred.
            var header = (treeViewItem.Template as ControlTemplate)?.FindName("PART_Header", treeViewItem) as FrameworkElement;
            // If the template has no PART_Header, the height counts as 0 and the item's top edge
            // is centred instead.
            var headerHeight = header?.ActualHeight ?? 0;

            // The item's top edge relative to the visible window, plus any scrolling that has already
            // happened, is its position within the scrollable content.
            var itemTopInWindow = scrollViewer.VerticalOffset + treeViewItem.TransformToAncestor(scrollViewer).Transform(new Point(0, 0)).Y;
            // Centres the header row. For example, with VerticalOffset 200, an item 150 below the
            // viewport top, ViewportHeight 400 and a header 20 high, itemTop is 350 and the target
            // is 350 - (400 - 20) / 2 = 160. The header then spans 190 to 210, centred on 200.
            var targetOffset = itemTopInWindow - (scrollViewer.ViewportHeight - headerHeight) / 2;

            scrollViewer.ScrollToVerticalOffset(targetOffset);
        }

        /// <summary>
        /// Gets a scroll viewer's visual item
        /// </summary>
        /// <param name="obj"> The object to search in </param>
        /// <returns> The scroll viewer </returns>
        private ScrollViewer GetScrollViewer(DependencyObject obj)
        {
            if (obj is ScrollViewer)
                return (ScrollViewer)obj;

            // A depth-first search that returns the first ScrollViewer found, which is the tree's
            // own viewer.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                ScrollViewer scrollViewer = GetScrollViewer(child);
                if (scrollViewer != null)
                {
                    return scrollViewer;
                }
            }
            return null;
        }

        #endregion

        #region EventHandlers

        #region CommandBindings

        /// <summary>
        /// Can Execute Command Binding Event
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == StorageItemTreeView.EnterEditMode && e.Parameter is TreeViewItemViewModel && !this.IsInAdminMode)
                {
                    TreeViewItemViewModel viewModel = (TreeViewItemViewModel)e.Parameter;
                    // Rename needs non-admin mode, an item not already being edited, and internal
                    // content. A folder also needs a non-empty ID, which excludes the external
                    // root.
                    if (viewModel.IsInEditMode == false && this.IsInAdminMode == false &&
                        ((viewModel is FileViewModel && (viewModel as FileViewModel).IsFromExternalContent == false) ||
                        (viewModel is FolderViewModel && (viewModel as FolderViewModel).IsFromExternalContent == false && (viewModel as FolderViewModel).ID != Guid.Empty)))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.MoveFiles && e.Parameter is TreeViewItemViewModel && !this.IsInAdminMode)
                {
                    TreeViewItemViewModel viewModel = (TreeViewItemViewModel)e.Parameter;
                    if ((viewModel is FileViewModel && (viewModel as FileViewModel).IsFromExternalContent == false) ||
                        (viewModel is FolderViewModel && (viewModel as FolderViewModel).IsFromExternalContent == false))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ApplicationCommands.Copy && !this.IsInAdminMode)
                {
                    if (!this.IsReadOnly &&
                        !(this.AllowNewFolderRenameOnly) &&
                        this.mainTreeView != null &&
                        this.mainTreeView.SelectedItems.Count == 1 &&
                        (
                        (this.mainTreeView.SelectedItem is FolderViewModel && (this.mainTreeView.SelectedItem as FolderViewModel).IsFromExternalContent == false) ||
                        (this.mainTreeView.SelectedItem is FileViewModel && (this.mainTreeView.SelectedItem as FileViewModel).IsFromExternalContent == false)))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ApplicationCommands.Delete && !this.IsInAdminMode)
                {
                    if (!this.IsReadOnly &&
                        !(this.AllowNewFolderRenameOnly) &&
                        this.mainTreeView != null &&
                        this.mainTreeView.SelectedItems.Count == 1)
                    {
                        if (this.mainTreeView.SelectedItem is FolderViewModel)
                        {
                            // An external folder can be deleted only when its provider permits
                            // deletion; CanDeleteItem still has the final say.
                            if ((this.mainTreeView.SelectedItem as FolderViewModel).IsFromExternalContent == true &&
                                (this.mainTreeView.SelectedItem as FolderViewModel).StorageItem is Shared.ContentManagement.ContentManagementFolderItem &&
                                ((this.mainTreeView.SelectedItem as FolderViewModel).StorageItem as Shared.ContentManagement.ContentManagementFolderItem).IsDeletePermitted)
                            {
                                e.CanExecute = this.CanDeleteItem((TreeViewItemViewModel)this.mainTreeView.SelectedItem);
                            }
                            else if ((this.mainTreeView.SelectedItem as FolderViewModel).IsFromExternalContent == false)
                            {
                                e.CanExecute = this.CanDeleteItem((TreeViewItemViewModel)this.mainTreeView.SelectedItem);
                            }
                        }
                        else if (this.mainTreeView.SelectedItem is FileViewModel && (this.mainTreeView.SelectedItem as FileViewModel).IsFromExternalContent == false)
                        {
                            e.CanExecute = this.CanDeleteItem((TreeViewItemViewModel)this.mainTreeView.SelectedItem);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.CreateExternalFolder)
                {
                    if (e.Parameter is FolderViewModel &&
                        (e.Parameter as FolderViewModel).IsFromExternalContent == true &&
                        (e.Parameter as FolderViewModel).StorageItem is Shared.ContentManagement.ContentManagementFolderItem &&
                        ((e.Parameter as FolderViewModel).StorageItem as Shared.ContentManagement.ContentManagementFolderItem).IsCreateSubFolderPermitted)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.FavouriteFolder)
                {
                    if (e.Parameter is FolderViewModel)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveFavouriteFolder)
                {
                    if (e.Parameter is FolderViewModel)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Command Binding Event
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == StorageItemTreeView.EnterEditMode)
                {
                    TreeViewItemViewModel viewModel = (TreeViewItemViewModel)e.Parameter;
                    // The current name is kept before editing starts.
                    viewModel.OriginalName = viewModel.Name;
                    viewModel.IsInEditMode = true;
                }
                else if (e.Command == ResonanceCommands.MoveFiles)
                {
                    Control_MoveItem((TreeViewItemViewModel)e.Parameter);
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    this.CopyItem(this.mainTreeView.SelectedItem, this.UseClipboardForCopy);
                }
                else if (e.Command == ApplicationCommands.Delete)
                {
                    this.DeleteItem((TreeViewItemViewModel)this.mainTreeView.SelectedItem);
                }
                else if (e.Command == ResonanceCommands.CreateExternalFolder)
                {
                    // The popup opens with a default name for the folder passed in.
                    this.newExternalFolderNameTextBox.Text = PelneRex.Client.Globalization.Shared.NewFolder;
                    this.createExternalFolderPopup.DataContext = e.Parameter;
                    this.createExternalFolderPopup.IsOpen = true;
                }
                else if (e.Command == ResonanceCommands.FavouriteFolder)
                {
                    if (e.Parameter is FolderViewModel folderView)
                    {
                        Control_FavouriteFolder(folderView);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveFavouriteFolder)
                {
                    if (e.Parameter is FolderViewModel folderView)
                    {
                        Control_RemoveFavouriteFolder(folderView);
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Moves a storage item
        /// </summary>
        /// <param name="viewModel"> The view model to move </param>
        private void Control_MoveItem(TreeViewItemViewModel viewModel)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                // Using the administration folder as the root folder
                var rootFolders = StorageItemHelper.GetRootFolders(CurrentSession);

                var folderExplorer = new FolderExplorer(CurrentSession, rootFolders, false, false, true, false, true);
                folderExplorer.Owner = Window.GetWindow(this);

                ObservableCollection<Guid> fileIDs = new ObservableCollection<Guid>();
                StringBuilder itemNames = new StringBuilder(128);

                // After move operation, the ID of the folder to select (usually the new folder)
                Guid? folderIDToSelectPostMove = null;

                if (viewModel is FolderViewModel)
                {
                    fileIDs.Add((viewModel as FolderViewModel).ID);
                    itemNames.AppendLine((viewModel as FolderViewModel).Name);
                    // The dialog opens on the item's current parent folder.
                    folderExplorer.ChosenFolder = (viewModel as FolderViewModel).StorageItem.ParentFolder;
                    // A moved folder is reselected after the refresh; a moved file selects its
                    // destination folder instead.
                    folderIDToSelectPostMove = (viewModel as FolderViewModel).ID;
                }
                else if (viewModel is FileViewModel)
                {
                    fileIDs.Add((viewModel as FileViewModel).ID);
                    itemNames.AppendLine((viewModel as FileViewModel).Name);
                    folderExplorer.ChosenFolder = (viewModel as FileViewModel).StorageItem.ParentFolder;
                }

                // The wait cursor is cleared while the dialog is shown, then set again for the
                // move itself.
                Mouse.OverrideCursor = null;

                if (folderExplorer.ShowDialog() == true)
                {
                    var destinationFolder = folderExplorer.ChosenFolder;

                    Mouse.OverrideCursor = Cursors.Wait;

                    // Move
                    int movedCount = StorageItemHelper.MoveMultipleItems(
                        CurrentSession,
                        fileIDs,
                        destinationFolder.ID,
                        unhideItems: false,
                        unclassifyItems: false,
                        throwIfAllFilesAlreadyExist: false,
                        unpinItems: false);

                    // Otherwise, push selection to the destination folder
                    if (viewModel is FileViewModel)
                        folderIDToSelectPostMove = destinationFolder.ID;

                    // Raise event to indicicate the folder has been refreshed, and which folder needs to be selected once all the refreshes have occurred.
                    base.RaiseEvent(new ResonanceEvents.TreeViewModelRoutedEventArgs(AfterFolderRefreshEvent) { SourceViewModel = viewModel, FolderIDToSelectPostMove = folderIDToSelectPostMove });

                    // Update the Status bar
                    if (movedCount == 0)
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NoFilesOrFoldersWereMoved);
                    }
                    else if (movedCount == 1)
                    {
                        UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.ItemHasBeenMovedToWithFormat, destinationFolder.Name));
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.ItemsHaveBeenMovedToWithFormat, movedCount, destinationFolder.Name));
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw StorageUserException.ErrorOccurredWhileMovingSelectedFilesfolders(
                    exception);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Favourites a folder
        /// </summary>
        /// <param name="folder">The folder to add to favourites</param>
        private void Control_FavouriteFolder(FolderViewModel folder)
        {
            try
            {
                // Adding is skipped when the folder is already a favourite, and removing (below)
                // is skipped when it is not.
                if (!CurrentSession.FavouriteItems.FolderExists(folder.ID))
                    ResonanceCommands.FavouriteFolder.Execute(folder, Application.Current.MainWindow);
            }
            catch (Exception exception)
            {
                throw new PelneRex.Shared.Exceptions.UserException("Failed to add favourite folder", exception);
            }
        }

        /// <summary>
        /// Removes a folder from favourites
        /// </summary>
        /// <param name="folder">The folder to remove from favourites</param>
        private void Control_RemoveFavouriteFolder(FolderViewModel folder)
        {
            try
            {
                if (CurrentSession.FavouriteItems.FolderExists(folder.ID))
                    ResonanceCommands.RemoveFavouriteFolder.Execute(folder, Application.Current.MainWindow);
            }
            catch (Exception exception)
            {
                throw new PelneRex.Shared.Exceptions.UserException("Failed to remove favourite folder", exception);
            }
        }

        /// <summary>
        /// Refreshes the favourite items view model.
        /// </summary>
        private void RefreshFavouriteItemsViewModel()
        {
            try
            {
                if (this.RootViewModel == null || CurrentSession == null)
                    return;

                // Find the existing FavouriteItemsViewModel
                var favouriteViewModel = this.RootViewModel.Children
                    .OfType<FavouriteItemsViewModel>()
                    .FirstOrDefault();

                if (favouriteViewModel != null)
                {
                    // Clear existing favourite folders
                    favouriteViewModel.ClearFavouriteFolders();

                    // Repopulate
                    PopulateFavouriteFolders(favouriteViewModel);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Populates favourite folders
        /// </summary>
        /// <param name="favouriteViewModel">The favourite items view model to populate</param>
        private void PopulateFavouriteFolders(FavouriteItemsViewModel favouriteViewModel)
        {
            if (CurrentSession == null)
                return;

            // Add the favourite folders that still exist, ordered by name
            var uncategorizedFolders = CurrentSession.FavouriteItems.GetFolderIDs()
                .Select(folderID => new { folderID, folder = StorageItemHelper.GetFolder(CurrentSession, folderID) })
                .Where(a => a.folder != null)
                .OrderBy(a => a.folder.Name)
                .Select(a => a.folder);

            foreach (var folder in uncategorizedFolders)
            {
                favouriteViewModel.AddFavouriteFolder(folder);
            }
        }

        /// <summary>
        /// Creates an external content folder
        /// </summary>
        private void Control_CreateExternalFolder()
        {
            try
            {
                var folderViewModel = this.createExternalFolderPopup.DataContext as FolderViewModel;
                // An empty name does nothing and leaves the popup open.
                if (folderViewModel != null && !String.IsNullOrEmpty(this.newExternalFolderNameTextBox.Text))
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    var createdFolder = StorageItemHelper.CreateExternalContentFolder(CurrentSession, (Shared.ContentManagement.ContentManagementFolderItem)folderViewModel.StorageItem, this.newExternalFolderNameTextBox.Text);
                    if (createdFolder != null)
                    {
                        // The new folder is put through AfterViewModelChanged so it is selected
                        // and handled like other created folders.
                        var createdViewModel = folderViewModel.Children.Where(view => view is FolderViewModel && (view as FolderViewModel).ID == createdFolder.ID).FirstOrDefault();
                        if (createdViewModel != null)
                            folderViewModel.RaiseAfterViewModelChanged(createdViewModel);
                    }
                    else
                    {
                        // When creation returns null this throws before the popup is closed, so
                        // the popup stays open after the error is shown.
                        throw StorageUserException.CouldNotCreateExternalFolder();
                    }
                    this.CloseExternalFolderNamePopup();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #endregion CommandBindings

        #region DragDrop Events

        /// <summary>
        /// Adds the drag drop handlers to the tree view
        /// </summary>
        private void AddDragDropHandlers()
        {
            DragDropManager.AddDragInitializeHandler(this.mainTreeView, OnDragInitialize);
            DragDropManager.AddGiveFeedbackHandler(this.mainTreeView, OnGiveFeedback);
        }

        /// <summary>
        /// Removes the drag drop handlers from the tree view
        /// </summary>
        private void RemoveDragDropHandlers()
        {
            DragDropManager.RemoveDragInitializeHandler(this.mainTreeView, OnDragInitialize);
            DragDropManager.RemoveGiveFeedbackHandler(this.mainTreeView, OnGiveFeedback);
        }

        /// <summary>
        /// Fires when a drag operation is about to begin (indicator for dropping is shown)
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            try
            {
                TreeViewItem originalItem = null;
                DragDropIndicationDetails dropDetails = new DragDropIndicationDetails();
                // The drag source comes from the last PreviewMouseDown. Without one, the drag is
                // cancelled below.
                if (this.TreeMouseDownOriginalSource != null)
                    originalItem = this.TreeMouseDownOriginalSource as TreeViewItem ?? TreeMouseDownOriginalSource.ParentOfType<TreeViewItem>();

                // Only files are dragged; folders in a mixed selection are left out.
                List<IStorageItem> dataStorageItems = this.mainTreeView.SelectedItems
                    .Where(selectedItem => selectedItem is FileViewModel)
                    .Select(selectedItem => (selectedItem as FileViewModel).StorageItem)
                    .ToList();

                if (originalItem != null &&
                    dataStorageItems.Any())
                {
                    IDragPayload payload = DragDropPayloadManager.GeneratePayload(null);

                    payload.SetData("DraggedData", dataStorageItems);
                    payload.SetData("DropDetails", dropDetails);

                    // Used to indicate what the resulting drag visual should say
                    dropDetails.CurrentDraggedItem = dataStorageItems.Count == 1 ? dataStorageItems.FirstOrDefault() : dataStorageItems;

                    e.Data = payload;
                    e.DragVisual = new PopupDragVisual()
                    {
                        Content = dropDetails,
                        ContentTemplate = (DataTemplate)this.mainTreeView.FindResource("FileStorageItemDragTemplate"),
                        IsDraggingMultipleItems = dataStorageItems.Count > 1
                    };

                    // A single file is published under FileStorageItem, and several files under
                    // List<FileStorageItem>, so drop targets can pick by type.
                    if (dataStorageItems.Count == 1)
                    {
                        payload.SetData(typeof(FileStorageItem), dataStorageItems.First());
                    }
                    else
                    {
                        payload.SetData(typeof(List<FileStorageItem>), dataStorageItems);
                    }

                    e.DragVisualOffset = e.RelativeStartPoint;
                    // Only copy is offered; the tree never moves files by dragging.
                    e.AllowedEffects = DragDropEffects.Copy;
                }
                else
                {
                    e.Cancel = true;
                    e.DragVisual = null;
                    e.AllowedEffects = DragDropEffects.None;
                }
                // The event is marked handled in both branches, so the built-in drag of the tree
                // never starts.
                e.Handled = true;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Fires when a drag operation gives feedback to the UI (cursor changes and more)
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void OnGiveFeedback(object sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            e.SetCursor(Cursors.Arrow);
            e.Handled = true;
        }

        #endregion DragDrop Events

        /// <summary>
        /// Control and all of its children have been loaded
        /// </summary>
        /// <param name="sender"> The sender of this event </param>
        /// <param name="e"> The event arguments </param>
        private void StorageItemTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Add drag drop overrides (telerik tree view drag/drop doesn't work
                // very well)
                this.AddDragDropHandlers();

                if (this.RootViewModel != null)
                {
                    // Loaded re-attaches the handlers that Unloaded removes, because the control
                    // can be unloaded and loaded again with the same root. They are removed first,
                    // as OnRootViewModelChanged has already attached them on the first load.
                    this.RootViewModel.RequestViewModelChildren -= OnRequestViewModelChildrenEvent;
                    this.RootViewModel.AfterViewModelChanged -= OnAfterViewModelChanged;
                    this.RootViewModel.RequestViewModelChildren += OnRequestViewModelChildrenEvent;
                    this.RootViewModel.AfterViewModelChanged += OnAfterViewModelChanged;
                    (this.RootViewModel as FolderViewModel)?.ReregisterEvents();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Control and all of its children have been unloaded
        /// </summary>
        /// <param name="sender"> The sender of this event </param>
        /// <param name="e"> The event arguments </param>
        private void StorageItemTreeView_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Remove drag drop overrides
                this.RemoveDragDropHandlers();

                if (this.RootViewModel != null)
                {
                    this.RootViewModel.RequestViewModelChildren -= OnRequestViewModelChildrenEvent;
                    this.RootViewModel.AfterViewModelChanged -= OnAfterViewModelChanged;
                    (this.RootViewModel as FolderViewModel)?.UnregisterEvents();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// The main tree view has loaded - restore the scroll position from last time programmatically
        /// </summary>
        private void MainTreeView_Loaded(object sender, RoutedEventArgs e)
        {
            // Tracking starts first so the viewer is known. The saved offset is restored next, and
            // a centring request from while the tree was unloaded runs last, so it wins over the
            // restored offset.
            TrackScrolling();
            RestoreScrollPosition();
            ScrollPendingItemIntoCentre();
        }

        /// <summary>
        /// The main tree view has unloaded - save the scroll position from last time programmatically
        /// </summary>
        private void MainTreeView_Unloaded(object sender, RoutedEventArgs e)
        {
            // The position is saved before tracking stops, while the viewer and the last user
            // offset are still available.
            SaveScrollPosition();
            StopTrackingScrolling();
            // A request made before unloading is discarded rather than applied on the next load.
            _pendingScrollIntoViewItem = null;
        }

        /// <summary>
        /// Centres the item that was requested while the tree view wasn't yet loaded - deferred to a dispatcher
        /// pass so the re-created tree view containers are realised before scrolling.
        /// </summary>
        private void ScrollPendingItemIntoCentre()
        {
            var item = _pendingScrollIntoViewItem;

            if (item == null)
                return;

            // The pending item is cleared before scrolling, so a later Loaded does not centre the
            // same item again.
            _pendingScrollIntoViewItem = null;

            // The first attempt runs straight away in the Loaded handler. If the container is not
            // generated yet, there is a single retry at Background priority, after layout and
            // container generation. No further attempts are made.
            if (!TryScrollItemIntoCentre(item))
            {
                Dispatcher.BeginInvoke(new Action(() => TryScrollItemIntoCentre(item)), DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Rename key has been pressed
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void editTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                TextBox sourceTextBox = (TextBox)sender;
                if (sourceTextBox.DataContext is TreeViewItemViewModel)
                {
                    TreeViewItemViewModel viewModel = (TreeViewItemViewModel)sourceTextBox.DataContext as TreeViewItemViewModel;
                    // Escape leaves edit mode without renaming. Enter stores the text first, then
                    // leaves edit mode and renames.
                    if (e.Key == Key.Escape)
                    {
                        viewModel.IsInEditMode = false;
                        e.Handled = true;
                    }
                    else if (e.Key == Key.Enter)
                    {
                        viewModel.NameAfterRename = sourceTextBox.Text;
                        viewModel.IsInEditMode = false;
                        ResonanceCommands.RenameStorageItem.Execute(sourceTextBox.DataContext, this);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Focus lost during rename operation
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void editTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                TextBox sourceTextBox = (TextBox)sender;
                if (sourceTextBox.DataContext is TreeViewItemViewModel)
                {
                    TreeViewItemViewModel viewModel = (TreeViewItemViewModel)sourceTextBox.DataContext as TreeViewItemViewModel;
                    // A lost focus commits only while still editing, so a rename already committed
                    // by Enter is not sent twice.
                    if (viewModel.IsInEditMode == true)
                    {
                        viewModel.NameAfterRename = sourceTextBox.Text;
                        viewModel.IsInEditMode = false;
                        ResonanceCommands.RenameStorageItem.Execute(sourceTextBox.DataContext, this);
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Visibility has changed on the tree
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void editTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue)
                {
                    TextBox sourceTextBox = (TextBox)sender;
                    BindingExpression bindingExp = sourceTextBox.GetBindingExpression(TextBox.TextProperty);
                    // The text is re-read from the binding each time the box appears, so a
                    // cancelled edit does not keep its old text.
                    bindingExp.UpdateTarget();
                    FocusManager.SetFocusedElement(this.mainTreeView, sourceTextBox);
                    sourceTextBox.Focus();
                    sourceTextBox.SelectAll();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Refresh the files and folders under a folder
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event </param>
        private void refreshContents_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FolderViewModel viewModel = (sender as FrameworkElement).DataContext as FolderViewModel;
                this.RefreshFolderContents(viewModel);
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Opened the folder context menu
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event </param>
        private void folderContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            try
            {
                // Determine whether we should show the "Favourite this folder" or "Remove from favourites" option
                var menu = sender as ContextMenu;

                if (menu != null)
                {
                    var folderViewModel = menu.DataContext as FolderViewModel;
                    if (folderViewModel != null && CurrentSession != null)
                    {
                        var favouriteMenu = menu.Items.OfType<MenuItem>().FirstOrDefault(m => 
                            m.Command == ResonanceCommands.FavouriteFolder);
                        
                        var removeFavouriteMenu = menu.Items.OfType<MenuItem>().FirstOrDefault(m => 
                            m.Command == ResonanceCommands.RemoveFavouriteFolder);

                        if (favouriteMenu != null && removeFavouriteMenu != null)
                        {
                            // Exactly one of the two favourite entries is shown, based on the
                            // current session's favourites.
                            bool isFavourite = CurrentSession.FavouriteItems.FolderExists(folderViewModel.ID);
                            favouriteMenu.Visibility = isFavourite ? Visibility.Collapsed : Visibility.Visible;
                            removeFavouriteMenu.Visibility = isFavourite ? Visibility.Visible : Visibility.Collapsed;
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
        /// Key has been pressed on the tree
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event </param>
        private void mainTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.F2)
                {
                    if (this.mainTreeView.SelectedItem is FolderViewModel || this.mainTreeView.SelectedItem is FileViewModel)
                    {
                        TreeViewItemViewModel viewModel = this.mainTreeView.SelectedItem as TreeViewItemViewModel;
                        if (!viewModel.IsInEditMode)
                        {
                            StorageItemTreeView.EnterEditMode.Execute(viewModel, this.mainTreeView);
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
        /// Creates a folder (context menu command)
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event Args </param>
        private void createRootFolder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ResonanceCommands.CreateFolder.Execute(this.RootViewModel, this.mainTreeView);
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Mouse double click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Mouse button event args</param>
        private void mainTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Check for a file item
                if (e.OriginalSource is FrameworkElement && (e.OriginalSource as FrameworkElement).DataContext is TreeViewItemViewModel)
                {
                    TreeViewItemViewModel viewModel = (e.OriginalSource as FrameworkElement).DataContext as TreeViewItemViewModel;
                    if (viewModel is FileViewModel && (viewModel as FileViewModel).StorageItem != null)
                    {
                        // Only files are opened. The double-click event is raised for folders too.
                        ResonanceCommands.OpenStorageItem.Execute((viewModel as FileViewModel).StorageItem, this);
                    }
                    // Fire this event regardless of folder or file
                    this.RaiseEvent(new RoutedEventArgs(ItemDoubleClickedEvent));
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Control has been loaded
        /// </summary>
        /// <param name="sender"> The sender </param>
        /// <param name="e"> Event args </param>
        private void editTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is TextBox && (sender as TextBox).DataContext is TreeViewItemViewModel)
                {
                    TextBox box = (TextBox)sender;
                    TreeViewItemViewModel viewModel = (TreeViewItemViewModel)box.DataContext as TreeViewItemViewModel;
                    if (viewModel != null && viewModel.IsInEditMode)
                    {
                        // Focus and select-all run only when the box is not focused yet, so text
                        // already typed keeps its caret.
                        if (!box.IsFocused)
                        {
                            box.Focus();
                            box.SelectAll();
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
        /// Click accept button (close popup)
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void acceptCreateFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_CreateExternalFolder();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Click cancel button
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void cancelCreateFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.CloseExternalFolderNamePopup();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Visibility has changed in the new folder name textbox
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void newExternalFolderNameTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool && (bool)e.NewValue == true)
                {
                    this.newExternalFolderNameTextBox.Focus();
                    this.newExternalFolderNameTextBox.SelectAll();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// A key has been pressed in the new folder name textbox
        /// </summary>
        /// <param name="sender"> Sender </param>
        /// <param name="e"> Event Args </param>
        private void newExternalFolderNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter with an empty name is ignored; Escape closes without creating.
                if (e.Key == Key.Enter && !String.IsNullOrEmpty(this.newExternalFolderNameTextBox.Text))
                {
                    this.Control_CreateExternalFolder();
                }
                else if (e.Key == Key.Escape)
                {
                    this.CloseExternalFolderNamePopup();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        private void mainTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                // The two derived properties are re-announced on every selection change, for
                // bindings on this control.
                RaisePropertyChanged("ChosenStorageItem");
                RaisePropertyChanged("ChosenViewModel");
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        private void mainTreeView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                TreeMouseDownOriginalSource = e.OriginalSource as FrameworkElement;

                // If the original source of this mouse down is a FrameworkElement then assign a value, else assign to null
                if (TreeMouseDownOriginalSource != null)
                {
                    TreeMouseDownOriginalSource = TreeMouseDownOriginalSource;
                }
                else
                {
                    TreeMouseDownOriginalSource = null;
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        #endregion EventHandlers

        #endregion Private Methods

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Nothing is raised when there are no subscribers.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion INotifyPropertyChanged Members
    }
}
