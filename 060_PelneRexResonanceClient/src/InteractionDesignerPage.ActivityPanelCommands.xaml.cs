/*
 * Decides, for each routed command raised around an activity panel on the designer canvas, whether
 * that command is currently enabled. The handler compares the command against known command
 * objects, checks the panel passed as the command parameter (its mode, attached object and current
 * status), and then asks WorkflowHelper predicates whether the status allows the action.
 * CanExecute is only ever set to true here, so any path that sets nothing leaves the command
 * disabled. Trigger panels are judged by workflow status, and activity panels by activity status.
 * Any exception is sent to the application's UI exception handler instead of escaping to WPF
 * command routing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Designer;
using System.ComponentModel;
using Telerik.Windows.Controls;
using System.Windows.Threading;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Plugins;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using PelneRex.Shared;

namespace PelneRex.Resonance.Client
{
    public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, InteractionDesigner.IConfigPanelHost
    {
        /// <summary>
        /// Command enablement for the activity panel commands. WPF calls this often, for example on
        /// focus or selection changes, so it only reads state and does no work of its own. Commands
        /// are matched by reference equality against the static command objects, and each command
        /// lands in at most one branch.
        /// </summary>
        private void ActivityPanel_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Wrapping the whole evaluation stops a throwing predicate or a null status from
            // reaching WPF's CanExecute machinery. The command stays disabled, because CanExecute
            // is still false unless it had already been set.
            try
            {
                // Config mode can target either an activity panel or a designer note. It can be
                // named directly as the parameter, or taken from the canvas selection.
                if (e.Command == InteractionDesigner.InteractionActivityPanel.EnterConfigMode)
                {
                    // With no usable parameter, the selection must hold exactly one panel or note.
                    // For example, selecting one note and one panel gives a count of 2, so the
                    // command is disabled. Selecting one panel plus other unrelated items gives a
                    // count of 1, so it is enabled.
                    if (e.Parameter is InteractionDesigner.InteractionActivityPanel ||
                        e.Parameter is DesignerNote)
                        e.CanExecute = true;
                    else
                        e.CanExecute = designerCanvas.SelectedContents.Where(content => content is DesignerNote || content is InteractionDesigner.InteractionActivityPanel).Count() == 1;
                }
                else if (e.Command == ResonanceCommands.ViewWorkflowInstance)
                {
                    // A safe cast: any other parameter type yields null, which fails the following
                    // check.
                    var viewPanel = e.Parameter as InteractionDesigner.InteractionActivityPanel;
                    // Viewing an instance needs a trigger panel that already has a workflow
                    // status. Activity panels and panels without a status leave the command
                    // disabled.
                    if (viewPanel != null && viewPanel.Mode == InteractionDesigner.InteractionActivityPanelMode.TriggerPanel &&
                        viewPanel.CurrentWorkflowStatus != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewWorkflowResults)
                {
                    // Results viewing is always enabled here, whatever the parameter.
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.ViewDataflowInstance)
                {
                }
                else if (e.Command == ResonanceCommands.ActivateWorkflowTrigger ||
                    e.Command == ResonanceCommands.ActivateWorkflowTriggerUsingSandboxData ||
                    e.Command == ResonanceCommands.DeactivateWorkflowTrigger ||
                    e.Command == ResonanceCommands.ReactivateWorkflowTrigger ||
                    e.Command == ResonanceCommands.PlayWorkflowInstance ||
                    e.Command == ResonanceCommands.PauseWorkflowInstance ||
                    e.Command == ResonanceCommands.StopWorkflowInstance ||
                    e.Command == ResonanceCommands.FireWorkflowTrigger ||
                    e.Command == ResonanceCommands.RollbackWorkflowTrigger)
                {
                    // All workflow trigger and instance commands share these gates, and the
                    // specific predicate is chosen further down.
                    var panel = e.Parameter as InteractionDesigner.InteractionActivityPanel;
                    // The panel's object must be in the Attached persistence state. Panels whose
                    // object is in any other state, or that have no object, keep every command in
                    // this group disabled.
                    if (panel != null && panel.AttachedObject != null && panel.AttachedObject.PersistanceState == ePersistanceState.Attached)
                    {
                        // A trigger panel also needs an association, because the trigger-level
                        // predicates read the association or its Trigger.
                        if (panel.Mode == InteractionDesigner.InteractionActivityPanelMode.TriggerPanel &&
                        panel.AttachedAssociation != null)
                        {
                            // Activate, Deactivate, Reactivate and Rollback additionally require
                            // the designer to be in Interaction mode. Fire, Play, Pause and Stop
                            // are judged on status alone.
                            if (e.Command == ResonanceCommands.ActivateWorkflowTrigger)
                            {
                                // Activation depends on the current status, the association's
                                // trigger, whether the page is in sandbox mode, and whether the
                                // running status is itself a sandbox one. These are the values
                                // WorkflowHelper compares.
                                if (CurrentMode == InteractionDesignerMode.Interaction &&
                                    panel.CurrentWorkflowStatus != null &&
                                    WorkflowHelper.CanActivateWorkflow(
                                        panel.CurrentWorkflowStatus.Status,
                                        panel.AttachedAssociation.Trigger,
                                        IsInSandBoxMode,
                                        panel.CurrentWorkflowStatus.IsSandBox))
                                {
                                    e.CanExecute = true;
                                }
                            }
                            else if (e.Command == ResonanceCommands.ActivateWorkflowTriggerUsingSandboxData)
                            {
                                // The sandbox-data variant receives the whole association rather
                                // than just its Trigger, along with the same two sandbox flags.
                                if (CurrentMode == InteractionDesignerMode.Interaction &&
                                    panel.CurrentWorkflowStatus != null &&
                                    WorkflowHelper.CanActivateWorkflowUsingSandboxData(
                                        panel.CurrentWorkflowStatus.Status,
                                        panel.AttachedAssociation,
                                        IsInSandBoxMode,
                                        panel.CurrentWorkflowStatus.IsSandBox))
                                {
                                    e.CanExecute = true;
                                }
                            }
                            else if (e.Command == ResonanceCommands.DeactivateWorkflowTrigger)
                            {
                                // Deactivation is decided from the status value alone, once
                                // Interaction mode and a status are present.
                                if (CurrentMode == InteractionDesignerMode.Interaction &&
                                    panel.CurrentWorkflowStatus != null &&
                                    WorkflowHelper.CanDeactivateWorkflow(
                                        panel.CurrentWorkflowStatus.Status))
                                {
                                    e.CanExecute = true;
                                }
                            }
                            else if (e.Command == ResonanceCommands.ReactivateWorkflowTrigger)
                            {
                                if (CurrentMode == InteractionDesignerMode.Interaction &&
                                    panel.CurrentWorkflowStatus != null &&
                                    WorkflowHelper.CanReactivateWorkflow(
                                        panel.CurrentWorkflowStatus.Status))
                                {
                                    e.CanExecute = true;
                                }
                            }
                            else if (e.Command == ResonanceCommands.FireWorkflowTrigger)
                            {
                                // Firing is allowed in any designer mode when the trigger and
                                // status permit it.
                                if (panel.CurrentWorkflowStatus != null)
                                {
                                    if (WorkflowHelper.CanFireTrigger(
                                        panel.AttachedAssociation?.Trigger,
                                        panel.CurrentWorkflowStatus.Status))
                                    {
                                        e.CanExecute = true;
                                    }
                                }
                            }
                            else if (e.Command == ResonanceCommands.RollbackWorkflowTrigger)
                            {
                                // Rollback is limited to Interaction mode with a known status.
                                if (CurrentMode == InteractionDesignerMode.Interaction &&
                                    panel.CurrentWorkflowStatus != null)
                                {
                                    // Rollback also weighs the current user and the association
                                    // instance ID from the status. The same status can therefore
                                    // enable rollback for one user and not for another.
                                    if (WorkflowHelper.CanRollbackWorkflow(panel.CurrentWorkflowStatus.Status, panel.CurrentWorkflowStatus.IsSandBox, this.CurrentUser, panel.CurrentWorkflowStatus.workflowAssociationInstanceID))
                                        e.CanExecute = true;
                                }
                            }
                            else if (e.Command == ResonanceCommands.PlayWorkflowInstance)
                            {
                                // Play, Pause and Stop for trigger panels each depend only on the
                                // workflow status.
                                if (panel.CurrentWorkflowStatus != null)
                                {
                                    if (WorkflowHelper.CanPlayWorkflow(panel.CurrentWorkflowStatus.Status))
                                    {
                                        e.CanExecute = true;
                                    }
                                }
                            }
                            else if (e.Command == ResonanceCommands.PauseWorkflowInstance)
                            {
                                if (panel.CurrentWorkflowStatus != null)
                                {
                                    if (WorkflowHelper.CanPauseWorkflow(panel.CurrentWorkflowStatus.Status))
                                    {
                                        e.CanExecute = true;
                                    }
                                }
                            }
                            else if (e.Command == ResonanceCommands.StopWorkflowInstance)
                            {
                                if (panel.CurrentWorkflowStatus != null)
                                {
                                    if (WorkflowHelper.CanStopWorkflow(panel.CurrentWorkflowStatus.Status))
                                    {
                                        e.CanExecute = true;
                                    }
                                }
                            }
                        }

                        else if (panel.Mode == InteractionDesigner.InteractionActivityPanelMode.ActivityPanel)
                        {
                            // On activity panels, only Fire and Play can become enabled from this
                            // group. Activate, Deactivate, Reactivate, Rollback, Pause and Stop
                            // stay disabled.
                            if (e.Command == ResonanceCommands.FireWorkflowTrigger)
                            {
                                if (panel.CurrentActivityStatus != null)
                                {
                                    // No trigger is passed, because an activity panel is judged by
                                    // its activity status. Firing is also refused when the
                                    // attached activity is referenced as an additional input
                                    // source by a delay, even if the status would allow it.
                                    if (WorkflowHelper.CanFireTrigger(
                                        null,
                                        panel.CurrentActivityStatus.Status) &&
                                        !this.IsDelayReferencedAsAdditionalInputSource(panel.AttachedActivity))
                                    {
                                        e.CanExecute = true;
                                    }
                                }
                            }
                            else if (e.Command == ResonanceCommands.PlayWorkflowInstance)
                            {
                                // Play applies to activity panels only when the activity is a
                                // BroadcastActivity. Other activity types leave Play disabled.
                                var broadcastActivity = panel.AttachedActivity as Process.Interactions.Workflow.BroadcastActivity;
                                if (broadcastActivity != null)
                                {
                                    if (panel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanPlayBroadcastActivity(
                                            broadcastActivity,
                                            panel.CurrentActivityStatus.Status))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PlayDataflowInstance ||
                    e.Command == ResonanceCommands.PauseDataflowInstance ||
                    e.Command == ResonanceCommands.StopDataflowInstance ||
                    e.Command == ResonanceCommands.SkipForwardDataflowInstance)
                {
                    // The dataflow controls only respond to activity panels passed directly as the
                    // parameter. Nothing is taken from the selection here.
                    var viewPanel = e.Parameter as InteractionDesigner.InteractionActivityPanel;
                    if (viewPanel != null)
                    {

                        // Dataflow activities are checked first. If an activity is both a dataflow
                        // and an action, it is handled here and never reaches the action branch,
                        // because of the return below.
                        if (viewPanel.Mode == InteractionDesigner.InteractionActivityPanelMode.ActivityPanel)
                        {
                            // Any activity implementing IDataFlowActivity is routed here, whether
                            // interactive or not.
                            var dataFlow = viewPanel.AttachedActivity as Process.Interactions.Workflow.IDataFlowActivity;
                            if (dataFlow != null)
                            {
                                // Only the interactive dataflow type counts as interactive here.
                                // That flag changes how Play and Stop are judged, and it is the
                                // only way Skip Forward can be enabled. A non-interactive dataflow
                                // never enables Skip Forward.
                                bool isInteractive = dataFlow is Process.Interactions.Workflow.InteractiveDataflowActivity;
                                if (e.Command == ResonanceCommands.PlayDataflowInstance)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanPlayDataflow(viewPanel.CurrentActivityStatus.Status, isInteractive))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                else if (e.Command == ResonanceCommands.PauseDataflowInstance)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanPauseDataflow(viewPanel.CurrentActivityStatus.Status))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                else if (e.Command == ResonanceCommands.StopDataflowInstance)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanStopDataflow(viewPanel.CurrentActivityStatus.Status, isInteractive))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                else if (e.Command == ResonanceCommands.SkipForwardDataflowInstance &&
                                           isInteractive)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanSkipForwardInteractiveActivity(viewPanel.CurrentActivityStatus.Status))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                // The return ends evaluation for dataflow activities even when no
                                // predicate matched, so the action and broadcast checks below
                                // cannot enable the command for them.
                                return;
                            }
                        }
                        // Reached only when the activity is not a dataflow. Action activities get
                        // their own predicates here.
                        if (viewPanel.Mode == InteractionDesigner.InteractionActivityPanelMode.ActivityPanel)
                        {
                            var actionFlow = viewPanel.AttachedActivity as Process.Interactions.Workflow.IActionActivity;
                            if (actionFlow != null)
                            {
                                // An action counts as interactive either by being the interactive
                                // dataflow type or through the activity's own IsInteractive flag.
                                // This branch has no Skip Forward case, so Skip Forward stays
                                // disabled for actions.
                                bool isInteractive = actionFlow is Process.Interactions.Workflow.InteractiveDataflowActivity ||
                                    viewPanel.AttachedActivity.IsInteractive;
                                if (e.Command == ResonanceCommands.PlayDataflowInstance)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanPlayActionActivity(viewPanel.CurrentActivityStatus.Status, isInteractive))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                else if (e.Command == ResonanceCommands.PauseDataflowInstance)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanPauseActionActivity(actionFlow, viewPanel.CurrentActivityStatus.Status))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                else if (e.Command == ResonanceCommands.StopDataflowInstance)
                                {
                                    if (viewPanel.CurrentActivityStatus != null)
                                    {
                                        if (WorkflowHelper.CanStopActionActivity(actionFlow, viewPanel.CurrentActivityStatus.Status, isInteractive))
                                        {
                                            e.CanExecute = true;
                                        }
                                    }
                                }
                                // As with dataflows, handling ends here for actions whether or not
                                // the command was enabled.
                                return;
                            }
                        }
                        // Broadcast activities that are neither dataflows nor actions can only
                        // have Play enabled. Pause, Stop and Skip Forward stay disabled for them.
                        if (viewPanel.Mode == InteractionDesigner.InteractionActivityPanelMode.ActivityPanel &&
                            viewPanel.AttachedActivity is Process.Interactions.Workflow.BroadcastActivity)
                        {
                            if (e.Command == ResonanceCommands.PlayDataflowInstance)
                            {
                                if (viewPanel.CurrentActivityStatus != null)
                                {
                                    // Broadcasts reuse the action play rule with interactivity
                                    // fixed to false.
                                    if (WorkflowHelper.CanPlayActionActivity(viewPanel.CurrentActivityStatus.Status, false))
                                    {
                                        e.CanExecute = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported through the shared handler under the "UI Policy" label
                // rather than rethrown. CanExecute keeps whatever value it had when the exception
                // was thrown.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
