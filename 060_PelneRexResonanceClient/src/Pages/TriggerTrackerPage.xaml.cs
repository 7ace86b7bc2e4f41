/*
 * Shows a paged, searchable list of interaction triggers, keeps it current on timers, and exports
 * a scheduled trigger execution report. Every refresh goes through ControlAsync_Refresh, which
 * copies the toolbar choices into TriggerSearchCriteria, asks WorkflowService for one page and
 * merges the result into LatestTriggerViewModels in place. A busy flag and a pending flag fold
 * overlapping requests into one extra pass. Typing restarts a 1.5 second delay timer, Enter
 * refreshes at once, and a repeating refresh timer reloads on the chosen interval. Option choices
 * are saved to and restored from session user settings, and timer handlers are attached only while
 * the page is loaded.
 */
namespace PelneRex.Resonance.Client.Pages
{
    using global::Microsoft.Win32;
    using PelneRex.Client.Exceptions;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.Execution;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Resonance.ClientFramework.Services;
    using PelneRex.Resonance.ClientFramework.Storage;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.ClientJobs;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Security;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;


    public partial class TriggerTrackerPage : ClientPage
    {
        /// <summary>
        /// Command for the schedule report export; CommandBinding_CanExecute always enables it and
        /// CommandBinding_Executed routes it to Control_ExportScheduleReport.
        /// </summary>
        public static RoutedCommand ExportScheduleReport = new RoutedCommand();

        /// <summary>
        /// Defers the first refresh: its completion handler runs on the UI thread, hides the wait
        /// overlay, loads the first page and starts the refresh timer.
        /// </summary>
        private readonly BackgroundWorker _initialisationWorker;
        /// <summary>
        /// Repeating auto-refresh timer. Its interval starts at 300 seconds and is replaced by the
        /// chosen option once the page is loaded. Its Tick handler is attached in ClientPage_Loaded
        /// and removed in ClientPage_Unloaded.
        /// </summary>
        private readonly DispatcherTimer _refreshTimer;
        /// <summary>
        /// Debounce timer for typing in the search box: each key release restarts it, so a refresh
        /// runs 1500 ms after the last key.
        /// </summary>
        private readonly DispatcherTimer _delayTimer;

        /// <summary>
        /// Set when a refresh is requested while another is running; the running loop checks it
        /// after its await and goes round again instead of starting a second concurrent search.
        /// </summary>
        private bool _isRefreshPending;
        /// <summary>
        /// Becomes true on the first Loaded event and is never cleared; the checkbox and toolbar
        /// handlers ignore changes until then, so defaults set in the constructor and
        /// InitialiseBeforeShow neither save settings nor refresh.
        /// </summary>
        private bool _hasLoaded;
        private bool _isRefreshing;
        private string _searchText;
        private ExtendedListItemViewModel _currentAutoRefreshOption;
        private ExtendedListItemViewModel _currentTestTriggersOption;
        private ExtendedListItemViewModel _currentSortOrder;
        private ExtendedListItemViewModel _currentSortDirection;
        private int _currentPageNumber;
        private bool _isViewingLastPage;
        private TriggerSeachArgs? _triggerSearchCriteria;
        private System.Collections.ObjectModel.ObservableCollection<TriggerSearchItemViewModel> _latestTriggerViewModels;


