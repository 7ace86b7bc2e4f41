/*
 * Admin page for listing user groups and showing the permissions granted to the selected group.
 * Routed commands for add, delete, reload and clone are enabled in CommandBinding_CanExecute and
 * dispatched in CommandBinding_Executed. Data comes from AccountService: Control_Refresh reloads
 * groups, permissions and users together and then restores the selection by ID. Adding and editing
 * go through a modal ManageUserGroupWindow that receives the cached permission and user lists, and
 * the page reloads only when that dialog reports a refresh is needed. Selecting a group fills the
 * permissions list, and column headers sort each list independently, remembering the last column
 * and direction.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Administration;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    using TextBlock = System.Windows.Controls.TextBlock;
    using Shared = PelneRex.Client.Globalization.Shared;

    [ResonancePlugin("da22d839-c21f-4ac4-b165-20580587147f", Type = "AdminPage", TitleKey = "PelneRex.Client.Globalization.Shared.UserGroups", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Administration/GroupsPermissionsAdminPage.xaml", Icon = "/PelneRex.Client;component/images/group_64.png")]
    public partial class GroupsPermissionsAdminPage : AdministrationBasePage
    {
        /// <summary>
        /// Per-list sort memory used by GridViewColumnHeaderClickedHandler. Because the group
        /// header starts as "Group Name"/Ascending, the first click on that column sorts
        /// descending.
        /// </summary>
        private string _lastGroupHeader = "Group Name";
        private ListSortDirection _lastGroupDirection = ListSortDirection.Ascending;
        private string _lastPermissionHeader = "Permission Name";
        private ListSortDirection _lastPermissionDirection = ListSortDirection.Ascending;

        public GroupsPermissionsAdminPage()
            : base()
        {
            this.InitializeComponent();
            // NaN means auto size in WPF, so the info panel sizes to its content instead of using
            // fixed dimensions.
            this.infoPanel.Width = Double.NaN;
            this.infoPanel.Height = Double.NaN;
        }

        #region iAdministrationPage Implementation

        public override bool SupportsBulkSave => false;
        public override bool IsFileHistoryVisible => false;
        public override string AddNewItemButtonToolTip => Shared.CreateNewUserGroup;
        public override string DeleteItemsButtonToolTip => Shared.DeleteSelectedUserGroups;

        /// <summary>
        /// Static members are read by whatever hosts the plugin to decide who may open the page and
        /// where it is listed.
        /// </summary>
        public static List<string> RequiredSpecificPermissions => new() { PulsePermissions.AdministrationUserGroups };

        public static string Category => Shared.UserManagement;

        public override List<Button> AdditionalButtons
        {
            get
            {
                // A new button is created on every get. Its CommandTarget is groupsList, so the
                // clone command's CanExecute and Executed are routed through that list.
                return new List<Button>
                {
                    new Button
                    {
                        ToolTip = "Create and Save a Clone of the selected User Group",
                        Command = ResonanceCommands.CloneItem,
                        CommandTarget = groupsList,
                        Content = new BulletDecorator()
                        {
                            Child = new TextBlock()
                            {
                                VerticalAlignment = VerticalAlignment.Center,
                                Text = "Clone Selected User Group",
                                Margin = new Thickness(4, 0, 0, 0)
                            },
                            Bullet = new Image()
                            {
                                Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/PelneRex.Client;component/images/copy_64.png")),
                                Height = 20
                            }
                        }
                    }
                };
            }
        }

        public override void InitialiseAfterShown()
        {
            try
            {
                this.Refresh();
            }
            catch (UserException)
            {
                // User-facing exceptions pass through unchanged. Anything else is wrapped in an
                // initialisation failure.
                throw;
            }
            catch (Exception exception)
            {
                throw AdministrationPelneRexException.FailedToIntiailseUserGroupsConfigurationPage(exception);
            }
        }

        public override bool IsDirty => false;

        #endregion

        #region Control_Anything

        /// <summary>
        /// Replaced wholesale on each refresh and bound as groupsList.ItemsSource, so removing
        /// items from it updates the list directly.
        /// </summary>
        private ObservableCollection<UserGroup> UserGroups
        {
            get;
            set;
        }

        private List<UserPermission> UserPermissions
        {
            get;
            set;
        }

        private UserGroup? CurrentUserGroup
        {
            // This is null both when nothing is selected and when the list control does not exist
            // yet. With several rows selected it returns the SelectedItem, which is the first one
            // selected.
            get => this.groupsList?.SelectedItem as UserGroup;
        }

        private List<User> CurrentUsers
        {
            get;
            set;
        }

        /// <summary>
        /// CanExecute defaults to false, so each branch only ever switches a command on. Exceptions
        /// are shown to the user instead of escaping the command system.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    // Adding is allowed only once the groups have been loaded.
                    if (this.UserGroups != null)
                    {
                        e.CanExecute = true;
                    }
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    if (this.UserGroups != null && this.groupsList.SelectedItems.Count > 0)
                    {
                        // Despite its name, deleteOK is true when any selected group is
                        // system-defined, and in that case deletion stays disabled.
                        bool deleteOK = this.groupsList.SelectedItems.Cast<UserGroup>().Where(ug => ug.IsSystemDefined).Any();
                        if (!deleteOK)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.CloneItem)
                {
                    // Cloning needs exactly one selected row, and that group must not be
                    // system-defined.
                    if (this.groupsList != null && this.groupsList.SelectedItems.Count == 1
                        && this.CurrentUserGroup != null && !this.CurrentUserGroup.IsSystemDefined)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Each command maps to one page action, and Reload goes through the public Refresh.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == AdministrationCommands.AddNewItem)
                {
                    this.Control_AddNewGroup();
                }
                else if (e.Command == AdministrationCommands.DeleteItems)
                {
                    this.Control_DeleteSelectedGroups();
                }
                else if (e.Command == AdministrationCommands.ReloadItems)
                {
                    this.Refresh();
                }
                else if (e.Command == ResonanceCommands.CloneItem)
                {
                    this.Control_CloneSelectedGroup();
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        public override void Refresh()
        {
            this.Control_Refresh();
        }

        /// <summary>
        /// Reloads all server data and reselects a group. If selectGroup is given, that group is
        /// chosen; otherwise the current selection is kept. The order matters: the previous
        /// selection must be read from groupsList before ItemsSource is replaced.
        /// </summary>
        private void Control_Refresh(UserGroup? selectGroup = null)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // All three lists are refetched, so the dialogs opened later always receive the
                // permissions and users from the latest refresh.
                this.UserGroups = new ObservableCollection<UserGroup>(AccountService.GetAllGroupsWithUsers());
                this.UserPermissions = AccountService.GetAllPermissions();
                this.CurrentUsers = AccountService.GetAllUsers();

                CollectionViewHelper.ApplySorting(this.UserGroups, "Name", ListSortDirection.Ascending);

                UserGroup? toSelect = null;
                if (selectGroup == null)
                {
                    if (this.groupsList.SelectedItem is UserGroup)
                    {
                        // Matching is by ID because the reloaded groups are new instances, so the
                        // old selected object would not be found by reference.
                        toSelect = this.UserGroups.Where(userGroup => userGroup.ID == (this.groupsList.SelectedItem as UserGroup)?.ID).FirstOrDefault();
                    }
                }
                else
                {
                    toSelect = this.UserGroups.Where(userGroup => userGroup.ID == selectGroup.ID).FirstOrDefault();
                }
                this.groupsList.ItemsSource = this.UserGroups;
                if (toSelect != null)
                { 
                    CollectionViewHelper.SelectItem(groupsList.ItemsSource, toSelect);
                }
                else
                {
                    // If the previously selected group no longer exists, the selection is cleared
                    // explicitly.
                    this.groupsList.SelectedItem = null;
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                // Everything is logged first. User exceptions are then rethrown as they are, and
                // other failures are wrapped as a refresh error.
                if (exception is UserException)
                {
                    throw;
                }
                throw ClientPelneRexException.FailedToRefreshGroupsAndPermissionsFromServer(exception);
            }
            finally
            {
                // The wait cursor is reset on both the success and failure paths.
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Deletes the selected groups one at a time after a Yes/No confirmation. Answering No does
        /// nothing.
        /// </summary>
        private void Control_DeleteSelectedGroups()
        {
            try
            {
                MessageBoxResult confirmDeletion = RPDialog.Show(
                    Shared.ConfirmUserGroupDeletion,
                    Shared.AreYouSureYouWantToDeleteSelectedUserGroups,
                    MessageBoxButton.YesNo);

                if (confirmDeletion == MessageBoxResult.Yes)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The selection is copied into a separate list so that removing groups from
                    // the bound collection, which also drops them from SelectedItems, does not
                    // disturb the loop.
                    List<UserGroup> groupsToDelete = this.groupsList.SelectedItems.Cast<UserGroup>().Select((userGroup) => userGroup).ToList();
                    foreach (UserGroup userGroup in groupsToDelete)
                    {
                        try
                        {
                            AccountService.DeleteGroup(userGroup.ID);
                            (this.groupsList.ItemsSource as ObservableCollection<UserGroup>)?.Remove(userGroup);
                        }
                        catch (Exception exception)
                        {
                            LoggerHelper.HandleException(exception, "Business Error");
                            // The cursor is reset before the error dialog so the user is not shown
                            // a wait cursor while reading it.
                            Mouse.OverrideCursor = null;
                            RPDialog.Show(
                                Shared.UserGroupDeletionError,
                                string.Format(Shared.GroupCouldNotBeDeletedWithFormat, userGroup.Name, exception.Message));
                            // Processing stops at the first failure. Groups already deleted stay
                            // deleted and removed from the list, and the rest stay selected and
                            // untouched.
                            break;
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                // Only failures outside the per-group loop reach here, such as the confirmation
                // dialog itself failing.
                throw AdministrationPelneRexException.FailedToDeleteSelectedGroups(exception);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void Control_CloneSelectedGroup()
        {
            try
            {
                if (CurrentUserGroup != null)
                {
                    // The name is built from "Clone of " plus the source group's name, and it is
                    // passed to GetUniqueName along with the loaded groups.
                    var target = CollectionHelper.GetUniqueName(
                        "Clone of " + CurrentUserGroup.Name,
                        UserGroups,
                        addSpaceBetweenName: true,
                        alwaysAddSuffix: false);

                    var clone = AccountService.CloneGroup(CurrentUserGroup.ID, target);
                    // The clone is saved on the server first, then a full reload selects the new
                    // copy by its ID.
                    this.Control_Refresh(clone);
                    UIHelper.SetStatusBarText("User group cloned and saved");
                }
                else
                {
                    // This path is reached only if the command runs without a selection.
                    // CanExecute normally prevents that.
                    throw new AdministrationPageUserException("No user group has been selected to clone");
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw new AdministrationPelneRexException("Failed to clone and save the selected user group", exception);
            }
        }

        private void Control_AddNewGroup()
        {
            try
            {
                // The dialog receives the cached permission and user lists from the last refresh
                // rather than fetching its own.
                ManageUserGroupWindow userGroup = new ManageUserGroupWindow(
                    CurrentSession, 
                    ManageUserGroupWindow.ManageUserGroupMode.NewGroup,
                    UserPermissions,
                    CurrentUsers);
                userGroup.Owner = Application.Current.MainWindow;
                // The new group gets a fresh Guid, a default name, is active, and has 0 for
                // InactiveMinutesBeforeLogout.
                userGroup.SetGroupDetails(new UserGroup
                {
                    ID = Guid.NewGuid(),
                    Name = Shared.NewUserGroup,
                    IsActive = true,
                    InactiveMinutesBeforeLogout = 0
                });
                userGroup.ShowDialog();


                // The page reloads only when the dialog asks for it. If a group was created, it
                // becomes the selection; otherwise the current selection is kept.
                if (userGroup.RefreshRequiredOnExit)
                {
                    if (userGroup.CreatedGroup != null)
                    {
                        this.Control_Refresh(userGroup.CreatedGroup);
                    }
                    else
                    {
                        this.Refresh();
                    }
                }

                
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw AdministrationPelneRexException.FailedToAddNewGroup(exception);
            }
        }

        private void Control_EditExistingGroup(UserGroup userGroup)
        {
            try
            {
                var group = new ManageUserGroupWindow(
                    CurrentSession,
                    ManageUserGroupWindow.ManageUserGroupMode.ModifyExistingGroup,
                    UserPermissions,
                    CurrentUsers);
                // The selected instance itself is handed to the dialog. A refresh afterwards
                // replaces every group with reloaded copies and restores the selection by ID.
                group.SetGroupDetails(userGroup);
                group.Owner = Application.Current.MainWindow;
                group.ShowDialog();

                if (group.RefreshRequiredOnExit)
                {
                    this.Refresh();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw AdministrationPelneRexException.FailedToEditExistingGroup(exception);
            }
        }

        /// <summary>
        /// Pairs every known permission with every entry in the group's PermissionsInGroups and
        /// keeps the pairs whose names match. For example, with permissions A, B, C and a group
        /// listing only B, the list shows B. With no selection, permissionsList keeps whatever it
        /// showed before.
        /// </summary>
        private void UpdateSelectedDetails()
        {
            try
            {
                if (CurrentUserGroup != null)
                {
                    var toDisplay = this.UserPermissions
                        .SelectMany(
                            permission => CurrentUserGroup.PermissionsInGroups,
                            (permission, permissionGroupIndex) =>
                                new { permission, permissionGroupIndex })
                        .Where(a => a.permissionGroupIndex.PermissionName == a.permission.Name)
                        .Select(a => a.permission);
                    CollectionViewHelper.ApplySorting(
                        toDisplay,
                        "Name", 
                        ListSortDirection.Ascending);
                    // toDisplay is a deferred LINQ query, so it is evaluated again whenever the
                    // list enumerates it.
                    this.permissionsList.ItemsSource = toDisplay;
                }
            }
            catch (Exception exception)
            {
                throw AdministrationPelneRexException.FailedToUpdateSelectedDetails(exception);
            }
        }

        #endregion

        #region ClientUIEvents

        private void groupsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                this.UpdateSelectedDetails();
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        private void groupsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only a double-click whose source has a UserGroup as DataContext, meaning a row,
                // opens the editor. Clicks on headers or empty space are ignored.
                if ((e.OriginalSource as FrameworkElement)?.DataContext is UserGroup)
                {
                    this.Control_EditExistingGroup(((FrameworkElement)e.OriginalSource).DataContext as UserGroup);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Shared by both lists. Clicking the same column again flips the direction, and clicking a
        /// different column starts ascending. For example, after "Group Name" sorted descending,
        /// clicking "Active" sorts ascending, and clicking "Active" again sorts descending.
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                var headerClicked = e.OriginalSource as GridViewColumnHeader;
                var listView = sender as ListView;
                // The padding header fills the space after the last column and has no Column, so
                // it is excluded here.
                if (listView != null && headerClicked?.Column != null && headerClicked.Role != GridViewColumnHeaderRole.Padding)
                {
                    var direction = ListSortDirection.Ascending;
                    if (sender == this.groupsList)
                    {
                        // Header text is compared ignoring case in the current culture, matching
                        // the literal names used in Sort.
                        if (!_lastGroupHeader.Equals((string?)headerClicked.Column.Header, StringComparison.CurrentCultureIgnoreCase))
                        {
                            direction = ListSortDirection.Ascending;
                        }
                        else
                        {
                            direction = _lastGroupDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                        }
                        _lastGroupDirection = direction;
                        _lastGroupHeader = (string?)headerClicked.Column.Header;
                    }
                    else if (sender == this.permissionsList)
                    {
                        if (!_lastPermissionHeader.Equals((string?)headerClicked.Column.Header, StringComparison.CurrentCultureIgnoreCase))
                        {
                            direction = ListSortDirection.Ascending;
                        }
                        else
                        {
                            direction = _lastPermissionDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                        }
                        _lastPermissionDirection = direction;
                        _lastPermissionHeader = (string?)headerClicked.Column.Header;
                    }

                    Sort(listView.ItemsSource, (string?)headerClicked.Column.Header, direction);
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception);
            }
        }

        /// <summary>
        /// Sorts the default collection view of the bound source in place. A header not handled by
        /// the named cases is used directly as the property path.
        /// </summary>
        private void Sort(object source, string sortBy, ListSortDirection direction)
        {
            var dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(source);
            if (dataView == null)
            {
                return;
            }
            // Previous sort descriptions are cleared so that sorts from an earlier column do not
            // stack up.
            dataView.SortDescriptions.Clear();
            if (sortBy.Equals("Permission Name", StringComparison.CurrentCultureIgnoreCase))
            {
                dataView.SortDescriptions.Add(
                    new SortDescription("Name", direction));
            }
            if (sortBy.Equals("Group Name", StringComparison.CurrentCultureIgnoreCase))
            {
                dataView.SortDescriptions.Add(
                    new SortDescription("Name", direction));
            }
            else if (sortBy.Equals("Permission Name", StringComparison.CurrentCultureIgnoreCase))
            {
                dataView.SortDescriptions.Add(
                    new SortDescription("Description", direction));
            }
            else if (sortBy.Equals("Active", StringComparison.CurrentCultureIgnoreCase))
            {
                // "Active" sorts by IsActive and then by Name, both in the same direction, so
                // groups with the same state appear in name order.
                dataView.SortDescriptions.Add(
                    new SortDescription("IsActive", direction));
                dataView.SortDescriptions.Add(
                    new SortDescription("Name", direction));
            }
            else
            {
                dataView.SortDescriptions.Add(
                   new SortDescription(sortBy, direction));
            }
            // The view is refreshed so the new sort descriptions are applied immediately.
            dataView.Refresh();
        }

        #endregion
    }
}
