/*
 * Shows per-criterion drop-off counts for a database rule by submitting a selection rule waterfall
 * job to the server and polling it until it ends. Starting a job (on load, through the refresh
 * command or through Refresh) builds a root view model tree for the rule, stores the returned job
 * ID and starts a DispatcherTimer. Each tick hands the ID to a BackgroundWorker, which reads the
 * job status and, once the job has completed or failed, its results. The completion handler runs
 * back on the UI thread: it applies the counts to the tree, clears the job ID when the job has
 * ended, and otherwise restarts the timer with a longer interval. The latest job details are kept
 * so the results can be exported to an Excel file.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Security;
using PelneRex.Shared.Validation;
using System.Reflection.Emit;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.Client;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Client.Globalization;
using PelneRex.Client.Exceptions;
using static PelneRex.Client.Globalization.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for DatabaseRuleWaterfallControl.xaml
    /// </summary>
    public partial class DatabaseRuleWaterfallControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The rule whose waterfall is run. With a null rule or a rule without a version control
        /// ID, starting a job only clears the previous tree and results.
        /// </summary>
        public static readonly DependencyProperty DatabaseRuleProperty =
            DependencyProperty.Register(
                name: "DatabaseRule",
                propertyType: typeof(IDatabaseRule),
                ownerType: typeof(DatabaseRuleWaterfallControl),
                typeMetadata: new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The tree that displays criterion counts. It is replaced through SetCurrentValue, so a
        /// binding that supplies this property stays attached.
        /// </summary>
        public static readonly DependencyProperty RootViewModelProperty =
            DependencyProperty.Register(
                name: "RootViewModel",
                propertyType: typeof(IDatabaseRuleItemViewModel),
                ownerType: typeof(DatabaseRuleWaterfallControl),
                typeMetadata: new PropertyMetadata(null));

        /// <summary>
        /// True from job submission until the job ends. The refresh command and Refresh stay
        /// disabled while it is true.
        /// </summary>
        public static readonly DependencyProperty IsRefreshingProperty =
            DependencyProperty.Register(
                name: "IsRefreshing",
                propertyType: typeof(bool),
                ownerType: typeof(DatabaseRuleWaterfallControl),
                typeMetadata: new PropertyMetadata(false));

        /// <summary>
        /// Defaults to true. On first load, a stored user setting overrides it before it is read.
        /// </summary>
        public static readonly DependencyProperty StartReportJobOnLoadProperty =
            DependencyProperty.Register(
                name: "StartReportJobOnLoad",
                propertyType: typeof(bool),
                ownerType: typeof(DatabaseRuleWaterfallControl),
                typeMetadata: new PropertyMetadata(true));

        public static readonly DependencyProperty IsActionButtonVisibleProperty =
            DependencyProperty.Register(
                name: "IsActionButtonVisible",
                propertyType: typeof(bool),
                ownerType: typeof(DatabaseRuleWaterfallControl),
                typeMetadata: new PropertyMetadata(false));

        /// <summary>
        /// Guards the Loaded handler so that its setup runs only on the first Loaded event, because
        /// WPF can raise Loaded again when the control re-enters the visual tree.
        /// </summary>
        private bool HasLoaded = false;
        /// <summary>
        /// Created disabled. It is stopped at every tick and restarted only by ResetRefreshTimer or
        /// by the worker's completion handler.
        /// </summary>
        private readonly DispatcherTimer RefreshTimer;
        private readonly BackgroundWorker _refreshWorker;
        /// <summary>
        /// Non-null exactly while a job is being polled. The completion handler restarts the timer
        /// only while it holds a value, so clearing it ends the polling.
        /// </summary>
        private int? WaterfallResultsJobID;
        /// <summary>
        /// The session and user are captured once at construction, and the worker thread reads the
        /// session from this field.
        /// </summary>
        private readonly ClientSession CurrentSession;
        private readonly User CurrentUser;

        public IDatabaseRule DatabaseRule
        {
            get
            {
                return (IDatabaseRule)this.GetValue(DatabaseRuleProperty);
            }
            set
            {
                this.SetValue(DatabaseRuleProperty, value);
            }
        }

        public IDatabaseRuleItemViewModel RootViewModel
        {
            get
            {
                return (IDatabaseRuleItemViewModel)this.GetValue(RootViewModelProperty);
            }
            set
            {
                this.SetValue(RootViewModelProperty, value);
            }
        }

        public bool IsRefreshing
        {
            get
            {
                return (bool)this.GetValue(IsRefreshingProperty);
            }
            set
            {
                this.SetValue(IsRefreshingProperty, value);
            }
        }

        public bool StartReportJobOnLoad
        {
            get
            {
                return (bool)this.GetValue(StartReportJobOnLoadProperty);
            }
            set
            {
                this.SetValue(StartReportJobOnLoadProperty, value);
            }
        }

        public bool IsActionButtonVisible
        {
            get
            {
                return (bool)this.GetValue(IsActionButtonVisibleProperty);
            }
            set
            {
                this.SetValue(IsActionButtonVisibleProperty, value);
            }
        }

        private Execution.ClientJobDetails _latestJobDetails;
        public Execution.ClientJobDetails LatestJobDetails
        {
            get
            {
                return _latestJobDetails;
            }
            set
            {
                // Reference comparison, so assigning the same instance raises no PropertyChanged.
                // Setting it to null or to new details does raise it, and that changes whether
                // export can run.
                if (_latestJobDetails == value)
                {
                    return;
                }
                _latestJobDetails = value;
                RaisePropertyChanged("LatestJobDetails");
            }
        }


        public DatabaseRuleWaterfallControl()
        {
            InitializeComponent();
            this.WaterfallResultsJobID = null;
            // The first poll comes half a second after a job starts. Later intervals are set in
            // the worker's completion handler.
            this.RefreshTimer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(0.5)
            };
            this.RefreshTimer.Tick += RefreshTimer_Tick;
            this._refreshWorker = new BackgroundWorker();
            this._refreshWorker.DoWork += RefreshWorker_DoWork;
            this._refreshWorker.RunWorkerCompleted += RefreshWorker_RunWorkerCompleted;
            // If no session exists, both fields stay null.
            this.CurrentUser = ClientSessionHelper.CurrentSession?.CurrentUser;
            this.CurrentSession = ClientSessionHelper.CurrentSession;
        }

        /// <summary>
        /// Always restarts the timer at the 0.5-second interval, whether or not it was running.
        /// Stopping it first makes a running timer count the new interval from now rather than
        /// keeping its old phase.
        /// </summary>
        private void ResetRefreshTimer()
        {
            if (!this.RefreshTimer.IsEnabled)
            {
                this.RefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                this.RefreshTimer.Start();
            }
            else
            {
                this.RefreshTimer.Stop();
                this.RefreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                this.RefreshTimer.Start();
            }
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the worker starts, so it cannot tick again while a
                // status request is in flight. The worker's completion handler is the only place
                // that restarts it.
                this.RefreshTimer.Stop();

                if (this.WaterfallResultsJobID != null)
                {
                    this.IsRefreshing = true;
                    // The ID is boxed into the worker argument, so DoWork does not read the field
                    // from the worker thread.
                    this._refreshWorker.RunWorkerAsync(this.WaterfallResultsJobID.Value);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// This runs on a worker thread and must not touch dependency properties. Every early
        /// return but that of a failed job without results leaves e.Result null, so the completion
        /// handler applies nothing and only re-arms the timer.
        /// </summary>
        private void RefreshWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is int id))
            {
                return;
            }

            // The summary is fetched on every poll. The full results are fetched only after the
            // checks below pass.
            var summary = ClientJobService.GetClientJobStatus(id);
            // A job of any other type leaves the result null. Because the ID is still held,
            // polling continues.
            if (summary.JobType != "Selection rule waterfall")
            {
                return;
            }

            // A job that is still queued or running produces no result, so the completion handler
            // just restarts the timer with a longer interval.
            if (summary.Status != ClientJobs.ClientJobStatus.Completed
                && summary.Status != ClientJobs.ClientJobStatus.Failed)
            {
                return;
            }

            var jobElement = ClientJobService.GetClientJobResults(id, 1, false);
            if (jobElement == null)
            {
                // A failed job may have stored no results; its summary alone ends the polling.
                if (summary.Status == ClientJobs.ClientJobStatus.Failed)
                {
                    e.Result = new Execution.ClientJobDetails { Summary = summary };
                }
                return;
            }

            var results = (ClientJobs.IClientJobResults)Deserializor.Deserialize(jobElement);
            // The deserialised results are linked to the objects of the session captured at
            // construction before they leave the worker thread.
            results.UpdateFromSessionObjects(this.CurrentSession.SessionObjects);
            
            // Results of any other type leave e.Result null, even for a completed job.
            if (results is Process.ClientJobs.SelectionRuleWaterfallResults catResults)
            {
                e.Result = new Execution.ClientJobDetails
                {
                    Summary = summary,
                    Results = catResults
                };
            }
        }

        private void RefreshWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Rethrowing an exception from the worker sends it to the shared UI handler below.
                // The finally block still restarts polling, because the job ID is still held.
                if (e.Error != null)
                {
                    throw e.Error;
                }

                // A null result means the job has not ended, or returned no usable results. In
                // that case nothing is applied and only the timer is restarted.
                if (e.Result is Execution.ClientJobDetails latestResults)
                {
                    this.ApplyResults(latestResults);
                    // Details that reach this point come from a completed job with waterfall
                    // results or from a failed job, so the job ID is cleared in either case and
                    // polling stops.
                    if (latestResults.Summary.Status == ClientJobs.ClientJobStatus.Completed
                        || latestResults.Summary.Status == ClientJobs.ClientJobStatus.Failed)
                    {
                        // Job has ended.
                        if (latestResults.Results is Process.ClientJobs.SelectionRuleWaterfallResults
                            || latestResults.Summary.Status == ClientJobs.ClientJobStatus.Failed)
                        {
                            if (latestResults.Summary.Status == ClientJobs.ClientJobStatus.Failed
                                || latestResults.Summary.Status == ClientJobs.ClientJobStatus.Completed)
                            {
                                this.WaterfallResultsJobID = null;
                                this.IsRefreshing = false;
                            }
                        }
                    }
                    else if (latestResults.Summary.Status == ClientJobs.ClientJobStatus.NotFound)
                    {
                        this.IsRefreshing = false;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Makes WPF re-query CanExecute, so the refresh and export buttons update after
                // IsRefreshing or LatestJobDetails changes.
                CommandManager.InvalidateRequerySuggested();

                // The timer only runs again while a job ID is held. Clearing the ID when the job
                // ends stops the polling.
                if (this.WaterfallResultsJobID != null)
                {
                    // The interval grows in steps. The first poll comes after 0.5 s, the next
                    // after 2 s, and every later one after 5 s. For example, a job that ends on
                    // the fourth poll is checked at 0.5, 2.5, 7.5 and 12.5 seconds after it is
                    // submitted.
                    if (this.RefreshTimer.Interval == TimeSpan.FromSeconds(0.5))
                    {
                        this.RefreshTimer.Interval = TimeSpan.FromSeconds(2);
                    }
                    else
                    {
                        this.RefreshTimer.Interval = TimeSpan.FromSeconds(5);
                    }
                    this.RefreshTimer.Start();
                }
            }
        }

        /// <summary>
        /// CanExecute is only ever set to true here. A command whose condition fails keeps the
        /// default of false, so Close needs a Window parameter, refresh needs no job in progress,
        /// and export needs stored job details.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Close &&
                    e.Parameter is Window)
                {
                    e.CanExecute = true;
                }
                if (e.Command == ResonanceCommands.RefreshResults &&
                    !this.IsRefreshing)
                {
                    e.CanExecute = true;
                }
                if (e.Command == ResonanceCommands.ExportResultsToExcel &&
                    this.LatestJobDetails != null)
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
        /// Exceptions from starting a job or exporting, including permission and UserException
        /// failures, end in the shared UI handler.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Close
                    && e.Parameter is Window window)
                {
                    window.Close();
                }
                else if (e.Command == ResonanceCommands.RefreshResults)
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
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Public entry point. While a job is already being polled, the call does nothing.
        /// </summary>
        public void Refresh()
        {
            try
            {
                if (!this.IsRefreshing)
                {
                    this.Control_StartWaterfallReportJob();
                }
            }
            catch (Exception ex)
            {
                // The user permission check in Control_StartWaterfallReportJob runs outside that
                // method's try block, so its failure reaches this catch and is wrapped. Most other
                // failures are handled inside that method.
                throw new UserException("Failed to refresh the waterfall count", ex);
            }
        }

        /// <summary>
        /// Starts a new waterfall job and resets polling. It must run on the UI thread, because it
        /// sets dependency properties and starts the timer.
        /// </summary>
        private void Control_StartWaterfallReportJob()
        {
            this.autoOffTextBlock.Visibility = Visibility.Collapsed;

            // The previous tree and results are cleared before any check, so a denied or invalid
            // request still leaves the control empty and export disabled.
            this.SetCurrentValue(RootViewModelProperty, null);
            this.LatestJobDetails = null;

            // This check sits outside the try block, so a denial propagates to the caller instead
            // of going to the local UI handler.
            if (!this.CurrentUser.HasPermission("Selection Rule - Basic - Count"))
            {
                throw PermissionDeniedUserException.UserPermissions();
            }

            try
            {
                if (this.DatabaseRule != null && this.DatabaseRule is IDatabaseRule servicesRule)
                {
                    // A rule without a version control ID starts no job, and no message is shown.
                    if (servicesRule.VersionControlID != null)
                    {
                        // A second check, this time against the rule's own execution permissions
                        // for the waterfall report.
                        if (!this.DatabaseRule.CheckExecutionPermissions(SelectionRuleWaterfallReport))
                        {
                            throw PermissionDeniedUserException.UserPermissions();
                        }
                        if (this.DatabaseRule.IsValid)
                        {
                            // The job name and description combine localised text with the rule
                            // name in quotes.
                            var def = new Process.ClientJobs.SelectionRuleWaterfallDefinition
                            {
                                Name = $"{WaterfallForSelectionRule} '{this.DatabaseRule.Name}'",
                                Description = $"{ProvidesDropOffCountsForSelectionRule} '{this.DatabaseRule.Name}'",
                                Selection = this.DatabaseRule
                            };

                            // Start job.
                            var view = (SelectionRuleWaterfallJobViewModel)this.CurrentSession.ClientJobService.SubmitJob(
                                servicesRule.VersionControlID.Value,
                                def,
                                showJobs: false,
                                schedulePostActivity: false,
                                attachment: null);
                            
                            // The audit item is recorded only after SubmitJob has returned without
                            // throwing.
                            this.CurrentSession.AddAuditItem(new AuditItemObjectExecution(this.DatabaseRule, "Waterfall"));

                            // The tree is rebuilt before its counts are reset, so
                            // ResetWaterfallCounts acts on the new root that the polled results
                            // will later fill.
                            this.UpdateRootViewModel();
                            this.IsRefreshing = true;
                            this.ResetWaterfallCounts();

                            // The ID is stored before the timer starts, so the first tick finds it
                            // and starts the worker.
                            this.WaterfallResultsJobID = view.JobSummary.JobID;
                            this.ResetRefreshTimer();
                        }
                        else
                        {
                            // The validation issues are listed one per line after the message.
                            throw new UserException(
                                $"The selection rule is not valid and a waterfall report cannot be created:\n\n{UIHelper.GetAsLines(this.DatabaseRule.ValidationIssues)}");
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
        /// Rebuilds RootViewModel from the current DatabaseRule. The property is cleared first, so
        /// it stays null if building the tree fails.
        /// </summary>
        private void UpdateRootViewModel()
        {
            try
            {
                this.SetCurrentValue(RootViewModelProperty, null);

                // Determine the type to fill in as the root (our selection criterion are optional, so this
                // shouldn't be a CriterionViewModel.
                IDatabaseRuleItemViewModel root;
                // The decision rule check comes first, so a rule that matches both types gets a
                // DecisionItemViewModel. The tree works on a serialised copy of the decision rule,
                // while a selection rule is wrapped directly.
                if (this.DatabaseRule is IDecisionRule decisionRule)
                {
                    root = new DecisionItemViewModel((IDecisionRule)decisionRule.CopySerializorObject());
                }
                else if (this.DatabaseRule is SelectionRule selectionRule)
                {
                    root = new CriterionAssocViewModel(null, selectionRule);
                }
                else
                {
                    // Any other rule type fails here. UpdateRootViewModel wraps the failure in a
                    // ControlPelneRexException.
                    throw new NotSupportedException($"Only IDecisionRule and SelectionRules are supported by the {nameof(DatabaseRuleWaterfallControl)}");
                }
                // The tree is expanded before it is assigned, so it first appears fully open.
                root.ExpandAll();
                this.SetCurrentValue(RootViewModelProperty, root);
            }
            catch (Exception ex)
            {
                throw new ControlPelneRexException("Failed to update the database rule waterfall window's root view model with the current database view model", ex);
            }
        }

        /// <summary>
        /// Reset the waterfall criterion counts to their blank state.
        /// </summary>
        public void ResetWaterfallCounts()
        {
            // When no tree exists, this does nothing. A UserException passes through unchanged,
            // and any other exception is wrapped.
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

        /// <summary>
        /// Applies the results of an execution to this object, updating the criterion counts.
        /// </summary>
        /// <param name="jobDetails">The results retrieved from the server.</param>
        private void ApplyResults(Execution.ClientJobDetails jobDetails)
        {
            try
            {
                // The details are stored even for a failed job without results, which enables the
                // export command. The export itself then finds no waterfall results and does
                // nothing.
                this.LatestJobDetails = jobDetails;

                if (this.RootViewModel != null)
                {
                    // Counts are applied only when the results include criterion counts. A failed
                    // job, or results without counts, clears the counts in the tree instead.
                    if (jobDetails.Results is Process.ClientJobs.SelectionRuleWaterfallResults catExec
                        && catExec.CriterionCounts != null)
                    {
                        this.RootViewModel.ApplyCriterionCounts(catExec.CriterionCounts);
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
        /// Does nothing unless the latest details hold waterfall results. Failures are rethrown as
        /// a UserException, which the command handler passes to the UI handler.
        /// </summary>
        private void Control_ExportWaterfallResults()
        {
            try
            {
                if (this.LatestJobDetails != null
                    && this.LatestJobDetails.Results is Process.ClientJobs.SelectionRuleWaterfallResults catResults)
                {
                    // The default file name is the rule name followed by " Waterfall.xlsx". For
                    // example, a rule named Active suggests "Active Waterfall.xlsx".
                    var defFileName = $"{this.DatabaseRule.Name} Waterfall.xlsx";
                    // FilterIndex is one-based in Windows Forms, so the Excel filter is selected
                    // first. AddExtension with DefaultExt appends .xlsx when the user types a name
                    // without an extension.
                    var saveDialog = new System.Windows.Forms.SaveFileDialog
                    {
                        Filter = $"{ExcelFiles}|*.xl*|{AllFiles}|*.*",
                        FilterIndex = 1,
                        Title = SaveSelectionRuleWaterfallReportAsWithEllipsis,
                        FileName = defFileName,
                        OverwritePrompt = true,
                        DefaultExt = "xlsx",
                        AddExtension = true
                    };
                    if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The wait cursor is set only after the user confirms the dialog.
                        Mouse.OverrideCursor = Cursors.Wait;
                        ClientJobHelper.ExportSelectionRuleWaterfallJob(this.LatestJobDetails.Summary.JobID, catResults, saveDialog.FileName);
                        UIHelper.SetStatusBarText("Waterfall Report saved");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new UserException("Failed to export the waterfall results to Excel", ex);
            }
            finally
            {
                // Clears the cursor override on every path, including cancel and failure.
                Mouse.OverrideCursor = null;
            }
        }

        private void DatabaseRuleWaterfallControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.HasLoaded)
                {
                    this.HasLoaded = true;

                    // The stored user setting, when present, replaces the StartReportJobOnLoad
                    // value before it is read below.
                    if (this.CurrentSession.DoesUserSettingHaveValue("DatabaseRuleWaterfallControl_StartReportOnLoad"))
                    {
                        this.StartReportJobOnLoad = this.CurrentSession.GetUserSettingValue<bool>("DatabaseRuleWaterfallControl_StartReportOnLoad");
                    }

                    if (this.StartReportJobOnLoad)
                    {
                        this.Control_StartWaterfallReportJob();
                    }
                    else
                    {
                        // With automatic start turned off, the notice is shown and the tree is
                        // built without counts. The next job start hides the notice again.
                        this.autoOffTextBlock.Visibility = Visibility.Visible;
                        this.UpdateRootViewModel();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void configButton_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            try
            {
                if (sender is Button button &&
                    button.ContextMenu is ContextMenu menu)
                {
                    // A context menu is not part of the control's visual tree, so it does not
                    // inherit its DataContext. Setting the DataContext to the control lets the
                    // menu's bindings reach its properties.
                    menu.DataContext = this;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Raises change notification for LatestJobDetails, which is a plain property rather than a
        /// dependency property.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
