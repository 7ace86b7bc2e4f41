/*
 * Refreshes the results pane for a selected activity instance, with one routine each for decision,
 * fulfillment, broadcast and transpromo activities. Each routine sets which tabs and buttons are
 * visible and resets the files list. Only when ShowResults and the instance's HasResults are both
 * true does it show a wait cursor, call StartLoadingResults and read named result sets from
 * InstanceResults. Each routine then uses shared helpers to set the header caption, the
 * results-header tooltip and the files list. Finally it selects the results tab and calls
 * CheckActivityLogLoadStatus, which requests a log still marked NotLoaded for SelectedActivity.
 * Failures are rethrown wrapped in the designer's exception types, the wait cursor is cleared in a
 * finally block, and a pair of helpers hooks or unhooks override events on the block view models
 * shown in the cell summary grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using Telerik.Windows.Controls;
using Globalization = PelneRex.Client.Globalization;
using ProcessInstance = PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for WorkflowResultsView.xaml
    /// </summary>
    public partial class WorkflowResultsView : UserControl, INotifyPropertyChanged
    {
    #region Private functions

        /// <summary>
        /// Shows decision results. The instance's "Decision results" and "Offer counts" sets are
        /// stored on the view model itself as PrimaryResultSet and SecondaryResultSet rather than
        /// copied into a table here. The primary set's ValueTitle, when present, becomes the header
        /// of the count column.
        /// </summary>
        private void UpdateResultsForDecisionActivity(ActivityInstanceViewModel activityInstance)
        {
            try
            {
                // These visibilities are only a starting point: the branch near the end collapses
                // decisionResultsTabItem again when results are not shown.
                cellSummaryTabItem.Visibility = Visibility.Collapsed;
                offerResultsTabItem.Visibility = Visibility.Collapsed;
                decisionResultsTabItem.Visibility = Visibility.Visible;
                broadcastResultsTabItem.Visibility = Visibility.Collapsed;
                topPanelBorder.Visibility = Visibility.Visible;
                viewDataflowInstance.Visibility = Visibility.Collapsed;
                refreshInstancesButton.Visibility = Visibility.Visible;
                generateInstanceWaterfallButton.Visibility = Visibility.Visible;
                viewAudienceInsightsButton.Visibility = Visibility.Collapsed;

                // Reset the filesInfoTextBlock and logs.
                SetFilesList(null);
                // Clearing first means that if an exception is thrown before the log lines further
                // down, the controls are left empty instead of showing the previously selected
                // activity's log.
                logTextBox.Text = string.Empty;
                sqlTraceLogListView.ItemsSource = null;

                // Hide or show results.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    // The override cursor is put back to null in the finally block, whether the
                    // method returns normally or throws.
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Start loading the results.
                    StartLoadingResults(activityInstance);

                    // Update the Decision results.
                    if (activityInstance.InstanceResults != null)
                    {
                        // Create the knockOutSummaryTab, Knockout decision results and offerCounts.
                        activityInstance.PrimaryResultSet = activityInstance.InstanceResults.GetResultSet("Decision results");
                        // Either lookup can come back null when the set is absent. The secondary
                        // set is stored as returned, and only the primary one affects the header
                        // below.
                        activityInstance.SecondaryResultSet = activityInstance.InstanceResults.GetResultSet("Offer counts");

                        // Uses a non-empty ValueTitle as the column header; a null primary set or
                        // an empty title falls back to the localized StateCount. This way the
                        // column never keeps a title set for a previously shown activity.
                        if (activityInstance.PrimaryResultSet != null && string.IsNullOrEmpty(activityInstance.PrimaryResultSet.ValueTitle) == false)
                        {
                            stateCountColumn.Header = activityInstance.PrimaryResultSet.ValueTitle;
                        }
                        else
                        {
                            stateCountColumn.Header = Globalization.Shared.StateCount;
                        }
                    }
                    else
                    {
                        // Without InstanceResults, both stored sets are cleared on the view model,
                        // so result sets from an earlier load are not left attached to it.
                        activityInstance.PrimaryResultSet = null;
                        activityInstance.SecondaryResultSet = null;
                        stateCountColumn.Header = Globalization.Shared.StateCount;
                    }

                    // Show generated files hint.
                    if (activityInstance.ParentWorkflowInstance.WorkflowInfo.IsSandBox)
                    {
                        // Sandbox runs get a hint about when files exist, and the NoSQL wording
                        // leaves out the audience audit-file case. Non-sandbox runs get a plain
                        // "no files" text.
                        if (ClientSession.IsInAnyNoSQLDatabaseMode)
                        {
                            filesInfoTextBlock.Text = Globalization.Shared.FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThem;
                        }
                        else
                        {
                            filesInfoTextBlock.Text = Globalization.Shared.FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThemAndorWhenAudienceDefinitionUsedIsConfiguredToGenerateAnAuditFile;
                        }
                    }
                    else
                    {
                        filesInfoTextBlock.Text = Globalization.Shared.NoFilesToDisplay;
                    }

                    // Construct the list of files.
                    SetFilesList(activityInstance.InstanceAssets);
                }

                // Update the log entries.
                logTextBox.Text = activityInstance.InstanceLog;
                // The SQL trace log is bound and then sorted ascending by EntryID. The log and
                // trace are filled whether or not results are shown.
                sqlTraceLogListView.ItemsSource = activityInstance.InstanceSQLTraceLog;
                CollectionViewHelper.ApplySorting(sqlTraceLogListView.ItemsSource, "EntryID", ListSortDirection.Ascending);

                // Update the header text block.
                UpdateHeaderTextBlock(activityInstance);

                // The same condition is tested again to decide the header, buttons and side tabs.
                // When it is false, the decision tab is collapsed as well, overriding the Visible
                // set at the top.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Visible;
                    // The header combines the winning-offer results format with the instance's
                    // WorkflowInstanceID.
                    resultsHeaderTextBlock.Content = string.Format(Globalization.Shared.WinningOfferResultsForWorkflowIdWithFormat, activityInstance.WorkflowInstanceID);
                    UpdateResultsHeaderToolTip(activityInstance);
                    resultsButtons.Visibility = Visibility.Visible;
                    filesTabItem.Visibility = Visibility.Visible;
                    logTabItem.Visibility = Visibility.Visible;
                    sqlTraceLogTabItem.Visibility = Visibility.Visible;
                }
                else
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Collapsed;
                    resultsButtons.Visibility = Visibility.Collapsed;
                    decisionResultsTabItem.Visibility = Visibility.Collapsed;
                    filesTabItem.Visibility = Visibility.Collapsed;
                    logTabItem.Visibility = Visibility.Collapsed;
                    sqlTraceLogTabItem.Visibility = Visibility.Collapsed;
                }

                // Only make visible tab items the selected item.
                UIHelper.EnsureVisibleTabSelected(cellSummaryTabControl);

                // Select results tab item.
                resultsTab.IsSelected = true;

                // Check activity or sqlTraceLog load status.
                CheckActivityLogLoadStatus();
            }
            catch (Exception ex)
            {
                // Any failure in the routine, including from StartLoadingResults or the result-set
                // lookups, is passed to this factory and the exception it builds is thrown.
                throw InteractionDesignerUserException.FailedToUpdateResultsForSelectedAudienceActivity(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows fulfillment results as a two-column table, one label column and one count column,
        /// bound to resultsListView. Its labels and the header captions depend on the activity's
        /// type, and the files tab appears only for activities that have asset outputs.
        /// </summary>
        private void UpdateResultsForFulfillmentActivity(ActivityInstanceViewModel activityInstance)
        {
            try
            {
                cellSummaryTabItem.Visibility = Visibility.Visible;
                offerResultsTabItem.Visibility = Visibility.Collapsed;
                decisionResultsTabItem.Visibility = Visibility.Collapsed;
                broadcastResultsTabItem.Visibility = Visibility.Collapsed;
                topPanelBorder.Visibility = Visibility.Visible;
                viewDataflowInstance.Visibility = Visibility.Collapsed;
                refreshInstancesButton.Visibility = Visibility.Visible;
                generateInstanceWaterfallButton.Visibility = Visibility.Visible;
                viewAudienceInsightsButton.Visibility = Visibility.Collapsed;
                // Unlike the decision and broadcast routines, this one also hides globalRuleGrid
                // and totalValuePanel.
                globalRuleGrid.Visibility = Visibility.Collapsed;
                totalValuePanel.Visibility = Visibility.Collapsed;

                // Create results DataTable.
                DataTable dtslot = new DataTable();
                // The name column's caption is a single space, which leaves its header visually
                // blank. The count column is typed long, so values assigned to it must convert to
                // long.
                dtslot.Columns.Add(new DataColumn() { ColumnName = "__Name", Caption = " ", DataType = typeof(string) });
                dtslot.Columns.Add(new DataColumn() { ColumnName = "__Count", Caption = Globalization.Shared.Count, DataType = typeof(long) });

                // Reset the filesInfoTextBlock and logs.
                SetFilesList(null);
                logTextBox.Text = string.Empty;
                sqlTraceLogListView.ItemsSource = null;

                // Set the type of names and results display.
                string recordsCaption;
                string resultsCaption;
                string summaryCaption;

                // The type tests run in order and the first match wins. An activity that matches
                // none of them takes the last branch.
                if (activityInstance.Activity is ControlActivity)
                {
                    recordsCaption = Globalization.Shared.RecordsTargeted;
                    resultsCaption = Globalization.Shared.ControlResults;
                    summaryCaption = Globalization.Shared.ControlSummary;
                }
                else if (activityInstance.Activity is ExportActivity)
                {
                    recordsCaption = Globalization.Shared.RecordsExported;
                    resultsCaption = Globalization.Shared.ExportResults;
                    summaryCaption = Globalization.Shared.ExportSummary;
                }
                else if (activityInstance.Activity is DataManagementActivity)
                {
                    recordsCaption = Globalization.Shared.Records;
                    resultsCaption = Globalization.Shared.DataProcessResults;
                    summaryCaption = Globalization.Shared.Summary;
                }
                else if (activityInstance.Activity is DataTransferActivity)
                {
                    recordsCaption = Globalization.Shared.Records;
                    resultsCaption = Globalization.Shared.DataTransferResults;
                    summaryCaption = Globalization.Shared.Summary;
                }
                else // Children of OfferActivity.
                {
                    recordsCaption = Globalization.Shared.Records;
                    resultsCaption = Globalization.Shared.Results;
                    summaryCaption = Globalization.Shared.Summary;
                }

                // Hide or show results.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Start loading the results.
                    StartLoadingResults(activityInstance);

                    // Fill table with results.
                    if (activityInstance.InstanceResults != null)
                    {
                        // Each row of "Offer counts" becomes one table row labelled with
                        // recordsCaption. For example, an ExportActivity whose set holds rows
                        // valued 1200 and 300 gives two rows, both labelled RecordsExported, with
                        // counts 1200 and 300. A missing set leaves the table with no rows.
                        ProcessInstance.ResultSet counts = activityInstance.InstanceResults.GetResultSet("Offer counts");

                        if (counts != null)
                        {
                            foreach (ProcessInstance.ResultRow row in counts.Rows)
                            {
                                DataRow r = dtslot.NewRow();
                                r["__Name"] = recordsCaption;
                                r["__Count"] = row.Value;
                                dtslot.Rows.Add(r);
                            }
                        }

                        // Receives the whole results object and is called only when
                        // InstanceResults is non-null.
                        UpdateInstanceCountsTab(activityInstance.InstanceResults);
                    }

                    // Show generated files hint.
                    if (activityInstance.Activity.HasAssetOutputs == true)
                    {
                        // Reached only for activities with asset outputs. For any other activity,
                        // the files list stays null from the reset above and the hint text is left
                        // unchanged.
                        if (activityInstance.ParentWorkflowInstance.WorkflowInfo.IsSandBox)
                        {
                            if (ClientSession.IsInAnyNoSQLDatabaseMode)
                            {
                                filesInfoTextBlock.Text = Globalization.Shared.FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThem;
                            }
                            else
                            {
                                filesInfoTextBlock.Text = Globalization.Shared.FilesAreOnlyAvailableInTestModeWhenActivityIsConfiguredToGenerateThemAndorWhenAudienceDefinitionUsedIsConfiguredToGenerateAnAuditFile;
                            }
                        }
                        else
                        {
                            filesInfoTextBlock.Text = Globalization.Shared.NoFilesToDisplay;
                        }

                        // Construct the list of files.
                        SetFilesList(activityInstance.InstanceAssets);
                    }
                }

                // Update the log entries.
                logTextBox.Text = activityInstance.InstanceLog;
                sqlTraceLogListView.ItemsSource = activityInstance.InstanceSQLTraceLog;
                // The results table is bound right after this, even when it has no rows.
                CollectionViewHelper.ApplySorting(sqlTraceLogListView.ItemsSource, "EntryID", ListSortDirection.Ascending);

                // Display the results table and state of update.
                ListViewHelper.BindDatatableToResults(dtslot, resultsListView);

                // Update the header text block.
                UpdateHeaderTextBlock(activityInstance);

                // By this point resultsListView is already bound to the new table, so hiding the
                // results still replaces the previous activity's rows with an empty table.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Visible;
                    resultsHeaderTextBlock.Content = string.Format(Globalization.Shared.ForWorkflowIdWithFormat, resultsCaption, activityInstance.WorkflowInstanceID);
                    UpdateResultsHeaderToolTip(activityInstance);
                    resultsButtons.Visibility = Visibility.Visible;
                    cellSummaryTabItem.Visibility = Visibility.Visible;

                    // The files tab follows the same HasAssetOutputs test that decides whether the
                    // files list was filled.
                    if (activityInstance.Activity.HasAssetOutputs == true)
                    {
                        filesTabItem.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        filesTabItem.Visibility = Visibility.Collapsed;
                    }

                    logTabItem.Visibility = Visibility.Visible;
                    sqlTraceLogTabItem.Visibility = Visibility.Visible;
                }
                else
                {
                    // This replaces the caption UpdateHeaderTextBlock has just set, so with
                    // results hidden the header shows the fulfillment-specific summary chosen by
                    // the type tests above.
                    headerTextBlock.Content = summaryCaption;
                    resultsHeaderTextBlock.Visibility = Visibility.Collapsed;
                    resultsButtons.Visibility = Visibility.Collapsed;
                    cellSummaryTabItem.Visibility = Visibility.Collapsed;
                    filesTabItem.Visibility = Visibility.Collapsed;
                    logTabItem.Visibility = Visibility.Collapsed;
                    sqlTraceLogTabItem.Visibility = Visibility.Collapsed;
                }

                // Only make visible tab items the selected item.
                UIHelper.EnsureVisibleTabSelected(cellSummaryTabControl);

                // Select results tab item.
                resultsTab.IsSelected = true;

                // Check activity or sqlTraceLog load status.
                CheckActivityLogLoadStatus();
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToUpdateResultsForSelectedFulfillmentActivity(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows broadcast results. No table is built here; only the header and the log are
        /// updated. The files and SQL trace tabs are collapsed at the start and never shown again.
        /// The log text is not cleared first, so the later assignment from InstanceLog is what
        /// replaces the previous text.
        /// </summary>
        private void UpdateResultsForBroadcastActivity(ActivityInstanceViewModel activityInstance)
        {
            try
            {
                // Update visibility of body.
                cellSummaryTabItem.Visibility = Visibility.Collapsed;
                offerResultsTabItem.Visibility = Visibility.Collapsed;
                decisionResultsTabItem.Visibility = Visibility.Collapsed;
                broadcastResultsTabItem.Visibility = Visibility.Visible;
                filesTabItem.Visibility = Visibility.Collapsed;
                // The SQL trace tab is hidden, but sqlTraceLogListView's ItemsSource is not reset,
                // unlike in the other routines.
                sqlTraceLogTabItem.Visibility = Visibility.Collapsed;
                topPanelBorder.Visibility = Visibility.Visible;
                viewDataflowInstance.Visibility = Visibility.Collapsed;
                refreshInstancesButton.Visibility = Visibility.Visible;
                generateInstanceWaterfallButton.Visibility = Visibility.Visible;
                viewAudienceInsightsButton.Visibility = Visibility.Collapsed;

                // Reset the filesInfoTextBlock and logs.
                SetFilesList(null);

                // Hide or show results.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    // The wait cursor is cleared in the finally block whether or not loading
                    // succeeds.
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Start loading the results.
                    StartLoadingResults(activityInstance);
                }

                // Update the log entries.
                logTextBox.Text = activityInstance.InstanceLog;

                // Update the header text block.
                UpdateHeaderTextBlock(activityInstance);

                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Visible;

                    // Subscription groups get their own results caption, and any other activity
                    // gets the broadcast caption, both using the same workflow-id format.
                    if (activityInstance.Activity is SubscriptionGroupActivity)
                    {
                        resultsHeaderTextBlock.Content = string.Format(Globalization.Shared.ForWorkflowIdWithFormat, Globalization.Shared.SubscriptionGroupResults, activityInstance.WorkflowInstanceID);
                    }
                    else
                    {
                        resultsHeaderTextBlock.Content = string.Format(Globalization.Shared.ForWorkflowIdWithFormat, Globalization.Shared.BroadcastResults, activityInstance.WorkflowInstanceID);
                    }

                    UpdateResultsHeaderToolTip(activityInstance);
                    resultsButtons.Visibility = Visibility.Visible;
                    logTabItem.Visibility = Visibility.Visible;
                }
                else
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Collapsed;
                    resultsButtons.Visibility = Visibility.Collapsed;
                    broadcastResultsTabItem.Visibility = Visibility.Collapsed;
                    logTabItem.Visibility = Visibility.Collapsed;
                }

                // Only make visible tab items the selected item.
                UIHelper.EnsureVisibleTabSelected(cellSummaryTabControl);

                // Select results tab item.
                resultsTab.IsSelected = true;

                // Check activity or sqlTraceLog load status.
                CheckActivityLogLoadStatus();
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToUpdateResultsForSelectedBroadcastActivity(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows transpromo results as a table of slot name, slot value and count, filled from the
        /// "TransPromo Counts" set. The files tab stays collapsed throughout, while the cell
        /// summary, log and SQL trace tabs appear only when results are shown.
        /// </summary>
        private void UpdateResultsForTranspromo(ActivityInstanceViewModel activityInstance)
        {
            try
            {
                // Update visiblity of body.
                cellSummaryTabItem.Visibility = Visibility.Visible;
                offerResultsTabItem.Visibility = Visibility.Collapsed;
                decisionResultsTabItem.Visibility = Visibility.Collapsed;
                broadcastResultsTabItem.Visibility = Visibility.Collapsed;
                filesTabItem.Visibility = Visibility.Collapsed;
                topPanelBorder.Visibility = Visibility.Visible;
                viewDataflowInstance.Visibility = Visibility.Collapsed;
                refreshInstancesButton.Visibility = Visibility.Visible;
                generateInstanceWaterfallButton.Visibility = Visibility.Visible;
                viewAudienceInsightsButton.Visibility = Visibility.Collapsed;
                globalRuleGrid.Visibility = Visibility.Collapsed;
                totalValuePanel.Visibility = Visibility.Collapsed;
                // The table is created with its columns before any result check, so it is bound to
                // resultsListView even when it has no rows.
                DataTable dttranspromoslot = new DataTable();
                // Slot name and slot value are text columns; the count column is typed long, as in
                // the fulfillment table.
                dttranspromoslot.Columns.Add(new DataColumn() { ColumnName = "SlotName", Caption = Globalization.Shared.SlotName, DataType = typeof(string) });
                dttranspromoslot.Columns.Add(new DataColumn() { ColumnName = "SlotValue", Caption = Globalization.Shared.SlotValue, DataType = typeof(string) });
                dttranspromoslot.Columns.Add(new DataColumn() { ColumnName = "__Count", Caption = Globalization.Shared.Count, DataType = typeof(long) });

                // Reset the filesInfoTextBlock and logs.
                SetFilesList(null);
                logTextBox.Text = string.Empty;
                sqlTraceLogListView.ItemsSource = null;

                // Hide or show results.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Start loading the results
                    StartLoadingResults(activityInstance);

                    if (activityInstance.InstanceResults != null)
                    {
                        // The set name is looked up exactly as written here; when it is absent,
                        // the table stays empty.
                        ProcessInstance.ResultSet counts = activityInstance.InstanceResults.GetResultSet("TransPromo Counts");

                        if (counts != null)
                        {
                            // Each result row becomes one table row: Label becomes the slot name,
                            // the first additional value becomes the slot value, and Value becomes
                            // the count.
                            foreach (ProcessInstance.ResultRow row in counts.Rows)
                            {
                                DataRow r = dttranspromoslot.NewRow();
                                r["SlotName"] = row.Label;
                                // Assumes every row carries at least one additional value. If a
                                // row has none, the indexer fails and the catch block rethrows it
                                // as a transpromo failure.
                                r["SlotValue"] = row.AdditionalRowValues[0];
                                r["__Count"] = row.Value;
                                dttranspromoslot.Rows.Add(r);
                            }
                        }
                    }
                }

                // Update the log entries.
                logTextBox.Text = activityInstance.InstanceLog;
                sqlTraceLogListView.ItemsSource = activityInstance.InstanceSQLTraceLog;
                CollectionViewHelper.ApplySorting(sqlTraceLogListView.ItemsSource, "EntryID", ListSortDirection.Ascending);

                // Display the results table and state of update.
                ListViewHelper.BindDatatableToResults(dttranspromoslot, resultsListView);

                // Update the header text block.
                UpdateHeaderTextBlock(activityInstance);

                // With results hidden, the cell summary tab is collapsed below even though it was
                // made visible at the top.
                if (ShowResults == true && activityInstance.HasResults == true)
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Visible;
                    resultsHeaderTextBlock.Content = string.Format(Globalization.Shared.TranspromoResultsForWorkflowIdWithFormat, activityInstance.WorkflowInstanceID);
                    UpdateResultsHeaderToolTip(activityInstance);
                    resultsButtons.Visibility = Visibility.Visible;
                    cellSummaryTabItem.Visibility = Visibility.Visible;
                    logTabItem.Visibility = Visibility.Visible;
                    sqlTraceLogTabItem.Visibility = Visibility.Visible;
                }
                else
                {
                    resultsHeaderTextBlock.Visibility = Visibility.Collapsed;
                    resultsButtons.Visibility = Visibility.Collapsed;
                    cellSummaryTabItem.Visibility = Visibility.Collapsed;
                    logTabItem.Visibility = Visibility.Collapsed;
                    sqlTraceLogTabItem.Visibility = Visibility.Collapsed;
                }

                // Only make visible tab items the selected item.
                UIHelper.EnsureVisibleTabSelected(cellSummaryTabControl);

                // Select results tab item.
                resultsTab.IsSelected = true;

                // Check activity or sqlTraceLog load status.
                CheckActivityLogLoadStatus();
            }
            catch (Exception ex)
            {
                throw InteractionDesignerUserException.FailedToUpdateResultsForSelectedTranspromoActivity(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Picks the header caption. ShowResults takes precedence over the activity: when it is
        /// true, the activity is never consulted and the current workflow container's name is used
        /// if one is set. Otherwise the caption follows the activity's type, and a null
        /// activityInstance gets the plain Summary.
        /// </summary>
        private void UpdateHeaderTextBlock(ActivityInstanceViewModel activityInstance)
        {
            try
            {
                // Update the header texblock.
                string headerCaption;

                // When ShowResults is true, a null CurrentWorkflowContainer gives the generic
                // Results caption instead of the named format.
                if (ShowResults)
                {
                    if (this.CurrentWorkflowContainer != null)
                    {
                        headerCaption = string.Format(Globalization.Shared.ResultsForWithFormat, this.CurrentWorkflowContainer.Name);
                    }
                    else
                    {
                        headerCaption = Globalization.Shared.Results;
                    }
                }
                else if (activityInstance != null)
                {
                    // The chain stops at the first matching test, and OfferActivity and
                    // MessageListActivity share OfferSummary. Reordering the tests changes the
                    // caption of any activity that matches more than one.
                    if (activityInstance.Activity is OfferActivity || activityInstance.Activity is MessageListActivity)
                    {
                        headerCaption = Globalization.Shared.OfferSummary;
                    }
                    else if (activityInstance.Activity is BroadcastActivity)
                    {
                        headerCaption = Globalization.Shared.BroadcastSummary;
                    }
                    else if (activityInstance.Activity is SubscriptionGroupActivity)
                    {
                        headerCaption = Globalization.Shared.SubscriptionGroupSummary;
                    }
                    else if (activityInstance.Activity is IDataFlowActivity)
                    {
                        // This is an interface test, so any activity implementing
                        // IDataFlowActivity that was not caught above gets SegmentSummary, ahead
                        // of the transpromo, control and export tests.
                        headerCaption = Globalization.Shared.SegmentSummary;
                    }
                    else if (activityInstance.Activity is TranspromoActivity)
                    {
                        headerCaption = Globalization.Shared.TranspromoSummary;
                    }
                    else if (activityInstance.Activity is ControlActivity)
                    {
                        headerCaption = Globalization.Shared.ControlSummary;
                    }
                    else if (activityInstance.Activity is ExportActivity)
                    {
                        headerCaption = Globalization.Shared.ExportSummary;
                    }
                    else
                    {
                        headerCaption = Globalization.Shared.Summary;
                    }
                }
                else
                {
                    headerCaption = Globalization.Shared.Summary;
                }

                headerTextBlock.Content = headerCaption;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToUpdateHeaderTextblockForResultsWindow(ex);
            }
        }

        /// <summary>
        /// Requests a lazy load of the log or SQL trace log only when its tab is the selected one
        /// and its state is still NotLoaded. It works on the SelectedActivity property, not on the
        /// instance the update routines received. The log tab is checked first, and at most one
        /// request is made per call.
        /// </summary>
        private void CheckActivityLogLoadStatus()
        {
            try
            {
                // With no selected activity, nothing is requested.
                if (SelectedActivity != null)
                {
                    if (logTabItem != null && logTabItem.IsSelected == true && SelectedActivity.InstanceLogState == ResultLoadState.NotLoaded)
                    {
                        // The state is set to PendingLoadRequest before StartLoadingResults is
                        // called, so a repeated call during loading no longer sees NotLoaded and
                        // does not issue a second request.
                        SelectedActivity.InstanceLogState = ResultLoadState.PendingLoadRequest;
                        StartLoadingResults(SelectedActivity);
                    }
                    else if (sqlTraceLogTabItem != null && sqlTraceLogTabItem.IsSelected == true && SelectedActivity.InstanceSQLTraceLogState == ResultLoadState.NotLoaded)
                    {
                        // Same pattern for the SQL trace log. It is reached only when the log tab
                        // branch did not fire.
                        SelectedActivity.InstanceSQLTraceLogState = ResultLoadState.PendingLoadRequest;
                        StartLoadingResults(SelectedActivity);
                    }
                }
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToCheckAndStartLoadingResultsForCurrentLogsqlTraceLogTab(ex);
            }
        }

        /// <summary>
        /// Sets the results-header tooltip. An offer execution ID recorded for the activity in the
        /// workflow's ActivitiesStatus takes priority. Otherwise a positive WorkflowInstanceID is
        /// shown, and failing that the tooltip is cleared.
        /// </summary>
        private void UpdateResultsHeaderToolTip(ActivityInstanceViewModel viewModel)
        {
            // Update tool tip of headerTextBlock.
            if (viewModel != null && viewModel.ParentWorkflowInstance != null && viewModel.ParentWorkflowInstance.WorkflowInfo != null &&
                viewModel.ParentWorkflowInstance.WorkflowInfo.ActivitiesStatus != null && viewModel.ParentWorkflowInstance.WorkflowInfo.ActivitiesStatus.ContainsKey(viewModel.Activity.ID) == true)
            {
                // The as cast yields null for status entries of any other type, and those fall
                // through to the generic tooltip below.
                ActivityInfoInteraction? activityInfo = viewModel.ParentWorkflowInstance.WorkflowInfo.ActivitiesStatus[viewModel.Activity.ID] as ActivityInfoInteraction;

                if (activityInfo != null)
                {
                    if (activityInfo.OfferExecutionID.HasValue == true)
                    {
                        // For example, instance 57 with offer execution 12 gives "Workflow
                        // Instance ID: 57, Offer Execution ID: 12". This text is fixed English,
                        // while the fallback is localized. The return skips the fallback.
                        resultsHeaderTextBlock.ToolTip = $"Workflow Instance ID: {viewModel.WorkflowInstanceID}, Offer Execution ID: {activityInfo.OfferExecutionID}";
                        return;
                    }
                }
            }

            // Requires a positive WorkflowInstanceID; a value of zero or below clears the tooltip.
            if (viewModel != null && viewModel.WorkflowInstanceID > 0)
            {
                resultsHeaderTextBlock.ToolTip = string.Format(Globalization.Shared.WorkflowInstanceIDWithFormat, viewModel.WorkflowInstanceID);
            }
            else
            {
                // Clearing the tooltip keeps a previously selected activity's tooltip from staying
                // on the header.
                resultsHeaderTextBlock.ToolTip = null;
            }
        }

        /// <summary>
        /// Binds the files list. Null empties the control, and sorting by Name is applied only when
        /// a list is given.
        /// </summary>
        private void SetFilesList(List<ProcessInstance.InstanceAsset>? instanceAssetList)
        {
            filesItemsControl.ItemsSource = instanceAssetList;

            if (instanceAssetList != null)
            {
                CollectionViewHelper.ApplySorting(filesItemsControl.ItemsSource, "Name", ListSortDirection.Ascending);
            }
        }

        /// <summary>
        /// Calls RegisterOverridesEvents on each view model in the cell summary grid. It acts only
        /// when the grid exists and its ItemsSource is a List&lt;BlockOutputViewModel&gt;. Any
        /// other source type, or a null grid, leaves nothing registered.
        /// </summary>
        private void RegisterBlockViewModelEvents()
        {
            // The null-conditional and the as cast together turn a missing grid or an unexpected
            // source type into null, and the loop is then skipped.
            List<BlockOutputViewModel>? list = cellSummaryRadGridView?.ItemsSource as List<BlockOutputViewModel>;

            if (list != null)
            {
                foreach (BlockOutputViewModel vm in list)
                {
                    vm.RegisterOverridesEvents();
                }
            }
        }

        /// <summary>
        /// Mirrors RegisterBlockViewModelEvents over the grid's current ItemsSource. If the source
        /// was replaced after registering, the view models reached here are not the ones that were
        /// registered.
        /// </summary>
        private void UnregisterBlockViewModelEvents()
        {
            List<BlockOutputViewModel>? list = cellSummaryRadGridView?.ItemsSource as List<BlockOutputViewModel>;

            if (list != null)
            {
                foreach (BlockOutputViewModel vm in list)
                {
                    vm.UnregisterOverridesEvents();
                }
            }
        }
        #endregion
    }
}