        /// <summary>
        /// Picks default options by position in the XAML resource lists (second auto-refresh entry,
        /// first test filter, first sort order, second direction), defaults the report range to now
        /// through one month ahead and checks every object type. Timer Tick handlers are attached
        /// later, in ClientPage_Loaded.
        /// </summary>
        public TriggerTrackerPage()
            : base()
        {
            InitializeComponent();

            this.SearchText = string.Empty;
            this.SearchingText = string.Empty;

            // One criteria instance is reused; UpdateTriggerSearchCriteria overwrites its fields
            // before each search.
            this.TriggerSearchCriteria = new TriggerSeachArgs();
            this.LatestTriggerViewModels = new System.Collections.ObjectModel.ObservableCollection<TriggerSearchItemViewModel>();

            _initialisationWorker = new BackgroundWorker();
            _initialisationWorker.DoWork += this.InitialisationWorker_DoWork;
            _initialisationWorker.RunWorkerCompleted += this.InitialisationWorker_RunWorkerCompleted;

            _refreshTimer = new DispatcherTimer();
            _refreshTimer.Interval = TimeSpan.FromSeconds(300);

            _delayTimer = new DispatcherTimer();
            _delayTimer.Interval = TimeSpan.FromMilliseconds(1500);

            // IsLoaded is still false here, so the CurrentAutoRefreshOption setter only stores the
            // choice and leaves the 300-second timer as it is.
            this.CurrentAutoRefreshOption = (this.Resources["autoRefreshOptions"] as ExtendedListItemViewModels).ElementAt(1);
            this.CurrentTestTriggersOption = (this.Resources["testTriggersOptions"] as ExtendedListItemViewModels).ElementAt(0);
            this.CurrentSortOrder = (this.Resources["orderOptions"] as ExtendedListItemViewModels).ElementAt(0);
            this.CurrentSortDirection = (this.Resources["orderDirection"] as ExtendedListItemViewModels).ElementAt(1);
            this.telemFromDateEditor.SelectedValue = DateTime.Now;
            this.telemToDateEditor.SelectedValue = DateTime.Now.AddMonths(1);

            // _hasLoaded is still false, so any Changed event these assignments raise does not
            // trigger a refresh.
            foreach (var option in this.ObjectTypesOptions)
            {
                option.IsChecked = true;
            }
        }

        /// <summary>
        /// True while ControlAsync_Refresh is searching; it disables the refresh and paging
        /// commands and turns later refresh calls into a pending flag.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                if (_isRefreshing == value)
                {
                    return;
                }

