/*
 * Lets a user browse storage folders, recent items, favourites, the recycle bin and search
 * results, filtered by file type, and pick or save a storage item. The constructor normalises the
 * type filters, fills the combo boxes, restores saved window and thumbnail settings, and creates
 * three BackgroundWorkers. Root folders load on one worker; its completion handler builds the
 * folder tree and walks a fallback chain to choose the folder to open. Folder contents load on a
 * second, cancellable worker, and a node requested while it is busy waits in NextViewModelToLoad
 * until the current run completes. Worker errors are rethrown in the completion handlers and
 * reported through AppMessageExceptionHandler.
 */
#define CONTRACTS_FULL

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.ClientFramework.ViewModels;
using System.Windows;
using System.Collections.ObjectModel;
using PelneRex.Shared;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Shared.Storage;
using System.ComponentModel;
using PelneRex.Shared.Serialization;
using System.Windows.Controls;
using System.Windows.Media;
using System.Data;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using System.Diagnostics.Contracts;
using PelneRex.Resonance.ClientFramework.Controls;
using Telerik.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared.Security;
using PelneRex.Shared.SessionStorage;
using System.Windows.Threading;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;
using PelneRex.Shared.Exceptions;
using System.Runtime.InteropServices;
using PelneRex.Client.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    public partial class StorageItemDialog : Window, INotifyPropertyChanged
    {
        #region Properties
        // Cache to prevent re-sorting after selecting a file with the sorting direction is not changed.
        private string _lastHeaderNameClicked;
        private GridViewColumnHeader _lastHeaderClicked;
        /// <summary>
        /// When _lastHeaderNameClicked is non-empty, the folder-contents completion handler passes
        /// it and this direction to Sort to reapply the user's column sort. Otherwise it falls back
        /// to SortFileList.
        /// </summary>
        private ListSortDirection _lastDirection;

        /// <summary>
        /// Created in the constructor with a one-second interval and the waitTimer_Tick handler. As
        /// a DispatcherTimer, it ticks on the dispatcher thread, so the handler may touch controls
        /// directly.
        /// </summary>
        private readonly DispatcherTimer _waitTimer;


        /// <summary>
        /// Used by every worker and handler for data access, user settings, recent and favourite
        /// items and permissions. The constructor asserts that it is not null.
        /// </summary>
        private readonly ClientSession _currentSession;

        private bool _suppressFolderSearchHistory = false;
        private bool _hasLoaded;
        /// <summary>
        /// DoWork produces an ObservableCollection&lt;FolderStorageItem&gt;. That is either one
        /// locally built hidden folder or the refreshed root folders.
        /// </summary>
        private readonly BackgroundWorker _loadRootFoldersWorker;
        /// <summary>
        /// Supports cancellation and runs one load at a time. A node requested while it is busy is
        /// parked in NextViewModelToLoad and started after the current run completes.
        /// </summary>
        private readonly BackgroundWorker _loadFolderContentsWorker;
        /// <summary>
        /// Its completion handler refreshes the current file list view once a
        /// DatabaseTableCollection arrives.
        /// </summary>
        private readonly BackgroundWorker _loadCommonTablesWorker;
        /// <summary>
        /// A new Guid is made for each dialog instance in the constructor.
        /// </summary>
        private readonly Guid _hostID;
        private bool _ignoreSelectedEvent;

        private Dictionary<string, double> _defaultColumnWidths = null;

        private List<Guid> _storageItemsToCopy;

        /// <summary>
        /// Recycle-bin sort order and page number, copied into DeletedFileSearchArgs each time the
        /// recycle bin node is loaded. Page 0 is sent as page 1.
        /// </summary>
        private DeletedFilesSortOrder _deletedItemsSortOrder = DeletedFilesSortOrder.DateDeletedDescending;
        private int _deletedItemsCurrentPage = 0;

        private TaskCompletionSource<FilesExistResult> _filesExistResultTcs;

        private PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel _RootViewModel;
        /// <summary>
        /// Root of the folder tree, set by the root-folders completion handler and mirrored to
        /// treeFolders.RootViewModel.
        /// </summary>
        public PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel RootViewModel
        {
            get
            {
                return _RootViewModel;
            }

            set
            {
                // A reference-equality check, so assigning the same view model again raises no
                // PropertyChanged.
                if (_RootViewModel == value)
                {
                    return;
                }

                _RootViewModel = value;
                RaisePropertyChanged("RootViewModel");
            }
        }

        private bool _SearchFolderIsExternal;

        private int? _LastSearchResultsTotalFiles;

        private int _MaxFileSearchPageSize;
        private ObservableCollection<PelneRex.Shared.Storage.IStorageItem> _CurrentItemList;
        private ObservableCollection<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel> _ImportFiles;
        private bool _IsDatabaseFilterVisible;
        private string _CurrentFolderPath;
        private RecentSearches _RecentFolderPaths;
        private bool _IsImportingFiles;
        private double _ImportPercentComplete;
        #endregion

        #region Constructors
        //display all file types
        public StorageItemDialog(ClientSession currentSession, StorageItemDialogMode mode)
            : this(currentSession, mode, (string)null)
        {
        }

        //display specific file types
        public StorageItemDialog(ClientSession currentSession, StorageItemDialogMode mode, string typeFilter)
            : this(currentSession, mode, new List<string> { typeFilter })
        {
        }

        /// <summary>
        /// Both shorter constructors end up here. The no-filter overload passes (string)null, which
        /// becomes a one-element list holding null; the empty-entry check below turns that into an
        /// empty list.
        /// </summary>
        public StorageItemDialog(ClientSession currentSession, StorageItemDialogMode mode, List<string> typeFilters)
        {
            // Must run first, because later lines read named controls such as imageSizeComboBox
            // and storageItemDetailsPane and the window Resources.
            InitializeComponent();

            // Compiled in because CONTRACTS_FULL is defined at the top of the file.
            Contract.Assert(currentSession != null, "StorageItemDialog.StorageItemDialog ==> currentSession != null");
            _currentSession = currentSession;
            _hostID = Guid.NewGuid();

            // An empty FileTypeFilters list means all file types. For example, new
            // StorageItemDialog(session, mode) yields a list of one null entry: Count is 1 and
            // IsNullOrEmpty is true, so it is replaced by an empty list.
            if (typeFilters == null)
            {
                FileTypeFilters = new List<string>();
            }
            else if (typeFilters.Count == 1 && String.IsNullOrEmpty(typeFilters[0]))
            {
                FileTypeFilters = new List<string>();
            }
            else
            {
                FileTypeFilters = typeFilters;
            }
            UpdateFiltersComboBox();
            UpdateDatabasesComboBox();
            UpdateRecentFolderPathsComboBox();

            imageSizeComboBox.ItemsSource = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetImageSizeSearchOptions();
            // Starts the image size option at the first entry, whatever GetImageSizeSearchOptions
            // returns.
            CollectionViewHelper.SelectFirstItem(imageSizeComboBox.ItemsSource);

            UIHelper.ApplySavedWindowSize("StorageItemDialog", this, false);


            // The thumbnail settings are applied only when the user has a stored value, so
            // otherwise the dependency property defaults stay. SetCurrentValue changes the value
            // without replacing any binding on the property.
            if (_currentSession.DoesUserSettingHaveValue("System_StorageItemDialogShowThumbnails"))
            {
                SetCurrentValue(IsShowingThumbnailsProperty, _currentSession.GetUserSettingValue<bool>("System_StorageItemDialogShowThumbnails"));
            }
            if (_currentSession.DoesUserSettingHaveValue("System_StorageItemDialogThumbnailHeight"))
            {
                SetCurrentValue(ThumbnailHeightProperty, _currentSession.GetUserSettingValue<double>("System_StorageItemDialogThumbnailHeight"));
            }

            Mode = mode;
            IsChosenFileDynamic = false;

            AreRecentItemsVisible = true;
            AreFavouriteItemsVisible = true;
            IsRecycleBinVisible = true;
            IsUserFolderVisible = true;

            // Null means no node is queued behind a running folder-contents load.
            NextViewModelToLoad = null;

            LastSearchResults = new ObservableCollection<PelneRex.Shared.Storage.IStorageItem>();

            ImportFiles = new ObservableCollection<PelneRex.Resonance.ClientFramework.ViewModels.ExtendedListItemViewModel>();

            _loadCommonTablesWorker = new BackgroundWorker();
            _loadCommonTablesWorker.DoWork += LoadCommonTablesWorker_DoWork;
            _loadCommonTablesWorker.RunWorkerCompleted += LoadCommonTablesWorker_RunWorkerCompleted;
            // The wait cursor shows while the session fetches the database table collection. The
            // finally block clears it even if the fetch throws.
            try
            {
                var containsDatabaseObjects = (_currentSession.SessionObjects.ContainsSerializationCollection(typeof(DatabaseTableCollection)));
                if (containsDatabaseObjects)
                {
                    var fileTypeImageConverter = (FileTypeToImageSourceConverter)Resources["fileTypeImageConverter"];
                    if (fileTypeImageConverter != null)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        DatabaseTableCollection databaseTables = (DatabaseTableCollection)_currentSession.GetObjectCollection(typeof(DatabaseTableCollection), false);
                    }
                }
            } finally
            {
                Mouse.OverrideCursor = null;
            }

            // The wiki link is hidden only when the dialog is limited to exactly one filter equal
            // to "wiki page", compared case-insensitively. Any other filter set, including none,
            // shows it.
            if (FileTypeFilters.Count == 1 &&
                FileTypeFilters.First().Equals("wiki page", StringComparison.InvariantCultureIgnoreCase))
            {
                storageItemDetailsPane.ShowWikiLink = false;
            }
            else
            {
                storageItemDetailsPane.ShowWikiLink = true;
            }

            storageItemDetailsPane.CurrentSession = currentSession;

            RecentSearches = currentSession.RecentSearches;

            // Shown only for users with FileSystemImportAndExport. Otherwise the button keeps the
            // visibility set in XAML.
            if (_currentSession.CurrentUser.HasPermission(PulsePermissions.FileSystemImportAndExport))
            {
                importButton.Visibility = Visibility.Visible;
            }

            _waitTimer = new DispatcherTimer();
            _waitTimer.Interval = TimeSpan.FromSeconds(1);
            _waitTimer.Tick += waitTimer_Tick;
            
            _loadRootFoldersWorker = new BackgroundWorker();
            _loadRootFoldersWorker.DoWork += loadRootFoldersWorker_DoWork;
            _loadRootFoldersWorker.RunWorkerCompleted += loadRootFoldersWorker_RunWorkerCompleted;

            // Cancellation support lets a pending load be abandoned. The completion handler checks
            // e.Cancelled and drops that result.
            _loadFolderContentsWorker = new BackgroundWorker();
            _loadFolderContentsWorker.WorkerSupportsCancellation = true;
            _loadFolderContentsWorker.DoWork += loadFolderContentsWorker_DoWork;
            _loadFolderContentsWorker.RunWorkerCompleted += loadFolderContentsWorker_RunWorkerCompleted;

            // The recycle bin starts on page 1.
            _deletedItemsCurrentPage = 1;
        }
        #endregion

        #region Workers
        /// <summary>
        /// Runs on a worker thread with the selected tree node as argument and picks the data
        /// source by the node's view model type. If the argument matches no branch, e.Result stays
        /// null, and the completion handler then changes nothing.
        /// </summary>
        private void loadFolderContentsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if ((e.Argument as TreeViewItemViewModel) != null)
                {
                    if ((e.Argument as FolderViewModel) != null)
                    {
                        e.Result = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFolderContents(_currentSession, (e.Argument as FolderViewModel).FolderStorageItem, true, FileTypeFilters);
                    }
                    else if ((e.Argument as RecentItemsViewModel) != null)
                    {
                        // Recent file IDs are already narrowed by FileTypeFilters. An empty list
                        // gives an empty collection without calling GetFiles.
                        var recentFiles = _currentSession.RecentItems.GetFileIDs(FileTypeFilters);
                        if (recentFiles.Count > 0)
                        {
                            e.Result = new ObservableCollection<PelneRex.Shared.Storage.IStorageItem>(PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFiles(_currentSession, recentFiles).Cast<PelneRex.Shared.Storage.IStorageItem>());
                        }
                        else
                        {
                            e.Result = new ObservableCollection<PelneRex.Shared.Storage.IStorageItem>();
                        }
                    }
                    else if ((e.Argument as FavouriteItemsViewModel) != null)
                    {
                        // Each favourite folder ID is fetched one at a time with GetFolder.
                        // FileTypeFilters is not applied to this branch.
                        var favouriteFolders = _currentSession.FavouriteItems.GetFolderIDs();
                        if (favouriteFolders.Count > 0)
                        {
                            var favoriteStorageItems = new ObservableCollection<PelneRex.Shared.Storage.FolderStorageItem>();
                            foreach (var folderId in favouriteFolders)
                            {
                                favoriteStorageItems.Add(PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetFolder(_currentSession, folderId));
                            }
                            e.Result = new ObservableCollection<PelneRex.Shared.Storage.IStorageItem>(favoriteStorageItems.Cast<PelneRex.Shared.Storage.IStorageItem>());
                        }
                        else
                        {
                            e.Result = new ObservableCollection<PelneRex.Shared.Storage.IStorageItem>();
                        }
                    }
                    else if ((e.Argument as RecycleBinViewModel) != null)
                    {
                        // Paging is always on here, using MaxFileSearchPageSize as the page size
                        // with the current recycle-bin page and sort order.
                        var args = new DeletedFileSearchArgs();
                        args.TypeFilters = FileTypeFilters;
                        args.EnablePaging = true;
                        args.PageSize = MaxFileSearchPageSize;
                        args.PageNumber = _deletedItemsCurrentPage == 0 ? 1 : _deletedItemsCurrentPage;
                        args.SortOrder = _deletedItemsSortOrder;
                        var files = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetDeletedFiles(_currentSession, args);

                        // Or we could set this directly IF the collections are the same type and not generic
                        e.Result = new ObservableCollection<PelneRex.Shared.Storage.IStorageItem>(files.Cast<PelneRex.Shared.Storage.IStorageItem>());
                    }
                    else if ((e.Argument as SearchResultsTreeViewModel) != null)
                    {
                        // The search results node hands back the LastSearchResults instance
                        // itself, not a copy.
                        e.Result = LastSearchResults;
                    }
                }
            }
            catch (UserException)
            {
                // UserException passes through unchanged. Anything else is wrapped as a storage
                // exception, and BackgroundWorker delivers either one to the completion handler as
                // e.Error.
                throw;
            }
            catch (Exception ex)
            {
                throw StoragePelneRexException.FailedToLoadTheContentsOfTheSelectedFolder(ex);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this through the synchronization context captured by
        /// RunWorkerAsync. For a load started on the UI thread, it may update controls and bound
        /// properties.
        /// </summary>
        private void loadFolderContentsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {

                // A cancelled run, or one overtaken by a newer selection, is discarded. A queued
                // node is taken out of NextViewModelToLoad and started through BeginInvoke, so it
                // runs after this handler returns.
                if (e.Cancelled || NextViewModelToLoad != null)
                {
                    //the other worker is still doing call, call it immediately
                    if (NextViewModelToLoad != null)
                    {
                        var viewModelToLoad = NextViewModelToLoad;
                        NextViewModelToLoad = null;
                        Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                        {
                            // Skips the start if another load has already begun by the time the
                            // posted action runs.
                            if (!_loadFolderContentsWorker.IsBusy)
                            {
                                //load up the new node
                                _loadFolderContentsWorker.RunWorkerAsync(viewModelToLoad);
                            }
                        }));
                    }
                }
                else
                {
                    // Errors are rethrown here and caught below, where the wait overlay is cleared
                    // and the exception reported. A non-user error is wrapped first.
                    if (e.Error != null)
                    {
                        if (e.Error is UserException)
                        {
                            throw e.Error;
                        }
                        else
                        {
                            throw StorageUserException.FailedToLoadContentsOfSelectedFolder(e.Error);
                        }
                    }

                    filesWaitOverlay.IsWaiting = false;

                    var result = e.Result as ObservableCollection<PelneRex.Shared.Storage.IStorageItem>;
                    if (result != null)
                    {
                        CurrentItemList = result;

                        // Reapplies the user's last header sort so that reloading a folder keeps
                        // the same ordering.
                        if (!string.IsNullOrEmpty(_lastHeaderNameClicked))
                        {
                            //  these procs to set icon to Up/Down and color to Light/Dark
                            Sort(_lastHeaderNameClicked, _lastDirection);
                        }
                        else
                        {
                            SortFileList();
                        }

                        // Scrolls back to the top. With the standard ListView template, the first
                        // visual child is a Border (a Decorator) whose child is the ScrollViewer.
                        // If either check fails, no scroll happens.
                        if (VisualTreeHelper.GetChildrenCount(filesListView) > 0)
                        {
                            DependencyObject border = VisualTreeHelper.GetChild(filesListView, 0);
                            // Border is the first child of ListView (Decorator)  
                            if (border is Decorator)
                            {
                                ScrollViewer scroller = ((Decorator)border).Child as ScrollViewer;
                                if (scroller != null) scroller.ScrollToHome();
                            }
                        }
                    }
                    else
                    {
                        // A List<ISerializor> result is bound directly to the list view with
                        // CurrentItemList cleared, then sorted with the default sort.
                        if (e.Result is List<ISerializor>)
                        {
                            CurrentItemList = null;
                            filesListView.ItemsSource = (e.Result as List<ISerializor>);
                            SortFileList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                filesWaitOverlay.IsWaiting = false;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on a worker thread. With HiddenFolderArgs flagged as hidden, it builds one
        /// synthetic folder with the fixed HiddenFolderID and returns it without touching the root
        /// folders. Otherwise it refreshes and then reads the root folders.
        /// </summary>
        private void loadRootFoldersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = e.Argument as HiddenFolderArgs;

            // If hidden folder 
            if (args != null && args.IsHiddenFolder)
            {
                // create hidden folder
                var hidden = new PelneRex.Shared.Storage.FolderStorageItem()
                {
                    Name = args.HiddenFolderName,
                    ID = CollectionPersistence.HiddenFolderID,
                    DateCreated = DateTime.Now,
                    DateModified = DateTime.Now,
                    CreatedBy = "system",
                    ModifiedBy = "system"
                };

                // check if it is cached and force it to refresh
                var existingItem = _currentSession.SessionObjects.GetSpecificStorageItem(CollectionPersistence.HiddenFolderID);
                // If a copy of the hidden folder is already cached in the session, it is marked
                // refresh-pending so that its contents reload.
                if (existingItem != null && existingItem is PelneRex.Shared.Storage.FolderStorageItem existingFolderItem)
                {
                    existingFolderItem.MarkAsRefreshPending();
                }

                e.Result = new ObservableCollection<FolderStorageItem>() { hidden };
                return;
            }

            // Refreshes before reading, so that GetRootFolders returns current root folders.
            PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.RefreshRootFolders(_currentSession);
            var folders = PelneRex.Resonance.ClientFramework.Storage.StorageItemHelper.GetRootFolders(_currentSession);
            e.Result = folders;
        }

        /// <summary>
        /// Clears the folders overlay, builds the tree, then opens a folder. The order is:
        /// InitialFolderID; then the last folder for these type names, when that setting is on and
        /// filters exist; then LastValidSaveFolderID for SaveAs, or LastFolderID for other modes;
        /// then the user's own folder; then the first root child by name.
        /// </summary>
        private void loadRootFoldersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                foldersWaitOverlay.IsWaiting = false;
                if (!e.Cancelled)
                {
                    if (e.Error == null && (e.Result as ObservableCollection<FolderStorageItem>) != null)
                    {
                        treeFolders.InitialiseUserFolderDetails(_currentSession);

                        var results = e.Result as ObservableCollection<FolderStorageItem>;
                        RootViewModel = new PelneRex.Resonance.ClientFramework.ViewModels.FolderViewModel(results);
                        this.treeFolders.RootViewModel = RootViewModel;

                        var bItemFound = false;

                        if (!InitialFolderID.HasValue)
                        {
                            //filter based on selected file type
                            if (_currentSession.GetUserSettingValue<bool>("System_SetLastFolderIDByTypeName") &&
                                FileTypeFilters != null && FileTypeFilters.Any())
                            {
                                InitialFolderID = _currentSession.UserSettings.GetLastFolderIDByTypeNames(FileTypeFilters, Mode == StorageItemDialogMode.SaveAs);
                            }

                            // Guid.Empty is treated as no folder. For example, if the by-type
                            // lookup returns Guid.Empty in SaveAs mode, LastValidSaveFolderID is
                            // used instead.
                            if (!InitialFolderID.HasValue || (InitialFolderID.HasValue && InitialFolderID.Value == Guid.Empty))
                            {
                                if (Mode == StorageItemDialogMode.SaveAs)
                                {
                                    InitialFolderID = _currentSession.UserSettings.LastValidSaveFolderID;
                                }
                                else
                                {
                                    InitialFolderID = _currentSession.UserSettings.LastFolderID;
                                }
                            }
                        }

                        //next try and load the last folder if provided
                        if (InitialFolderID.HasValue)
                        {
                            if (InitialFolderID.Value != Guid.Empty)
                            {
                                bItemFound = NavigateToFolder(InitialFolderID.Value);
                            }
                        }

                        //try and load the current user folder
                        if (!bItemFound && _currentSession.CurrentUserFolder != null)
                        {
                            bItemFound = NavigateToFolder(_currentSession.CurrentUserFolder.ID);
                        }

                        //at this point we load just the first top level node
                        if (!bItemFound && treeFolders.RootViewModel.Children != null)
                        {
                            // This last resort picks the alphabetically first top-level folder and
                            // selects it in the tree.
                            var viewModel = treeFolders.RootViewModel.Children.OrderBy(viewModel => viewModel.Name).FirstOrDefault();
                            if (viewModel != null)
                            {
                                treeFolders.SelectItem(viewModel);
                            }
                        }
                    }
                    else
                    {
                        // Both failure cases are thrown into the catch below, so they reach the
                        // user through HandleUIException.
                        if (e.Error != null)
                        {
                            throw StoragePelneRexException.FailedToLoadTheRootFolders(e.Error);
                        }
                        else
                        {
                            throw StoragePelneRexException.FailedToLoadTheRootFoldersWithoutException();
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
        /// Runs on a worker thread. The result is expected to be a DatabaseTableCollection.
        /// </summary>
        private void LoadCommonTablesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = _currentSession.GetCommonTables();
        }

        /// <summary>
        /// Once the common tables arrive, refreshing the default view re-runs the item templates
        /// and their converters over the current list. The refresh is skipped while a
        /// folder-contents load is running or when nothing is bound, and the finally block always
        /// clears the wait cursor.
        /// </summary>
        private void LoadCommonTablesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                var result = e.Result as DatabaseTableCollection;
                if (result != null)
                {
                    //we need to refresh to set the images
                    //if we are loading or in middle of the folder contents workers, dont need to refresh
                    if (!_loadFolderContentsWorker.IsBusy && filesListView.ItemsSource != null)
                    {
                        //get the view
                        var cvsData = System.Windows.Data.CollectionViewSource.GetDefaultView(filesListView.ItemsSource);
                        if (cvsData != null)
                        {
                            System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;
                            cvsData.Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Text to search for.
        /// </summary>          
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// Property-changed callback for SearchTextProperty, where sender is the dialog. Non-empty
        /// text swaps the search button for the cancel button and hides the info text, and empty
        /// text reverses this. It then parses tags out of the text into the tag box and starts a
        /// delayed search.
        /// </summary>
        private static void OnSearchTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                //update user interface based on text area being populated
                //also update the tag and search text box with the text
                var storageItemDialog = (StorageItemDialog)sender;

                if (!string.IsNullOrEmpty((string)args.NewValue))
                {
                    storageItemDialog.searchButton.Visibility = System.Windows.Visibility.Collapsed;
                    storageItemDialog.cancelButton.Visibility = System.Windows.Visibility.Visible;
                    storageItemDialog.searchInfoTextBlock.Visibility = Visibility.Collapsed;
                }
                else
                {
                    storageItemDialog.searchButton.Visibility = System.Windows.Visibility.Visible;
                    storageItemDialog.cancelButton.Visibility = System.Windows.Visibility.Collapsed;
                    storageItemDialog.searchInfoTextBlock.Visibility = Visibility.Visible;
                }

                string user;
                string tags;

                // refresh the tag list
                StringHelper.GetSearchOptions(storageItemDialog.SearchText, out tags, out user);
                storageItemDialog.tagSearchTextBox.Text = tags;

                //begin a search
                storageItemDialog.StartDelayedSearch();
            }
            catch (Exception ex)
            {
                // Errors are reported here, not rethrown, so a failure during a property change
                // does not escape into the binding system.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Whether a search is in progress.
        /// </summary>
        public bool IsSearching
        {
            get { return (bool)GetValue(IsSearchingProperty); }
            set { SetValue(IsSearchingProperty, value); }
        }

        #endregion

    }
}
