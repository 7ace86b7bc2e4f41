/*
 * Loads one tenant's full details through AccountService into CurrentClient, lets the bound XAML
 * edit them, and writes them back through SaveChanges only when the object reports no validation
 * issues. Routed commands from the XAML are enabled by CommandBinding_CanExecute and run by
 * CommandBinding_Executed, which edits the additional read schemas, starts server-side connection
 * tests through ClusterService, and drives a popup that edits the auxiliary databases held in
 * CurrentAuxiliaryDatabases. Connection tests need the edited objects to be in the Unchanged
 * persistence state, so edits must be saved before they can be tested. Click handlers share one
 * colour-chooser popup and encrypt connection strings in place. Event handlers catch exceptions
 * and pass them to AppMessageExceptionHandler, while the Control_ helpers wrap and rethrow them
 * for their callers.
 */
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;

using PelneRex.Shared.Serialization;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.DatabaseMapping;
using System;
using Telerik.Windows.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Security;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    /// <summary>
    /// Represents the ClientAdminPage.xaml page
    /// </summary>
    [ResonancePlugin("500b952d-35c6-4690-8b07-a7a260660013", Type = "AdminPage", Title = "Tenant",
         XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Administration/ClientAdminPage.xaml",
         Icon = "/PelneRex.Client;component/images/home_64.png"
         )]
    public partial class ClientAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// Records which colour the shared ColorChooserPopup is editing: false for PrimaryColor,
        /// true for SecondaryColor. The primary and secondary colour buttons set it just before
        /// opening the popup, and customColorOKButton_Click reads it to pick the property that
        /// receives the chosen colour. Any new code that opens the popup must set it too, or OK
        /// would write into whichever colour was chosen last.
        /// </summary>
        bool _isSecondaryColorBeingChosen = false;
        /// <summary>
        /// Constructs a new ClientAdminPage
        /// </summary>
        public ClientAdminPage()
        {
            // Builds the XAML tree, which creates the named elements this class uses, such as
            // CustomColorEditor, ColorChooserPopup, AuxDatabasePopupGrid and the two list popups.
            // No handler below can run before this call completes.
            this.InitializeComponent();
        }

        #region Framework Stuff

        /// <summary>
        /// Returns the Tooltip text that should be assigned to the SaveChanges button
        /// </summary>
        public override string SaveChangesButtonToolTip
        {
            // The tooltip text comes from a localised resource, so it follows the user interface
            // language rather than a fixed English string.
            get { return PelneRex.Client.Globalization.Shared.SaveAllChanges; }
        }

        /// <summary>
        /// Returns true if the Add button is allowed to be displayed for this admin page (not a per item configuration feature)
        /// </summary>
        public override bool IsAddVisible
        {
            get
            {
                // The page edits the single CurrentClient object and has no list of items, so the
                // framework's Add button has nothing to act on.
                return false;
            }
        }

        /// <summary>
        /// Returns true if the Delete button is allowed to be displayed for this admin page (not a per item configuration feature)
        /// </summary>
        public override bool IsDeleteVisible
        {
            get
            {
                // Deleting is hidden for the same reason as adding: the page has no selectable
                // item to delete.
                return false;
            }
        }

        /// <summary>
        /// Returns true if the Timewarp button is allowed to be displayed for this admin page (not a per item configuration feature)
        /// </summary>
        public override bool IsFileHistoryVisible
        {
            get
            {
                // No file history view is offered for the tenant details.
                return false;
            }
        }

        /// <summary>
        /// Returns the permissions the user needs to view / edit this page
        /// </summary>
        public static List<string> RequiredSpecificPermissions
        {
            get
            {
                // A new list is built on each read, so a caller that changes the returned list
                // cannot alter what later callers see.
                return new List<string>
                {
                    PulsePermissions.AdministrationClient
                };
            }
        }

        /// <summary>
        /// Returns the category for this administration page.
        /// </summary>
        public static string Category
        {
            // The category is a localised resource string, so grouping by category depends on the
            // current language resources.
            get { return PelneRex.Client.Globalization.Shared.General; }
        }

        /// <summary>
        /// Returns true if Resonance should maintain the currently-edited row
        /// when saving changes or when switching between pages.
        /// </summary>
        public override bool RetainsChanges
        {
            get
            {
                // Returning false leaves keeping the current row to this page.
                // InitialiseAfterShown only reloads when CurrentClient is null, so the loaded
                // client survives later showings of the page.
                return false;
            }
        }
        /// <summary>
        /// Retrieves true if the admin page currently has changes that need to be committed,
        /// or false if no action is required.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                // A null client counts as clean, so before the first Refresh the page never asks
                // to commit. Any persistence state other than Unchanged marks the page as dirty.
                return CurrentClient != null && CurrentClient.PersistanceState != ePersistanceState.Unchanged;
            }
        }
        #endregion
        #region Sorted Enums

        /// <summary>
        /// Returns DataWarehouseProviders sorted by name
        /// </summary>
        public List<DatabaseProvider> SortedProviders
        {
            get
            {
                // Enum.GetValues returns an untyped Array, so Cast is needed before the values can
                // be sorted with LINQ.
                var values = Enum.GetValues(typeof(DatabaseProvider));
                var enumValues = values.Cast<DatabaseProvider>();
                // Ordering uses each member's ToString name with the default string comparer.
                // Neither declaration order nor numeric value affects the order, so adding a
                // member places it alphabetically in the provider drop-down.
                var sortedEnumValues = enumValues.OrderBy<DatabaseProvider, string>((e) => e.ToString());
                // A new list is built on every read, so a binding that reads the property twice
                // gets two separate but equal lists.
                return sortedEnumValues.ToList<DatabaseProvider>();
            }
        }

        #endregion
        #region Startup / Refresh Control

        /// <summary>
        /// Runs once the page is visible. It loads data only on the first showing, while
        /// CurrentClient is still null. Later showings keep the loaded object and any edits made to
        /// it.
        /// </summary>
        public override void InitialiseAfterShown()
        {
            try
            {
                base.InitialiseAfterShown();
                if (CurrentClient == null)
                {
                    // When Refresh fails it throws a wrapped FailedToRefreshPage exception. The
                    // catch below sends that to the UI handler, so a load failure does not escape
                    // into the framework.
                    Refresh();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Clears any wait cursor on every path, including when base initialisation throws
                // before Refresh has run.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Retrieves the Client data for the currently-configured Client ID
        /// </summary>
        public override void Refresh()
        {
            // Unlike the click handlers, this method rethrows. Callers such as
            // InitialiseAfterShown and CommandBinding_Executed catch and display the error.
            try
            {
                //Only refresh page if it doesn't have unsaved changes
                if (CheckForChanges())
                {
                    // The wait cursor is set only after CheckForChanges returns true, so no busy
                    // cursor shows while that check runs.
                    Mouse.OverrideCursor = Cursors.Wait;

                    var client = AccountService.GetFullClientDetails();
                    // The icon is fetched before the object is assigned to CurrentClient, so the
                    // raised PropertyChanged exposes an object that already carries its icon.
                    client.GetIcon();
                    // The setter raises PropertyChanged only when the reference differs. A fresh
                    // object from the service always differs, so the bindings always rebind after
                    // a reload.
                    this.CurrentClient = client;
                    // PropogateSaveStatus runs here as it does after a successful save, so a
                    // freshly loaded client and a just-saved client end in the same save state.
                    this.CurrentClient.PropogateSaveStatus();
                }
            }
            catch (Exception ex)
            {
                // Every failure is wrapped, including one thrown by CheckForChanges or GetIcon, so
                // callers see a single exception type for a failed refresh.
                throw AdministrationPagePelneRexException.FailedToRefreshPage(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Saves changes to the ClientDetails back to the server.
        /// </summary>
        /// <returns>When true, the Commit was successful, and When false the Commit failed.</returns>
        public override bool SaveChanges()
        {
            try
            {
                // The check uses only the issues the client object reports itself. With one or
                // more issues nothing is sent to the server, a dialog lists the issues, and false
                // is returned.
                if (this.CurrentClient.ValidationIssues.Count == 0)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    // The server update happens before PropogateSaveStatus. If the update throws,
                    // the save status is never propagated, so IsDirty keeps reporting the pending
                    // changes.
                    AccountService.UpdateFullClientDetails(CurrentClient);

                    this.CurrentClient.PropogateSaveStatus();
                    // The success message is a fixed English string, unlike the localised texts
                    // used elsewhere on the page.
                    UIHelper.SetStatusBarText("Changes to the tenant have been saved");
                    return true;
                }
                else
                {
                    RPDialog.Show(PelneRex.Client.Globalization.Shared.ValidationIssues, "The tenant cannot be saved due to the following issue(s):", this.CurrentClient.ValidationIssues, PelneRex.Client.Globalization.Shared.PleaseCorrectTheseIssuesBeforeTryingAgain);
                    return false;
                }
            }
            catch (UserException)
            {
                // A UserException passes through unchanged so its own message reaches the user.
                // Every other exception is wrapped as FailedToCommitChangesToDatabase.
                throw;
            }
            catch (Exception ex)
            {
                throw AdministrationPagePelneRexException.FailedToCommitChangesToDatabase(ex);
            }
            finally
            {
                // This runs on every path, including the validation-failure return, which never
                // set a wait cursor.
                Mouse.OverrideCursor = null;
            }
        }

        #endregion
        #region WPF Properties

        /// <summary>
        /// Backing field for CurrentClient. It is null until the first successful Refresh, and the
        /// rest of the page treats null as "nothing loaded".
        /// </summary>
        PelneRex.Shared.ClientAccess.ClientFullDetails _currentClient;
        public PelneRex.Shared.ClientAccess.ClientFullDetails CurrentClient
        {
            get
            {
                return _currentClient;
            }
            set
            {
                // The comparison is by reference, so assigning the same object again raises no
                // notification even if its contents changed.
                if (this._currentClient == value)
                {
                    return;
                }
                this._currentClient = value;
                this.RaisePropertyChanged("CurrentClient");
            }
        }

        /// <summary>
        /// Backing field for the auxiliary database popup. It is null until
        /// Control_ManageAuxDatabases loads it and is set back to null by the Cancel button. The
        /// Add and Remove auxiliary database commands are enabled only while it is non-null.
        /// </summary>
        AuxiliaryDatabases _currentAuxiliaryDatabases;
        /// <summary>
        /// Contains the current list of aux databases that are being edited. All changes are retained in
        /// this object until the SaveAndCloseButton is clicked.
        /// </summary>
        public AuxiliaryDatabases CurrentAuxiliaryDatabases
        {
            get
            {
                return _currentAuxiliaryDatabases;
            }
            set
            {
                if (this._currentAuxiliaryDatabases == value)
                {
                    return;
                }
                this._currentAuxiliaryDatabases = value;
                // Raising the change lets the popup's list rebind when a save without closing
                // replaces the whole object with a fresh copy from the server.
                RaisePropertyChanged("CurrentAuxiliaryDatabases");
            }
        }

        #endregion
        #region Wpf Event Handlers

        /// <summary>
        /// e.CanExecute starts as false and each branch can only set it to true. An unmatched
        /// command, or a matching command with the wrong parameter type, therefore stays disabled.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Commit and reload are always enabled. SaveChanges and Refresh make their own
                // checks for validation issues and unsaved changes.
                if (e.Command == AdministrationCommands.CommitChanges || e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    // The parameter only has to be a schema collection for the command to be
                    // enabled. The Executed branch adds to CurrentClient's list no matter which
                    // collection was passed.
                    if (e.Parameter is ObservableCollection<DatabaseSchema>)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is DatabaseSchema)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.TestClientDataWarehouseConnection)
                {
                    var clientFullDetails = e.Parameter as ClientFullDetails;
                    // A test needs an installed tenant with no unsaved edits. Any edit moves
                    // PersistanceState away from Unchanged and disables the test button until the
                    // client is saved.
                    if (clientFullDetails != null && clientFullDetails.Status == ClientStatus.Installed && clientFullDetails.PersistanceState == ePersistanceState.Unchanged)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.TestReadonlyDataWarehouseConnection)
                {
                    var clientFullDetails = e.Parameter as ClientFullDetails;
                    // The read-only test also needs a non-blank read-only connection string, so a
                    // tenant without a read-only warehouse never offers that test.
                    if (clientFullDetails != null &&
                        clientFullDetails.Status == ClientStatus.Installed &&
                        clientFullDetails.PersistanceState == ePersistanceState.Unchanged &&
                        !String.IsNullOrWhiteSpace(clientFullDetails.ReadonlyDataWarehouseConnection.ConnectionString))
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.TestOperationalDatabasesConnection)
                {
                    var clientFullDetails = e.Parameter as ClientFullDetails;
                    if (clientFullDetails != null && clientFullDetails.Status == ClientStatus.Installed && clientFullDetails.PersistanceState == ePersistanceState.Unchanged)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.TestAuxDatabaseConnection)
                {
                    // Parameter is a Database
                    if (e.Parameter is AuxiliaryDatabase)
                    {
                        // The aux test depends on the state of the popup's database list, not of
                        // the client. Control_TestAuxDatabaseConnection checks the client's state
                        // again when it runs.
                        if (
                            CurrentAuxiliaryDatabases != null &&
                            CurrentAuxiliaryDatabases.PersistanceState == ePersistanceState.Unchanged
                            )
                        {
                            e.CanExecute = true;
                        }
                    }
                }

                else if (e.Command == ResonanceCommands.ManageAuxDatabases)
                {
                    // Only the parameter type is checked. The aux list is fetched from the server
                    // when the command runs.
                    if (e.Parameter is ClientFullDetails)
                    {
                        e.CanExecute = true;
                    }
                }

                else if (e.Command == ResonanceCommands.AddAuxDatabase)
                {
                    // Adding needs the popup's list to be loaded. That happens only after
                    // ManageAuxDatabases and ends when Cancel clears it.
                    if (CurrentAuxiliaryDatabases != null)
                    {
                        e.CanExecute = true;
                    }
                }

                else if (e.Command == ResonanceCommands.RemoveAuxDatabase)
                {
                    if (CurrentAuxiliaryDatabases != null && e.Parameter is AuxiliaryDatabase)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.AddExportableKey)
                {
                    // Exportable keys and suppression tables belong to one auxiliary database, so
                    // their Add commands take that database as the parameter.
                    if (e.Parameter is AuxiliaryDatabase)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveExportableKey)
                {
                    // Removing a key or table takes the entry itself. The Executed branch finds
                    // its owning collection through the entry's Parent.
                    if (e.Parameter is AnonymousDBStringParam)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.AddSuppressionTable)
                {
                    if (e.Parameter is AuxiliaryDatabase)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveSuppressionTable)
                {
                    if (e.Parameter is AnonymousDBStringParam)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception x)
            {
                // An exception thrown here would otherwise leave WPF's command requery, so it is
                // shown through the UI handler instead.
                AppMessageExceptionHandler.HandleUIException(x, "UI Policy");
            }
        }
        /// <summary>
        /// Each branch here performs the action that the matching CanExecute branch enabled.
        /// Helpers that rethrow, such as SaveChanges, Refresh and the Control_ methods, are caught
        /// at the bottom.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.CommitChanges)
                {
                    // The bool result is ignored. On validation failure SaveChanges has already
                    // shown its own dialog.
                    this.SaveChanges();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    this.Refresh();
                }
                else if (e.Command == ResonanceCommands.AddNewItem)
                {
                    var collection = e.Parameter as ObservableCollection<DatabaseSchema>;
                    if (collection != null)
                    {
                        // A new schema starts with the placeholder name "schema" so it is visible
                        // and editable in the list at once.
                        DatabaseSchema newDatabase = new DatabaseSchema
                        {
                            Schema = "schema"
                        };
                        this.CurrentClient.AdditionalReadSchema.Add(newDatabase);
                        // Selecting the new entry brings it into view for the user to rename.
                        CollectionViewHelper.SelectItem(this.CurrentClient.AdditionalReadSchema, newDatabase);
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    var databaseToRemove = e.Parameter as DatabaseSchema;
                    if (databaseToRemove != null)
                    {
                        // Remove on a collection is a no-op when the item is absent, so a stale
                        // parameter does nothing.
                        this.CurrentClient.AdditionalReadSchema.Remove(databaseToRemove);
                    }
                }
                else if (e.Command == ResonanceCommands.TestClientDataWarehouseConnection)
                {
                    // The connection test helpers receive CurrentClient rather than e.Parameter.
                    // CanExecute checked the parameter's state, and the helper checks the state
                    // again on CurrentClient.
                    Control_TestClientDataWarehouseConnection(this.CurrentClient);
                }
                else if (e.Command == ResonanceCommands.TestReadonlyDataWarehouseConnection)
                {
                    Control_TestClientReadonlyDataWarehouseConnection(this.CurrentClient);
                }
                else if (e.Command == ResonanceCommands.TestOperationalDatabasesConnection)
                {
                    Control_TestOperationalDatabasesConnection(this.CurrentClient);
                }

                else if (e.Command == ResonanceCommands.TestAuxDatabaseConnection)
                {
                    var db = e.Parameter as AuxiliaryDatabase;
                    if (db != null)
                    {
                        // Only the database ID is sent. The server tests the stored definition of
                        // that database, which is why unsaved aux edits disable this command.
                        Control_TestAuxDatabaseConnection(this.CurrentClient, db.ID);
                    }
                }

                else if (e.Command == ResonanceCommands.ManageAuxDatabases)
                {
                    // A direct cast is safe to rely on here only because CanExecute enabled this
                    // command solely for a ClientFullDetails parameter.
                    Control_ManageAuxDatabases((ClientFullDetails)e.Parameter);
                }

                else if (e.Command == ResonanceCommands.AddAuxDatabase)
                {
                    // Create a unique name
                    var uniqueName = CollectionHelper.GetUniqueName("New database", this.CurrentAuxiliaryDatabases.Databases, true, false);
                    // A new database defaults to SQL Server with an empty key-vault connection, so
                    // it stays invalid until the user enters a connection and name details.
                    var newDatabase = new AuxiliaryDatabase(true)
                    {
                        Name = uniqueName,
                        DatabaseType = DatabaseProvider.SQLServer,
                        DataWarehouseConnection = new KeyVaultDatabaseConnection(string.Empty)
                    };
                    // The new database is added only to the in-memory list. Nothing reaches the
                    // server until Save or Save and Close runs Control_SaveAuxDatabases.
                    this.CurrentAuxiliaryDatabases.Databases.Add(newDatabase);
                    CollectionViewHelper.SelectItem(this.CurrentAuxiliaryDatabases.Databases, newDatabase);
                }

                else if (e.Command == ResonanceCommands.RemoveAuxDatabase)
                {
                    // The Contains check makes a stale or foreign parameter a no-op instead of an
                    // attempt to remove something absent.
                    if (this.CurrentAuxiliaryDatabases.Databases.Contains((AuxiliaryDatabase)e.Parameter))
                    {
                        this.CurrentAuxiliaryDatabases.Databases.Remove((AuxiliaryDatabase)e.Parameter);
                    }

                    // After removal the first remaining database is selected, so the details pane
                    // never shows the removed entry. When the list is now empty, nothing is
                    // selected.
                    if (this.CurrentAuxiliaryDatabases.Databases.Any())
                    {
                        CollectionViewHelper.SelectItem(this.CurrentAuxiliaryDatabases.Databases, this.CurrentAuxiliaryDatabases.Databases.FirstOrDefault());
                    }
                }

                else if (e.Command == ResonanceCommands.AddExportableKey)
                {
                    // The parameter is cast directly, relying on CanExecute having enabled this
                    // command only for an AuxiliaryDatabase.
                    var pr = (AuxiliaryDatabase)e.Parameter;
                    // New exportable keys are named from the base "Key", made unique against the
                    // existing keys of this database only.
                    var uniqueName = CollectionHelper.GetUniqueName("Key", pr.AnonymousDatabaseSettings.ExportableKeys, true, false);
                    var newParam = new AnonymousDBStringParam
                    {
                        StringParam = uniqueName
                    };
                    // The new key is added to this database's own AnonymousDatabaseSettings, which
                    // marks the aux list as changed until it is saved.
                    pr.AnonymousDatabaseSettings.ExportableKeys.Add(newParam);
                    CollectionViewHelper.SelectItem(pr.AnonymousDatabaseSettings.ExportableKeys, newParam);
                }
                else if (e.Command == ResonanceCommands.RemoveExportableKey)
                {
                    var pr = (AnonymousDBStringParam)e.Parameter;
                    // When Parent is null the null-conditional yields null, and null == true is
                    // false, so an orphaned entry is silently left alone.
                    if (pr.Parent?.ExportableKeys.Contains(pr) == true)
                    {
                        pr.Parent.ExportableKeys.Remove(pr);
                    }
                }
                else if (e.Command == ResonanceCommands.AddSuppressionTable)
                {
                    var pr = (AuxiliaryDatabase)e.Parameter;
                    // Suppression tables use the same "Key" base name as exportable keys, made
                    // unique against this database's own suppression table list.
                    var uniqueName = CollectionHelper.GetUniqueName("Key", pr.AnonymousDatabaseSettings.SuppressionTables, true, false);
                    var newParam = new AnonymousDBStringParam
                    {
                        StringParam = uniqueName
                    };
                    pr.AnonymousDatabaseSettings.SuppressionTables.Add(newParam);
                    CollectionViewHelper.SelectItem(pr.AnonymousDatabaseSettings.SuppressionTables, newParam);
                }
                else if (e.Command == ResonanceCommands.RemoveSuppressionTable)
                {
                    var pr = (AnonymousDBStringParam)e.Parameter;
                    // The same Parent null guard as for exportable keys applies: an entry without
                    // a parent is ignored.
                    if (pr.Parent?.SuppressionTables.Contains(pr) == true)
                    {
                        pr.Parent.SuppressionTables.Remove(pr);
                    }
                }
            }
            catch (Exception x)
            {
                // Exceptions wrapped by the Control_ helpers, SaveChanges and Refresh end up here
                // and are shown to the user.
                AppMessageExceptionHandler.HandleUIException(x, "UI Policy");
            }
        }

        #endregion
        #region Control Event Handlers
        /// <summary>
        /// Lets the user pick an image file and stores it as the client's icon. It rethrows wrapped
        /// failures to changeClientIconButton_Click, which displays them.
        /// </summary>
        private void Control_ChangeIcon(ClientFullDetails client)
        {
            try
            {
                if (client != null)
                {
                    bool cancelled;
                    var newIcon = ImageHelper.LoadImageFromFile("Choose Client Icon", out cancelled);
                    // A cancelled file dialog leaves the icon untouched and never sets the wait
                    // cursor.
                    if (!cancelled)
                    {
                        Mouse.OverrideCursor = Cursors.Wait;

                        // SetIcon runs before RefreshIcon, so the refresh picks up the icon just
                        // stored.
                        client.SetIcon(newIcon);

                        // Refresh ClientIcon from the "db"
                        client.RefreshIcon();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, whether from loading the file, SetIcon or RefreshIcon, is
                // reported as a failed icon change.
                throw ConfigurationClientException.FailedToChangeTheClientSIcon(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// The state check uses the passed object, but the test request uses CurrentClient.ID.
        /// CommandBinding_Executed passes CurrentClient, so both refer to the same tenant.
        /// </summary>
        private void Control_TestClientDataWarehouseConnection(ClientFullDetails clientFullDetails)
        {
            try
            {
                if (clientFullDetails.PersistanceState == ePersistanceState.Unchanged)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The server runs the test named by ValidationType against the stored
                    // configuration for the tenant ID and returns whether it connected and, if
                    // not, an error message.
                    var response = ClusterService.ExecuteDatabaseTest(CurrentClient.ID, new ValidateDatabaseArgs { ValidationType = ValidateDatabaseType.DataWarehouse });
                    if (!response.ConnectionSuccess)
                    {
                        // The server's error text is appended after the localised failure text so
                        // the user sees why the connection failed.
                        string message = PelneRex.Shared.Globalization.Shared.DataWarehouseTestFailed + ": " + response.ErrorMessage;
                        // Failures go to the error variant of the status bar, while success and
                        // "please save" messages use the normal status text.
                        UIHelper.SetErrorStatusBarText(message);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.TheDataWarehouseConnectionTestedOK);
                    }
                }
                else
                {
                    // Unsaved changes produce an informational message, not an exception, because
                    // the server would otherwise test the old stored settings.
                    UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.PleaseSaveThisClientBeforeTestingTheDataWarehouseConnection);
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToTestTheClientDataWarehouseConnection(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Follows the same steps as the data warehouse test but asks the server to test the
        /// read-only warehouse.
        /// </summary>
        private void Control_TestClientReadonlyDataWarehouseConnection(ClientFullDetails clientFullDetails)
        {
            try
            {
                if (clientFullDetails.PersistanceState == ePersistanceState.Unchanged)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    var response = ClusterService.ExecuteDatabaseTest(CurrentClient.ID, new ValidateDatabaseArgs { ValidationType = ValidateDatabaseType.ReadonlyDataWarehouse });

                    if (!response.ConnectionSuccess)
                    {
                        // Unlike the other tests, these result messages are fixed English strings.
                        // The "please save" text and the wrapping exception are reused from the
                        // main data warehouse test.
                        string message = "Read-only data warehouse test failed: " + response.ErrorMessage;
                        UIHelper.SetErrorStatusBarText(message);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText("The read-only data warehouse connection tested OK");
                    }
                }
                else
                {
                    UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.PleaseSaveThisClientBeforeTestingTheDataWarehouseConnection);
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToTestTheClientDataWarehouseConnection(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void Control_TestOperationalDatabasesConnection(ClientFullDetails clientFullDetails)
        {
            try
            {
                if (clientFullDetails.PersistanceState == ePersistanceState.Unchanged)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // AllWriteable asks the server to test the operational databases together, so
                    // one failure fails the whole test.
                    var response = ClusterService.ExecuteDatabaseTest(CurrentClient.ID, new ValidateDatabaseArgs { ValidationType = ValidateDatabaseType.AllWriteable });
                    if (!response.ConnectionSuccess)
                    {
                        // The localised text is used as a format string, so it must contain a {0}
                        // placeholder for the server's error message.
                        string message = string.Format(PelneRex.Shared.Globalization.Shared.OperationalDatabasesConnectionsTestFailed, response.ErrorMessage);
                        UIHelper.SetErrorStatusBarText(message);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.TheOperationalDatabasesConnectionsTestedOK);
                    }
                }
                else
                {
                    UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.PleaseSaveThisClientBeforeTestingTheOperationalDatabasesConnections);
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToTestTheClientOperationalDatabasesConnections(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void Control_TestAuxDatabaseConnection(ClientFullDetails clientFullDetails, Guid databaseID)
        {
            try
            {
                // Both the client and the popup's aux list must be saved, since the server looks
                // up the database by ID in its stored configuration. CurrentAuxiliaryDatabases is
                // non-null because CanExecute required it.
                if (clientFullDetails.PersistanceState == ePersistanceState.Unchanged &&
                CurrentAuxiliaryDatabases.PersistanceState == ePersistanceState.Unchanged)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    var response = ClusterService.ExecuteDatabaseTest(CurrentClient.ID, new ValidateDatabaseArgs { ValidationType = ValidateDatabaseType.AuxiliaryDatabase, DatabaseID = databaseID });
                    if (!response.ConnectionSuccess)
                    {
                        string message = string.Format(PelneRex.Shared.Globalization.Shared.AuxiliaryDatabaseConnectionTestFailed, response.ErrorMessage);
                        UIHelper.SetErrorStatusBarText(message);
                    }
                    else
                    {
                        UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.TheAuxiliaryDatabaseConnectionTestedOK);
                    }
                }
                else
                {
                    UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.PleaseSaveThisClientAndDatabasesBeforeTestingAuxiliaryDatabaseConnections);
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToTestTheAuxiliaryDatabaseConnection(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Opens the auxiliary database popup with a fresh copy from the server, replacing any list
        /// left from an earlier opening.
        /// </summary>
        private void Control_ManageAuxDatabases(ClientFullDetails clientDetails)
        {
            try
            {
                if (clientDetails != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The list is fetched each time the popup opens, so a Save and Close followed
                    // by reopening always shows the server's current data.
                    var auxDatabases = ClusterService.GetAuxiliaryDatabases(clientDetails.ID);
                    this.CurrentAuxiliaryDatabases = auxDatabases;

                    // A null result or an empty list skips selection, but the popup is still shown
                    // so the user can add a database.
                    if (this.CurrentAuxiliaryDatabases?.Databases?.Any() == true)
                    {
                        CollectionViewHelper.SelectItem(this.CurrentAuxiliaryDatabases.Databases, this.CurrentAuxiliaryDatabases.Databases.FirstOrDefault());
                    }
                    // The popup is a grid inside the page rather than a window, so it is shown by
                    // changing its Visibility.
                    this.AuxDatabasePopupGrid.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Validates the aux list, sends it to the server, then either closes the popup or reloads
        /// the list and restores the selection. It rethrows wrapped failures to the Save button
        /// handlers.
        /// </summary>
        private void Control_SaveAuxDatabases(bool closeAfterSaved = true)
        {
            try
            {
                if (this.CurrentAuxiliaryDatabases != null)
                {
                    // With validation issues nothing is sent to the server and the popup stays
                    // open for correction.
                    if (!this.CurrentAuxiliaryDatabases.IsValid)
                    {
                        if (this.CurrentAuxiliaryDatabases.ValidationIssues?.Any() == true)
                        {
                            // The issues are joined into lines. If that text comes out empty, no
                            // dialog is shown at all.
                            string issueListForNotification = UIHelper.GetAsLines(this.CurrentAuxiliaryDatabases.ValidationIssues, 2);
                            if (issueListForNotification.Length > 0)
                            {
                                RPDialog.Show(PelneRex.Shared.Globalization.Shared.AuxiliaryDatabasesValidation, string.Format(PelneRex.Shared.Globalization.Shared.TheCurrentAuxiliaryDatabasesAreNotValidDueToTheFollowing, issueListForNotification));
                            }
                        }
                        else
                        {
                            // An invalid list that reports no issues still gets a generic "not
                            // valid" message, so the user is always told why the save did not
                            // happen.
                            RPDialog.Show(PelneRex.Shared.Globalization.Shared.AuxiliaryDatabasesValidation, PelneRex.Shared.Globalization.Shared.TheCurrentAuxiliaryDatabasesAreNotValid);
                        }
                    }
                    else
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        if (this.CurrentClient != null)
                        {
                            // The whole aux list is sent for the current tenant, so removed
                            // databases and edited keys and tables are saved in one call.
                            ClusterService.UpdateAuxiliaryDatabases(this.CurrentClient.ID, this.CurrentAuxiliaryDatabases);

                            if (closeAfterSaved)
                            {
                                this.AuxDatabasePopupGrid.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                // Keep the database page open and pick up any changes to ids or names
                                Guid? currentSelectedID = null;
                                var currentSelected = AuxDatabasesListView?.SelectedItem as AuxiliaryDatabase;
                                if (currentSelected != null)
                                {
                                    currentSelectedID = currentSelected.ID;
                                }
                                // Reloading picks up values the server assigns or changes on save
                                // and returns the list to its saved state, which enables the aux
                                // connection tests.
                                this.CurrentAuxiliaryDatabases = ClusterService.GetAuxiliaryDatabases(this.CurrentClient.ID);
                                if (this.CurrentAuxiliaryDatabases?.Databases?.Any() == true)
                                {
                                    if (currentSelectedID != null)
                                    {
                                        // For example, if the database with ID X was selected and
                                        // is still in the reloaded list, X is selected again. If
                                        // the server returned no database with that ID, the first
                                        // database is selected instead.
                                        var toSelect = CurrentAuxiliaryDatabases.Databases.Where((database) => database.ID == currentSelectedID).FirstOrDefault();
                                        if (toSelect != null)
                                        {
                                            CollectionViewHelper.SelectItem(CurrentAuxiliaryDatabases.Databases, toSelect);
                                        }
                                        else
                                        {
                                            CollectionViewHelper.SelectFirstItem(CurrentAuxiliaryDatabases.Databases.FirstOrDefault());
                                        }
                                    }
                                    else
                                    {
                                        CollectionViewHelper.SelectFirstItem(CurrentAuxiliaryDatabases.Databases.FirstOrDefault());
                                    }
                                }

                            }
                        }
                        // The status text is set after both the closing and the staying-open
                        // paths.
                        UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.AuxiliaryDatabaseChangesSaved);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToSaveTheListOfAuxiliaryDatabasesToTheServer(ex);
            }
            finally
            {
                // Forces WPF to run CanExecute again at once, so the test buttons follow the new
                // saved state without waiting for user input. This runs even when the save failed.
                CommandManager.InvalidateRequerySuggested();
                Mouse.OverrideCursor = null;
            }
        }
        #endregion
        #region Static WPF Commands

        /// <summary>
        /// The client comes from the DataContext of the element that raised the click, not from
        /// CurrentClient.
        /// </summary>
        private void changeClientIconButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var dataContextClient = (e.OriginalSource as FrameworkElement)?.DataContext as ClientFullDetails;
                if (dataContextClient != null)
                {
                    // Control_ChangeIcon rethrows wrapped failures, which the catch below shows to
                    // the user.
                    Control_ChangeIcon(dataContextClient);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void revertClientForegroundColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Drawing.Color color;
                // FromArgb(0, 0, 0, 0) is transparent black, whose ToArgb() is 0. The colour
                // buttons treat that value as "no colour set" and offer white instead, so this
                // reverts the primary colour to unset.
                color = System.Drawing.Color.FromArgb(0, 0, 0, 0);

                var dataContextClient = (e.OriginalSource as FrameworkElement)?.DataContext as ClientFullDetails;
                if (dataContextClient != null)
                {
                    // Only the DataContext's client is changed, which marks it as modified until
                    // the next save.
                    dataContextClient.PrimaryColor = color;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void primaryColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The stored colour is a System.Drawing.Color, so it is converted channel by
                // channel to the WPF colour type the editor uses.
                var color = CurrentClient.PrimaryColor;
                var themeColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);

                // Load color from current settings
                if (color.ToArgb() == 0)
                {
                    CustomColorEditor.SelectedColor = System.Windows.Media.Colors.White;
                }
                else
                {
                    CustomColorEditor.SelectedColor = themeColor;
                }
                // The flag is cleared before the popup opens, so OK writes to PrimaryColor.
                _isSecondaryColorBeingChosen = false;
                // InitialColor keeps the stored colour even when the selection was replaced by
                // white, so the editor still shows the original value.
                CustomColorEditor.InitialColor = themeColor;
                ColorChooserPopup.Placement = PlacementMode.Bottom;
                // The popup is anchored below whichever button was clicked, which is why the
                // sender is cast to UIElement.
                ColorChooserPopup.PlacementTarget = (UIElement)sender;
                ColorChooserPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void revertClientBackgroundColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Drawing.Color color;
                // Transparent black, ARGB 0, is the value that secondaryColorButton_Click treats
                // as unset.
                color = System.Drawing.Color.FromArgb(0, 0, 0, 0);

                var dataContextClient = (e.OriginalSource as FrameworkElement)?.DataContext as ClientFullDetails;
                if (dataContextClient != null)
                {
                    // This reverts SecondaryColor only. The primary colour is handled by the
                    // foreground revert button.
                    dataContextClient.SecondaryColor = color;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void secondaryColorButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var color = CurrentClient.SecondaryColor;
                // Converted to the WPF colour type the editor uses, as for the primary colour.
                var secondaryColor = System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);

                // As for the primary colour, an ARGB of 0 is offered as white.
                if (color.ToArgb() == 0)
                {
                    CustomColorEditor.SelectedColor = System.Windows.Media.Colors.White;
                }
                else
                {
                    CustomColorEditor.SelectedColor = secondaryColor;
                }
                // Setting the flag to true makes customColorOKButton_Click write to
                // SecondaryColor.
                _isSecondaryColorBeingChosen = true;
                CustomColorEditor.InitialColor = secondaryColor;
                ColorChooserPopup.Placement = PlacementMode.Bottom;
                ColorChooserPopup.PlacementTarget = (UIElement)sender;
                ColorChooserPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Encrypts the read-only connection string in place. Strings that already start with the
        /// "#NORTALIA#" prefix are treated as encrypted and left alone, so repeated clicks do not
        /// encrypt them twice. An empty string is only reported.
        /// </summary>
        private void encryptReadonlyDataWarehouse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The handler is attached to the key-vault editor itself, so the sender carries
                // the connection string.
                var readEditor = sender as KeyVaultSecretEditor;
                if (readEditor != null)
                {
                    if (String.IsNullOrEmpty(readEditor.DatabaseConnectionString))
                    {
                        UIHelper.SetStatusBarText("No read-only data warehouse connection string has been configured");
                    }
                    else
                    {
                        if (!readEditor.DatabaseConnectionString.StartsWith("#NORTALIA#"))
                        {
                            // The encrypted text replaces the editor's value, so the tenant holds
                            // only the encrypted form from then on.
                            readEditor.DatabaseConnectionString = ConnectionStringEncryptionHelper.EncryptConnectionString(readEditor.DatabaseConnectionString);
                        }
                        else
                        {
                            UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.TheConnectionStringHasAlreadyBeenEncrypted);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void customColorCancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cancel only closes the popup. Neither colour nor the selection flag is changed.
                ColorChooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void customColorOKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The flag set by the button that opened the popup decides which colour receives
                // the selection.
                if (_isSecondaryColorBeingChosen)
                {
                    // Converting back keeps all four channels. Choosing fully transparent black
                    // stores ARGB 0, which the colour buttons later treat as unset, just like a
                    // revert.
                    CurrentClient.SecondaryColor = System.Drawing.Color.FromArgb(
                        CustomColorEditor.SelectedColor.A,
                        CustomColorEditor.SelectedColor.R,
                        CustomColorEditor.SelectedColor.G,
                        CustomColorEditor.SelectedColor.B
                        );
                }
                else
                {
                    CurrentClient.PrimaryColor = System.Drawing.Color.FromArgb(
                       CustomColorEditor.SelectedColor.A,
                       CustomColorEditor.SelectedColor.R,
                       CustomColorEditor.SelectedColor.G,
                       CustomColorEditor.SelectedColor.B
                       );
                }
                // The popup closes only after the colour is stored. If the assignment throws, it
                // stays open and the error is shown.
                ColorChooserPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// This command handles the "Cancel" button on the Auxiliary databases popup
        /// </summary>
        private void cancelAuxDatabasesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A confirmation appears only when the list has unsaved changes. Anything other
                // than OK keeps the popup open with the edits intact.
                if (CurrentAuxiliaryDatabases != null &&
                    CurrentAuxiliaryDatabases.PersistanceState != ePersistanceState.Unchanged)
                {
                    if (RPDialog.Show(PelneRex.Shared.Globalization.Shared.AuxiliaryDatabases,
                        PelneRex.Shared.Globalization.Shared.YouHaveMadeChangesToTheAuxiliaryDatabasesTheseChangesWillBeLostIfYouCancel,
                                MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                    {
                        return;
                    }
                }

                // Close the popup
                this.AuxDatabasePopupGrid.Visibility = Visibility.Collapsed;
                // Clearing the list disables the aux commands and drops the unsaved edits. The
                // next opening fetches the list again from the server.
                CurrentAuxiliaryDatabases = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void saveAuxDatabasesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This saves and keeps the popup open. Control_SaveAuxDatabases rethrows wrapped
                // failures, which the catch below shows.
                Control_SaveAuxDatabases(closeAfterSaved: false);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void saveAndCloseAuxDatabasesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This saves and closes the popup, but only when validation passes. An invalid
                // list keeps the popup open.
                Control_SaveAuxDatabases(closeAfterSaved: true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void manageSuppressionTablesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The popup edits the collections in place, so there is no separate apply step.
                this.SuppressionTablesPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void manageExportableKeysButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exportable key edits are made directly on the selected database's settings while
                // the popup is open.
                this.ExportableKeysPopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Encrypts the selected aux database's connection string unless it already carries the
        /// "#NORTALIA#" prefix. A missing connection or a null string falls into the status message
        /// branch.
        /// </summary>
        private void encryptAuxConnectionString_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                var database = button?.DataContext as AuxiliaryDatabase;
                if (database != null)
                {
                    // The prefix marks text that is already encrypted, so such text is not
                    // encrypted again.
                    if (database.DataWarehouseConnection?.ConnectionString?.StartsWith("#NORTALIA#") == false)
                    {
                        // The encrypted text replaces the connection string on the database
                        // object, which marks the aux list as changed until it is saved.
                        database.DataWarehouseConnection.ConnectionString = ConnectionStringEncryptionHelper.EncryptConnectionString(database.DataWarehouseConnection.ConnectionString);
                    }
                    else
                    {
                        // already encrypted
                        UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.TheConnectionStringHasAlreadyBeenEncrypted);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void listBoxItem_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focusing any control inside a list row selects that row, so the Remove commands
                // and the details pane refer to the row being edited.
                if (e.OriginalSource is FrameworkElement focusedControl)
                {
                    UIHelper.SelectListRow(focusedControl);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void exportableKeysOKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // OK only closes the popup. The key edits already live in the aux list and are
                // saved with it.
                this.ExportableKeysPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void suppressionTablesOKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // OK only closes the popup. Suppression table edits are kept in the aux list until
                // the popup's Save runs.
                this.SuppressionTablesPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void encryptDataWarehouse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Follows the same steps as the read-only encrypt handler but for the main data
                // warehouse editor.
                var dwEditor = sender as KeyVaultSecretEditor;
                if (dwEditor != null)
                {
                    // An empty or null string is only reported, so the encryption helper never
                    // receives empty input from this button.
                    if (String.IsNullOrEmpty(dwEditor.DatabaseConnectionString))
                    {
                        UIHelper.SetStatusBarText("No data warehouse connection string has been configured");
                    }
                    else
                    {
                        // Text already carrying the prefix is left as it is, so repeated clicks
                        // encrypt it only once.
                        if (!dwEditor.DatabaseConnectionString.StartsWith("#NORTALIA#"))
                        {
                            dwEditor.DatabaseConnectionString = ConnectionStringEncryptionHelper.EncryptConnectionString(dwEditor.DatabaseConnectionString);
                        }
                        else
                        {
                            UIHelper.SetStatusBarText(PelneRex.Shared.Globalization.Shared.TheConnectionStringHasAlreadyBeenEncrypted);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void manageAdditionalDataWarehouses_Click(object sender, RoutedEventArgs e)
        {
        }

        private void changeDataWarehouse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        #endregion
    }
}
