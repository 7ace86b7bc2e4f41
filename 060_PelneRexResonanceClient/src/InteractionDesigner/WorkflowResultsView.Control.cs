/*
 * Drives the workflow results window. ViewResults takes the viewer parameters and either starts
 * the background refresh of a container's runs or goes straight to an audience's cell summary.
 * Selecting an activity goes through UpdateResultsPanel, which sends missing results to a single
 * BackgroundWorker (or queues them) and picks a panel by activity kind; when the worker finishes,
 * the panel is redrawn only if that activity is still selected, and the next queued activity is
 * started. The cell summary grid is built from the audience's metadata items, filtered through
 * CellSummaryGridSettings. The Control_ methods behind the buttons check the selected run's
 * association instance ID and pass it to services, commands or client jobs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Explorers;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using Globalization = PelneRex.Client.Globalization;
using ProcessInstance = PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// The results view's loading and its Control_ actions: which runs and activities it lists, how an
    /// activity's results, log and SQL trace are fetched (on the results worker, one activity at a time,
    /// the rest queued), the audience's cell summary grid and its column settings, and the jobs and
    /// commands its buttons start.
    /// </summary>
    public partial class WorkflowResultsView
    {
        /// <summary>
        /// Shows the results the window was asked for: the runs of a workflow container (the run, association
        /// and activity named in the parameters selected once listed), or one audience's cell summary.
        /// </summary>
        public void ViewResults(WorkflowResultsViewerParams viewerParams)
        {
            try
            {
                this.CurrentMode = viewerParams.Mode;
                this.CurrentWorkflowContainer = viewerParams.WorkflowContainer;
                // An InstanceID of zero or less means there is no run to preselect, so null is
                // stored rather than the number.
                this._preSelectInstanceID = viewerParams.InstanceID > 0 ? viewerParams.InstanceID : null;
                this._preSelectAssocation = viewerParams.Association;
                this._preSelectActivity = viewerParams.Activity;

                // The results panel and the navigation tree both depend on a container being
                // given; an audience-only view has no runs to navigate.
                this.ShowResults = this.CurrentWorkflowContainer != null;
                this.IsNavTreeShown = this.CurrentWorkflowContainer != null;

                if (this.CurrentWorkflowContainer != null)
                {
                    // Clearing CurrentInstances drops any runs listed for a previous container
                    // before the refresh worker is started.
                    this.CurrentAudience = viewerParams.Audience;
                    this.CurrentInstances = null;
                    this.Control_RefreshInstances();
                }
                else
                {
                    // Without a container there is no run or activity to select, so the audience
                    // from the parameters goes directly to the summary grid.
                    this.UpdatePanelForAudience(viewerParams.Audience);
                }
            }
            catch (Exception ex)
            {
                // Every failure is wrapped here, including a UserException, unlike the Control_
                // methods further down that rethrow UserException unchanged.
                throw InteractionDesignerPelneRexException.FailedToViewResultsForInteraction(ex);
            }
        }

        /// <summary>
        /// Shows the selected activity's results in the panel its kind uses. Results not fetched yet are
        /// requested first; the panel is shown again once they arrive.
        /// </summary>
        private void UpdateResultsPanel()
        {
            try
            {
                var activityInstance = this.SelectedActivity;
                // With nothing selected, only the header is reset; the panel currently shown is
                // left as it is.
                if (activityInstance == null || activityInstance.Activity == null)
                {
                    this.UpdateHeaderTextBlock(null);
                    return;
                }

                // Only the results state decides whether loading starts here, so an activity whose
                // results are loaded but whose log is not is not refetched from this point. The
                // panel below is still drawn with whatever the activity holds now; the worker's
                // completed handler calls this method again once the fetch ends.
                if (this.ShowResults && activityInstance.InstanceResultsState == ResultLoadState.NotLoaded)
                {
                    this.StartLoadingResults(activityInstance);
                }

                var activity = activityInstance.Activity;
                // Dataflow activities show the audience grid of their template. A DecisionActivity
                // is excluded even if it is an IDataFlowActivity, so it reaches
                // UpdateResultsForDecisionActivity instead.
                if (activity is IDataFlowActivity dataflowActivity && !(activity is DecisionActivity))
                {
                    this.UpdatePanelForAudience(dataflowActivity.DataflowTemplate);
                    return;
                }

                // Clearing also unregisters the row events, so a previous audience grid leaves no
                // handlers attached while another panel is shown.
                this.ClearCellSummaryGrid();
                // Any activity kind not matched by these checks falls through to the fulfillment
                // panel.
                if (activity is BroadcastActivity || activity is SubscriptionGroupActivity)
                {
                    this.UpdateResultsForBroadcastActivity(activityInstance);
                }
                else if (activity is TranspromoActivity)
                {
                    this.UpdateResultsForTranspromo(activityInstance);
                }
                else if (activity is DecisionActivity)
                {
                    this.UpdateResultsForDecisionActivity(activityInstance);
                }
                else
                {
                    this.UpdateResultsForFulfillmentActivity(activityInstance);
                }
            }
            catch (UserException)
            {
                // User exceptions already carry a message for the user, so they pass through
                // unwrapped.
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToUpdateSelectedResultsPanel(ex);
            }
        }

        /// <summary>
        /// Fetches on the results worker what the activity still lacks (parts asked for by a tab count as
        /// lacking); while the worker is busy the activity waits in the queue.
        /// </summary>
        private void StartLoadingResults(ActivityInstanceViewModel activityInstance)
        {
            try
            {
                if (activityInstance == null || activityInstance.Activity == null)
                {
                    return;
                }

                // PendingLoadRequest is turned into NotLoaded here, so for the log and the SQL
                // trace both states count as missing. The other three states are taken as they
                // are.
                if (activityInstance.InstanceLogState == ResultLoadState.PendingLoadRequest)
                {
                    activityInstance.InstanceLogState = ResultLoadState.NotLoaded;
                }
                if (activityInstance.InstanceSQLTraceLogState == ResultLoadState.PendingLoadRequest)
                {
                    activityInstance.InstanceSQLTraceLogState = ResultLoadState.NotLoaded;
                }

                // One missing part is enough to send the whole activity. Example: results, assets,
                // trace and broadcast all Loaded with the log NotLoaded still starts a fetch; all
                // five Loaded returns without one.
                var states = new[]
                {
                    activityInstance.InstanceResultsState,
                    activityInstance.InstanceAssetsState,
                    activityInstance.InstanceLogState,
                    activityInstance.InstanceSQLTraceLogState,
                    activityInstance.BroadcastResultsState,
                };
                if (!states.Contains(ResultLoadState.NotLoaded))
                {
                    return;
                }

                // One worker serves every activity. Contains stops an activity from being queued
                // twice when it is selected again while it waits. The activity being run now is no
                // longer in the queue, so it can be queued once more behind itself.
                if (this._refreshResultsWorker.IsBusy)
                {
                    if (!this._refreshQueue.Contains(activityInstance))
                    {
                        this._refreshQueue.Enqueue(activityInstance);
                    }
                }
                else
                {
                    this._refreshResultsWorker.RunWorkerAsync(activityInstance);
                }
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToStartLoadingResultsForActivityInstanceProvided(ex);
            }
        }

        /// <summary>
        /// Runs when the results worker ends, with or without an error. A failure is reported
        /// through the UI exception handler instead of being thrown, and the finally block starts
        /// the next queued activity either way, so one failed fetch does not stall the queue. The
        /// panel is redrawn only when the finished activity is still the one selected.
        /// </summary>
        private void RefreshResultsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrowing sends the worker's error into the same handler as a failure while
                    // drawing the panel.
                    throw e.Error;
                }

                if (e.Result is ActivityInstanceViewModel loaded && loaded == this.SelectedActivity)
                {
                    this.UpdateResultsPanel();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // IsBusy is checked again because UpdateResultsPanel above may already have
                // started the worker for the selected activity. Queued activities are started in
                // the order they were queued.
                if (this._refreshQueue.Count > 0 && !this._refreshResultsWorker.IsBusy)
                {
                    this._refreshResultsWorker.RunWorkerAsync(this._refreshQueue.Dequeue());
                }
            }
        }

        /// <summary>
        /// Shows the audience's outputs (its cells) in the summary grid, with the columns the user keeps for
        /// its audience definition when UseUserColumns is on, else every metadata column.
        /// </summary>
        private void UpdatePanelForAudience(IAudience audience)
        {
            try
            {
                // The flag is set for the whole rebuild and cleared in finally, even when the
                // rebuild fails, so code that reads _ignoreColumnChooserChanges can tell the
                // updates to OverrideDefaultColumns and the grid settings made here from the
                // user's own changes.
                this._ignoreColumnChooserChanges = true;

                // The cell summary tab is the only results tab left visible; the activity-specific
                // tabs stay hidden until one of the UpdateResultsFor methods shows them.
                cellSummaryTabItem.Visibility = Visibility.Visible;
                offerResultsTabItem.Visibility = Visibility.Collapsed;
                decisionResultsTabItem.Visibility = Visibility.Collapsed;
                broadcastResultsTabItem.Visibility = Visibility.Collapsed;
                filesTabItem.Visibility = Visibility.Collapsed;
                topPanelBorder.Visibility = Visibility.Visible;
                // The dataflow instance button follows the selected activity, not the audience
                // passed in, so an audience view opened without a container shows it only if an
                // activity is selected.
                viewDataflowInstance.Visibility = this.SelectedActivity?.Activity is IDataFlowActivity ? Visibility.Visible : Visibility.Collapsed;
                viewAudienceInsightsButton.Visibility = audience != null ? Visibility.Visible : Visibility.Collapsed;
                refreshInstancesButton.Visibility = this.CurrentWorkflowContainer != null ? Visibility.Visible : Visibility.Collapsed;
                generateInstanceWaterfallButton.Visibility = this.CurrentWorkflowContainer != null ? Visibility.Visible : Visibility.Collapsed;
                globalRuleGrid.Visibility = Visibility.Collapsed;
                totalValuePanel.Visibility = Visibility.Collapsed;
                // The offer results list is emptied so rows from a previously selected activity do
                // not stay behind the hidden tab.
                resultsListView.View = null;
                resultsListView.ItemsSource = null;

                this.CurrentAudience = audience;
                if (audience != null)
                {
                    // Both choices are read from user settings. The column key is built from
                    // GetAudienceSettingName, so audiences that share a definition share their
                    // column choice, while the show-all-outputs choice is a single setting for
                    // every audience.
                    this._useUserColumns = this._currentSession.GetUserSettingValue<bool>(this.GetAudienceSettingName() + "_UseUserDefinedColumns");
                    this.OverrideDefaultColumns.IsChecked = this._useUserColumns;
                    // The field is set directly, so the change to UseUserColumns is announced here
                    // by name.
                    this.RaisePropertyChanged("UseUserColumns");
                    this.IsCellSummaryShowingAllOutputs = this._currentSession.GetUserSettingValue<bool>("WorkflowResultsView_CellSummaryGridShowAllOutputs");
                }

                // The settings have to be loaded first: UpdateCellSummaryListView takes its
                // columns from CellSummaryGridSettings and shows nothing while they are null.
                this.LoadCellGridSettings();
                this.UpdateCellSummaryListView();

                var activityInstance = this.SelectedActivity;
                logTextBox.Text = activityInstance?.InstanceLog ?? string.Empty;
                sqlTraceLogListView.ItemsSource = activityInstance?.InstanceSQLTraceLog;
                // The header, buttons, log tab and trace tab only appear when a run is shown and
                // the selected activity has results; in an audience-only view they stay collapsed.
                var hasResults = this.ShowResults && activityInstance != null && activityInstance.HasResults;
                resultsHeaderTextBlock.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
                resultsButtons.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
                logTabItem.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
                sqlTraceLogTabItem.Visibility = hasResults ? Visibility.Visible : Visibility.Collapsed;
                if (hasResults)
                {
                    // activityInstance cannot be null here because hasResults already checked it.
                    resultsHeaderTextBlock.Content = string.Format(Globalization.Shared.ForWorkflowIdWithFormat, Globalization.Shared.Results, activityInstance!.WorkflowInstanceID);
                    this.UpdateResultsHeaderToolTip(activityInstance);
                    this.UpdateInstanceCountsTab(activityInstance.InstanceResults);
                }

                this.UpdateHeaderTextBlock(activityInstance);
                UIHelper.EnsureVisibleTabSelected(cellSummaryTabControl);
                resultsTab.IsSelected = true;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToViewResultsForProvidedAudienceInstance(ex);
            }
            finally
            {
                this._ignoreColumnChooserChanges = false;
            }
        }

        /// <summary>
        /// The definition's name comes first, so column settings follow the audience definition; an
        /// audience without a definition falls back to its own name.
        /// </summary>
        private string GetAudienceSettingName()
        {
            return this.CurrentAudience?.AudienceDefinition?.Name ?? this.CurrentAudience?.Name ?? string.Empty;
        }

        /// <summary>
        /// The column settings of the current audience: the user's saved ones when UseUserColumns is on, else
        /// every column shown; columns the audience no longer has are kept but hidden, new ones come in shown.
        /// </summary>
        private void LoadCellGridSettings()
        {
            try
            {
                if (this.CurrentAudience == null)
                {
                    this.CellSummaryGridSettings = null;
                    return;
                }

                // With user columns off, a new GridViewSettings is used. The saved choice is
                // ignored here but left in the user settings.
                var settings = this._useUserColumns
                    ? GridViewSettings.LoadFromXML(this._currentSession.GetUserSettingValue<string>(this.GetAudienceSettingName() + "_CellSummaryGridViewSettings"))
                    : new GridViewSettings();
                // Example: saved columns A and B against metadata items B and C. A is marked not
                // visible because the audience lacks it, B stays visible, and C is passed to
                // AddColumn as visible.
                var names = this.GetAudienceMetaItems().Select(item => item.Name).ToList();
                foreach (var column in settings.Columns)
                {
                    // IsVisible only records whether the audience still has the column; the user's
                    // choice is held in IsChecked, and UpdateCellSummaryListView requires both.
                    column.IsVisible = names.Contains(column.Name);
                }
                foreach (var name in names)
                {
                    settings.AddColumn(name, true);
                }

                this.CellSummaryGridSettings = settings;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToInitializeGridViewSettings(ex);
            }
        }

        private List<IMetaItem> GetAudienceMetaItems()
        {
            // An audience with no metadata gives an empty list, so callers never get null. Only
            // entries that are IMetaItem are counted.
            return this.CurrentAudience?.MetaData?.OfType<IMetaItem>().ToList() ?? new List<IMetaItem>();
        }

        /// <summary>
        /// Rebuilds the summary grid: a row for each final output of the audience (each output when
        /// IsCellSummaryShowingAllOutputs), a column for each shown metadata column in its order.
        /// </summary>
        private void UpdateCellSummaryListView()
        {
            try
            {
                this.ClearCellSummaryGrid();
                if (this.CurrentAudience == null || this.CellSummaryGridSettings == null)
                {
                    return;
                }

                var metaItems = this.GetAudienceMetaItems();
                // A column is shown only when the audience has it and the user checked it, in
                // ascending Order. A settings column with no matching metadata item is dropped by
                // the null filter. Example: Channel with Order 1 and Cost with Order 2 become
                // index 0 and index 1.
                var columns = this.CellSummaryGridSettings.Columns
                    .Where(column => column.IsVisible && column.IsChecked)
                    .OrderBy(column => column.Order)
                    .Select(column => metaItems.FirstOrDefault(item => item.Name == column.Name))
                    .Where(item => item != null)
                    .Cast<PelneRex.Shared.Storage.IMetadataListItem>()
                    .ToList();

                // Without IsCellSummaryShowingAllOutputs, only outputs marked IsDataflowOutput
                // become rows. Every row gets the same column list, and the grid binds column i to
                // MetadataViewModels[i], so each row's values are read in the order of this list.
                var rows = this.CurrentAudience.GetOutputSummaryList()
                    .Where(summary => this.IsCellSummaryShowingAllOutputs || summary.IsDataflowOutput)
                    .Select(summary => new BlockOutputViewModel(summary.Output, columns))
                    .ToList();

                // The name column comes first and is not counted in the index passed below, which
                // is why metadata column i binds to MetadataViewModels[i] and not to i + 1.
                cellSummaryRadGridView.Columns.Add(new DataGridTextColumn { Header = Globalization.Shared.Name, Binding = new Binding("SampleName") });
                for (int i = 0; i < columns.Count; i++)
                {
                    cellSummaryRadGridView.Columns.Add(this.CreateCellSummaryColumn(columns[i].Name, i));
                }

                cellSummaryRadGridView.ItemsSource = rows;
                // Events are registered only after the rows are set; ClearCellSummaryGrid
                // unregisters them before the rows are dropped.
                this.RegisterBlockViewModelEvents();
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToUpdateSegmentSummaryGridColumnChooser(ex);
            }
        }

        /// <summary>
        /// A column showing the row's value of one metadata column, with a button that reverts an overridden value
        /// to its default.
        /// </summary>
        private DataGridTemplateColumn CreateCellSummaryColumn(string header, int index)
        {
            // The DockPanel's DataContext is the row's metadata view model at index, so the button
            // and the text below bind to that item's IsValueOverridden and Value.
            var cell = new FrameworkElementFactory(typeof(DockPanel));
            cell.SetBinding(FrameworkElement.DataContextProperty, new Binding($"MetadataViewModels[{index}]"));
            var revertButton = new FrameworkElementFactory(typeof(Button));
            // Docked right and appended before the text, so the TextBlock fills the rest of the
            // cell.
            revertButton.SetValue(DockPanel.DockProperty, Dock.Right);
            revertButton.SetValue(ContentControl.ContentProperty, "↺");
            revertButton.SetBinding(UIElement.VisibilityProperty, new Binding("IsValueOverridden") { Converter = new BooleanToVisibilityConverter() });
            // Every created button gets the same handler, revertToDefaultButton_Click.
            revertButton.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventHandler(this.revertToDefaultButton_Click));
            cell.AppendChild(revertButton);
            var value = new FrameworkElementFactory(typeof(TextBlock));
            value.SetBinding(TextBlock.TextProperty, new Binding("Value"));
            cell.AppendChild(value);

            // The template is built in code so the number of columns and their bound index can
            // follow the chosen metadata.
            return new DataGridTemplateColumn { Header = header, CellTemplate = new DataTemplate { VisualTree = cell } };
        }

        private void ClearCellSummaryGrid()
        {
            // Unregistering comes first, while ItemsSource still holds the rows the events were
            // registered on.
            this.UnregisterBlockViewModelEvents();
            cellSummaryRadGridView.ItemsSource = null;
            cellSummaryRadGridView.Columns.Clear();
        }

        /// <summary>
        /// Shows the totals of the result sets that carry a total column.
        /// </summary>
        private void UpdateInstanceCountsTab(ProcessInstance.InstanceResults instanceResults)
        {
            totalValuePanel.Children.Clear();
            foreach (var resultSet in instanceResults?.Results?.Where(set => set.HasTotalColumn) ?? Enumerable.Empty<ProcessInstance.ResultSet>())
            {
                // Each row's Value goes through Convert.ToDecimal, so a null counts as 0 and a
                // value that cannot be converted throws. Example: rows 1200, 300 and 45 give 1545,
                // which #,#0 shows with a group separator, as 1,545 in an English culture.
                var total = resultSet.Rows.Sum(row => Convert.ToDecimal(row.Value));
                totalValuePanel.Children.Add(new TextBlock { Text = $"{resultSet.TotalTitle}: {total:#,#0}" });
            }

            // The panel is hidden when no set has a total, including when instanceResults or its
            // Results is null.
            totalValuePanel.Visibility = totalValuePanel.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Returns the selected run's association instance ID. With no run or no WorkflowInfo
        /// selected it throws NoWorkflowInstanceHasBeenSelected. An ID of zero or less means the
        /// run has not been created, and the caller's notCreated factory supplies the exception for
        /// that case.
        /// </summary>
        private int GetSelectedCreatedInstanceID(Func<InteractionDesignerUserException> notCreated)
        {
            if (this.SelectedInstance == null || this.SelectedInstance.WorkflowInfo == null)
            {
                throw InteractionDesignerUserException.NoWorkflowInstanceHasBeenSelected();
            }
            if (this.SelectedInstance.WorkflowInfo.WorkflowAssociationInstanceID <= 0)
            {
                throw notCreated();
            }

            return this.SelectedInstance.WorkflowInfo.WorkflowAssociationInstanceID;
        }

        /// <summary>
        /// A container without a version control ID uses its own ID. The result keys both the
        /// instance refresh and the submitted client jobs.
        /// </summary>
        private Guid GetContainerVersionControlID()
        {
            return this.CurrentWorkflowContainer.VersionControlID ?? this.CurrentWorkflowContainer.ID;
        }

        private void Control_RefreshInstances()
        {
            try
            {
                // A refresh requested while one is running is dropped, not queued.
                if (this.CurrentWorkflowContainer != null && !this._refreshInstancesWorker.IsBusy)
                {
                    this.waitOverlay.IsWaiting = true;
                    this._refreshInstancesWorker.RunWorkerAsync(this.GetContainerVersionControlID());
                }
            }
            catch (Exception ex)
            {
                // The overlay is cleared here only when the refresh fails to start; on success it
                // stays up while the worker runs.
                this.waitOverlay.IsWaiting = false;
                throw InteractionDesignerUserException.FailedToRefreshListOfInstances(ex);
            }
        }

        private void Control_RefreshCurrentActivityResults()
        {
            try
            {
                var activityInstance = this.SelectedActivity;
                if (activityInstance != null)
                {
                    // All five states are reset so StartLoadingResults finds missing parts and
                    // always starts or queues a fresh fetch of the selected activity.
                    activityInstance.InstanceResultsState = ResultLoadState.NotLoaded;
                    activityInstance.InstanceAssetsState = ResultLoadState.NotLoaded;
                    activityInstance.InstanceLogState = ResultLoadState.NotLoaded;
                    activityInstance.InstanceSQLTraceLogState = ResultLoadState.NotLoaded;
                    activityInstance.BroadcastResultsState = ResultLoadState.NotLoaded;
                    this.StartLoadingResults(activityInstance);
                }
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToRefreshResultsForCurrentWorkflowActivity(ex);
            }
        }

        private void Control_ViewSelectedWorkflowInstance()
        {
            try
            {
                // Called only for its checks. The viewer is given the whole WorkflowInfo, so the
                // returned ID is not needed.
                this.GetSelectedCreatedInstanceID(InteractionDesignerUserException.SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeViewed);
                var parameters = new WorkflowInstanceViewerParams
                {
                    ParentWorkflowContainer = this.CurrentWorkflowContainer,
                    WorkflowAssociationID = this.SelectedInstance.WorkflowInfo.WorkflowAssociationID,
                    WorkflowInstanceInfo = this.SelectedInstance.WorkflowInfo,
                };
                ResonanceCommands.ViewWorkflowInstance.Execute(parameters, this);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToViewCurrentWorkflowInstance(ex);
            }
        }

        private void Control_ViewCurrentDataflowInstance()
        {
            try
            {
                // When the selected activity is not a dataflow activity, nothing is opened and no
                // error is raised.
                if (this.SelectedActivity?.Activity is IDataFlowActivity activity)
                {
                    var parameters = new DataflowInstanceViewerParams
                    {
                        Status = WorkflowService.GetActivityStatusSummary(this.SelectedActivity.WorkflowInstanceID, activity.ID),
                        Activity = activity,
                    };
                    ResonanceCommands.ViewDataflowInstance.Execute(parameters, this);
                }
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToViewCurrentAudienceInstance(ex);
            }
        }

        private void Control_ViewCurrentAudienceInstanceInsights()
        {
            try
            {
                if (this.CurrentAudience != null)
                {
                    ResonanceCommands.OpenRealtimeHub.Execute(this.CurrentAudience, this);
                }
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToViewCurrentAudienceInstance(ex);
            }
        }

        private void Control_ViewDynamicContentInstances(int channelExecutionID)
        {
            try
            {
                // Show opens the explorer without blocking this window, and setting Owner keeps it
                // above this window. With no activity selected it gets an empty name.
                var explorer = new DynamicContentInstanceExplorer(this._currentSession, channelExecutionID, this.SelectedActivity?.Name ?? string.Empty, false)
                {
                    Owner = Window.GetWindow(this),
                };
                explorer.Show();
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToCallUpDynamicContentResultsDialog(ex);
            }
        }

        private void Control_RollbackSelectedWorkflowInstance()
        {
            try
            {
                var instanceID = this.GetSelectedCreatedInstanceID(InteractionDesignerUserException.SelectedWorkflowInstanceHasNotYetBeenCreatedAndCannotBeRolledBack);
                // The rollback runs first; the run list is refreshed afterwards so it reflects the
                // rollback.
                WorkflowService.RollbackWorkflowAssociationInstance(instanceID);
                this.Control_RefreshInstances();
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToRollbackSelectedWorkflowInstance(ex);
            }
        }

        private void Control_GenerateInstanceWaterfallJob()
        {
            try
            {
                var instanceID = this.GetSelectedCreatedInstanceID(InteractionDesignerUserException.SelectedWorkflowInstanceHasNotYetBeenCreated);
                var definition = new WorkflowWaterfallDefinition { WorkflowAssociationInstanceID = instanceID };
                // Waterfall and diagnostics jobs are both submitted under the container's version
                // control ID, with the run's association instance ID in the job definition.
                this._currentSession.ClientJobService.SubmitJob(this.GetContainerVersionControlID(), definition, showJobs: true);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToCreateJobToGenerateWaterfallReport(ex);
            }
        }

        private void Control_ExportSelectedWorkflowDiagnostics()
        {
            try
            {
                var instanceID = this.GetSelectedCreatedInstanceID(InteractionDesignerUserException.OnlyWorkflowInstancesThatHaveBeenExecutedCanHaveDiagnosticsInformationExported);
                var definition = new WorkflowDiagnosticJobDefinition { WorkflowAssociationInstanceID = instanceID };
                this._currentSession.ClientJobService.SubmitJob(this.GetContainerVersionControlID(), definition, showJobs: true);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToCreateTheJobToExportDiagnosticsForTheSelectedWorkflowInstance(ex);
            }
        }

        private void Control_CopyWorkflowInstancesToClipboard()
        {
            var text = new StringBuilder();
            // Writes one tab-separated line per run with no header line; with no runs listed the
            // clipboard gets an empty string.
            foreach (var instance in this.CurrentInstances ?? new System.Collections.ObjectModel.ObservableCollection<WorkflowInstanceViewModel>())
            {
                text.AppendLine(string.Join("\t",
                    instance.WorkflowInfo?.WorkflowAssociationInstanceID,
                    instance.Association?.Name,
                    instance.WorkflowInfo?.Status,
                    instance.WorkflowInfo?.Initialised,
                    instance.Duration));
            }

            Clipboard.SetText(text.ToString());
        }

        private void Control_CopyCellSummaryGridViewToClipboard()
        {
            try
            {
                var text = new StringBuilder();
                // The header line lists each column's Header, the name column first, in the same
                // order as the values written for each row.
                text.AppendLine(string.Join("\t", cellSummaryRadGridView.Columns.Select(column => column.Header)));
                // The cast matches the List that UpdateCellSummaryListView sets as ItemsSource; a
                // cleared grid gives only the header line.
                foreach (var row in (cellSummaryRadGridView.ItemsSource as List<BlockOutputViewModel>) ?? new List<BlockOutputViewModel>())
                {
                    // Values follow MetadataViewModels in index order, which is the order the grid
                    // columns bind to.
                    text.AppendLine(string.Join("\t", new object?[] { row.SampleName }.Concat(row.MetadataViewModels.Select(cell => cell.Value))));
                }

                Clipboard.SetText(text.ToString());
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToCopySegmentSummaryGridToClipboard(ex);
            }
        }

        /// <summary>
        /// Opens the bulk edit pop-up for the selected rows of the summary grid, with a line for each column shown.
        /// </summary>
        private void Control_BulkEditCellSelectedSummaryItems()
        {
            // Only BlockOutputViewModel rows are taken. Each distinct MetaItem of those rows gets
            // one editing line, so two rows that share a column give a single line.
            this.BulkEditViewModels = cellSummaryRadGridView.SelectedItems.OfType<BlockOutputViewModel>().ToList();
            this.BulkEditMetadataViewModels = this.BulkEditViewModels
                .SelectMany(row => row.MetadataViewModels.Select(cell => cell.MetaItem))
                .Distinct()
                .Select(item => new BulkEditMetadataViewModel(item))
                .ToList();
            this.IsFakePopupVisible = true;
        }

        /// <summary>
        /// Sets each checked column on every row being edited (or reverts it to its default), then closes the pop-up.
        /// </summary>
        private void Control_ApplyBulkEdit()
        {
            // An edit applies only to the rows that have that column; a row without it is skipped
            // for that column only. Example: rows R1 and R2 with a checked line for column C both
            // get C set, and unchecked lines change nothing.
            foreach (var row in this.BulkEditViewModels ?? new List<BlockOutputViewModel>())
            {
                foreach (var edit in this.BulkEditMetadataViewModels.Where(edit => edit.IsChecked))
                {
                    var cell = row.MetadataViewModels.FirstOrDefault(candidate => candidate.MetaItem == edit.MetaItem);
                    if (cell == null)
                    {
                        continue;
                    }

                    // When RevertToDefault is set, it takes precedence over any Value entered on
                    // the same line.
                    if (edit.RevertToDefault)
                    {
                        cell.RevertToDefault();
                    }
                    else
                    {
                        cell.Value = edit.Value;
                    }
                }
            }

            // The pop-up is closed even when no line was checked.
            this.IsFakePopupVisible = false;
        }
    }
}
