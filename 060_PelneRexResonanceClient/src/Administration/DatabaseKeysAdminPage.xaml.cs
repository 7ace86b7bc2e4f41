/*
 * Lets an administrator edit the database keys held by the current session. The collection is
 * fetched into the base page's SourceCollection and shown in keysList. Add and delete change it
 * locally, SaveChanges validates it and sends it back, and a single selected key can be exported
 * by a client job. Routed commands reach CommandBinding_Executed, which dispatches to the add,
 * save, reload, delete and export methods, while CommandBinding_CanExecute decides which are
 * enabled. Every reload or successful save replaces the collection with a newly fetched one and
 * rebinds the list.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Shared.Audit;

namespace PelneRex.Resonance.Client.Administration
{
    [ResonancePlugin("87744ff7-d9ee-471e-ba9b-067054c71ea0",
        TitleKey = "PelneRex.Client.Globalization.Shared.DatabaseKeys",
        Type = "AdminPage",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/DatabaseKeysAdminPage.xaml",
        Icon = "/PelneRex.Client;component/images/keys_64.png")]
    public partial class DatabaseKeysAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// Typed view of the base page's SourceCollection; returns null when nothing, or something
        /// other than DatabaseKeys, is loaded. Every read reapplies ascending sorting by Name, so
        /// keys added since the last read are sorted too.
        /// </summary>
        private DatabaseKeys CurrentKeys
        {
            get
            {
                if (this.SourceCollection is DatabaseKeys)
                {
                    CollectionViewHelper.ApplySorting(this.SourceCollection, "Name", ListSortDirection.Ascending);
                    return this.SourceCollection as DatabaseKeys;
                }
                return null;
            }
            // Setting does not rebind keysList; every caller assigns ItemsSource itself after
            // replacing the collection.
            set { this.SourceCollection = value; }
        }

        public DatabaseKeysAdminPage()
        {
            InitializeComponent();
        }

        public override string AddNewItemButtonToolTip => PelneRex.Client.Globalization.Shared.CreateNewDatabaseKey;

        public override string DeleteItemsButtonToolTip => PelneRex.Client.Globalization.Shared.DeleteSelectedDatabaseKeys;

        public override string SaveChangesButtonToolTip => PelneRex.Client.Globalization.Shared.SaveChangesToDatabaseKeys;

        public override bool IsExportItemVisible => true;

        /// <summary>
        /// Each access builds a new list, so a caller changing the result affects no other caller;
        /// the same holds for SupportedDatabaseModes.
        /// </summary>
        public static List<string> RequiredSpecificPermissions => new List<string> { "Configuration - Database keys" };

        public static string Category => PelneRex.Client.Globalization.Shared.Database;

        public static List<ClientDatabaseMode> SupportedDatabaseModes =>
            new List<ClientDatabaseMode>() { ClientDatabaseMode.SQL, ClientDatabaseMode.NoSQLWithSQLAux };

        /// <summary>
        /// With no collection loaded yet, Refresh fetches one; otherwise the existing collection is
        /// rebound, so edits made before the page was hidden are kept. Any failure, including one
        /// Refresh has already wrapped, is wrapped again as an initialisation error.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                if (this.CurrentKeys == null)
                {
                    this.Refresh();
                }
                else
                {
                    this.keysList.ItemsSource = this.CurrentKeys;
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown(ex);
            }
        }

        public override void Refresh()
        {
            try
            {
                // When CheckForChanges returns false, the current collection and its edits stay as
                // they are; the finally block still resets the cursor.
                if (!this.CheckForChanges())
                    return;

                Mouse.OverrideCursor = Cursors.Wait;
                // Replaces the collection wholesale, so any unsaved edits in the previous one are
                // dropped here.
                CurrentKeys = (DatabaseKeys)this.CurrentSession.GetObjectCollectionCopy(typeof(DatabaseKeys));

                this.keysList.ItemsSource = this.CurrentKeys;
                // Clearing the selection keeps delete and export disabled until the user picks a
                // row in the reloaded list.
                this.keysList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToInitializeDatabaseKeysConfigurationPageAfterItHasBeenShown(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                // Only a Guid stored under fileRollForwardComplete that equals the loaded
                // collection's VersionControlID triggers a reload. With no collection loaded the
                // null-conditional yields null, the comparison is false and nothing happens; other
                // keys or value types are ignored.
                if (parameters != null && parameters.ContainsKey("fileRollForwardComplete") && parameters["fileRollForwardComplete"] is Guid)
                {
                    if ((Guid)parameters["fileRollForwardComplete"] == this.CurrentKeys?.VersionControlID)
                    {
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(ex);
            }
        }

        public void Control_AddNewItem()
        {
            try
            {
                // When no collection has been loaded, CurrentKeys is null and this throws, which
                // the catch below wraps.
                var key = this.CurrentKeys.AddNewKey();
                var view = CollectionViewSource.GetDefaultView(this.keysList.ItemsSource);
                if (view != null)
                {
                    // Makes the new key the current item of the list's default view and then
                    // scrolls it into view, so the user can edit it at once.
                    view.MoveCurrentTo(key);
                }

                this.keysList.ScrollIntoView(key);
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCreateNewDatabaseKey(ex);
            }
        }

        private void Control_DeleteItems()
        {
            try
            {
                // Copied into a list first, because removing keys from Objects while iterating
                // SelectedItems could change that collection mid-loop.
                List<DatabaseKey> selectedKeys = this.keysList.SelectedItems.Cast<DatabaseKey>().Select(key => key).ToList();
                foreach (DatabaseKey key in selectedKeys)
                {
                    // Keys that already exist are only marked Deleted so the save can remove them;
                    // keys added on this page were never saved, so they are simply dropped from
                    // the collection.
                    if (key.PersistanceState != ePersistanceState.Added)
                    {
                        key.PersistanceState = ePersistanceState.Deleted;
                    }
                    else
                    {
                        this.CurrentKeys.Objects.Remove(key);
                    }
                }
                this.keysList.SelectedItem = null;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToDeleteSelectedKeys(ex);
            }
        }

        public override bool SaveChanges()
        {
            try
            {
                // Validation runs before anything is sent; any issue shows a dialog listing them
                // all and returns false with the collection and its edits left untouched.
                List<string> issues = this.CurrentSession.SessionObjects.CollectionValidationIssues(this.CurrentKeys);
                if (issues.Count == 0)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    ISerializationCollection result = this.CurrentSession.UpdateObjectCollection(this.CurrentKeys);
                    // A null result counts as failure: false is returned and the edited collection
                    // stays bound, so the user can correct and retry.
                    if (result != null)
                    {
                        // On success the list is rebound to a newly fetched collection rather than
                        // the one just sent, and the selection is cleared.
                        this.CurrentKeys = (DatabaseKeys)this.CurrentSession.GetObjectCollectionCopy(typeof(DatabaseKeys));

                        this.keysList.ItemsSource = this.CurrentKeys;
                        this.keysList.SelectedItem = null;

                        UIHelper.SetStatusBarText(PelneRex.Client.Globalization.Shared.ChangesToDatabaseKeysHaveBeenSaved);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    RPDialog.Show(
                        PelneRex.Client.Globalization.Shared.ValidationIssues,
                        PelneRex.Client.Globalization.Shared.OneOrMoreOfDatabaseKeysCannotBeSavedDueToFollowingIssuesWithColon,
                        issues,
                        PelneRex.Client.Globalization.Shared.PleaseCorrectTheseIssuesBeforeTryingAgain,
                        MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
                    return false;
                }
            }
            catch (UserException)
            {
                // User-facing exceptions pass through unchanged; any other exception is wrapped as
                // a failed commit.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCommitChangesToDatabase(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Exceptions from every handler, including the wrapped ones they throw, go to
        /// HandleUIException rather than propagating. The bool returned by SaveChanges is discarded
        /// here.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    this.Control_AddNewItem();
                }
                else if (e.Command == AdministrationCommands.CommitChanges)
                {
                    this.SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    this.Refresh();
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    this.Control_DeleteItems();
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    this.Control_ExportConfigurationItem(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// CanExecute starts false, so commands not named here stay disabled. Add, save and reload
        /// are always enabled, while delete and export need at least one selected row.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem ||
                    e.Command == AdministrationCommands.CommitChanges ||
                    e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    if (this.keysList.SelectedItems.Count > 0)
                        e.CanExecute = true;
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    if (this.keysList.SelectedItems.Count > 0)
                        e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Control_ExportConfigurationItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog()
                {
                    UseDescriptionForTitle = true,
                    Description = "Choose the folder to which to save the exported file"
                })
                {
                    System.Windows.Forms.DialogResult result = fbd.ShowDialog();
                    // Cancelling the folder dialog or getting an empty path ends the export
                    // without any message.
                    if (result == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(fbd.SelectedPath))
                    {
                        // Only SelectedItem is used, so with several rows selected just one key is
                        // exported.
                        var task = this.keysList.SelectedItem as DatabaseKey;
                        if (task != null)
                        {
                            var folder = fbd.SelectedPath;
                            var exportDef = new ConfigurationItemExportDefinition<DatabaseKeys>()
                            {
                                Name = "Export Database Key",
                                Description = "Export Database Key to selected folder: [" + folder + "]",
                                ItemID = task.ID,
                                ItemName = task.Name,
                                ItemType = "Database Key",
                                Folder = folder,
                            };
                            // When the definition is invalid, its issues are shown as lines if
                            // there are any, otherwise a generic not-valid message appears; in
                            // both cases no job is submitted.
                            if (!exportDef.IsValid)
                            {
                                string issues = UIHelper.GetAsLines(exportDef.ValidationIssues, 2);
                                if (issues.Length > 0)
                                {
                                    RPDialog.Show(
                                        PelneRex.Client.Globalization.Shared.ExportValidation,
                                        string.Format(PelneRex.Client.Globalization.Shared.ExportCannotBeCreatedDueToFollowingWithFormat, issues),
                                        MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
                                }
                                else
                                {
                                    RPDialog.Show(
                                        PelneRex.Client.Globalization.Shared.ExportValidation,
                                        PelneRex.Client.Globalization.Shared.ExportCannotBeCreatedAsItIsNotValid,
                                        MessageBoxButton.OK, false, null, MessageBoxImage.Information, null);
                                }
                            }
                            else
                            {
                                // The job is submitted under the definition's ID, and its view
                                // model is given the target folder; an audit entry of kind Export
                                // is then recorded for the definition.
                                var newJob = (ConfigurationItemExportJobViewModel)this.CurrentSession.ClientJobService.SubmitJob(exportDef.ID, exportDef, true, true, null, false, true);
                                newJob.ExportFolderPath = exportDef.Folder;
                                base.CurrentSession.AddAuditItem(new AuditItemObjectExecution(exportDef, "Export", exportDef.JobType));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void listViewElement_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // The element that actually took focus is handed to UIHelper.SelectListRow;
                // sources that are not FrameworkElements are ignored.
                if (e.OriginalSource is FrameworkElement)
                {
                    UIHelper.SelectListRow((FrameworkElement)e.OriginalSource);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
