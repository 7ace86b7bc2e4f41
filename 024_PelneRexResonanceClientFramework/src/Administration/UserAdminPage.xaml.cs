/*
 * An administration page that lists users and lets an administrator create users, add existing
 * users, edit users and delete them from a tenant or from the cluster. Groups and users are
 * fetched together on a background worker, and the completion handler binds the user list on the
 * UI thread and restores a remembered selection. Toolbar and menu commands all pass through
 * CommandBinding_Executed, while CommandBinding_CanExecute disables them during a load. The
 * manage-user dialog is given copies of the group and user collections from the latest load, and
 * every change ends with a reload or a refresh of the session's list of other user names. Clicking
 * a column header sorts the list's default view, and a repeated click on the same header reverses
 * the direction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Administration;
using TextBlock = System.Windows.Controls.TextBlock;

using Shared = PelneRex.Client.Globalization.Shared;

/// <summary>
/// Interaction logic for UserAdminPage.xaml
/// </summary>
[ResonancePlugin("86a1a577-717c-44de-8ffb-3ed66ebb6157", Type = "AdminPage", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Administration/UserAdminPage.xaml", TitleKey = "PelneRex.Client.Globalization.Shared.Users", Icon = "/PelneRex.Client;component/images/id_64.png")]
public partial class UserAdminPage : AdministrationBasePage
{
    /// <summary>
    /// Carries both server results out of the worker through the single e.Result slot.
    /// </summary>
    private class LoadResults
    {
        public List<UserGroup> UserGroups { get; set; }
        public List<User> Users { get; set; }
    }

    /// <summary>
    /// Users from the latest completed load, also used as UsersList.ItemsSource, so rows removed
    /// after a deletion leave this collection too; its Count is compared with the licence limit
    /// before a new user is created.
    /// </summary>
    private ObservableCollection<User> CurrentUsers { get; set; }

    /// <summary>
    /// Groups from the latest load; a list copy is handed to each ManageUserWindow.
    /// </summary>
    private ObservableCollection<UserGroup> UserGroups { get; set; }
    /// <summary>
    /// The one worker behind every reload; its IsBusy flag gates further reloads, command
    /// availability and opening the manage dialog.
    /// </summary>
    private readonly BackgroundWorker _loadWorker;

    public override bool SupportsBulkSave
    {
        get
        {
            return false;
        }
    }

    public override string AddNewItemButtonToolTip
    {
        get
        {
            return Shared.CreateNewUser;
        }
    }

    public override string AddExistingItemsButtonToolTip
    {
        get
        {
            return Shared.AddExistingUsers;
        }
    }

    public override string DeleteItemsButtonToolTip
    {
        get
        {
            return Shared.DeleteSelectedUser;
        }
    }

    public override bool IsFileHistoryVisible
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Read once in the constructor; MaximumUsers caps the AddNewItem command.
    /// </summary>
    private readonly LicenseDetail _currentLicense;
    /// <summary>
    /// Captured from the list's selection before a reload and applied as the view's current item
    /// when the load completes; when null, the selection is cleared instead.
    /// </summary>
    private User _userToSelect;

    /// <summary>
    /// Builds a new list on every get, so a caller that changes it affects no other caller.
    /// </summary>
    public static List<string> RequiredSpecificPermissions
    {
        get
        {
            return new List<string>
            {
                PulsePermissions.AdministrationUsers
            };
        }
    }

    public static string Category
    {
        get { return Shared.UserManagement; }
    }

    /// <summary>
    /// Creates a new button on each get; with CommandTarget set to UsersList, the AddExistingItems
    /// command starts routing, and is checked for CanExecute, at the list.
    /// </summary>
    public override List<Button> AdditionalButtons
    {
        get
        {
            var buttons = new List<Button>();
            var importUserButton = new Button
            {
                ToolTip = Shared.AddExistingUsers,
                Command = AdministrationCommands.AddExistingItems,
                CommandTarget = UsersList
            };
            // The decorator places the 20-pixel icon to the left of the text, with a 4-pixel gap
            // between them.
            importUserButton.Content = new BulletDecorator
            {
                Bullet = new Image
                {
                    Source = new BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/add_blue_64.png", UriKind.Absolute)),
                    Height = 20
                },
                Child = new TextBlock
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = "Add Existing Users",
                    Margin = new Thickness(4, 0, 0, 0)
                }
            };
            buttons.Add(importUserButton);
            return buttons;
        }
    }
    
    public UserAdminPage()
    {
        InitializeComponent();
        _currentLicense = AccountService.GetLicenseDetails();

        // DoWork runs on a pool thread and RunWorkerCompleted is raised back on the UI thread,
        // which is why only the completion handler touches controls.
        _loadWorker = new BackgroundWorker();
        _loadWorker.DoWork += LoadWorker_DoWork;
        _loadWorker.RunWorkerCompleted += LoadWorker_RunWorkerCompleted;
        _userToSelect = null;
    }

    /// <summary>
    /// Runs off the UI thread, so it makes only service calls; an exception from either call
    /// reaches the completion handler as e.Error.
    /// </summary>
    private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        var results = new LoadResults
        {
            UserGroups = AccountService.GetAllGroups(),
            Users = AccountService.GetAllUsers()
        };
        e.Result = results;
    }

    private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // Cleared first so the overlay is dismissed on both the success and the failure paths.
            WaitOverlay.IsWaiting = false;

            if (e.Error != null)
            {
                // Rethrown so the catch blocks below show the failure message; a UserException
                // goes only to the UI handler, while any other exception is also logged.
                throw e.Error;
            }

            // A missing or wrongly typed result gives null here and is treated as a failed load.
            var result = e.Result as LoadResults;
            if (result != null)
            {
                // update the value and userprofile collection
                UserGroups = new ObservableCollection<UserGroup>(result.UserGroups);
                CurrentUsers = new ObservableCollection<User>(result.Users);

                // Each load binds a new collection, so earlier references to CurrentUsers no
                // longer reflect the list.
                UsersList.ItemsSource = CurrentUsers;
                // Moves the default view's current item to the remembered user, so the list is
                // positioned there after a reload.
                var dv = CollectionViewSource.GetDefaultView(UsersList.ItemsSource);
                if (_userToSelect != null)
                {
                    if (dv != null)
                        dv.MoveCurrentTo(_userToSelect);
                }
                else
                {
                    // With no remembered user, the list is left with no selection.
                    UsersList.SelectedItem = null;
                }
            }
            else
            {
                throw AdministrationPelneRexException.UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated();
            }
        }
        catch (UserException ex)
        {
            WaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToRetrieveUsersAndGroupsFromServer);
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        catch (Exception ex)
        {
            WaitOverlay.ShowFailureMessage(PelneRex.Client.Globalization.Shared.FailedToRetrieveUsersAndGroupsFromServer);
            LoggerHelper.HandleException(ex, "Business Error");
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // Makes WPF re-run CanExecute now that the worker is idle, so the add, reload and
            // delete commands come back on at once instead of after the next input event.
            CommandManager.InvalidateRequerySuggested();
        }
    }

    /// <summary>
    /// Adds the context menu items, then starts the first load; a UserException passes through
    /// unchanged and any other exception is wrapped.
    /// </summary>
    public override void InitialiseAfterShown()
    {
        try
        {
            InitialisePlugins();
            Refresh();
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw AdministrationPelneRexException.FailedToInitializeUserConfigurationPageAfterItHasBeenShown(ex);
        }
    }

    #region Plugin Methods

    private void InitialisePlugins()
    {
        try
        {
            // The menu from the page resources receives two items: a tenant delete that sends
            // DeleteItems with the parameter "control", and a cluster delete that sends
            // DeleteAllItems. The non-null parameter is how Control_DeleteSelectedUsers tells a
            // menu choice apart from the toolbar button.
            var contextMenu = (ContextMenu)Resources["deleteContextMenu"];
            var deleteMenuItem = new MenuItem
            {
                Icon = new Image
                {
                    Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/delete_gray_64.png", UriKind.RelativeOrAbsolute)),
                    Height = 20
                },
                Header = Shared.DeleteUserFromTenant,
                Command = AdministrationCommands.DeleteItems,
                CommandParameter = "control"
            };
            contextMenu.Items.Add(deleteMenuItem);
            
            var deleteClusterMenuItem = new MenuItem
            {
                Icon = new Image
                {
                    Source = new BitmapImage(new Uri("/PelneRex.Client;component/images/delete_gray_64.png", UriKind.RelativeOrAbsolute)),
                    Height = 20
                },
                Header = Shared.DeleteUserFromCluster,
                Command = AdministrationCommands.DeleteAllItems
            };
            contextMenu.Items.Add(deleteClusterMenuItem);
        }
        catch (Exception ex)
        {
            throw new UserException("Failed to load User Administration Designer plugins", ex);
        }
        finally
        {
            // The cursor override is reset whether or not building the menu succeeded.
            Mouse.OverrideCursor = null;
        }
    }

    public override void Refresh()
    {
        // Passing null tells the reload to remember whatever user is currently selected.
        Control_ReloadItems(null);
    }

    public override bool IsDirty
    {
        get
        {
            return false;
        }
    }

    #endregion

    /// <summary>
    /// Starts a load only when the worker is idle; while a load is running the call does nothing
    /// and no reload is queued. With a null selectUser, the currently selected user is stored in
    /// _userToSelect; a non-null selectUser only skips that capture.
    /// </summary>
    private void Control_ReloadItems(User selectUser)
    {
        try
        {
            if (_loadWorker.IsBusy == false)
            {
                if (selectUser == null)
                {
                    var user = UsersList.SelectedItem as User;
                    if (user != null)
                    {
                        // With nothing selected, the previously stored _userToSelect is kept.
                        _userToSelect = user;
                    }
                }
                // The overlay goes up before the worker starts, and the completion handler takes
                // it down.
                WaitOverlay.IsWaiting = true;
                _loadWorker.RunWorkerAsync();
            }
        }
        catch (Exception ex)
        {
            // If the worker cannot be started, the wrapped error is shown on the overlay and then
            // rethrown to the caller.
            var pelneRexException = AdministrationUserException.FailedToStartLoadingUsersAndGroupsFromServer(ex);
            WaitOverlay.ShowFailureMessage(pelneRexException.Message);
            throw pelneRexException;
        }
    }

    private void Control_AddNewUser()
    {
        try
        {
            //add a new user
            var broadcastfolder = CurrentSession.GetConfigRawValueOrDefault<FolderStorageItem>("UsersFolderID");
            if (broadcastfolder == null)
            {
                throw AdministrationUserException.UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet();
            }

            // A template user with a fresh random ID, approved, in the Everyone and Integration
            // API groups; the dialog edits this object.
            var newUser = new User(Guid.NewGuid(), "newuser", Shared.NewUser)
            {
                IsApproved = true,
                Groups = new ObservableCollection<string> { "Everyone", "Integration API" },
            };

            //Open user window
            var manageUserWindow = new ManageUserWindow(CurrentSession, ManageUserWindow.ManageUserMode.NewUser, UserGroups.ToList(), CurrentUsers.ToList())
            {
                Owner = Application.Current.MainWindow,
                CurrentUser = newUser,
            };
            manageUserWindow.ShowDialog();

            //If the user list needs to be refreshed, reload it and select the newly added user.
            if (manageUserWindow.UserListRefreshRequired)
            {
                if (manageUserWindow.CreatedUsers != null)
                {
                    // Passes the first created user; an empty CreatedUsers list gives null, which
                    // reloads the same way Refresh does.
                    Control_ReloadItems(manageUserWindow.CreatedUsers.FirstOrDefault());
                }
                else
                {
                    Refresh();
                }
                // After any change, the session's names of other users are fetched again so the
                // rest of the client sees the new account.
                CurrentSession.AllOtherUserNames = AccountService.GetAllOtherUserNames();
            }
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw AdministrationPelneRexException.FailedToAddNewUser(ex);
        }
    }

    /// <summary>
    /// Works like Control_AddNewUser, but opens the dialog in AddClusterUsers mode with an empty
    /// username and only the Everyone group; the licence limit is checked only for AddNewItem, not
    /// here.
    /// </summary>
    private void Control_AddExistingUsers()
    {
        try
        {
            //add existing users
            var broadcastfolder = CurrentSession.GetConfigRawValueOrDefault<FolderStorageItem>("UsersFolderID");
            if (broadcastfolder == null)
            {
                throw AdministrationUserException.UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet();
            }

            var newUser = new User(Guid.NewGuid(), string.Empty, Shared.NewUser)
            {
                IsApproved = true,
                Groups = new ObservableCollection<string> { "Everyone" },
            };

            //Open user window
            var manageUserWindow = new ManageUserWindow(CurrentSession, ManageUserWindow.ManageUserMode.AddClusterUsers, UserGroups.ToList(), CurrentUsers.ToList())
            {
                Owner = Application.Current.MainWindow,
                Title = $"Add Existing Users",
                CurrentUser = newUser,
            };
            manageUserWindow.ShowDialog();

            //If the user list needs to be refreshed, reload it and select the newly added user.
            if (manageUserWindow.UserListRefreshRequired)
            {
                if (manageUserWindow.CreatedUsers != null)
                {
                    Control_ReloadItems(manageUserWindow.CreatedUsers.FirstOrDefault());
                }
                else
                {
                    Refresh();
                }
                CurrentSession.AllOtherUserNames = AccountService.GetAllOtherUserNames();
            }
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw AdministrationPelneRexException.FailedToAddNewUser(ex);
        }
    }

    /// <summary>
    /// The toolbar button sends no parameter. For a cluster admin whose selected user belongs to
    /// more than one client, it opens the context menu so the admin can choose between a tenant
    /// delete and a cluster delete. Example: a cluster admin clicks the toolbar with a user in 3
    /// clients, the menu opens, and choosing the tenant item re-sends DeleteItems with "control",
    /// which leads to the confirmation branch. Every other case goes straight to confirmation.
    /// </summary>
    private void Control_DeleteSelectedUsers(ExecutedRoutedEventArgs e)
    {
        try
        {
            var selectedUser = UsersList.SelectedItem as User;
            // The client count and the warning text come from the focused SelectedItem, while the
            // deletion below covers every selected row; CanExecute requires a selection, so
            // SelectedItem is set when this runs.
            var clientCount = AccountService.GetNumberOfClientsForUser(selectedUser!.ID);
            bool isMemberOfMultipleTenants = clientCount > 1;
            
            if (e.Parameter == null && CurrentSession.CurrentUser.IsClusterAdmin && isMemberOfMultipleTenants)
            {
                // If using the button, the command parameter won't exist because
                // it's the toolbar command, which doesn't have a param set.
                // If using the context menu, it will have been set. So that
                // allows us to disambiguate what wants to happen between
                // deleting a user from a tenant and from the cluster.

                var contextMenu = (ContextMenu)Resources["deleteContextMenu"];
                if (contextMenu != null)
                {
                    // Anchors the menu at the mouse position over the element that raised the
                    // command.
                    contextMenu.PlacementTarget = (UIElement)e.Source;
                    contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
                    contextMenu.IsOpen = true;
                }
            }
            else
            {
                var message = Shared.AreYouSureYouWantToDeleteSelectedUser;
                if (isMemberOfMultipleTenants)
                {
                    // The user is in multiple tenants, so give a specific warning that the tenant membership
                    // will be removed, not the whole user.
                    message = Shared.AreYouSureYouWantToDeleteSelectedUserFromTheTenant;
                }
                // Only OK continues; Cancel or closing the dialog leaves everything unchanged.
                if (RPDialog.Show(Shared.ConfirmUserDeletion, message, MessageBoxButton.OKCancel, allowParentOverride: false, parentOverride: null, icon: MessageBoxImage.Information, customisedStatusBarText: null) == MessageBoxResult.OK)
                {
                    Mouse.OverrideCursor = Cursors.Wait;

                    //delete the selected users
                    var selectedItems = (from User user in UsersList.SelectedItems select user).ToList();
                    foreach (var item in selectedItems)
                    {
                        try
                        {
                            // The server delete comes first, so a row disappears locally only
                            // after the server call returns without error.
                            AccountService.DeleteUser(item.ID);
                            (UsersList.ItemsSource as ObservableCollection<User>)?.Remove(item);
                        }
                        catch (Exception exception)
                        {
                            // The first failure stops the loop, so later users are not attempted,
                            // while rows already deleted stay removed; the cursor is reset so the
                            // error dialog shows a normal pointer.
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(Shared.RemovalError, string.Format(Shared.UserCouldNotBeDeletedWithFormat, item.Username, exception.Message), MessageBoxButton.OK, allowParentOverride: false, parentOverride: null, icon: MessageBoxImage.Information, customisedStatusBarText: null);
                            break;
                        }
                    }

                    UIHelper.SetStatusBarText(Shared.UserDeletedSuccessfullyFromTenant);
                    CurrentSession.AllOtherUserNames = AccountService.GetAllOtherUserNames();
                }
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPelneRexException.FailedToDeleteSelectedUsers(ex);
        }
        finally
        {
            // Restores the cursor on every path, including cancel and the menu branch.
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// Does the same as the confirmed branch of the tenant delete, but calls DeleteClusterUser and
    /// uses the cluster wording; it is reached through DeleteAllItems from the context menu.
    /// </summary>
    private void Control_DeleteSelectedClusterUsers()
    {
        try
        {
            if (RPDialog.Show(Shared.ConfirmUserDeletion, Shared.AreYouSureYouWantToDeleteSelectedUserFromTheCluster, MessageBoxButton.OKCancel, allowParentOverride: false, parentOverride: null, icon: MessageBoxImage.Information, customisedStatusBarText: null) == MessageBoxResult.OK)
            {
                Mouse.OverrideCursor = Cursors.Wait;

                //delete the selected users
                var selectedItems = (from User user in UsersList.SelectedItems select user).ToList();
                foreach (var item in selectedItems)
                {
                    try
                    {
                        AccountService.DeleteClusterUser(item.ID);
                        (UsersList.ItemsSource as ObservableCollection<User>)?.Remove(item);
                    }
                    catch (Exception exception)
                    {
                        Mouse.OverrideCursor = null;
                        RPDialog.Show(Shared.RemovalError, string.Format(Shared.UserCouldNotBeDeletedWithFormat, item.Username, exception.Message), MessageBoxButton.OK, allowParentOverride: false, parentOverride: null, icon: MessageBoxImage.Information, customisedStatusBarText: null);
                        break;
                    }
                }

                UIHelper.SetStatusBarText(Shared.UserDeletedSuccessfullyFromCluster);
                CurrentSession.AllOtherUserNames = AccountService.GetAllOtherUserNames();
            }
        }
        catch (Exception ex)
        {
            throw AdministrationPelneRexException.FailedToDeleteSelectedUsers(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    private void Control_ManageUser(User user)
    {
        try
        {
            //Open user window
            Mouse.OverrideCursor = Cursors.Wait;
            // The wait cursor covers building the window, which receives user.Copy() instead of
            // the listed instance.
            var manageUserWindow = new ManageUserWindow(CurrentSession, ManageUserWindow.ManageUserMode.ModifyExistingUser, UserGroups.ToList(), CurrentUsers.ToList())
            {
                Owner = Application.Current.MainWindow,
                CurrentUser = user.Copy(),
            };
            // Cleared before ShowDialog so the modal window opens with a normal cursor.
            Mouse.OverrideCursor = null;
            manageUserWindow.ShowDialog();

            //If the user list needs to be refreshed, reload it.
            if (manageUserWindow.UserListRefreshRequired)
            {
                // When the edited user is the signed-in user, the session user is fetched again so
                // changed profile details and permissions take effect in this session.
                if (user.ID == CurrentSession.CurrentUser.ID)
                {
                    //refresh the user profile and permissions
                    Mouse.OverrideCursor = Cursors.Wait;
                    var currentUser = AccountService.GetAllUserDetails();
                    CurrentSession.CurrentUser = currentUser;
                }

                // Refresh captures the current selection, so the edited user stays selected after
                // the reload.
                Refresh();
                CurrentSession.AllOtherUserNames = AccountService.GetAllOtherUserNames();
            }
        }
        catch (UserException)
        {
            throw;
        }
        catch (Exception ex)
        {
            throw AdministrationPelneRexException.FailedToManageSelectedUser(ex);
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// CanExecute starts as false and is set only here; with a null worker, `null == false` is
    /// false, so the commands stay disabled. The delete commands also need at least one selected
    /// row.
    /// </summary>
    private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
        try
        {
            if (e.Command == AdministrationCommands.AddNewItem ||
                e.Command == AdministrationCommands.AddExistingItems ||
                e.Command == AdministrationCommands.ReloadItems)
            {
                // not busy can execute.
                if (_loadWorker?.IsBusy == false)
                {
                    e.CanExecute = true;
                }
            }
            else if (e.Command == AdministrationCommands.DeleteItems ||
                     e.Command == AdministrationCommands.DeleteAllItems)
            {
                // not busy and items selected can execute.
                if (_loadWorker?.IsBusy == false && UsersList != null && UsersList.SelectedItems.Count > 0)
                {
                    e.CanExecute = true;
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        try
        {
            if (e.Command == AdministrationCommands.AddNewItem)
            {
                // Example: with MaximumUsers set to 10 and 10 users listed, the dialog is shown
                // and no user is created; the limit is counted against the list from the latest
                // load.
                if (CurrentUsers.Count >= _currentLicense.MaximumUsers)
                {
                    RPDialog.Show("User Limit", "The licensed number of users has been reached.", MessageBoxButton.OK, allowParentOverride: false, parentOverride: null, icon: MessageBoxImage.Information, customisedStatusBarText: null);
                    return;
                }
                Control_AddNewUser();
            }
            else if (e.Command == AdministrationCommands.AddExistingItems)
            {
                Control_AddExistingUsers();
            }
            else if (e.Command == AdministrationCommands.ReloadItems)
            {
                Refresh();
            }
            else if (e.Command == AdministrationCommands.DeleteItems)
            {
                Control_DeleteSelectedUsers(e);
            }
            else if (e.Command == AdministrationCommands.DeleteAllItems)
            {
                Control_DeleteSelectedClusterUsers();
            }

        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Padding headers are ignored. A header different from the last one sorts ascending, and the
    /// same header again flips the direction: clicking Full Name gives ascending, a second click
    /// gives descending, and clicking Online next gives ascending.
    /// </summary>
    private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
    {
        try
        {
            if (sender is ListView lv &&
                e.OriginalSource is GridViewColumnHeader columnHeader &&
                columnHeader.Column != null &&
                columnHeader.Role != GridViewColumnHeaderRole.Padding)
            {
                // The header cast throws if a column header is not a string, and the catch below
                // reports that.
                var direction = (string)columnHeader.Column.Header != _lastHeaderClicked
                    ? ListSortDirection.Ascending
                    : _lastDirection == ListSortDirection.Ascending
                        ? ListSortDirection.Descending
                        : ListSortDirection.Ascending;
                Sort(lv.ItemsSource, (string)columnHeader.Column.Header, direction);
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Sort state changes only when a sort is actually applied, so a click on a column that cannot
    /// be sorted does not reset the toggle.
    /// </summary>
    private string _lastHeaderClicked;
    private ListSortDirection _lastDirection;

    private void Sort(object source, string sortBy, ListSortDirection direction)
    {
        // Checked before the view is touched, so the existing sort stays in place.
        if (sortBy == "Permissions" || sortBy == "Groups")
        {
            UIHelper.SetStatusBarText(Shared.UsersTableCannotBeSortedOnThisColumn);
            return;
        }
        
        // Without a collection view there is nothing to sort and the stored state is left
        // unchanged.
        if (CollectionViewSource.GetDefaultView(source) is not { } dataView) return;

        dataView.SortDescriptions.Clear();
        _lastHeaderClicked = sortBy;
        _lastDirection = direction;

        // Header text with its spaces removed becomes the property name, for example "Full Name"
        // becomes "FullName" and maps to DisplayName; headers not in the switch sort on the
        // stripped text itself.
        sortBy = sortBy?.Replace(" ", string.Empty) ?? string.Empty;
        switch (sortBy)
        {
            case "FullName":
                dataView.SortDescriptions.Add(new SortDescription("DisplayName", direction));
                break;
            case "Online":
                dataView.SortDescriptions.Add(new SortDescription("IsOnline", direction));
                break;
            case "Approved":
                dataView.SortDescriptions.Add(new SortDescription("IsApproved", direction));
                break;
            case "Locked":
                dataView.SortDescriptions.Add(new SortDescription("IsLocked", direction));
                break;
            default:
                dataView.SortDescriptions.Add(new SortDescription(sortBy, direction));
                break;
        }
        // Re-applies the single new sort description to the displayed rows.
        dataView.Refresh();
    }

    #region Event Handlers

    /// <summary>
    /// Acts only when the clicked element's DataContext is a User, which excludes headers and empty
    /// space, and only when no load is running, because the dialog is built from the loaded
    /// collections.
    /// </summary>
    private void usersList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        try
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is User)
            {
                if (_loadWorker?.IsBusy == false)
                {
                    User user = ((FrameworkElement) e.OriginalSource).DataContext as User;
                    Control_ManageUser(user);
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// Same rule as the double-click handler, for the button inside a row; the row's User comes
    /// from the button's DataContext.
    /// </summary>
    private void manageUserButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is User)
            {
                if (_loadWorker?.IsBusy == false)
                {
                    User user = ((FrameworkElement) e.OriginalSource).DataContext as User;
                    Control_ManageUser(user);
                }
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    /// <summary>
    /// When the menu opens, focus moves to its placement target, so commands from menu items that
    /// have no CommandTarget are routed from the element the menu was opened over.
    /// </summary>
    private void contextMenu_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        try
        {
            if ((bool)e.NewValue)
            {
                ((ContextMenu)sender).PlacementTarget.Focus();
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }
    #endregion
}
