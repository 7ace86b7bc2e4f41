/*
 * Lets an administrator choose and edit the file approver assigned to each file type row.
 * InitialiseAfterShown loads the approver designer plugins first, then loads or binds the
 * collection. Reading CurrentFileTypeApprovers is not passive: it re-sorts by FileType, gives any
 * row without an approver a new instance from the first designer, and propagates save status when
 * that read caused an edit. Selecting a single row shows the designer whose ObjectType matches
 * that row's approver type, otherwise the None tab. SaveChanges validates, updates through the
 * session, reloads the collection, restores the selection by ID and refreshes the client plugins.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.FileApproval;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.Administration
{
    using Shared = PelneRex.Client.Globalization.Shared;

    // File type approvers

    /// <summary>
    /// Interaction logic for FileTypeApproversAdminPage.xaml
    /// </summary>
    [ResonancePlugin("9eb03dc0-cb59-49cd-94db-fe517bb1f379",
        TitleKey = "PelneRex.Client.Globalization.Shared.FileTypeApproval",
        Type = "AdminPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/FileTypeApproversAdminPage.xaml",
        Icon = "/PelneRex.Client;component/images/confirmation_64.png"
    )]
    public partial class FileTypeApproversAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// Stays null until InitialisePlugins runs; the CurrentFileTypeApprovers getter checks for
        /// null or empty before defaulting approvers, so rows read earlier keep a null Approver.
        /// </summary>
        private List<IFileApproverAdminDesigner> _fileApproverDesigners = null;
        private List<IFileApproverAdminDesigner> FileApproverDesigners
        {
            get
            {
                return _fileApproverDesigners;
            }

            set
            {
                _fileApproverDesigners = value;
            }
        }

        /// <summary>
        /// Every read re-applies ascending FileType sorting and defaults null approvers, so even a
        /// binding refresh can modify the collection. Returns null when SourceCollection is not a
        /// FileTypeApprovers instance.
        /// </summary>
        public FileTypeApprovers CurrentFileTypeApprovers
        {
            get
            {
                if (SourceCollection is FileTypeApprovers items)
                {
                    // Captured before sorting and defaulting, so the check below can tell whether
                    // this particular read moved the collection out of Unchanged.
                    var originalPersistanceState = items.PersistanceState;

                    // Sort
                    CollectionViewHelper.ApplySorting(items, nameof(FileTypeApprover.FileType), ListSortDirection.Ascending);

                    // Only proceed if we're loaded
                    if (FileApproverDesigners != null && FileApproverDesigners.Any())
                    {
                        // Only the first loaded designer supplies defaults; with designers A and B
                        // loaded, every row lacking an approver gets an instance of A's object
                        // type.
                        var designer = FileApproverDesigners.First();

                        // Initialise new items we've just added
                        foreach (var fileTypeApprover in items)
                        {
                            if (fileTypeApprover.Approver == null)
                            {
                                fileTypeApprover.Approver = (IFileApprover)designer.CreateNewObjectInstance();
                            }
                        }
                    }

                    // Check for edits
                    if (originalPersistanceState == ePersistanceState.Unchanged
                        && items.PersistanceState != ePersistanceState.Unchanged)
                    {
                        // Runs only when this read turned an Unchanged collection into a changed
                        // one, for example by defaulting a new row's approver; a collection
                        // already changed before the read does not call it again.
                        items.PropogateSaveStatus();
                    }

                    return items;
                }

                return null;
            }

            set
            {
                // Uses reference comparison, so assigning the same collection again raises no
                // PropertyChanged.
                if (SourceCollection != value)
                {
                    SourceCollection = value;

                    RaisePropertyChanged(nameof(CurrentFileTypeApprovers));
                }
            }
        }

        private FileTypeApprover CurrentFileTypeApprover
        {
            get
            {
                // Null before the list exists, when nothing is selected, or when the selection is
                // not a FileTypeApprover.
                return fileTypeApproversList?.SelectedItem as FileTypeApprover;
            }
        }

        private IFileApproverAdminDesigner CurrentDesigner
        {
            get
            {
                // Content is set only by the selection handler and is never cleared, so this still
                // returns the last shown designer after the None tab is selected.
                return pluginTabItem?.Content as IFileApproverAdminDesigner;
            }
        }

        /// <summary>
        /// Hides the base page's add and delete buttons; this page edits approvers on existing
        /// rows.
        /// </summary>
        public override bool IsAddVisible => false;
        public override bool IsDeleteVisible => false;
        public override string SaveChangesButtonToolTip => Shared.SaveFileTypeApprovalChanges;

        /// <summary>
        /// Builds a new list on each read, so callers may modify it without affecting later reads.
        /// </summary>
        public static List<string> RequiredSpecificPermissions => new List<string> { "Configuration - File type approval" };

        public FileTypeApproversAdminPage()
        {
            InitializeComponent();

            // The default size of infoPanel is nasty which is a total pain to change in xaml
            infoPanel.Height = Double.NaN;
            // NaN means Auto in WPF, so together with Height the panel sizes to its content in
            // both dimensions.
            infoPanel.Width = Double.NaN;
        }

        /// <summary>
        /// Plugins must load before data is read, because the CurrentFileTypeApprovers getter needs
        /// FileApproverDesigners to default missing approvers; any failure is rethrown wrapped.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                // No row is selected yet, so no designer applies.
                noneTabItem.IsSelected = true;

                // Initialise host plugins
                InitialisePlugins();

                // Restores the saved split between the list row and the detail row under the same
                // key that OnIsClosingChanged saves to.
                ApplyGridSplitterPosition("FileTypeApprovers", topRowDefinition, bottomRowDefinition);

                // Load data if triggered before we've loaded any data, otherwise it was loaded by broadcast message
                if (CurrentFileTypeApprovers == null)
                {
                    Refresh();
                }
                else
                {
                    fileTypeApproversList.ItemsSource = CurrentFileTypeApprovers;
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToInitializeFileTypeApprovalConfigurationPageAfterItHasBeenShown(ex);
            }
        }

        /// <summary>
        /// Passes the closing state to the designer last shown and saves the splitter position;
        /// errors go to HandleUIException instead of propagating.
        /// </summary>
        protected override void OnIsClosingChanged()
        {
            try
            {
                if (CurrentDesigner != null)
                {
                    CurrentDesigner.IsClosing = IsClosing;
                }

                SaveGridSplitterPosition("FileTypeApprovers", mainGrid, topRowDefinition, bottomRowDefinition);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Returns true only when validation finds no issues and UpdateObjectCollection returns
        /// non-null. UserException is rethrown unchanged and other exceptions are wrapped. The
        /// finally block clears the cursor on every path, including the validation path that never
        /// set it.
        /// </summary>
        public override bool SaveChanges()
        {
            try
            {
                // Validate everything first
                var validationIssues = CurrentSession.SessionObjects.CollectionValidationIssues(CurrentFileTypeApprovers);
                if (validationIssues.Count == 0)
                {
                    // Wait cursor
                    Mouse.OverrideCursor = Cursors.Wait;

                    // Store the object's ID which is currently selected
                    var currentItem = (FileTypeApprover)fileTypeApproversList.SelectedItem;

                    // update the items
                    var result = CurrentSession.UpdateObjectCollection(CurrentFileTypeApprovers);
                    if (result != null)
                    {
                        // Refresh the collection with the new values
                        CurrentFileTypeApprovers = (FileTypeApprovers)CurrentSession.GetObjectCollectionCopy(typeof(FileTypeApprovers));
                        fileTypeApproversList.ItemsSource = CurrentFileTypeApprovers;

                        // Set the previously selected item as the currently selected item
                        var view = CollectionViewSource.GetDefaultView(CurrentFileTypeApprovers);
                        // Without a prior selection the list is cleared; if the saved ID no longer
                        // exists, the selection is left as the rebind produced it.
                        if (view != null && currentItem != null)
                        {
                            var defaultShortcut = CurrentFileTypeApprovers.Where(channel => channel.ID == currentItem.ID).FirstOrDefault();
                            if (defaultShortcut != null)
                            {
                                view.MoveCurrentTo(defaultShortcut);
                            }
                        }
                        else
                        {
                            fileTypeApproversList.SelectedItem = null;
                        }

                        // Runs only after a successful update, so other client code sees the saved
                        // approvers rather than pending edits.
                        global::PelneRex.Resonance.ClientFramework.ClientPlugins.RefreshFileTypeApprovers(CurrentSession);

                        // Update the status bar:
                        UIHelper.SetStatusBarText(Shared.FileTypeApprovalChangesHaveBeenSaved);

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Lists every validation issue in one dialog; nothing is sent to the session.
                    RPDialog.Show(Shared.ValidationIssues,
                                  Shared.FileTypeApprovalChangesCannotBeSavedDueToFollowingIssuesWithColon,
                                  validationIssues,
                                  Shared.PleaseCorrectTheseIssuesBeforeTryingAgain,
                                  MessageBoxButton.OK,
                                  false,
                                  null,
                                  MessageBoxImage.Information,
                                  null);

                    return false;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch(Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCommitChangesToDatabase(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Reloads only when the parameters hold a Guid under "fileRollForwardComplete" equal to
        /// the loaded collection's VersionControlID. A missing key, a non-Guid value or a null
        /// VersionControlID is ignored. Refresh may still stop early if CheckForChanges returns
        /// false.
        /// </summary>
        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                if (parameters != null)
                {
                    // Check if a file roll forward has taken place (note this event is broadcast from the file roll forward (complete) admin page)
                    if (CurrentFileTypeApprovers?.VersionControlID != null
                        && parameters.ContainsKey("fileRollForwardComplete")
                        && parameters["fileRollForwardComplete"] is Guid)
                    {
                        // Check if the roll forward (to the specified version) has completed
                        var rollForwardVersionControlID = (Guid)parameters["fileRollForwardComplete"];
                        if (rollForwardVersionControlID == CurrentFileTypeApprovers.VersionControlID.Value)
                        {
                            // Refesh the data
                            Refresh();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(ex);
            }
        }

        /// <summary>
        /// Reuses the existing list and clears it first, so calling this again does not duplicate
        /// designers. Plugins for which LoadPlugin returns null are skipped, and each kept instance
        /// is given this page's PageHost.
        /// </summary>
        private void InitialisePlugins()
        {
            try
            {
                if (FileApproverDesigners == null)
                {
                    FileApproverDesigners = new List<IFileApproverAdminDesigner>();
                }

                // Waiting cursor
                Mouse.OverrideCursor = Cursors.Wait;

                FileApproverDesigners.Clear();

                // Get the plugins
                var plugins = ClientPluginHelper.GetPlugins(CurrentSession, "FileApproverAdminDesigner");
                foreach (var pluginRecord in plugins)
                {
                    // Get an instance
                    var instance = ClientPluginHelper.LoadPlugin<IFileApproverAdminDesigner>(pluginRecord);
                    if (instance != null)
                    {
                        instance.PageHost = PageHost;

                        // Add it to our list
                        FileApproverDesigners.Add(instance);
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToLoadFileApproverAdministrationDesignerPlugins(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// When CheckForChanges returns false, nothing is reloaded and the current collection stays
        /// bound. Otherwise a fresh copy replaces it and the previous selection is restored by ID.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                // Check for unsaved changes
                if (!CheckForChanges())
                {
                    return;
                }

                // Waiting cursor
                Mouse.OverrideCursor = Cursors.Wait;

                // Read before the rebind, because ItemsSource is replaced below and the old item
                // object is only used for its ID.
                var currentItem = (FileTypeApprover)fileTypeApproversList.SelectedItem;

                var items = CurrentSession.GetObjectCollectionCopy(typeof(FileTypeApprovers));
                CurrentFileTypeApprovers = (FileTypeApprovers)items;

                fileTypeApproversList.ItemsSource = CurrentFileTypeApprovers;

                var view = CollectionViewSource.GetDefaultView(CurrentFileTypeApprovers);
                if (view != null && currentItem != null)
                {
                    // Matches by ID, so a row deleted since the last load leaves nothing selected
                    // by this step.
                    var defaultShortcut = CurrentFileTypeApprovers.Where(channel => channel.ID == currentItem.ID).FirstOrDefault();
                    if (defaultShortcut != null)
                    {
                        view.MoveCurrentTo(defaultShortcut);
                    }
                }
                else
                {
                    fileTypeApproversList.SelectedItem = null;
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToRefreshPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Enables only CommitChanges and ReloadItems; CanExecute is left as it was for every other
        /// command.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.CommitChanges
                    || e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Exceptions from SaveChanges or Refresh, including the UserException that SaveChanges
        /// rethrows, are passed to HandleUIException.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.CommitChanges)
                {
                    SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    Refresh();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Requires exactly one selected row. The designer must match the approver's exact runtime
        /// type, so an approver of a derived type does not match a designer registered for its base
        /// type. Rows with a null Approver show the None tab.
        /// </summary>
        private void fileTypeApproversList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (fileTypeApproversList.SelectedItems.Count == 1
                    && fileTypeApproversList.SelectedItem is FileTypeApprover fileTypeApprover)
                {
                    // Resolve the designer to use based on the type of file approver this file type approver is targeted at
                    var designer = FileApproverDesigners
                        .Where(designer => fileTypeApprover.Approver != null && designer.ObjectType == fileTypeApprover.Approver.GetType())
                        .FirstOrDefault();

                    // If we've found a match select the tab, otherwise defer to "None" tab
                    if (designer != null)
                    {
                        // The single plugin tab is reused, with its content swapped to the
                        // matching designer instance.
                        pluginTabItem.Content = designer;
                        pluginTabItem.IsSelected = true;
                    }
                    else
                    {
                        noneTabItem.IsSelected = true;
                    }
                }
                else
                {
                    noneTabItem.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
