/*
 * Lets a user view and edit FTP locations held in a working copy of the session's FTPLocations
 * collection, bound to locationsList and kept sorted by name. Refresh and SaveChanges fetch that
 * copy through GetObjectCollectionCopy and store it through CurrentLocations. Edits, deletion
 * marks and email notification changes stay in the copy until SaveChanges validates it and sends
 * it back through UpdateObjectCollection. CommandBinding_Executed routes commands to the private
 * Control_ methods, and CommandBinding_CanExecute enables them by how many rows are selected.
 * Password settings move between the selected location and keyVaultPasswordEditor only while
 * exactly one location is selected, and the grid splitter position is restored on show and saved
 * on close under the key "FTPLocations".
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs.Administration;
using PelneRex.Resonance.Shared;
using System;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Shared;
using System.Windows.Data;
using PelneRex.Shared.Audit;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;
using PelneRex.Resonance.ClientJobs;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Interaction logic for FTPLocationsAdminPage.xaml
    /// </summary>
    [ResonancePlugin("d1fa90fc-c273-4df0-a48b-7d113f7578f9", TitleKey = "PelneRex.Client.Globalization.Shared.FtpLocations", Type = "AdminPage", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/AdministrationPages/FTPLocationsAdminPage.xaml", Icon = "/PelneRex.Client;component/images/ftp_site_64.png")]
    public partial class FTPLocationsAdminPage : AdministrationBasePage
    {
        public FTPLocationsAdminPage()
        {
            // InitializeComponent assigns the named XAML elements, so it must run before infoPanel
            // is touched below.
            this.InitializeComponent();

            // these are set as workaround in VSC designer view
            this.infoPanel.Height = double.NaN;
            // NaN is WPF's auto size, so the panel sizes to its content and container instead of
            // keeping a fixed size.
            this.infoPanel.Width = double.NaN;
        }

        /// <summary>
        /// Typed view over the base SourceCollection that returns null when nothing is loaded or
        /// the collection is of another type. Every read re-applies the name sort as a side effect.
        /// The setter only stores the collection, so callers must assign locationsList.ItemsSource
        /// themselves.
        /// </summary>
        private FTPLocations CurrentLocations
        {
            get
            {
                if (this.SourceCollection != null &&
                    this.SourceCollection is FTPLocations)
                {
                    // Sort them by Name each time they are accessed, so that when new objects are created or updated,
                    // then they don't move in the UI. This sorting is not performed anywhere else.
                    CollectionViewHelper.ApplySorting(this.SourceCollection, nameof(FTPLocation.Name), System.ComponentModel.ListSortDirection.Ascending);

                    // The type test above guarantees this cast yields a non-null FTPLocations.
                    return (this.SourceCollection as FTPLocations);
                }
                return null;
            }
            set
            {
                this.SourceCollection = value;
            }
        }

        /// <summary>
        /// Localized tooltip text for the add, delete and save buttons comes from the shared
        /// resource strings.
        /// </summary>
        public override string AddNewItemButtonToolTip
        {
            get
            {
                return Shared.CreateNewFtpLocation;
            }
        }

        public override string DeleteItemsButtonToolTip
        {
            get
            {
                return Shared.DeleteSelectedFtpLocations;
            }
        }

        public override string SaveChangesButtonToolTip
        {
            get
            {
                return Shared.SaveChangesToFtpLocations;
            }
        }

        /// <summary>
        /// Returning true offers export on this page, though CommandBinding_CanExecute still
        /// enables ExportItem only when exactly one location is selected.
        /// </summary>
        public override bool IsExportItemVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds a new one-entry list on every read, so changing the returned list has no effect
        /// on later reads.
        /// </summary>
        public static List<string> RequiredSpecificPermissions
        {
            get
            {
                return new List<string>
                {
                    "Configuration - FTP locations"
                };
            }
        }

        /// <summary>
        /// The category text is the localized Environment resource string.
        /// </summary>
        public static string Category
        {
            get
            {
                return Shared.Environment;
            }
        }

        /// <summary>
        /// Reuses an already loaded collection when there is one, so edits made before the page was
        /// shown again remain bound. Otherwise it loads a fresh copy through Refresh. Any failure
        /// is rethrown wrapped as a page initialisation error.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                base.ApplyGridSplitterPosition("FTPLocations", this.topRowDefinition, this.bottomRowDefinition);

                // Each read of CurrentLocations re-applies the name sort, so the list is sorted
                // here and again when rebinding.
                if (this.CurrentLocations == null)
                {
                    this.Refresh();
                }
                else
                {
                    this.locationsList.ItemsSource = this.CurrentLocations;
                }
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToInitializeFtpLocationsConfigurationPageAfterItHasBeenShown(e);
            }
        }

        /// <summary>
        /// Replaces the bound collection with a fresh copy from the session. When
        /// base.CheckForChanges returns false, the current collection, binding and selection are
        /// left as they are. Failures are wrapped as a refresh error.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                if (!base.CheckForChanges())
                {
                    return;
                }

                Mouse.OverrideCursor = Cursors.Wait;

                // The page edits a copy, so nothing reaches the session until SaveChanges calls
                // UpdateObjectCollection.
                this.CurrentLocations = (FTPLocations)base.CurrentSession.GetObjectCollectionCopy(typeof(FTPLocations));

                this.locationsList.ItemsSource = this.CurrentLocations;
                // Clearing the selection keeps no row from the replaced collection selected, and
                // locationsList_SelectionChanged then blanks the password editor.
                this.locationsList.SelectedItem = null;
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToRefreshPage(e);
            }
            finally
            {
                // Runs on success, on failure and on the early return, so the wait cursor never
                // stays set.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Reloads only when a "fileRollForwardComplete" broadcast carries a Guid equal to the
        /// loaded collection's VersionControlID. A missing key, a non-Guid value or a different
        /// Guid is ignored.
        /// </summary>
        public override void OnBroadcastParameters(Dictionary<string, object> parameters)
        {
            try
            {
                if (parameters != null)
                {
                    if (parameters.ContainsKey("fileRollForwardComplete") && 
                        (parameters["fileRollForwardComplete"] is Guid))
                    {
                        // With no collection loaded, the null-conditional gives a null Guid? and
                        // the lifted comparison is false, so no refresh happens.
                        if ((Guid)parameters["fileRollForwardComplete"] == this.CurrentLocations?.VersionControlID)
                        {
                            this.Refresh();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToHandleBroadcastedParameters(e);
            }
        }

        #region Commands

        /// <summary>
        /// Focus landing on any element inside a row selects that row. Context menu commands and
        /// CanExecute checks then act on the row the user is working in. Errors are reported rather
        /// than rethrown.
        /// </summary>
        private void UIElement_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                FrameworkElement element = e.OriginalSource as FrameworkElement;

                if (element != null)
                {
                    // Select the list item just so that the context menu is the right one.
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Appends a location whose name is made unique against the existing locations, starting
        /// from the localized "new location" text. It then makes the new location the current item
        /// so the user can edit it at once. A missing collection fails on Add and is wrapped as a
        /// creation error.
        /// </summary>
        private void Control_AddNewItem()
        {
            try
            {
                var locationToAdd = new FTPLocation
                {
                    Name = CollectionHelper.GetUniqueName(Shared.NewLocation, this.CurrentLocations, true, false)
                };

                this.CurrentLocations.Add(locationToAdd);

                // Moving the default view's current item to the new object is what puts it in
                // focus in the list.
                var theCollectionView = CollectionViewSource.GetDefaultView(this.locationsList.ItemsSource);
                if (theCollectionView != null)
                {
                    theCollectionView.MoveCurrentTo(locationToAdd);
                }

                // Select the new item in the list.
                this.locationsList.ScrollIntoView(locationToAdd);
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToCreateNewFtpLocation(e);
            }
        }

        /// <summary>
        /// Persisted locations stay in the collection marked Deleted so SaveChanges can send the
        /// deletion. Locations added since the last load were never stored, so they are removed
        /// outright. For example, selecting one saved and one new location leaves the saved one
        /// with state Deleted and drops the new one.
        /// </summary>
        private void Control_DeleteItems()
        {
            try
            {
                // Copying the selection first matters because removing items from the bound
                // collection changes SelectedItems during the loop.
                List<FTPLocation> locationsToDelete = this.locationsList.SelectedItems.Cast<FTPLocation>().Select(location => location).ToList();

                foreach (FTPLocation location in locationsToDelete)
                {
                    // Don't delete it, just mark it for deletion if it's persistent.
                    if (location.PersistanceState != ePersistanceState.Added)
                    {
                        location.PersistanceState = ePersistanceState.Deleted;
                    }
                    else
                    {
                        this.CurrentLocations.Objects.Remove(location);
                    }
                }

                // Clearing the selection leaves no row selected once its item has been removed or
                // marked deleted.
                this.locationsList.SelectedItem = null;
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToDeleteSelectedFtpLocations(e);
            }
        }

        /// <summary>
        /// Adds a blank email address for the user to fill in, on the location currently selected
        /// in locationsList.
        /// </summary>
        private void Control_AddNewEmailNotification()
        {
            try
            {
                var selectedLocation = (FTPLocation)this.locationsList.SelectedItem;

                // The collection is created on first use as an ObservableCollection so the bound
                // list box sees later additions.
                if (selectedLocation.EmailNotifications == null)
                {
                    selectedLocation.EmailNotifications = new ObservableCollection<EmailAddress>();
                }

                selectedLocation.EmailNotifications.Add(new EmailAddress());
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToCreateNewFtpLocation(e);
            }
        }

        private void Control_RemoveEmailNotification()
        {
            try
            {
                // Copies the selected addresses first, since removing from the bound collection
                // alters SelectedItems mid-loop.
                List<EmailAddress> emailsToDelete = this.emailNotificationsListBox.SelectedItems.Cast<EmailAddress>().Select(email => email).ToList();

                foreach (EmailAddress email in emailsToDelete)
                {
                    ((FTPLocation)this.locationsList.SelectedItem).EmailNotifications.Remove(email);
                }

                this.emailNotificationsListBox.SelectedItem = null;
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToDeleteSelectedFtpLocations(e);
            }
        }

        /// <summary>
        /// Submits a connectivity test job that identifies the location by ID and collection type,
        /// with its name in the job's name and description. The job is submitted under the loaded
        /// collection's VersionControlID. A null VersionControlID makes .Value throw, and like any
        /// other failure this becomes a user exception carrying the location's host.
        /// </summary>
        private void Control_TestFTPLocation(FTPLocation ftpLocation)
        {
            try
            {
                ConnectivityTestDefinition jobDef = new Process.ClientJobs.Administration.ConnectivityTestDefinition()
                {
                    Name = string.Format(Shared.TestFtpLocationConnectivityWithFormat, ftpLocation.Name),
                    Description = string.Format(Shared.TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFTPLocation, ftpLocation.Name),
                    ObjectID = ftpLocation.ID,
                    ObjectType = CollectionType.FTPLocations
                };

                this.CurrentSession.ClientJobService.SubmitJob(
                    this.CurrentLocations.VersionControlID.Value,
                    jobDef,
                    true
                );
            }
            catch (Exception e)
            {
                // The null-conditional lets the error be built even when no location was passed
                // in.
                throw AdministrationPageUserException.TestsConnectivitySettingsForExternalAddressesAndThirdPartyServicesForFtpLocation(e, ftpLocation?.Host);
            }
        }

        /// <summary>
        /// Exports the single selected location into a folder the user chooses. Nothing happens if
        /// the dialog is cancelled, the path is empty or no location is selected. The using block
        /// disposes the WinForms dialog.
        /// </summary>
        private void Control_ExportConfigurationItem(ExecutedRoutedEventArgs e)
        {
            try
            {
                // Show the folder browse dialog
                using (var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    folderBrowserDialog.UseDescriptionForTitle = true;
                    folderBrowserDialog.Description = "Choose the folder to which to save the exported file";

                    var result = folderBrowserDialog.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK &&
                        !string.IsNullOrEmpty(folderBrowserDialog.SelectedPath))
                    {
                        var location = this.locationsList.SelectedItem as FTPLocation;
                        if (location != null)
                        {
                            // Get the full path
                            var folderPath = folderBrowserDialog.SelectedPath;

                            // The definition carries the target folder and the location's ID and
                            // name, and its IsValid decides whether a job is submitted.
                            var exportItemDef = new ConfigurationItemExportDefinition<FTPLocations>
                            {
                                Name = "Export FTP location",
                                Description = "Export FTP location to selected folder: [" + folderPath + "]",
                                ItemID = location.ID,
                                ItemName = location.Name,
                                ItemType = "FTP location",
                                Folder = folderPath
                            };

                            // Check if we can export this item
                            if (!exportItemDef.IsValid)
                            {
                                // GetAsLines can produce empty text, and the else branch then
                                // shows a generic "not valid" message instead of an empty issue
                                // list.
                                string issuesText = UIHelper.GetAsLines(exportItemDef.ValidationIssues, 2);

                                if (issuesText.Length > 0)
                                {
                                    RPDialog.Show(Shared.ExportValidation, string.Format(Shared.ExportCannotBeCreatedDueToFollowingWithFormat, issuesText), MessageBoxButton.OK, false, dialogImage: System.Windows.MessageBoxImage.Information);
                                }
                                else
                                {
                                    RPDialog.Show(Shared.ExportValidation, Shared.ExportCannotBeCreatedAsItIsNotValid, MessageBoxButton.OK, false, dialogImage: System.Windows.MessageBoxImage.Information);
                                }
                            }
                            else
                            {
                                // The job is keyed by the definition's own ID. The cast assumes
                                // the service returns an export job view model, and any other
                                // result is caught below as an InvalidCastException.
                                var exportItemJob = (ConfigurationItemExportJobViewModel)this.CurrentSession.ClientJobService.SubmitJob(
                                    exportItemDef.ID,
                                    exportItemDef,
                                    true
                                );
                                exportItemJob.ExportFolderPath = exportItemDef.Folder;
                                // The audit entry is added only after the submission returns, so a
                                // failed submission records no audit item.
                                this.CurrentSession.AddAuditItem(new AuditItemObjectExecution(exportItemDef, "Export", exportItemDef.JobType));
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

        /// <summary>
        /// Returns true when nothing is loaded or the save succeeded. Returns false when session
        /// validation reports issues or UpdateObjectCollection returns null. Validation runs before
        /// anything is sent, and its issues are shown in a dialog.
        /// </summary>
        public override bool SaveChanges()
        {
            try
            {
                if (this.CurrentLocations != null)
                {
                    var validationIssues = this.CurrentSession.SessionObjects.CollectionValidationIssues(this.CurrentLocations);

                    if (validationIssues.Count == 0)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;

                        ISerializationCollection result = this.CurrentSession.UpdateObjectCollection(this.CurrentLocations);
                        if (result != null)
                        {
                            // After a successful save the page binds a fresh copy instead of the
                            // collection it just sent.
                            this.CurrentLocations = (FTPLocations)this.CurrentSession.GetObjectCollectionCopy(typeof(FTPLocations));

                            // The selection is captured before rebinding, because replacing
                            // ItemsSource and clearing SelectedItem discard it.
                            var selectedItem = this.locationsList.SelectedItem;

                            this.locationsList.ItemsSource = this.CurrentLocations;
                            this.locationsList.SelectedItem = null;

                            if (selectedItem is FTPLocation)
                            {
                                // Matching by ID finds the same location in the new collection.
                                // For example, a selected location with ID X is reselected as the
                                // reloaded object with ID X, while a location deleted by this save
                                // gives null from FirstOrDefault.
                                var newLocation = this.CurrentLocations.Where(location => location.ID == (selectedItem as FTPLocation).ID).FirstOrDefault();
                                CollectionViewHelper.SelectItem(this.locationsList.ItemsSource, newLocation);
                            }

                            UIHelper.SetStatusBarText(Shared.ChangesToFtpLocationsHaveBeenSaved);

                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        RPDialog.Show(Shared.ValidationIssues, Shared.OneOrMoreOfFtpLocationsCannotBeSavedDueToFollowingIssuesWithColon, validationIssues, Shared.PleaseCorrectTheseIssuesBeforeTryingAgain, MessageBoxButton.OK, false, dialogImage: System.Windows.MessageBoxImage.Information);

                        return false;
                    }
                }

                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw AdministrationPagePelneRexException.FailedToSaveChangesToServer(e);
            }
            finally
            {
                // Also resets the cursor after validation failures and exceptions, not only after
                // a successful save.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Saves the splitter position under the same "FTPLocations" key that InitialiseAfterShown
        /// reads. Errors are reported rather than propagated.
        /// </summary>
        protected override void OnIsClosingChanged()
        {
            try
            {
                base.SaveGridSplitterPosition("FTPLocations", this.mainGrid, this.topRowDefinition, this.bottomRowDefinition);
            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        /// <summary>
        /// The AdministrationCommands act on the locations themselves. The separate AddNewItem and
        /// RemoveItem commands act on the selected location's email notifications. Every error is
        /// reported here instead of being rethrown.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    Control_AddNewItem();
                }
                else if (e.Command == AdministrationCommands.CommitChanges)
                {
                    // The boolean result is not used here; SaveChanges shows its own validation
                    // dialog and status text.
                    this.SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    this.Refresh();
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    Control_DeleteItems();
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    Control_AddNewEmailNotification();
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    Control_RemoveEmailNotification();
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    Control_ExportConfigurationItem(e);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// CanExecute starts false, so any command not matched here stays disabled. Add, commit and
        /// reload are always enabled, delete needs at least one selected location, and export needs
        /// exactly one.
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
                    // Allow the command if there is at least one item selected in the datagrid.
                    if (this.locationsList.SelectedItems.Count > 0)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == AdministrationCommands.ExportItem)
                {
                    // Allow the command if there is only one item selected in the datagrid.
                    if (this.locationsList.SelectedItems.Count == 1)
                    {
                        e.CanExecute = true;
                    }
                }

                // Adding an email notification is always enabled, even with no location selected.
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    e.CanExecute = true;
                }

                if (e.Command == ResonanceCommands.RemoveItem)
                {
                    // Guards against the query arriving before the list box field has been
                    // assigned.
                    if (this.emailNotificationsListBox != null)
                    {
                        if (this.emailNotificationsListBox.SelectedItems.Count > 0)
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
        #endregion


        #region Event handlers

        /// <summary>
        /// Copies the clear-text password from the editor into the selected location's Password,
        /// but only when exactly one location is selected. With several selected nothing is
        /// written. The IsClosing check keeps editor events raised during closing from changing a
        /// location.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.IsClosing)
                {
                    var passwordEditor = sender as ClientFramework.Controls.KeyVaultSecretEditor;
                    if (passwordEditor != null && this.locationsList != null && this.locationsList.SelectedItems.Count == 1)
                    {
                        var selectedLocation = this.locationsList.SelectedItem as FTPLocation;
                        if (selectedLocation != null)
                        {
                            selectedLocation.Password.ClearTextPassword = passwordEditor.Password;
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
        /// Copies the editor's UseSecret flag into the selected location under the same
        /// single-selection and not-closing conditions as PasswordBox_PasswordChanged.
        /// </summary>
        private void keyVaultPasswordEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.IsClosing)
                {
                    var passwordEditor = sender as ClientFramework.Controls.KeyVaultSecretEditor;
                    if (passwordEditor != null && this.locationsList != null && this.locationsList.SelectedItems.Count == 1)
                    {
                        var selectedLocation = this.locationsList.SelectedItem as FTPLocation;
                        if (selectedLocation != null)
                        {
                            selectedLocation.Password.UseKeyVaultSecret = passwordEditor.UseSecret;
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
        /// Copies the secret name from the editor into the selected location under the same
        /// conditions as the two handlers above.
        /// </summary>
        private void keyVaultPasswordEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!this.IsClosing)
                {
                    var passwordEditor = sender as ClientFramework.Controls.KeyVaultSecretEditor;
                    if (passwordEditor != null && this.locationsList != null && this.locationsList.SelectedItems.Count == 1)
                    {
                        var selectedLocation = this.locationsList.SelectedItem as FTPLocation;
                        if (selectedLocation != null)
                        {
                            selectedLocation.Password.KeyVaultSecretName = passwordEditor.SecretText;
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
        /// Loads the single selected location's password, secret flag and secret name into the
        /// editor. For zero or several selections only the password is blanked, and UseSecret and
        /// SecretText keep their previous values. If these assignments raise the editor's change
        /// events, the handlers above write the same values back.
        /// </summary>
        private void locationsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var selectedLocation = this.locationsList.SelectedItems.Count == 1 ? this.locationsList.SelectedItem as FTPLocation : null;
                if (selectedLocation != null)
                {
                    this.keyVaultPasswordEditor.Password = selectedLocation.Password.ClearTextPassword;
                    this.keyVaultPasswordEditor.UseSecret = selectedLocation.Password.UseKeyVaultSecret;
                    this.keyVaultPasswordEditor.SecretText = selectedLocation.Password.KeyVaultSecretName;
                }
                else
                {
                    this.keyVaultPasswordEditor.Password = string.Empty;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs the connectivity test for the selected location. With no selection, or with a
        /// location whose IsConnectivityTestSupported is false, it throws a user exception instead.
        /// The catch below passes these, and any failure from the submission, to HandleUIException.
        /// </summary>
        private void testButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                FTPLocation selectedLocation = this.locationsList.SelectedItem as FTPLocation;

                if (selectedLocation != null)
                {
                    if (selectedLocation.IsConnectivityTestSupported)
                    {
                        this.Control_TestFTPLocation(selectedLocation);
                    }
                    else
                    {
                        throw AdministrationPageUserException.ThisFtpLocationDoesNotSupportTestingConnectivity();
                    }
                }
                else
                {
                    throw AdministrationPageUserException.PleaseChooseFtpLocationToTestConnectivity();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion
    }
}
