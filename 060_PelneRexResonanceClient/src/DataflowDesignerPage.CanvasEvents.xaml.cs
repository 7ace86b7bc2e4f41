/*
 * Handles the dataflow designer page's canvas and toolbar events. Drops on the canvas either
 * become new process blocks or are handed to the block under the pointer, and the other handlers
 * keep popups, count grids, the sampling dialog and background status polling in step with the
 * current audience. A drop takes one of two paths: serialized objects (selection rules, audiences,
 * cell lists, model projects) are read from the drag data and turned into blocks through
 * Control_AddNewProcessBlock, while a toolbox item carries either a block type or a data
 * management project in its Tag. CurrentAudience and CurrentMode gate most edits,
 * _cancelBackgroundWorker is cleared on Loaded and set on Unloaded around starting and stopping
 * status updates, and _samplingParameters is kept between test runs. Each handler catches any
 * exception and passes it to AppMessageExceptionHandler.HandleUIException under the same policy
 * name.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Helpers;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Security;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DataSampler;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Resonance.Interactions;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// This page is used to design and control a standard dataflow process.
    /// </summary>
    public partial class DataflowDesignerPage : ClientFramework.ClientPage
    {
        /// <summary>
        /// Chooses a drop path from the drag data: four named object types are deserialized and
        /// become blocks (or go to the block dropped on), and a ToolboxItem becomes a block of the
        /// type or project in its Tag. Any other data is ignored.
        /// </summary>
        private void designerCanvas_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // The as-cast gives null when the original source is not a DependencyObject, and
                // the result is null-checked before use below.
                IDesignerElement dropTargetElement = DesignerCanvas.GetElementFromObject(e.OriginalSource as DependencyObject);
                string typeName;
                bool isMetaType;

                // Check to make sure this is a valid source BEFORE we render a wait cursor.
                typeName = DragDropHelper.GetTypeNameFromDataObject(e.Data, out isMetaType);
                // Only these four type names take the wait-cursor path. Any other name falls
                // through to the ToolboxItem check.
                if (typeName == "Selection Rule" ||
                    typeName == "Audience" ||
                    typeName == "Cell List" ||
                    typeName == "Model Project")
                {
                    // The override cursor is cleared in the finally block, so it is reset even
                    // when an exception, such as the circular-reference one below, ends the drop
                    // early.
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The filter list matches the four type names accepted by the check above, so
                    // the model-project branch further down iterates whatever this call returns
                    // for that type name.
                    List<ISerializor> sourceObjects =
                        DragDropHelper.GetDataObjectSerializorObjects<ISerializor>(e.Data,
                        new List<string>()
                        {
                            "Selection Rule",
                            "Audience",
                            "Cell List",
                            "Model Project",
                        });
                    // Dropping onto a block panel passes the whole list to that panel's OnDrop and
                    // creates no blocks here. Only drops elsewhere reach the per-type branches.
                    if (dropTargetElement != null &&
                        dropTargetElement.DesignerContent is IProcessBlockPanel)
                    {
                        (dropTargetElement.DesignerContent as IProcessBlockPanel).OnDrop(sourceObjects);
                    }
                    else
                    {
                        // Each object is mapped to a block type. Objects that are neither a
                        // SelectionRule nor a DocumentDatabaseDecision keep UninitialisedBlock and
                        // are skipped.
                        if (typeName == "Selection Rule")
                        {
                            // Point is a struct, so each Control_AddNewProcessBlock call gets its
                            // own copy. After each offset of (30, 45), the third placed block
                            // lands at (60, 90).
                            Point position = new Point(0, 0);
                            foreach (ISerializor serializor in sourceObjects)
                            {
                                ProcessBlockType type = ProcessBlockType.UninitialisedBlock;
                                if (serializor is SelectionRule)
                                {
                                    type = ProcessBlockType.FilterBlock;
                                }
                                else if (serializor is DocumentDatabaseDecision)
                                {
                                    // A document decision becomes a DocumentFilterBlock only in a
                                    // document audience and a FilterBlock otherwise. A
                                    // SelectionRule always maps to FilterBlock.
                                    if (IsDocumentAudience)
                                    {
                                        type = ProcessBlockType.DocumentFilterBlock;
                                    }
                                    else
                                    {
                                        type = ProcessBlockType.FilterBlock;
                                    }
                                }

                                if (type != ProcessBlockType.UninitialisedBlock)
                                {
                                    IDesignerContent contentBlock;
                                    // With exactly one selected element, the overload that takes
                                    // that element is used. With none or several selected, the
                                    // element-less overload is used. The same choice is repeated
                                    // in every branch below.
                                    if (designerCanvas.SelectedElements.Count == 1)
                                    {
                                        contentBlock = Control_AddNewProcessBlock(type, (IDesignerElement)designerCanvas.SelectedElements[0], true, position, null);
                                    }
                                    else
                                    {
                                        contentBlock = Control_AddNewProcessBlock(type, true, position, null);
                                    }

                                    // A null result is skipped. Otherwise the attached object is
                                    // tested against BlockFilter, BlockAuxiliaryFilter and
                                    // BlockDocFilter in that order, and the first match is filled
                                    // in; with no match the block keeps its initial state.
                                    if (contentBlock != null)
                                    {
                                        BlockFilter filterBlock = contentBlock.AttachedObject as BlockFilter;
                                        if (filterBlock != null)
                                        {
                                            // The name is cleared before GetUniqueName is called,
                                            // and the unique name is then derived from the dropped
                                            // object's name.
                                            filterBlock.Name = string.Empty;
                                            filterBlock.Name = designerCanvas.GetUniqueName(serializor.Name);
                                            // This cast needs the dropped object to implement
                                            // IDatabaseRule. If it does not, the cast throws and
                                            // the catch below reports the exception.
                                            filterBlock.Filter = (IDatabaseRule)serializor;
                                            filterBlock.Filter.IsDynamic = true;
                                        }
                                        else
                                        {
                                            BlockAuxiliaryFilter auxiliaryFilterBlock = contentBlock.AttachedObject as BlockAuxiliaryFilter;
                                            if (auxiliaryFilterBlock != null)
                                            {
                                                auxiliaryFilterBlock.Name = string.Empty;
                                                auxiliaryFilterBlock.Name = designerCanvas.GetUniqueName(serializor.Name);
                                                // The auxiliary block keeps a selection rule in
                                                // Filter, with IsDynamic set. A document decision
                                                // goes into DecisionRule with
                                                // IsDocumentDatabaseFilter set, and IsDynamic is not
                                                // touched.
                                                if (serializor is SelectionRule rule)
                                                {
                                                    auxiliaryFilterBlock.Filter = rule;
                                                    auxiliaryFilterBlock.Filter.IsDynamic = true;
                                                }
                                                else if (serializor is DocumentDatabaseDecision documentFilter)
                                                {
                                                    auxiliaryFilterBlock.IsDocumentDatabaseFilter = true;
                                                    auxiliaryFilterBlock.DecisionRule = documentFilter;
                                                }
                                            }
                                            else
                                            {
                                                BlockDocFilter docfilterBlock = contentBlock.AttachedObject as BlockDocFilter;
                                                if (docfilterBlock != null)
                                                {
                                                    docfilterBlock.Name = string.Empty;
                                                    docfilterBlock.Name = designerCanvas.GetUniqueName(serializor.Name);
                                                    // This is a direct cast to DocumentDatabaseDecision,
                                                    // so the Filter assigned here is typed for document
                                                    // decisions.
                                                    docfilterBlock.Filter = (DocumentDatabaseDecision)serializor;
                                                    docfilterBlock.Filter.IsDynamic = true;
                                                }
                                            }
                                        }
                                    }

                                    // The offset applies only to objects that got a block type.
                                    // For a rule, an unknown object and a rule, the blocks land at
                                    // (0, 0) and (30, 45) with no gap.
                                    position.Offset(30, 45);
                                }
                            }
                        }
                        else if (this.CurrentAudience is DataflowTemplate templateAudience && typeName == "Audience")
                        {
                            Point position = new Point(0, 0);
                            // The foreach casts each element to IAudience. An element of another
                            // type throws InvalidCastException, which the catch below handles.
                            foreach (IAudience audience in sourceObjects)
                            {
                                // The check runs before that audience's block is created. Throwing
                                // stops the loop, but blocks already added for earlier audiences
                                // stay on the canvas.
                                if (!templateAudience.CanAddEmbeddedAudience(audience))
                                {
                                    throw PageUserException.EmbeddingAudienceWillCauseACircularReference(audience.Name);
                                }

                                IDesignerContent contentBlock;
                                if (designerCanvas.SelectedElements.Count == 1)
                                {
                                    contentBlock = Control_AddNewProcessBlock(ProcessBlockType.EmbeddedDataflowBlock, (IDesignerElement)designerCanvas.SelectedElements[0], true, position, null);
                                }
                                else
                                {
                                    contentBlock = Control_AddNewProcessBlock(ProcessBlockType.EmbeddedDataflowBlock, true, position, null);
                                }

                                if (contentBlock != null)
                                {
                                    BlockEmbeddedDataflow embeddedDataflowBlock = contentBlock.AttachedObject as BlockEmbeddedDataflow;
                                    if (embeddedDataflowBlock != null)
                                    {
                                        embeddedDataflowBlock.Name = string.Empty;
                                        embeddedDataflowBlock.Name = designerCanvas.GetUniqueName(audience.Name);
                                        // Process is set to the hosting audience and
                                        // EmbeddedDataflow to the dropped one, so the block refers
                                        // to both.
                                        embeddedDataflowBlock.Process = this.CurrentAudience;
                                        embeddedDataflowBlock.EmbeddedDataflow = audience;
                                    }
                                }

                                // Unlike the selection-rule branch, the position moves on even
                                // when no block was returned.
                                position.Offset(30, 45);
                            }
                        }
                        else if (this.CurrentAudience is DataflowTemplate && typeName == "Cell List")
                        {
                            Point position = new Point(0, 0);
                            foreach (CellListTemplate obj in sourceObjects)
                            {
                                IDesignerContent contentBlock;
                                if (designerCanvas.SelectedElements.Count == 1)
                                {
                                    contentBlock = Control_AddNewProcessBlock(ProcessBlockType.CellListBlock, (IDesignerElement)designerCanvas.SelectedElements[0], true, position, null);
                                }
                                else
                                {
                                    contentBlock = Control_AddNewProcessBlock(ProcessBlockType.CellListBlock, true, position, null);
                                }

                                if (contentBlock != null)
                                {
                                    var block = contentBlock.AttachedObject as BlockCellList;
                                    if (block != null)
                                    {
                                        block.Name = string.Empty;
                                        block.Name = designerCanvas.GetUniqueName(obj.Name);
                                        // The dropped cell list template becomes the block's
                                        // CellTemplate after the unique name is set.
                                        block.CellTemplate = obj;
                                    }
                                }

                                position.Offset(30, 45);
                            }
                        }
                        else if (this.CurrentAudience != null && typeName == "Model Project")
                        {
                            Point position = new Point(0, 0);
                            foreach (ModelProject obj in sourceObjects)
                            {
                                IDesignerContent contentBlock;
                                if (designerCanvas.SelectedElements.Count == 1)
                                {
                                    // The block type follows IsDocumentAudience. The project is
                                    // passed as the final argument, so nothing is assigned to the
                                    // block afterwards here.
                                    contentBlock = Control_AddNewProcessBlock(IsDocumentAudience ? ProcessBlockType.DocumentModelScoringBlock : ProcessBlockType.ModelScoringBlock, (IDesignerElement)designerCanvas.SelectedElements[0], true, position, obj);
                                }
                                else
                                {
                                    contentBlock = Control_AddNewProcessBlock(IsDocumentAudience ? ProcessBlockType.DocumentModelScoringBlock : ProcessBlockType.ModelScoringBlock, true, position, obj);
                                }

                                position.Offset(30, 45);
                            }
                        }
                    }

                    // Focus goes back to the canvas and command states are re-queried after any of
                    // the four object drops, even when no branch matched.
                    designerCanvas.Focus();
                    CommandManager.InvalidateRequerySuggested();
                }
                else if (e.Data.GetDataPresent(typeof(ToolboxItem)))
                {
                    // Check if a block type is being dropped in (mouse drag and drop)
                    ToolboxItem item = (ToolboxItem)e.Data.GetData(typeof(ToolboxItem));
                    // Toolbox items whose Tag is neither a block type nor a data management
                    // project are ignored.
                    if (item.Tag is ProcessBlockType ||
                        item.Tag is DataManagementProject)
                    {
                        // A single selected element is used as the anchor only if it is an
                        // IDesignerElement whose content is a block panel. Otherwise the
                        // element-less overloads are used.
                        IDesignerElement drawnBlock = designerCanvas.SelectedElements.Count == 1 ? designerCanvas.SelectedElements[0] as IDesignerElement : null;
                        if (drawnBlock != null &&
                            drawnBlock.DesignerContent is IProcessBlockPanel)
                        {
                            // A data management project always becomes a DataProcessingBlock, with
                            // the project passed in and a null position. Any other tag is cast to
                            // the block type it holds.
                            if (item.Tag is DataManagementProject project)
                            {
                                Control_AddNewProcessBlock(ProcessBlockType.DataProcessingBlock, drawnBlock, true, null, project);
                            }
                            else
                            {
                                Control_AddNewProcessBlock((ProcessBlockType)item.Tag, drawnBlock, true);
                            }
                        }
                        else
                        {
                            if (item.Tag is DataManagementProject project)
                            {
                                Control_AddNewProcessBlock(ProcessBlockType.DataProcessingBlock, true, null, project);
                            }
                            else
                            {
                                Control_AddNewProcessBlock((ProcessBlockType)item.Tag, true);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure at any point of the drop is reported here, and blocks already added
                // stay in place.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // This runs on both drop paths, so a toolbox drop that never set the wait cursor
                // still clears it to null.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Keeps the page title, metadata editor and database level list in step with property
        /// changes on the current process.
        /// </summary>
        private void CurrentProcess_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Notifications raised off the UI thread fail CheckAccess and are dropped rather
                // than re-dispatched. They are also ignored when there is no audience.
                if (this.Dispatcher.CheckAccess() && this.CurrentAudience != null)
                {
                    // These three property names all change what the page title shows, so each one
                    // triggers UpdatePageTitle.
                    if (e.PropertyName == "Name" ||
                        e.PropertyName == "PersistanceState" ||
                        e.PropertyName == "IsFileTemplate")
                    {
                        UpdatePageTitle();
                    }
                    else if (e.PropertyName == "OutputDefinition")
                    {
                        // Audiences that are not DataflowTemplate skip the metadata update but
                        // still raise AvailableDatabaseLevels below.
                        var dataflow = this.CurrentAudience as DataflowTemplate;
                        if (dataflow != null)
                        {
                            if (dataflow.OutputDefinition != null)
                            {
                                // The editor receives the output definition's default metadata
                                // together with the template's overrides.
                                MetaDataEditorWindow.UpdateMetaData(dataflow.OutputDefinition.DefaultMetadata, dataflow.MetadataOverides);
                            }
                            else
                            {
                                // When the output definition is removed, two empty MetaItems sets
                                // clear the editor.
                                MetaDataEditorWindow.UpdateMetaData(new MetaItems(), new MetaItems());
                            }
                        }

                        // This is raised for every OutputDefinition change, whatever the audience
                        // type.
                        this.RaisePropertyChanged("AvailableDatabaseLevels");
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void btnShowMetaData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ShowProcessMetaData();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Maps the combo index to the template's deduplication rule and shows the priority field
        /// only when a rule is chosen.
        /// </summary>
        private void cboProcessDedupeRule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // For audiences that are not DataflowTemplate, the rule is left unchanged, but the
                // field visibility below is still updated.
                if (this.CurrentAudience is DataflowTemplate df)
                {
                    switch (this.processDedupeRuleComboBox.SelectedIndex)
                    {
                        case 1:
                            df.DeduplicationRule = eDeduplicationRule.AscendingPriorityField;
                            break;
                        case 2:
                            df.DeduplicationRule = eDeduplicationRule.DescendingPriorityField;
                            break;
                        // The default case covers index 0 and also -1 when nothing is selected, so
                        // both mean NoDeduplication.
                        default:
                            df.DeduplicationRule = eDeduplicationRule.NoDeduplication;
                            break;
                    }
                }

                if (this.dedupePriorityField != null)
                {
                    // Only index 0 hides the border. Index 1, 2 or -1 shows it.
                    this.dedupePriorityFieldBorder.Visibility = this.processDedupeRuleComboBox.SelectedIndex == 0 ? Visibility.Collapsed : Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeDetailsPopup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes the instance details popup without changing its stored size.
                this.instanceDetailsPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Resizes the instance details grid by the drag delta and clamps both dimensions between
        /// 50 and the grid's maximum.
        /// </summary>
        private void instancePopup_DragDelta(object sender, DragDeltaEventArgs e)
        {
            try
            {
                // If the popup width or height haven't been set by the user before, they're NaN which is a weird thing to do maths against
                // so if they are NaN set them to what they actually returned.
                if (double.IsNaN(this.instanceDetailsGrid.Width))
                {
                    // Before the first resize the size is still unset, so the current rendered
                    // size is copied in as the starting point.
                    this.instanceDetailsGrid.Width = this.instanceDetailsGrid.ActualWidth;
                }

                if (double.IsNaN(this.instanceDetailsGrid.Height))
                {
                    this.instanceDetailsGrid.Height = this.instanceDetailsGrid.ActualHeight;
                }

                double newWidth = this.instanceDetailsGrid.Width + e.HorizontalChange;
                double newHeight = this.instanceDetailsGrid.Height + e.VerticalChange;

                // For example, width 300 with a change of -280 gives 20, which is raised to 50.
                // MaxWidth defaults to positive infinity in WPF, so there is no upper limit unless
                // one is set.
                this.instanceDetailsGrid.Width = Math.Min(Math.Max(50, newWidth), this.instanceDetailsGrid.MaxWidth);
                this.instanceDetailsGrid.Height = Math.Min(Math.Max(50, newHeight), this.instanceDetailsGrid.MaxHeight);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void showSuppressionCountsToggle_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The two count grids are kept mutually exclusive, and
                // copyResultsToClipboard_Click decides what to copy from which one is visible.
                outputCountsGrid.Visibility = Visibility.Collapsed;
                suppCountsGrid.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void showSuppressionCountsToggle_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking restores the output counts as the single visible grid.
                outputCountsGrid.Visibility = Visibility.Visible;
                suppCountsGrid.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void btnShowInstanceLog_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The log viewer receives the page's current instance status summary as it stands
                // at the click.
                Control_ViewProcessInstanceLog(CurrentInstanceStatusSummary);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void txtName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                // The binding source is pushed only when the text differs from the audience's
                // name, so leaving the box unchanged does not write the name back.
                if (this.CurrentAudience != null && CurrentAudience.Name != this.nameTextBox.Text)
                {
                    this.nameTextBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void uiZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                // The slider's new value is applied directly as the canvas zoom level, with no
                // scaling.
                this.designerCanvas.ZoomLevel = e.NewValue;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void thisPage_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag is set before the updates are stopped, and thisPage_Loaded clears it
                // again if the page is shown once more.
                _cancelBackgroundWorker = true;
                Control_StopBackgroundStatusUpdates();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void thisPage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing the flag on every load lets status updates restart after an unload. An
                // interval of zero or less starts no updates.
                _cancelBackgroundWorker = false;
                if (this.AutoRefreshInterval > 0)
                {
                    Control_StartBackgroundStatusUpdates(false);
                }

                designerCanvas.Focus();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cellSummaryButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ViewCellSummaryWindow();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void propertiesPanel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                    // Escape anywhere in the properties panel hides it.
                    ArePropertiesVisible = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }


        /// <summary>
        /// Marks the audience as modified when an element is moved on a loaded canvas while a
        /// process is being edited, then re-queries command states.
        /// </summary>
        private void designerCanvas_AfterElementMoved(object sender, DesignerElementRoutedEventArgs e)
        {
            try
            {
                if (this.CurrentAudience != null &&
                    this.CurrentMode == eProcessDesignerPageMode.EditingProcess)
                {
                    DesignerCanvas host = sender as DesignerCanvas;
                    // Element moves on a canvas that is not yet loaded are not counted as edits.
                    if (host != null &&
                        host.IsLoaded)
                    {
                        // Will mark the audience as modified.
                        this.CurrentAudience.PropogateEditStatus("Diagram");
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // This sits in finally, so CanExecute states are re-evaluated even when marking
                // the edit fails.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        private void designerCanvas_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The canvas menu opens only for a right click on the canvas itself, not on a
                // child, and only in editing mode. Every other click is checked by its
                // DataContext.
                if (this.CurrentMode == eProcessDesignerPageMode.EditingProcess &&
                    e.OriginalSource is DesignerCanvas &&
                    e.OriginalSource as DesignerCanvas == this.designerCanvas)
                {
                    // The ResourceDictionary indexer returns null for a missing key, which the
                    // null check guards against.
                    ContextMenu cm = (ContextMenu)(this.Resources["canvasContextMenu"]);
                    if (cm != null)
                    {
                        cm.PlacementTarget = this.designerCanvas;
                        cm.IsOpen = true;
                    }
                }
                else if (e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement).DataContext != null)
                {
                    object dataContext = (e.OriginalSource as FrameworkElement).DataContext;
                    // The connection menu takes the connection as its DataContext. No placement
                    // target is set, unlike the canvas and note menus.
                    if (dataContext is DesignerConnection)
                    {
                        ContextMenu cm = (ContextMenu)(this.Resources["connectionContextMenu"]);
                        if (cm != null)
                        {
                            (cm as FrameworkElement).DataContext = dataContext;
                            cm.IsOpen = true;
                        }
                    }
                    else if (dataContext is DesignerElement &&
                        (dataContext as DesignerElement).DesignerContent is ProcessBlockPanelUI)
                    {
                        // The block and note menus are bound to the element's content rather than
                        // to the element itself.
                        ContextMenu cm = (ContextMenu)(this.Resources["blockContextMenu"]);
                        if (cm != null)
                        {
                            (cm as FrameworkElement).DataContext = (dataContext as DesignerElement).DesignerContent;
                            cm.IsOpen = true;
                        }
                    }
                    else if (dataContext is DesignerElement &&
                        (dataContext as DesignerElement).DesignerContent is DesignerNote)
                    {
                        ContextMenu cm = (ContextMenu)(this.Resources["noteContextMenu"]);
                        if (cm != null)
                        {
                            (cm as FrameworkElement).DataContext = (dataContext as DesignerElement).DesignerContent;
                            // The note menu is placed against the canvas, as the canvas menu is.
                            cm.PlacementTarget = this.designerCanvas;
                            cm.IsOpen = true;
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
        /// Starts an audience test from the clicked test list entry. "Start New Test" first opens
        /// the sampling popup, and any other enabled entry runs at once.
        /// </summary>
        private void dataflowTestList_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement).DataContext is AudienceTestViewModel ed)
                {
                    if (ed.IsEnabled)
                    {
                        // The test list popup is closed, and the percent editor is reset to 10 for
                        // any enabled entry before the branch below may override it.
                        this.dataflowTestPopup.IsOpen = false;
                        this.samplePercentEditor.Value = 10;
                        // The parameters are created once and kept, so a later "Start New Test"
                        // preloads the previous settings.
                        if (_samplingParameters == null)
                        {
                            _samplingParameters = new DataflowSampleParameters();
                        }

                        if (ed.Title == "Start New Test")
                        {
                            if (!_samplingParameters.IsEnabled)
                            {
                                // Disabled sampling maps to the sample-all option. An enabled
                                // sample mode other than the two handled below leaves the radio
                                // buttons as they were.
                                sampleAllRadioButton.IsChecked = true;
                            }
                            else
                            {
                                switch (_samplingParameters.SampleMode)
                                {
                                    case ePercentVolume.Value:
                                        sampleCapRadioButton.IsChecked = true;
                                        if (_samplingParameters.Value > 0)
                                        {
                                            // The cap editor is filled only when a positive value
                                            // was stored. Otherwise it keeps its current value.
                                            sampleCap.Value = _samplingParameters.Value;
                                        }
                                        break;
                                    case ePercentVolume.Percent:
                                        samplePercentRadioButton.IsChecked = true;
                                        if (_samplingParameters.Percent == 0)
                                        {
                                            // A stored percent of 0 is replaced by 10 in the
                                            // parameters themselves, so the editor and the stored
                                            // value agree.
                                            _samplingParameters.Percent = 10;
                                        }

                                        this.samplePercentEditor.Value = (double)_samplingParameters.Percent;
                                        break;
                                }
                            }

                            this.samplingParameterPopup.IsOpen = true;
                        }
                        else
                        {
                            // Other entries pass their own view model and skip the sampling popup.
                            Control_InitiateAudienceTest((e.OriginalSource as FrameworkElement).DataContext as AudienceTestViewModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void btnRunTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.samplingParameterPopup.IsOpen = false;
                // A confirmed new test passes null as the test view model, unlike the direct run
                // from the test list.
                Control_InitiateAudienceTest(null);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void btnCancelTest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cancelling closes the popup and leaves _samplingParameters unchanged.
                this.samplingParameterPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void txtName_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // This is a one-shot focus: the first visibility change while _selectNameOnStartup
                // is set focuses and selects the name, and clearing the flag stops later changes
                // from doing so.
                if (sender is TextBox && _selectNameOnStartup)
                {
                    (sender as TextBox).Focus();
                    (sender as TextBox).SelectAll();
                    _selectNameOnStartup = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void copyResultsToClipboard_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The visible grid decides what is copied. If neither grid is visible, nothing is
                // copied.
                if (this.outputCountsGrid.Visibility == Visibility.Visible)
                {
                    ClientFramework.ResonanceCommands.CopyToClipboard.Execute(this.outputCountsList, this);
                }
                else if (this.suppCountsGrid.Visibility == Visibility.Visible)
                {
                    ClientFramework.ResonanceCommands.CopyToClipboard.Execute(this.suppCountsList, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
