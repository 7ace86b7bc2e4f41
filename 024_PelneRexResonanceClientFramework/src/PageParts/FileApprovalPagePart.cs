/*
 * Shows three lists of file approvals for the current user and refreshes them on demand and once a
 * minute. A single BackgroundWorker runs the approval search off the UI thread. Its completion
 * handler rebuilds the three collections and their counts. The search only starts after
 * OnPageHostLoaded has stored the session. Tick handling is attached on Loaded and detached on
 * Unloaded. ApplyTestResults sets a flag that makes every later search completion leave the
 * collections unchanged.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared.Storage;
using PelneRex.Shared;
using System.Windows.Controls;
using PelneRex.Shared.Exceptions;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.PageParts
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    [ResonancePlugin(
        "bd14a16c-2fa3-495d-81ff-d610e6bb2462",
        Type = "PagePart",
        TitleKey = "PelneRex.Client.Globalization.Shared.FileApproval",
        XAMLFileName = "/PelneRex.Client;component/PageParts/FileApprovalPagePart.xaml",
        IsAdministrationRequired = false
        )]
    public partial class FileApprovalPagePart : PagePart
    {
        /// <summary>
        /// Restarted after each tick, so ticks come about 60 seconds apart; started on both Loaded
        /// and OnPageHostLoaded, but ticks only reach RefreshTimer_Tick while the Loaded
        /// subscription is in place.
        /// </summary>
        private readonly System.Windows.Threading.DispatcherTimer _refreshTimer;
        private readonly BackgroundWorker _searchWorker;
        /// <summary>
        /// Null until OnPageHostLoaded runs, and Control_StartSearch does nothing while it is null,
        /// so earlier refresh attempts are silently skipped.
        /// </summary>
        private ClientSession _currentSession;
        /// <summary>
        /// Once true, SearchWorker_RunWorkerCompleted returns at once, so the collections filled by
        /// ApplyTestResults are never overwritten.
        /// </summary>
        private bool TestResultsApplied;

        public FileApprovalPagePart()
            : base()
        {
            InitializeComponent();

            // Interval only; the Tick handler is attached in PagePart_Loaded and the timer is
            // started there or in OnPageHostLoaded.
            _refreshTimer = new System.Windows.Threading.DispatcherTimer();
            _refreshTimer.Interval = TimeSpan.FromSeconds(60);

            _searchWorker = new BackgroundWorker();
            // DoWork runs on a pool thread and must not touch UI objects; RunWorkerCompleted is
            // where the collections are rebuilt.
            _searchWorker.DoWork += SearchWorker_DoWork;
            _searchWorker.RunWorkerCompleted += SearchWorker_RunWorkerCompleted;

            // Assigning through the setters applies date sorting once; later refreshes Clear and
            // Add on these same instances so the sorting stays in effect.
            ToApproveFileApprovals = new ObservableCollection<FileApprovalViewModel>();
            WaitingFileApprovals = new ObservableCollection<FileApprovalViewModel>();
            CompleteFileApprovals = new ObservableCollection<FileApprovalViewModel>();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The search itself is asynchronous, so stopping here only guards the call that
                // starts it; the finally block restarts the timer even when that call throws.
                this._refreshTimer.Stop();

                this.Control_StartSearch(false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                this._refreshTimer.Start();
            }
        }

        private int _toApproveCount = 0;
        public int ToApproveCount
        {
            get { return _toApproveCount; }
            set
            {
                // Raises change notification only on an actual change, so setting the same count
                // twice notifies once.
                if (_toApproveCount == value) return;
                _toApproveCount = value;
                RaisePropertyChanged(nameof(ToApproveCount));
            }
        }

        private ObservableCollection<FileApprovalViewModel> _toApproveFileApprovals;
        public ObservableCollection<FileApprovalViewModel> ToApproveFileApprovals
        {
            get
            {
                return _toApproveFileApprovals;
            }
            set
            {
                // Re-assigning the same instance skips both sorting and notification; a null
                // assignment clears the field without sorting.
                if (_toApproveFileApprovals == value) return;

                _toApproveFileApprovals = value;
                if (_toApproveFileApprovals != null)
                {
                    CollectionViewHelper.ApplySorting(_toApproveFileApprovals, "FileStorageItem.DateModified", ListSortDirection.Ascending);
                }
                RaisePropertyChanged(nameof(ToApproveFileApprovals));
            }
        }

        private int _waitingCount = 0;
        public int WaitingCount
        {
            get { return _waitingCount; }
            set
            {
                if (_waitingCount == value) return;
                _waitingCount = value;
                RaisePropertyChanged(nameof(WaitingCount));
            }
        }

        private ObservableCollection<FileApprovalViewModel> _waitingFileApprovals;
        public ObservableCollection<FileApprovalViewModel> WaitingFileApprovals
        {
            get
            {
                return _waitingFileApprovals;
            }
            set
            {
                if (_waitingFileApprovals == value) return;
                _waitingFileApprovals = value;
                if (_waitingFileApprovals != null)
                {
                    CollectionViewHelper.ApplySorting(_waitingFileApprovals, "FileStorageItem.DateModified", ListSortDirection.Ascending);
                }
                RaisePropertyChanged(nameof(WaitingFileApprovals));
            }
        }

        private int _completeCount = 0;
        public int CompleteCount
        {
            get { return _completeCount; }
            set
            {
                if (_completeCount == value) return;
                _completeCount = value;
                RaisePropertyChanged(nameof(CompleteCount));
            }
        }

        private ObservableCollection<FileApprovalViewModel> _completeFileApprovals;
        public ObservableCollection<FileApprovalViewModel> CompleteFileApprovals
        {
            get
            {
                return _completeFileApprovals;
            }
            set
            {
                if (_completeFileApprovals == value) return;
                _completeFileApprovals = value;
                if (_completeFileApprovals != null)
                {
                    CollectionViewHelper.ApplySorting(_completeFileApprovals, "FileStorageItem.DateModified", ListSortDirection.Ascending);
                }
                RaisePropertyChanged(nameof(CompleteFileApprovals));
            }
        }

        void SearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var request = e.Argument as ApprovalFileSearchRequest;
            if (request != null)
            {
                // If the argument is not an ApprovalFileSearchRequest, Result stays null and the
                // completion handler reports a refresh failure.
                e.Result = ApprovalsService.SearchFilesOnApprovalStatus(request);
            }
        }

        void SearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {

                if (TestResultsApplied)
                {
                    return;
                }

                // Refresh collections.
                ToApproveFileApprovals.Clear();
                // Cleared before the error check, so a failed refresh leaves all three lists empty
                // with zero counts rather than showing stale data.
                WaitingFileApprovals.Clear();
                CompleteFileApprovals.Clear();
                ToApproveCount = 0;
                WaitingCount = 0;
                CompleteCount = 0;

                if (e.Error != null)
                {
                    // Rethrown so the catch blocks below show the failure message and pass the
                    // exception to the UI handler.
                    throw e.Error;
                }

                var searchResult = e.Result as SearchResults;
                if (searchResult != null)
                {
                    // The overlay is only cleared here; on failure it switches to a failure
                    // message instead.
                    refreshWaitOverlay.IsWaiting = false;

                    foreach (var item in searchResult.Results)
                    {
                        var viewModel = new FileApprovalViewModel(item);
                        // Results without approval details are dropped from every list.
                        if (viewModel.ApprovalDetails != null)
                        {
                            // Requests made by the current user (name compared ignoring case) go
                            // to Waiting or Complete by state; a state in neither group is
                            // dropped. For example, the user's own Approved request lands in
                            // Complete, while a request by someone else lands in ToApprove only if
                            // the approver plugins allow this user to approve that file.
                            if ((viewModel.ApprovalDetails.RequestingUser != null) && (viewModel.ApprovalDetails.RequestingUser.Equals(ClientSession.CurrentUsername, StringComparison.CurrentCultureIgnoreCase)))
                            {
                                if ((viewModel.ApprovalDetails.CurrentState == ApprovalState.WaitingForApproval) || (viewModel.ApprovalDetails.CurrentState == ApprovalState.WaitingForApproval_PreviousVersionApproved))
                                {
                                    WaitingFileApprovals.Add(viewModel);
                                }
                                else if ((viewModel.ApprovalDetails.CurrentState == ApprovalState.Approved) || (viewModel.ApprovalDetails.CurrentState == ApprovalState.NotApproved) || (viewModel.ApprovalDetails.CurrentState == ApprovalState.ApprovalDenied))
                                {
                                    CompleteFileApprovals.Add(viewModel);
                                }
                            }
                            else if (ClientPlugins.FileTypeApprovers.CanApproveFile(viewModel.FileStorageItem, _currentSession.CurrentUser))
                            {
                                ToApproveFileApprovals.Add(viewModel);
                            }
                        }
                    }

                    // Counts are taken after the loop so each raises at most one change
                    // notification per refresh.
                    ToApproveCount = ToApproveFileApprovals.Count;
                    WaitingCount = WaitingFileApprovals.Count;
                    CompleteCount = CompleteFileApprovals.Count;

                    UIHelper.ScrollListViewToTop(toApprovalList, false);
                    UIHelper.ScrollListViewToTop(waitingApprovalList, false);
                    UIHelper.ScrollListViewToTop(completedApprovalList, false);
                }
                else
                {
                    // A null or non-SearchResults result is treated as a failed refresh.
                    throw PagePartUserException.RefreshFailed();
                }
            }
            catch (Shared.Exceptions.UserException ex)
            {
                refreshWaitOverlay.ShowFailureMessage(ex.Message);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            catch (Exception ex)
            {
                refreshWaitOverlay.ShowFailureMessage(Client.Globalization.Shared.RefreshFailed);
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Makes WPF re-query CanExecute now that the worker is no longer busy, so the
                // refresh command becomes available again.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private void Control_OpenLatestVersion(FileApprovalViewModel viewModel)
        {
            try
            {
                if (viewModel.FileStorageItem != null)
                {
                    // The item is handed to the shared open command with this part as the target.
                    ResonanceCommands.OpenStorageItem.Execute(viewModel.FileStorageItem, this);
                }
                else
                {
                    throw PagePartPelneRexException.SelectedViewModelHasAnEmptyFileStorageItem();
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the missing-item case above, is wrapped as a user
                // exception; fileList_MouseDoubleClick catches and reports it.
                throw PagePartUserException.FailedToOpenLatestVersionOfSelectedFile(ex);
            }
        }

        private void Control_StartSearch(bool showWaitOverlay)
        {
            try
            {
                // A refresh is skipped without error when there is no session or a search is still
                // running, so overlapping ticks and clicks do not queue searches.
                if ((_currentSession != null) && (_searchWorker != null) && (!_searchWorker.IsBusy))
                {
                    if (showWaitOverlay)
                    {
                        // Only shown for user-started refreshes; timer refreshes run without the
                        // overlay.
                        refreshWaitOverlay.IsWaiting = true;
                    }
                    // Asks for the first page of the current user's to-do list across the five
                    // states that the completion handler sorts into the three lists.
                    var request = new ApprovalFileSearchRequest()
                    {
                        CurrentPage = 1,
                        States = new List<ApprovalState>()
                        {
                            ApprovalState.WaitingForApproval,
                            ApprovalState.WaitingForApproval_PreviousVersionApproved,
                            ApprovalState.ApprovalDenied,
                            ApprovalState.NotApproved,
                            ApprovalState.Approved
                        },
                        IsCurrentUserToDoList = true,
                        OrderByApprovalDate = true
                    };
                    _searchWorker.RunWorkerAsync(request);
                }
            }
            catch (Exception ex)
            {
                refreshWaitOverlay.ShowFailureMessage(Client.Globalization.Shared.RefreshFailed);
                // The overlay shows the failure before the wrapped exception is passed to the
                // caller's handler.
                throw PagePartUserException.FailedToRefreshListOfFilesInFileApprovalDashboardPart(ex);
            }
        }

        void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // CanExecute is only ever set to true, so the refresh command stays disabled for
                // other commands and while a search is running.
                if ((e.Command == ResonanceCommands.RefreshItems) && (_searchWorker != null) && (!_searchWorker.IsBusy))
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.RefreshItems)
                {
                    // A manual refresh shows the wait overlay, unlike timer refreshes.
                    Control_StartSearch(true);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public void Refresh(bool showWaitOverlay)
        {
            Control_StartSearch(showWaitOverlay: showWaitOverlay);
        }

        public void ApplyTestResults()
        {
            // Set first so a search already running cannot overwrite the lists filled below when
            // it completes.
            this.TestResultsApplied = true;
            ToApproveFileApprovals.Clear();
            WaitingFileApprovals.Clear();
            CompleteFileApprovals.Clear();

            // The counts are set directly and are not derived from the collections.
            this.WaitingCount = 3;
            this.ToApproveCount = 3;
            this.CompleteCount = 12;

            var results = StorageItemHelper.GetFiles(this.PageHost.CurrentSession, new List<Guid> /* sample data */{
                new Guid("C32BB8DD-8371-4D01-B6D7-FBD961FB86B4"),
                new Guid("63DC723C-B346-47B3-B16E-AD6D34AD6C60"),
                new Guid("585C555C-CFAD-4D37-AA8C-2BF66E9E88B9")
            });
            foreach (var result in results)
            {
                // Each returned item is marked as waiting before being wrapped, so its view model
                // reflects that state.
                result.ApprovalState = ApprovalState.WaitingForApproval;
                this.ToApproveFileApprovals.Add(new FileApprovalViewModel(result));
            }
        }

        protected override void OnPageHostLoaded()
        {
            try
            {
                // Must be set before Control_StartSearch, which does nothing while the session is
                // null.
                _currentSession = this.PageHost.CurrentSession;

                Control_StartSearch(showWaitOverlay: true);

                _refreshTimer.Start();
            }
            catch (Exception ex)
            {
                refreshWaitOverlay.ShowFailureMessage(Client.Globalization.Shared.FailedToInitialize);
                // The overlay shows the initialization failure before the wrapped exception is
                // passed to the caller.
                throw PagePartPelneRexException.FailedToInitializeTheFileApprovalPagePartAfterPageHostHasLoaded(ex);
            }
        }

        void fileList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    // The clicked element's DataContext identifies the row; double-clicks on areas
                    // without a FileApprovalViewModel are ignored.
                    var viewModel = (e.OriginalSource as System.Windows.FrameworkElement)?.DataContext as FileApprovalViewModel;
                    if (viewModel != null)
                    {
                        Control_OpenLatestVersion(viewModel);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected void PagePart_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Subscribing here and unsubscribing in PagePart_Unloaded keeps one handler
                // attached per load; the search started here is skipped if the session is not set
                // yet.
                _refreshTimer.Tick += RefreshTimer_Tick;
                Control_StartSearch(false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Started in finally so periodic refresh runs even when the first search fails to
                // start.
                _refreshTimer.Start();
            }
        }

        private void PagePart_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this._refreshTimer.Stop();
                // Removed so an unloaded part does not keep refreshing or receive ticks.
                this._refreshTimer.Tick -= RefreshTimer_Tick;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
