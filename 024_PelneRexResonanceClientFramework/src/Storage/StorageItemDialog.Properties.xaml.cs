/*
 * Holds the storage dialog's bindable state and the helpers that fill its list view and filter
 * combo boxes. Dependency property wrappers hold most view flags, and their change callbacks drive
 * the search wait overlay or save thumbnail preferences to the current session's local user
 * settings. The CurrentItemList setter is the main data path: it filters incoming storage items by
 * FileTypeFilters, wraps them in view models, preselects the item matching InitialFileVCID, swaps
 * the list view's source and queues thumbnail loading for image assets. The combo box helpers set
 * _ignoreSelectedEvent while they change items or selection and clear it in a finally block, so
 * the flag cannot stay set after a failure.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Storage;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using PelneRex.Client.Exceptions;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    using Client = global::PelneRex.Client;
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        #region Init
        /// <summary>
        /// Change callback for the searching flag. Turning it on hides the no-results text and
        /// starts the wait overlay with the localized searching text. Turning it off only stops the
        /// overlay, so the no-results text keeps whatever visibility the CurrentItemList setter
        /// gave it. Any exception is reported through the UI handler and does not escape the
        /// property change.
        /// </summary>
        private static void OnIsSearchingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // A direct cast, so a sender of another type throws InvalidCastException, which
                // the catch below reports.
                StorageItemDialog humanResourcesDialog = (StorageItemDialog)sender;
                bool isSearching = (bool)args.NewValue;
                if (isSearching)
                {
                    // The no-results message is hidden first so it never shows beside the overlay
                    // while a new search is running.
                    humanResourcesDialog.noSearchResultsTextBlock.Visibility = Visibility.Collapsed;
                    humanResourcesDialog.searchWaitOverlay.Text = Client.Globalization.Shared.Searching;
                    humanResourcesDialog.searchWaitOverlay.IsWaiting = true;
                }
                else
                {
                    humanResourcesDialog.searchWaitOverlay.IsWaiting = false;
                }
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        public RecentSearches RecentSearches
        {
            get { return (RecentSearches)GetValue(RecentSearchesProperty); }
            set { SetValue(RecentSearchesProperty, value); }
        }

        public int TotalPages
        {
            get { return (int)GetValue(TotalPagesProperty); }
            set { SetValue(TotalPagesProperty, value); }
        }

        public int CurrentPage
        {
            get { return (int)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        public bool IsSearchGlobal
        {
            get { return (bool)GetValue(IsSearchGlobalProperty); }
            set { SetValue(IsSearchGlobalProperty, value); }
        }

        public bool AreSearchOptionsVisible
        {
            get { return (bool)GetValue(AreSearchOptionsVisibleProperty); }
            set { SetValue(AreSearchOptionsVisibleProperty, value); }
        }

        public bool HasSearchFiltersApplied
        {
            get { return (bool)GetValue(HasSearchFiltersAppliedProperty); }
            set { SetValue(HasSearchFiltersAppliedProperty, value); }
        }

        public bool AreInternalFoldersVisible
        {
            get { return (bool)GetValue(AreInternalFoldersVisibleProperty); }
            set { SetValue(AreInternalFoldersVisibleProperty, value); }
        }

        public bool AreExternalFoldersVisible
        {
            get { return (bool)GetValue(AreExternalFoldersVisibleProperty); }
            set { SetValue(AreExternalFoldersVisibleProperty, value); }
        }

        public bool AreExternalFileOptionsVisible
        {
            get { return (bool)GetValue(AreExternalFileOptionsVisibleProperty); }
            set { SetValue(AreExternalFileOptionsVisibleProperty, value); }
        }

        public bool IsPubliclyAccessible
        {
            get { return (bool)GetValue(IsPubliclyAccessibleProperty); }
            set { SetValue(IsPubliclyAccessibleProperty, value); }
        }

        public bool IsInAdminMode
        {
            get { return (bool)GetValue(IsInAdminModeProperty); }
            set { SetValue(IsInAdminModeProperty, value); }
        }

        /// <summary>
        /// The wrapper is backed by IsInHiddenFolderModeProperty, whose name differs from the
        /// property's own, so bindings and lookups must use that key.
        /// </summary>
        public bool IsInHiddenFolder
        {
            get { return (bool)GetValue(IsInHiddenFolderModeProperty); }
            set { SetValue(IsInHiddenFolderModeProperty, value); }
        }

        public string HiddenFolderName
        {
            get { return (string)GetValue(HiddenFolderNameProperty); }
            set { SetValue(HiddenFolderNameProperty, value); }
        }

        /// <summary>
        /// Computed on every read from the two flags, for example admin false and hidden true gives
        /// true. It raises no change notification of its own in this code.
        /// </summary>
        public bool IsInAdminOrHiddenMode
        {
            get { return this.IsInAdminMode || this.IsInHiddenFolder; }
        }

        public bool IsShowingThumbnails
        {
            get { return (bool)GetValue(IsShowingThumbnailsProperty); }
            set { SetValue(IsShowingThumbnailsProperty, value); }
        }
        /// <summary>
        /// Saves the thumbnail view choice under a local user setting key when a session exists.
        /// When _currentSession is null the value changes but nothing is saved. It then clears the
        /// list view's selection.
        /// </summary>
        private static void OnIsShowingThumbnailsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // The type checks make the callback ignore any other sender and any non-bool value
                // instead of throwing.
                if (sender is StorageItemDialog && e.NewValue is bool)
                {
                    if ((sender as StorageItemDialog)._currentSession != null)
                    {
                        (sender as StorageItemDialog)._currentSession.SetLocalUserSetting("System_StorageItemDialogShowThumbnails", (bool)e.NewValue);
                    }

                    // Clear selection, so they can retain a selected item if switching back to list view.
                    if ((sender as StorageItemDialog).filesListView != null && (sender as StorageItemDialog).filesListView.SelectedItems != null)
                    {
                        (sender as StorageItemDialog).filesListView.SelectedItems.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public double ThumbnailWidth
        {
            get { return (double)GetValue(ThumbnailWidthProperty); }
            set { SetValue(ThumbnailWidthProperty, value); }
        }

        public double ThumbnailHeight
        {
            get { return (double)GetValue(ThumbnailHeightProperty); }
            set { SetValue(ThumbnailHeightProperty, value); }
        }
        /// <summary>
        /// Saves the new thumbnail height to the session's local user settings. Only the height is
        /// written here. The write is skipped when there is no session yet.
        /// </summary>
        private static void OnThumbnailHeightChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is StorageItemDialog && e.NewValue is double)
                {
                    if ((sender as StorageItemDialog)._currentSession != null)
                    {
                        (sender as StorageItemDialog)._currentSession.SetLocalUserSetting("System_StorageItemDialogThumbnailHeight", (double)e.NewValue);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool IsFolderNavigationWarningVisible
        {
            get { return (bool)GetValue(IsFolderNavigationWarningVisibleProperty); }
            set { SetValue(IsFolderNavigationWarningVisibleProperty, value); }
        }

        private TreeViewItemViewModel NextViewModelToLoad { get; set; }
        #endregion

        /// <summary>
        /// Mode has a private setter, so only the dialog itself chooses its mode.
        /// </summary>
        public StorageItemDialogMode Mode { get; private set; }
        public List<string> FileTypeFilters { get; set; }
        public string InitialFileName { get; set; }
        public Guid? InitialFolderID { get; set; }
        public Guid? InitialFileVCID { get; set; }

        /// <summary>
        /// The Chosen* properties have private setters. The dialog fills them in and callers can
        /// only read them. ChosenFiles holds a multi-file result, next to the single ChosenFile.
        /// </summary>
        public FolderStorageItem ChosenFolder { get; private set; }
        public FileStorageItem ChosenFile { get; private set; }
        public List<FileStorageItem> ChosenFiles { get; private set; }

        public string ChosenFilename { get; private set; }

        /// <summary>
        /// Has no backing field. Reading it reports gridLoadInfo's current visibility, and false
        /// sets Collapsed rather than Hidden, so the grid takes no layout space when off.
        /// </summary>
        public bool AreLoadOptionsShown
        {
            get
            {
                return this.gridLoadInfo.Visibility == Visibility.Visible;
            }
            set
            {
                if (value)
                {
                    this.gridLoadInfo.Visibility = Visibility.Visible;
                }
                else
                {
                    this.gridLoadInfo.Visibility = Visibility.Collapsed;
                }
            }
        }

        public bool AllowExternalFiles { get; set; }
        public bool AllowMultipleFiles { get; set; }
        public bool IsChosenFileDynamic { get; private set; }
        public bool AreRecentItemsVisible { get; set; }
        public bool AreFavouriteItemsVisible { get; set; }
        public bool IsRecycleBinVisible { get; set; }
        public bool IsUserFolderVisible { get; set; }

        public Guid? SearchFolderID { get; set; }
        /// <summary>
        /// The notifying setters share one pattern. An equal value returns early, so
        /// PropertyChanged fires only on a real change.
        /// </summary>
        public bool SearchFolderIsExternal
        {
            get
            {
                return this._SearchFolderIsExternal;
            }
            set
            {
                if (this._SearchFolderIsExternal == value)
                {
                    return;
                }

                this._SearchFolderIsExternal = value;
                this.RaisePropertyChanged("SearchFolderIsExternal");
            }
        }

        public string SearchingText { get; set; }
        public string NextSearchText { get; set; }
        private ObservableCollection<IStorageItem> LastSearchResults { get; set; }
        /// <summary>
        /// With a nullable int, == is true when both sides are null. Setting null while the value
        /// is already null therefore raises no notification, and changing 5 to null raises exactly
        /// one.
        /// </summary>
        public int? LastSearchResultsTotalFiles
        {
            get
            {
                return this._LastSearchResultsTotalFiles;
            }
            set
            {
                if (this._LastSearchResultsTotalFiles == value)
                {
                    return;
                }

                this._LastSearchResultsTotalFiles = value;
                this.RaisePropertyChanged("LastSearchResultsTotalFiles");
            }
        }

        public int MaxFileSearchPageSize
        {
            get
            {
                return this._MaxFileSearchPageSize;
            }
            set
            {
                if (this._MaxFileSearchPageSize == value)
                {
                    return;
                }

                this._MaxFileSearchPageSize = value;
                this.RaisePropertyChanged("MaxFileSearchPageSize");
            }
        }
        private SearchAttributesParam LastSearchParams { get; set; }

        /// <summary>
        /// Setting this rebuilds the list view's ItemsSource from a snapshot of view models instead
        /// of binding to the collection. Assigning the same instance returns early and refreshes
        /// nothing, and later adds to the assigned collection do not reach the list view, so a new
        /// collection must be assigned to refresh.
        /// </summary>
        public ObservableCollection<IStorageItem> CurrentItemList
        {
            get
            {
                return this._CurrentItemList;
            }
            set
            {
                if (this._CurrentItemList == value)
                {
                    return;
                }

                this._CurrentItemList = value;

                if (this._CurrentItemList != null)
                {
                    ObservableCollection<StorageItemViewModel> list = new ObservableCollection<StorageItemViewModel>();
                    foreach (IStorageItem item in this._CurrentItemList)
                    {
                        // Folders are always kept. A file is kept when FileTypeFilters is empty or
                        // holds its TypeName, so with filters {"Asset"} a file of type "Report" is
                        // dropped. FileTypeFilters must not be null here, since Any() throws on
                        // null. Items that are neither folders nor files are dropped.
                        if (item is FolderStorageItem || (item is FileStorageItem && (!this.FileTypeFilters.Any() || this.FileTypeFilters.Contains(item.TypeName))))
                        {
                            StorageItemViewModel viewModel = new StorageItemViewModel(item);
                            // The file whose VersionControlID equals InitialFileVCID starts out
                            // selected, so the dialog can open with a known file highlighted.
                            if (this.InitialFileVCID != null && item is FileStorageItem && (item as FileStorageItem).VersionControlID == this.InitialFileVCID.Value)
                            {
                                viewModel.IsSelected = true;
                            }
                            list.Add(viewModel);
                        }
                    }

                    // Cleared after the first non-null list, so the preselection applies once and
                    // later lists (another folder, a search) do not reselect that file.
                    this.InitialFileVCID = null;

                    // The item events are unregistered before the source swap and registered again
                    // only after the new list is in place.
                    this.UnregisterItemEvents();
                    this.filesListView.ItemsSource = list;
                    this.filesListView.ItemContainerGenerator.StatusChanged += this.filesListView_StatusChanged;
                    this.ReRegisterItemEvents();

                    // The no-results text needs three conditions: no search in progress, search
                    // results as the chosen tree node, and an empty list after filtering. An empty
                    // ordinary folder shows nothing. A search returning three files that
                    // FileTypeFilters all drop does show the message.
                    if (!this.IsSearching &&
                        this.treeFolders.ChosenViewModel is SearchResultsTreeViewModel &&
                        list.Count == 0)
                    {
                        this.noSearchResultsTextBlock.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.noSearchResultsTextBlock.Visibility = Visibility.Collapsed;
                    }

                    // The thumbnail queue for _hostID is cleared before the new list's images are
                    // queued, so the clear must stay ahead of QueueLoadingThumbnails.
                    _currentSession.ClearThumbnailQueue(_hostID);
                    // In WPF the same collection always yields the same default view, so walking
                    // this view queues thumbnails in whatever order any sort or filter on that
                    // view presents.
                    var collectionView = CollectionViewSource.GetDefaultView(list);

                    var storageViewModels = new List<StorageItemViewModel>();
                    foreach (StorageItemViewModel item in collectionView)
                    {
                        // Only non-deleted files of type "Asset" with subtype "Image" get
                        // thumbnails. The string comparisons are exact and case-sensitive.
                        if (item.TypeName == "Asset" &&
                            item.StorageItem is FileStorageItem &&
                            (item.StorageItem as FileStorageItem).SubTypeName == "Image" &&
                            !(item.StorageItem as FileStorageItem).IsDeleted)
                        {
                            storageViewModels.Add(item);
                        }
                    }

                    _currentSession.QueueLoadingThumbnails(_hostID, storageViewModels);
                }
                else
                {
                    // A null list leaves the list view empty. On this path the thumbnail queue is
                    // not cleared and the no-results text keeps its current visibility.
                    this.UnregisterItemEvents();
                    this.filesListView.ItemsSource = new ObservableCollection<StorageItemViewModel>();
                }
            }
        }

        public ObservableCollection<ExtendedListItemViewModel> ImportFiles
        {
            get
            {
                return this._ImportFiles;
            }
            set
            {
                if (this._ImportFiles == value)
                {
                    return;
                }

                this._ImportFiles = value;
                this.RaisePropertyChanged("ImportFiles");
            }
        }

        public bool IsDatabaseFilterVisible
        {
            get
            {
                return this._IsDatabaseFilterVisible;
            }
            set
            {
                if (this._IsDatabaseFilterVisible == value)
                {
                    return;
                }

                this._IsDatabaseFilterVisible = value;
                this.RaisePropertyChanged("IsDatabaseFilterVisible");
            }
        }

        public string CurrentFolderPath
        {
            get
            {
                return this._CurrentFolderPath;
            }
            set
            {
                if (this._CurrentFolderPath == value)
                {
                    return;
                }

                this._CurrentFolderPath = value;
                this.RaisePropertyChanged("CurrentFolderPath");
            }
        }

        public RecentSearches RecentFolderPaths
        {
            get
            {
                return this._RecentFolderPaths;
            }
            set
            {
                if (this._RecentFolderPaths == value)
                {
                    return;
                }

                this._RecentFolderPaths = value;
                this.RaisePropertyChanged("RecentFolderPaths");
            }
        }

        public bool IsImportingFiles
        {
            get
            {
                return this._IsImportingFiles;
            }
            set
            {
                if (this._IsImportingFiles == value)
                {
                    return;
                }
                
                this._IsImportingFiles = value;
                this.RaisePropertyChanged("IsImportingFiles");
            }
        }

        public double ImportPercentComplete
        {
            get
            {
                return this._ImportPercentComplete;
            }
            set
            {
                if (this._ImportPercentComplete == value)
                {
                    return;
                }

                this._ImportPercentComplete = value;
                this.RaisePropertyChanged("ImportPercentComplete");
            }
        }

        /// <summary>
        /// Replaces RecentFolderPaths with a new instance, fills it from the XML user setting when
        /// that setting has a value, and sorts it newest first by DateAdded. Any failure is
        /// rethrown wrapped in a storage exception.
        /// </summary>
        private void UpdateRecentFolderPathsComboBox()
        {
            try
            {
                RecentFolderPaths = new RecentSearches();

                if (this._currentSession.DoesUserSettingHaveValue("System_RecentFolderPaths"))
                {
                    String recentFolderPathXML = _currentSession.GetUserSettingValue<String>("System_RecentFolderPaths");
                    RecentFolderPaths.LoadXML(recentFolderPathXML);
                }

                CollectionViewHelper.ApplySorting(RecentFolderPaths, "DateAdded", ListSortDirection.Descending);
                          
                // Handles the event when the TextBox gets focus
                folderToNavigateToComboBox.Loaded += (a, b) =>
                    {
                        TextBox textBox = (TextBox)folderToNavigateToComboBox.Template.FindName("PART_EditableTextBox", folderToNavigateToComboBox);
                        if (textBox != null)
                        {
                            textBox.GotFocus += new RoutedEventHandler(tb_GotFocus);
                        }
                    };
            }
            catch (Exception e)
            {
                throw StoragePelneRexException.FailedToUpdateTheListOfRecentFolderPaths(e);
            }
        }

        /// <summary>
        /// Selects all text when the editable box gets focus, so typing a new path replaces the old
        /// one instead of adding to it.
        /// </summary>
        void tb_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            System.Console.WriteLine("-> Textbox GotFocus (IsFocused:{0})", textBox.IsFocused);
            textBox.SelectAll();
        }

        /// <summary>
        /// Adds the path to the in-memory list, then writes the whole list as XML under the same
        /// key UpdateRecentFolderPathsComboBox reads, so the list is kept between sessions. Any
        /// failure is rethrown wrapped in a storage exception.
        /// </summary>
        private void AddRecentFolderPath(string folderPath)
        {
            try
            {
                RecentFolderPaths.Add(folderPath);
                _currentSession.SetLocalUserSetting("System_RecentFolderPaths", RecentFolderPaths.GetXML());
            }
            catch (Exception e)
            {
                throw StoragePelneRexException.FailedToAddTheFolderPathToTheListOfRecentPaths(e);
            }
        }

        /// <summary>
        /// Rebuilds the file type filter list in one of two ways. With no FileTypeFilters it offers
        /// an "any valid type" entry plus every plugin type visible in the file system, sorted by
        /// localized name. With filters it offers an "any type" entry plus the plugin info for each
        /// filter, sorted by type name, skipping types with no info. The "any" entry, built with a
        /// null type name, always comes first.
        /// </summary>
        private void UpdateFiltersComboBox()
        {
            try
            {
                // Track the previously selected item (if one exists) so that we can
                // re-select the same item after we update the list, if it still exists.
                string? previousFileTypeName = (this.fileTypeComboBox.SelectedItem as FileTypeUIInfo)?.FileTypeName;

                // Create the list of available search options.
                List<FileTypeUIInfo> infos = new List<FileTypeUIInfo>();
                if (this.FileTypeFilters.Any() == false)
                {
                    // Add a filter option for selecting any type.
                    infos.Add(new FileTypeUIInfo(null) { LocalizedFileTypeName = Client.Globalization.Shared.AnyValidFileType });
                    var sortedListOfFilters = ClientPlugins.FileTypeUIInfoList.Where(fileInfo => fileInfo.IsVisibleInFileSystem).OrderBy(fileInfo => fileInfo.LocalizedFileTypeName);
                    infos.AddRange(sortedListOfFilters);
                }
                else
                {
                    // Add a filter option for selecting any type.
                    infos.Add(new FileTypeUIInfo(null) { LocalizedFileTypeName = Client.Globalization.Shared.AnyFileType });
                    var sortedList = this.FileTypeFilters.OrderBy(filter => filter);

                    foreach (string fileType in sortedList)
                    {
                        FileTypeUIInfo? fileTypeUI = ClientPlugins.GetFileTypeUIInfo(fileType);

                        if (fileTypeUI is not null)
                        {
                            infos.Add(fileTypeUI);
                        }
                    }
                }

                // Apply any filtering based on the selected database.
                if (this.IsSpecificDatabaseSelected)
                {
                    // With a specific database chosen, only the "any" entry (empty type name) and
                    // database-aware types remain.
                    infos = infos.Where(fileFilter => string.IsNullOrEmpty(fileFilter.FileTypeName) || StorageItemHelper.IsDatabaseAwareFileType(fileFilter.FileTypeName)).ToList();
                }

                // Set the new file types stuff onto the UI.
                this._ignoreSelectedEvent = true;
                // The flag is raised before ItemsSource is replaced, because swapping the items
                // can itself change the selection.
                this.fileTypeComboBox.ItemsSource = infos;

                // If we had an item selected before, try and re-select that.
                int selectedItemIndex = string.IsNullOrEmpty(previousFileTypeName) ? 0 : infos.FindIndex(fileFilter => fileFilter.FileTypeName == previousFileTypeName);
                this.fileTypeComboBox.SelectedIndex = selectedItemIndex > 0 ? selectedItemIndex : 0; // "All Valid File Types" should be selected by default.
            }
            catch (Exception e)
            {
                throw StoragePelneRexException.FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters(e);
            }
            finally
            {
                // Cleared in finally so an exception cannot leave selection events suppressed.
                this._ignoreSelectedEvent = false;
            }
        }

        /// <summary>
        /// Subtypes are listed only when a real type is selected. Index 0 is the "any" entry, whose
        /// FileTypeName is null. "Any subtype" is inserted at index 0, so a subtype index above 0
        /// means a real subtype filter, as UpdateHasSearchFiltersApplied expects. Otherwise the
        /// subtype list is emptied.
        /// </summary>
        private void UpdateFileSubTypeFilterComboBox()
        {
            try
            {
                if (this.fileTypeComboBox.SelectedIndex > 0 && this.fileTypeComboBox.SelectedItem is FileTypeUIInfo selectedFileTypeUI)
                {
                    var subTypes = FileSearchHelper.GetSubTypes(new List<string> { selectedFileTypeUI.FileTypeName });
                    List<string> source = subTypes.OrderBy(subTypeName => subTypeName).ToList();
                    source.Insert(0, "Any subtype");
                    this.subFileTypeComboBox.ItemsSource = source;
                    this._ignoreSelectedEvent = true;
                    this.subFileTypeComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.subFileTypeComboBox.ItemsSource = null;
                }
            }
            catch (Exception e)
            {
                throw StoragePelneRexException.FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters(e);
            }
            finally
            {
                this._ignoreSelectedEvent = false;
            }
        }

        /// <summary>
        /// True only when the selected entry's Tag is a Guid. Per-database entries carry
        /// database.ID as their Tag, and the "all databases" entry is built here without a Tag. A
        /// null selection gives false.
        /// </summary>
        private bool IsSpecificDatabaseSelected
        {
            get
            {
                ExtendedListItemViewModel? selectedDatabase = this.databaseSearchComboBox.SelectedItem as ExtendedListItemViewModel;
                return selectedDatabase is not null && selectedDatabase.Tag is Guid;
            }
        }

        /// <summary>
        /// Shows the database filter only when there is more than one database. The list holds an
        /// "all databases" entry first, then one entry per database with its name, description and
        /// ID. With zero or one database the filter is just hidden, and the combo box items stay as
        /// they were.
        /// </summary>
        private void UpdateDatabasesComboBox()
        {
            try
            {
                // Suppress database selection events while initialising the list.
                this._ignoreSelectedEvent = true;

                // For loading the databases
                DatabaseObjects.Databases databases = (DatabaseObjects.Databases)_currentSession.GetObjectCollection(typeof(DatabaseObjects.Databases), false);

                // Only show the database filter if there are multiple databases.
                if (databases.Count() > 1)
                {
                    // Set up the 'all databases' entry.
                    List<ExtendedListItemViewModel> dbs = new List<ExtendedListItemViewModel>
                        {
                            new ExtendedListItemViewModel(Client.Globalization.Shared.All, Client.Globalization.Shared.Databases)
                        };

                    // Add specific databases and their respective GUIDs
                    foreach (Database database in databases)
                    {
                        dbs.Add(new ExtendedListItemViewModel() { Name = database.Name, Description = database.Description, Tag = database.ID });
                    }

                    this.databaseSearchComboBox.ItemsSource = dbs; // Add the list to the combobox import.

                    CollectionViewHelper.SelectFirstItem(dbs);

                    // The filter is made visible only after its items are in place and the first
                    // entry has been set through the helper.
                    this.IsDatabaseFilterVisible = true;
                }
                else
                {
                    this.IsDatabaseFilterVisible = false;
                }
            }
            catch (Exception e)
            {
                throw StoragePelneRexException.FailedToUpdateTheDatabasesFilterCombobox(e);
            }
            finally
            {
                this._ignoreSelectedEvent = false;
            }
        }

        /// <summary>
        /// Any one of five conditions counts as an applied filter. The type and subtype combo boxes
        /// count only above index 0, since index 0 is their "any" entry, and tag text counts only
        /// if it is not blank. For example, any type, any subtype, all databases, image size None
        /// and tag text "  " together give false.
        /// </summary>
        private void UpdateHasSearchFiltersApplied()
        {
            HasSearchFiltersApplied =
                this.fileTypeComboBox.SelectedIndex > 0 ||
                this.subFileTypeComboBox.SelectedIndex > 0 ||
                this.IsSpecificDatabaseSelected ||
                (this.imageSizeComboBox.SelectedItem is ImageSizeSearchOption imageSearchOption &&
                 imageSearchOption.OptionType != ImageSizeOptionType.None) ||
                !string.IsNullOrWhiteSpace(this.tagSearchTextBox.Text);
        }

        // Helper method to navigate to a specific folder.
        // Gets the target folder then searches for it in the tree view.
        private bool NavigateToFolder(FolderSearchHistoryItem searchItem)
        {
            try
            {
                // The suppression flag is held true only while this navigation runs, and the
                // finally block clears it even if an overload throws.
                _suppressFolderSearchHistory = true;

                if (searchItem != null)
                {
                    // The first matching flag wins, in the order recent, favourites, recycle bin,
                    // search results, then folder. Only the search-results branch returns the
                    // overload's result. Every other case, including a null item or an item with
                    // no flag and no folder, returns true, the latter without navigating.
                    if (searchItem.IsRecentItems) NavigateToFolder(RecentItemsViewModel.ID, false);
                    else if (searchItem.IsFavouriteItems) NavigateToFolder(FavouriteItemsViewModel.ID, false);
                    else if (searchItem.IsRecycleBin) NavigateToFolder(RecycleBinViewModel.ID, false);
                    else if (searchItem.IsSearchResults) return NavigateToFolder(SearchResultsTreeViewModel.ID, false);
                    else if (searchItem.FolderStorageItem != null) NavigateToFolder(searchItem.FolderStorageItem.ID, false);
                }
                return true;
            }
            finally
            {
                _suppressFolderSearchHistory = false;
            }
        }
    };

}
