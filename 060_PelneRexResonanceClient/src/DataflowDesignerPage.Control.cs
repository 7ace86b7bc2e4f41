/*
 * Drives the dataflow designer page from start-up to close. A background worker loads the
 * session's definitions, keys, projects and folders. Its completion fills the combo boxes and
 * toolboxes, then carries out one start-up action chosen from the page parameters. The audience on
 * the canvas lives in CurrentAudience, and its setter redraws the canvas from the audience's
 * stored diagram. Edits change both the audience's block tree and the canvas elements, and every
 * save or validation first writes the canvas layout back into the audience's Diagram. Other
 * workers load earlier tests and poll an instance's status, sharing the flags _forceStatusUpdate
 * and _cancelBackgroundWorker with the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using ProcessInstance = PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Client;

/// <summary>
/// Members of the dataflow designer page that its other pieces call: its initialisation, the audience's life
/// on the canvas (create, open, save, blocks, clipboard), the audience tests and snapshots, and the status
/// polling of an audience instance.
/// </summary>
public partial class DataflowDesignerPage
{
    /// <summary>
    /// The search toolbox receives these four type names, as a list, when initialisation completes.
    /// </summary>
    private static readonly string[] SearchTypeNames = { "Selection Rule", "Audience", "Cell List", "Model Project" };

    /// <summary>
    /// Wraps a dependency property so bindings follow it; creating a new dataflow or document
    /// audience sets it true.
    /// </summary>
    public bool ArePropertiesVisible
    {
        get { return (bool)GetValue(ArePropertiesVisibleProperty); }
        set { SetValue(ArePropertiesVisibleProperty, value); }
    }

    /// <summary>
    /// Wraps a dependency property; showing the cell summary sets it true.
    /// </summary>
    public bool IsStatusPanelVisible
    {
        get { return (bool)GetValue(IsStatusPanelVisibleProperty); }
        set { SetValue(IsStatusPanelVisibleProperty, value); }
    }

    /// <summary>Seconds between status polls of an audience instance; zero or below polls only on request.</summary>
    private int AutoRefreshInterval { get; set; } = 10;

    /// <summary>
    /// The audience on the canvas. Setting it draws its diagram, follows its changes and refreshes the
    /// bindings and the title.
    /// </summary>
    public IAudience CurrentAudience
    {
        get { return _currentAudience; }
        set
        {
            // Assigning the audience that is already current does nothing, so the canvas is not
            // redrawn and the handler is not attached twice.
            if (_currentAudience != value)
            {
                if (_currentAudience != null)
                {
                    // The old audience is unhooked first so its later changes no longer reach this
                    // page once it is off the canvas.
                    _currentAudience.PropertyChanged -= CurrentProcess_PropertyChanged;
                }
                _currentAudience = value;
                if (_currentAudience != null)
                {
                    _currentAudience.PropertyChanged += CurrentProcess_PropertyChanged;
                }
                // The canvas is rebuilt after the field changes, because UpdateDesigner reads
                // CurrentAudience.
                this.UpdateDesigner();
                // The helper panel shows only in audience mode with nothing on the canvas; in
                // instance mode it always stays hidden.
                this.IsHelperPanelVisible = _currentAudience == null && this.CurrentMode == DataflowDesignerMode.Audience;
                this.RaisePropertyChanged("CurrentAudience");
                // These properties depend on which audience is current, so bindings to them must
                // be told as well.
                this.RaisePropertyChanged("IsDocumentAudience");
                this.RaisePropertyChanged("AvailableDatabaseLevels");
                this.UpdatePageTitle();
                // Makes WPF re-ask every command whether it can run, since the current audience
                // has changed.
                CommandManager.InvalidateRequerySuggested();
            }
        }
    }

    /// <summary>
    /// Starts the background initialisation (definitions, keys, projects, folders) behind the wait overlay; its
    /// completion sets up the toolbox and acts on the page's parameters.
    /// </summary>
    public override void InitialiseAfterShow()
    {
        base.InitialiseAfterShow();
        // These defaults are set on each show, before the worker starts, so they are in place
        // before any audience can be opened.
        this.MaxBlocksDisplayed = 250;
        this.AudienceTestTimeout = 60;
        // AddHandler on the canvas lets element-moved events raised by its child elements reach
        // designerCanvas_AfterElementMoved.
        this.designerCanvas.AddHandler(ResonanceEvents.AfterElementMovedEvent, new ResonanceEvents.DesignerElementRoutedEventHandler(designerCanvas_AfterElementMoved));
        // The overlay stays up until the worker's completion handler clears it, which it does
        // first, even when the worker failed.
        this.waitOverlay.IsWaiting = true;
        _initialiseWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on a background thread and only reads session collections. Four go into fields that the
    /// UI thread reads in the completion handler. The resolution levels and document database
    /// definitions travel back through e.Result as an array, and the handler relies on their order:
    /// index 0 is the levels, index 1 the definitions.
    /// </summary>
    private void InitialiseWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        _outputDefinitions = (DataflowTemplateDefinitions)this.CurrentSession.GetObjectCollection(typeof(DataflowTemplateDefinitions), false);
        _databaseKeys = (DatabaseKeys)this.CurrentSession.GetObjectCollection(typeof(DatabaseKeys), false);
        _dataManagementProjects = (DataManagementProjects)this.CurrentSession.GetObjectCollection(typeof(DataManagementProjects), false);
        _documentOfferHistoryDefinitions = (DocumentOfferHistoryDefinitions)this.CurrentSession.GetObjectCollection(typeof(DocumentOfferHistoryDefinitions), false);
        _rootFolders = StorageItemHelper.GetRootFolders(this.CurrentSession);
        e.Result = new object[]
        {
            this.CurrentSession.GetObjectCollection(typeof(ResolutionLevels), false),
            this.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions), false),
        };
    }

    /// <summary>
    /// Runs on the UI thread once the worker ends. A worker exception is rethrown so the single
    /// catch reports it. In that case _pageInitialised stays false and no start-up parameter is
    /// acted on.
    /// </summary>
    private void InitialiseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // Cleared before anything can throw, so a failure never leaves the overlay up.
            this.waitOverlay.IsWaiting = false;
            if (e.Error != null)
            {
                throw e.Error;
            }
            var collections = (object[])e.Result;
            this.AvailableResolutionLevels = (ResolutionLevels)collections[0];
            this.AvailableNoSQLDocDefinitions = (PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinitions)collections[1];
            this.processOutputConfigComboBox.ItemsSource = _outputDefinitions;
            this.dedupeKeyOverrideComboBox.ItemsSource = _databaseKeys;
            this.offerHistoryDefinitionComboBox.ItemsSource = _documentOfferHistoryDefinitions;
            this.searchToolbox.Initialise(this.CurrentSession, this.XamlFilename, _rootFolders, SearchTypeNames.ToList());
            this.designerToolbox.Groups = this.CreateToolboxGroups();
            this.fileApprovalPanel.InitialiseAutoRefresh(this.CurrentSession);
            // Set only after every control is filled, so code that checks it sees a fully prepared
            // page.
            _pageInitialised = true;

            // Parameters may be null, and the empty dictionary then makes every branch fall
            // through. Only the first matching key acts, in this order: createProcess,
            // loadProcess, openStorageItem, then viewItem as instance parameters or as an
            // audience.
            var parameters = this.Parameters ?? new Dictionary<string, object>();
            if (parameters.ContainsKey("createProcess"))
            {
                // Set before creating, so the name is selected once the new audience shows.
                _selectNameOnStartup = true;
                this.Control_CreateNewDataflow();
            }
            else if (parameters.ContainsKey("loadProcess"))
            {
                this.Control_LoadAudience();
            }
            else if (parameters.TryGetValue("openStorageItem", out var item) && item is FileStorageItem file)
            {
                // The stored file is loaded by its ID. A result that is not an IAudience becomes
                // null through as, and Control_OpenAudience then leaves the canvas as it was.
                this.Control_OpenAudience(StorageItemHelper.LoadSerializorObject(this.CurrentSession, file.ID) as IAudience);
                // createFromTemplate acts only when the opened file is a template; ?. with == true
                // treats a missing audience as false.
                if (parameters.ContainsKey("createFromTemplate") && this.CurrentAudience?.IsFileTemplate == true)
                {
                    this.Control_CreateNewItemFromTemplate();
                }
                else if (parameters.TryGetValue("configureBlockID", out var blockID) && blockID is Guid id &&
                    this.CurrentAudience?.GetChildBlockIncludingOrphans(id) is IBlock block)
                {
                    // The block a workflow results view asked to configure (ConfigureProcessBlock).
                    this.Control_ConfigureProcessBlock(block);
                }
            }
            else if (parameters.TryGetValue("viewItem", out var viewItem) && viewItem is DataflowInstanceViewerParams viewerParams)
            {
                // viewItem is tested twice against two types; instance viewer parameters are
                // checked first, so they win over a plain audience.
                this.Control_ViewAudienceInstance(viewerParams);
            }
            else if (parameters.TryGetValue("viewItem", out viewItem) && viewItem is IAudience audience)
            {
                this.Control_OpenAudience(audience);
            }
            // Commands are re-queried once the start-up action has changed the page.
            CommandManager.InvalidateRequerySuggested();
        }
        catch (Exception ex)
        {
            // Every failure, including the worker's rethrown error, goes to the shared UI
            // exception handler under the "UI Policy" policy name.
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void WaitOverlay_Cancel(object sender, RoutedEventArgs e)
    {
        // Sets _cancelTestRequested for whatever reads it, and hides the overlay at once rather
        // than after the work behind it ends.
        _cancelTestRequested = true;
        this.waitOverlay.IsWaiting = false;
    }

    /// <summary>The blocks that can be dragged onto an audience, and the data management projects.</summary>
    private ObservableCollection<ToolboxGroup> CreateToolboxGroups()
    {
        var blocks = new ToolboxGroup("Blocks");
        // Only these five types are offered as blocks; each item shows the enum name and carries
        // the enum value in its Tag.
        foreach (var type in new[] { ProcessBlockType.FilterBlock, ProcessBlockType.AuxiliaryFilterBlock, ProcessBlockType.SplitRuleBlock, ProcessBlockType.SuppressionsBlock, ProcessBlockType.DesignerNote })
        {
            blocks.Children.Add(new ToolboxItem(blocks, type.ToString()) { Tag = type });
        }
        var groups = new ObservableCollection<ToolboxGroup> { blocks };
        // The data management group is added only when the projects loaded and there is at least
        // one. A DataManagementProject passed as source to Control_AddNewProcessBlock becomes a
        // data processing block's DMProject.
        if (_dataManagementProjects != null && _dataManagementProjects.Count() > 0)
        {
            var projects = new ToolboxGroup("Data management");
            foreach (var project in _dataManagementProjects)
            {
                projects.Children.Add(new ToolboxItem(projects, project.Name) { Tag = project });
            }
            groups.Add(projects);
        }
        return groups;
    }

    /// <summary>
    /// Builds the title from the name, adding the instance ID in instance mode and an asterisk when
    /// edited. For example, an edited audience named Leads, viewed as instance 42, gives "Leads
    /// (&lt;instance id text&gt; 42)*". An empty name uses the no-name text.
    /// </summary>
    private void UpdatePageTitle()
    {
        if (this.CurrentAudience == null)
        {
            this.Title = global::PelneRex.Client.Globalization.Shared.NoNameWithBrackets;
            return;
        }
        string name = string.IsNullOrEmpty(this.CurrentAudience.Name) ? global::PelneRex.Client.Globalization.Shared.NoNameWithBrackets : this.CurrentAudience.Name;
        if (this.CurrentMode == DataflowDesignerMode.AudienceInstance && this.CurrentInstanceStatusSummary != null)
        {
            name = string.Format("{0} ({1} {2})", name, global::PelneRex.Client.Globalization.Shared.InstanceId, this.CurrentInstanceStatusSummary.WorkflowAssociationInstanceID);
        }
        this.Title = name + (this.IsProcessDirty ? "*" : string.Empty);
    }

    #region The audience on the canvas

    /// <summary>Draws the current audience's diagram, its blocks attached to their panels.</summary>
    private void UpdateDesigner()
    {
        // Cleared first, so switching audiences or setting null never leaves old panels behind.
        this.designerCanvas.Clear();
        if (this.CurrentAudience == null)
        {
            return;
        }
        // Blocks are gathered from the whole tree, not only the initial blocks, so the diagram can
        // attach every block to its panel.
        var blocks = new ObjectCollection();
        foreach (var block in GetAllBlocks(this.CurrentAudience))
        {
            blocks.Add(block);
        }
        // An audience without a diagram draws nothing, even if it has blocks.
        if (this.CurrentAudience.Diagram != null)
        {
            DesignerDiagramHelper.UpdateCanvasFromDiagram(this.designerCanvas, this.CurrentAudience.Diagram, blocks, null);
        }
        if (this.CurrentAudience is DataflowTemplate dataflow)
        {
            // The ascending and descending priority-field rules map to indexes 1 and 2, and every
            // other rule to 0. Audiences that are not DataflowTemplate leave the combo box as it
            // was.
            this.processDedupeRuleComboBox.SelectedIndex = dataflow.DeduplicationRule == PelneRex.Resonance.DataSampler.eDeduplicationRule.AscendingPriorityField ? 1 :
                dataflow.DeduplicationRule == PelneRex.Resonance.DataSampler.eDeduplicationRule.DescendingPriorityField ? 2 : 0;
        }
    }

    /// <summary>
    /// Walks the tree depth first with an explicit stack, yielding each initial block and all its
    /// descendants. The order is reversed: with initial blocks A then B, B is popped and yielded
    /// first, and the last child of each block is visited before its siblings. The walk is lazy, so
    /// it reads the tree as the caller enumerates.
    /// </summary>
    private static IEnumerable<IBlock> GetAllBlocks(IProcess process)
    {
        var pending = new Stack<IBlock>(process.IntialProcessBlocks);
        while (pending.Count > 0)
        {
            var block = pending.Pop();
            yield return block;
            foreach (var child in block.Children)
            {
                pending.Push(child);
            }
        }
    }

    /// <summary>Puts an audience on the canvas for editing; an edited audience is opened as a copy.</summary>
    private void Control_OpenAudience(IAudience audience)
    {
        // A null audience, such as a failed load, leaves the current audience on the canvas.
        if (audience == null)
        {
            return;
        }
        // The mode is set before the audience so the setter's helper-panel check and the title see
        // audience mode.
        this.CurrentMode = DataflowDesignerMode.Audience;
        this.CurrentAudience = audience;
    }

    /// <summary>
    /// Before the audience on the canvas is replaced or the page closes: an edited audience is saved (Yes), rolled
    /// back (No), or kept and the action dropped (Cancel, false).
    /// </summary>
    private bool Control_ConfirmDiscardChanges()
    {
        if (!this.IsProcessDirty)
        {
            return true;
        }
        switch (RPDialog.Show(global::PelneRex.Client.Globalization.Shared.SaveChanges, string.Format(global::PelneRex.Client.Globalization.Shared.DoYouWantToSaveChangesYouMadeToWithFormat, this.CurrentAudience.Name), MessageBoxButton.YesNoCancel))
        {
            case MessageBoxResult.Yes:
                // The save may not complete; the method then returns false because the audience is
                // still dirty, and the caller keeps it.
                this.Control_SaveCurrentProcess(false, false, false);
                return !this.IsProcessDirty;
            case MessageBoxResult.No:
                // Rolls the audience back to its last save point, using the session's objects,
                // before it is dropped.
                this.CurrentAudience.RestoreSavePoint(this.CurrentSession.SessionObjects);
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// With recovery storage, an edited audience is written to the recovery file without asking.
    /// Otherwise the user is asked first, and the base check runs only if that does not return
    /// false, because &amp;&amp; stops early.
    /// </summary>
    public override bool BeforePageClosed(bool useRecoveryStorage)
    {
        if (useRecoveryStorage && this.IsProcessDirty)
        {
            this.Control_SaveCurrentProcess(false, false, true);
            return base.BeforePageClosed(useRecoveryStorage);
        }
        return this.Control_ConfirmDiscardChanges() && base.BeforePageClosed(useRecoveryStorage);
    }

    /// <summary>Stops the status polling and closes the tool windows the page opened.</summary>
    public override void AfterPageClosed()
    {
        base.AfterPageClosed();
        // Set before stopping, so both the worker's wait loop and its completion handler see it
        // and schedule no further poll.
        _cancelBackgroundWorker = true;
        this.Control_StopBackgroundStatusUpdates();
        // These fields are null for windows that were never opened, and ?. skips those.
        _logViewerWindow?.Close();
        _metaDataEditorWindow?.Close();
        _processBlockBuilder?.Close();
    }

    private void Control_CreateNewDataflow()
    {
        if (!this.Control_ConfirmDiscardChanges())
        {
            return;
        }
        // Prefers the definition marked default, else the first one; with no definitions loaded,
        // null is passed to the new template.
        var definition = _outputDefinitions?.FirstOrDefault(item => item.IsDefault) ?? _outputDefinitions?.FirstOrDefault();
        var audience = new DataflowTemplate(global::PelneRex.Client.Globalization.Shared.NoNameWithBrackets, definition);
        this.Control_OpenAudience(audience);
        // Set after opening, so the name is selected on the new audience, and the property panel
        // is shown.
        _selectNameOnStartup = true;
        this.ArePropertiesVisible = true;
    }

    private void Control_CreateNewDocumentAudience()
    {
        if (!this.Control_ConfirmDiscardChanges())
        {
            return;
        }
        // Unlike a new dataflow, a document audience gets no output definition.
        var audience = new DocumentAudience { Name = global::PelneRex.Client.Globalization.Shared.NoNameWithBrackets };
        this.Control_OpenAudience(audience);
        _selectNameOnStartup = true;
        this.ArePropertiesVisible = true;
    }

    private void Control_LoadAudience()
    {
        if (!this.Control_ConfirmDiscardChanges())
        {
            return;
        }
        // A result that is not an IAudience becomes null through as, and Control_OpenAudience
        // ignores it.
        var audience = StorageItemHelper.LoadSerializorObjectUsingDialog(this.CurrentSession, global::PelneRex.Client.Globalization.Shared.OpenAudience, "Audience") as IAudience;
        this.Control_OpenAudience(audience);
    }

    /// <summary>The instance view: the audience an instance ran, read-only, with the instance's status.</summary>
    private void Control_ViewAudienceInstance(DataflowInstanceViewerParams viewerParams)
    {
        // Mode and status are set before CurrentAudience, so the setter keeps the helper panel
        // hidden and the title carries the instance ID.
        this.CurrentMode = DataflowDesignerMode.AudienceInstance;
        this.CurrentInstanceStatusSummary = viewerParams.Status;
        this.CurrentInstanceActivity = viewerParams.Activity;
        // The audience shown is the template the service returns for that instance and activity,
        // not a file from storage.
        this.CurrentAudience = DataflowService.GetDataflowTemplate(viewerParams.Status.WorkflowAssociationInstanceID, viewerParams.Status.ActivityID);
        // Starts the first status poll at once, behind the wait overlay.
        this.Control_RefreshProcessInstanceStatus(true);
    }

    private void Control_ValidateCurrentProcess()
    {
        // Copies the canvas layout into the audience first so validation sees the current diagram.
        // A null or empty issue list shows OK; otherwise each issue is on its own line.
        this.CurrentAudience.Diagram = DesignerDiagramHelper.GetDiagramFromCanvas(this.designerCanvas);
        var issues = this.CurrentAudience.ValidationIssues;
        MessageBox.Show(issues == null || issues.Count == 0 ? "OK" : string.Join(Environment.NewLine, issues), this.Title);
    }

    /// <summary>
    /// Saves the audience (as a new file with saveAs, as a template with asTemplate, or to the recovery storage
    /// without asking with useRecoveryStorage).
    /// </summary>
    private void Control_SaveCurrentProcess(bool saveAs, bool asTemplate, bool useRecoveryStorage)
    {
        // Written back before either path, so both the recovery file and the saved file hold the
        // current layout.
        this.CurrentAudience.Diagram = DesignerDiagramHelper.GetDiagramFromCanvas(this.designerCanvas);
        if (useRecoveryStorage)
        {
            StorageItemHelper.SaveRecoveryFile(this.CurrentSession, this.CurrentAudience);
            return;
        }
        ISerializor saved;
        bool wasSaved;
        if (saveAs)
        {
            wasSaved = StorageItemHelper.SaveSerializorObjectAs(this.CurrentSession, this.CurrentAudience, this.Title, null, out saved, asTemplate);
        }
        else
        {
            // Starts false, so the helper is not asked to force a new name.
            bool forceSaveAs = false;
            wasSaved = StorageItemHelper.SaveSerializorObject(this.CurrentSession, this.CurrentAudience, ref forceSaveAs, out saved);
        }
        // When saving returns a different audience object, that object replaces the one on the
        // canvas, and the setter redraws it.
        if (wasSaved && saved is IAudience savedAudience && savedAudience != this.CurrentAudience)
        {
            this.CurrentAudience = savedAudience;
        }
        // Refreshed on every path, so the asterisk goes once the save has cleared the dirty state.
        this.UpdatePageTitle();
    }

    /// <summary>Saves a template audience as an ordinary audience file.</summary>
    private void Control_SaveTemplateAsFile()
    {
        // The copy is the one flagged as an ordinary file, so the template on the canvas stays
        // unchanged if the save does not happen.
        var copy = (IAudience)this.CurrentAudience.CopySerializorObject();
        copy.IsFileTemplate = false;
        if (StorageItemHelper.SaveSerializorObjectAs(this.CurrentSession, copy, this.Title, null, out var saved, false) && saved is IAudience savedAudience)
        {
            this.CurrentAudience = savedAudience;
        }
    }

    /// <summary>Opens a new, unsaved audience made from the template on the canvas.</summary>
    private void Control_CreateNewItemFromTemplate()
    {
        // The template itself stays untouched; the copy is marked Edited, so it stands as a new
        // edit rather than a stored file.
        var copy = (IAudience)this.CurrentAudience.CopySerializorObject();
        copy.IsFileTemplate = false;
        copy.PersistanceState = ePersistanceState.Edited;
        this.CurrentAudience = copy;
    }

    #endregion

    #region Blocks

    /// <summary>
    /// These overloads pass null for whichever of parent, position and source they leave out.
    /// </summary>
    private IDesignerContent Control_AddNewProcessBlock(ProcessBlockType type, bool select)
    {
        return this.Control_AddNewProcessBlock(type, null, select, null, null);
    }

    private IDesignerContent Control_AddNewProcessBlock(ProcessBlockType type, IDesignerElement parentElement, bool select)
    {
        return this.Control_AddNewProcessBlock(type, parentElement, select, null, null);
    }

    private IDesignerContent Control_AddNewProcessBlock(ProcessBlockType type, bool select, Point? position, object source)
    {
        return this.Control_AddNewProcessBlock(type, null, select, position, source);
    }

    /// <summary>
    /// Adds a block of the type to the audience, below the parent element's block when one is given (else as an
    /// initial block), and its panel to the canvas, linked to the parent's. A note is only a canvas element.
    /// </summary>
    private IDesignerContent Control_AddNewProcessBlock(ProcessBlockType type, IDesignerElement parentElement, bool select, Point? position, object source)
    {
        // Callers get null, and nothing changes, when there is no audience, the canvas is
        // read-only or the block limit is reached.
        if (this.CurrentAudience == null || this.designerCanvas.IsReadOnly)
        {
            return null;
        }
        if (this.HaveHitMaximumBlocks)
        {
            return null;
        }

        // Without a position, the canvas picks a starting place from the number of elements
        // already on it.
        Point place = position ?? this.designerCanvas.GetStartingPosition(this.designerCanvas.DesignerElements.Count);
        IDesignerContent content;
        // A note is not one of the audience's blocks, so it is neither linked nor marks the
        // audience edited.
        if (type == ProcessBlockType.DesignerNote)
        {
            content = new DesignerNote();
            var noteElement = this.designerCanvas.AddElement(content, place, 0d, false);
            this.Control_SelectElement(noteElement, select);
            return content;
        }

        // The block class comes from the type and, for suppressions, from whether the audience is
        // a document audience.
        IBlock block = CreateBlock(type, this.IsDocumentAudience);
        // The name comes from the source's Name when the source is an ISerializor, else from the
        // type name, and the canvas makes it unique among its names.
        block.Name = this.designerCanvas.GetUniqueName(source is ISerializor named ? named.Name : type.ToString());
        // The source configures the block only when it fits: a data management project for a data
        // processing block, a model project for a model scoring block. Any other pairing is
        // ignored.
        if (block is BlockDataProcessing dataProcessing && source is DataManagementProject project)
        {
            dataProcessing.DMProject = project;
        }
        else if (block is BlockModellingProject modelling && source is ModelProject model)
        {
            modelling.ModelProjectDetails = model;
        }

        // The parent block is read from the parent element's panel. A parent element whose content
        // is not a block panel, such as a note, makes the new block an initial block.
        var parentBlock = (parentElement?.DesignerContent as IProcessBlockPanel)?.AttachedBlock;
        if (parentBlock != null)
        {
            parentBlock.AddChild(block);
            // A child with no given position is placed 120 units below its parent, at the same X.
            place = position ?? new Point(parentElement.Position.X, parentElement.Position.Y + 120);
        }
        else
        {
            this.CurrentAudience.AddInitialProcesBlock(block);
        }

        var panel = new ProcessBlockPanelUI { AttachedBlock = block };
        var element = this.designerCanvas.AddElement(panel, place, 0d, false);
        // The canvas link is drawn only when the block really became a child, so canvas
        // connections match the block tree.
        if (parentElement != null && parentBlock != null)
        {
            this.designerCanvas.ForceLinkElements(parentElement, element);
        }
        this.Control_SelectElement(element, select);
        // Marks the audience edited, so the dirty state and the title follow the canvas change.
        this.CurrentAudience.PropogateEditStatus("Diagram");
        return panel;
    }

    /// <summary>
    /// Maps a block type to a new block; a type missing from the switch, such as DesignerNote,
    /// throws NotSupportedException carrying its name. SuppressionsBlock gives the document version
    /// only in a document audience, while DocumentSuppressionsBlock always does.
    /// </summary>
    private static IBlock CreateBlock(ProcessBlockType type, bool isDocumentAudience)
    {
        switch (type)
        {
            case ProcessBlockType.FilterBlock:
                return new BlockFilter();
            case ProcessBlockType.DocumentFilterBlock:
                return new BlockDocFilter();
            case ProcessBlockType.AuxiliaryFilterBlock:
                return new BlockAuxiliaryFilter();
            case ProcessBlockType.SplitRuleBlock:
                return new BlockSplitRule();
            case ProcessBlockType.DocumentSplitRuleBlock:
                return new BlockDocSplitRule();
            case ProcessBlockType.SuppressionsBlock:
                return isDocumentAudience ? new BlockDocSuppressions() : new BlockSuppressions();
            case ProcessBlockType.DocumentSuppressionsBlock:
                return new BlockDocSuppressions();
            case ProcessBlockType.EmbeddedDataflowBlock:
                return new BlockEmbeddedDataflow();
            case ProcessBlockType.CellListBlock:
                return new BlockCellList();
            case ProcessBlockType.DataProcessingBlock:
                return new BlockDataProcessing();
            case ProcessBlockType.ModelScoringBlock:
                return new BlockModellingProject();
            case ProcessBlockType.DocumentModelScoringBlock:
                return new BlockDocModellingProject();
            default:
                throw new NotSupportedException(type.ToString());
        }
    }

    /// <summary>
    /// With select false, selection is left as it was. With select true, the element becomes the
    /// only selected one, marked both on the element and in the canvas's list.
    /// </summary>
    private void Control_SelectElement(IDesignerElement element, bool select)
    {
        if (select)
        {
            this.designerCanvas.ClearSelection();
            element.IsSelected = true;
            this.designerCanvas.SelectedElements.Add(element);
        }
    }

    private void Control_ConfigureProcessBlock(IBlock block)
    {
        // Hands the block to the block builder window for editing.
        this.ProcessBlockBuilder.ConfigureBlock(block);
    }

    /// <summary>Removes a block (with its panel and connections) or a note from the audience and the canvas.</summary>
    private void Control_RemoveProcessBlock(IDesignerContent content)
    {
        // The element is read first, so the panel's canvas element can still be found and removed.
        var element = content.ParentElement;
        if (content is IProcessBlockPanel panel && panel.AttachedBlock != null)
        {
            var block = panel.AttachedBlock;
            // A child block is detached from its parent, and a top-level block is taken out of the
            // audience's initial blocks.
            if (block.Parent != null)
            {
                block.Parent.RemoveChild(block);
            }
            else
            {
                this.CurrentAudience.RemoveInitialProcesBlock(block);
            }
        }
        if (element != null)
        {
            // The connections are copied to a list, because removing them from both ends changes
            // element.Connections during the loop.
            foreach (var connection in element.Connections.ToList())
            {
                connection.Source?.Connections.Remove(connection);
                connection.Sink?.Connections.Remove(connection);
                this.designerCanvas.Children.Remove(connection);
            }
            this.designerCanvas.SelectedElements.Remove(element);
            // The cast to UIElement is what the canvas children collection removes.
            this.designerCanvas.Children.Remove((UIElement)element);
        }
        // ?. lets removal finish when no audience is on the canvas.
        this.CurrentAudience?.PropogateEditStatus("Diagram");
    }

    private void Control_RemoveProcessBlock(IProcessBlockPanel panel)
    {
        this.Control_RemoveProcessBlock((IDesignerContent)panel);
    }

    private void Control_RemoveSelectedProcessBlocks()
    {
        // Only block panels and notes are removed. The list is copied first, since each removal
        // changes the selection.
        foreach (var content in this.designerCanvas.SelectedContents.Where(item => item is IProcessBlockPanel || item is DesignerNote).ToList())
        {
            this.Control_RemoveProcessBlock(content);
        }
    }

    /// <summary>Unlinks two blocks: the sink's block becomes an initial block of the audience.</summary>
    private void Control_RemoveConnection(DesignerConnection connection)
    {
        // The canvas decides whether this connection may be removed; if it may not, nothing
        // changes.
        if (!this.designerCanvas.CanRemoveConnection(connection))
        {
            return;
        }
        // The sink's block loses its parent and becomes an initial block, so it stays in the
        // audience and the block tree still matches the canvas links.
        if (connection.Sink.DesignerContent is IProcessBlockPanel sinkPanel && sinkPanel.AttachedBlock?.Parent != null)
        {
            var block = sinkPanel.AttachedBlock;
            block.Parent.RemoveChild(block);
            this.CurrentAudience.AddInitialProcesBlock(block);
        }
        connection.Source.Connections.Remove(connection);
        connection.Sink.Connections.Remove(connection);
        this.designerCanvas.Children.Remove(connection);
        this.CurrentAudience.PropogateEditStatus("Diagram");
    }

    /// <summary>
    /// The image is drawn from the canvas's current layout and the audience's full block tree, not
    /// from the stored diagram.
    /// </summary>
    private void Control_CopyCanvasImageToClipboard()
    {
        var blocks = new ObjectCollection();
        foreach (var block in GetAllBlocks(this.CurrentAudience))
        {
            blocks.Add(block);
        }
        DesignerDiagramHelper.CopyDesignerCanvasImageToClipboard(DesignerDiagramHelper.GetDiagramFromCanvas(this.designerCanvas), blocks, null);
    }

    /// <summary>Copies the selected blocks to the session clipboard, under the key that paste reads.</summary>
    private void Control_CopySelectedElementsToClipboard()
    {
        // Only block panels with a block are copied, so notes are left out. With no block
        // selected, nothing is put on the clipboard and any earlier copy stays.
        var blocks = this.designerCanvas.SelectedContents.OfType<IProcessBlockPanel>()
            .Where(panel => panel.AttachedBlock != null).Select(panel => panel.AttachedBlock).ToList();
        if (blocks.Count > 0)
        {
            this.CurrentSession.SessionObjects.AddToClipboard("Audience Blocks", new AudienceBlockClipboardItem(blocks));
        }
    }

    private void Control_PasteFromClipboard()
    {
        // Paste does nothing unless blocks were copied under the same key in this session.
        if (!this.CurrentSession.SessionObjects.IsCopiedToClipboard("Audience Blocks"))
        {
            return;
        }
        var item = this.CurrentSession.SessionObjects.RetreiveFromClipboard<AudienceBlockClipboardItem>("Audience Blocks");
        // Copies are made for this audience. Each is added as an initial block at a starting
        // position, with no links to existing blocks.
        foreach (var block in item.GetCopiedActivities(this.CurrentSession.SessionObjects, this.CurrentAudience))
        {
            this.CurrentAudience.AddInitialProcesBlock(block);
            var panel = new ProcessBlockPanelUI { AttachedBlock = block };
            this.designerCanvas.AddElement(panel, this.designerCanvas.GetStartingPosition(this.designerCanvas.DesignerElements.Count), 0d, false);
        }
        // One edit mark covers all the pasted blocks.
        this.CurrentAudience.PropogateEditStatus("Diagram");
    }

    #endregion

    #region Metadata, cell summary, snapshots

    private void Control_ShowProcessMetaData()
    {
        // Hands the audience to the metadata editor window.
        this.MetaDataEditorWindow.ConfigureMetaData(this.CurrentAudience);
    }

    /// <summary>Shows the segment counts of the outputs (the instance's, in instance mode) in the status panel.</summary>
    private void Control_ViewCellSummaryWindow()
    {
        this.IsStatusPanelVisible = true;
        // The list comes from the audience here; during status polling the completion handler
        // replaces it with the last block results.
        this.outputCountsList.ItemsSource = this.CurrentAudience?.GetOutputSummaryList();
    }

    private void Control_ViewProcessSnapshotMenu()
    {
        // The snapshot name starts as the audience name and can be edited in the popup before
        // Control_CreateSnapshot reads it.
        this.snapshotNameTextBox.Text = this.CurrentAudience.Name;
        this.snapshotPopup.IsOpen = true;
    }

    /// <summary>Adds a snapshot of the saved audience to the snapshot collection and registers its workflow.</summary>
    private void Control_CreateSnapshot()
    {
        this.snapshotPopup.IsOpen = false;
        var snapshots = (DataflowSnapshots)this.CurrentSession.GetObjectCollection(typeof(DataflowSnapshots), false);
        // The snapshot points at the file stored under the audience's ID rather than at the
        // audience object in memory.
        var file = StorageItemHelper.GetFileStorageItem(this.CurrentSession, this.CurrentAudience.ID);
        _currentSnapshot = new DataflowSnapshot { Name = this.snapshotNameTextBox.Text };
        _currentSnapshot.AudienceFile = file;
        var issues = _currentSnapshot.ValidationIssues;
        // Issues are joined one per line. Any issue stops here, so the snapshot is neither added
        // nor saved.
        _snapshotValidationIssues = issues == null ? null : string.Join(Environment.NewLine, issues);
        if (!string.IsNullOrEmpty(_snapshotValidationIssues))
        {
            MessageBox.Show(_snapshotValidationIssues, this.Title);
            return;
        }
        // A valid snapshot is added and saved with the collection. Its ID is sent as the only
        // entry of the first list to the workflow update, with the other two lists empty.
        snapshots.Add(_currentSnapshot);
        StorageItemHelper.SaveConfigurationCollection(this.CurrentSession, snapshots);
        DataflowService.UpdateDataflowSnapshotWorkflows(new List<Guid> { _currentSnapshot.ID }, new List<Guid>(), new List<Guid>());
    }

    #endregion

    #region Tests

    private void Control_ViewTestProcessMenu()
    {
        // The association is built from the last sampling parameters, or from defaults the first
        // time, and its ID selects which earlier tests the worker loads.
        var association = this.CurrentAudience.GetDataflowAssociation(_samplingParameters ?? new DataflowSampleParameters());
        _testLoaderWorker.RunWorkerAsync(association.ID);
    }

    private void TestLoaderWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Runs on a background thread; the completion handler reads the result as a
        // List<DataflowTestInstance>.
        e.Result = DataflowService.GetDataflowTestInstances((Guid)e.Argument);
    }

    private void TestLoaderWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            if (e.Error != null)
            {
                throw e.Error;
            }
            // The first row always starts a new test. Earlier tests follow, newest first by
            // InitializedDate, and a null result lists only that row.
            var items = new List<AudienceTestViewModel>
            {
                new AudienceTestViewModel("Start New Test", "Run the audience on a sample of its records"),
            };
            items.AddRange(((List<DataflowTestInstance>)e.Result ?? new List<DataflowTestInstance>())
                .OrderByDescending(instance => instance.InitializedDate)
                .Select(instance => new AudienceTestViewModel(instance)));
            this.dataflowTestList.ItemsSource = items;
            this.dataflowTestPopup.IsOpen = true;
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Starts a new test of the audience with the sampling chosen (test null), or opens an earlier test's
    /// instance.
    /// </summary>
    private void Control_InitiateAudienceTest(AudienceTestViewModel test)
    {
        int workflowAssociationInstanceID;
        Guid activityID;
        var association = this.CurrentAudience.GetDataflowAssociation(_samplingParameters ?? new DataflowSampleParameters());
        // The new-test row has no test instance, so either it or a null argument starts a new
        // test.
        if (test?.TestInstance == null)
        {
            // The radio buttons set the sampling. Sample all turns sampling off; a cap takes a
            // count, with 0 when blank; a percentage takes a value, with 10 when blank.
            _samplingParameters.IsEnabled = this.sampleAllRadioButton.IsChecked != true;
            if (this.sampleCapRadioButton.IsChecked == true)
            {
                _samplingParameters.SampleMode = PelneRex.Resonance.DataSampler.ePercentVolume.Value;
                // The (int) cast drops any fraction of the cap.
                _samplingParameters.Value = (int)(this.sampleCap.Value ?? 0);
            }
            else if (this.samplePercentRadioButton.IsChecked == true)
            {
                _samplingParameters.SampleMode = PelneRex.Resonance.DataSampler.ePercentVolume.Percent;
                _samplingParameters.Percent = (decimal)(this.samplePercentEditor.Value ?? 10);
            }
            // The association is rebuilt after the parameters change, so the activated test uses
            // the chosen sampling.
            association = this.CurrentAudience.GetDataflowAssociation(_samplingParameters);
            // True only while activation runs; finally clears it even when activation throws.
            _isTestActivating = true;
            try
            {
                // TestAudience records the audience under test before the workflow is activated.
                this.TestAudience = this.CurrentAudience;
                this.TestWorkflowInfo = WorkflowService.ActivateWorkflowAssociation(this.CurrentAudience.ID, this.CurrentAudience.Name, association, true, true, "Audience", false);
            }
            finally
            {
                _isTestActivating = false;
            }
            workflowAssociationInstanceID = this.TestWorkflowInfo.workflowAssociationInstanceID;
        }
        else
        {
            workflowAssociationInstanceID = test.TestInstance.WorkflowAssociationInstanceID;
        }
        // The status is read for the first activity of the association's workflow and opened
        // through the view command, with this page as the target.
        activityID = association.Workflow.Activities.First().ID;
        var status = WorkflowService.GetActivityStatusSummary(workflowAssociationInstanceID, activityID);
        ResonanceCommands.ViewDataflowInstance.Execute(new DataflowInstanceViewerParams { Status = status }, this);
    }

    #endregion

    #region Instance status

    private void Control_ViewProcessInstanceLog(DataflowStatusSummary statusSummary)
    {
        // A null summary shows nothing.
        if (statusSummary != null)
        {
            this.LogViewerWindow.ShowLog(statusSummary);
        }
    }

    /// <summary>The RequestInstanceLog event of a log viewer: the activity's log, read from the workflow service.</summary>
    private static void OnRequestInstanceLog(object sender, ResonanceEvents.InstanceRoutedEventArgs e)
    {
        // Handled only when a status summary is given, so otherwise another handler can still
        // supply the log.
        if (e.DataflowStatusSummary != null)
        {
            e.Log = WorkflowService.GetActivityLog(e.DataflowStatusSummary.WorkflowAssociationInstanceID, e.DataflowStatusSummary.ActivityID);
            e.Handled = true;
        }
    }

    /// <summary>Shows the results of one block of the instance in the details popup.</summary>
    private void Control_ViewProcessBlockInstanceDetails(IProcessBlockPanel panel)
    {
        // Needs both a block instance summary, which status polling assigns, and the instance
        // status; otherwise nothing opens.
        if (panel?.AttachedBlockInstanceSummary == null || this.CurrentInstanceStatusSummary == null)
        {
            return;
        }
        var results = DataflowService.GetActivityBlockResults(this.CurrentInstanceStatusSummary.WorkflowAssociationInstanceID, this.CurrentInstanceStatusSummary.ActivityID, panel.AttachedBlockInstanceSummary.InstanceID);
        this.instanceDetailsList.ItemsSource = results?.Results;
        this.instanceDetailsPopup.IsOpen = true;
    }

    /// <summary>
    /// A refresh on request. The button stays disabled until a poll completes. _forceStatusUpdate
    /// also ends the wait of a worker that is already running, since starting another poll returns
    /// early while the worker is busy.
    /// </summary>
    private void Control_RefreshProcessInstanceStatus(bool showWaitOverlay)
    {
        if (this.CurrentInstanceStatusSummary == null)
        {
            return;
        }
        if (showWaitOverlay)
        {
            this.waitOverlay.IsWaiting = true;
        }
        this.refreshInstanceStatusButton.IsEnabled = false;
        _forceStatusUpdate = true;
        this.Control_StartBackgroundStatusUpdates(true);
    }

    private void Control_StartBackgroundStatusUpdates(bool startImmediately)
    {
        // Only one poll runs at a time. Polling happens only in instance mode with a status to
        // poll.
        if (this.CurrentMode != DataflowDesignerMode.AudienceInstance || this.CurrentInstanceStatusSummary == null || _statusUpdateWorker.IsBusy)
        {
            return;
        }
        // Cleared so that an earlier stop does not end the new poll cycle.
        _cancelBackgroundWorker = false;
        _statusUpdateWorker.RunWorkerAsync(new DataflowStatusUpdateParameter(this.CurrentInstanceStatusSummary) { StartImmediately = startImmediately });
    }

    private void Control_StopBackgroundStatusUpdates()
    {
        if (_statusUpdateWorker.IsBusy)
        {
            // CancelAsync only asks. The wait loop checks every 200 ms; once reading status
            // begins, the read runs to the end.
            _statusUpdateWorker.CancelAsync();
        }
    }

    /// <summary>
    /// Waits the refresh interval (unless asked to start at once or forced), then reads the instance's status,
    /// its blocks' summaries and their results.
    /// </summary>
    private void StatusUpdateWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        var parameter = (DataflowStatusUpdateParameter)e.Argument;
        if (!parameter.StartImmediately)
        {
            // The wait lasts at least one second. For example, an interval of 10 waits about 10 s,
            // checked every 200 ms, and a forced update or a cancel ends it early.
            var waitUntil = DateTime.Now.AddSeconds(Math.Max(this.AutoRefreshInterval, 1));
            while (DateTime.Now < waitUntil && !_forceStatusUpdate)
            {
                if (_statusUpdateWorker.CancellationPending || _cancelBackgroundWorker)
                {
                    // A cancelled run returns no result, so the completion handler updates
                    // nothing.
                    e.Cancel = true;
                    return;
                }
                Thread.Sleep(200);
            }
        }
        // Cleared once the wait is over, so one force request shortens only one wait.
        _forceStatusUpdate = false;
        var results = new DataflowStatusUpdateResults
        {
            StatusSummary = WorkflowService.GetActivityStatusSummary(parameter.WorkflowAssociationInstanceID, parameter.ActivityID),
            StatusUpdates = WorkflowService.GetActivityStatusSummaryBreakdown(parameter.WorkflowAssociationInstanceID, parameter.ActivityID),
            WasStartedImmediately = parameter.StartImmediately,
        };
        // Written on the worker thread and read by the completion handler; a null reply becomes an
        // empty list.
        _lastBlockInstanceResults = DataflowService.GetAllActivityBlockResults(parameter.WorkflowAssociationInstanceID, parameter.ActivityID) ?? new List<ProcessInstance.BlockInstanceResults>();
        e.Result = results;
    }

    private void StatusUpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // Cleared first, on every outcome, so the overlay and button never stay blocked.
            this.waitOverlay.IsWaiting = false;
            this.refreshInstanceStatusButton.IsEnabled = true;
            if (e.Error != null)
            {
                throw e.Error;
            }
            // A cancelled run or a missing result leaves the status and the panels as they were.
            if (!e.Cancelled && e.Result is DataflowStatusUpdateResults results)
            {
                this.CurrentInstanceStatusSummary = results.StatusSummary;
                _lastInstanceSummaries = results.StatusUpdates ?? new List<InstanceSummary>();
                foreach (var panel in this.designerCanvas.DesignerElementsContents.OfType<IProcessBlockPanel>())
                {
                    // Each block panel gets the summary whose ID matches its block's ID, or null
                    // when none matches or the panel has no block.
                    panel.AttachedBlockInstanceSummary = panel.AttachedBlock == null ? null : _lastInstanceSummaries.FirstOrDefault(summary => summary.ID == panel.AttachedBlock.ID);
                }
                this.outputCountsList.ItemsSource = _lastBlockInstanceResults;
                _lastRefreshed = DateTime.Now;
                this.UpdatePageTitle();
            }
        }
        catch (Exception ex)
        {
            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // The next poll is scheduled from finally, so it follows errors too. It is skipped
            // when the page has closed, the interval is zero or below, there is no status, or
            // CanPauseDataflow rejects the status. The next poll waits the interval first.
            if (!_cancelBackgroundWorker && this.AutoRefreshInterval > 0 && this.CurrentInstanceStatusSummary != null &&
                WorkflowHelper.CanPauseDataflow(this.CurrentInstanceStatusSummary.DataflowStatus))
            {
                this.Control_StartBackgroundStatusUpdates(false);
            }
        }
    }

    #endregion
}
