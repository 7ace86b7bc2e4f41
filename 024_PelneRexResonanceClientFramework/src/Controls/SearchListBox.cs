/*
 * A WPF list box that drives searches for its own results. Each change to SearchText restarts a
 * two-second timer, and when the timer fires the control resets to page one and raises a bubbling
 * RequestSearch event. That event carries the query, page, folder scope, file-type filter and two
 * callbacks. Results come back through OnSearchCompleted or OnSearchFailed, which store results
 * and page count, sort, scroll, raise SearchCompleted and clear IsSearching. Class command
 * bindings let start, cancel, next-page and previous-page commands feed the same request path, and
 * errors go to the shared UI exception handler.
 */
namespace PelneRex.Resonance.ClientFramework.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;

    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Storage;

    public class SearchListBox : ListBox
    {
        /// <summary>
        /// Generated once per instance and sent with every search request this control raises.
        /// </summary>
        private readonly Guid _uniqueControlID;
        /// <summary>
        /// Debounce timer: each text change restarts it, so a search starts only after two seconds
        /// without further changes.
        /// </summary>
        private readonly DispatcherTimer _waitTimer;
        private ScrollViewer? _listScrollViewer;
        /// <summary>
        /// Snapshot of SearchText taken when the timer is restarted. Requests send this value, not
        /// the live SearchText.
        /// </summary>
        private string? _searchingText;

        public static readonly RoutedEvent SearchCompletedEvent = EventManager.RegisterRoutedEvent("SearchCompleted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchListBox));

        /// <summary>
        /// Every change to SearchText, from binding or code, passes through OnSearchTextChanged and
        /// restarts the delay.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(SearchListBox), new PropertyMetadata(null, new PropertyChangedCallback(OnSearchTextChanged)));

        public static readonly DependencyProperty SearchFolderContextProperty = DependencyProperty.Register("SearchFolderContext", typeof(FolderStorageItem), typeof(SearchListBox), new PropertyMetadata(null));

        public static readonly DependencyProperty IsRecentItemsSelectedProperty = DependencyProperty.Register("IsRecentItemsSelected", typeof(bool), typeof(SearchListBox), new PropertyMetadata(false));

        public static readonly DependencyProperty IsSearchingProperty = DependencyProperty.Register("IsSearching", typeof(bool), typeof(SearchListBox), new PropertyMetadata(false));

        public static readonly DependencyProperty NoItemsTextProperty = DependencyProperty.Register("NoItemsText", typeof(string), typeof(SearchListBox), new PropertyMetadata(PelneRex.Client.Globalization.Shared.NoItemsWereFound));

        public static readonly DependencyProperty FileTypeFilterProperty = DependencyProperty.Register("FileTypeFilter", typeof(string), typeof(SearchListBox), new PropertyMetadata(null));

        /// <summary>
        /// Pages are 1-based. CurrentPage starts at 1 and TotalPages at 0 until a search completes.
        /// </summary>
        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register("CurrentPage", typeof(int), typeof(SearchListBox), new PropertyMetadata(1));

        public static readonly DependencyProperty TotalPagesProperty = DependencyProperty.Register("TotalPages", typeof(int), typeof(SearchListBox), new PropertyMetadata(0));

        public static readonly DependencyProperty SearchResultsProperty = DependencyProperty.Register("SearchResults", typeof(ObservableCollection<SearchResultItemViewModel>), typeof(SearchListBox), new PropertyMetadata(null));

        static SearchListBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchListBox), new FrameworkPropertyMetadata(typeof(SearchListBox)));
            // Bound once for the class. OnExecute and OnCanExecute tell the commands apart by
            // comparing e.Command.
            CommandManager.RegisterClassCommandBinding(typeof(SearchListBox), new CommandBinding(ResonanceCommands.StartSearch, OnExecute, OnCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(SearchListBox), new CommandBinding(ResonanceCommands.CancelSearch, OnExecute, OnCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(SearchListBox), new CommandBinding(ResonanceCommands.PreviousPage, OnExecute, OnCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(SearchListBox), new CommandBinding(ResonanceCommands.NextPage, OnExecute, OnCanExecute));
        }

        public SearchListBox()
        {
            _uniqueControlID = Guid.NewGuid();
            // The dependency property default is null, so each instance creates its own collection
            // here. ClearResults calls Clear on it.
            SearchResults = new ObservableCollection<SearchResultItemViewModel>();
            _waitTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(2),
            };
            _waitTimer.Tick += WaitTimer_Tick;
        }

        public override void OnApplyTemplate()
        {
            // The template part is optional; without it, completion simply skips scrolling to the
            // top.
            var scrollViewerPart = GetTemplateChild("PART_ScrollViewer");
            if (scrollViewerPart is ScrollViewer scrollViewer)
            {
                _listScrollViewer = scrollViewer;
            }
            else
            {
                _listScrollViewer = null;
            }

            base.OnApplyTemplate();
        }

        public event RoutedEventHandler SearchCompleted
        {
            add
            {
                AddHandler(SearchCompletedEvent, value);
            }

            remove
            {
                RemoveHandler(SearchCompletedEvent, value);
            }
        }

        public string? SearchText
        {
            get => (string?)GetValue(SearchTextProperty);

            set => SetValue(SearchTextProperty, value);
        }

        public FolderStorageItem? SearchFolderContext
        {
            get => (FolderStorageItem?)GetValue(SearchFolderContextProperty);

            set => SetValue(SearchFolderContextProperty, value);
        }

        public bool IsRecentItemsSelected
        {
            get => (bool)GetValue(IsRecentItemsSelectedProperty);

            set => SetValue(IsRecentItemsSelectedProperty, value);
        }

        public bool IsSearching
        {
            get => (bool)GetValue(IsSearchingProperty);

            set => SetValue(IsSearchingProperty, value);
        }

        public string? NoItemsText
        {
            get => (string?)GetValue(NoItemsTextProperty);

            set => SetValue(NoItemsTextProperty, value);
        }

        public string? FileTypeFilter
        {
            get => (string?)GetValue(FileTypeFilterProperty);

            set => SetValue(FileTypeFilterProperty, value);
        }

        public int CurrentPage
        {
            get => (int)GetValue(CurrentPageProperty);

            set => SetValue(CurrentPageProperty, value);
        }

        public int TotalPages
        {
            get => (int)GetValue(TotalPagesProperty);

            set => SetValue(TotalPagesProperty, value);
        }

        public ObservableCollection<SearchResultItemViewModel>? SearchResults
        {
            get => (ObservableCollection<SearchResultItemViewModel>?)GetValue(SearchResultsProperty);

            set => SetValue(SearchResultsProperty, value);
        }

        /// <summary>
        /// Runs on each SearchText change and only restarts the timer; the search itself happens on
        /// the tick.
        /// </summary>
        private static void OnSearchTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var uiElement = (SearchListBox)sender;
                uiElement.StartDelayedSearch();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// CanExecute is only ever set to true, so leaving it untouched disables the command. Start
        /// and cancel need non-whitespace text. Paging needs no search in progress, more than one
        /// page, and room to move. For example, on page 3 of 3, NextPage is disabled and
        /// PreviousPage is enabled.
        /// </summary>
        private static void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (sender is SearchListBox searchListBox)
                {
                    if (e.Command == ResonanceCommands.StartSearch)
                    {
                        if (!string.IsNullOrWhiteSpace(searchListBox.SearchText))
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Command == ResonanceCommands.CancelSearch)
                    {
                        if (!string.IsNullOrWhiteSpace(searchListBox.SearchText))
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Command == ResonanceCommands.PreviousPage)
                    {
                        if (!searchListBox.IsSearching && searchListBox.TotalPages > 1)
                        {
                            if (searchListBox.CurrentPage > 1)
                            {
                                e.CanExecute = true;
                            }
                        }
                    }
                    else if (e.Command == ResonanceCommands.NextPage)
                    {
                        if (!searchListBox.IsSearching && searchListBox.TotalPages > 1)
                        {
                            if (searchListBox.CurrentPage < searchListBox.TotalPages)
                            {
                                e.CanExecute = true;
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

        private static void OnExecute(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (sender is SearchListBox searchListBox)
                {
                    if (e.Command == ResonanceCommands.StartSearch)
                    {
                        searchListBox.StartSearch();
                    }
                    else if (e.Command == ResonanceCommands.CancelSearch)
                    {
                        // Clearing SearchText fires the change callback, which snapshots "" and
                        // starts the timer. CancelDelayedSearch then stops that timer, and
                        // StartSearch immediately searches with the empty text instead of waiting
                        // two seconds.
                        searchListBox.SearchText = string.Empty;
                        searchListBox.CancelDelayedSearch();
                        searchListBox.StartSearch();
                    }
                    else if (e.Command == ResonanceCommands.NextPage)
                    {
                        // Paging skips StartSearch, which would reset to page 1, and resends the
                        // existing snapshot text with the new page number.
                        searchListBox.CurrentPage += 1;
                        searchListBox.ExecuteRequestSearch();
                    }
                    else if (e.Command == ResonanceCommands.PreviousPage)
                    {
                        if (searchListBox.CurrentPage > 1)
                        {
                            searchListBox.CurrentPage -= 1;
                            searchListBox.ExecuteRequestSearch();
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
        /// Reruns the search.
        /// </summary>
        public void StartSearch()
        {
            try
            {
                // A fresh query always starts from the first page, even if the previous query was
                // on page 5.
                CurrentPage = 1;
                ExecuteRequestSearch();
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToReloadTheSearchResultGroups(ex);
            }
        }

        private void ExecuteRequestSearch()
        {
            try
            {
                // Stays true until OnSearchCompleted or OnSearchFailed clears it, and while true
                // it disables both paging commands.
                IsSearching = true;
                // The filter is sent as a one-element collection, or as an empty one when no
                // filter is set.
                var fileTypeFilterSearchText = new ObservableCollection<string>();
                if (!string.IsNullOrEmpty(FileTypeFilter))
                {
                    fileTypeFilterSearchText.Add(FileTypeFilter);
                }

                var searchAttributesParam = new SearchAttributesParam(_uniqueControlID, _searchingText, fileTypeFilterSearchText)
                {
                    SearchCompleted = OnSearchCompleted,
                    SearchFailed = OnSearchFailed,
                    IncludeSubFolders = true,
                    CurrentPage = CurrentPage,
                    OrderByFolderName = true,
                    SearchRecentItems = IsRecentItemsSelected,
                };

                // Folder scope applies only to normal searches; a recent-items search ignores
                // SearchFolderContext.
                if (SearchFolderContext != null && !IsRecentItemsSelected)
                {
                    searchAttributesParam.FolderID = SearchFolderContext.ID;
                }

                // The request bubbles up the element tree; the callbacks inside it are how results
                // come back to this control.
                RaiseEvent(new ResonanceEvents.SearchRoutedEventArgs(ResonanceEvents.RequestSearchEvent, searchAttributesParam));
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToExecuteTheRequestSearchEvent(ex);
            }
        }

        private void StartDelayedSearch()
        {
            try
            {
                // Stop then Start restarts the full interval. For example, three keystrokes half a
                // second apart cause one search, two seconds after the last keystroke.
                _waitTimer.Stop();
                _searchingText = SearchText;
                _waitTimer.Start();
            }
            catch (Exception ex)
            {
                IsSearching = false;
                throw ControlPelneRexException.FailedToStartTheDelayedSearchUsingTheWaitTimer(ex);
            }
        }

        private void CancelDelayedSearch()
        {
            try
            {
                _waitTimer.Stop();
            }
            catch (Exception ex)
            {
                throw ControlPelneRexException.FailedToCancelTheDelayedSearch(ex);
            }
        }

        /// <summary>
        /// Null results set TotalPages to 0, keep the current list and do not raise
        /// SearchCompleted. Non-null results replace the collection, are sorted by Name ascending,
        /// scroll the list to the top and raise the event. Either way, the finally block clears
        /// IsSearching and refreshes command states.
        /// </summary>
        public void OnSearchCompleted(ObservableCollection<SearchResultItemViewModel>? searchResults, int totalPages, int totalNumberOfFiles)
        {
            try
            {
                if (searchResults != null)
                {
                    TotalPages = totalPages;

                    if (searchResults != null)
                    {
                        SearchResults = searchResults;
                    }
                    else
                    {
                        SearchResults.Clear();
                    }

                    CollectionViewHelper.ApplySorting(SearchResults, nameof(SearchResultItemViewModel.Name), System.ComponentModel.ListSortDirection.Ascending);

                    if (SearchResults != null)
                    {
                        _listScrollViewer?.ScrollToTop();
                    }

                    RaiseEvent(new RoutedEventArgs(SearchCompletedEvent));
                }
                else
                {
                    TotalPages = 0;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Forces OnCanExecute to run again, so paging commands reflect the new TotalPages
                // and the cleared IsSearching.
                CommandManager.InvalidateRequerySuggested();
                IsSearching = false;
            }
        }

        /// <summary>
        /// A UserException is passed on unchanged, while any other exception is wrapped as a
        /// user-facing search error. The local catch then hands either one to the UI handler, and
        /// IsSearching is cleared in all cases.
        /// </summary>
        private void OnSearchFailed(Exception ex)
        {
            try
            {
                if (ex is UserException)
                {
                    throw ex;
                }
                else
                {
                    throw ControlUserException.ErrorOccurredWhileSearchingForItems(ex);
                }
            }
            catch (Exception internalEx)
            {
                AppMessageExceptionHandler.HandleUIException(internalEx, "UI Policy");
            }
            finally
            {
                IsSearching = false;
            }
        }

        /// <summary>
        /// Setting SearchText to empty restarts the timer through the change callback, so the
        /// cancel right after stops it before any search runs. Results are emptied, but CurrentPage
        /// and TotalPages keep their values.
        /// </summary>
        public void ClearResults()
        {
            try
            {
                SearchText = string.Empty;
                CancelDelayedSearch();
                SearchResults.Clear();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stopping first makes each tick one-shot; the timer fires again only after another text
        /// change restarts it.
        /// </summary>
        private void WaitTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                _waitTimer.Stop();
                StartSearch();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
