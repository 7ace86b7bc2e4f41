/*
 * Code-behind for a WPF view that lists the workflow instances run for an interaction and shows
 * the results of each activity in the selected instance. One BackgroundWorker fetches the instance
 * list for an interaction ID off the UI thread. Its completion handler wraps each instance in a
 * view model, sorts newest first and restores a selection. A second worker loads the results,
 * assets, logs, SQL trace and broadcast results of an activity. It uses per-part load-state flags
 * so that each part is fetched at most once. Most properties raise PropertyChanged for XAML
 * bindings, and Initialise must supply the session before UseUserColumns is set, because that
 * setter stores a setting through it.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Charting;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.CustomerEngagement;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for WorkflowResultsView.xaml
    /// </summary>
    public partial class WorkflowResultsView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned only in Initialise; UseUserColumns reads it to persist a per-audience setting,
        /// so it is null until Initialise has run.
        /// </summary>
        private PelneRex.Resonance.ClientFramework.ClientSession _currentSession;
        private readonly BackgroundWorker _refreshInstancesWorker;
        private readonly BackgroundWorker _refreshResultsWorker;
        /// <summary>
        /// FIFO of activity view models created once in the constructor and never replaced, so it
        /// can be shared for the control's lifetime.
        /// </summary>
        private readonly Queue<ActivityInstanceViewModel> _refreshQueue;
        private bool _ignoreColumnChooserChanges = false;
        private PelneRex.Resonance.Process.Interactions.Channels.Channels _channels;
        private bool _showResults;
        private WorkflowResultsMode _currentMode;
        private IWorkflowContainer _currentWorkflowContainer;
        private IAudience _currentAudience;
        /// <summary>
        /// The three pre-select fields are read once by RefreshInstancesWorker_RunWorkerCompleted
        /// and cleared there whether or not a match was found; the instance ID takes priority over
        /// the association.
        /// </summary>
        private IInteractionActivity _preSelectActivity;
        private WorkflowAssociation _preSelectAssocation;
        private int? _preSelectInstanceID;
        private ActivityInstanceViewModel _selectedActivity;
        private bool _isNavTreeShown;
        private ObservableCollection<WorkflowInstanceViewModel> _currentInstances;
        private bool _isResultSetTruncated = false;
        private bool _useUserColumns = false;
        private WorkflowInstanceViewModel _selectedInstance;
        private GridViewSettings _cellSummaryGridSettings = null;
        private bool _isCellSummaryShowingAllOutputs = false;

        //For sorting purposes
        private string _lastHeaderNameClicked = null;
        private ListSortDirection _lastDirection = ListSortDirection.Ascending;

        //Manual bulk edit List
        private List<BlockOutputViewModel> BulkEditViewModels = null;
        private List<BulkEditMetadataViewModel> _bulkEditMetadataViewModels;

        /// <summary>
        /// Workers and the queue are built once here, so their event handlers are attached exactly
        /// once however many refreshes run later.
        /// </summary>
        public WorkflowResultsView()
        {
            InitializeComponent();
            ShowResults = false;
            // Set after InitializeComponent so the named grid elements exist; because the backing
            // field starts false, assigning true runs the setter's "show" branch and applies the
            // initial column widths.
            IsNavTreeShown = true;
            // A fresh collection per control keeps instances from sharing one list through the
            // dependency property's default value.
            this.InteractionReports = new ObservableCollection<FileStorageItem>();

            this._refreshInstancesWorker = new BackgroundWorker();
            this._refreshInstancesWorker.RunWorkerCompleted += RefreshInstancesWorker_RunWorkerCompleted;
            this._refreshInstancesWorker.DoWork += RefreshInstancesWorker_DoWork;
            this._refreshResultsWorker = new BackgroundWorker();
            this._refreshResultsWorker.RunWorkerCompleted += RefreshResultsWorker_RunWorkerCompleted;
            this._refreshResultsWorker.DoWork += RefreshResultsWorker_DoWork;
            this.activitiesListBox.ItemContainerGenerator.StatusChanged += this.activitiesListBox_StatusChanged;
            this._refreshQueue = new Queue<ActivityInstanceViewModel>();
        }

        /// <summary>
        /// Stores the session and gives the session's Channels collection to the two converters in
        /// the control's resources, which need it before their bindings convert anything.
        /// </summary>
        public void Initialise(ClientSession currentSession)
        {
            this._currentSession = currentSession;

            var channels = (Channels)currentSession.GetObjectCollection(typeof(Channels), false);
            (this.Resources["broadcastResultsConverter"] as BroadcastResultsConverter).Channels = channels;
            (this.Resources["chartViewConverter"] as ResultSetChartViewConverter).Channels = channels;
        }
        /// <summary>
        /// The reference-equality check skips redundant PropertyChanged notifications when the same
        /// collection is assigned again.
        /// </summary>
        public Channels Channels
        {
            get
            {
                return this._channels;
            }
            set
            {
                if (this._channels == value)
                {
                    return;
                }
                this._channels = value;
                this.RaisePropertyChanged("Channels");
            }
        }

        public bool ShowResults
        {
            get
            {
                return this._showResults;
            }
            // The setter is private, so only this class can switch the results area on or off.
            private set
            {
                if (this._showResults == value)
                {
                    return;
                }
                this._showResults = value;
                this.RaisePropertyChanged("ShowResults");
            }
        }

        public WorkflowResultsMode CurrentMode
        {
            get
            {
                return this._currentMode;
            }
            private set
            {
                if (this._currentMode == value)
                {
                    return;
                }
                this._currentMode = value;
                this.RaisePropertyChanged("CurrentMode");
            }
        }

        public IWorkflowContainer CurrentWorkflowContainer
        {
            get
            {
                return this._currentWorkflowContainer;
            }
            set
            {
                if (this._currentWorkflowContainer == value)
                {
                    return;
                }
                this._currentWorkflowContainer = value;
                this.RaisePropertyChanged("CurrentWorkflowContainer");
                // IsContainerEngagementGroup is computed from the container and has no setter, so
                // it is re-announced here whenever the container changes.
                this.RaisePropertyChanged("IsContainerEngagementGroup");
            }
        }

        /// <summary>
        /// True only for an EngagementGroup; a null container yields false because "is" fails on
        /// null.
        /// </summary>
        public bool IsContainerEngagementGroup
        {
            get
            {
                return this.CurrentWorkflowContainer is EngagementGroup;
            }
        }

        public IAudience CurrentAudience
        {
            get
            {
                return this._currentAudience;
            }
            set
            {
                if (this._currentAudience == value)
                {
                    return;
                }
                this._currentAudience = value;
                this.RaisePropertyChanged("CurrentAudience");
            }
        }

        public ActivityInstanceViewModel SelectedActivity
        {
            get
            {
                return this._selectedActivity;
            }
            set
            {
                if (this._selectedActivity == value)
                {
                    return;
                }
                this._selectedActivity = value;
                this.RaisePropertyChanged("SelectedActivity");
            }
        }

        private int ReportInstanceID { get; set; }

        public bool IsNavTreeShown
        {
            get
            {
                return this._isNavTreeShown;
            }
            // Changes layout directly rather than through bindings. When shown, the column starts
            // at 250 and is bounded to 50–450. When hidden, both Width and MinWidth drop to 0, so
            // the collapsed column takes no space.
            set
            {
                if (this._isNavTreeShown != value)
                {
                    this._isNavTreeShown = value;
                    if (value == true)
                    {
                        this.navigationGrid.Visibility = Visibility.Visible;
                        this.navTreeSplitter.Visibility = Visibility.Visible;
                        // Auto width lets the splitter column size itself to the visible splitter.
                        this.navTreeSplitterColumn.Width = GridLength.Auto;
                        this.navTreeColumn.MinWidth = 50;
                        this.navTreeColumn.Width = new GridLength(250);
                        this.navTreeColumn.MaxWidth = 450;
                    }
                    else
                    {
                        this.navigationGrid.Visibility = Visibility.Collapsed;
                        this.navTreeSplitter.Visibility = Visibility.Collapsed;
                        this.navTreeSplitterColumn.Width = new GridLength(0);
                        this.navTreeColumn.MinWidth = 0;
                        this.navTreeColumn.Width = new GridLength(0);
                    }
                    this.RaisePropertyChanged("IsNavTreeShown");
                }
            }
        }

        /// <summary>
        /// Backed by a dependency property, so changes go through GetValue/SetValue and bindings
        /// are notified by WPF rather than by RaisePropertyChanged.
        /// </summary>
        public ObservableCollection<FileStorageItem> InteractionReports
        {
            get { return (ObservableCollection<FileStorageItem>)GetValue(InteractionReportsProperty); }
            set { SetValue(InteractionReportsProperty, value); }
        }

        /// <summary>
        /// Also a dependency-property wrapper; it adds no logic beyond the cast.
        /// </summary>
        public bool IsFakePopupVisible
        {
            get { return (bool)this.GetValue(IsFakePopupVisibleProperty); }
            set { this.SetValue(IsFakePopupVisibleProperty, value); }
        }

        public ObservableCollection<WorkflowInstanceViewModel> CurrentInstances
        {
            get
            {
                return this._currentInstances;
            }
            set
            {
                if (this._currentInstances == value)
                {
                    return;
                }
                this._currentInstances = value;
                this.RaisePropertyChanged("CurrentInstances");
            }
        }

        /// <summary>
        /// Set from the service result so the UI can tell the user that not every instance was
        /// returned.
        /// </summary>
        public bool IsResultSetTruncated
        {
            get
            {
                return this._isResultSetTruncated;
            }
            set
            {
                if (this._isResultSetTruncated == value)
                {
                    return;
                }
                this._isResultSetTruncated = value;
                this.RaisePropertyChanged("IsResultSetTruncated");
            }
        }

        /// <summary>
        /// Persists the choice under the audience name plus "_UseUserDefinedColumns", e.g. audience
        /// "Retail" gives "Retail_UseUserDefinedColumns". It then reloads the grid settings and the
        /// cell summary list. _currentSession and _currentAudience must both be non-null here.
        /// </summary>
        public bool UseUserColumns
        {
            get 
            {
                return this._useUserColumns;
            }
            set
            {
                if (this._useUserColumns == value)
                {
                    return;
                }
                // The field is updated before IsChecked is set. If the checkbox's change handling
                // assigns this property again, the equality check above returns at once instead of
                // recursing.
                this._useUserColumns = value;
                this.OverrideDefaultColumns.IsChecked = value;
                this._currentSession.SetLocalUserSetting(this._currentAudience.AudienceDefinition.Name + "_UseUserDefinedColumns", value);
                LoadCellGridSettings();
                UpdateCellSummaryListView();
                this.RaisePropertyChanged("UseUserColumns");
            }
        }

        /// <summary>
        /// Enables the instance buttons only for a positive association instance ID. The new
        /// instance's activities are loaded synchronously the first time it is selected. It then
        /// tries to keep the same activity selected, falling back to the first activity.
        /// </summary>
        public WorkflowInstanceViewModel SelectedInstance
        {
            get
            {
                return this._selectedInstance;
            }
            set
            {
                if (this._selectedInstance == value)
                {
                    return;
                }
                this._selectedInstance = value;

                if (this.SelectedInstance != null && this.SelectedInstance.WorkflowInfo != null && this.SelectedInstance.WorkflowInfo.workflowAssociationInstanceID > 0)
                {
                    this.viewWorkflowInstanceButton.IsEnabled = true;
                    this.generateInstanceWaterfallButton.IsEnabled = true;
                }
                else
                {
                    this.viewWorkflowInstanceButton.IsEnabled = false;
                    this.generateInstanceWaterfallButton.IsEnabled = false;
                }

                // Captured before the new instance's activities are selected, so it reflects the
                // activity the user was viewing under the previous instance.
                var selectedActivityID = (Guid?)null;
                if (this.SelectedActivity != null && this.SelectedActivity.Activity != null)
                    selectedActivityID = this.SelectedActivity.Activity.ID;

                // AreActvitiesLoaded makes the service call happen only once per instance view
                // model; reselecting an instance reuses its loaded activities.
                if (this.CurrentWorkflowContainer != null && this.SelectedInstance != null && !this.SelectedInstance.AreActvitiesLoaded && this.SelectedInstance.WorkflowInfo != null)
                {
                    try
                    {
                        Mouse.OverrideCursor = Cursors.Wait;

                        var info = WorkflowService.GetWorkflowAssociationInstanceSummary(this.SelectedInstance.WorkflowInfo.workflowAssociationInstanceID);
                        this.SelectedInstance.LoadActivities(this.CurrentWorkflowContainer, info);
                    }
                    catch (Exception ex)
                    {
                        // A failed load is reported and the setter carries on, so the selection
                        // and the PropertyChanged notification still happen.
                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                    }
                    finally
                    {
                        // Restored in finally so a thrown exception never leaves the wait cursor
                        // stuck.
                        Mouse.OverrideCursor = null;
                    }
                }

                // The null-conditional covers both a cleared selection and an instance whose
                // activities did not load.
                if (this.SelectedInstance?.Activities != null)
                {
                    if (selectedActivityID != null)
                    {
                        // Matches by activity ID rather than by view model, since each instance
                        // has its own view models. Viewing activity X in one run and picking
                        // another run reselects X there, if that run contains it.
                        var activityToSelect = this.SelectedInstance.Activities.Where(activity =>
                            activity != null &&
                            activity.Activity != null &&
                            activity.Activity.ID == selectedActivityID.Value).FirstOrDefault();
                        if (activityToSelect != null)
                        {
                            CollectionViewHelper.SelectItem(this.SelectedInstance.Activities, activityToSelect);
                        }
                        else
                        {
                            CollectionViewHelper.SelectFirstItem(this.SelectedInstance.Activities);
                        }
                    }
                    else
                    {
                        CollectionViewHelper.SelectFirstItem(this.SelectedInstance.Activities);
                    }
                }
                this.RaisePropertyChanged("SelectedInstance");
            }
        }

        public GridViewSettings CellSummaryGridSettings
        {
            get
            {
                return this._cellSummaryGridSettings;
            }
            set
            {
                if (this._cellSummaryGridSettings == value)
                {
                    return;
                }
                this._cellSummaryGridSettings = value;

                // Sorting by "Order" ascending happens on each assignment, so columns always
                // appear in their configured order; null settings or a null column list skip
                // sorting.
                if (this._cellSummaryGridSettings?.Columns != null)
                    CollectionViewHelper.ApplySorting(this._cellSummaryGridSettings.Columns, "Order", ListSortDirection.Ascending);

                this.RaisePropertyChanged("CellSummaryGridSettings");
            }
        }

        public bool IsCellSummaryShowingAllOutputs
        {
            get
            {
                return this._isCellSummaryShowingAllOutputs;
            }
            set
            {
                if (this._isCellSummaryShowingAllOutputs == value)
                {
                    return;
                }
                this._isCellSummaryShowingAllOutputs = value;
                this.RaisePropertyChanged("IsCellSummaryShowingAllOutputs");
            }
        }

        /// <summary>
        /// Runs on the worker thread. Only a Guid argument produces a result; anything else leaves
        /// Result null, and the completion handler then only hides the overlay.
        /// </summary>
        private void RefreshInstancesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is Guid)
            {
                e.Result = WorkflowService.GetWorkflowInstancesForInteraction((Guid)e.Argument);
            }
        }

        /// <summary>
        /// Runs after the worker finishes. The overlay is cleared first so it disappears even on
        /// failure. e.Error is rethrown so that worker errors and local errors reach the same UI
        /// handler.
        /// </summary>
        private void RefreshInstancesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.waitOverlay.IsWaiting = false;
                if (e.Error != null)
                {
                    throw e.Error;
                }
                if (e.Result is InteractionWorkflowInstances)
                {
                    var instances = (e.Result as InteractionWorkflowInstances).WorkflowInstances;

                    this.IsResultSetTruncated = (e.Result as InteractionWorkflowInstances).IsResultSetTruncated;

                    var vModelInstances = new List<WorkflowInstanceViewModel>();
                    // With no current container no view models are created, so the list ends up
                    // empty rather than failing.
                    foreach (var info in instances)
                    {
                        if (this.CurrentWorkflowContainer != null)
                        {
                            vModelInstances.Add(new WorkflowInstanceViewModel(this.CurrentWorkflowContainer, info));
                        }
                    }

                    // Instances whose view model has no association are dropped; the rest are
                    // ordered newest first by their Initialised value.
                    var sortedVModelInstances = vModelInstances
                        .Where(viewModel => viewModel.Association != null)
                        .OrderByDescending(viewModel => viewModel.WorkflowInfo.Initialised);

                    // Read before CurrentInstances is replaced, so the user's previous choice can
                    // be found again in the new list.
                    int? currentSelectedWfaid = null;
                    if (this.SelectedInstance != null && this.SelectedInstance.WorkflowInfo != null)
                    {
                        currentSelectedWfaid = this.SelectedInstance.WorkflowInfo.workflowAssociationInstanceID;
                    }

                    this.CurrentInstances = new ObservableCollection<WorkflowInstanceViewModel>(sortedVModelInstances);
                    
                    // Selection precedence: explicit instance ID, then association, then the
                    // previous selection, then the first item. If the previous instance is not in
                    // the new list, nothing is selected.
                    if (this._preSelectInstanceID != null)
                    {
                        var preSelectInstance = this.CurrentInstances.Where(instance => instance.WorkflowInfo.workflowAssociationInstanceID == this._preSelectInstanceID).FirstOrDefault();
                        if (preSelectInstance != null)
                        {
                            CollectionViewHelper.SelectItem(this.CurrentInstances, preSelectInstance);
                        }
                        // Cleared even when no match was found, so a stale pre-select cannot
                        // affect a later refresh.
                        this._preSelectInstanceID = null;
                    }
                    else if (this._preSelectAssocation != null)
                    {
                        // When several instances share the association, FirstOrDefault picks the
                        // newest because of the descending sort above.
                        var preSelectInstance = this.CurrentInstances.Where(instance => instance.Association.ID == this._preSelectAssocation.ID).FirstOrDefault();
                        if (preSelectInstance != null)
                        {
                            CollectionViewHelper.SelectItem(this.CurrentInstances, preSelectInstance);
                        }
                        this._preSelectAssocation = null;
                    }
                    else if(this.CurrentInstances.Any())
                    {
                        if (currentSelectedWfaid != null)
                        {
                            var selectInstance = this.CurrentInstances.Where(instance => instance.WorkflowInfo.workflowAssociationInstanceID == currentSelectedWfaid.Value).FirstOrDefault();
                            if (selectInstance != null)
                            {
                                CollectionViewHelper.SelectItem(this.CurrentInstances, selectInstance);
                            }
                        }
                        else
                        {
                            CollectionViewHelper.SelectFirstItem(this.CurrentInstances);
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
        /// Each part is fetched only while its state is NotLoaded and is marked Loading first, so
        /// repeated calls for the same activity skip parts already in progress or done. An
        /// already-loaded activity passes straight through with no service calls.
        /// </summary>
        private void RefreshResultsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var argument = e.Argument as ActivityInstanceViewModel;
            if (argument != null)
            {
                if (argument.InstanceResultsState == ResultLoadState.NotLoaded)
                {
                    argument.InstanceResultsState = ResultLoadState.Loading;
                    argument.InstanceResults = WorkflowService.GetActivityResults(argument.WorkflowInstanceID, argument.Activity.ID);
                }
                if (argument.InstanceAssetsState == ResultLoadState.NotLoaded)
                {
                    argument.InstanceAssetsState = ResultLoadState.Loading;
                    argument.InstanceAssets = WorkflowService.GetActivityAssets(argument.WorkflowInstanceID, argument.Activity.ID);
                }
                if (argument.InstanceLogState == ResultLoadState.NotLoaded)
                {
                    argument.InstanceLogState = ResultLoadState.Loading;
                    // Broadcast and subscription group activities read their log through the
                    // broadcast log call; all other activities use the general activity log.
                    if (argument.Activity is BroadcastActivity || argument.Activity is SubscriptionGroupActivity)
                    {
                        argument.InstanceLog = WorkflowService.GetBroadcastActivityLog(argument.WorkflowInstanceID, argument.Activity.ID);
                    }
                    else
                    {
                        argument.InstanceLog = WorkflowService.GetActivityLog(argument.WorkflowInstanceID, argument.Activity.ID);
                    }
                    argument.InstanceLogState = ResultLoadState.Loaded;
                }
                if (argument.InstanceSQLTraceLogState == ResultLoadState.NotLoaded)
                {
                    argument.InstanceSQLTraceLogState = ResultLoadState.Loading;
                    argument.InstanceSQLTraceLog = WorkflowService.GetActivitySQLTrace(argument.WorkflowInstanceID, argument.Activity.ID);
                    argument.InstanceSQLTraceLogState = ResultLoadState.Loaded;
                }
                if (argument.BroadcastResultsState == ResultLoadState.NotLoaded)
                {
                    argument.BroadcastResultsState = ResultLoadState.Loading;
                    argument.BroadcastResults = WorkflowService.GetBroadcastActivityResults(argument.WorkflowInstanceID, argument.Activity.ID);
                }
                // These three states are set to Loaded after all fetches, not inside their blocks,
                // so results, broadcast results and assets all show as loading until the log and
                // SQL trace calls have also finished.
                argument.InstanceResultsState = ResultLoadState.Loaded;
                argument.BroadcastResultsState = ResultLoadState.Loaded;
                argument.InstanceAssetsState = ResultLoadState.Loaded;

                // The same view model is handed back as Result so the completion handler knows
                // which activity was refreshed.
                e.Result = argument;
            }
        }
    }
}
