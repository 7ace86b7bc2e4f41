/*
 * Shows a waterfall of drop-off counts for one selection or decision rule and keeps it updated
 * from a client job. On load, or on the RefreshResults command, Control_StartWaterfallReportJob
 * submits a waterfall job, builds a fresh root view model and stores the job ID. A DispatcherTimer
 * then hands that ID to a BackgroundWorker, which fetches status and results off the UI thread.
 * The completion handler applies the counts to the view model. It then either clears the job ID
 * once the job has completed or failed, or restarts the timer with a longer interval. The latest
 * job details feed the Excel export, and Window_CanExecute and Window_Executed re-raise command
 * events on the owner window.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using static PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for DatabaseRuleWaterfallWindow.xaml
    /// </summary>
    public partial class DatabaseRuleWaterfallWindow : Window, INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// Guards Window_Loaded so the saved setting is read and the first job is started once,
        /// even if Loaded fires again.
        /// </summary>
        private bool HasLoaded = false;

        /// <summary>
        /// Drives polling; it is created stopped and is only started by ResetRefreshTimer or by the
        /// completion handler while a job ID is held.
        /// </summary>
        private DispatcherTimer RefreshTimer;
        private BackgroundWorker _refreshWorker;

        /// <summary>
        /// ID of the waterfall job being polled; null means polling stops at the next tick or
        /// completion. It is cleared once the job has completed or failed.
        /// </summary>
        private int? WaterfallResultsJobID = null;

        /// <summary>
        /// Captured here because RefreshWorker_DoWork runs on a background thread and reads the
        /// session from this field.
        /// </summary>
        private ClientSession CurrentSession;
        private User CurrentUser;

        public DatabaseRuleWaterfallWindow(IDatabaseRule databaseRule)
            : base()
        {
            this.InitializeComponent();

            // SetCurrentValue stores the rule without replacing any binding or style value that
            // may be set on the property.
            this.SetCurrentValue(DatabaseRuleProperty, databaseRule);

            // Uses the same key that Window_Closing passes to SaveWindowSize, so the size is
            // restored between openings.
            UIHelper.ApplySavedWindowSize("DatabaseRuleWaterfallWindow", this);
            
            this.RefreshTimer = new DispatcherTimer();
            this.RefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
            this.RefreshTimer.Tick += RefreshTimer_Tick;

            this._refreshWorker = new BackgroundWorker();
            this._refreshWorker.DoWork += this.RefreshWorker_DoWork;
            this._refreshWorker.RunWorkerCompleted += RefreshWorker_RunWorkerCompleted;

            this.CurrentUser = ClientSessionHelper.CurrentSession?.CurrentUser;
            this.CurrentSession = ClientSessionHelper.CurrentSession;
        }

        #endregion

        #region Dependency Properties

        /// <summary>
        /// The rule the waterfall is built for; Control_StartWaterfallReportJob only submits a job
        /// when it is set and has a VersionControlID.
        /// </summary>
        public static readonly DependencyProperty DatabaseRuleProperty = DependencyProperty.Register(
            "DatabaseRule",
            typeof(IDatabaseRule),
            typeof(DatabaseRuleWaterfallWindow),
            new FrameworkPropertyMetadata(null));

        public IDatabaseRule DatabaseRule
        {
            get
            {
                return (IDatabaseRule)base.GetValue(DatabaseRuleProperty);
            }
            set
            {
                base.SetValue(DatabaseRuleProperty, value);
            }
        }

        /// <summary>
        /// Tree of criterion view models that shows the counts; it is replaced by
        /// UpdateRootViewModel on each new job and updated by ApplyResults.
        /// </summary>
        public static readonly DependencyProperty RootViewModelProperty = DependencyProperty.Register(
            "RootViewModel",
            typeof(IDatabaseRuleItemViewModel),
            typeof(DatabaseRuleWaterfallWindow),
            new PropertyMetadata(null));

        public IDatabaseRuleItemViewModel RootViewModel
        {
            get
            {
                return (IDatabaseRuleItemViewModel)base.GetValue(RootViewModelProperty);
            }
            set
            {
                base.SetValue(RootViewModelProperty, value);
            }
        }

        /// <summary>
        /// True from job submission until the polled job completes or fails; while true the
        /// RefreshResults command is disabled.
        /// </summary>
        public static readonly DependencyProperty IsRefreshingProperty = DependencyProperty.Register(
            "IsRefreshing",
            typeof(bool),
            typeof(DatabaseRuleWaterfallWindow),
            new PropertyMetadata(false));

        public bool IsRefreshing
        {
            get
            {
                return (bool)base.GetValue(IsRefreshingProperty);
            }
            set
            {
                base.SetValue(IsRefreshingProperty, value);
            }
        }

        /// <summary>
        /// Defaults to true; Window_Loaded overrides it from the stored user setting and
        /// Window_Closing writes it back.
        /// </summary>
        public static readonly DependencyProperty StartReportJobOnLoadProperty = DependencyProperty.Register(
            "StartReportJobOnLoad",
            typeof(bool),
            typeof(DatabaseRuleWaterfallWindow),
            new PropertyMetadata(true));

        public bool StartReportJobOnLoad
        {
            get
            {
                return (bool)base.GetValue(StartReportJobOnLoadProperty);
            }
            set
            {
                base.SetValue(StartReportJobOnLoadProperty, value);
            }
        }

        private ClientJobDetails _latestJobDetails;
        /// <summary>
        /// Plain property with change notification rather than a dependency property; it enables
        /// ExportResultsToExcel when non-null and supplies the job ID and results to the export.
        /// </summary>
        public ClientJobDetails LatestJobDetails
        {
            get
            {
                return this._latestJobDetails;
            }
            set
            {
                // Reference comparison, so a new ClientJobDetails object from each poll always
                // raises PropertyChanged, even if its content is unchanged.
                if (this._latestJobDetails == value)
                {
                    return;
                }

                this._latestJobDetails = value;
                RaisePropertyChanged(nameof(LatestJobDetails));
            }
        }

        #endregion

        /// <summary>
        /// Restarts polling at the shortest interval, which undoes any back-off left from an
        /// earlier job.
        /// </summary>
        private void ResetRefreshTimer()
        {
            // Only refresh so often.
            if (!this.RefreshTimer.IsEnabled)
            {
                this.RefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                this.RefreshTimer.Start();
            }
            else
            {
                // Stopping first makes the 0.5 s countdown start over instead of firing early on a
                // timer that was already part-way through.
                this.RefreshTimer.Stop();
                this.RefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                this.RefreshTimer.Start();
            }
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the worker starts, so no second tick can call
                // RunWorkerAsync while the worker is busy. The completion handler restarts it.
                this.RefreshTimer.Stop();

                // With no job ID the tick does nothing and the timer stays stopped until a new job
                // is started.
                if (this.WaterfallResultsJobID.HasValue)
                {
                    this.IsRefreshing = true;

                    this._refreshWorker.RunWorkerAsync(this.WaterfallResultsJobID.Value);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// This runs on a background thread, so it must not read dependency properties or touch the
        /// UI. It works only from the job ID argument and the session captured in the constructor.
        /// A Failed waterfall job yields details with a summary and no results. If the job type
        /// does not match, the status is not Completed, Running or Failed, or the results are
        /// missing or of another type, e.Result stays null and the completion handler applies
        /// nothing.
        /// </summary>
        private void RefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is int jobID)
            {
                var summary = ClientJobService.GetClientJobStatus(jobID);
                // The job type is matched as an exact string against the status summary; a job of
                // another type gets no result and is polled again.
                if (summary.JobType == "Selection rule waterfall" && (
                    summary.Status == ClientJobStatus.Completed ||
                    summary.Status == ClientJobStatus.Executing))
                {
                    // The results are read while the job is still executing as well, so partial
                    // counts appear before the job finishes.
                    var resultsXml = ClientJobService.GetClientJobResults(jobID, 1, false);
                    if (resultsXml != null)
                    {
                        // A payload that does not deserialize to IClientJobResults makes the cast
                        // throw; the exception comes back to the completion handler as e.Error.
                        var results = (IClientJobResults)Deserializor.Deserialize(resultsXml);
                        results.UpdateFromSessionObjects(this.CurrentSession.SessionObjects);

                        if (results is SelectionRuleWaterfallResults brr)
                        {
                            e.Result = new ClientJobDetails
                            {
                                Summary = summary,
                                Results = brr
                            };
                        }
                    }
                }
                else if (summary.JobType == "Selection rule waterfall" &&
                    summary.Status == ClientJobStatus.Failed)
                {
                    e.Result = new ClientJobDetails
                    {
                        Summary = summary
                    };
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, so it may set dependency properties and touch the view model.
        /// Exceptions from DoWork arrive here through e.Error.
        /// </summary>
        private void RefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrown so the catch below reports the background failure through the
                    // normal UI exception handler; the finally block still reschedules polling.
                    throw e.Error;
                }
                else if (e.Result is ClientJobDetails jobDetails)
                {
                    // Applied for every status that produced details, including Failed, where the
                    // missing results clear the counts.
                    this.ApplyResults(jobDetails);

                    if (jobDetails.Summary.Status == ClientJobStatus.Completed ||
                        jobDetails.Summary.Status == ClientJobStatus.Executing)
                    {
                        if (jobDetails.Results is SelectionRuleWaterfallResults brr)
                        {
                            if (jobDetails.Summary.Status == ClientJobStatus.Completed)
                            {
                                // Stop refreshing once its complete.
                                this.WaterfallResultsJobID = null;
                                this.IsRefreshing = false;
                            }
                        }
                    }
                    else if (jobDetails.Summary.Status == ClientJobStatus.Failed)
                    {
                        this.WaterfallResultsJobID = null;
                        this.IsRefreshing = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
            finally
            {
                // IsRefreshing and LatestJobDetails changed outside any input event, so command
                // CanExecute states are re-evaluated and the refresh and export buttons update.
                CommandManager.InvalidateRequerySuggested();

                // Polling goes on as long as a job ID is held. This includes runs that threw or
                // returned no result, so a job whose status is not Completed or Failed keeps being
                // polled at 5 s.
                if (this.WaterfallResultsJobID.HasValue)
                {
                    // Refresh again a little less often.
                    if (this.RefreshTimer.Interval == TimeSpan.FromSeconds(0.5))
                    {
                        // Back-off trace: the first poll runs at 0.5 s, this sets 2 s for the
                        // second, and every later poll finds 2 s or 5 s and uses 5 s.
                        this.RefreshTimer.Interval = TimeSpan.FromSeconds(2.0);
                    }
                    else
                    {
                        this.RefreshTimer.Interval = TimeSpan.FromSeconds(5.0);
                    }
                    this.RefreshTimer.Start();
                }
            }
        }

        #region Commands

        /// <summary>
        /// Commands not matched here keep CanExecute at its default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == System.Windows.Input.ApplicationCommands.Close &&
                    e.Parameter is Window)
                {
                    // The Close command only works when its parameter is the window to close.
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RefreshResults &&
                    !this.IsRefreshing)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.ExportResultsToExcel &&
                    LatestJobDetails != null)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void CommandBinding_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == System.Windows.Input.ApplicationCommands.Close)
                {
                    if (e.Parameter is Window wnd)
                    {
                        wnd.Close();
                    }
                }
                // A separate if rather than else-if, so after a Close the remaining checks still
                // run but match nothing.
                if (e.Command == ResonanceCommands.RefreshResults)
                {
                    this.Control_StartWaterfallReportJob();
                }
                else if (e.Command == ResonanceCommands.ExportResultsToExcel)
                {
                    this.Control_ExportWaterfallResults();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Window_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Persist all of the other commands through to the parent if possible.
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Window_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                // Persist all of the other commands through to the parent if possible.
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #endregion

        private void Control_StartWaterfallReportJob()
        {
            // Hide auto-off message when doing manual refreshes as well.
            this.autoOffTextBlock.Visibility = Visibility.Collapsed;

            // The old tree and details are cleared before any checks, so even a run that submits
            // nothing leaves the window empty and export disabled.
            this.SetCurrentValue(RootViewModelProperty, null);
            this.LatestJobDetails = null;

            // This check is outside the try below, so the exception goes to the caller:
            // CommandBinding_Executed or Window_Loaded, which report it.
            if (!this.CurrentUser.HasPermission("Selection Rule - Basic - Count"))
            {
                throw PermissionDeniedUserException.UserPermissions();
            }

            // Create the export job.
            try
            {
                // When the rule is null or has no VersionControlID, no job is submitted and the
                // window stays empty without a message.
                if (this.DatabaseRule != null &&
                    this.DatabaseRule is IDatabaseRule waterfall &&
                    this.DatabaseRule.VersionControlID.HasValue)
                {
                    if (!PermissionHelper.CheckExecutionPermissions(this.DatabaseRule, SelectionRuleWaterfallReport))
                    {
                        throw PermissionDeniedUserException.UserPermissions();
                    }

                    if (this.DatabaseRule.IsValid)
                    {
                        var brr = new SelectionRuleWaterfallDefinition();
                        brr.Name = WaterfallForSelectionRule + " '" + this.DatabaseRule.Name + "'";
                        brr.Description = ProvidesDropOffCountsForSelectionRule + " '" + this.DatabaseRule.Name + "'";
                        brr.Selection = this.DatabaseRule;

                        var batchVM = (SelectionRuleWaterfallJobViewModel)this.CurrentSession.ClientJobService.SubmitJob(
                            this.DatabaseRule.VersionControlID.Value,
                            brr,
                            false,
                            false,
                            null,
                            false,
                            true);

                        // The audit entry is added only after the submit call returns, so a submit
                        // that throws is not audited.
                        this.CurrentSession.AddAuditItem(new AuditItemObjectExecution(this.DatabaseRule, "Waterfall"));

                        // The view model is built before the counts are reset and before the job
                        // ID is stored, so the first poll's results land on the new tree.
                        this.UpdateRootViewModel();

                        this.IsRefreshing = true;

                        // Reset existing waterfall counts.
                        this.ResetWaterfallCounts();

                        // Setting the job ID before starting the timer matters: the first tick
                        // does nothing without it.
                        this.WaterfallResultsJobID = batchVM.JobSummary.JobID;
                        this.ResetRefreshTimer();
                    }
                    else
                    {
                        throw new UserException("The selection rule is not valid and a waterfall report cannot be created:\n\n" +
                            UIHelper.GetAsLines(this.DatabaseRule.ValidationIssues, 2));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// The previous view model is cleared first, so a failure below leaves the window with no
        /// tree rather than a stale one.
        /// </summary>
        private void UpdateRootViewModel()
        {
            try
            {
                this.SetCurrentValue(RootViewModelProperty, null);

                IDatabaseRuleItemViewModel vm;
                // A null rule matches neither pattern and falls to the default case, which throws.
                // IDecisionRule is tested before SelectionRule.
                switch (this.DatabaseRule)
                {
                    case IDecisionRule _:
                        // A decision rule is shown through a copy, while a selection rule is
                        // passed to its view model as the same instance.
                        vm = new DecisionItemViewModel(
                            (IDecisionRule)this.DatabaseRule.CopySerializorObject(false, false, false));
                        break;
                    case SelectionRule sr:
                        vm = new CriterionAssocViewModel(
                            null,
                            sr);
                        break;
                    default:
                        throw new NotSupportedException("Only IDecisionRule and SelectionRules are supported by the DatabaseRuleWaterfallWindow");
                }

                // Expanded so every criterion and its count is visible without the user opening
                // nodes.
                vm.ExpandAll();

                this.SetCurrentValue(RootViewModelProperty, vm);
            }
            catch (Exception ex)
            {
                // Every failure here, including the NotSupportedException above, reaches callers
                // wrapped in this exception type.
                throw new ControlPelneRexException("Failed to update the database rule waterfall window's root view model with the current database view model", ex);
            }
        }

        /// <summary>
        /// Does nothing when no view model exists yet. UserException passes through unchanged so
        /// its message reaches the user, and other errors are wrapped.
        /// </summary>
        public void ResetWaterfallCounts()
        {
            try
            {
                if (this.RootViewModel != null)
                {
                    this.RootViewModel.ResetCriterionCounts();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new PelneRexException("Failed to reset the waterfall criterion counts at the root view model", ex);
            }
        }

        private void ApplyResults(ClientJobDetails jobDetails)
        {
            try
            {
                // Stored before the counts are applied, so export is enabled even if applying the
                // counts throws.
                this.LatestJobDetails = jobDetails;

                if (this.RootViewModel != null)
                {
                    // Failed jobs and results without CriterionCounts clear any counts shown,
                    // rather than leaving those of an earlier poll.
                    if (jobDetails.Results is SelectionRuleWaterfallResults brr &&
                        brr.CriterionCounts != null)
                    {
                        this.RootViewModel.ApplyCriterionCounts(brr.CriterionCounts);
                    }
                    else
                    {
                        this.RootViewModel.ClearCriterionCounts();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new PelneRexException("Failed to apply the latest waterfall results to the rule", ex);
            }
        }

        /// <summary>
        /// Does nothing unless the latest details hold waterfall results; details from a failed job
        /// have none.
        /// </summary>
        private void Control_ExportWaterfallResults()
        {
            try
            {
                if (this.LatestJobDetails != null &&
                    this.LatestJobDetails.Results is SelectionRuleWaterfallResults brr)
                {
                    // Show the Save As Excel dialog to the user.
                    string proposedFilename = string.Format(@"{0} Waterfall.xlsx", this.DatabaseRule.Name);
                    var saveToDlg = new System.Windows.Forms.SaveFileDialog();
                    // The first filter matches any extension starting with xl; FilterIndex is
                    // 1-based, so it is selected by default.
                    saveToDlg.Filter = ExcelFiles + "|*.xl*|" + AllFiles + "|*.*";
                    saveToDlg.FilterIndex = 1;
                    saveToDlg.Title = SaveSelectionRuleWaterfallReportAsWithEllipsis;
                    saveToDlg.FileName = proposedFilename;
                    saveToDlg.OverwritePrompt = true;
                    saveToDlg.DefaultExt = "xlsx";
                    saveToDlg.AddExtension = true;
                    var saveToResult = saveToDlg.ShowDialog();
                    if (saveToResult == System.Windows.Forms.DialogResult.OK)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        ClientJobHelper.ExportSelectionRuleWaterfallJob(
                            this.LatestJobDetails.Summary.JobID,
                            brr,
                            saveToDlg.FileName);
                        UIHelper.SetStatusBarText("Waterfall Report saved");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are wrapped in UserException and thrown on to CommandBinding_Executed,
                // which reports them.
                throw new UserException("Failed to export the waterfall results to Excel", ex);
            }
            finally
            {
                // Runs even when the dialog is cancelled or the export throws, so the wait cursor
                // is never left behind.
                Mouse.OverrideCursor = null;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                UIHelper.SaveWindowSize("DatabaseRuleWaterfallWindow", this);

                // This key string must match the one read in Window_Loaded exactly, or the stored
                // choice is never found.
                this.CurrentSession.SetLocalUserSetting(
                    "DatabaseRuleWaterfalWindow_StartReportOnLoad",
                    this.StartReportJobOnLoad);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (!this.HasLoaded)
                {
                    this.HasLoaded = true;

                    if (this.CurrentSession.DoesUserSettingHaveValue(
                        "DatabaseRuleWaterfalWindow_StartReportOnLoad"))
                    {
                        this.StartReportJobOnLoad = this.CurrentSession.GetUserSettingValue<bool>(
                            "DatabaseRuleWaterfalWindow_StartReportOnLoad");
                    }

                    // The job is skipped only when the user is in developer mode and the setting
                    // is false. Otherwise it starts at once.
                    if (this.StartReportJobOnLoad || !ClientSession.IsInDeveloperMode)
                    {
                        this.Control_StartWaterfallReportJob();
                    }
                    else
                    {
                        // Without a job, the tree is still built so the rule is shown, and the
                        // message tells the user why there are no counts.
                        this.autoOffTextBlock.Visibility = Visibility.Visible;
                        this.UpdateRootViewModel();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// A context menu is not part of the window's visual tree, so it gets no DataContext from
        /// it. Setting it here lets its items bind to this window's properties.
        /// </summary>
        private void configButton_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                var dst = sender as Button;
                if (dst != null)
                {
                    if (dst.ContextMenu != null)
                    {
                        (dst.ContextMenu).DataContext = this;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only LatestJobDetails uses this; the dependency properties notify bindings on their own.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