                _isRefreshing = value;
                this.RaisePropertyChanged(nameof(IsRefreshing));
            }
        }

        /// <summary>
        /// Text bound to the search box as the user types; searches use the SearchingText snapshot
        /// instead.
        /// </summary>
        public string? SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (_searchText == value)
                {
                    return;
                }

                _searchText = value;
                this.RaisePropertyChanged(nameof(SearchText));
            }
        }

        /// <summary>
        /// Snapshot of SearchText taken when a refresh is requested by Enter, a typing pause, or
        /// the refresh or paging commands. Timer refreshes reuse the last snapshot, so half-typed
        /// text is not searched until the debounce fires.
        /// </summary>
        private string? SearchingText { get; set; }

        public ExtendedListItemViewModel? CurrentAutoRefreshOption
        {
            get
            {
                return _currentAutoRefreshOption;
            }
            set
            {
                if (_currentAutoRefreshOption == value)
                {
                    return;
                }

                _currentAutoRefreshOption = value;
                // Applies only once the page is loaded. The value is parsed as seconds and saved
                // as a local user setting. For "60" the timer is stopped, given a 60-second
                // interval and restarted. For "0" or any negative number it stays stopped. A
                // non-numeric value changes only the selection.
                if (this.IsLoaded && _currentAutoRefreshOption != null)
                {
                    int refreshValue;
                    if (int.TryParse(_currentAutoRefreshOption.Value, out refreshValue))
                    {
                        this.CurrentSession.SetLocalUserSetting("TriggerTrackerPage_AutoRefreshInterval", refreshValue);
                        _refreshTimer.Stop();
                        if (refreshValue > 0)
                        {
                            _refreshTimer.Interval = TimeSpan.FromSeconds(refreshValue);
                            _refreshTimer.Start();
                        }
                    }
                }
                this.RaisePropertyChanged(nameof(CurrentAutoRefreshOption));
            }
        }

        public ExtendedListItemViewModel? CurrentTestTriggersOption
        {
            get
            {
                return _currentTestTriggersOption;
            }
            set
            {
                if (_currentTestTriggersOption == value)
                {
                    return;
                }

                _currentTestTriggersOption = value;
                this.RaisePropertyChanged(nameof(CurrentTestTriggersOption));
            }
        }

        public ExtendedListItemViewModel? CurrentSortOrder
        {
            get
            {
                return _currentSortOrder;
            }
            set
            {
                if (_currentSortOrder == value)
                {
                    return;
                }

                _currentSortOrder = value;
                this.RaisePropertyChanged(nameof(CurrentSortOrder));
            }
        }

        public ExtendedListItemViewModel? CurrentSortDirection
        {
            get
            {
                return _currentSortDirection;
            }
            set
            {
                if (_currentSortDirection == value)
                {
                    return;
                }

                _currentSortDirection = value;
                this.RaisePropertyChanged(nameof(CurrentSortDirection));
            }
        }

        /// <summary>
        /// Page number reported by the last applied search, not the one requested; the paging
        /// commands add or subtract one from it.
        /// </summary>
        public int CurrentPageNumber
        {
            get
            {
                return _currentPageNumber;
            }
            private set
            {
                if (_currentPageNumber == value)
                {
                    return;
                }

                _currentPageNumber = value;
                this.RaisePropertyChanged(nameof(CurrentPageNumber));
            }
        }

        /// <summary>
        /// True when the last applied search's page is at or past its total page count, for example
        /// page 1 of 0 pages; this disables NextPage.
        /// </summary>
        public bool IsViewingLastPage
        {
            get
            {
                return _isViewingLastPage;
            }
            private set
            {
                if (_isViewingLastPage == value)
                {
                    return;
                }

                _isViewingLastPage = value;
                this.RaisePropertyChanged(nameof(IsViewingLastPage));
            }
        }

        /// <summary>
        /// Read from the XAML resources on each access; null if the resource is missing or of
        /// another type.
        /// </summary>
        public ExtendedListItemViewModels? ObjectTypesOptions => this.Resources["objectTypeOptions"] as ExtendedListItemViewModels;

        public TriggerSeachArgs? TriggerSearchCriteria
        {
            get
            {
                return _triggerSearchCriteria;
            }
            set
            {
                if (_triggerSearchCriteria == value)
                {
                    return;
                }

                _triggerSearchCriteria = value;
                this.RaisePropertyChanged(nameof(TriggerSearchCriteria));
            }
        }

        /// <summary>
        /// Copies the toolbar choices into TriggerSearchCriteria before each search, so all four
        /// option properties must be non-null. A test filter value other than TestOnly or
        /// ProductionOnly selects both kinds. Any sort order other than NextCheckDate turns
        /// next-check ordering off, and any direction other than Ascending sorts descending.
        /// </summary>
        private void UpdateTriggerSearchCriteria()
        {
            TriggerSearchCriteria!.TriggerNameSearch = this.SearchingText;

            if (CurrentTestTriggersOption!.Value == "TestOnly")
            {
                TriggerSearchCriteria!.TestProdSwitch = TestProdMode.TestOnly;
            }
            else if (CurrentTestTriggersOption!.Value == "ProductionOnly")
            {
                TriggerSearchCriteria!.TestProdSwitch = TestProdMode.ProductionOnly;
            }
            else
            {
                TriggerSearchCriteria!.TestProdSwitch = TestProdMode.TestAndProdiction;
            }

            TriggerSearchCriteria!.OrderByNextCheckDate = CurrentSortOrder!.Value == "NextCheckDate";
            TriggerSearchCriteria!.OrderDescending = CurrentSortDirection!.Value != "Ascending";
        }

        /// <summary>
        /// Bound to triggersListBox. ControlAsync_Refresh merges into this same instance instead of
        /// replacing it, so view models of rows that stay in the results keep their state, such as
        /// IsExpanded.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<TriggerSearchItemViewModel> LatestTriggerViewModels
        {
            get
            {
                return _latestTriggerViewModels;
            }
            set
            {
                if (_latestTriggerViewModels == value)
                {
                    return;
                }

                _latestTriggerViewModels = value;
                this.RaisePropertyChanged(nameof(LatestTriggerViewModels));
            }
        }

        public override string IconImage => "pack://application:,,,/PelneRex.Client;component/images/report_play_64.png";

        /// <summary>
        /// FindResource throws if the brush key cannot be found in the resource tree.
        /// </summary>
        public override Brush? SelectedTabBrush
        {
            get
            {
                return (Brush)this.FindResource("OrchestrationCategoryBrush");
            }
        }

        public override string? XamlFilename
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/Pages/TriggerTrackerPage.xaml";
            }
        }

        public override string ContextualHelpPageName => global::PelneRex.Shared.Help.HelpUrls.InteractionTriggersReport;

        /// <summary>
        /// Restores the test filter, sort order and sort direction from user settings by matching
        /// the stored string against each option's Value. A stored value that matches no option
        /// leaves the constructor default. This runs before _hasLoaded is set, so
        /// toolbarOption_SelectionChanged ignores any selection events these assignments raise.
        /// </summary>
        protected override void InitialiseBeforeShow()
        {
            try
            {
                // Update the search filter criteria, based on the user's preferences.
                if (this.CurrentSession.DoesUserSettingHaveValue("TriggerTrackerPage_TestTriggersOption"))
                {
                    string stateOption = this.CurrentSession.GetUserSettingValue<string>("TriggerTrackerPage_TestTriggersOption");
                    var selectedFilterOption = (this.Resources["testTriggersOptions"] as ExtendedListItemViewModels).Where(
                        (viewModel =>
                        {
                            return (viewModel.Value.Equals(stateOption));
                        })).FirstOrDefault();
                    if (selectedFilterOption != null)
                    {
                        this.CurrentTestTriggersOption = selectedFilterOption;
                    }
                }

                // Update the sort order
                if (this.CurrentSession.DoesUserSettingHaveValue("TriggerTrackerPage_SortOrder"))
                {
                    string sortOrder = this.CurrentSession.GetUserSettingValue<string>("TriggerTrackerPage_SortOrder");
                    var selectedSortOrplersOption = (this.Resources["orderOptions"] as ExtendedListItemViewModels).Where(
                        (viewModel =>
                        {
                            return (viewModel.Value.Equals(sortOrder));
                        })).FirstOrDefault();
                    if (selectedSortOrplersOption != null)
                    {
                        this.CurrentSortOrder = selectedSortOrplersOption;
                    }
                }

                // Update the sort direction
                if (this.CurrentSession.DoesUserSettingHaveValue("TriggerTrackerPage_SortDirection"))
                {
                    string sortDirection = this.CurrentSession.GetUserSettingValue<string>("TriggerTrackerPage_SortDirection");
                    var selectedSortDirectionplersOption = (this.Resources["orderDirection"] as ExtendedListItemViewModels).Where(
                        (viewModel =>
                        {
                            return (viewModel.Value.Equals(sortDirection));
                        })).FirstOrDefault();
                    if (selectedSortDirectionplersOption != null)
                    {
                        this.CurrentSortDirection = selectedSortDirectionplersOption;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shows the wait overlay and starts the background worker; the overlay is cleared in the
        /// worker's completion handler. RunWorkerAsync throws if the worker is still busy, and that
        /// exception lands in the catch.
        /// </summary>
        public override void InitialiseAfterShow()
        {
            try
            {
                this.waitOverlay.IsWaiting = true;
                _initialisationWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The page requires the user to hold the named Interactions permission.
        /// </summary>
        public override bool CanUserAccess(User user)
        {
            return user.HasPermission("Interactions - Trigger Report");
        }

        private void InitialisationWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends. On success it hides the overlay, loads page
        /// one, restores the saved auto-refresh interval by matching it against each option's
        /// integer Value, and starts the refresh timer. An option Value that is not an integer, if
        /// reached before a match, makes int.Parse throw. That failure and worker errors are both
        /// shown in the overlay: user exceptions show their own message, others show the generic
        /// failure text. The wait cursor is cleared in every case.
        /// </summary>
        private async void InitialisationWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    this.waitOverlay.IsWaiting = false;
                    // Default arguments: page 1, merging without clearing the list.
                    await ControlAsync_Refresh();

                    // Now set busy cursor while we get trigger required.
                    Mouse.OverrideCursor = Cursors.Wait;

                    // See what we can retreive from local setting objects.
                    if (this.CurrentSession.DoesUserSettingHaveValue("TriggerTrackerPage_AutoRefreshInterval"))
                    {
                        int autoRefreshInterval = this.CurrentSession.GetUserSettingValue<int>("TriggerTrackerPage_AutoRefreshInterval");
                        ExtendedListItemViewModels autoRefreshOptions = (ExtendedListItemViewModels)this.Resources["autoRefreshOptions"];
                        var selectedAutoRefreshOption = autoRefreshOptions.Where((option) => int.Parse(option.Value) == autoRefreshInterval).FirstOrDefault();
                        if (selectedAutoRefreshOption != null)
                        {
                            // The page is loaded by now, so this setter applies the interval to
                            // the timer and saves it again.
                            this.CurrentAutoRefreshOption = selectedAutoRefreshOption;
                        }
                    }

                    // RefreshTimer_Tick stops and restarts the timer around each refresh after
                    // this.
                    _refreshTimer.Start();
                }
                else
                {
                    throw PageUserException.FailedToInitializeTriggerTracker(e.Error);
                }
            }
            catch (Exception ex)
            {
                if (this.waitOverlay != null)
                {
                    if (ex is UserException)
                    {
                        this.waitOverlay.ShowFailureMessage(ex.Message);
                    }
                    else
                    {
                        this.waitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToInitializePage);
                    }
                }

                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Called on every key release other than Enter. It snapshots the text, pauses auto refresh
        /// and restarts the delay timer, so typing "abc" quickly produces one refresh 1500 ms after
        /// the c, not three. Failures are wrapped and rethrown to the key handler.
        /// </summary>
        private void Control_StartDelayedRefresh()
        {
            try
            {
                this.SearchingText = this.SearchText;
                _refreshTimer.Stop();
                _delayTimer.Stop();
                _delayTimer.Start();
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToStartDelayedRefresh(ex);
            }
        }

        /// <summary>
        /// Used when Enter is pressed: drops any pending debounce and resumes auto refresh if
        /// typing had paused it.
        /// </summary>
        private void Control_CancelDelayedRefresh()
        {
            try
            {
                _delayTimer.Stop();
                if (_refreshTimer.IsEnabled == false)
                {
                    _refreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                throw PagePelneRexException.FailedToCanceledDelayedRefresh(ex);
            }
        }

        /// <summary>
        /// Loads one page of triggers and merges it into LatestTriggerViewModels, one search at a
        /// time. A call made while IsRefreshing is true only sets _isRefreshPending and returns at
        /// once. After its await, the running call discards the stale result and searches again
        /// with the current criteria and text, but with its own pageNumber and resetList rather
        /// than the later caller's. Errors clear IsRefreshing and are rethrown wrapped. The finally
        /// asks WPF to requery CanExecute so the refresh and paging commands update.
        /// </summary>
        private async Task ControlAsync_Refresh(int pageNumber = 1, bool resetList = false)
        {
            try
            {
                // If already refreshing, add to pending stuff.
                if (this.IsRefreshing == false)
                {
                    // Update refreshing status.
                    this.IsRefreshing = true;
                    while (true)
                    {
                        // Clear pending.
                        _isRefreshPending = false;

                        // Add latest item to search history.
                        this.CurrentSession.RecentSearches.Add(this.SearchingText);

                        // Search for triggers.
                        this.UpdateTriggerSearchCriteria();
                        // The UI thread is free during this await, which is when another refresh
                        // request can set _isRefreshPending.
                        TriggerSearchResults searchResults = await WorkflowService.SearchTriggersAsync(this.TriggerSearchCriteria!, pageNumber);

                        // Only proceed with search if there's no refresh pending.
                        if (_isRefreshPending == false)
                        {
                            // Update page tracking.
                            this.CurrentPageNumber = searchResults.CurrentPage;
                            // For example, CurrentPage 3 of TotalPages 3, or page 1 of 0 pages,
                            // counts as the last page.
                            if (searchResults.CurrentPage >= searchResults.TotalPages)
                            {
                                this.IsViewingLastPage = true;
                            }
                            else
                            {
                                this.IsViewingLastPage = false;
                            }

                            // Update list from results.
                            if (searchResults != null)
                            {
                                // Sort and filter changes pass true so every row is reinserted in
                                // the new result order; without clearing, the merge below keeps
                                // existing rows where they already are.
                                if (resetList)
                                {
                                    this.LatestTriggerViewModels.Clear();
                                }

                                // Removes rows whose TriggerID is not in this page. ToList
                                // materialises the matches first so the collection is not modified
                                // while the query enumerates it.
                                IEnumerable<TriggerSearchItemViewModel> removed = this.LatestTriggerViewModels.Where(
                                    (searchItem) =>
                                    {
                                        return !searchResults.Items.Select((resultItem) => resultItem.TriggerID).Contains(searchItem.TriggerID);
                                    }).ToList();
                                foreach (TriggerSearchItemViewModel removedItem in removed)
                                {
                                    this.LatestTriggerViewModels.Remove(removedItem);
                                }
                                // Rows already shown are updated in place and keep their position;
                                // new ones are inserted at their index in the results. For
                                // example, shown [A,B,C] with results [B,D]: A and C are removed,
                                // B is updated at 0 and D is inserted at 1, giving [B,D].
                                int insertPosition = 0;
                                foreach (TriggerSearchItem searchItem in searchResults.Items)
                                {
                                    var viewModel = this.LatestTriggerViewModels.FirstOrDefault((item) => item.TriggerID == searchItem.TriggerID);
                                    if (viewModel != null)
                                    {
                                        viewModel.ApplyTriggerSearchItem(searchItem);
                                    }
                                    else
                                    {
                                        TriggerSearchItemViewModel newViewModel = new TriggerSearchItemViewModel(searchItem);
                                        this.LatestTriggerViewModels.Insert(insertPosition, newViewModel);
                                    }
                                    insertPosition++;
                                }
                            }
                        }

                        // Break out if no more refreshes, otherwise go again.
                        if (_isRefreshPending == false)
                        {
                            break;
                        }
                    }

                    // Scroll list view to top.
                    UIHelper.ScrollListViewToTop(this.triggersListBox, false);
                    this.IsRefreshing = false;
                }
                else
                {
                    // Another call owns the loop; it will see this flag and run one more search.
                    _isRefreshPending = true;
                }
            }
            catch (Exception ex)
            {
                this.IsRefreshing = false;
                throw PageUserException.FailedToRefreshTriggerTracker(ex);
            }
            finally
            {
                // Also runs on the pending-only path, so command state reflects IsRefreshing right
                // away.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Loads the trigger's interaction from storage by InteractionID and opens the workflow
        /// results viewer in JustTriggers mode for the trigger's workflow association. The viewer
        /// is pointed at the last run instance when there is one. The cast throws if the stored
        /// object is not an Interaction; any failure goes to the UI handler, and the wait cursor is
        /// cleared.
        /// </summary>
        private void Control_OpenWorkflowResults(TriggerSearchItemViewModel searchItem)
        {
            try
            {
                // Set the cursor to busy while interaction is being loaded.
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                // Open viewer in workflow mode.
                Interaction interaction = (Interaction)StorageItemHelper.LoadSerializorObject(this.CurrentSession, searchItem.InteractionID);
                WorkflowResultsViewerParams parameters = new WorkflowResultsViewerParams
                {
                    Mode = WorkflowResultsMode.JustTriggers,
                    WorkflowContainer = interaction,
                    Association = interaction.GetWorkflowAssociation(searchItem.WorkflowAssociationID),
                };
                if (searchItem.LastRunWorkflowAssociationInstanceID != null)
                {
                    parameters.InstanceID = searchItem.LastRunWorkflowAssociationInstanceID.Value;
                }
                ResonanceCommands.ViewWorkflowResults.Execute(parameters, Application.Current.MainWindow);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Validates the popup's date range, asks for a target file and submits a client job that
        /// writes the report there. Both dates must be set and start must be strictly before end,
        /// so equal dates are rejected with a user message. The popup closes only after a file is
        /// chosen; cancelling the dialog leaves it open.
        /// </summary>
        private void Control_ExportScheduleReport()
        {
            try
            {
                DateTime? start = this.telemFromDateEditor.SelectedValue;
                DateTime? end = this.telemToDateEditor.SelectedValue;

                if (start == null || end == null || start >= end)
                {
                    throw new UserException("Invalid date range");
                }

                // The default file name embeds both dates as yyyy-MM-dd. OverwritePrompt asks
                // before replacing an existing file, and AddExtension appends .xlsx when the user
                // leaves the extension off.
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog()
                {
                    Filter = $"{PelneRex.Client.Globalization.Shared.ExcelFiles}|*.xlsx*|{PelneRex.Client.Globalization.Shared.AllFiles}|*.*",
                    FilterIndex = 1,
                    Title = "Save Scheduled Trigger Execution Report As...",
                    FileName = $"NORTALIA Scheduled Trigger Execution {start?.ToString("yyyy-MM-dd")} to {end?.ToString("yyyy-MM-dd")}.xlsx",
                    OverwritePrompt = true,
                    DefaultExt = "xlsx",
                    AddExtension = true,
                };

                var result = saveFileDialog.ShowDialog();

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Local dates from the editors are sent as UTC through ToUniversalTime.
                    var producer = new ScheduledTriggerExecutionDefinition()
                    {
                        Name = "Download Scheduled Trigger Execution Report",
                        Description = $"Download Scheduled Trigger Execution Report {saveFileDialog.FileName}",
                        ReportStartDate = start.Value.ToUniversalTime(),
                        ReportEndDate = end.Value.ToUniversalTime(),
                        FileName = saveFileDialog.FileName,
                    };

                    // The returned job view model is cast to the trigger report download type,
                    // which throws if another type comes back; the chosen path is then set on it
                    // as well as on the definition.
                    var jobViewModel = (TriggerReportDonwloadJobViewModel)this.CurrentSession.ClientJobService.SubmitJob(Guid.NewGuid(), producer, true, true, null, false, true);
                    jobViewModel.ExportFilePath = saveFileDialog.FileName;
                    this.ScheduleExecutionReportPopup.IsOpen = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// CanExecute starts false, so each branch can only switch it on. Refresh and paging are
        /// disabled while a refresh runs. PreviousPage also needs a page above 1, and NextPage
        /// needs a page that is not the last. Export is always allowed.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    if (this.IsRefreshing == false)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    if ((this.IsRefreshing == false) &&
                        (this.CurrentPageNumber > 1))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.NextPage)
                {
                    if ((this.IsRefreshing == false) &&
                        (this.IsViewingLastPage == false))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ExportScheduleReport)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The paging commands use the current page number plus or minus one and merge without
        /// clearing. Each command snapshots the search text first, so the search uses what is in
        /// the box.
        /// </summary>
        private async void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    this.SearchingText = this.SearchText;
                    await ControlAsync_Refresh();
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    this.SearchingText = this.SearchText;
                    await ControlAsync_Refresh(this.CurrentPageNumber - 1);
                }
                else if (e.Command == ResonanceCommands.NextPage)
                {
                    this.SearchingText = this.SearchText;
                    await ControlAsync_Refresh(this.CurrentPageNumber + 1);
                }
                else if (e.Command == ExportScheduleReport)
                {
                    this.Control_ExportScheduleReport();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// A DispatcherTimer repeats, so this handler stops it first to fire once per typing pause.
        /// Auto refresh resumes afterwards if typing had stopped it.
        /// </summary>
        private async void DelayTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                _delayTimer.Stop();
                await ControlAsync_Refresh();
                if (_refreshTimer.IsEnabled == false)
                {
                    _refreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stops the timer during the refresh so a slow search cannot overlap the next tick. The
        /// finally restarts it even on failure, so the full interval is counted from the end of the
        /// refresh.
        /// </summary>
        private async void RefreshTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                _refreshTimer.Stop();
                await ControlAsync_Refresh();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                _refreshTimer.Start();
            }
        }

        /// <summary>
        /// A double-click on a row toggles its expanded state unless the click came straight from a
        /// Button. An expanded row is scrolled into view so its details are visible.
        /// </summary>
        private void searchItemGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ClickCount == 2)
                {
                    var element = e.OriginalSource as FrameworkElement;
                    if (element?.DataContext is TriggerSearchItemViewModel vm &&
                        element is not Button)
                    {
                        vm.IsExpanded = !vm.IsExpanded;
                        if (vm.IsExpanded)
                        {
                            this.triggersListBox.ScrollIntoView(vm);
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
        /// Dims the hint text while the search box has focus; the LostKeyboardFocus handler
        /// restores it.
        /// </summary>
        private void searchCombo_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.searchInfoTextBlock.Opacity = 0.1;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void searchCombo_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                this.searchInfoTextBlock.Opacity = 1.0;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enter refreshes immediately with the current text and cancels any pending debounce;
        /// KeyUp ignores Enter, so no delayed refresh follows.
        /// </summary>
        private async void searchCombo_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    this.Control_CancelDelayedRefresh();
                    this.SearchingText = this.SearchText;
                    await ControlAsync_Refresh();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void searchCombo_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (e.Key != Key.Enter)
                {
                    this.Control_StartDelayedRefresh();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Tick handlers are attached only while the page is loaded. The timers themselves keep
        /// running, but after Unloaded their ticks do nothing until the next Loaded.
        /// </summary>
        private void ClientPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_refreshTimer != null)
                {
                    _refreshTimer.Tick += RefreshTimer_Tick;
                }
                if (_delayTimer != null)
                {
                    _delayTimer.Tick += DelayTimer_Tick;
                }
                // From here on, the checkbox and toolbar handlers save settings and refresh.
                _hasLoaded = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ClientPage_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_refreshTimer != null)
                {
                    _refreshTimer.Tick -= RefreshTimer_Tick;
                }
                if (_delayTimer != null)
                {
                    _delayTimer.Tick -= DelayTimer_Tick;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Marks mouse events on the checkbox area as handled so they stop bubbling to ancestor
        /// elements; MouseUp does the same.
        /// </summary>
        private void checkBoxGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void checkBoxGrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Raises a change for TriggerSearchCriteria so its bindings re-read it, then, once the
        /// page has loaded, reloads page 1 into an emptied list.
        /// </summary>
        private async void objectTypeCheckBox_Changed(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RaisePropertyChanged(nameof(TriggerSearchCriteria));

                if (_hasLoaded)
                {
                    await ControlAsync_Refresh(1, true);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Saves the three toolbar choices as user settings, which InitialiseBeforeShow reads back
        /// the next time the page is shown. It then reloads page 1 into an emptied list so rows
        /// follow the new order. The auto-refresh choice is stored separately, as a local setting,
        /// by its property setter.
        /// </summary>
        private async void toolbarOption_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (_hasLoaded)
                {
                    this.CurrentSession.SetUserSetting("TriggerTrackerPage_TestTriggersOption", this.CurrentTestTriggersOption!.Value);
                    this.CurrentSession.SetUserSetting("TriggerTrackerPage_SortOrder", this.CurrentSortOrder!.Value);
                    this.CurrentSession.SetUserSetting("TriggerTrackerPage_SortDirection", this.CurrentSortDirection!.Value);
                    await ControlAsync_Refresh(1, true);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Acts only when the clicked element's DataContext is a trigger row view model.
        /// </summary>
        private void openResultsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement)!.DataContext is TriggerSearchItemViewModel)
                {
                    this.Control_OpenWorkflowResults((e.OriginalSource as FrameworkElement)!.DataContext as TriggerSearchItemViewModel);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the report popup; Control_ExportScheduleReport closes it after a successful
        /// submit.
        /// </summary>
        private void openReportPopup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ScheduleExecutionReportPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
