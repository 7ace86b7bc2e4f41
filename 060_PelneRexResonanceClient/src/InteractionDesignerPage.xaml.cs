/*
 * Decides when each of the designer page's routed commands is enabled, and runs the commands when
 * they are invoked. CommandBinding_CanExecute looks at the page's shared state to answer a
 * command's query: the load worker, CurrentMode, Initialised, CurrentInteraction and its
 * persistence state, user permissions, the canvas selection and the two overlays.
 * CommandBinding_Executed sends the same commands to the page's Control_ methods and mostly relies
 * on those earlier checks instead of repeating them. Both handlers catch every exception and pass
 * it to AppMessageExceptionHandler under the "UI Policy" label, so a failing check or action never
 * propagates to the command system.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.Client
{
    public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, IConfigPanelHost
    {
        #region ResonancePage Members
        /// <summary>
        /// e.CanExecute starts out false, so every branch below only switches it on when its
        /// conditions hold. A command that matches no branch, or a branch whose test fails, stays
        /// disabled. The early return on a busy _loadWorker disables every command, including
        /// UpdateAIModel, for as long as a load runs.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // If a check throws, for example on a null CurrentUser, the handler reports the
            // exception and CanExecute keeps whatever value it had. That value is false unless a
            // branch had already set it.
            try
            {
                // NEVER do we want one command to execute while another is executing, and that's what we're really
                // applying here.
                if (_loadWorker != null && _loadWorker.IsBusy)
                {
                    // A command is active, so don't execute ANY commands
                    return;
                }

                // Creating and loading need the page to be initialised and in Interaction mode,
                // but they do not need a current interaction. These are the only commands that
                // test Initialised.
                if (e.Command == ResonanceCommands.CreateNewInteraction && CurrentMode == InteractionDesignerMode.Interaction && Initialised == true)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.LoadInteraction && CurrentMode == InteractionDesignerMode.Interaction && Initialised == true)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.SaveAsInteraction)
                {
                    // Save As needs the "Interaction - Save" permission, but it does not care
                    // whether anything has changed. An unchanged interaction can therefore be
                    // saved under a new name while plain Save stays disabled.
                    if (CurrentInteraction != null && CurrentMode == InteractionDesignerMode.Interaction && CurrentUser.HasPermission("Interaction - Save") == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RefreshInteractionStatus)
                {
                    // Refresh has no mode or permission test, so it stays available outside
                    // Interaction mode whenever an interaction is loaded.
                    if (CurrentInteraction != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveInteraction)
                {
                    // Plain Save also needs PersistanceState to be anything other than Unchanged.
                    // Once a save leaves the interaction Unchanged, this command disables itself
                    // until the next edit.
                    if (CurrentInteraction != null && CurrentMode == InteractionDesignerMode.Interaction && CurrentInteraction.PersistanceState != ePersistanceState.Unchanged && CurrentUser.HasPermission("Interaction - Save") == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveItemAsTemplate)
                {
                    // This branch and the next split on IsFileTemplate. For a loaded interaction
                    // in Interaction mode, at most one of the two template commands is enabled.
                    // Only this one also needs the save permission.
                    if (CurrentInteraction != null && CurrentMode == InteractionDesignerMode.Interaction && CurrentInteraction.IsFileTemplate == false && CurrentUser.HasPermission("Interaction - Save") == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveTemplateAsFile)
                {
                    // Exporting a file template needs no permission check, unlike the other save
                    // commands.
                    if (CurrentInteraction != null && CurrentMode == InteractionDesignerMode.Interaction && CurrentInteraction.IsFileTemplate == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.UndoAction)
                {
                    // The command parameter names the object whose undo history is used, so
                    // several editors on the page can each undo on their own. Undo is blocked
                    // while the wait overlay is busy or while the config overlay is in any state
                    // other than Collapsed, Hidden included. A missing overlay also blocks it.
                    ISerializor originator = e.Parameter as ISerializor;
                    if (originator != null && originator.UndoRedoManager != null && originator.UndoRedoManager.CanUndo == true && waitOverlay != null && waitOverlay.IsWaiting == false && configCanvasOverlay != null && configCanvasOverlay.Visibility == Visibility.Collapsed)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RedoAction)
                {
                    // This mirrors the undo check but reads CanRedo.
                    ISerializor originator = e.Parameter as ISerializor;
                    if (originator != null && originator.UndoRedoManager != null && originator.UndoRedoManager.CanRedo == true && waitOverlay != null && waitOverlay.IsWaiting == false && configCanvasOverlay != null && configCanvasOverlay.Visibility == Visibility.Collapsed)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard && e.Parameter is PelneRex.Resonance.ClientFramework.Designer.DesignerCanvas && CurrentInteraction != null && waitOverlay != null && waitOverlay.IsWaiting == false)
                {
                    // make sure we have designer elements on the canvas
                    if (((PelneRex.Resonance.ClientFramework.Designer.DesignerCanvas)e.Parameter).DesignerElements.Any())
                    {
                        // The parameter must be the canvas itself, an interaction must be loaded
                        // and no wait may be running. An empty canvas leaves the command disabled
                        // even when an interaction is open.
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.OpenProcessInstance && e.Parameter is DataflowStatusSummary)
                {
                    // This command depends only on the parameter's type. It needs no interaction
                    // and no particular mode.
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.AddNewLinkedNode)
                {
                    if (CurrentInteraction != null && CurrentMode == InteractionDesignerMode.Interaction)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveBlock)
                {
                    if (CurrentMode == InteractionDesignerMode.Interaction)
                    {
                        // A panel can veto its own removal through CanRemove, but a note can
                        // always be removed. Any other kind of parameter leaves the command
                        // disabled.
                        if (e.Parameter is InteractionActivityPanel)
                        {
                            InteractionActivityPanel panel = e.Parameter as InteractionActivityPanel;
                            if (panel.CanRemove() == true)
                            {
                                e.CanExecute = true;
                            }
                        }
                        else if (e.Parameter is DesignerNote)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveConnection)
                {
                    if (CurrentMode == InteractionDesignerMode.Interaction && e.Parameter is DesignerConnection)
                    {
                        DesignerConnection connection = e.Parameter as DesignerConnection;
                        // Whether a connection can be removed is decided by the content of its
                        // source element, which is asked about the sink. A connection with a null
                        // source, null source content or null sink is never removable.
                        if (connection.Source != null && connection.Source.DesignerContent != null && connection.Sink != null && connection.Source.DesignerContent.CanRemoveConnection(connection.Sink) == true)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (CurrentMode == InteractionDesignerMode.Interaction)
                    {
                        // Notes are removable without a loaded interaction, but hierarchy nodes
                        // need one. CommandBinding_Executed sends hierarchy nodes to
                        // Control_RemoveLinkedNode and everything else to the selection removal.
                        if (e.Parameter is DesignerNote)
                        {
                            e.CanExecute = true;
                        }
                        else if (CurrentInteraction != null && e.Parameter is OrganisationHierarchyNode)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveSelectedBlocks)
                {
                    // An empty selection leaves the command disabled before the loop runs.
                    if (CurrentInteraction != null && CurrentMode == InteractionDesignerMode.Interaction && designerCanvas.SelectedElements.Count > 0)
                    {
                        // if the command comes from the delete key, then we do NOT want to remove the blocks from
                        // configuration mode
                        var keyBoundCommand = e.Parameter is string && ((string)e.Parameter) == "FromDeleteKey";

                        // ok becomes true as soon as any selected element is removable, and a
                        // panel that cannot be removed does not reset it. A config-mode panel
                        // reached through the Delete key vetoes the whole command and breaks out
                        // of the loop. For example, with a removable note then a config-mode panel
                        // selected, the note sets ok true and the panel sets it back to false.
                        // Through the menu, that same config-mode panel counts as removable if
                        // CanRemove allows it.
                        var ok = false;
                        foreach (var selectedElement in designerCanvas.SelectedElements)
                        {
                            if (selectedElement is IDesignerElement &&
                                (selectedElement as IDesignerElement).DesignerContent is InteractionActivityPanel)
                            {
                                InteractionActivityPanel panel =
                                    (selectedElement as IDesignerElement).DesignerContent as
                                        InteractionActivityPanel;
                                if (keyBoundCommand && panel.IsInConfigMode)
                                {
                                    ok = false;
                                    break;
                                }
                                else if (panel.CanRemove() == true)
                                {
                                    ok = true;
                                }
                            }
                            else if (selectedElement is DesignerConnection && 
                                designerCanvas.CanRemoveConnection((DesignerConnection) selectedElement) == true)
                            {
                                // Selected connections are checked through the canvas's
                                // CanRemoveConnection, not through the source content as the
                                // single RemoveConnection command does.
                                ok = true;
                            }
                            else if (selectedElement is IDesignerElement &&
                                    (selectedElement as IDesignerElement).DesignerContent is DesignerNote)
                            {
                                ok = true;
                            }
                        }

                        e.CanExecute = ok;
                    }
                }
                else if (e.Command == ResonanceCommands.ActivateAllWorkflowTriggers)
                {
                    // Bulk workflow commands need the interaction itself to be saved. Only panels
                    // whose attached association is also saved and that already have a workflow
                    // status count as candidates, so a newly added, unsaved panel never enables
                    // this.
                    if (CurrentMode == InteractionDesignerMode.Interaction && CurrentInteraction != null && CurrentInteraction.PersistanceState == ePersistanceState.Unchanged)
                    {
                        // Are all of the activity areas on the interaction in a state where they 
                        // can have everthing turned on? This should make the command with "if this command
                        // was triggered, then something would happen" semantics.
                        IEnumerable<InteractionActivityPanel> candidates = designerCanvas.DesignerElementsContents
                            .Where(content =>
                                content is InteractionActivityPanel &&
                                (content as InteractionActivityPanel).AttachedAssociation != null &&
                                (content as InteractionActivityPanel).AttachedAssociation.PersistanceState == ePersistanceState.Unchanged &&
                                (content as InteractionActivityPanel).CurrentWorkflowStatus != null)
                            .Select(content => content as InteractionActivityPanel);

                        // candidates is a lazy query, so Any() and the foreach below each run the
                        // filter over the canvas contents again.
                        if (candidates.Any())
                        {
                            foreach (InteractionActivityPanel panel in candidates)
                            {
                                // The result depends on the panel's status and trigger, and on
                                // whether the page and that workflow are in sandbox mode. The
                                // command is enabled as soon as the first qualifying panel is
                                // found, and the remaining panels are not checked.
                                if (WorkflowHelper.CanActivateWorkflow(
                                    panel.CurrentWorkflowStatus.Status, 
                                    panel.AttachedAssociation.Trigger,
                                    IsInSandBoxMode,
                                    panel.CurrentWorkflowStatus.IsSandBox) == true)
                                {
                                    e.CanExecute = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.DeactivateAllWorkflowTriggers)
                {
                    // This uses the same candidate filter as the activation branch, including the
                    // requirement that the interaction and association are saved.
                    if (CurrentMode == InteractionDesignerMode.Interaction && CurrentInteraction != null && CurrentInteraction.PersistanceState == ePersistanceState.Unchanged)
                    {
                        // Are all of the activity areas on the interaction in a state where they 
                        // can have everthing turned off? This should make the command with "if this command
                        // was triggered, then something would happen" semantics.
                        IEnumerable<InteractionActivityPanel> candidates = designerCanvas.DesignerElementsContents
                            .Where(content =>
                                content is InteractionActivityPanel &&
                                (content as InteractionActivityPanel).AttachedAssociation != null &&
                                (content as InteractionActivityPanel).AttachedAssociation.PersistanceState == ePersistanceState.Unchanged &&
                                (content as InteractionActivityPanel).CurrentWorkflowStatus != null)
                            .Select(content => content as InteractionActivityPanel);

                        if (candidates.Any())
                        {
                            foreach (InteractionActivityPanel panel in candidates)
                            {
                                // Deactivation is judged only on the workflow status. The trigger
                                // and sandbox flags that activation checks play no part here.
                                if (WorkflowHelper.CanDeactivateWorkflow(
                                    panel.CurrentWorkflowStatus.Status) == true)
                                {
                                    e.CanExecute = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.StopAllWorkflows)
                {
                    // This uses the same saved-state requirements and candidate filter as the two
                    // branches above.
                    if (CurrentMode == InteractionDesignerMode.Interaction && CurrentInteraction != null && CurrentInteraction.PersistanceState == ePersistanceState.Unchanged)
                    {
                        // Are all of the activity areas on the interaction in a state where they 
                        // can have everthing stopped? This should make the command with "if this command
                        // was triggered, then something would happen" semantics.
                        IEnumerable<InteractionActivityPanel> candidates = designerCanvas.DesignerElementsContents
                            .Where(content =>
                                content is InteractionActivityPanel &&
                                (content as InteractionActivityPanel).AttachedAssociation != null &&
                                (content as InteractionActivityPanel).AttachedAssociation.PersistanceState == ePersistanceState.Unchanged &&
                                (content as InteractionActivityPanel).CurrentWorkflowStatus != null)
                            .Select(content => content as InteractionActivityPanel);

                        if (candidates.Any())
                        {
                            foreach (InteractionActivityPanel panel in candidates)
                            {
                                // Like deactivation, stopping depends only on the status. One
                                // stoppable panel is enough to enable the command.
                                if (WorkflowHelper.CanStopWorkflow(
                                    panel.CurrentWorkflowStatus.Status) == true)
                                {
                                    e.CanExecute = true;
                                    return;
                                }
                            }
                        }
                    }
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    // A read-only canvas disables copy no matter what is selected.
                    if (designerCanvas != null && designerCanvas.IsReadOnly == false)
                    {
                        // Only notes, and panels in ActivityPanel mode with an attached activity,
                        // can be copied. Other selected elements, such as connections, are ignored
                        // rather than blocking the copy, so one qualifying element is enough.
                        var candidates = designerCanvas.SelectedElements.Where(element =>
                            element is IDesignerElement && 
                            ((element as IDesignerElement).DesignerContent is DesignerNote ||
                            ((element as IDesignerElement).DesignerContent is InteractionActivityPanel &&
                            ((element as IDesignerElement).DesignerContent as InteractionActivityPanel).Mode == InteractionActivityPanelMode.ActivityPanel &&
                            ((element as IDesignerElement).DesignerContent as InteractionActivityPanel).AttachedActivity != null)));
                        if (candidates.Any())
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PasteOntoCanvas)
                {
                    // Paste checks the session's own clipboard entries under two keys, not the
                    // system clipboard, and either key is enough. This command does not need a
                    // current interaction, only a writable canvas.
                    if ((CurrentSession.SessionObjects.IsCopiedToClipboard("Interaction Activities") ||
                            CurrentSession.SessionObjects.IsCopiedToClipboard("Interaction Notes")) && 
                            designerCanvas != null && designerCanvas.IsReadOnly == false)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RunPrompt)
                {
                    // A prompt that is empty or null keeps the command disabled.
                    if (CurrentInteraction != null && string.IsNullOrEmpty(CurrentInteraction.PromptText) == false)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.UpdateAIModel)
                {
                    // This is always enabled once past the busy-worker check at the top.
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                // Failures in a check are reported instead of thrown, because WPF re-queries
                // CanExecute often and an exception here would otherwise surface during routine UI
                // updates.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Most branches call their Control_ method without repeating the CanExecute conditions, so
        /// those methods run on the state that was checked when the command was enabled.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.CreateNewInteraction)
                {
                    // The "showHelper" parameter shows the helper panel instead of creating an
                    // interaction. Update runs before the panel is made visible so that it appears
                    // with current content.
                    if (e.Parameter is string && (string)e.Parameter == "showHelper")
                    {
                        this.designerHelperPanel.Update();
                        IsHelperPanelVisible = true;
                    }
                    else
                    {
                        this.Control_CreateNewInteraction();
                    }
                }
                else if (e.Command == ResonanceCommands.LoadInteraction)
                {
                    this.Control_LoadInteraction();
                }
                else if (e.Command == ResonanceCommands.SaveInteraction)
                {
                    // The three save commands share Control_SaveInteraction. Save passes (false,
                    // false, false), Save As sets the first flag, and Save as Template sets the
                    // first two. The third flag is false on every path here.
                    this.Control_SaveInteraction(false, false, false);
                }
                else if (e.Command == ResonanceCommands.SaveAsInteraction)
                {
                    this.Control_SaveInteraction(true, false, false);
                }
                else if (e.Command == ResonanceCommands.SaveItemAsTemplate)
                {
                    this.Control_SaveInteraction(true, true, false);
                }
                else if (e.Command == ResonanceCommands.SaveTemplateAsFile)
                {
                    // Template export has its own method instead of another flag combination on
                    // Control_SaveInteraction.
                    this.Control_SaveTemplateAsFile();
                }
                else if (e.Command == ResonanceCommands.UndoAction)
                {
                    // Undo checks only that the originator and its manager exist before passing
                    // false as the redo flag. CanUndo was already required for the command to be
                    // enabled.
                    ISerializor originator = e.Parameter as ISerializor;
                    if (originator != null && originator.UndoRedoManager != null)
                    {
                        this.Control_UndoRedoAction(originator, false);
                    }
                }
                else if (e.Command == ResonanceCommands.RedoAction)
                {
                    ISerializor originator = e.Parameter as ISerializor;
                    // Redo checks CanRedo again before passing true as the redo flag to the shared
                    // undo/redo method.
                    if (originator != null && originator.UndoRedoManager != null && originator.UndoRedoManager.CanRedo == true)
                    {
                        this.Control_UndoRedoAction(originator, true);
                    }
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard)
                {
                    // The canvas parameter that CanExecute required is not passed on, so the
                    // method works on the page's own canvas.
                    this.Control_CopyCanvasImageToClipboard();
                }
                else if (e.Command == ResonanceCommands.RefreshInteractionStatus)
                {
                    // Refresh passes false to the status update method.
                    this.Control_ForceBackgroundStatusUpdate(false);
                }
                else if (e.Command == ResonanceCommands.AddNewLinkedNode)
                {
                    this.Control_AddNewLinkedNode();
                }
                else if (e.Command == ResonanceCommands.RemoveBlock ||
                         e.Command == ResonanceCommands.RemoveConnection ||
                         e.Command == ResonanceCommands.RemoveSelectedBlocks ||
                         e.Command == ResonanceCommands.RemoveItem)
                {
                    // All four remove commands share one route. Only a hierarchy node parameter is
                    // handed on, to Control_RemoveLinkedNode. For a block, connection, note or
                    // Delete-key string, the parameter is dropped and the selection removal method
                    // runs instead.
                    if (e.Parameter is OrganisationHierarchyNode)
                    {
                        this.Control_RemoveLinkedNode(e.Parameter as OrganisationHierarchyNode);
                    }
                    else
                    {
                        this.Control_RemoveSelectedBlocks();
                    }
                }
                else if (e.Command == ResonanceCommands.ActivateAllWorkflowTriggers)
                {
                    // Each bulk workflow command maps to its own method. CanExecute has already
                    // made sure at least one panel would be affected.
                    this.Control_ActivateAllWorkflowTriggers();
                }
                else if (e.Command == ResonanceCommands.DeactivateAllWorkflowTriggers)
                {
                    this.Control_DeactivateAllWorkflowTriggers();
                }
                else if (e.Command == ResonanceCommands.StopAllWorkflows)
                {
                    this.Control_StopAllWorkflows();
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    // The standard Copy command is handled by the page's own activity copy instead
                    // of the default text copy.
                    this.Control_CopySelectedActivitiesToClipboard();
                }
                else if (e.Command == ResonanceCommands.PasteOntoCanvas)
                {
                    // Paste reads from the session clipboard that CanExecute checked.
                    this.Control_PasteFromClipboard();
                }
                else if (e.Command == ResonanceCommands.RunPrompt)
                {
                    // Running the prompt relies on CanExecute having required non-empty
                    // PromptText.
                    this.Control_RunAIPrompt();
                }
                else if (e.Command == ResonanceCommands.UpdateAIModel)
                {
                    // The returned value is discarded with the underscore, so this handler does
                    // not wait for the AI model update to finish. It passes true to the method.
                    _ = this.Control_UpdateAIModel(true);
                }
                    }
                    catch (Exception ex)
                    {
                        // As in CommandBinding_CanExecute, any exception thrown while dispatching
                        // is reported under "UI Policy" instead of propagating.
                        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                    }
                    }
        #endregion
        }
}
