/*
 * Provides a search panel that turns a typed query and several filter choices (database, file
 * type, subtype, image size, folder or recent items) into a SearchAttributesParam and raises
 * RequestSearchEvent with it. Typing and image-size edits go through a two-second debounce timer,
 * while Enter, the buttons and filter changes search at once. The search is done elsewhere, and
 * the results come back through the OnSearchCompleted or OnSearchFailed callbacks stored in the
 * parameters. OnSearchCompleted groups the results by parent folder into SearchResultGroups for
 * the tree, which supports paging, drag, move, copy and double-click open. A shared
 * _ignoreSelectedEvent flag keeps the combo boxes from starting searches while code rebuilds their
 * lists, and the thumbnail settings are saved to and restored from the session's user settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Adorners;
using Telerik.Windows.DragDrop;
using Telerik.Windows.Controls;
using Telerik.Windows;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using Telerik.Windows.DragDrop.Behaviors;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Client.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    /// <summary>
    /// The search control greatly inspired by the Microsoft search experience in Windows Vista and 7.
    /// </summary>
    public partial class SearchToolbox : StorageItemControlBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Identifies the IsTitleVisible dependency property.
        /// </summary>
        public static readonly DependencyProperty IsTitleVisibleProperty = DependencyProperty.Register("IsTitleVisible", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(true));

        /// <summary>
        /// Identifies the SelectedItem dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(SearchResultItemViewModel), typeof(SearchToolbox), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the SearchResultGroups dependency property.
        /// </summary>
        public static readonly DependencyProperty SearchResultGroupsProperty = DependencyProperty.Register("SearchResultGroups", typeof(ObservableCollection<SearchResultGroupViewModel>), typeof(SearchToolbox), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the SearchText dependency property.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(SearchToolbox), new PropertyMetadata(string.Empty, OnSearchTextChanged));

        /// <summary>
        /// Identifies the IsSearchBarVisible dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSearchBarVisibleProperty = DependencyProperty.Register("IsSearchBarVisible", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false));

        /// <summary>
        /// Identifies the IsSearching dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSearchingProperty = DependencyProperty.Register("IsSearching", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false, OnIsSearchingChanged));

        /// <summary>
        /// Identifies the RecentSearches dependency property.
        /// </summary>
        public static readonly DependencyProperty RecentSearchesProperty = DependencyProperty.Register("RecentSearches", typeof(RecentSearches), typeof(SearchToolbox), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the IsReadOnly dependency property.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false, OnIsReadOnlyChanged));

        /// <summary>
        /// Identifies the FolderContext dependency property.
        /// </summary>
        public static readonly DependencyProperty FolderContextProperty = DependencyProperty.Register("FolderContext", typeof(FolderStorageItem), typeof(SearchToolbox), new UIPropertyMetadata(null));

        /// <summary>
        /// Identifies the CurrentPage dependency property.
        /// </summary>
        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", typeof(int), typeof(SearchToolbox), new UIPropertyMetadata(1));

        /// <summary>
        /// Identifies the IsRecentItemsSelected dependency property.
        /// </summary>
        public static readonly DependencyProperty IsRecentItemsSelectedProperty = DependencyProperty.Register("IsRecentItemsSelected", typeof(bool), typeof(SearchToolbox), new UIPropertyMetadata(false));

        /// <summary>
        /// Identifies the AreAllFileTypesVisible dependancy property.
        /// </summary>
        public static readonly DependencyProperty AreAllFileTypesVisibleProperty = DependencyProperty.Register("AreAllFileTypesVisible", typeof(bool), typeof(SearchToolbox), new UIPropertyMetadata(false, OnAreAllFileTypesVisibleChanged));

        /// <summary>
        /// Identifies the selection mode dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(SearchToolbox), new UIPropertyMetadata(SelectionMode.Multiple));

        /// <summary>
        /// Identifies the OpenFileOnDoubleClick dependency property.
        /// </summary>
        public static readonly DependencyProperty OpenFileOnDoubleClickProperty = DependencyProperty.Register("OpenFileOnDoubleClick", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(true));

        /// <summary>
        /// Identifies the IsShowingThumbnails dependency property.
        /// </summary>
        public static readonly DependencyProperty IsShowingThumbnailsProperty = DependencyProperty.Register("IsShowingThumbnails", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false, OnIsShowingThumbnailsChanged));

        /// <summary>
        /// Identifies the ThumbnailWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbnailWidthProperty = DependencyProperty.Register("ThumbnailWidth", typeof(double), typeof(SearchToolbox), new PropertyMetadata(64.0));

        /// <summary>
        /// Identifies the ThumbnailHeight dependency property.
        /// </summary>
        public static readonly DependencyProperty ThumbnailHeightProperty = DependencyProperty.Register("ThumbnailHeight", typeof(double), typeof(SearchToolbox), new PropertyMetadata(64.0, OnThumbnailHeightChanged));

        /// <summary>
        /// Denotes whether we're displaying the database filter dropdown
        /// </summary>
        public static readonly DependencyProperty IsDatabaseFilterVisibleProperty = DependencyProperty.Register("IsDatabaseFilterVisible", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false));

        /// <summary>
        /// Filtered data based on template, non-template or both
        /// </summary>
        public static readonly DependencyProperty TemplateFileFilterProperty = DependencyProperty.Register("TemplateFileFilter", typeof(TemplateFilterEnum), typeof(SearchToolbox), new PropertyMetadata(TemplateFilterEnum.NoFilter));

        /// <summary>
        /// Identifies when the search tool is within a widget
        /// </summary>
        public static readonly DependencyProperty IsWithinWidgetProperty = DependencyProperty.Register("IsWithinWidget", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false));
        /// <summary>
        /// Identifies when the search tools title should be visible on a widget
        /// </summary>
        public static readonly DependencyProperty IsWidgetTitleVisibleProperty = DependencyProperty.Register("IsWidgetTitleVisible", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false));
        /// <summary>
        /// Identifies when the configure button should be visible on a widget
        /// </summary>
        public static readonly DependencyProperty IsWidgetConfigButtonVisibleProperty = DependencyProperty.Register("IsWidgetConfigButtonVisible", typeof(bool), typeof(SearchToolbox), new PropertyMetadata(false));

        /// <summary>
        /// Identifies what mode to search for.
        /// </summary>
        public static readonly DependencyProperty SearchModeProperty = DependencyProperty.Register("SearchMode", typeof(SearchMode), typeof(SearchToolbox), new PropertyMetadata(SearchMode.File));

        /// <summary>
        /// Identifies the StorageItemDoubleClicked routed event.
        /// </summary>
        public static readonly RoutedEvent StorageItemDoubleClickedEvent = EventManager.RegisterRoutedEvent("StorageItemDoubleClicked", RoutingStrategy.Bubble, typeof(SerializorObjectRoutedEventHandler), typeof(SearchToolbox));

        /// <summary>
        /// Debounce timer. StartDelayedSearch stops and restarts it on every text or size change,
        /// so a search runs only after two seconds with no further change. WaitTimer_Tick stops it
        /// again, so each restart leads to at most one search.
        /// </summary>
        private readonly DispatcherTimer _waitTimer;
        /// <summary>
        /// Identifies this control's requests. It is passed in every SearchAttributesParam and used
        /// as the key for the session's thumbnail queue, so ClearThumbnailQueue drops only the
        /// thumbnails this control asked for.
        /// </summary>
        private readonly Guid _uniqueControlID;
        /// <summary>
        /// Set to true while code changes combo-box items or selections. The selection-changed
        /// handlers check it, so those changes rebuild lists without starting a search. Every place
        /// that sets it clears it again in a finally block.
        /// </summary>
        private bool _ignoreSelectedEvent;
        /// <summary>
        /// Holds the file items that were selected when the left button went down over a search
        /// result. It is reset to null for any other press.
        /// </summary>
        private List<FileStorageItem> _filesToDrag;
        /// <summary>
        /// The press position relative to this control, recorded together with _filesToDrag. It is
        /// null when the press was not over a result item.
        /// </summary>
        private Point? _mouseDownPosition;
        /// <summary>
        /// Cached result of the TreeScrollViewer lookup. It stays null until a scroll viewer is
        /// actually found in the tree.
        /// </summary>
        private ScrollViewer _treeScrollViewer;
        /// <summary>
        /// Backing field for FileTypeFilters. Its setter moves the CollectionChanged subscription
        /// from the old collection to the new one.
        /// </summary>
        private ObservableCollection<FileTypeUIInfo> _fileTypeFilters;
        /// <summary>
        /// Backing field for TotalPages. Only the private setter writes it, and that setter raises
        /// PropertyChanged.
        /// </summary>
        private int _totalPages;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchToolbox"/> class.
        /// </summary>
        public SearchToolbox()
        {
            // Must run before the lines below, which use named XAML elements such as
            // imageSizeComboBox.
            InitializeComponent();

            // Assigned through the property setter so that FileTypeFilters_CollectionChanged is
            // attached to the collection.
            FileTypeFilters = new ObservableCollection<FileTypeUIInfo>();
            _uniqueControlID = Guid.NewGuid();

            // Two seconds of quiet after the last edit must pass before a debounced search fires.
            _waitTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            _waitTimer.Tick += WaitTimer_Tick;

            // Selecting the first option right away means ExecuteRequestSearch always finds an
            // ImageSizeSearchOption, as long as the helper returned at least one option.
            imageSizeComboBox.ItemsSource = StorageItemHelper.GetImageSizeSearchOptions();
            CollectionViewHelper.SelectFirstItem(imageSizeComboBox.ItemsSource);
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Occurs when a serializor object was double clicked.
        /// </summary>
        public event SerializorObjectRoutedEventHandler StorageItemDoubleClicked
        {
            // The event is backed by the bubbling routed event, so handlers can also be attached
            // on ancestor elements.
            add { AddHandler(StorageItemDoubleClickedEvent, value); }
            remove { RemoveHandler(StorageItemDoubleClickedEvent, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the search tool is within a widget.
        /// </summary>
        public bool IsWithinWidget
        {
            get { return (bool)GetValue(IsWithinWidgetProperty); }
            set { SetValue(IsWithinWidgetProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the title is visible on a widget.
        /// </summary>
        public bool IsWidgetTitleVisible
        {
            get { return (bool)GetValue(IsWidgetTitleVisibleProperty); }
            set { SetValue(IsWidgetTitleVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the configure button is visible on a widget.
        /// </summary>
        public bool IsWidgetConfigButtonVisible
        {
            get { return (bool)GetValue(IsWidgetConfigButtonVisibleProperty); }
            set { SetValue(IsWidgetConfigButtonVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the title is visible.
        /// </summary>
        public bool IsTitleVisible
        {
            get { return (bool)GetValue(IsTitleVisibleProperty); }
            set { SetValue(IsTitleVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the search result groups.
        /// </summary>
        public ObservableCollection<SearchResultGroupViewModel> SearchResultGroups
        {
            get { return (ObservableCollection<SearchResultGroupViewModel>)GetValue(SearchResultGroupsProperty); }
            set { SetValue(SearchResultGroupsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the recent searches.
        /// </summary>
        public RecentSearches RecentSearches
        {
            get { return (RecentSearches)GetValue(RecentSearchesProperty); }
            set { SetValue(RecentSearchesProperty, value); }
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public SearchResultItemViewModel SelectedItem
        {
            get { return (SearchResultItemViewModel)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// Gets or sets the folder the search is limited to.
        /// </summary>
        public FolderStorageItem FolderContext
        {
            get { return (FolderStorageItem)GetValue(FolderContextProperty); }
            set { SetValue(FolderContextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        public int CurrentPage
        {
            get { return (int)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control is read only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Hides the AttributeContextMenu resource while the control is read-only and shows it
        /// otherwise. If the resource is missing, the cast yields null and the resulting exception
        /// goes to the UI exception handler.
        /// </summary>
        private static void OnIsReadOnlyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                SearchToolbox searchToolbox = sender as SearchToolbox;
                if ((bool)e.NewValue)
                {
                    (searchToolbox.Resources["AttributeContextMenu"] as ContextMenu).Visibility = Visibility.Collapsed;
                }
                else
                {
                    (searchToolbox.Resources["AttributeContextMenu"] as ContextMenu).Visibility = Visibility.Visible;
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the search bar is visible.
        /// </summary>
        public bool IsSearchBarVisible
        {
            get { return (bool)GetValue(IsSearchBarVisibleProperty); }
            set { SetValue(IsSearchBarVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        public string SearchText
        {
            get { return (string)GetValue(SearchTextProperty); }
            set { SetValue(SearchTextProperty, value); }
        }

        /// <summary>
        /// Runs whenever SearchText changes. Null or empty text shows the search button and hint
        /// text, while any other text shows the cancel button instead. The tag part is then copied
        /// into tagSearchTextBox and the debounce is restarted.
        /// </summary>
        private static void OnSearchTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                SearchToolbox searchToolbox = (SearchToolbox)sender;
                if (!string.IsNullOrEmpty((string)args.NewValue))
                {
                    searchToolbox.searchButton.Visibility = Visibility.Collapsed;
                    searchToolbox.cancelButton.Visibility = Visibility.Visible;
                    searchToolbox.searchInfoTextBlock.Visibility = Visibility.Collapsed;
                }
                else
                {
                    searchToolbox.searchButton.Visibility = Visibility.Visible;
                    searchToolbox.cancelButton.Visibility = Visibility.Collapsed;
                    searchToolbox.searchInfoTextBlock.Visibility = Visibility.Visible;
                }

                string tags, searchTerms;
                // Splits the full query into its tag part and its plain search terms. Only the
                // tags are shown in a separate box.
                StringHelper.GetSearchOptions(searchToolbox.SearchText, out tags, out searchTerms);
                // Setting this text raises tagSearchTextBox_TextChanged, which writes SearchText
                // back through BuildSearchString. A TextBox raises TextChanged only when its text
                // actually differs, and this callback runs only when SearchText changes value. The
                // round trip therefore stops once the rebuilt string matches the current one.
                searchToolbox.tagSearchTextBox.Text = tags;

                // Each keystroke restarts the countdown. SearchingText is also snapshotted there,
                // which is the text ExecuteRequestSearch sends.
                searchToolbox.StartDelayedSearch();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a search is running.
        /// </summary>
        public bool IsSearching
        {
            get { return (bool)GetValue(IsSearchingProperty); }
            set { SetValue(IsSearchingProperty, value); }
        }

        /// <summary>
        /// Drives the wait overlay from IsSearching. OnSearchCompleted and OnSearchFailed reset
        /// IsSearching in their finally blocks, so the overlay is hidden whenever either callback
        /// runs.
        /// </summary>
        private static void OnIsSearchingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                SearchToolbox searchToolbox = (SearchToolbox)sender;
                bool isSearching = (bool)args.NewValue;
                if (isSearching)
                {
                    searchToolbox.ShowRefreshing();
                }
                else
                {
                    searchToolbox.HideRefreshing();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether recent items are searched.
        /// </summary>
        public bool IsRecentItemsSelected
        {
            get { return (bool)GetValue(IsRecentItemsSelectedProperty); }
            set { SetValue(IsRecentItemsSelectedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether all file types are offered in the filter.
        /// </summary>
        public bool AreAllFileTypesVisible
        {
            get { return (bool)GetValue(AreAllFileTypesVisibleProperty); }
            set { SetValue(AreAllFileTypesVisibleProperty, value); }
        }

        /// <summary>
        /// Rebuilds the file type list so that its leading catch-all entry switches between the
        /// "any file type" and "any valid file type" labels.
        /// </summary>
        private static void OnAreAllFileTypesVisibleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is SearchToolbox)
                {
                    (sender as SearchToolbox).UpdateFileTypeFilterComboBox();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets the selection mode.
        /// </summary>
        public SelectionMode SelectionMode
        {
            get { return (SelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the search mode.
        /// </summary>
        public SearchMode SearchMode
        {
            get { return (SearchMode)GetValue(SearchModeProperty); }
            set { SetValue(SearchModeProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a file is opened on double click.
        /// </summary>
        public bool OpenFileOnDoubleClick
        {
            get { return (bool)GetValue(OpenFileOnDoubleClickProperty); }
            set { SetValue(OpenFileOnDoubleClickProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether thumbnails are shown.
        /// </summary>
        public bool IsShowingThumbnails
        {
            get { return (bool)GetValue(IsShowingThumbnailsProperty); }
            set { SetValue(IsShowingThumbnailsProperty, value); }
        }

        /// <summary>
        /// Saves the thumbnail toggle under "System_SearchToolBoxShowThumbnails", but only when a
        /// session exists. OnCurrentSessionSet reads the same key back.
        /// </summary>
        private static void OnIsShowingThumbnailsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is SearchToolbox && e.NewValue is bool && (sender as SearchToolbox).CurrentSession != null)
                {
                    (sender as SearchToolbox).CurrentSession.SetLocalUserSetting("System_SearchToolBoxShowThumbnails", (bool)e.NewValue);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets the thumbnail width.
        /// </summary>
        public double ThumbnailWidth
        {
            get { return (double)GetValue(ThumbnailWidthProperty); }
            set { SetValue(ThumbnailWidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets the thumbnail height.
        /// </summary>
        public double ThumbnailHeight
        {
            get { return (double)GetValue(ThumbnailHeightProperty); }
            set { SetValue(ThumbnailHeightProperty, value); }
        }

        /// <summary>
        /// Saves the thumbnail height under "System_SearchToolBoxThumbnailHeight" when a session
        /// exists. ThumbnailWidth has no change callback, so only the height is saved.
        /// </summary>
        private static void OnThumbnailHeightChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is SearchToolbox && e.NewValue is double && (sender as SearchToolbox).CurrentSession != null)
                {
                    (sender as SearchToolbox).CurrentSession.SetLocalUserSetting("System_SearchToolBoxThumbnailHeight", (double)e.NewValue);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database filter is visible.
        /// </summary>
        public bool IsDatabaseFilterVisible
        {
            get { return (bool)GetValue(IsDatabaseFilterVisibleProperty); }
            set { SetValue(IsDatabaseFilterVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the template file filter.
        /// </summary>
        public TemplateFilterEnum TemplateFileFilter
        {
            get { return (TemplateFilterEnum)GetValue(TemplateFileFilterProperty); }
            set { SetValue(TemplateFileFilterProperty, value); }
        }

        /// <summary>
        /// Gets the scroll viewer from the tree view.
        /// </summary>
        /// <value>The tree scroll viewer.</value>
        private ScrollViewer TreeScrollViewer
        {
            get
            {
                // Looks up the first ScrollViewer inside searchTreeView only while nothing is
                // cached. A failed lookup is not cached, so the next access tries again.
                if (_treeScrollViewer == null)
                {
                    Visual descendant = UIHelper.GetDescendantByType(searchTreeView, typeof(ScrollViewer));

                    ScrollViewer treeViewer = descendant as ScrollViewer;
                    if (treeViewer != null)
                    {
                        _treeScrollViewer = treeViewer;
                    }
                }

                return _treeScrollViewer;
            }
        }
        /// <summary>
        /// Gets or sets the database tables.
        /// </summary>
        /// <value>The database tables.</value>
        public List<DatabaseTable> DatabaseTables { get; set; }

        /// <summary>
        /// True when the database combo's selection carries a Guid tag. OnCurrentSessionSet builds
        /// the entry for each real database with its ID as the tag. This value makes the file type
        /// list keep only database-aware types.
        /// </summary>
        private bool IsSpecificDatabaseSelected
        {
            get
            {
                var selectedDatabase = databaseSearchComboBox.SelectedItem as ExtendedListItemViewModel;
                return selectedDatabase != null && selectedDatabase.Tag is Guid;
            }
        }
        /// <summary>
        /// Gets or sets the file type filters.
        /// </summary>
        /// <value>The file type filters.</value>
        public ObservableCollection<FileTypeUIInfo> FileTypeFilters
        {
            get { return _fileTypeFilters; }
            private set
            {
                // The identity check keeps the same collection from being unsubscribed and
                // subscribed again, which would otherwise be harmless but pointless.
                if (_fileTypeFilters != value)
                {
                    if (_fileTypeFilters != null)
                    {
                        _fileTypeFilters.CollectionChanged -= this.FileTypeFilters_CollectionChanged;
                    }

                    _fileTypeFilters = value;

                    if (_fileTypeFilters != null)
                    {
                        _fileTypeFilters.CollectionChanged += this.FileTypeFilters_CollectionChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Any add, remove, replace or reset on the filter collection rebuilds the file type combo
        /// box.
        /// </summary>
        private void FileTypeFilters_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                this.UpdateFileTypeFilterComboBox();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        /// <summary>
        /// Gets the total pages.
        /// </summary>
        /// <value>The total pages.</value>
        public int TotalPages
        {
            get
            {
                return this._totalPages;
            }

            private set
            {
                // Skips the PropertyChanged notification when the page count has not changed.
                if (this._totalPages == value)
                {
                    return;
                }

                this._totalPages = value;
                this.RaisePropertyChanged("TotalPages");
            }
        }
        /// <summary>
        ///  Gets or sets the text that the search will use to filter results by.
        /// </summary>
        /// <value>The search value.</value>
        public string SearchingText { get; set; }

        public string NextSearchText { get; set; }
        #region Private Methods
        /// <summary>
        /// Rebuilds the file type combo box. It keeps only filters visible in the file system and
        /// sorts them by localized name. When one database is selected it narrows them to
        /// database-aware types. It then puts a catch-all entry with a null type at index 0 and
        /// restores the earlier selection by type name where it can.
        /// </summary>
        private void UpdateFileTypeFilterComboBox()
        {
            try
            {
                // Captured before ItemsSource is replaced, because a new source drops the current
                // selection.
                string previousFileTypeName = (fileTypeComboBox.SelectedItem as FileTypeUIInfo)?.FileTypeName;

                List<FileTypeUIInfo> fileTypes = FileTypeFilters
                    .Where(fileFilter => fileFilter.IsVisibleInFileSystem)
                    .OrderBy(fileFilter => fileFilter.LocalizedFileTypeName)
                    .ToList();

                if (IsSpecificDatabaseSelected)
                {
                    fileTypes = fileTypes.Where(fileFilter => StorageItemHelper.IsDatabaseAwareFileType(fileFilter.FileTypeName)).ToList();
                }

                if (AreAllFileTypesVisible)
                {
                    fileTypes.Insert(0, new FileTypeUIInfo(null) { LocalizedFileTypeName = PelneRex.Client.Globalization.Shared.AnyFileType });
                }
                else
                {
                    fileTypes.Insert(0, new FileTypeUIInfo(null) { LocalizedFileTypeName = PelneRex.Client.Globalization.Shared.AnyValidFileType });
                }

                // Raised before the source changes so that fileTypeComboBox_SelectionChanged only
                // rebuilds the subtype list and does not search.
                _ignoreSelectedEvent = true;
                fileTypeComboBox.ItemsSource = fileTypes;

                // Example: if "Asset" was selected and now sits at index 4, index 4 is restored.
                // If it was filtered out, FindIndex returns -1 and the check below falls back to
                // index 0, the catch-all. With no previous name, index 0 is used directly.
                int previousIndex = string.IsNullOrEmpty(previousFileTypeName) ? 0 : fileTypes.FindIndex(fileFilter => fileFilter.FileTypeName == previousFileTypeName);
                fileTypeComboBox.SelectedIndex = previousIndex > 0 ? previousIndex : 0;
            }
            catch (Exception exception)
            {
                // The finally block still clears _ignoreSelectedEvent when this wrapped exception
                // is thrown.
                throw StoragePelneRexException.FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters(exception);
            }
            finally
            {
                _ignoreSelectedEvent = false;
            }
        }

        /// <summary>
        /// Fills the subtype combo only when a real file type is selected, meaning any index above
        /// the catch-all at 0. The list holds that type's subtypes sorted alphabetically, with "Any
        /// subtype" first. With no real type the source is set to null, so ExecuteRequestSearch
        /// sees no subtype selection and sends no subtype filter.
        /// </summary>
        private void UpdateFileSubTypeFilterComboBox()
        {
            try
            {
                FileTypeUIInfo fileTypeUIInfo = fileTypeComboBox.SelectedIndex > 0 ? fileTypeComboBox.SelectedItem as FileTypeUIInfo : null;
                if (fileTypeUIInfo != null)
                {
                    List<string> subTypes = FileSearchHelper.GetSubTypes(new List<string> { fileTypeUIInfo.FileTypeName });
                    // In content search mode, the Asset type offers only its HTML and Text
                    // subtypes. Any other subtypes are dropped from the list.
                    if (fileTypeUIInfo.FileTypeName == "Asset" && SearchMode == SearchMode.Content)
                    {
                        subTypes = subTypes.Where(sT => new[] { "HTML", "Text" }.Contains(sT)).ToList();
                    }

                    List<string> displayOptions = subTypes.OrderBy(subTypeName => subTypeName).ToList();
                    displayOptions.Insert(0, "Any subtype");
                    subFileTypeComboBox.ItemsSource = displayOptions;

                    // Keeps subFileTypeComboBox_SelectionChanged from searching when the selection
                    // is reset to "Any subtype".
                    _ignoreSelectedEvent = true;
                    subFileTypeComboBox.SelectedIndex = 0;
                }
                else
                {
                    subFileTypeComboBox.ItemsSource = null;
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToUpdateTheFiltersComboboxWithTheNewSetOfFileTypeFilters(exception);
            }
            finally
            {
                _ignoreSelectedEvent = false;
            }
        }
        /// <summary>
        /// Registered on Loaded and removed on Unloaded, so drag handling is attached only while
        /// the control is in the visual tree.
        /// </summary>
        private void AddDragDropHandlers()
        {
            DragDropManager.AddDragInitializeHandler(searchTreeView, OnDragInitialize);
            DragDropManager.AddGiveFeedbackHandler(searchTreeView, OnGiveFeedback);
        }

        private void RemoveDragDropHandlers()
        {
            DragDropManager.RemoveDragInitializeHandler(searchTreeView, OnDragInitialize);
            DragDropManager.RemoveGiveFeedbackHandler(searchTreeView, OnGiveFeedback);
        }

        /// <summary>
        /// Starts a drag from the tree. It finds the tree item under the pointer, either the source
        /// itself or its nearest TreeViewItem ancestor. It gathers the storage items of all
        /// selected results and, if both exist, builds a copy-only payload with a drag visual.
        /// Otherwise it cancels the drag.
        /// </summary>
        private void OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            try
            {
                DragDropIndicationDetails dropDetails = new DragDropIndicationDetails();

                TreeViewItem originatorItem = (e.OriginalSource as TreeViewItem) ?? ((e.OriginalSource as FrameworkElement).ParentOfType<TreeViewItem>());

                // Group headers and results without a storage item are skipped. Only result view
                // models that carry a StorageItem are dragged.
                List<IStorageItem> dataItems = searchTreeView.SelectedItems
                    .Where(selectedItem => selectedItem is SearchResultItemViewModel && (selectedItem as SearchResultItemViewModel).StorageItem != null)
                    .Select(selectedItem => (selectedItem as SearchResultItemViewModel).StorageItem)
                    .ToList();

                // A press outside any tree item, or a selection with no draggable results, cancels
                // the drag in the else branch.
                if (originatorItem != null && dataItems.Any())
                {
                    IDragPayload payload = DragDropPayloadManager.GeneratePayload(null);
                    payload.SetData("DraggedData", dataItems);
                    payload.SetData("DropDetails", dropDetails);
                    // Example: with one selected file the drag visual shows that file. With three
                    // files it is given the whole list, and IsDraggingMultipleItems is true.
                    dropDetails.CurrentDraggedItem = dataItems.Count == 1 ? dataItems.FirstOrDefault() : dataItems;
                    e.Data = payload;

                    e.DragVisual = new PopupDragVisual
                    {
                        Content = dropDetails,
                        ContentTemplate = (DataTemplate)this.searchTreeView.FindResource("FileStorageItemDragTemplate"),
                        IsDraggingMultipleItems = dataItems.Count > 1
                    };

                    // Besides the named "DraggedData" entry, the payload is keyed by type: a
                    // single item under FileStorageItem, or the list under List<FileStorageItem>.
                    if (dataItems.Count == 1)
                    {
                        payload.SetData(typeof(FileStorageItem), dataItems.First());
                    }
                    else
                    {
                        payload.SetData(typeof(List<FileStorageItem>), dataItems);
                    }

                    // Using the start point as the offset keeps the visual where the pointer
                    // grabbed it.
                    e.DragVisualOffset = e.RelativeStartPoint;
                    e.AllowedEffects = DragDropEffects.Copy;
                }
                else
                {
                    e.Cancel = true;
                    e.DragVisual = null;
                    e.AllowedEffects = DragDropEffects.None;
                }

                // Marked handled in both branches so the tree does no drag handling of its own.
                e.Handled = true;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Keeps the plain arrow cursor for the whole drag and marks the feedback handled so the
        /// default drag cursors are not shown.
        /// </summary>
        private void OnGiveFeedback(object sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            e.SetCursor(Cursors.Arrow);
            e.Handled = true;
        }

        /// <summary>
        /// Sets the file type filters.
        /// </summary>
        /// <param name="newFilters">The new filters.</param>
        public void SetFileTypeFilters(List<FileTypeUIInfo> newFilters)
        {
            // Building a new collection raises no CollectionChanged event, so the combo box is
            // rebuilt explicitly on the next line. The setter detaches the handler from the old
            // collection.
            FileTypeFilters = new ObservableCollection<FileTypeUIInfo>(newFilters);
            UpdateFileTypeFilterComboBox();
        }

        /// <summary>
        /// Applies the current session.
        /// </summary>
        protected override void OnCurrentSessionSet()
        {
            try
            {
                // Restores saved thumbnail settings only when they exist. SetCurrentValue changes
                // the value without replacing any binding on the property.
                if (CurrentSession.DoesUserSettingHaveValue("System_SearchToolBoxShowThumbnails"))
                {
                    SetCurrentValue(IsShowingThumbnailsProperty, CurrentSession.GetUserSettingValue<bool>("System_SearchToolBoxShowThumbnails"));
                }
                if (CurrentSession.DoesUserSettingHaveValue("System_SearchToolBoxThumbnailHeight"))
                {
                    SetCurrentValue(ThumbnailHeightProperty, CurrentSession.GetUserSettingValue<double>("System_SearchToolBoxThumbnailHeight"));
                }

                // Suppresses database selection handling while the list is filled, so loading the
                // session neither rebuilds the file types nor starts a search.
                _ignoreSelectedEvent = true;

                // The options are an "All" entry followed by one entry per database, tagged with
                // its ID. IsSpecificDatabaseSelected and ExecuteRequestSearch rely on that Guid
                // tag.
                Databases databases = (Databases)CurrentSession.GetObjectCollection(typeof(Databases), false);
                List<ExtendedListItemViewModel> databaseOptions = new List<ExtendedListItemViewModel> { new ExtendedListItemViewModel("All", PelneRex.Client.Globalization.Shared.Databases) };
                foreach (Database database in databases)
                {
                    databaseOptions.Add(new ExtendedListItemViewModel() { Name = database.Name, Description = database.Description, Tag = database.ID });
                }
                databaseSearchComboBox.ItemsSource = databaseOptions;
                // Starts on the first entry, "All", so no database criterion is sent until the
                // user picks one.
                CollectionViewHelper.SelectFirstItem(databaseOptions);
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                _ignoreSelectedEvent = false;
            }
        }

        /// <summary>
        /// Called when searching is completed.
        /// </summary>
        /// <param name="searchResults">The search results.</param>
        /// <param name="totalPages">The total pages.</param>
        /// <param name="totalNumberOfFiles">Number of files in the search results.</param>
        public void OnSearchCompleted(ObservableCollection<SearchResultItemViewModel> searchResults, int totalPages, int totalNumberOfFiles)
        {
            // Search callback. It drops this control's pending thumbnail loads, and for non-null
            // results it rebuilds the groups: old item events are unregistered, then the results
            // are grouped by parent folder and image thumbnails are queued. Null results only set
            // TotalPages to 0 and leave the old groups. Either way the tree scrolls to the top,
            // commands are requeried and IsSearching is reset.
            try
            {
                // Runs first so thumbnails still queued for the previous results are not loaded
                // for items that are about to disappear.
                this.CurrentSession.ClearThumbnailQueue(_uniqueControlID);

                if (searchResults != null)
                {
                    TotalPages = totalPages;

                    if (SearchResultGroups != null)
                    {
                        foreach (SearchResultGroupViewModel oldGroup in SearchResultGroups)
                        {
                            foreach (SearchResultItemViewModel oldItem in oldGroup.Items)
                            {
                                // Old items stop listening to their events before they leave the
                                // tree.
                                oldItem.UnregisterEvents();
                            }
                        }

                        // The existing collection is cleared rather than replaced, so whatever is
                        // bound to this instance keeps working.
                        SearchResultGroups.Clear();
                    }
                    else
                    {
                        SearchResultGroups = new ObservableCollection<SearchResultGroupViewModel>();
                    }

                    // Results without a parent folder are dropped. Groups follow folder name order
                    // because GroupBy keeps the order of first appearance. Example: results in
                    // folders "B" (ID 2) and "A" (ID 1) give group A first. Two folders that share
                    // a name but have different IDs stay separate groups.
                    var newGroups = searchResults.Where(view => view.StorageItem?.ParentFolder != null).OrderBy(view => view.StorageItem.ParentFolder.Name).ThenBy(view => view.Name).GroupBy(view => view.StorageItem.ParentFolder.ID);
                    foreach (var group in newGroups)
                    {
                        FolderStorageItem folder = group.First().StorageItem.ParentFolder;
                        string groupName = folder.Name;
                        // The group for the session's own user folder gets a localized suffix on
                        // its name.
                        if (this.CurrentSession.CurrentUserFolder != null && group.First().StorageItem.ParentFolder.ID == this.CurrentSession.CurrentUserFolder.ID)
                        {
                            groupName += " (" + PelneRex.Client.Globalization.Shared.UserFolder + ")";
                        }

                        SearchResultGroupViewModel searchGroup = new SearchResultGroupViewModel
                        {
                            Name = groupName,
                            FullPath = UIHelper.GetParentFolderFullPath((FileStorageItem)group.First().StorageItem),
                            IsFolder = true,
                            IsExpanded = true,
                            Tag = folder,
                            ToolTip = FindResource("searchGroupToolTip"),
                            Description = folder.Description,
                            TypeName = folder.TypeName
                        };

                        // Within a group, items are sorted again by type name and then by name,
                        // which is the same order OnSerializorObjectChanged restores.
                        IEnumerable<SearchResultItemViewModel> childSerializorsToAdd = group
                            .OrderBy(view => view.TypeName)
                            .ThenBy(view => view.Name);
                        foreach (var item in childSerializorsToAdd)
                        {
                            searchGroup.Items.Add(item);
                        }

                        SearchResultGroups.Add(searchGroup);
                    }

                    // Load thumbnails for anything that is a `Image` subtype.
                    var thumbnailRequests = searchResults.Where(view => view.TypeName == "Asset" && view.SubTypeName == "Image" && view.StorageItem != null && (view.StorageItem as FileStorageItem).ThumbnailStream == null).ToList();
                    if (thumbnailRequests.Any())
                    {
                        // Thumbnails are queued under this control's ID, so the next completed
                        // search can cancel them through ClearThumbnailQueue.
                        this.CurrentSession.QueueLoadingThumbnails(_uniqueControlID, thumbnailRequests);
                    }
                }
                else
                {
                    // With no page count, CommandBinding_CanExecute disables both paging commands.
                    TotalPages = 0;
                }

                // Ensure that the tree is scrolled back to its first item.
                if (TreeScrollViewer != null)
                {
                    TreeScrollViewer.ScrollToTop();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                // TotalPages and IsSearching change outside the command system, so WPF is told to
                // query CanExecute again for the paging buttons.
                CommandManager.InvalidateRequerySuggested();

                // Kept in finally so the overlay hides even when building the groups failed.
                IsSearching = false;
            }
        }

        /// <summary>
        /// Called when searching fails.
        /// </summary>
        /// <param name="ex">The ex.</param>
        private void OnSearchFailed(Exception ex)
        {
            // Throws and catches in one place so both kinds of failure reach the same UI handler.
            // A UserException is passed on unchanged, and anything else is wrapped as a search
            // error for the user. IsSearching is always reset afterwards.
            try
            {
                if (ex is UserException)
                {
                    throw ex;
                }
                else
                {
                    throw StorageUserException.ErrorOccurredWhileSearchingForItems(ex);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                IsSearching = false;
            }
        }


        /// <summary>
        /// Called when teh serializor object has changed.
        /// </summary>
        /// <param name="serializorObject">The serializor object.</param>
        public override void OnSerializorObjectChanged(ISerializor serializorObject, bool isUserFolder)
        {
            // Refreshes results that point to a changed object. Within each group, items whose
            // file has the same VersionControlID are unregistered, removed and replaced by a new
            // view model built from the changed storage item. The group's default view is then
            // sorted by TypeName and Name again.
            try
            {
                // Before any search has completed the groups are null, and the empty sequence
                // makes this method do nothing.
                foreach (SearchResultGroupViewModel searchGroup in SearchResultGroups ?? Enumerable.Empty<SearchResultGroupViewModel>())
                {
                    // figure out if these files are in the current search results, and if so update the search result items
                    List<SearchResultItemViewModel> searchResultItemsMatchingEvent = searchGroup.Items.Where(searchResultItem => (searchResultItem.StorageItem as FileStorageItem).VersionControlID == serializorObject.StorageItem.VersionControlID).ToList();

                    foreach (SearchResultItemViewModel searchResultItemViewModel in searchResultItemsMatchingEvent)
                    {
                        // we have a hookup with a file that we are referencing in the search tool
                        searchResultItemViewModel.UnregisterEvents();
                        searchGroup.Items.Remove(searchResultItemViewModel);
                        // The replacement is appended at the end of the group, which is why the
                        // view is sorted again below.
                        searchGroup.Items.Add(new SearchResultItemViewModel(serializorObject.StorageItem));

                        // refresh the sort
                        ICollectionView view = CollectionViewSource.GetDefaultView(searchGroup.Items);
                        // Only the collection view is sorted; the underlying Items order keeps the
                        // replacement at the end.
                        if (view != null && view.CanSort)
                        {
                            view.SortDescriptions.Clear();
                            view.SortDescriptions.Add(new SortDescription("TypeName", ListSortDirection.Ascending));
                            view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                            view.Refresh();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Called when a search result is removed.
        /// </summary>
        /// <param name="searchResult">The search result.</param>
        public override void OnItemRemoved(object searchResult)
        {
            // Removes every result whose storage item ID matches the removed item, in all groups,
            // and then drops any group left with no items. An argument that is not a
            // SearchResultItemViewModel is ignored.
            try
            {
                SearchResultItemViewModel searchResultItem = searchResult as SearchResultItemViewModel;
                if (searchResultItem != null)
                {
                    // Remove matching items.
                    foreach (SearchResultGroupViewModel searchGroup in this.SearchResultGroups)
                    {
                        // figure out if these files are in the current search results, and if so update the search result items
                        List<SearchResultItemViewModel> searchResultItemsMatchingEvent = searchGroup.Items.Where(tmpResultItem => tmpResultItem.StorageItem.ID == searchResultItem.StorageItem.ID).ToList();

                        foreach (SearchResultItemViewModel SearchResultItemViewModel in searchResultItemsMatchingEvent)
                        {
                            // we have a hookup with a file that we are referencing in the search tool
                            searchGroup.Items.Remove(SearchResultItemViewModel);
                        }
                    }

                    // Remove empty groups.
                    List<SearchResultGroupViewModel> searchGroupsToRemove = SearchResultGroups.Where(searchGroup => searchGroup.Items.Count == 0).ToList();
                    // Example: if a group held only the removed file, it now has zero items and is
                    // removed here.
                    foreach (SearchResultGroupViewModel searchGroup in searchGroupsToRemove)
                    {
                        SearchResultGroups.Remove(searchGroup);
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Called when an item is added.
        /// </summary>
        /// <param name="addedItem">The added item.</param>
        public override void OnItemAdded(object addedItem)
        {
            // A newly added file reruns the current query on the current page, because
            // ExecuteRequestSearch does not reset CurrentPage. Nothing runs while a search is
            // already in progress or when the added item is not a file.
            try
            {
                if (addedItem is FileStorageItem && !IsSearching)
                {
                    ExecuteRequestSearch();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Called when a serializorObject is added.
        /// </summary>
        /// <param name="serializorObject">The serializor object.</param>
        public override void OnSerializorObjectAdded(ISerializor serializorObject, bool isUserFolder)
        {
            // Only updates the status bar. The type name is lowercased into the message when one
            // is known, and a generic message is shown otherwise.
            try
            {
                if (serializorObject != null && !string.IsNullOrEmpty(serializorObject.TypeName))
                {
                    UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.New0WasCreatedSuccessfullyWithFormat, serializorObject.TypeName.ToLower()));
                }
                else
                {
                    UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.NewFileHasBeenCreatedSuccessfully);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Restarts the two-second countdown and snapshots SearchText into SearchingText at this
        /// moment. Example: typing "a", "b", "c" quickly restarts the timer three times, and one
        /// search for "abc" runs two seconds after the last key. Without a session nothing happens,
        /// not even the snapshot.
        /// </summary>
        private void StartDelayedSearch()
        {
            try
            {
                if (_waitTimer != null && CurrentSession != null)
                {
                    _waitTimer.Stop();
                    SearchingText = SearchText;
                    _waitTimer.Start();
                }
            }
            catch (Exception exception)
            {
                // Reset before the wrapped exception is thrown so the overlay does not stay on.
                IsSearching = false;
                throw StoragePelneRexException.FailedToStartTheDelayedSearchUsingTheWaitTimer(exception);
            }
        }

        /// <summary>
        /// Stops any pending tick so that a search started right away is not repeated by the timer
        /// two seconds later.
        /// </summary>
        private void CancelDelayedSearch()
        {
            try
            {
                _waitTimer.Stop();
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToCancelTheDelayedSearch(exception);
            }
        }

        /// <summary>
        /// Adds menu items to the file context menu.
        /// </summary>
        /// <param name="menuItems">The menu items.</param>
        public void AddFileContextMenuOptions(List<MenuItem> menuItems)
        {
            // Inserts each new item just before the menu's last existing entry, then adds a
            // separator there if anything was added. Example: [Open, Delete, Properties] plus [X,
            // Y] gives [Open, Delete, X, Y, Separator, Properties]. On a menu with no items the
            // index would be -1, and the wrapped exception is thrown.
            try
            {
                ContextMenu contextMenu = (ContextMenu)Resources["SerializorContextMenu"];
                foreach (MenuItem menuItem in menuItems)
                {
                    contextMenu.Items.Insert(contextMenu.Items.Count - 1, menuItem);
                }

                if (menuItems.Count > 0)
                {
                    contextMenu.Items.Insert(contextMenu.Items.Count - 1, new Separator());
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToAddNewMenuItemsToTheSerializorObjectContextMenu(exception);
            }
        }

        /// <summary>
        /// Stops the timer so it fires once per restart, then searches from page 1 with the
        /// SearchingText captured when the timer was started.
        /// </summary>
        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _waitTimer.Stop();
                StartSearch();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Shows the refreshing animation.
        /// </summary>
        public void ShowRefreshing()
        {
            try
            {
                waitOverlay.IsWaiting = true;
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToShowTheRefreshingAnimationPanel(exception);
            }
        }

        /// <summary>
        /// Hides the refreshing animation.
        /// </summary>
        public void HideRefreshing()
        {
            try
            {
                waitOverlay.IsWaiting = false;
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToHideTheRefreshingAnimationPanel(exception);
            }
        }

        /// <summary>
        /// Starts a new search from the first page.
        /// </summary>
        public void StartSearch()
        {
            // Any new search starts from the first page; only the paging commands and OnItemAdded
            // keep the current page.
            try
            {
                CurrentPage = 1;
                ExecuteRequestSearch();
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToReloadTheSearchResultGroups(exception);
            }
        }

        /// <summary>
        /// Builds the search parameters from the current control state and raises
        /// RequestSearchEvent. It does nothing without a session or when the file type combo has no
        /// selection (index -1). It clears the tree selection and turns IsSearching on; the
        /// completion or failure callback turns it off again.
        /// </summary>
        private void ExecuteRequestSearch()
        {
            try
            {
                if (CurrentSession != null && fileTypeComboBox.SelectedIndex >= 0)
                {
                    IsSearching = true;
                    searchTreeView.ClearSelection();

                    ObservableCollection<string> fileTypeNames;
                    // Index 0 is the catch-all entry, so the names of all FileTypeFilters are
                    // sent. This uses the full collection, not the visible or database-filtered
                    // list shown in the combo box.
                    if (fileTypeComboBox.SelectedIndex > 0 && fileTypeComboBox.SelectedItem is FileTypeUIInfo)
                    {
                        fileTypeNames = new ObservableCollection<string> { (fileTypeComboBox.SelectedItem as FileTypeUIInfo).FileTypeName };
                    }
                    else
                    {
                        fileTypeNames = new ObservableCollection<string>(FileTypeFilters.Select(fT => fT.FileTypeName));
                    }

                    // SearchingText is sent rather than SearchText. It holds the text captured
                    // when the debounce started or when Enter or the search button was used.
                    SearchAttributesParam searchParams = new SearchAttributesParam(_uniqueControlID, SearchingText, fileTypeNames)
                    {
                        SearchCompleted = new SearchAttributesParam.OnSearchCompleted(OnSearchCompleted),
                        SearchFailed = new SearchAttributesParam.OnSearchFailed(OnSearchFailed),
                        IncludeSubFolders = true,
                        CurrentPage = CurrentPage,
                        OrderByFolderName = true,
                        SearchRecentItems = IsRecentItemsSelected,
                        TemplateFilter = TemplateFileFilter,
                        SearchMode = SearchMode
                    };

                    // Index 0 is "Any subtype", so a subtype filter is sent only for a specific
                    // subtype.
                    if (subFileTypeComboBox.SelectedIndex > 0)
                    {
                        string subType = subFileTypeComboBox.SelectedItem as string;
                        if (subType != null)
                        {
                            searchParams.SubTypeFilter = subType;
                        }
                    }

                    // Recent-items searches ignore the folder context.
                    if (FolderContext != null && !IsRecentItemsSelected)
                    {
                        searchParams.FolderID = FolderContext.ID;
                    }

                    // Image size criteria apply only outside recent items and outside external
                    // folders. A prebuilt range copies the option's criteria. A custom exact size
                    // adds width and height "equal to" conditions from the two editors. Any other
                    // option type adds no size condition.
                    if (!IsRecentItemsSelected && (FolderContext == null || !FolderContext.IsExternal) && imageSizeComboBox.SelectedItem is ImageSizeSearchOption imageSizeOption)
                    {
                        switch (imageSizeOption.OptionType)
                        {
                            case ImageSizeOptionType.PrebuiltRange:
                                foreach (SearchCriteria criteria in imageSizeOption.SearchCriteriaList)
                                {
                                    searchParams.FileMetaSearchCriteria.Add(criteria);
                                }
                                break;

                            case ImageSizeOptionType.CustomExact:
                                searchParams.FileMetaSearchCriteria.Add(new SearchCriteria
                                {
                                    Field = new SearchField { FieldName = "width", FieldDataType = FieldDataType.Integer },
                                    Operator = ExpressionOperator.EqualTo,
                                    Value = exactImageWidthEditor.Value
                                });
                                searchParams.FileMetaSearchCriteria.Add(new SearchCriteria
                                {
                                    Field = new SearchField { FieldName = "height", FieldDataType = FieldDataType.Integer },
                                    Operator = ExpressionOperator.EqualTo,
                                    Value = exactImageHeightEditor.Value
                                });
                                break;
                        }
                    }

                    // The "dbID" condition is added only for a real database entry; "All" adds
                    // nothing.
                    ExtendedListItemViewModel selectedDatabase = databaseSearchComboBox.SelectedItem as ExtendedListItemViewModel;
                    if (selectedDatabase != null && selectedDatabase.Tag is Guid)
                    {
                        searchParams.FileMetaSearchCriteria.Add(new SearchCriteria
                        {
                            Field = new SearchField { FieldName = "dbID", FieldDataType = FieldDataType.Guid },
                            Operator = ExpressionOperator.EqualTo,
                            Value = (Guid)selectedDatabase.Tag
                        });
                    }

                    RaiseEvent(new SearchRoutedEventArgs(RequestSearchEvent, searchParams));
                }
            }
            catch (Exception exception)
            {
                throw StoragePelneRexException.FailedToExecuteTheRequestSearchEvent(exception);
            }
        }

        /// <summary>
        /// Going back is guarded here at page 1. Going forward relies on CommandBinding_CanExecute,
        /// which allows NextPage only while CurrentPage is below TotalPages.
        /// </summary>
        private void Control_PreviousPage()
        {
            try
            {
                if (CurrentPage > 1)
                {
                    CurrentPage--;
                    ExecuteRequestSearch();
                }
            }
            catch (Exception exception)
            {
                throw StorageUserException.FailedToMoveToPreviousPage(exception);
            }
        }

        private void Control_NextPage()
        {
            try
            {
                CurrentPage++;
                ExecuteRequestSearch();
            }
            catch (Exception exception)
            {
                throw StorageUserException.FailedToMoveToNextPage(exception);
            }
        }

        /// <summary>
        /// Moves one result to a folder chosen in a dialog. A wait cursor is shown while the dialog
        /// is built and again during the move, and it is cleared while the dialog is open and in
        /// finally. UserExceptions pass through unchanged, and other errors are wrapped as a move
        /// error.
        /// </summary>
        private void Control_MoveFile(SearchResultItemViewModel searchResultItemViewModel)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                ObservableCollection<FolderStorageItem> rootFolders = StorageItemHelper.GetRootFolders(CurrentSession);
                FolderExplorer folderExplorer = new FolderExplorer(CurrentSession, rootFolders, false, false, true, false, true) { Owner = Window.GetWindow(this) };

                ObservableCollection<Guid> itemIDs = new ObservableCollection<Guid> { searchResultItemViewModel.StorageItem.ID };
                // Captured before the move so the comparison below uses the folder the item was in
                // when the command started.
                Guid originalFolderID = searchResultItemViewModel.StorageItem.ParentFolder.ID;
                folderExplorer.ChosenFolder = searchResultItemViewModel.StorageItem.ParentFolder;

                Mouse.OverrideCursor = null;

                if (folderExplorer.ShowDialog().GetValueOrDefault())
                {
                    FolderStorageItem chosenFolder = folderExplorer.ChosenFolder;

                    Mouse.OverrideCursor = Cursors.Wait;

                    int movedCount = StorageItemHelper.MoveMultipleItems(CurrentSession, itemIDs, chosenFolder.ID, false, false, false, false);
                    // A count of zero means nothing was moved. Only a status message is shown and
                    // the results stay as they are.
                    if (movedCount == 0)
                    {
                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.FileWasNotMoved);
                    }
                    else
                    {
                        // Moving into the same folder keeps the result. Moving anywhere else
                        // removes it from the groups through OnItemRemoved.
                        if (chosenFolder.ID != originalFolderID)
                        {
                            OnItemRemoved(searchResultItemViewModel);
                        }

                        UIHelper.SetStatusBarText(string.Format(PelneRex.Client.Globalization.Shared.FileHasBeenMovedToWithWithFormat, chosenFolder.Name));
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw StorageUserException.ErrorOccurredWhileMovingFile(exception);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Before a result's context menu opens, the file raises a change notification for
        /// WikiPageID so bindings read it again. Commands are then requeried so the menu items'
        /// enabled state is current.
        /// </summary>
        private void mainGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                if (sender is FrameworkElement && (sender as FrameworkElement).DataContext is SearchResultItemViewModel)
                {
                    SearchResultItemViewModel searchResultItem = (sender as FrameworkElement).DataContext as SearchResultItemViewModel;
                    if (searchResultItem.StorageItem != null)
                    {
                        (searchResultItem.StorageItem as FileStorageItem).OnPropertyChanged("WikiPageID");
                    }
                }

                CommandManager.InvalidateRequerySuggested();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Clearing SearchText runs OnSearchTextChanged, which snapshots an empty SearchingText and
        /// starts the timer. The timer is stopped so the immediate unfiltered search is not
        /// repeated two seconds later.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchText = string.Empty;
                CancelDelayedSearch();
                StartSearch();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Ignored while a search is running. Otherwise the current text is captured and the search
        /// starts at once, without the debounce.
        /// </summary>
        private void searchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!IsSearching)
                {
                    SearchingText = SearchText;
                    StartSearch();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Dims the hint text strongly while the search box has keyboard focus. Losing focus sets
        /// it back to half opacity.
        /// </summary>
        private void searchCombo_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                searchInfoTextBlock.Opacity = 0.1;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        private void searchCombo_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                searchInfoTextBlock.Opacity = 0.5;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Closing the drop-down searches immediately with the SearchingText last captured by
        /// StartDelayedSearch, and cancels the pending debounced search.
        /// </summary>
        private void searchCombo_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                CancelDelayedSearch();
                StartSearch();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Enter searches at once, but only when there is text. Enter in an empty box does nothing
        /// here.
        /// </summary>
        private void searchCombo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return && !string.IsNullOrEmpty(SearchText))
                {
                    CancelDelayedSearch();
                    SearchingText = SearchText;
                    StartSearch();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Mirrors the tree selection into SelectedItem. Selecting a group header, or anything else
        /// that is not a result, sets it to null.
        /// </summary>
        private void searchTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                SearchResultItemViewModel searchResultItem = e.NewValue as SearchResultItemViewModel;
                if (searchResultItem != null)
                {
                    SelectedItem = searchResultItem;
                }
                else
                {
                    SelectedItem = null;
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Opens a result on double-click when OpenFileOnDoubleClick is set. It uses the
        /// DataContext of the element under the pointer, so group headers and results without a
        /// storage item are ignored. After the open command runs, StorageItemDoubleClicked bubbles
        /// up from this control.
        /// </summary>
        private void searchTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (OpenFileOnDoubleClick)
                {
                    FrameworkElement element = e.OriginalSource as FrameworkElement;
                    if (element != null)
                    {
                        SearchResultItemViewModel searchResultItem = element.DataContext as SearchResultItemViewModel;
                        if (searchResultItem != null && searchResultItem.StorageItem != null)
                        {
                            ResonanceCommands.OpenStorageItem.Execute(searchResultItem.StorageItem, this);
                            RaiseEvent(new SerializorObjectRoutedEventArgs(StorageItemDoubleClickedEvent) { StorageItem = (FileStorageItem)searchResultItem.StorageItem });
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Edits in the tag box are merged back into the full query, which through
        /// OnSearchTextChanged restarts the debounced search.
        /// </summary>
        private void tagSearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                SearchText = StringHelper.BuildSearchString(SearchText, tagSearchTextBox.Text);
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// A new database choice can change which file types are allowed, so the list is rebuilt
        /// before searching. The selections made in OnCurrentSessionSet are skipped by the flag.
        /// </summary>
        private void databaseSearchComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!_ignoreSelectedEvent)
                {
                    UpdateFileTypeFilterComboBox();
                    StartSearch();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        private void fileTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The subtype list is rebuilt before the search, so the search reads the subtype
                // filter of the new file type. The rebuild clears the ignore flag, so the flag is
                // read beforehand.
                bool ignoreSelection = _ignoreSelectedEvent;

                UpdateFileSubTypeFilterComboBox();

                if (!ignoreSelection)
                {
                    StartSearch();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// A user-chosen subtype searches at once. Resets made by UpdateFileSubTypeFilterComboBox
        /// are skipped by the flag.
        /// </summary>
        private void subFileTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!_ignoreSelectedEvent)
                {
                    StartSearch();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Width and height edits are debounced like typing, so entering a number digit by digit
        /// leads to one search.
        /// </summary>
        private void exactImageSize_ValueChanged(object sender, RadRoutedEventArgs e)
        {
            try
            {
                StartDelayedSearch();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Lets the user pick a folder or "recent items" in a dialog. Choosing recent items clears
        /// the folder context, and choosing a folder clears the recent flag, so at most one of them
        /// is set. A cancelled dialog changes nothing, and SetCurrentValue keeps any bindings on
        /// both properties.
        /// </summary>
        private void folderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ObservableCollection<FolderStorageItem> rootFolders = StorageItemHelper.GetRootFolders(CurrentSession);
                if (rootFolders != null)
                {
                    bool isSearchMode = SearchMode == SearchMode.File;
                    FolderExplorer folderExplorer = new FolderExplorer(CurrentSession, rootFolders, isSearchMode, isSearchMode, false, false, true) { Owner = Application.Current.MainWindow };

                    if (FolderContext != null)
                    {
                        folderExplorer.ChosenFolder = FolderContext;
                    }

                    if (folderExplorer.ShowDialog().GetValueOrDefault())
                    {
                        if (folderExplorer.IsRecentItemsSelected)
                        {
                            SetCurrentValue(IsRecentItemsSelectedProperty, true);
                            SetCurrentValue(FolderContextProperty, null);
                            StartSearch();
                        }
                        else
                        {
                            SetCurrentValue(IsRecentItemsSelectedProperty, false);
                            SetCurrentValue(FolderContextProperty, folderExplorer.ChosenFolder);
                            StartSearch();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Drops both the folder and the recent-items restriction and searches everything from page
        /// 1.
        /// </summary>
        private void clearButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetCurrentValue(IsRecentItemsSelectedProperty, false);
                SetCurrentValue(FolderContextProperty, null);
                StartSearch();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// CanExecute stays false unless a rule below matches. Paging needs no running search and
        /// more than one page. Example: with TotalPages 3 and CurrentPage 3, NextPage is disabled
        /// and PreviousPage is enabled. MoveFiles needs a result that is not from external content.
        /// Copy needs a writable control and exactly one selected, non-external item.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.NextPage && !IsSearching && TotalPages > 1 && CurrentPage < TotalPages)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.PreviousPage && !IsSearching && TotalPages > 1 && CurrentPage > 1)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.MoveFiles && e.Parameter is SearchResultItemViewModel && !(e.Parameter as SearchResultItemViewModel).IsFromExternalContent)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ApplicationCommands.Copy && !IsReadOnly && searchTreeView != null && searchTreeView.SelectedItems.Count == 1 && searchTreeView.SelectedItem is IStorageItemViewModel && !(searchTreeView.SelectedItem as IStorageItemViewModel).IsFromExternalContent)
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
        /// Runs the command chosen by the same command checks as CanExecute. Copy uses the tree's
        /// current selection rather than the command parameter.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.NextPage)
                {
                    Control_NextPage();
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    Control_PreviousPage();
                }
                else if (e.Command == ResonanceCommands.MoveFiles && e.Parameter is SearchResultItemViewModel)
                {
                    Control_MoveFile((SearchResultItemViewModel)e.Parameter);
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    CopyItem((IStorageItemViewModel)searchTreeView.SelectedItem, false);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Records the selected files and the press position when the left button goes down over a
        /// result item, and clears both for any other press. Handled is forced to false so the tree
        /// still processes the click.
        /// </summary>
        private void searchTreeView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (TreeViewHelper.IsWithinTreeViewItem((DependencyObject)e.OriginalSource)
                    && e.LeftButton == MouseButtonState.Pressed
                    && e.OriginalSource is FrameworkElement
                    && (e.OriginalSource as FrameworkElement).DataContext is SearchResultItemViewModel)
                {
                    _filesToDrag = searchTreeView.SelectedItems
                        .Where(selectedItem => selectedItem is SearchResultItemViewModel && (selectedItem as SearchResultItemViewModel).StorageItem != null)
                        .Select(selectedItem => (FileStorageItem)(selectedItem as SearchResultItemViewModel).StorageItem)
                        .ToList();
                    _mouseDownPosition = e.GetPosition(this);
                }
                else
                {
                    _filesToDrag = null;
                    _mouseDownPosition = null;
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Restores what Unloaded removed: the drag handlers and every result item's event
        /// registrations. A control that is unloaded and loaded again then works as before.
        /// </summary>
        private void StorageItemControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                AddDragDropHandlers();

                if (SearchResultGroups != null)
                {
                    foreach (SearchResultGroupViewModel searchGroup in SearchResultGroups)
                    {
                        foreach (SearchResultItemViewModel searchResultItem in searchGroup.Items)
                        {
                            searchResultItem.ReregisterEvents();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Mirrors Loaded. The drag handlers are detached and every result item unregisters its
        /// events while the control is out of the tree.
        /// </summary>
        private void StorageItemControlBase_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                RemoveDragDropHandlers();

                if (SearchResultGroups != null)
                {
                    foreach (SearchResultGroupViewModel searchGroup in SearchResultGroups)
                    {
                        foreach (SearchResultItemViewModel searchResultItem in searchGroup.Items)
                        {
                            searchResultItem.UnregisterEvents();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the options popup by unchecking its toggle button.
        /// </summary>
        private void closeSearchOptionsPopup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                searchOptionsToggleButton.IsChecked = false;
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        #endregion

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Raises the event only when someone has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
