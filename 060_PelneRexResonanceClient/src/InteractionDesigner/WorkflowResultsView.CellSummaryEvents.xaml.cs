/*
 * Handles the user interface events of the workflow results view: selecting SQL trace items,
 * switching cell summary tabs, the column chooser and show-all toggles, refreshing the grid,
 * loading and unloading the control, and buttons that forward work to commands or view models.
 * Each event handler wraps its work in try/catch and passes any exception to
 * AppMessageExceptionHandler.HandleUIException under the "UI Policy" label, so no exception
 * escapes the handler. The cell summary handlers share _ignoreColumnChooserChanges,
 * CurrentAudience and the selected state of cellSummaryTabItem, and they rebuild the grid through
 * UpdateCellSummaryListView. Loaded registers the block view model events and Unloaded unregisters
 * them, so the two handlers must stay paired.
 */
using PelneRex.Resonance.ClientFramework;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using PelneRex.Resonance.ClientFramework.Helpers;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow;
using System.Diagnostics;
using System;
using System.Windows.Input;
using System.Linq;
using Telerik.Windows.Controls;
using System.Xml;
using System.Windows.Navigation;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using ICSharpCode.AvalonEdit.Highlighting;
using PelneRex.Resonance.ClientFramework.Security;
using PelneRex.Shared.Storage;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Shared.Audit;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for WorkflowResultsView.xaml
    /// </summary>
    public partial class WorkflowResultsView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// A static field, so every view and its XAML bindings refer to the same command instance.
        /// </summary>
        public static RoutedCommand CopySQLTraceLogToClipboard = new RoutedCommand();

        public static RoutedCommand ViewDynamicContentInstances = new RoutedCommand();

        /// <summary>
        /// Holds the interaction report items as an observable collection, so bound lists update
        /// when items are added or removed; the default is null until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty InteractionReportsProperty =
            DependencyProperty.Register(
                "InteractionReports",
                typeof(ObservableCollection<FileStorageItem>),
                typeof(WorkflowResultsView),
                new UIPropertyMetadata(null));

        /// <summary>
        /// A boolean dependency property that defaults to false, so it can be the target of
        /// bindings and styles.
        /// </summary>
        public static readonly DependencyProperty IsFakePopupVisibleProperty = DependencyProperty.Register("IsFakePopupVisible", typeof(Boolean), typeof(WorkflowResultsView), new UIPropertyMetadata(false));

        private void sqlTraceLogListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Pattern matching covers both a null selection and a selected item of any other
                // type, and both go to the else branch.
                if (sqlTraceLogListView.SelectedItem is SQLTraceItem sqlTraceItem)
                {
                    // The error tab is shown only when the selected trace item has a non-empty
                    // error message.
                    this.sqlTraceErrorMessageTabItem.Visibility = string.IsNullOrEmpty(sqlTraceItem.ErrorMessage) ? Visibility.Collapsed : Visibility.Visible;
                    this.sqlTraceQueryTabItem.Visibility = sqlTraceItem.IsNoSQLQueryString ? Visibility.Collapsed : Visibility.Visible;

                }
                else
                {
                    // Only the error tab is collapsed here; the query tab keeps whatever
                    // visibility the last trace item gave it.
                    this.sqlTraceErrorMessageTabItem.Visibility = Visibility.Collapsed;
                }


                // Runs after both visibility updates, so the helper sees the final state of the
                // tabs, including any that were just collapsed.
                UIHelper.EnsureVisibleTabSelected(sqlTraceTabControl);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void cellSummaryTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Every selection change inside the cell summary tab control triggers a new check
                // of the activity log load status.
                CheckActivityLogLoadStatus();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void configureProcessBlockButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the DataContext from OriginalSource rather than sender, so it uses the
                // element that was actually clicked; a click on anything whose context is not a
                // DataflowOutputSummary does nothing.
                if (e.OriginalSource is FrameworkElement &&
                    (e.OriginalSource as FrameworkElement)!.DataContext is DataflowOutputSummary)
                {
                    var output = (e.OriginalSource as FrameworkElement)!.DataContext as DataflowOutputSummary;
                    // CurrentAudience is assumed to be set; if it is null, the resulting
                    // NullReferenceException is caught below and reported like any other UI error.
                    var param = new ConfigureProcessBlockCommandParameter()
                    {
                        DataflowTemplateFile = CurrentAudience!.StorageItem,
                        BlockID = output!.BlockID,
                        BlockName = output!.BlockName,
                    };
                    // Passing this as the target starts command routing at this view.
                    ResonanceCommands.ConfigureProcessBlock.Execute(param, this);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }



        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers, because of the null-conditional invoke.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Cell Summary GridView Events

        private void showAllBlocksToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts only when column chooser changes are not suppressed, an audience is loaded
                // and the cell summary tab is selected. The show-all choice is stored under one
                // fixed key, so it applies to every audience, unlike the grid layout, which is
                // saved per audience.
                if (!this._ignoreColumnChooserChanges && this.CurrentAudience != null && this.cellSummaryTabItem != null && this.cellSummaryTabItem.IsSelected)
                {
                    this._currentSession.SetLocalUserSetting(
                        "WorkflowResultsView_CellSummaryGridShowAllOutputs",
                        this.IsCellSummaryShowingAllOutputs);

                    this.UpdateCellSummaryListView(); ;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ColumnChooser_CheckedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the same guard as the show-all toggle but saves nothing, so these column
                // choices last only until the grid is rebuilt.
                if (!this._ignoreColumnChooserChanges && this.CurrentAudience != null && this.cellSummaryTabItem != null && this.cellSummaryTabItem.IsSelected)
                {
                    this.UpdateCellSummaryListView();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void selectAllColumnsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CellSummaryGridSettings != null)
                {
                    // Changes every visible column check at once, then rebuilds the grid once,
                    // instead of once per column.
                    this.CellSummaryGridSettings.CheckAllVisible();
                    this.UpdateCellSummaryListView();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }

            finally
            {
                // Clears the suppression flag even when the update throws, so later column chooser
                // clicks are handled again.
                this._ignoreColumnChooserChanges = false;
            }
        }

        private void clearAllColumnsMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CellSummaryGridSettings != null)
                {
                    // Mirrors the select-all handler: it unchecks every visible column, rebuilds
                    // once, and clears the suppression flag in finally.
                    this.CellSummaryGridSettings.UncheckAllVisible();
                    this.UpdateCellSummaryListView();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                this._ignoreColumnChooserChanges = false;
            }
        }

        private void refreshCellSummaryGridViewButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The wait cursor overrides every cursor in the application until the finally
                // block resets it, which happens even when the refresh throws.
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                // Refreshing rebuilds the whole panel for the current audience, not just the grid.
                this.UpdatePanelForAudience(this.CurrentAudience);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        #endregion

        /// <summary>
        /// Event handler for the control being removed from the visual tree.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">Arguments for the event call.</param>
        private void thisControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save the layout of the grid
                if (this.CurrentAudience != null && this.cellSummaryTabItem != null && this.cellSummaryTabItem.IsSelected)
                {
                    // Save the column settings for the selected columns.
                    if (this.cellSummaryRadGridView != null && this.CellSummaryGridSettings != null)
                    {
                        // The column layout is saved only when user columns are in use, and only
                        // while the cell summary tab is selected at unload time. For example, an
                        // audience definition named Retail is saved under the key
                        // Retail_CellSummaryGridViewSettings.
                        if (this._useUserColumns)
                        {
                            var gridString = this.CellSummaryGridSettings.GetXML();
                            _currentSession.SetLocalUserSetting(_currentAudience!.AudienceDefinition!.Name + "_CellSummaryGridViewSettings", gridString);
                        }
                    }
                }

                // Runs whatever tab is selected, so the event registrations made in Loaded are
                // always undone.
                UnregisterBlockViewModelEvents();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Event handler for the control being loaded into the visual tree.
        /// </summary>
        /// <param name="sender">The object raising the event.</param>
        /// <param name="e">Arguments for the event call.</param>
        private void thisControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The check looks only at the first editor. Once highlighting is set, later Loaded
                // events skip reading the resource again, and the one definition is shared by both
                // editors.
                if (this.sqlTraceTextEditor.SyntaxHighlighting == null)
                {
                    var xshdResource = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/PelneRex.Client;component/Resources/AvalonSQLSyntax.xshd", UriKind.RelativeOrAbsolute));
                    // If the resource stream is null, the editors are left without highlighting,
                    // and event registration below still runs.
                    if (xshdResource != null)
                    {
                        using (XmlTextReader reader = new XmlTextReader(xshdResource.Stream!))
                        {
                            var highlightDefinition = HighlightingLoader.Load(reader, HighlightingManager.Instance);

                            this.sqlTraceTextEditor.SyntaxHighlighting = highlightDefinition;
                            this.sqlRawTraceTextEditor.SyntaxHighlighting = highlightDefinition;
                        }
                    }
                }

                // Runs on every Loaded event, because Unloaded removes the registrations each time
                // the control leaves the visual tree.
                RegisterBlockViewModelEvents();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void fulfillmentStateLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // UseShellExecute must be true for the operating system to open the URI with its
                // default handler. Handled is set only after the start succeeds.
                System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.ToString()) { UseShellExecute = true });
                e.Handled = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void viewAudienceInsightsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ViewCurrentAudienceInstanceInsights();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void revertToDefaultButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses sender, the button itself, so its DataContext is the block metadata row it
                // belongs to; buttons with any other context are ignored.
                if (sender is FrameworkElement element)
                {
                    if (element.DataContext is BlockMetadataViewModel blockMetadataVM)
                    {
                        blockMetadataVM.RevertToDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
