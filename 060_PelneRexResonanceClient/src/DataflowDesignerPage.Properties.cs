/*
 * Routes the designer page's WPF routed commands and canvas drag-over events to page behaviour.
 * The CanExecute handlers rely on WPF's default of false and only set CanExecute to true when the
 * page mode, the loaded audience, its persistence state, the canvas selection or the command
 * parameter allow it. The Executed handlers then send the same commands to the page's Control_
 * methods. Instance play, pause and stop are gated on the current instance status summary, and
 * each replaces that summary with the service's reply before refreshing. Every handler catches
 * exceptions and passes them to the shared UI exception handler under the "UI Policy" label, so a
 * failure is reported rather than propagated into command routing.
 */
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.Client
{
    public partial class DataflowDesignerPage
    {
        /// <summary>
        /// Decides which designer commands are available by comparing e.Command against each
        /// command in turn. The first matching branch decides, and any command not listed stays
        /// disabled. Because e.CanExecute starts as false, each branch only switches it on when its
        /// conditions hold.
        /// </summary>
        private void CommandBinding_CanExecute(
            object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.CreateNewProcess)
                {
                    // New processes can only be created in Audience mode and after the page has
                    // finished initialising.
                    if (CurrentMode == DataflowDesignerMode.Audience && _pageInitialised)
                    {
                        // A string parameter narrows the command to a database group. "OnlyNoSQL"
                        // is enabled only when the session is in a NoSQL database mode, while
                        // "EmbeddedNoSQL" and "SQL" are enabled only when it is not. Any other
                        // string leaves the command disabled.
                        if (e.Parameter is string groupFilter)
                        {
                            if (groupFilter == "OnlyNoSQL" && ClientSession.IsInAnyNoSQLDatabaseMode == true)
                            {
                                e.CanExecute = true;
                            }
                            else if (groupFilter == "EmbeddedNoSQL" && ClientSession.IsInAnyNoSQLDatabaseMode == false)
                            {
                                e.CanExecute = true;
                            }
                            else if (groupFilter == "SQL" && ClientSession.IsInAnyNoSQLDatabaseMode == false)
                            {
                                e.CanExecute = true;
                            }
                        }
                        else
                        {
                            // Without a string parameter the command opens the helper panel (see
                            // the Executed handler), so only the mode and initialisation checks
                            // apply.
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.LoadProcess)
                {
                    if (CurrentMode == DataflowDesignerMode.Audience && _pageInitialised)
                    {
                        // Loading follows the same mode and initialisation rule as creating a new
                        // process.
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ValidateProcess)
                {
                    // Validation only needs an audience to be loaded, in any mode.
                    if (CurrentAudience != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewTestProcessMenu)
                {
                    // The test menu also requires the test loader worker to exist and be idle, so
                    // it cannot be reopened while a test load is running.
                    if ((CurrentAudience != null) &&
                        _testLoaderWorker != null && !_testLoaderWorker.IsBusy)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewProcessSnapshotMenu)
                {
                    // Snapshots are offered only for an audience in Audience mode that has no
                    // unsaved changes, meaning its state is Unchanged.
                    if (CurrentMode == DataflowDesignerMode.Audience &&
                        CurrentAudience != null &&
                        CurrentAudience.PersistanceState == ePersistanceState.Unchanged)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ConfigureProcessBlock)
                {
                    // Configuration accepts a block passed as the parameter, or a note that is not
                    // already being edited. Otherwise it falls back to the canvas selection, which
                    // must contain exactly one ProcessBlockPanelUI; two or more selected panels
                    // leave it disabled here.
                    if (e.Parameter is IBlock)
                    {
                        e.CanExecute = true;
                    }
                    else if (e.Parameter is DesignerNote note && !note.IsInEditMode)
                    {
                        e.CanExecute = true;
                    }
                    else if (designerCanvas.SelectedContents
                        .Where(block => block is ProcessBlockPanelUI)
                        .Count() == 1)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.PromoteProcessBlock)
                {
                    if (e.Parameter is IBlock block)
                    {
                        // The parent's child collection decides whether the block can move up. A
                        // block with no parent cannot be promoted.
                        if (block.Parent != null && block.Parent.Children.CanPromote(block))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteProcessBlock)
                {
                    if (e.Parameter is IBlock block)
                    {
                        // Demotion mirrors promotion: it needs a parent whose child collection
                        // allows the block to move down.
                        if (block.Parent != null && block.Parent.Children.CanDemote(block))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveProcessBlock)
                {
                    // Removal is blocked on a read-only canvas. The three checks below are
                    // separate ifs, so any one of them enables it: a panel parameter, a note
                    // parameter, or a null parameter with a non-empty selection.
                    if (designerCanvas != null && !designerCanvas.IsReadOnly)
                    {
                        if (e.Parameter is IProcessBlockPanel)
                        {
                            e.CanExecute = true;
                        }
                        if (e.Parameter is DesignerNote)
                        {
                            e.CanExecute = true;
                        }
                        if (e.Parameter == null && designerCanvas.SelectedElements.Count > 0)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveConnection)
                {
                    // A connection can be removed only when it is passed as the parameter and the
                    // canvas is writable.
                    if (designerCanvas != null && !designerCanvas.IsReadOnly &&
                        e.Parameter is DesignerConnection)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveProcess)
                {
                    // Save is enabled only when the audience has pending changes, in state Edited
                    // or ModifiedAndFlushed. An Unchanged audience has nothing to save.
                    if (CurrentAudience != null &&
                        CurrentMode == DataflowDesignerMode.Audience &&
                        (CurrentAudience.PersistanceState == ePersistanceState.Edited ||
                         CurrentAudience.PersistanceState == ePersistanceState.ModifiedAndFlushed))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveItemAsTemplate)
                {
                    // Saving as a template is offered only for an audience that is not itself a
                    // file template. The two template commands below require the opposite.
                    if (CurrentAudience != null &&
                        CurrentMode == DataflowDesignerMode.Audience &&
                        CurrentAudience.IsFileTemplate == false)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CreateNewItemFromTemplate)
                {
                    // Creating a new item from a template also requires the template to have no
                    // unsaved changes.
                    if (CurrentAudience != null &&
                        CurrentMode == DataflowDesignerMode.Audience &&
                        CurrentAudience.IsFileTemplate == true &&
                        CurrentAudience.PersistanceState == ePersistanceState.Unchanged)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveTemplateAsFile)
                {
                    if (CurrentAudience != null &&
                        CurrentMode == DataflowDesignerMode.Audience &&
                        CurrentAudience.IsFileTemplate == true)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.SaveAsProcess)
                {
                    if (CurrentAudience != null &&
                        CurrentMode == DataflowDesignerMode.Audience)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.ViewProcessBlockInstanceDetails)
                {
                    // Instance details are offered only for a panel that reports it has them.
                    if (e.Parameter is IProcessBlockPanel pbp)
                    {
                        if (pbp.HasInstanceDetails)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RefreshProcessInstanceStatus)
                {
                    // Refreshing status applies only when viewing an audience instance with a
                    // status summary already loaded.
                    if (CurrentMode == DataflowDesignerMode.AudienceInstance && CurrentInstanceStatusSummary != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard)
                {
                    // Copying the canvas image needs four things: the parameter must be a canvas
                    // with at least one element, an audience must be loaded, and the wait overlay
                    // must exist and not be waiting. As a result the command stays disabled while
                    // the overlay shows a wait state.
                    if (e.Parameter is DesignerCanvas canvas
                        && CurrentAudience != null
                        && this.waitOverlay != null
                        && !this.waitOverlay.IsWaiting)
                    {
                        if (canvas.DesignerElements.Any())
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    if (designerCanvas != null && !designerCanvas.IsReadOnly)
                    {
                        // Unlike the other branches, this one assigns the result directly. It is
                        // true when at least one selected item is a process block panel or a note,
                        // and false when the selection holds neither.
                        if (designerCanvas.SelectedContents != null && designerCanvas.SelectedContents.Count > 0)
                        {
                            // we can copy a process block or a note
                            e.CanExecute = designerCanvas.SelectedContents.Where(
                                content => content is IProcessBlockPanel ||
                                content is DesignerNote).Any();
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PasteOntoCanvas)
                {
                    // Paste checks the session's clipboard entries for copied blocks or notes, and
                    // then also requires a writable canvas.
                    if (CurrentSession.SessionObjects.IsCopiedToClipboard("Audience Blocks") ||
                        CurrentSession.SessionObjects.IsCopiedToClipboard("Audience Notes"))
                    {
                        if (designerCanvas != null && !designerCanvas.IsReadOnly)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised during the checks is reported through the shared UI
                // handler. CanExecute keeps whatever value it had already reached, normally false.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Carries out the commands enabled above, mostly by delegating to Control_ methods. It
        /// does not repeat the mode or persistence checks made in CommandBinding_CanExecute.
        /// </summary>
        private void CommandBinding_Executed(
            object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.CreateNewProcess)
                {
                    if (e.Parameter as string != null)
                    {
                        // "OnlyNoSQL" and "EmbeddedNoSQL" both create a document audience. Any
                        // other string, including "SQL", creates a dataflow.
                        if ((string)e.Parameter == "OnlyNoSQL" || (string)e.Parameter == "EmbeddedNoSQL")
                        {
                            Control_CreateNewDocumentAudience();
                        }
                        else
                        {
                            Control_CreateNewDataflow();
                        }
                    }
                    else
                    {
                        // Without a string parameter, the command only updates and shows the
                        // helper panel, and hides the properties panel at the same time.
                        designerHelperPanel.Update();
                        this.ArePropertiesVisible = false;
                        this.IsHelperPanelVisible = true;
                    }
                }
                else if (e.Command == ResonanceCommands.LoadProcess)
                {
                    Control_LoadAudience();
                }
                else if (e.Command == ResonanceCommands.ValidateProcess)
                {
                    Control_ValidateCurrentProcess();
                }
                else if (e.Command == ResonanceCommands.ViewTestProcessMenu)
                {
                    Control_ViewTestProcessMenu();
                }
                else if (e.Command == ResonanceCommands.ViewProcessSnapshotMenu)
                {
                    Control_ViewProcessSnapshotMenu();
                }
                else if (e.Command == ResonanceCommands.ConfigureProcessBlock)
                {
                    // A block parameter is configured directly, and a note parameter is switched
                    // into edit mode.
                    if (e.Parameter as IBlock != null)
                    {
                        // Single block.
                        Control_ConfigureProcessBlock((IBlock)e.Parameter);
                    }
                    else if (e.Parameter as DesignerNote != null)
                    {
                        ((DesignerNote)e.Parameter).IsInEditMode = true;
                    }
                    else
                    {
                        // Two or more has been selected.
                        var firstOneSelected = designerCanvas.SelectedContents
                            .Where(block => block is ProcessBlockPanelUI p && p.AttachedBlock != null)
                            .Select(block => ((ProcessBlockPanelUI)block).AttachedBlock)
                            .FirstOrDefault();
                        // When no block or note is passed, the first entry in SelectedContents
                        // that is a panel with an attached block is configured. If none has an
                        // attached block, nothing happens.
                        if (firstOneSelected != null)
                        {
                            Control_ConfigureProcessBlock(firstOneSelected);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.PromoteProcessBlock)
                {
                    if (e.Parameter as IBlock != null)
                    {
                        var blockToPromote = (IBlock)e.Parameter;
                        // A block with no parent is ignored, and the parent's child collection
                        // performs the move.
                        if (blockToPromote.Parent != null)
                        {
                            blockToPromote.Parent.Children.PromoteObject(blockToPromote);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteProcessBlock)
                {
                    if (e.Parameter as IBlock != null)
                    {
                        var blockToDemote = (IBlock)e.Parameter;
                        // Same rule as promotion: a parentless block is ignored, and the move is
                        // left to the parent's child collection.
                        if (blockToDemote.Parent != null)
                        {
                            blockToDemote.Parent.Children.DemoteObject(blockToDemote);
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveProcessBlock)
                {
                    // A single panel or note is removed directly. Any other parameter, including
                    // null, removes the whole canvas selection.
                    if (e.Parameter as IProcessBlockPanel != null)
                    {
                        // Single block.
                        Control_RemoveProcessBlock((IProcessBlockPanel)e.Parameter);
                    }
                    else if (e.Parameter as DesignerNote != null)
                    {
                        Control_RemoveProcessBlock((IDesignerContent)e.Parameter);
                    }
                    else
                    {
                        // Two or more has been selected.
                        Control_RemoveSelectedProcessBlocks();
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveConnection)
                {
                    if (e.Parameter as DesignerConnection != null)
                    {
                        Control_RemoveConnection((DesignerConnection)e.Parameter);
                    }
                }
                else if (e.Command == ResonanceCommands.SaveProcess)
                {
                    // The three flags distinguish the save variants. Save passes all false, Save
                    // As sets the first, and Save Item As Template sets the first two; their
                    // meaning is defined in Control_SaveCurrentProcess.
                    Control_SaveCurrentProcess(false, false, false);
                }
                else if (e.Command == ResonanceCommands.SaveAsProcess)
                {
                    Control_SaveCurrentProcess(true, false, false);
                }
                else if (e.Command == ResonanceCommands.SaveItemAsTemplate)
                {
                    Control_SaveCurrentProcess(true, true, false);
                }
                else if (e.Command == ResonanceCommands.SaveTemplateAsFile)
                {
                    Control_SaveTemplateAsFile();
                }
                else if (e.Command == ResonanceCommands.CreateNewItemFromTemplate)
                {
                    Control_CreateNewItemFromTemplate();
                }
                else if (e.Command == ResonanceCommands.ViewProcessBlockInstanceDetails)
                {
                    // The parameter is passed with an as cast, so a parameter that is not a panel
                    // arrives as null.
                    Control_ViewProcessBlockInstanceDetails(e.Parameter as IProcessBlockPanel);
                }
                else if (e.Command == ResonanceCommands.RefreshProcessInstanceStatus)
                {
                    Control_RefreshProcessInstanceStatus(false);
                }
                else if (e.Command == ResonanceCommands.CopyImageToClipboard)
                {
                    Control_CopyCanvasImageToClipboard();
                }
                else if (e.Command == ApplicationCommands.Copy)
                {
                    Control_CopySelectedElementsToClipboard();
                }
                else if (e.Command == ResonanceCommands.PasteOntoCanvas)
                {
                    Control_PasteFromClipboard();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Enables play, pause and stop for the viewed dataflow instance by asking WorkflowHelper
        /// whether the current DataflowStatus permits each change. With no status summary, all
        /// three stay disabled.
        /// </summary>
        private void DataflowInstanceCommand_CanExecute(
            object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (CurrentInstanceStatusSummary != null)
                {
                    if (e.Command == ResonanceCommands.PlayDataflowInstance)
                    {
                        if (WorkflowHelper.CanPlayDataflow(CurrentInstanceStatusSummary.DataflowStatus, false))
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Command == ResonanceCommands.PauseDataflowInstance)
                    {
                        if (WorkflowHelper.CanPauseDataflow(CurrentInstanceStatusSummary.DataflowStatus))
                        {
                            e.CanExecute = true;
                        }
                    }
                    else if (e.Command == ResonanceCommands.StopDataflowInstance)
                    {
                        if (WorkflowHelper.CanStopDataflow(CurrentInstanceStatusSummary.DataflowStatus, false))
                        {
                            e.CanExecute = true;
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
        /// Each action shows a wait cursor and sends a request for the instance's workflow
        /// association and activity IDs. It then replaces CurrentInstanceStatusSummary with the
        /// returned summary and refreshes the displayed status.
        /// </summary>
        private void DataflowInstanceCommand_Executed(
            object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.PlayDataflowInstance)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The returned summary becomes the current one, so the CanExecute handler
                    // above bases its next play, pause or stop decision on the status after this
                    // request.
                    CurrentInstanceStatusSummary = WorkflowService.RequestPlayActivity(
                        CurrentInstanceStatusSummary.WorkflowAssociationInstanceID,
                        CurrentInstanceStatusSummary.ActivityID);
                    Control_RefreshProcessInstanceStatus(false);
                }
                else if (e.Command == ResonanceCommands.PauseDataflowInstance)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    CurrentInstanceStatusSummary = WorkflowService.RequestPauseActivity(
                        CurrentInstanceStatusSummary.WorkflowAssociationInstanceID,
                        CurrentInstanceStatusSummary.ActivityID);
                    Control_RefreshProcessInstanceStatus(false);
                }
                else if (e.Command == ResonanceCommands.StopDataflowInstance)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    CurrentInstanceStatusSummary = WorkflowService.RequestStopActivity(
                        CurrentInstanceStatusSummary.WorkflowAssociationInstanceID,
                        CurrentInstanceStatusSummary.ActivityID);
                    Control_RefreshProcessInstanceStatus(false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // The finally block clears the cursor override after success or failure. Because
                // the refresh runs inside the try, the wait cursor stays on until the refresh has
                // also finished.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows the properties panel. The close button below hides it again, as does the
        /// CreateNewProcess command when it opens the helper panel.
        /// </summary>
        private void btnProperties_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ArePropertiesVisible = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void btnCloseProperties_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.ArePropertiesVisible = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Sets the drag effect and selection feedback while something is dragged over the canvas.
        /// Named data types are checked against a panel under the pointer or a nearby element, and
        /// toolbox items are accepted only in Audience mode. Anything else, and every drag when no
        /// audience is loaded, is refused with None.
        /// </summary>
        private void designerCanvas_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                if (this.CurrentAudience != null)
                {
                    // isInternal reports whether the data originated inside the designer. It
                    // decides whether a drag that is not over a panel is handled at all.
                    var typeName = DragDropHelper.GetTypeNameFromDataObject(e.Data, out bool isInternal);

                    var dropPosition = MouseLocationHelper.GetMousePosition(this.designerCanvas);
                    // Document audiences accept only "Selection Rule". Other audiences also accept
                    // "Audience", "Cell List" and "Model Project".
                    if ((this.IsDocumentAudience && typeName == "Selection Rule") ||
                        (!this.IsDocumentAudience && (typeName == "Selection Rule" || typeName == "Audience" || typeName == "Cell List" || typeName == "Model Project")))
                    {
                        // User is hovering over a block?
                        var e2 = DesignerCanvas.GetElementFromObject(
                            e.OriginalSource as DependencyObject);
                        // When the pointer is directly over a process block panel, the panel
                        // itself decides through CanDrop, given the type name and the internal
                        // flag, whether to show Link or None.
                        if (e2 != null && e2.DesignerContent is IProcessBlockPanel)
                        {
                            var pbp = (IProcessBlockPanel)e2.DesignerContent;
                            if (pbp.CanDrop(typeName, isInternal) == true)
                            {
                                e.Effects = DragDropEffects.Link;
                            }
                            else
                            {
                                e.Effects = DragDropEffects.None;
                            }
                            e.Handled = true;
                        }
                        else if (isInternal == false)
                        {
                            // Find a block underneath the pointer that we can apply this to.
                            IDesignerElement? candidate = designerCanvas.GetElementWithinDistance(dropPosition, 200d);
                            // External data that is not over a panel highlights the element within
                            // 200 units of the pointer, if there is one. Internal data in the same
                            // position is left unhandled, with its effects untouched.
                            if (candidate != null)
                            {
                                // Selection is rebuilt only when the candidate is not already the
                                // sole selected element. This avoids clearing and re-adding it on
                                // every DragOver event while the pointer stays near the same
                                // element.
                                if (designerCanvas.SelectedElements.Count != 1 || designerCanvas.SelectedElements[0] != candidate)
                                {
                                    designerCanvas.ClearSelection();
                                    candidate.IsSelected = true;
                                    designerCanvas.SelectedElements.Add(candidate);
                                }
                            }
                            else if (designerCanvas.SelectedElements.Count > 0)
                            {
                                // When nothing is close enough, any earlier highlight is cleared,
                                // but the drag is still shown as a link.
                                designerCanvas.ClearSelection();
                            }
                            e.Effects = DragDropEffects.Link;
                            e.Handled = true;
                        }
                    }
                    else if (this.CurrentMode == DataflowDesignerMode.Audience &&
                             e.Data.GetDataPresent(typeof(ToolboxItem)))
                    {
                        // The cast follows the GetDataPresent check above, which confirmed that
                        // the ToolboxItem format is present.
                        var item = (ToolboxItem)e.Data.GetData(
                            typeof(ToolboxItem));
                        // A note is shown as a link wherever the pointer is. Instead of
                        // highlighting a nearby element, it clears the selection.
                        if (item.Tag is ProcessBlockType && (ProcessBlockType)item.Tag == ProcessBlockType.DesignerNote)
                        {
                            e.Effects = DragDropEffects.Link;

                            if (designerCanvas.SelectedElements.Count > 0)
                            {
                                designerCanvas.ClearSelection();
                            }

                            e.Handled = true;
                        }
                        else if (item.Tag is ProcessBlockType || item.Tag is DataManagementProject)
                        {
                            // This is a block we might be able to drop.
                            e.Effects = DragDropEffects.Link;
                            // Other blocks and data management projects highlight the element
                            // within 200 units, using the same selection rules as external named
                            // data above.
                            IDesignerElement? candidate = designerCanvas.GetElementWithinDistance(dropPosition, 200d);
                            if (candidate != null)
                            {
                                if (designerCanvas.SelectedElements.Count != 1 || designerCanvas.SelectedElements[0] != candidate)
                                {
                                    designerCanvas.ClearSelection();
                                    candidate.IsSelected = true;
                                    designerCanvas.SelectedElements.Add(candidate);
                                }
                            }
                            else if (designerCanvas.SelectedElements.Count > 0)
                            {
                                designerCanvas.ClearSelection();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            // Toolbox items whose tag is neither a block type nor a data
                            // management project are refused.
                            e.Effects = DragDropEffects.None;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Any other data, or toolbox items outside Audience mode, cannot be
                        // dropped.
                        e.Effects = DragDropEffects.None;
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
