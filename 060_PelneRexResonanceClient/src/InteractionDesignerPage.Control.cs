using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Client;

/// <summary>
/// Members of the interaction designer page that its other pieces call: the start of its initialisation,
/// the workflow status polling and the workflow commands, through the workflow service.
/// </summary>
public partial class InteractionDesignerPage
{
    private readonly Dictionary<Guid, Window> _resultsWindows = new Dictionary<Guid, Window>();

    /// <summary>
    /// Starts the background initialisation (collections, folders, channels, limits) behind the wait overlay;
    /// its completion sets up the toolbox and acts on the page's parameters.
    /// </summary>
    public override void InitialiseAfterShow()
    {
        base.InitialiseAfterShow();
        this.designerCanvas.AddHandler(ResonanceEvents.AfterElementMovedEvent, new ResonanceEvents.DesignerElementRoutedEventHandler(DesignerCanvas_AfterElementMoved));
        this.waitOverlay.IsWaiting = true;
        this.mainToolbar.IsEnabled = false;
        var initialisationWorker = new BackgroundWorker();
        initialisationWorker.DoWork += InitialisationWorker_DoWork;
        initialisationWorker.RunWorkerCompleted += InitialisationWorker_RunWorkerCompleted;
        initialisationWorker.RunWorkerAsync();
    }

    private static Brush CreateFrozenInputSourceBrush()
    {
        var brush = new SolidColorBrush(Colors.SteelBlue);
        brush.Freeze();
        return brush;
    }

    /// <summary>
    /// A panel entering configuration mode shows the page's configuration overlay; leaving it hides it.
    /// </summary>
    private static void OnIsInConfigModeChanged(object sender, RoutedPropertyChangedEventArgs<bool> e)
    {
        DependencyObject node = sender as DependencyObject;
        while (node != null && node is not InteractionDesignerPage)
        {
            node = VisualTreeHelper.GetParent(node) ?? LogicalTreeHelper.GetParent(node);
        }
        if (node is InteractionDesignerPage page)
        {
            page.configCanvasOverlay.Visibility = e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    private void CloseCurrentConfigPanel()
    {
        foreach (var panel in this.designerCanvas.DesignerElementsContents.OfType<InteractionActivityPanel>().Where(p => p.IsInConfigMode))
        {
            panel.IsInConfigMode = false;
        }
        this.configCanvasOverlay.Visibility = Visibility.Collapsed;
    }

    private void CloseResultsWindow(Guid interactionID)
    {
        if (_resultsWindows.TryGetValue(interactionID, out var window))
        {
            _resultsWindows.Remove(interactionID);
            window.Close();
        }
    }

    private void UpdatePageTitle()
    {
        if (CurrentInteraction == null)
        {
            return;
        }
        this.Title = string.Format(
            "{0}{1}",
            string.IsNullOrEmpty(CurrentInteraction.Name) ? global::PelneRex.Client.Globalization.Shared.NoNameWithBrackets : CurrentInteraction.Name,
            CurrentInteraction.PersistanceState != ePersistanceState.Unchanged ? "*" : string.Empty);
    }

    private void CurrentInteraction_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Interaction.Name) || e.PropertyName == nameof(Interaction.PersistanceState))
        {
            this.UpdatePageTitle();
        }
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Asks the status worker for an immediate poll of the current interaction's workflows; with
    /// showWaitOverlay the page waits until it arrives.
    /// </summary>
    private void Control_ForceBackgroundStatusUpdate(bool showWaitOverlay)
    {
        if (showWaitOverlay)
        {
            this.waitOverlay.IsWaiting = true;
        }
        _forceStatusUpdate = true;
        if (!_statusUpdateWorker.IsBusy)
        {
            _cancelWorker = false;
            _statusUpdateWorker.RunWorkerAsync(new StatusUpdateParameter(CurrentInteraction?.ID ?? Guid.Empty)
            {
                WorkflowAssociations = this.CurrentWorkflowAssociations,
                StartImmediately = true,
            });
        }
    }

    /// <summary>
    /// The latest status of each workflow association, keyed by association; in workflow instance mode the
    /// status of the instance being viewed.
    /// </summary>
    private Dictionary<Guid, WorkflowInfo> GetStatusUpdates(List<WorkflowAssociation> workflowAssociations)
    {
        List<WorkflowInfo> infos;
        if (this.CurrentWorkflowAssociationInstanceID > 0)
        {
            infos = new List<WorkflowInfo> { WorkflowService.GetWorkflowAssociationInstanceSummary(this.CurrentWorkflowAssociationInstanceID) };
        }
        else
        {
            infos = WorkflowService.GetLatestInteractionStatus(workflowAssociations.Select(association => association.ID).ToList());
        }
        var updates = new Dictionary<Guid, WorkflowInfo>();
        foreach (var info in (infos ?? new List<WorkflowInfo>()).Where(info => info != null))
        {
            updates[info.WorkflowAssociationID] = info;
        }
        return updates;
    }

