/*
 * Finishes loading an interaction and runs a repeating background poll that fetches workflow
 * status for the interaction on screen, and also holds the page's bindable state.
 * LoadWorker_RunWorkerCompleted checks the loaded interaction and installs it through the
 * CurrentInteraction setter, which wires events and resets the designer UI, then asks for a status
 * update. StatusUpdateWorker_DoWork waits on a worker thread until the interval passes or a flag
 * cuts the wait short, then fetches statuses. StatusUpdateWorker_RunWorkerCompleted applies them
 * on the UI thread and queues the next run. The two sides share _forceStatusUpdate, _cancelWorker
 * and waitOverlay, and the loop stops once _cancelWorker is set.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Planning.Metrics;
using PelneRex.Resonance.Process.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls;
namespace PelneRex.Resonance.Client
{
    public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, InteractionDesigner.IConfigPanelHost
    {
        #region Status Update Worker

        /// <summary>
        /// Every failure here goes to the one catch, which lifts the wait overlay and shows the
        /// message: a worker error, a result that is not an Interaction, a non-dynamic interaction
        /// or denied access. The finally resets the cursor on every path.
        /// </summary>
        private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cleared first, so a load that fails still leaves no pending load ID behind.
                _loadingInteractionID = null;
                if (e.Error != null)
                {
                    // Rethrowing the worker's error sends it to the same catch as the validation
                    // failures below.
                    throw e.Error;
                }
                if (e.Result is Interaction interaction)
                {
                    // The wait cursor stays on while the interaction is installed and is cleared
                    // in the finally.
                    Mouse.OverrideCursor = Cursors.Wait;

                    if (interaction.IsDynamic)
                    {
                        CloseCurrentConfigPanel();

                        // Access is checked against the organisation definition and the user's
                        // linked nodes. On denial, the page is reset through the
                        // CurrentInteraction setter before the exception is thrown, so no
                        // interaction stays on screen. The reset clears the canvas, disables
                        // buttons and closes the previous interaction's results window.
                        if (!OrganizationHelper.IsAccessPermitted(_organisationDefinition, base.CurrentUser.LinkedNodes, interaction))
                        {
                            CurrentInteraction = null;
                            throw PageUserException.ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess();
                        }

                        // Recorded now so the correction dialog can be shown after the interaction
                        // is installed, not in the middle of installing it.
                        bool wasOutOfSynch = false;
                        if (!interaction.IsDiagramInSynch)
                        {
                            interaction.ReSynchWithDiagram();
                            wasOutOfSynch = true;
                        }

                        // The template flag works only once. It is cleared before use so the next
                        // load is a plain load. The loaded interaction is swapped for a new copy
                        // from CreateAsNew and filled from the session objects. The name box gets
                        // focus with its text selected so the user can rename the copy straight
                        // away.
                        if (_createFromTemplateAfterLoad)
                        {
                            _createFromTemplateAfterLoad = false;
                            interaction = (Interaction)interaction.CreateAsNew();
                            interaction.UpdateFromSessionObjects(ClientSessionHelper.CurrentSession.SessionObjects);
                            FocusManager.SetFocusedElement(this, nameTextBox);
                            nameTextBox.SelectAll();
                        }

                        //Update SeedGroups, if any
                        if (_seedGroups != null)
                        {
                            // Applied to the final object, which is the new copy in the template
                            // case, so the seed groups land on what is displayed.
                            interaction.UpdateSeedGroups(_seedGroups);
                        }

                        // The setter does the wiring: event handlers, undo/redo, designer refresh
                        // and results-window cleanup. The forced status update comes after it, so
                        // it runs against the new interaction.
                        CurrentInteraction = interaction;
                        Control_ForceBackgroundStatusUpdate(true);

                        if (wasOutOfSynch)
                        {
                            // The cursor is cleared before the modal dialog opens, so the dialog
                            // does not show a wait cursor. The finally clears it again, which does
                            // no harm.
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(
                                PelneRex.Client.Globalization.Shared.InteractionDesignerCorrection,
                                PelneRex.Client.Globalization.Shared.ThisInteractionContainedActivitiesThatWereNotVisibleInDesignerAndHaveBeenRemoved,
                                MessageBoxButton.OK,
                                false,
                                null,
                                MessageBoxImage.Information,
                                null);
                        }
                    }
                    else
                    {
                        throw PagePelneRexException.InteractionLoadedIsNotMarkedAsIsdynamicAndCannotBeLoaded();
                    }
                }
                else
                {
                    throw PagePelneRexException.InteractionLoaderHasCompletedButNoInteractionWasReturned();
                }
            }
            catch (Exception ex)
            {
                // The overlay is lifted here only on failure. On success it is lifted when a
                // status update completes with WasStartedImmediately set.
                waitOverlay.IsWaiting = false;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        #region StatusUpdateWorker

        /// <summary>
        /// Runs on the worker thread. Only a StatusUpdateParameter argument does anything; a null
        /// or other argument leaves e.Result unset. When StartImmediately is false, it sleeps in
        /// one-second steps so that cancellation or a forced update can cut the wait short between
        /// steps.
        /// </summary>
        private void StatusUpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Stopwatch sw;
                if (e.Argument != null)
                {
                    if (e.Argument is StatusUpdateParameter)
                    {
                        StatusUpdateParameter param = e.Argument as StatusUpdateParameter;
                        e.Result = null;
                        if (!param.StartImmediately)
                        {
                            // Counts whole seconds slept. With AutoRefreshInterval at 5 the wait
                            // lasts at most five sleeps. For example, if _forceStatusUpdate is set
                            // 2.3 s in, the loop ends after the third sleep, at about 3 s. Because
                            // this is a do-while, there is always at least one sleep, even when
                            // the flag is already set.
                            int totalSleeps = 0;

                            do
                            {
                                //Sleep for a second
                                Thread.Sleep(1000);
                                totalSleeps++;
                            }
                            while (!_statusUpdateWorker.CancellationPending && !_cancelWorker && !_forceStatusUpdate && (totalSleeps < AutoRefreshInterval));
                        }

                        // Checked again after the wait, so a cancel that arrives during the sleeps
                        // skips the fetch entirely.
                        if (!_cancelWorker && !_statusUpdateWorker.CancellationPending)
                        {
                            StatusUpdateResult result = new StatusUpdateResult() { };
                            // Statuses are fetched only when there are associations.
                            // WasStartedImmediately also counts a wait ended by
                            // _forceStatusUpdate, so a forced refresh is treated as immediate: it
                            // gets the metric below and lifts the overlay in the completed
                            // handler. The flag is read here but reset only on the UI thread.
                            if (param.WorkflowAssociations != null && param.WorkflowAssociations.Count > 0)
                            {
                                sw = Stopwatch.StartNew();
                                Dictionary<Guid, WorkflowInfo> statusUpdates = GetStatusUpdates(param.WorkflowAssociations);
                                result = new StatusUpdateResult()
                                {
                                    InteractionID = param.InteractionID,
                                    WasStartedImmediately = param.StartImmediately || _forceStatusUpdate,
                                    WorkflowStatusSummaries = statusUpdates
                                };
                            }
                            else
                            {
                                // With no associations WorkflowStatusSummaries stays null, and the
                                // force flag is not folded into WasStartedImmediately. The
                                // completed handler makes up for this in its else-if branch.
                                sw = Stopwatch.StartNew();
                                result = new StatusUpdateResult()
                                {
                                    InteractionID = param.InteractionID,
                                    WasStartedImmediately = param.StartImmediately,
                                };
                            }

                            e.Result = result;

                            // Only immediate or forced runs log a metric, so routine polls add
                            // none. In the no-association case the stopwatch covers almost no
                            // work.
                            if (result.WasStartedImmediately == true)
                            {
                                sw.Stop();
                                Dictionary<string, string> result_logdata = new Dictionary<string, string>() { { "ObjectID", result.InteractionID.ToString() }, { "ObjectName", null } };
                                OperationsAPIService.AddMetricItem(MetricsHelper.CreateMetricItem("Metric", "Get Interaction Status", sw.ElapsedMilliseconds, result_logdata));
                                sw = null;
                            }
                        }
                    }
                }
                // Reported as cancelled whenever either cancel signal is set, even if a result was
                // built. The completed handler then skips the result, which also avoids reading
                // e.Result on a cancelled run, since that throws.
                if (_statusUpdateWorker.CancellationPending || _cancelWorker)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // The wrapped exception is captured by BackgroundWorker into e.Error.
                // StatusUpdateWorker_RunWorkerCompleted wraps it again as a user-facing exception.
                throw PagePelneRexException.FailedToUpdateStatusForInteraction(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread and drives the polling loop. It applies a result, settles the
        /// overlay and the force flag, then queues the next run in the finally. That happens even
        /// after an early return or an error.
        /// </summary>
        private void StatusUpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw PageUserException.FailedToUpdateStatusOfAllWorkflowsForCurrentInteraction(e.Error);
                }
                if (!e.Cancelled)
                {
                    if (e.Result != null && e.Result is StatusUpdateResult)
                    {
                        StatusUpdateResult result = (StatusUpdateResult)e.Result;
                        // The result belongs to an interaction that is no longer shown, so it is
                        // dropped. Setting the force flag makes the restarted worker skip most of
                        // its wait and fetch for the current interaction.
                        if (CurrentInteraction != null && result.InteractionID != CurrentInteraction.ID)
                        {
                            _forceStatusUpdate = true;
                            return;
                        }

                        // Applied when statuses came back and either the run was immediate or
                        // auto-refresh is on. With AutoRefreshInterval fixed at 5, the second
                        // condition holds for every result that has statuses.
                        if (result.WorkflowStatusSummaries != null && (result.WasStartedImmediately || AutoRefreshInterval > 0))
                        {
                            ApplyStatusUpdates(result.WorkflowStatusSummaries, false);
                            CommandManager.InvalidateRequerySuggested();
                        }
                        else if (_forceStatusUpdate && result.WorkflowStatusSummaries == null && CurrentInteraction != null && CurrentInteraction.WorkflowAssociations != null && CurrentInteraction.WorkflowAssociations.Count == 0)
                        {
                            result.WasStartedImmediately = true;
                        }

                        // An immediate run ends the wait. A routine poll that finishes while the
                        // overlay is still up asks for a forced run, so the next cycle ends its
                        // sleep early.
                        if (result.WasStartedImmediately)
                        {
                            waitOverlay.IsWaiting = false;
                            _forceStatusUpdate = false;
                        }
                        else
                        {
                            if (waitOverlay.IsWaiting)
                            {
                                _forceStatusUpdate = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the overlay and the force flag are reset, so a failing update does not
                // leave the page stuck waiting or forcing refreshes forever.
                if (waitOverlay != null)
                {
                    waitOverlay.IsWaiting = false;
                }
                _forceStatusUpdate = false;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                //Force a command requery and restart the worker if we did not cancel it
                CommandManager.InvalidateRequerySuggested();

                // The worker is restarted only when it has not been cancelled and auto-refresh is
                // on. It is queued at Background priority, so pending UI work runs first. The
                // activate-all branch runs only when no restart is scheduled.
                if (_cancelWorker == false && AutoRefreshInterval > 0)
                {
                    Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        try
                        {
                            // The pending trigger activation is taken and cleared before the call,
                            // so a failing activation is not retried every cycle. Its own
                            // try/catch keeps a failure from blocking the restart below.
                            if (_activateTriggerPostRefresh != null)
                            {
                                try
                                {
                                    var activity = _activateTriggerPostRefresh;
                                    _activateTriggerPostRefresh = null;
                                    Control_ActivateWorkflowTrigger(activity, false);
                                }
                                catch (Exception ex)
                                {
                                    AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                                }
                            }

                            // RunWorkerAsync throws if the worker is still busy, so the restart is
                            // skipped in that case. With no interaction, Guid.Empty and a null
                            // association list go out, and DoWork returns a result with no
                            // summaries.
                            if (!_statusUpdateWorker.IsBusy)
                            {
                                Guid interactionID = Guid.Empty;
                                if (CurrentInteraction != null)
                                {
                                    interactionID = CurrentInteraction.ID;
                                }
                                // CurrentWorkflowAssociations hands the worker a new list from
                                // ToList, so the worker thread does not enumerate the
                                // interaction's own collection.
                                _statusUpdateWorker.RunWorkerAsync(new StatusUpdateParameter(interactionID)
                                {
                                    WorkflowAssociations = this.CurrentWorkflowAssociations,
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }));
                }
                else if (_activateAllPostLoad)
                {
                    // run activate all once data has loaded
                    _activateAllPostLoad = false;
                    // This flag works only once; it is cleared before dispatch so activate-all
                    // runs a single time per load.
                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        try
                        {
                            Control_ActivateAllWorkflowTriggers();
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }));
                }
            }
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// This and ArePropertiesVisible wrap dependency properties. WPF bindings set the
        /// dependency property directly, so logic placed in these accessors would not run for bound
        /// changes.
        /// </summary>
        public bool IsHelperPanelVisible
        {
            get { return (bool)GetValue(IsHelperPanelVisibleProperty); }
            set { SetValue(IsHelperPanelVisibleProperty, value); }
        }

        public bool ArePropertiesVisible
        {
            get { return (bool)GetValue(ArePropertiesVisibleProperty); }
            set { SetValue(ArePropertiesVisibleProperty, value); }
        }

        /// <summary>
        /// This and the plain properties below raise PropertyChanged only when the value actually
        /// changes, so bindings are not refreshed by assigning the same value again.
        /// </summary>
        private bool Initialised
        {
            get { return _initialised; }
            set
            {
                if (_initialised != value)
                {
                    _initialised = value;
                    RaisePropertyChanged("Initialised");
                }
            }
        }

        public bool IsInCleanMode
        {
            get { return _isInCleanMode; }
            set
            {
                if (_isInCleanMode != value)
                {
                    _isInCleanMode = value;
                    RaisePropertyChanged("IsInCleanMode");
                }
            }
        }

        public bool IsInteractionWorkflowAIAllowed
        {
            get
            {
                return _isInteractionWorkflowAIAllowed;
            }
            set
            {
                if (_isInteractionWorkflowAIAllowed != value)
                {
                    _isInteractionWorkflowAIAllowed = value;
                    RaisePropertyChanged("IsInteractionWorkflowAIAllowed");
                }
            }
        }

        public string DefaultPromptText
        {
            get
            {
                return _defaultPromptText;
            }
            set
            {
                if (_defaultPromptText != value)
                {
                    _defaultPromptText = value;
                    RaisePropertyChanged("DefaultPromptText");
                }
            }
        }

        /// <summary>
        /// The setter has no equality check, so assigning the same instance redoes all the work. In
        /// that case the same ID ends up in previouslyLoadedInteractionID, and the results window
        /// for that ID is closed too.
        /// </summary>
        public Interaction CurrentInteraction
        {
            get { return _currentInteraction; }
            set
            {
                Guid? previouslyLoadedInteractionID = null;

                if (_currentInteraction != null)
                {
                    // The old interaction's handlers are detached before the swap, so it stops
                    // calling back into the page. Its ID is kept so its results window can be
                    // closed at the end.
                    _currentInteraction.PropertyChanged -= CurrentInteraction_PropertyChanged;
                    _currentInteraction.OnObjectUpdate -= CurrentInteraction_OnObjectUpdate;
                    previouslyLoadedInteractionID = _currentInteraction.ID;
                }

                _currentInteraction = value;

                if (_currentInteraction != null)
                {
                    _loadingInteractionID = null;
                    // Cleared so status changes are tracked afresh for the new interaction instead
                    // of being compared with the previous one's.
                    _lastAppliedStatusUpdates.Clear();

                    if (_currentInteraction.UndoRedoManager != null)
                    {
                        _currentInteraction.UndoRedoManager.IsUndoRedoEnabled = true;
                    }
                    else
                    {
                        UIHelper.SetErrorStatusBarText("Failed to initialize the undo/redo manager for the current Interaction");
                    }

                    _currentInteraction.PropertyChanged += CurrentInteraction_PropertyChanged;
                    _currentInteraction.OnObjectUpdate += CurrentInteraction_OnObjectUpdate;

                    IsHelperPanelVisible = false;
                    resultsButton.IsEnabled = true;
                    propertiesToggleButton.IsEnabled = true;

                    // A file template always opens with the first activation mode selected and in
                    // sandbox mode.
                    if (_currentInteraction.IsFileTemplate)
                    {
                        activationModeComboBox.SelectedIndex = 0;
                        IsInSandBoxMode = true;
                    }
                    UpdateDesigner();

                    // The validation issues button is shown and refreshed only in Interaction
                    // mode.
                    if (this.CurrentMode == InteractionDesignerMode.Interaction)
                    {
                        valIssuesButton.Visibility = Visibility.Visible;
                        valIssuesButton.Update();
                    }
                    else
                    {
                        valIssuesButton.Visibility = Visibility.Collapsed;
                    }

                    this.UpdatePageTitle();

                    // refresh lists
                    var lists = _currentInteraction.GetManagedListsForRefresh();
                    // The interaction's managed lists are requested for refresh, keyed by its ID.
                    ClientJobHelper.RefreshManagedLists(lists, _currentInteraction.ID, null, false, true);
                }
                else
                {
                    // With no interaction the page goes back to its empty state: helper panel
                    // shown, actions disabled, config panel closed and canvas cleared.
                    IsHelperPanelVisible = true;
                    propertiesToggleButton.IsEnabled = false;
                    resultsButton.IsEnabled = false;
                    ArePropertiesVisible = false;
                    CloseCurrentConfigPanel();
                    designerCanvas.Clear();
                    valIssuesButton.Visibility = Visibility.Collapsed;
                }

                if (previouslyLoadedInteractionID != null)
                {
                    CloseResultsWindow((Guid)previouslyLoadedInteractionID);
                }

                RaisePropertyChanged("CurrentInteraction");
            }
        }

        /// <summary>
        /// This exposes the current interaction as an ISerializor. A value that is not an
        /// Interaction is ignored, as is the same reference. The CurrentItem change is raised only
        /// here, not when CurrentInteraction is set directly.
        /// </summary>
        public ISerializor CurrentItem
        {
            get
            {
                return _currentInteraction;
            }
            set
            {
                if (_currentInteraction == value)
                {
                    return;
                }
                if (value is Interaction)
                {
                    this.CurrentInteraction = (Interaction)value;
                    RaisePropertyChanged("CurrentItem");
                }
            }
        }

        private void CurrentInteraction_OnObjectUpdate(object sender, EventArgs e)
        {
            // Marshalled through the page's Dispatcher, so the refresh runs on the UI thread
            // whichever thread raises the event.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                // re-render the UI whenever the interaction changes, as the
                // client has no idea what changed in an interaction otherwise
                UpdateDesigner();

                // force status updates and get view model to update
                Control_ForceBackgroundStatusUpdate(true);
            }));
        }

        /// <summary>
        /// Returns a new list on every call, or null when no interaction is loaded.
        /// </summary>
        private List<WorkflowAssociation> CurrentWorkflowAssociations
        {
            get
            {
                if (CurrentInteraction != null)
                {
                    return CurrentInteraction.WorkflowAssociations.ToList();
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Only an actual change reconfigures the page. Interaction mode makes the canvas editable
        /// and shows the toolbox and editing commands. WorkflowInstance mode makes the canvas
        /// read-only, hides them and hides the helper panel. Any other value throws.
        /// </summary>
        public InteractionDesignerMode CurrentMode
        {
            get
            {
                return _currentMode;
            }
            set
            {
                if (_currentMode != value)
                {
                    _currentMode = value;
                    // One visibility value is shared by every editing control listed below, so
                    // they all appear or hide together.
                    Visibility visibilityForMode;
                    switch (_currentMode)
                    {
                        case InteractionDesignerMode.Interaction:
                            designerCanvas.IsReadOnly = false;
                            visibilityForMode = Visibility.Visible;
                            mainLayoutGrid.IsToolboxHidden = false;
                            fileApprovalPanel.Visibility = Visibility.Visible;
                            resultsButton.ToolTip = PelneRex.Client.Globalization.Shared.ViewResultsForThisInteraction;
                            btnRefresh.ToolTip = PelneRex.Client.Globalization.Shared.RefreshStatusOfThisInteraction;
                            copyCanvasButton.ToolTip = PelneRex.Client.Globalization.Shared.CopyCurrentInteractionWorkspaceAsAnImageToClipboard;
                            break;

                        case InteractionDesignerMode.WorkflowInstance:
                            designerCanvas.IsReadOnly = true;
                            visibilityForMode = Visibility.Collapsed;
                            mainLayoutGrid.IsToolboxHidden = true;
                            fileApprovalPanel.Visibility = Visibility.Collapsed;
                            resultsButton.ToolTip = PelneRex.Client.Globalization.Shared.ViewResultsForThisWorkflowInstance;
                            btnRefresh.ToolTip = PelneRex.Client.Globalization.Shared.RefreshStatusOfThisWorkflowInstance;
                            copyCanvasButton.ToolTip = PelneRex.Client.Globalization.Shared.CopyCurrentWorkflowImageClipboard;
                            IsHelperPanelVisible = false;
                            break;

                        default:
                            throw PagePelneRexException.ThisModeIsNotSupportedByInteractionDesignerPage(_currentMode);
                    }
                    nameTextBox.IsReadOnly = (_currentMode != InteractionDesignerMode.Interaction);
                    propertiesToggleButton.Visibility = visibilityForMode;
                    searchToolbox.Visibility = visibilityForMode;
                    designerToolboxSplitter.Visibility = visibilityForMode;
                    designerToolbox.Visibility = visibilityForMode;
                    mainGridSplitter.Visibility = visibilityForMode;
                    undoRedoSeparator.Visibility = visibilityForMode;
                    undoButton.Visibility = visibilityForMode;
                    redoButton.Visibility = visibilityForMode;
                    createNewButton.Visibility = visibilityForMode;
                    loadButton.Visibility = visibilityForMode;
                    saveButton.Visibility = visibilityForMode;
                    saveAsButton.Visibility = visibilityForMode;
                    saveAsSeparator.Visibility = visibilityForMode;
                    removeButton.Visibility = visibilityForMode;
                    removeSeparator.Visibility = visibilityForMode;
                    propertiesToggleButton.Visibility = visibilityForMode;
                    activateAllTriggersButton.Visibility = visibilityForMode;
                    deactivateAllTriggersButton.Visibility = visibilityForMode;
                    stopAllWorkflowsButton.Visibility = visibilityForMode;
                    activateAllTriggersSeparator.Visibility = visibilityForMode;
                    this.UpdatePageTitle();
                    RaisePropertyChanged("CurrentMode");
                }
            }
        }

        public bool IsInSandBoxMode
        {
            get
            {
                return _isInSandBoxMode;
            }
            set
            {
                if (_isInSandBoxMode != value)
                {
                    _isInSandBoxMode = value;
                    RaisePropertyChanged("IsInSandBoxMode");
                }
            }
        }

        private int CurrentWorkflowAssociationInstanceID { get; set; }

        /// <summary>
        /// A fixed 5: the number of one-second sleeps between polls, so a routine refresh comes
        /// about every 5 s. Its positive value is also what keeps
        /// StatusUpdateWorker_RunWorkerCompleted restarting the worker.
        /// </summary>
        public int AutoRefreshInterval
        {
            get
            {
                return 5;
            }
        }

        public DateTime? LastRefreshed
        {
            get
            {
                return _lastRefreshed;
            }
            set
            {
                if (_lastRefreshed != value)
                {
                    _lastRefreshed = value;
                    RaisePropertyChanged("LastRefreshed");
                }
            }
        }

        public List<MetricList> SortedMetricLists
        {
            get
            {
                return _sortedMetricLists;
            }
            set
            {
                if (_sortedMetricLists != value)
                {
                    _sortedMetricLists = value;
                    RaisePropertyChanged("SortedMetricLists");
                }
            }
        }

        /// <summary>
        /// Triggers are counted as workflow associations. The result is false with no interaction,
        /// or once the count reaches _maxTriggersPerInteraction. For example, with a limit of 10,
        /// ten associations give false and nine give true.
        /// </summary>
        private bool CanAddNewTrigger
        {
            get
            {
                if (CurrentInteraction != null)
                {
                    int workflowCount = CurrentInteraction.WorkflowAssociations.Count;
                    if (workflowCount >= _maxTriggersPerInteraction)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The result is true only when an interaction is loaded, the helper returns a collection,
        /// and that collection holds fewer than _maxActivitiesPerInteraction items.
        /// </summary>
        private bool CanAddNewActivity
        {
            get
            {
                bool canAdd = false;
                if (CurrentInteraction != null)
                {
                    ObjectCollection interactionActivities = InteractionActivityHelper.GetInteractionObjectCollection(CurrentInteraction, true);
                    if (interactionActivities != null)
                    {
                        if (interactionActivities.Count < _maxActivitiesPerInteraction)
                        {
                            canAdd = true;
                        }
                    }
                }
                return canAdd;
            }
        }
        public bool ShowGenerateWorkflowPopup
        {
            get
            {
                return _showGenerateWorkflowPopup;
            }
            set
            {
                if (_showGenerateWorkflowPopup != value)
                {
                    _showGenerateWorkflowPopup = value;
                    RaisePropertyChanged("ShowGenerateWorkflowPopup");
                }
            }
        }
        public bool HasWorkflowUsingAIFailed
        {
            get
            {
                return _hasWorkflowUsingAIFailed;
            }
            set
            {
                if (_hasWorkflowUsingAIFailed != value)
                {
                    _hasWorkflowUsingAIFailed = value;
                    RaisePropertyChanged("HasWorkflowUsingAIFailed");
                }
            }
        }

        /// <summary>
        /// The change check compares references, so changing the existing list raises nothing.
        /// Assign a new list for the binding to see the change.
        /// </summary>
        public List<string> PromptErrorMessages
        {
            get
            {
                return _promptErrorMessages;
            }
            set
            {
                if (_promptErrorMessages != value)
                {
                    _promptErrorMessages = value;
                    RaisePropertyChanged("PromptErrorMessages");
                }
            }
        }
        public bool HasFailedToBuildAllWorkflow
        {
            get
            {
                return _hasFailedToBuildAllWorkflow;
            }
            set
            {
                if (_hasFailedToBuildAllWorkflow != value)
                {
                    _hasFailedToBuildAllWorkflow = value;
                    RaisePropertyChanged("HasFailedToBuildAllWorkflow");
                }
            }
        }

        public string WorkflowAIErrorMessage
        {
            get
            {
                return _workflowAIErrorMessage;
            }
            set
            {
                if (_workflowAIErrorMessage != value)
                {
                    _workflowAIErrorMessage = value;
                    RaisePropertyChanged("WorkflowAIErrorMessage");
                }
            }
        }

        #endregion
    }
}
