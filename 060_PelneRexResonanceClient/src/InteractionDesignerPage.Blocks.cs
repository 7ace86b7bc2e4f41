/*
 * Builds and edits an interaction's diagram on a designer canvas and keeps the interaction's model
 * in step with it. Blocks come from toolbox clicks, drops and pastes. Triggers become new workflow
 * associations, and activities are attached to a parent panel or kept as orphans. Each one gets an
 * InteractionActivityPanel on the canvas, and UpdateDesigner redraws everything from the saved
 * diagram or lays it out anew. Every edit ends with StoreDiagram so the interaction's Diagram
 * mirrors the canvas, and SuppressDiagramUpdateChanges is held around edits so that redraws and
 * move handlers do not run while the canvas is changing. New, open and save pass through
 * CheckForDirtyInteraction first, and panel commands go to WorkflowService, whose returned status
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using Globalization = PelneRex.Client.Globalization;

namespace PelneRex.Resonance.Client;

/// <summary>
/// The designer members of the interaction designer page that its other pieces call:
/// the toolbox, drawing the interaction's diagram on the canvas, adding, removing, copying and pasting
/// blocks, new/open/save, the organisation links and the AI prompt and model, through the designer
/// helpers of the client framework.
/// </summary>
public partial class InteractionDesignerPage
{
    /// <summary>
    /// Session clipboard keys: copy writes under them and paste reads back under the same keys, so
    /// both sides must use equal values.
    /// </summary>
    private const string ActivitiesClipboardKey = "Interaction Activities";
    private const string NotesClipboardKey = "Interaction Notes";
    /// <summary>
    /// Size of every trigger and activity panel; drop and paste also use its height plus 30 as the
    /// spacing between rows, so 110 with these numbers.
    /// </summary>
    private static readonly Size ActivityBlockSize = new Size(120, 80);

    /// <summary>
    /// Fills the toolbox with the triggers, the activities, the note and the data management projects;
    /// clicking an entry adds its block (after the selected block when one is selected).
    /// </summary>
    private void InitialiseToolbox()
    {
        // The arrays here and below fix which types get a toolbox entry and in what order they
        // appear; a type left out has no entry to click or drag.
        var triggers = new ToolboxGroup("Triggers");
        foreach (var type in new[] { InteractionActivityType.TriggerManual, InteractionActivityType.TriggerScheduled, InteractionActivityType.TriggerRecurring, InteractionActivityType.TriggerActivityState, InteractionActivityType.TriggerOperational })
        {
            AddToolboxItem(triggers, type.ToString(), type, new InteractionToolboxItemInfo(type));
        }
        // DesignerNote sits among the activities, but clicking or dropping it adds a note rather
        // than an activity, since both handlers check for it first.
        var activities = new ToolboxGroup("Activities");
        foreach (var type in new[]
        {
            InteractionActivityType.DataFlowBatch, InteractionActivityType.DataFlowInteractive, InteractionActivityType.WorkflowDelay,
            InteractionActivityType.WorkflowWaitForTrigger, InteractionActivityType.Export, InteractionActivityType.Offer,
            InteractionActivityType.Control, InteractionActivityType.Transpromo, InteractionActivityType.Broadcast,
            InteractionActivityType.SubscriptionGroup, InteractionActivityType.Decision, InteractionActivityType.MessageList,
            InteractionActivityType.DataTransfer, InteractionActivityType.Operational, InteractionActivityType.Rollback,
            InteractionActivityType.DesignerNote,
        })
        {
            AddToolboxItem(activities, type.ToString(), type, new InteractionToolboxItemInfo(type));
        }
        var groups = new ObservableCollection<ToolboxGroup> { triggers, activities };
        // The Data Management group appears only when projects are loaded; each entry carries its
        // project so the factory can create a DataManagementProject activity for it.
        if (_dataManagementProjects != null && _dataManagementProjects.Any())
        {
            var projects = new ToolboxGroup("Data Management");
            foreach (var project in _dataManagementProjects)
            {
                AddToolboxItem(projects, project.Name, InteractionActivityType.DataManagementProject, new InteractionToolboxItemInfo(project));
            }
            groups.Add(projects);
        }
        // Unsubscribing before subscribing leaves exactly one click handler, even when the toolbox
        // is filled again.
        this.designerToolbox.Groups = groups;
        this.designerToolbox.ItemClicked -= DesignerToolbox_ItemClicked;
        this.designerToolbox.ItemClicked += DesignerToolbox_ItemClicked;
    }

    /// <summary>
    /// The Tag holds the info that the click, drop and AI model update handlers read back; the icon
    /// is chosen by activity type.
    /// </summary>
    private static void AddToolboxItem(ToolboxGroup group, string name, InteractionActivityType type, InteractionToolboxItemInfo info)
    {
        group.Children.Add(new ToolboxItem(group, name)
        {
            Icon = InteractionActivityHelper.GetActivityIconImageSource(type),
            Tag = info,
        });
    }

    private void DesignerToolbox_ItemClicked(object sender, RoutedEventArgs e)
    {
        try
        {
            // Clicks count only in interaction mode with an interaction open, and only when the
            // clicked element's data context is a toolbox entry carrying
            // InteractionToolboxItemInfo; anything else is ignored.
            if (CurrentInteraction == null || CurrentMode != InteractionDesignerMode.Interaction ||
                (e.OriginalSource as FrameworkElement)?.DataContext is not ToolboxItem { Tag: InteractionToolboxItemInfo info })
            {
                return;
            }
            // The new block follows the selected element only when exactly one element is
            // selected; with none or several, it is added on its own.
            var selected = designerCanvas.SelectedElements.Count == 1 ? designerCanvas.SelectedElements[0] as IDesignerElement : null;
            if (!info.IsActivity && info.BlockType == InteractionActivityType.DesignerNote)
            {
                // Notes ignore the selection and go to the canvas's starting position for the
                // current element count.
                this.AddDesignerNote(string.Empty, TextAlignment.Left, new Size(120, 50), designerCanvas.GetStartingPosition(designerCanvas.DesignerElements.Count));
            }
            else
            {
                this.AddActivityBlock(info, selected, null);
            }
        }
        catch (Exception ex)
        {
            // Errors, including the PageUserException thrown for limits or a refused parent, are
            // shown to the user instead of escaping the event.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Draws the current interaction on the canvas: from its saved diagram, or, when it has none, laid out
    /// one workflow a row (the trigger, then its activities to the right). Each panel shows its trigger or
    /// activity and the last status known for it.
    /// </summary>
    private void UpdateDesigner()
    {
        // Guards against re-entry, because a redraw started during another change would clear a
        // canvas that is still being built.
        if (SuppressDiagramUpdateChanges)
        {
            return;
        }
        SuppressDiagramUpdateChanges = true;
        try
        {
            // The input source connections are cleared together with the canvas, so none of them
            // still points at a panel that was removed here.
            _inputSourceConnections.Clear();
            designerCanvas.Clear();
            if (CurrentInteraction == null)
            {
                return;
            }
            // The object collection lets the saved diagram's elements find the triggers and
            // activities they show.
            var objects = InteractionActivityHelper.GetInteractionObjectCollection(CurrentInteraction, false);
            // A saved diagram with elements is drawn as stored, connections included; a missing or
            // empty one falls back to the automatic layout.
            if (CurrentInteraction.Diagram != null && CurrentInteraction.Diagram.Elements.Any())
            {
                DesignerDiagramHelper.UpdateCanvasFromDiagram(designerCanvas, CurrentInteraction.Diagram, objects, true, null);
                DesignerDiagramHelper.UpdateCanvasConnectionsFromDiagram(designerCanvas, CurrentInteraction.Diagram);
                // Panels restored from the diagram need their mode and image set from what they
                // are attached to.
                PreparePanels(designerCanvas);
            }
            else
            {
                // Each workflow association takes one row, with its trigger in column 0 and its
                // activities depth-first to the right. For example, a trigger with activity A
                // (child A1) and activity B lays out as trigger, A, A1, B in columns 0 to 3, each
                // linked to its parent.
                int row = 0;
                foreach (var association in CurrentInteraction.WorkflowAssociations)
                {
                    var start = designerCanvas.GetStartingPosition(row++);
                    var triggerElement = this.PlaceBlock(association, start, true);
                    int column = 1;
                    // A workflow without activities, or an association without a workflow, gives
                    // just the trigger panel.
                    foreach (var activity in association.Workflow?.Activities ?? new ObservableCollection<IInteractionActivity>())
                    {
                        this.PlaceActivityTree(activity, triggerElement, start, ref column);
                    }
                }
                // Orphaned activities follow the workflows, one row per tree, starting at column 0
                // with no parent link.
                foreach (var orphaned in CurrentInteraction.OrphanedActivities)
                {
                    int column = 0;
                    this.PlaceActivityTree(orphaned, null, designerCanvas.GetStartingPosition(row++), ref column);
                }
                if (CurrentInteraction.PersistanceState == ePersistanceState.Unchanged)
                {
                    // Laying out a diagram the interaction did not have is no change of the user's.
                    CurrentInteraction.Diagram = DesignerDiagramHelper.GetDiagramFromCanvas(designerCanvas);
                    // Resetting the state right after the assignment keeps an unchanged
                    // interaction unchanged, whatever the Diagram assignment did to it.
                    CurrentInteraction.PersistanceState = ePersistanceState.Unchanged;
                }
                else
                {
                    // An interaction that already has changes simply takes the laid-out diagram.
                    CurrentInteraction.Diagram = DesignerDiagramHelper.GetDiagramFromCanvas(designerCanvas);
                }
            }
            // Reapplies the last known statuses to the new panels; the new dictionary hands the
            // method a copy of the stored entries.
            this.ApplyStatusUpdates(new Dictionary<Guid, WorkflowInfo>(_lastAppliedStatusUpdates), true);
        }
        finally
        {
            // The flag is always released, also after an exception or the early return when there
            // is no interaction.
            SuppressDiagramUpdateChanges = false;
        }
    }

    /// <summary>
    /// Sets each panel's mode (trigger or activity) and image from what is attached to it.
    /// </summary>
    private static void PreparePanels(DesignerCanvas canvas)
    {
        // Only InteractionActivityPanel contents are touched; notes are left as they are.
        foreach (var panel in canvas.DesignerElementsContents.OfType<InteractionActivityPanel>())
        {
            panel.Mode = panel.AttachedAssociation != null ? InteractionActivityPanelMode.TriggerPanel : InteractionActivityPanelMode.ActivityPanel;
            panel.UpdatePanelImageSource();
        }
    }

    /// <summary>
    /// Places an activity and its descendants in one row, depth-first. The column is passed by ref
    /// so each block in the tree gets the next free column, and each sits column times
    /// AutomaticLinkDistance to the right of the row start.
    /// </summary>
    private void PlaceActivityTree(IInteractionActivity activity, IDesignerElement parent, Point rowStart, ref int column)
    {
        var element = this.PlaceBlock(activity, new Point(rowStart.X + column * AutomaticLinkDistance, rowStart.Y), true);
        column++;
        if (parent != null)
        {
            // Each placed block is linked to the block it follows in the model; the root of an
            // orphaned tree has no parent and no link.
            designerCanvas.ForceLinkElements(parent, element);
        }
        // A null child list counts as empty.
        foreach (var child in activity.Activities ?? new ObservableCollection<IInteractionActivity>())
        {
            this.PlaceActivityTree(child, element, rowStart, ref column);
        }
    }

    /// <summary>
    /// Puts a panel for a workflow association (trigger panel) or an activity on the canvas.
    /// </summary>
    private IDesignerElement PlaceBlock(ISerializor attached, Point position, bool isLoading)
    {
        // Trigger or activity mode is decided only by whether the attached object is a
        // WorkflowAssociation.
        var panel = new InteractionActivityPanel
        {
            Width = ActivityBlockSize.Width,
            Height = ActivityBlockSize.Height,
            AttachedObject = attached,
            Mode = attached is WorkflowAssociation ? InteractionActivityPanelMode.TriggerPanel : InteractionActivityPanelMode.ActivityPanel,
        };
        panel.UpdatePanelImageSource();
        // isLoading is passed to the canvas: true for redraws and pastes, false for blocks the
        // user adds.
        return designerCanvas.AddElement(panel, position, 0, isLoading);
    }

    /// <summary>
    /// The interaction keeps the canvas as its diagram.
    /// </summary>
    private void StoreDiagram()
    {
        // Does nothing without an interaction; the edit methods call this last, so the
        // interaction's diagram matches the canvas.
        if (CurrentInteraction != null)
        {
            CurrentInteraction.Diagram = DesignerDiagramHelper.GetDiagramFromCanvas(designerCanvas);
        }
    }

    /// <summary>
    /// A toolbox entry dropped on the canvas adds its block where it was dropped; an audience or offer
    /// dragged from the search toolbox adds a batch dataflow or an offer activity using it. Dropped on or
    /// near a block, the new block goes after it.
    /// </summary>
    private void DesignerCanvas_Drop(object sender, DragEventArgs e)
    {
        try
        {
            if (CurrentInteraction == null || CurrentMode != InteractionDesignerMode.Interaction)
            {
                return;
            }
            // The drop point and parent are kept in fields for the length of the drop; the finally
            // block clears them whatever happens.
            _droppedLocation = e.GetPosition(designerCanvas);
            // The parent is the element under the drop point or, failing that, one within
            // AutomaticLinkDistance of it; null means the new block stands alone.
            _droppedParentElement = DesignerCanvas.GetElementFromObject(e.OriginalSource as DependencyObject) ?? designerCanvas.GetElementWithinDistance(_droppedLocation.Value, AutomaticLinkDistance);
            // Toolbox entries are handled first and end the drop; only Audience and Offer objects
            // reach the code below.
            if (e.Data.GetDataPresent(typeof(ToolboxItem)) && ((ToolboxItem)e.Data.GetData(typeof(ToolboxItem))).Tag is InteractionToolboxItemInfo info)
            {
                if (!info.IsActivity && info.BlockType == InteractionActivityType.DesignerNote)
                {
                    this.AddDesignerNote(string.Empty, TextAlignment.Left, new Size(120, 50), _droppedLocation.Value);
                }
                else
                {
                    this.AddActivityBlock(info, _droppedParentElement, _droppedLocation);
                }
                return;
            }
            var typeName = DragDropHelper.GetTypeNameFromDataObject(e.Data, out _);
            if (typeName != "Audience" && typeName != "Offer")
            {
                return;
            }
            // Several objects can be dropped at once, so a wait cursor is shown while each one is
            // added.
            Mouse.OverrideCursor = Cursors.Wait;
            foreach (var item in DragDropHelper.GetDataObjectSerializorObjects<ISerializor>(e.Data, typeName))
            {
                _droppedFileStorageItem = item.StorageItem;
                // An Offer makes an Offer activity and an Audience makes a batch dataflow; the
                // dropped item's storage item goes in as the related file, which AddActivityBlock
                // loads to set the offer.
                var element = this.AddActivityBlock(new InteractionToolboxItemInfo(typeName == "Offer" ? InteractionActivityType.Offer : InteractionActivityType.DataFlowBatch, _droppedFileStorageItem), _droppedParentElement, _droppedLocation);
                // A batch dataflow takes the dropped audience as its template, and the diagram is
                // stored again after that.
                if (element?.DesignerContent.AttachedObject is BatchDataflowActivity dataflow && item is PelneRex.Resonance.Process.Dataflow.IAudience audience)
                {
                    dataflow.DataflowTemplate = audience;
                    this.StoreDiagram();
                }
                // Each further dropped object goes one block height plus 30 lower, 80 + 30 = 110
                // below the last, after the same parent.
                _droppedLocation = new Point(_droppedLocation.Value.X, _droppedLocation.Value.Y + ActivityBlockSize.Height + 30);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // The fields are only meaningful during one drop, so they are reset even when adding a
            // block threw.
            _droppedFileStorageItem = null;
            _droppedLocation = null;
            _droppedParentElement = null;
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// A block moved by the user is a change of the interaction's diagram (in design mode).
    /// </summary>
    private void DesignerCanvas_AfterElementMoved(object sender, ResonanceEvents.DesignerElementRoutedEventArgs e)
    {
        // Moves count only in interaction mode, outside programmatic changes and once the canvas
        // is loaded, so positioning during loading or redraws stores no diagram.
        if (CurrentMode == InteractionDesignerMode.Interaction && !SuppressDiagramUpdateChanges && designerCanvas.IsLoaded)
        {
            SuppressDiagramUpdateChanges = true;
            try
            {
                this.StoreDiagram();
            }
            finally
            {
                SuppressDiagramUpdateChanges = false;
            }
            // Commands are queried again, since storing the diagram can change whether they apply.
            CommandManager.InvalidateRequerySuggested();
        }
    }

    /// <summary>
    /// Adds the block of a toolbox entry: a trigger starts a new workflow; an activity goes after the parent
    /// block (a trigger or an activity) when one is given and accepts it, else it stands alone (orphaned).
    /// Returns the new block's element.
    /// </summary>
    private IDesignerElement AddActivityBlock(InteractionToolboxItemInfo info, IDesignerElement parentElement, Point? position)
    {
        if (CurrentInteraction == null || info == null)
        {
            return null;
        }
        IDesignerElement element;
        // The flag is held for the whole change so canvas events do not redraw or store the
        // diagram midway; it is released in finally.
        SuppressDiagramUpdateChanges = true;
        try
        {
            // A trigger entry creates a workflow association named after the type, whose trigger
            // the factory builds for that type.
            if (!info.IsActivity && InteractionActivityFactory.IsTriggerType(info.BlockType))
            {
                // Throws a user message when the trigger limit is reached; nothing has been added
                // at that point.
                if (!CanAddNewTrigger)
                {
                    throw new PageUserException(string.Format("An interaction can hold at most {0} workflows.", _maxTriggersPerInteraction));
                }
                var association = new WorkflowAssociation(CurrentInteraction, info.BlockType.ToString())
                {
                    Trigger = _activityFactory.CreateTrigger(info.BlockType),
                };
                CurrentInteraction.AddWorkflowAssociation(association);
                // Without a drop point, the trigger takes the starting position of its own row,
                // which is the index of the association just added.
                element = this.PlaceBlock(association, position ?? designerCanvas.GetStartingPosition(CurrentInteraction.WorkflowAssociations.Count - 1), false);
            }
            else
            {
                if (!CanAddNewActivity)
                {
                    throw new PageUserException(string.Format("An interaction can hold at most {0} activities.", _maxActivitiesPerInteraction));
                }
                // An entry can carry a ready activity, or just a type and a data management
                // project for the factory; a null from the factory adds nothing.
                var activity = info.IsActivity ? info.Activity : _activityFactory.CreateActivity(info.BlockType, info.DataManagementProject);
                if (activity == null)
                {
                    return null;
                }
                // For offer and broadcast activities built from a dropped file, the file is
                // loaded, and its offer is set only when it loads as an Offer.
                if (info.RelatedFile != null && (activity is OfferActivity || activity is BroadcastActivity) &&
                    StorageItemHelper.LoadSerializorObject(CurrentSession, info.RelatedFile.ID) is Offer offer)
                {
                    if (activity is OfferActivity offerActivity)
                    {
                        offerActivity.Offer = offer;
                    }
                    else
                    {
                        ((BroadcastActivity)activity).Offer = offer;
                    }
                }
                var parentPanel = parentElement?.DesignerContent as InteractionActivityPanel;
                // The activity is attached in the model before its panel is placed, so a parent
                // that refuses it throws before anything reaches the canvas.
                this.AttachActivity(activity, parentPanel);
                // Uses the given drop point, else one AutomaticLinkDistance to the right of the
                // parent, else the canvas's next starting position.
                var place = position ?? (parentElement != null
                    ? new Point(parentElement.Position.X + AutomaticLinkDistance, parentElement.Position.Y)
                    : designerCanvas.GetStartingPosition(designerCanvas.DesignerElements.Count));
                element = this.PlaceBlock(activity, place, false);
                // A link is drawn only to a trigger or activity panel; after a note or any other
                // element the activity stays unlinked, as the orphan AttachActivity made it.
                if (parentElement != null && (parentPanel?.AttachedActivity != null || parentPanel?.AttachedAssociation != null))
                {
                    designerCanvas.ForceLinkElements(parentElement, element);
                }
            }
            this.StoreDiagram();
        }
        finally
        {
            SuppressDiagramUpdateChanges = false;
        }
        // Runs after the flag is released, so command states reflect the added block.
        CommandManager.InvalidateRequerySuggested();
        return element;
    }

    /// <summary>
    /// Adds an activity after a trigger or an activity panel when that accepts it; without a parent it is
    /// orphaned (a block not yet linked into a workflow).
    /// </summary>
    private void AttachActivity(IInteractionActivity activity, InteractionActivityPanel parentPanel)
    {
        string message;
        if (parentPanel?.AttachedAssociation != null)
        {
            // The helper checks the workflow against its current status; a refusal comes back as a
            // message, shown to the user through PageUserException.
            if (!InteractionDesignerHelper.CanAddActivity(parentPanel.AttachedAssociation.Workflow, parentPanel.CurrentWorkflowStatus, activity, out message))
            {
                throw new PageUserException(message);
            }
            parentPanel.AttachedAssociation.Workflow.AddActivity(activity);
        }
        else if (parentPanel?.AttachedActivity != null)
        {
            if (!InteractionDesignerHelper.CanAddActivity(parentPanel.AttachedActivity, parentPanel.CurrentActivityStatus, activity, out message))
            {
                throw new PageUserException(message);
            }
            parentPanel.AttachedActivity.AddActivity(activity);
        }
        else
        {
            // Without a trigger or activity parent, the activity is kept as an orphan of the
            // interaction.
            CurrentInteraction.AddOrphanedActivity(activity);
        }
    }

    /// <summary>
    /// Notes are canvas elements only and have no object in the interaction model, so storing the
    /// diagram right after adding one is what keeps it.
    /// </summary>
    private IDesignerElement AddDesignerNote(string text, TextAlignment textAlignment, Size size, Point position)
    {
        if (CurrentInteraction == null)
        {
            return null;
        }
        var note = new DesignerNote
        {
            Text = text,
            TextAlignment = textAlignment,
            Width = size.Width,
            Height = size.Height,
        };
        SuppressDiagramUpdateChanges = true;
        try
        {
            var element = designerCanvas.AddElement(note, position, 0, false);
            this.StoreDiagram();
            return element;
        }
        finally
        {
            SuppressDiagramUpdateChanges = false;
        }
    }

    /// <summary>
    /// True when the user may go on: the interaction has no unsaved changes, or they were saved or
    /// discarded.
    /// </summary>
    private bool CheckForDirtyInteraction()
    {
        // There is nothing to ask when there is no interaction, when it is unchanged or when the
        // page is not in interaction mode.
        if (CurrentInteraction == null || CurrentInteraction.PersistanceState == ePersistanceState.Unchanged || CurrentMode != InteractionDesignerMode.Interaction)
        {
            return true;
        }
        // The wait cursor is cleared so the dialog can be used.
        Mouse.OverrideCursor = null;
        var result = RPDialog.Show(
            Globalization.Shared.SaveChanges,
            string.Format(Globalization.Shared.DoYouWantToSaveChangesYouMadeToWithFormat, CurrentInteraction.Name),
            MessageBoxButton.YesNoCancel,
            false,
            null,
            MessageBoxImage.Question);
        // Yes returns the save's own result, so a save that stores nothing also stops the caller;
        // No goes on and leaves the changes unsaved; Cancel or closing the dialog stops.
        switch (result)
        {
            case MessageBoxResult.Yes:
                return this.Control_SaveInteraction(false, false, false);
            case MessageBoxResult.No:
                return true;
            default:
                return false;
        }
    }

    private void Control_CreateNewInteraction()
    {
        if (!this.CheckForDirtyInteraction())
        {
            return;
        }
        // A new interaction starts in interaction mode with no workflow instance selected, shown
        // as -1.
        this.CurrentMode = InteractionDesignerMode.Interaction;
        this.CurrentWorkflowAssociationInstanceID = -1;
        this.CurrentInteraction = new Interaction(string.Empty, true);
        // Focus moves to the name box because the new interaction's name is empty.
        FocusManager.SetFocusedElement(this, this.nameTextBox);
    }

    private void Control_LoadInteraction()
    {
        if (!this.CheckForDirtyInteraction())
        {
            return;
        }
        // When the dialog returns no file, nothing is loaded and the current interaction stays.
        var file = StorageItemHelper.LoadFileUsingDialog(CurrentSession, Globalization.Shared.Open + " Interaction", "Interaction");
        if (file != null)
        {
            this.Control_StartBackgroundLoad(file, false);
        }
    }

    /// <summary>
    /// Saves the interaction with its diagram: in place, or through the save dialog for a new one or with
    /// forceSaveAs. saveAsTemplate stores a new template made from it and leaves the interaction as it is;
    /// useRecoveryStorage keeps it in the server's recovery storage. True when it was stored.
    /// </summary>
    private bool Control_SaveInteraction(bool forceSaveAs, bool saveAsTemplate, bool useRecoveryStorage)
    {
        if (CurrentInteraction == null)
        {
            return false;
        }
        try
        {
            // The canvas is stored first, so every kind of save includes the current diagram.
            this.StoreDiagram();
            if (useRecoveryStorage)
            {
                // Recovery saves skip the dialog, the status bar and the status refresh.
                StorageItemHelper.SaveRecoveryFile(CurrentSession, CurrentInteraction);
                return true;
            }
            Mouse.OverrideCursor = Cursors.Wait;
            if (saveAsTemplate)
            {
                // The template is a new object from CreateAsNew, saved through the save-as dialog
                // in the interaction's folder; the current interaction is not replaced.
                var template = (Interaction)CurrentInteraction.CreateAsNew();
                if (!StorageItemHelper.SaveSerializorObjectAs(CurrentSession, template, string.Format(Globalization.Shared.SaveAsInWithFormat, template.Name), CurrentInteraction.StorageItem?.ParentFolder, out var savedTemplate, true))
                {
                    return false;
                }
                PageHost.SetStatusBarText(string.Format(Globalization.Shared.SavedWithTwoFormats, "Interaction", savedTemplate.Name));
                return true;
            }
            // forceSaveAs is passed by ref to the helper; when it returns false, the page is left
            // as it was.
            if (!StorageItemHelper.SaveSerializorObject(CurrentSession, CurrentInteraction, ref forceSaveAs, out var saved))
            {
                return false;
            }
            var savedInteraction = (Interaction)saved;
            // PropogateSaveStatus runs on the saved object before it replaces the page's
            // interaction.
            savedInteraction.PropogateSaveStatus();
            // When the save returned a different object, that object becomes the current
            // interaction from then on.
            if (!ReferenceEquals(savedInteraction, CurrentInteraction))
            {
                this.CurrentInteraction = savedInteraction;
            }
            this.UpdatePageTitle();
            PageHost.SetStatusBarText(string.Format(Globalization.Shared.SavedWithTwoFormats, "Interaction", saved.Name));
            // Other pages are told about the saved item through the itemSaved parameter, and then
            // the statuses are refreshed.
            PageHost.BroadcastParameters(new Dictionary<string, object> { { "itemSaved", saved } });
            this.Control_ForceBackgroundStatusUpdate(false);
            return true;
        }
        finally
        {
            // The cursor is always reset, also on the early returns.
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Writes the template (the interaction's XML) to a file on this machine.
    /// </summary>
    private void Control_SaveTemplateAsFile()
    {
        if (CurrentInteraction == null)
        {
            return;
        }
        // Storing first puts the current diagram into the XML that is written out.
        this.StoreDiagram();
        // The status bar changes only when the dialog's save reports success.
        if (PelneRex.Resonance.ClientFramework.Utility.XmlFileUtility.SaveToFileUsingDialog(CurrentInteraction.GetXML(), Globalization.Shared.SaveChanges, CurrentInteraction.Name))
        {
            PageHost.SetStatusBarText(string.Format(Globalization.Shared.SavedWithTwoFormats, "Interaction", CurrentInteraction.Name));
        }
    }

    /// <summary>
    /// Removes the selected blocks and connections: a trigger removes its workflow, an activity is deleted
    /// from its parent (or from the orphans), a connection detaches its sink activity, which then stands alone.
    /// </summary>
    private void Control_RemoveSelectedBlocks()
    {
        if (CurrentInteraction == null)
        {
            return;
        }
        // IDs of deleted activities are collected so that references to them as input sources can
        // be cleared once at the end.
        var removedActivityIds = new List<Guid>();
        // The selection is copied first because removing elements from the canvas can change it
        // during the loop.
        foreach (var selected in designerCanvas.SelectedElements.ToList())
        {
            if (selected is DesignerConnection connection)
            {
                // Connections the canvas does not let go are skipped.
                if (!designerCanvas.CanRemoveConnection(connection))
                {
                    continue;
                }
                var source = connection.Source?.DesignerContent as InteractionActivityPanel;
                var sink = connection.Sink?.DesignerContent as InteractionActivityPanel;
                // Removing a link detaches its sink activity in the model, either from a trigger's
                // workflow or from a parent activity. Only the parent-activity case adds it to the
                // orphans here, and only when no orphan with its ID exists yet.
                if (sink?.AttachedActivity != null)
                {
                    if (source?.AttachedAssociation != null)
                    {
                        source.AttachedAssociation.Workflow.DetachActivity(sink.AttachedActivity);
                    }
                    else if (source?.AttachedActivity != null)
                    {
                        source.AttachedActivity.DetachActivity(sink.AttachedActivity);
                        if (!CurrentInteraction.OrphanedActivities.Any(activity => activity.ID == sink.AttachedActivity.ID))
                        {
                            CurrentInteraction.AddOrphanedActivity(sink.AttachedActivity);
                        }
                    }
                }
                // The connection leaves both ends' lists as well as the canvas, so neither end
                // keeps a link to it.
                connection.Source?.Connections.Remove(connection);
                connection.Sink?.Connections.Remove(connection);
                designerCanvas.Children.Remove(connection);
            }
            else if (selected is IDesignerElement element)
            {
                if (element.DesignerContent is InteractionActivityPanel panel)
                {
                    // Panels that refuse removal keep their block and links.
                    if (!panel.CanRemove())
                    {
                        continue;
                    }
                    if (panel.AttachedAssociation != null)
                    {
                        // Removing a trigger removes its whole workflow association.
                        CurrentInteraction.RemoveWorkflowAssociation(panel.AttachedAssociation);
                    }
                    else if (panel.AttachedActivity != null)
                    {
                        var activity = panel.AttachedActivity;
                        // The parent is the source of a connection that ends at this element; with
                        // none, the activity is removed as an orphan.
                        var parent = element.Connections.Where(link => link.Sink == element).Select(link => link.Source?.DesignerContent).OfType<InteractionActivityPanel>().FirstOrDefault();
                        if (parent?.AttachedAssociation != null)
                        {
                            parent.AttachedAssociation.Workflow.DeleteActivity(activity);
                        }
                        else if (parent?.AttachedActivity != null)
                        {
                            parent.AttachedActivity.DeleteActivity(activity);
                        }
                        else
                        {
                            CurrentInteraction.RemoveOrphanedActivity(activity);
                        }
                        removedActivityIds.Add(activity.ID);
                    }
                }
                else if (element.DesignerContent is not DesignerNote)
                {
                    continue;
                }
                // Every connection of the removed element goes with it, from both ends and from
                // the canvas.
                foreach (var link in element.Connections.ToList())
                {
                    link.Source?.Connections.Remove(link);
                    link.Sink?.Connections.Remove(link);
                    designerCanvas.Children.Remove(link);
                }
                designerCanvas.Children.Remove((UIElement)element);
            }
        }
        if (removedActivityIds.Any())
        {
            // Other activities that used a removed activity as an input source lose that
            // reference.
            CurrentInteraction.ClearInputSourceReferences(removedActivityIds);
        }
        designerCanvas.ClearSelection();
        // UpdateDesigner then redraws from the stored diagram, or lays everything out again when
        // no element is left.
        this.StoreDiagram();
        this.UpdateDesigner();
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Links the interaction to the organisation: the first of the user's own nodes (or, for a user linked to
    /// none, of the organisation's nodes) that it is not linked to yet.
    /// </summary>
    private void Control_AddNewLinkedNode()
    {
        if (CurrentInteraction == null || _organisationDefinition == null)
        {
            return;
        }
        // Candidates are the organisation's nodes for the user's own linked nodes, skipping IDs
        // the organisation does not know; a user with no linked nodes gets every hierarchy node.
        var candidates = CurrentUser.LinkedNodes != null && CurrentUser.LinkedNodes.Any()
            ? CurrentUser.LinkedNodes.Select(node => _organisationDefinition.GetNode(node.NodeID)).Where(node => node != null).ToList()
            : _organisationDefinition.GetAllHierarchyNodes();
        // Takes the first candidate whose ID the interaction is not linked to yet; when all are
        // linked, nothing is added.
        var newNode = candidates.FirstOrDefault(node => !CurrentInteraction.LinkedNodes.Any(linked => linked.ID == node.ID));
        if (newNode != null)
        {
            CurrentInteraction.LinkedNodes.Add(newNode);
        }
    }

    private void Control_RemoveLinkedNode(OrganisationHierarchyNode node)
    {
        if (CurrentInteraction != null && node != null)
        {
            CurrentInteraction.LinkedNodes.Remove(node);
        }
    }

    /// <summary>
    /// Puts the selected activities ("Interaction Activities") and notes ("Interaction Notes", as a diagram
    /// of just the notes) on the session's clipboard.
    /// </summary>
    private void Control_CopySelectedActivitiesToClipboard()
    {
        var selectedElements = designerCanvas.SelectedElements.OfType<IDesignerElement>().ToList();
        // Only activity panels with an attached activity are copied; trigger panels are never
        // copied.
        var activities = selectedElements.Select(element => element.DesignerContent).OfType<InteractionActivityPanel>()
            .Where(panel => panel.Mode == InteractionActivityPanelMode.ActivityPanel && panel.AttachedActivity != null)
            .Select(panel => panel.AttachedActivity).ToList();
        var notes = selectedElements.Where(element => element.DesignerContent is DesignerNote).Cast<UIElement>().ToList();
        // Both keys are cleared first, so copying only activities or only notes leaves nothing
        // older of the other kind to paste.
        CurrentSession.SessionObjects.RemoveFromClipboard(ActivitiesClipboardKey);
        CurrentSession.SessionObjects.RemoveFromClipboard(NotesClipboardKey);
        if (activities.Any())
        {
            CurrentSession.SessionObjects.AddToClipboard(ActivitiesClipboardKey, new WorkflowActivityClipboardItem(activities));
        }
        if (notes.Any())
        {
            // The whole canvas becomes a diagram, filtered to note elements whose left and top
            // match a selected note's position, with all connections dropped. Two notes at the
            // same position are both copied when either is selected.
            var diagram = DesignerDiagramHelper.GetDiagramFromCanvas(designerCanvas);
            var notePositions = notes.Select(note => new Point(Canvas.GetLeft(note), Canvas.GetTop(note))).ToList();
            diagram.Elements = diagram.Elements.Where(element => element.TypeName == typeof(DesignerNote).FullName &&
                notePositions.Contains(new Point(element.Left, element.Top))).ToList();
            diagram.Connections = new List<DesignerDiagramConnection>();
            CurrentSession.SessionObjects.AddToClipboard(NotesClipboardKey, diagram);
        }
        CommandManager.InvalidateRequerySuggested();
    }

    /// <summary>
    /// Adds copies of the copied activities (new IDs, each with its child activities) as orphaned blocks and
    /// the copied notes, below what the canvas holds.
    /// </summary>
    private void Control_PasteFromClipboard()
    {
        if (CurrentInteraction == null)
        {
            return;
        }
        // Pasted blocks start 30 below the lowest element bottom on the canvas; an empty canvas
        // gives 0 + 30, and elements with no top set (NaN) are skipped.
        double top = designerCanvas.DesignerElements.OfType<FrameworkElement>()
            .Select(element => Canvas.GetTop(element) + element.ActualHeight).Where(value => !double.IsNaN(value)).DefaultIfEmpty(0).Max() + 30;
        SuppressDiagramUpdateChanges = true;
        try
        {
            if (CurrentSession.SessionObjects.IsCopiedToClipboard(ActivitiesClipboardKey))
            {
                var clipboardItem = CurrentSession.SessionObjects.RetreiveFromClipboard<WorkflowActivityClipboardItem>(ActivitiesClipboardKey);
                int row = 0;
                // Each copied activity becomes an orphaned tree on its own row, rows 110 (80 + 30)
                // apart; with top 200, the second tree goes at 310.
                foreach (var activity in clipboardItem.GetCopiedActivities(CurrentSession.SessionObjects))
                {
                    CurrentInteraction.AddOrphanedActivity(activity);
                    int column = 0;
                    this.PlaceActivityTree(activity, null, new Point(designerCanvas.GetStartingPosition(0).X, top + row++ * (ActivityBlockSize.Height + 30)), ref column);
                }
                // Notes go below the pasted activity rows.
                top += row * (ActivityBlockSize.Height + 30);
            }
            if (CurrentSession.SessionObjects.IsCopiedToClipboard(NotesClipboardKey))
            {
                var notes = CurrentSession.SessionObjects.RetreiveFromClipboard<DesignerDiagram>(NotesClipboardKey);
                // Each note is shifted so that the highest one lands at top, which keeps the
                // notes' positions relative to each other; left, size and angle are kept.
                double minTop = notes.Elements.Select(element => element.Top).DefaultIfEmpty(0).Min();
                foreach (var element in notes.Elements)
                {
                    var note = new DesignerNote { Text = element.Text, Width = element.Width, Height = element.Height };
                    designerCanvas.AddElement(note, new Point(element.Left, top + element.Top - minTop), element.Angle, false);
                }
            }
            this.StoreDiagram();
        }
        finally
        {
            SuppressDiagramUpdateChanges = false;
        }
        CommandManager.InvalidateRequerySuggested();
    }

    private void Control_CopyCanvasImageToClipboard()
    {
        if (CurrentInteraction == null)
        {
            return;
        }
        // The image is drawn from a diagram of the canvas, with PreparePanels setting each panel's
        // mode and image there as well.
        DesignerDiagramHelper.CopyDesignerCanvasImageToClipboard(
            DesignerDiagramHelper.GetDiagramFromCanvas(designerCanvas),
            InteractionActivityHelper.GetInteractionObjectCollection(CurrentInteraction, false),
            PreparePanels);
    }

    /// <summary>
    /// Runs the interaction's prompt: the workflow is built by AI as the Build button does.
    /// </summary>
    private void Control_RunAIPrompt()
    {
        this.Build_OnClick(this, new RoutedEventArgs());
    }

    /// <summary>
    /// Sends the toolbox's activity kinds to the AI model (index "&lt;InteractionModelName&gt;-index") that
    /// builds workflows, as a client job, and waits for it to end.
    /// </summary>
    private async Task Control_UpdateAIModel(bool showWaitOverlay)
    {
        try
        {
            var session = ClientSessionHelper.CurrentSession;
            // Without an interaction model name there is nothing to update.
            if (string.IsNullOrEmpty(this.CurrentSession.InteractionModelName))
            {
                return;
            }
            // The job carries every toolbox entry's name with its activity type name, including
            // data management projects and the note.
            var jobDefinition = new UpdateInteractionAIModelJobDefinition
            {
                Name = "Update Interaction AI Model",
                Description = "Updates the model that builds interaction workflows",
                ModelIndexName = this.CurrentSession.InteractionModelName + "-index",
                InteractionToolbox = this.designerToolbox.Groups
                    .SelectMany(group => group.Children.OfType<ToolboxItem>())
                    .Where(item => item.Tag is InteractionToolboxItemInfo)
                    .Select(item => new WorkflowAIAttribute { Name = item.Name, InteractionActivityType = ((InteractionToolboxItemInfo)item.Tag).BlockType.ToString() })
                    .ToList(),
            };
            if (showWaitOverlay)
            {
                aiWaitOverlay.Text = jobDefinition.Name;
                aiWaitOverlay.IsWaiting = true;
            }
            var jobInfo = session.ClientJobService.SubmitJob(jobDefinition.ID, jobDefinition, false, true, null, false, true);
            // Polls the job every 200 ms while it is waiting or executing; Failed raises a user
            // error, and any other status ends the wait.
            while (true)
            {
                await Task.Delay(200);
                var jobSummary = await ClientJobService.GetClientJobStatusAsync(jobInfo.JobSummary.JobID);
                if (jobSummary.Status == ClientJobStatus.WaitingExecution || jobSummary.Status == ClientJobStatus.Executing)
                {
                    continue;
                }
                if (jobSummary.Status == ClientJobStatus.Failed)
                {
                    throw new PageUserException("Failed to update the interaction AI model. Please see error logs for details.");
                }
                break;
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // The overlay is cleared in every case, also when it was never shown.
            aiWaitOverlay.IsWaiting = false;
        }
    }

    /// <summary>
    /// Runs the commands of the canvas panels that ActivityPanel_CanExecute enables: configuration mode and
    /// the workflow and activity commands, through WorkflowService; the status returned is shown at once.
    /// </summary>
    private void ActivityPanel_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        try
        {
            if (e.Command == InteractionActivityPanel.EnterConfigMode)
            {
                // Configuration mode applies to the panel or note passed as parameter, else to the
                // first selected one; a note goes into edit mode instead.
                var content = e.Parameter as IDesignerContent ?? designerCanvas.SelectedContents.FirstOrDefault(item => item is DesignerNote || item is InteractionActivityPanel);
                if (content is InteractionActivityPanel configPanel)
                {
                    configPanel.IsInConfigMode = true;
                }
                else if (content is DesignerNote note)
                {
                    note.IsInEditMode = true;
                }
                return;
            }
            // The other commands need a panel as parameter.
            if (e.Parameter is not InteractionActivityPanel panel)
            {
                return;
            }
            if (panel.Mode == InteractionActivityPanelMode.TriggerPanel && panel.AttachedAssociation != null)
            {
                // Instance commands use the trigger's current workflow instance ID, or -1 when no
                // status is known.
                int instanceID = panel.CurrentWorkflowStatus?.workflowAssociationInstanceID ?? -1;
                WorkflowInfo info = null;
                if (e.Command == ResonanceCommands.ActivateWorkflowTrigger || e.Command == ResonanceCommands.ActivateWorkflowTriggerUsingSandboxData)
                {
                    // Activation goes through Control_ActivateWorkflowTrigger with the sandbox
                    // flag and ends here.
                    this.Control_ActivateWorkflowTrigger(panel, e.Command == ResonanceCommands.ActivateWorkflowTriggerUsingSandboxData);
                    return;
                }
                else if (e.Command == ResonanceCommands.DeactivateWorkflowTrigger)
                {
                    info = WorkflowService.DeactivateWorkflowAssociation(panel.AttachedAssociation.ID);
                }
                else if (e.Command == ResonanceCommands.ReactivateWorkflowTrigger)
                {
                    info = WorkflowService.ReactivateWorkflowAssociation(panel.AttachedAssociation);
                }
                else if (e.Command == ResonanceCommands.FireWorkflowTrigger)
                {
                    info = WorkflowService.FireTrigger(panel.AttachedAssociation.ID);
                }
                else if (e.Command == ResonanceCommands.RollbackWorkflowTrigger)
                {
                    info = WorkflowService.RollbackWorkflowAssociationInstance(instanceID);
                }
                else if (e.Command == ResonanceCommands.PlayWorkflowInstance)
                {
                    info = WorkflowService.RequestPlayWorkflow(instanceID);
                }
                else if (e.Command == ResonanceCommands.PauseWorkflowInstance)
                {
                    info = WorkflowService.RequestPauseWorkflow(instanceID);
                }
                else if (e.Command == ResonanceCommands.StopWorkflowInstance)
                {
                    info = WorkflowService.RequestStopWorkflow(instanceID);
                }
                // The returned WorkflowInfo is applied at once, so the panels show the new state
                // without waiting for the next update.
                this.ApplyWorkflowInfos(new List<WorkflowInfo> { info });
            }
            else if (panel.Mode == InteractionActivityPanelMode.ActivityPanel && panel.AttachedActivity != null && panel.CurrentActivityStatus != null)
            {
                int instanceID = panel.CurrentActivityStatus.WorkflowAssociationInstanceID;
                Guid activityID = panel.AttachedActivity.ID;
                if (e.Command == ResonanceCommands.FireWorkflowTrigger)
                {
                    WorkflowService.RequestFireTriggerActivity(instanceID, activityID);
                }
                else if (e.Command == ResonanceCommands.PlayWorkflowInstance || e.Command == ResonanceCommands.PlayDataflowInstance)
                {
                    WorkflowService.RequestPlayActivity(instanceID, activityID);
                }
                else if (e.Command == ResonanceCommands.PauseDataflowInstance)
                {
                    WorkflowService.RequestPauseActivity(instanceID, activityID);
                }
                else if (e.Command == ResonanceCommands.StopDataflowInstance)
                {
                    WorkflowService.RequestStopActivity(instanceID, activityID);
                }
                else if (e.Command == ResonanceCommands.SkipForwardDataflowInstance)
                {
                    WorkflowService.RequestSkipForwardInteractiveActivity(instanceID, activityID);
                }
                // These requests return no status here, so a status refresh is forced instead.
                this.Control_ForceBackgroundStatusUpdate(false);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
}