    /// <summary>
    /// Puts each workflow's status on its trigger panel and each activity's status on its activity panel;
    /// unless forced, a workflow whose status is the one already applied is left as it is.
    /// </summary>
    private void ApplyStatusUpdates(Dictionary<Guid, WorkflowInfo> statusUpdates, bool force)
    {
        foreach (var panel in this.designerCanvas.DesignerElementsContents.OfType<InteractionActivityPanel>())
        {
            if (panel.Mode == InteractionActivityPanelMode.TriggerPanel && panel.AttachedAssociation != null)
            {
                if (statusUpdates.TryGetValue(panel.AttachedAssociation.ID, out var info) &&
                    (force || !_lastAppliedStatusUpdates.TryGetValue(panel.AttachedAssociation.ID, out var applied) || !ReferenceEquals(applied, info)))
                {
                    panel.CurrentWorkflowStatus = info;
                }
            }
            else if (panel.Mode == InteractionActivityPanelMode.ActivityPanel && panel.AttachedActivity != null)
            {
                var activityInfo = statusUpdates.Values
                    .Where(info => info.ActivitiesStatus != null && info.ActivitiesStatus.ContainsKey(panel.AttachedActivity.ID))
                    .Select(info => info.ActivitiesStatus[panel.AttachedActivity.ID] as ActivityInfo)
                    .FirstOrDefault(status => status != null);
                if (activityInfo != null || force)
                {
                    panel.CurrentActivityStatus = activityInfo;
                }
            }
        }
        foreach (var update in statusUpdates)
        {
            _lastAppliedStatusUpdates[update.Key] = update.Value;
        }
        this.LastRefreshed = DateTime.Now;
    }

    private void Control_ActivateWorkflowTrigger(InteractionActivityPanel panel, bool useSandboxData)
    {
        if (CurrentInteraction == null || panel?.AttachedAssociation == null)
        {
            return;
        }
        var info = WorkflowService.ActivateWorkflowAssociation(CurrentInteraction.ID, CurrentInteraction.Name, panel.AttachedAssociation, false, IsInSandBoxMode, "Interaction", useSandboxData);
        this.ApplyStatusUpdates(new Dictionary<Guid, WorkflowInfo> { { panel.AttachedAssociation.ID, info } }, true);
        this.Control_ForceBackgroundStatusUpdate(false);
    }

    private void Control_ActivateAllWorkflowTriggers()
    {
        this.ApplyWorkflowInfos(WorkflowService.ActivateAllTriggers(CurrentInteraction.ID, IsInSandBoxMode));
    }

    private void Control_DeactivateAllWorkflowTriggers()
    {
        this.ApplyWorkflowInfos(WorkflowService.DeactivateAllTriggers(CurrentInteraction.ID));
    }

    private void Control_StopAllWorkflows()
    {
        this.ApplyWorkflowInfos(WorkflowService.StopAll(CurrentInteraction.ID));
    }

    private void ApplyWorkflowInfos(List<WorkflowInfo> infos)
    {
        var updates = new Dictionary<Guid, WorkflowInfo>();
        foreach (var info in (infos ?? new List<WorkflowInfo>()).Where(info => info != null))
        {
            updates[info.WorkflowAssociationID] = info;
        }
        this.ApplyStatusUpdates(updates, true);
        this.Control_ForceBackgroundStatusUpdate(false);
    }

    private void Control_UndoRedoAction(ISerializor originator, bool isRedo)
    {
        if (isRedo)
        {
            originator.UndoRedoManager.Redo();
        }
        else
        {
            originator.UndoRedoManager.Undo();
        }
        this.UpdateDesigner();
    }

    /// <summary>
    /// True when an activity of the current interaction takes this activity as one of its additional input sources.
    /// </summary>
    private bool IsDelayReferencedAsAdditionalInputSource(IInteractionActivity activity)
    {
        if (CurrentInteraction == null || activity == null)
        {
            return false;
        }
        var activities = InteractionActivityHelper.GetInteractionObjectCollection(CurrentInteraction, true);
        return activities != null && activities.OfType<IDataflowInputs>().Any(inputs =>
            inputs.AdditionalInputSources != null &&
            inputs.AdditionalInputSources.Any(binding => binding?.Source?.InputActivityID == activity.ID));
    }

    /// <summary>
    /// Starts the background load of a saved interaction; createFromTemplate makes the loaded one a new
    /// interaction made from it.
    /// </summary>
    private void Control_StartBackgroundLoad(PelneRex.Shared.Storage.FileStorageItem fileStorageItem, bool createFromTemplate)
    {
        if (fileStorageItem == null || _loadWorker.IsBusy)
        {
            return;
        }
        _createFromTemplateAfterLoad = createFromTemplate;
        _loadingInteractionID = fileStorageItem.ID;
        this.waitOverlay.Text = fileStorageItem.Name;
        this.waitOverlay.IsWaiting = true;
        _loadWorker.RunWorkerAsync(fileStorageItem);
    }
}
