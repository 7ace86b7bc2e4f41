/*
 * Handles user interaction for the workflow results view. Column-header clicks sort list views,
 * and the routed commands (copy, promote/demote column, bulk edit, rollback, export diagnostics,
 * dynamic content) are dispatched through one CanExecute/Executed pair. Buttons forward to
 * Control_ methods, file assets are downloaded by submitting client jobs, and broadcast tree
 * selections switch the visible detail panel. Shared state includes _lastHeaderNameClicked and
 * _lastDirection, which carry sort state between the header handler and Sort, and
 * _preSelectActivity, which is consumed once item containers exist. Each event handler catches
 * every exception and routes it to AppMessageExceptionHandler.HandleUIException with "UI Policy".
 */
namespace PelneRex.Resonance.Client.InteractionDesigner
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using PelneRex.Shared.Serialization;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Process;
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using Telerik.Windows.Controls;
    using PelneRex.Resonance.ClientFramework.ViewModels;
    using PelneRex.Resonance.Process.Triggers;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using Telerik.Windows.Controls.ChartView;
    using PelneRex.Resonance.ClientFramework.Execution;
    using ProcessInstance = PelneRex.Resonance.Process.Base.ProcessInstance;

    /// <summary>
    /// Interaction logic for WorkflowResultsView.xaml
    /// </summary>
    public partial class WorkflowResultsView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Turns a header click into a sort request. The sort key comes from the column's
        /// BoundColumnName when it is an ExtendedGridViewColumn with a non-empty value, otherwise
        /// from a string Header. Clicking the same key as last time flips the direction; any other
        /// key starts ascending. Example: click "Name" gives ascending, click "Name" again gives
        /// descending, then click "Size" gives ascending.
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is GridViewColumnHeader headerClicked && headerClicked.Column != null)
                {
                    String propertyName = null;
                    // BoundColumnName wins over the header text, so a column can show a localized
                    // caption yet still sort by its data property.
                    if (headerClicked.Column is ExtendedGridViewColumn &&
                        ((ExtendedGridViewColumn)headerClicked.Column).BoundColumnName != null &&
                        ((ExtendedGridViewColumn)headerClicked.Column).BoundColumnName != "")
                    {
                        propertyName = ((ExtendedGridViewColumn)headerClicked.Column).BoundColumnName as String;
                    }
                    else if (headerClicked.Column.Header is String)
                    {
                        propertyName = headerClicked.Column.Header as String;
                    }
                    // Headers with no usable name and the padding header (the filler to the right
                    // of the last column) are ignored, so clicking them leaves the current sort
                    // untouched.
                    if (!String.IsNullOrEmpty(propertyName) && headerClicked.Role != GridViewColumnHeaderRole.Padding)
                    {
                        var sortBy = propertyName;
                        var targetDirection = ListSortDirection.Ascending;

                        // if this is our first time sorting by this column, sort the ascending
                        if (sortBy == _lastHeaderNameClicked)
                        {
                            targetDirection = (_lastDirection == ListSortDirection.Ascending)
                                ? ListSortDirection.Descending
                                : ListSortDirection.Ascending;
                        }
                        // The sender is cast to ListView, so this handler must only be attached to
                        // ListView elements.
                        Sort((ListView)sender, sortBy, targetDirection);
                    }
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Replaces the current sort of the list's default collection view with one built from
        /// sortBy and direction. It records the requested key and direction for the next header
        /// click, then strips spaces and maps a few display names to special sorts. If the list has
        /// no items source view, nothing is recorded or changed.
        /// </summary>
        private void Sort(ListView listView, string sortBy, ListSortDirection direction)
        {
            ICollectionView view = CollectionViewSource.GetDefaultView(listView.ItemsSource);
            if (view == null)
            {
                return;
            }
            // Existing descriptions are removed first, so only one column (or one column pair)
            // defines the order at a time.
            view.SortDescriptions.Clear();

            // The raw key is stored before spaces are removed, because the header handler compares
            // this value against the raw name it extracts on the next click.
            _lastHeaderNameClicked = sortBy;
            _lastDirection = direction;

            if (sortBy == null)
            {
                sortBy = String.Empty;
            }
            else
            {
                // Spaces are removed so a header text such as "Parent Output Name" becomes the
                // property path "ParentOutputName".
                sortBy = sortBy.Replace(" ", String.Empty);
            }

            if (!String.IsNullOrEmpty(sortBy))
            {
                // The "IsOutput" column is backed by the IsDataflowOutput property, so that
                // property path is used instead.
                if (sortBy == "IsOutput")
                {
                    var computed = new SortDescription("IsDataflowOutput", direction);
                    view.SortDescriptions.Add(computed);
                    return;
                }
                // File objects have no single sortable property, so a CustomCellSummaryComparer
                // with IsSortingFileObjects set supplies the order instead of a SortDescription.
                if (sortBy == "FileObjects")
                {
                    (view as ListCollectionView).CustomSort = new CustomCellSummaryComparer()
                    {
                        SortDirection = direction,
                        IsSortingFileObjects = true
                    };
                    return;
                }
                // Outputs are ordered by ParentBlockName first and then by ParentOutputName, both
                // in the same direction, so outputs of the same parent block stay together.
                if (sortBy == "ParentOutputName")
                {
                    var computed2 = new SortDescription("ParentBlockName", direction);
                    view.SortDescriptions.Add(computed2);
                    var computed = new SortDescription("ParentOutputName", direction);
                    view.SortDescriptions.Add(computed);
                    return;
                }

                // sort by the actual property name.
                var d = new SortDescription(sortBy, direction);
                view.SortDescriptions.Add(d);
            }
        }
        
        /// <summary>
        /// Decides command availability. e.CanExecute stays false unless a branch sets it. The
        /// first branch whose command matches wins, so the order of the three CopyToClipboard
        /// checks matters: the cell summary grid first, then the instances list, then any other
        /// non-null parameter. Executed uses the same order and relies on these checks in place of
        /// its own null checks.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // The SQL trace copy is only offered when the selected activity has at least one
                // trace entry.
                if (e.Command == CopySQLTraceLogToClipboard &&
                    SelectedActivity != null &&
                    SelectedActivity.InstanceSQLTraceLog != null &&
                    SelectedActivity.InstanceSQLTraceLog.Count > 0)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ViewDynamicContentInstances)
                {
                    var d = e.Parameter as ChartItemTagDetails;
                    // ChannelExecutionID must be non-null here because Executed reads its Value
                    // without checking.
                    if (d != null && d.ChannelExecutionID != null && SelectedActivity != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard && cellSummaryRadGridView != null &&
                    e.Parameter == cellSummaryRadGridView)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard && instancesListBox != null &&
                    e.Parameter == instancesListBox)
                {
                    // Copying workflow instances is only enabled when the instances list actually
                    // contains items.
                    e.CanExecute = instancesListBox.HasItems;
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard && e.Parameter != null &&
                    Parent is UIElement)
                {
                    // Fallback for any other copy target: it is enabled when this control's Parent
                    // is a UIElement, because Executed re-raises the command on that parent.
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.PromoteItem)
                {
                    object d = e.Parameter;
                    // Promoting needs CanPromote and also at least one visible column with a lower
                    // Order. Example: with hidden columns at orders 0 and 1 and the target at 2,
                    // no visible column is ahead, so promoting would not change the visible layout
                    // and the command stays disabled.
                    if (d is GridViewColumnSettings gvcsPromote &&
                        CellSummaryGridSettings.Columns.CanPromote(gvcsPromote))
                    {
                        e.CanExecute =
                            CellSummaryGridSettings.Columns
                                .Where((GridViewColumnSettings column) => column.Order < gvcsPromote.Order && column.IsVisible)
                                .Any();
                    }
                }
                else if (e.Command == ResonanceCommands.DemoteItem)
                {
                    object d = e.Parameter;
                    // Mirror of the promote rule: there must be a visible column with a higher
                    // Order to move past.
                    if (d is GridViewColumnSettings gvcsDemote &&
                        CellSummaryGridSettings.Columns.CanDemote(gvcsDemote))
                    {
                        e.CanExecute =
                            CellSummaryGridSettings.Columns
                                .Where((GridViewColumnSettings column) => column.Order > gvcsDemote.Order && column.IsVisible)
                                .Any();
                    }
                }
                else if (e.Command == ResonanceCommands.EditItems && cellSummaryRadGridView != null &&
                    ((IEnumerable<object>)cellSummaryRadGridView.SelectedItems).Any())
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.AcceptEditItem)
                {
                    // Accepting a bulk edit needs at least one checked metadata view model. A null
                    // list leaves the command disabled.
                    if (BulkEditMetadataViewModels != null)
                    {
                        if (BulkEditMetadataViewModels.Any(viewModel => viewModel.IsChecked))
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.RollbackWorkflowTrigger)
                {
                    // Rollback is considered only for associations with a recurrence trigger whose
                    // instance is not maintained on a new wave and with a positive instance ID.
                    // The final decision comes from WorkflowHelper, based on status, the test
                    // flag, the current user and the ID.
                    if (SelectedInstance != null && SelectedInstance.Association != null)
                    {
                        if (SelectedInstance.Association.Trigger is TriggerRecurrence t &&
                            !t.IsInstanceMaintainedOnNewWave)
                        {
                            if (SelectedInstance.WorkflowInfo != null && SelectedInstance.WorkflowInfo.workflowAssociationInstanceID > 0)
                            {
                                e.CanExecute = WorkflowHelper.CanRollbackWorkflow(
                                    SelectedInstance.WorkflowInfo.Status,
                                    SelectedInstance.Association.IsTest,
                                    _currentSession.CurrentUser,
                                    SelectedInstance.WorkflowInfo.workflowAssociationInstanceID);
                            }
                        }
                    }
                }
                else if (e.Command == ResonanceCommands.ExportWorkflowDiagnostics)
                {
                    // Exporting diagnostics only requires a selected instance with a positive
                    // workflowAssociationInstanceID.
                    if (SelectedInstance != null && SelectedInstance.WorkflowInfo != null && SelectedInstance.WorkflowInfo.workflowAssociationInstanceID > 0)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Runs the command chosen in the same branch order as CanExecute. Several branches
        /// dereference values without checking them, because CanExecute must have returned true for
        /// the command to reach this point.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == CopySQLTraceLogToClipboard)
                {
                    // SelectedActivity and its trace log were verified as non-null and non-empty
                    // in CanExecute.
                    DecisionRuleHelper.CopySQLTraceLogToClipboard(SelectedActivity.InstanceSQLTraceLog);
                }
                else if (e.Command == ViewDynamicContentInstances)
                {
                    var d = e.Parameter as ChartItemTagDetails;
# pragma warning disable CS8602 // We check this in CanExecute above.
                    // ChannelExecutionID is nullable; CanExecute guarantees it has a value before
                    // Value is read here.
                    Control_ViewDynamicContentInstances(d.ChannelExecutionID.Value);
#pragma warning restore CS8602
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard && cellSummaryRadGridView != null &&
                    e.Parameter == cellSummaryRadGridView)
                {
                    Control_CopyCellSummaryGridViewToClipboard();
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard && instancesListBox != null &&
                    e.Parameter == instancesListBox)
                {
                    Control_CopyWorkflowInstancesToClipboard();
                }
                else if (e.Command == ResonanceCommands.CopyToClipboard)
                {
# pragma warning disable CS8602 // We check this in CanExecute above.
                    (Parent as UIElement).RaiseEvent(e);
# pragma warning restore CS8602
                }
                else if (e.Command == ResonanceCommands.PromoteItem && e.Parameter is GridViewColumnSettings)
                {
                    var gvcsPromote = (GridViewColumnSettings)e.Parameter;
                    GridViewColumnSettings itemOnOrder;
                    // A single promote can move the column past more than one position. It repeats
                    // while the column directly after the moved one (Order + 1) is hidden and
                    // promotion is still allowed. This way a hidden neighbor does not absorb the
                    // step, and the loop stops once a visible column lies directly behind it.
                    do
                    {
                        CellSummaryGridSettings.Columns.PromoteObject(gvcsPromote);
                        itemOnOrder = CellSummaryGridSettings.Columns.GetItemOnOrder(gvcsPromote.Order + 1);
                    }
                    while (!itemOnOrder.IsVisible && CellSummaryGridSettings.Columns.CanPromote(gvcsPromote));
                    // Re-sorting the Columns collection by Order makes the displayed column list
                    // reflect the new positions.
                    CollectionViewHelper.ApplySorting(CellSummaryGridSettings.Columns, "Order", ListSortDirection.Ascending);
                }
                else if (e.Command == ResonanceCommands.DemoteItem && e.Parameter is GridViewColumnSettings)
                {
                    var gvcsDemote = (GridViewColumnSettings)e.Parameter;
                    GridViewColumnSettings itemOnOrder;
                    // Mirror of the promote loop: it keeps demoting while the column directly
                    // before the moved one (Order - 1) is hidden and demotion is still allowed.
                    do
                    {
                        CellSummaryGridSettings.Columns.DemoteObject(gvcsDemote);
                        itemOnOrder = CellSummaryGridSettings.Columns.GetItemOnOrder(gvcsDemote.Order - 1);
                    }
                    while (!itemOnOrder.IsVisible && CellSummaryGridSettings.Columns.CanDemote(gvcsDemote));
                    CollectionViewHelper.ApplySorting(CellSummaryGridSettings.Columns, "Order", ListSortDirection.Ascending);
                }
                else if (e.Command == ResonanceCommands.EditItems)
                {
                    // Check which cells are selected in the GridView and show the popup with relevant edit forms
                    Control_BulkEditCellSelectedSummaryItems();
                }
                else if (e.Command == ResonanceCommands.AcceptEditItem)
                {
                    // Check which cells are checked in the popup and process changes to relevant cells
                    Control_ApplyBulkEdit();
                }
                else if (e.Command == ResonanceCommands.RollbackWorkflowTrigger)
                {
                    Control_RollbackSelectedWorkflowInstance();
                }
                else if (e.Command == ResonanceCommands.ExportWorkflowDiagnostics)
                {
                    Control_ExportSelectedWorkflowDiagnostics();
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Holds the edit forms shown in the bulk-edit popup; their IsChecked flags decide whether
        /// AcceptEditItem is enabled. The change notification is only raised when a different list
        /// reference is assigned, so changing items inside the same list does not raise it.
        /// </summary>
        public List<BulkEditMetadataViewModel> BulkEditMetadataViewModels
        {
            get
            {
                return this._bulkEditMetadataViewModels;
            }
            set
            {
                if (this._bulkEditMetadataViewModels == value)
                {
                    return;
                }
                this._bulkEditMetadataViewModels = value;
                this.RaisePropertyChanged("BulkEditMetadataViewModels");
            }
        }

        private void cancelBulkEditButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hides the popup, on cancel button click
                IsFakePopupVisible = false;
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Clicking the overlay grid closes the popup. SetCurrentValue changes the value without
        /// replacing any binding set on IsFakePopupVisibleProperty.
        /// </summary>
        private void fakePopupGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.SetCurrentValue(IsFakePopupVisibleProperty, false);
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void fakePopupBorder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Marking the event handled stops it from bubbling further, so ancestor MouseDown
                // handlers such as the overlay close handler do not run for clicks on this border.
                e.Handled = true;
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void activitiesListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Any change of the selected activity rebuilds the results panel for the new
                // selection.
                UpdateResultsPanel();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Applies a pending activity pre-selection once the list has generated its item
        /// containers, because ContainerFromItem returns nothing before then. The activity is
        /// matched by Activity.ID within the selected instance.
        /// </summary>
        private void activitiesListBox_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (_preSelectActivity != null && SelectedInstance != null)
                {
                    if (activitiesListBox.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
                    {
                        var preSelectInstance = SelectedInstance.Activities
                            .Where((ActivityInstanceViewModel activ) => 
                                activ.Activity != null &&
                                activ.Activity.ID == _preSelectActivity.ID)
                            .FirstOrDefault();
                        if (preSelectInstance != null)
                        {
                            // ContainerFromItem can return null, for example for an item that has
                            // no generated container, in which case nothing is selected.
                            var itemContainer = (ListBoxItem)activitiesListBox.ItemContainerGenerator.ContainerFromItem(preSelectInstance);
                            if (itemContainer != null)
                            {
                                itemContainer.IsSelected = true;
                            }
                        }

                        // The pending activity is cleared after the first attempt on generated
                        // containers, even if no match was found, so later status changes do not
                        // reselect it. It stays pending while SelectedInstance is null or
                        // containers are not yet generated.
                        _preSelectActivity = null;
                    }
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void viewDataflowInstanceButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button handlers below only forward to the matching Control_ method so any
                // failure is reported through the shared UI exception handler.
                Control_ViewCurrentDataflowInstance();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void viewWorkflowInstanceButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ViewSelectedWorkflowInstance();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void generateInstanceWaterfallButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_GenerateInstanceWaterfallJob();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void refreshInstancesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_RefreshInstances();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        private void refreshDataflowInstanceButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_RefreshCurrentActivityResults();
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
        }

        /// <summary>
        /// Downloads a file asset bound to the clicked element. It checks the download permission,
        /// lets the user pick a target file, then builds a ClientFileDownloadDefinition that
        /// depends on where the asset is stored. It submits that definition as a client job under
        /// the container's version-control ID and records the chosen path on the returned job. A
        /// denied permission throws PermissionDeniedUserException, which the catch below reports.
        /// </summary>
        private void fileActionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender is FrameworkElement sf &&
                    sf.DataContext is ProcessInstance.InstanceAsset asset)
                {
                    if (this._currentSession.CurrentUser.HasPermission("Interaction - Download File") == false)
                    {
                        throw new PermissionDeniedUserException("You do not have permission to download Interaction files");
                    }

                    System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                    var ext = "txt";
                    // The default extension is the text after the last dot, or "txt" when the name
                    // has none. Example: "report.final.csv" gives "csv", and "README" gives "txt".
                    if (asset.FileName.Split('.').Length >= 2)
                    {
                        ext = asset.FileName.Split('.').Last();
                    }
                    // The filter has two entries, the asset's own extension and all files.
                    // FilterIndex is 1-based, so 1 preselects the extension entry.
                    saveFileDialog.Filter = $"{ext} {Shared.Files}|*.{ext}|{Shared.AllFiles} (*.*)|*.*";
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.FileName = asset.FileName;

                    switch (asset.LocationType)
                    {
                        // Both FTP location types share this branch; the job description names the
                        // asset's FTPHost.
                        case ProcessInstance.AssetLocation.NuvemSecureFTP:
                        case ProcessInstance.AssetLocation.OtherSecureFTP:
                            saveFileDialog.Title = Shared.DownloadFileViaFtp;
                            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(saveFileDialog.FileName))
                            {
                                var def = new ClientFileDownloadDefinition()
                                {
                                    Name = string.Format(Shared.DownloadWithFormat, asset.FileName),
                                    Description = string.Format(Shared.DownloadsFromFtpSiteWithFormat, asset.FileName, asset.FTPHost),
                                    SourceFile = asset
                                };
                                // The job is submitted under VersionControlID when the container
                                // has one, otherwise under the container's own ID. The same rule
                                // repeats in each branch.
                                var versionControlId = this.CurrentWorkflowContainer.ID;
                                if (this.CurrentWorkflowContainer.VersionControlID.HasValue)
                                {
                                    versionControlId = this.CurrentWorkflowContainer.VersionControlID.Value;
                                }
                                // The job waits for completion and shows its detail window on
                                // error; ExportFilePath is assigned on the job object after
                                // SubmitJob returns.
                                var job = (ClientFileDownloadJobViewModel)this._currentSession.ClientJobService.SubmitJob(
                                    versionControlId,
                                    def,
                                    waitForCompletion: true,
                                    showJobDetailWindowOnError: true);
                                job.ExportFilePath = saveFileDialog.FileName;
                            }
                            break;
                        case ProcessInstance.AssetLocation.ExternalContentLocation:
                            saveFileDialog.Title = Shared.DownloadFileFromExternalStorage;
                            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(saveFileDialog.FileName))
                            {
                                string description = string.Format(Shared.DownloadsFromAnEcpLocationWithFormat, asset.FileName);
# pragma warning disable CS8602 // asset.LocationType is ContentManagement so ECPFileItem is non-null
                                // The wait cursor covers the connector lookup and job submission;
                                // the finally block below resets it on every path.
                                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
# pragma warning restore CS8602
                                var collection = (ContentManagementConnectors)this._currentSession.GetObjectCollection(typeof(ContentManagementConnectors));
                                // The description starts as a generic external-location text and
                                // is replaced by one naming the connector only when a connector
                                // with the asset's ConnectorID is found.
                                if (collection != null)
                                {
                                    var connector = collection
                                        .Where((IContentManagementConnector connector) => connector.ID == asset.ECPFileItem.ConnectorID)
                                        .FirstOrDefault();
                                    if (connector != null)
                                    {
                                        description = string.Format(Shared.DownloadsFromEcpLocationWithFormat, asset.FileName, connector.Name);
                                    }
                                }

                                // External downloads also pass the content-management file item so
                                // the job can locate the file through its connector.
                                var def = new ClientFileDownloadDefinition()
                                {
                                    Name = string.Format(Shared.DownloadWithFormat, asset.FileName),
                                    Description = description,
                                    SourceContentManagementFile = asset.ECPFileItem,
                                    SourceFile = asset
                                };
                                var versionControlId = this.CurrentWorkflowContainer.ID;
                                if (this.CurrentWorkflowContainer.VersionControlID.HasValue)
                                {
                                    versionControlId = this.CurrentWorkflowContainer.VersionControlID.Value;
                                }
                                var job = (ClientFileDownloadJobViewModel)this._currentSession.ClientJobService.SubmitJob(
                                    versionControlId,
                                    def,
                                    waitForCompletion: true,
                                    showJobDetailWindowOnError: true);
                                job.ExportFilePath = saveFileDialog.FileName;
                            }
                            break;
                        case ProcessInstance.AssetLocation.ResonanceServer:
                            saveFileDialog.Title = Shared.DownloadFileFromServer;
                            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(saveFileDialog.FileName))
                            {
                                // Server downloads are flagged as activity network downloads and
                                // identified by the selected activity's ID and its workflow
                                // instance ID, so SelectedActivity must be set.
                                var def = new ClientFileDownloadDefinition()
                                {
                                    Name = string.Format(Shared.DownloadWithFormat, asset.FileName),
                                    Description = string.Format(Shared.DownloadFromServerWithFormat, asset.FileName),
                                    SourceFile = asset,
                                    IsActivityNetworkDownload = true,
                                    ActivityID = SelectedActivity.Activity.ID,
                                    WorkflowAssociationInstanceID = SelectedActivity.WorkflowInstanceID,
                                };
                                var versionControlId = this.CurrentWorkflowContainer.ID;
                                if (this.CurrentWorkflowContainer.VersionControlID.HasValue)
                                {
                                    versionControlId = this.CurrentWorkflowContainer.VersionControlID.Value;
                                }
                                var job = (ClientFileDownloadJobViewModel)this._currentSession.ClientJobService.SubmitJob(
                                    versionControlId,
                                    def,
                                    waitForCompletion: true,
                                    showJobDetailWindowOnError: true);
                                job.ExportFilePath = saveFileDialog.FileName;
                            }
                            break;
                        // Other location types show no dialog and submit no job.
                        default:
                            break;
                    }
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
            finally
            {
                // Clears the override cursor whether the download succeeded, was cancelled or
                // threw.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Switches the broadcast detail area based on the tree selection. A
        /// BroadcastMetricResultViewModel starts loading its response feed and shows the feed list.
        /// Any other node, including no selection, shows the details tree instead.
        /// </summary>
        private void broadcastResultsTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object?> e)
        {
            try
            {
                if (e.NewValue is BroadcastMetricResultViewModel r)
                {
                    // The return value goes to a discard, so the panels switch immediately without
                    // using or waiting on the load result.
                    var _ = r.LoadResponseFeed();
                    broadcastDetailsTreeView.Visibility = Visibility.Collapsed;
                    broadcastFeedItems.Visibility = Visibility.Visible;
                }
                else
                {
                    broadcastDetailsTreeView.Visibility = Visibility.Visible;
                    broadcastFeedItems.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception exp)
            {
                AppMessageExceptionHandler.HandleUIException(exp, "UI Policy");
            }
            finally
            {
                // Resets any override cursor, matching the cleanup used by the file download
                // handler.
                Mouse.OverrideCursor = null;
            }
        }
    }
}
