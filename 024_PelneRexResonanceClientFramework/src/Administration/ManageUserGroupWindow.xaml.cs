/*
 * Runs a dialog window that creates a user group or edits an existing one, showing every entry of
 * the permission and user lists it was given as checkable rows. SetGroupDetails copies a group
 * into CurrentUserGroup, and its change callback and the two Update*List methods turn that group
 * into view-model lists checked by membership. Finish copies the checked rows back into the
 * group's collections and, depending on Mode, sends it to AccountService to create or update it,
 * setting DialogResult on success. Closing goes through Control_CancelChanges, which asks whether
 * to save when an existing group has unsaved edits. IsDirty is raised by group property changes
 * and by every checkbox handler.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// ManageUserGroup window
    /// </summary>
    public partial class ManageUserGroupWindow : Window
    {
        /// <summary>
        /// Selects what Finish does: NewGroup calls AccountService.CreateGroup, ModifyExistingGroup
        /// calls UpdateGroup, and None sets the dialog result without any service call.
        /// </summary>
        public enum ManageUserGroupMode
        {
            None,
            NewGroup,
            ModifyExistingGroup
        }

        /// <summary>
        /// Changing Mode runs OnModeChanged to set the title prefix; since the default is None and
        /// the callback only runs when the value changes, a window built with None keeps the
        /// default prefix.
        /// </summary>
        public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
            nameof(Mode), typeof(ManageUserGroupMode), typeof(ManageUserGroupWindow),
            new PropertyMetadata(ManageUserGroupMode.None, OnModeChanged));

        /// <summary>
        /// Setting this runs OnCurrentUserGroupChanged, which rebuilds both lists and moves the
        /// PropertyChanged subscription that marks the window dirty.
        /// </summary>
        public static readonly DependencyProperty CurrentUserGroupProperty = DependencyProperty.Register(
            nameof(CurrentUserGroup), typeof(UserGroup), typeof(ManageUserGroupWindow),
            new PropertyMetadata(null, OnCurrentUserGroupChanged));

        /// <summary>
        /// Title text written by the Mode and group callbacks; it starts as the ManageUserGroup
        /// string.
        /// </summary>
        public static readonly DependencyProperty TitlePrefixProperty = DependencyProperty.Register(
            nameof(TitlePrefix), typeof(string), typeof(ManageUserGroupWindow),
            new PropertyMetadata(Client.Globalization.Shared.ManageUserGroup));

        /// <summary>
        /// Header of the column sorted last; it starts at Permission Name to match the permissions
        /// list's initial ascending Name order.
        /// </summary>
        private string _lastHeader = "Permission Name";
        /// <summary>
        /// Defaults to Ascending, so together with the start header the first click on Permission
        /// Name sorts descending.
        /// </summary>
        private ListSortDirection _lastDirection;

        /// <summary>
        /// Mode is assigned after the session and both lists are stored, so its callback can set
        /// the title; the group itself is supplied later through SetGroupDetails.
        /// </summary>
        public ManageUserGroupWindow(ClientSession currentSession, ManageUserGroupMode mode,
            List<UserPermission> userPermissions, List<User> users)
        {
            InitializeComponent();
            CurrentSession = currentSession;
            UserPermissions = userPermissions;
            CurrentUsers = users;
            Mode = mode;
            RefreshRequiredOnExit = false;
        }

        private ClientSession CurrentSession { get; }
        private List<UserPermission> UserPermissions { get; }
        /// <summary>
        /// Set only after AccountService.CreateGroup returns a group; stays null when editing.
        /// </summary>
        public UserGroup CreatedGroup { get; private set; }
        private List<User> CurrentUsers { get; }
        /// <summary>
        /// Tells the caller, after the dialog closes, that a save or a None-mode finish happened
        /// and its own lists should reload.
        /// </summary>
        public bool RefreshRequiredOnExit { get; private set; }

        public ManageUserGroupMode Mode
        {
            get { return (ManageUserGroupMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        public UserGroup CurrentUserGroup
        {
            get { return (UserGroup)GetValue(CurrentUserGroupProperty); }
            protected set { SetValue(CurrentUserGroupProperty, value); }
        }

        public string TitlePrefix
        {
            get { return (string)GetValue(TitlePrefixProperty); }
            set { SetValue(TitlePrefixProperty, value); }
        }

        /// <summary>
        /// Case-insensitive match on the name; throws NullReferenceException if no group has been
        /// set yet.
        /// </summary>
        public bool IsEveryoneGroup
        {
            get
            {
                return CurrentUserGroup.Name.Equals("Everyone", StringComparison.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// False only for a system-defined group named exactly Everyone (case-sensitive); any
        /// user-defined group, or a system group with another name, gives true.
        /// </summary>
        public bool CanManageUsers
        {
            get
            {
                var isGroupSystemDefined = CurrentUserGroup.IsSystemDefined;
                return !isGroupSystemDefined || CurrentUserGroup.Name != "Everyone";
            }
        }

        /// <summary>
        /// Set by any group property change or checkbox action and cleared after a successful save;
        /// Control_CancelChanges uses it to decide whether to prompt.
        /// </summary>
        private bool IsDirty { get; set; }

        
        /// <summary>
        /// Unsubscribes from the old group before subscribing to the new one, so an earlier group
        /// no longer marks this window dirty. In ModifyExistingGroup mode the title switches to the
        /// view-only text when the name is Everyone in any casing, overriding the prefix
        /// OnModeChanged set. Exceptions, including the wrapped ones the Update*List methods throw,
        /// are reported here instead of reaching the property setter.
        /// </summary>
        private static void OnCurrentUserGroupChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var target = (ManageUserGroupWindow)sender;
                if (e.OldValue is UserGroup oldGroup)
                {
                    oldGroup.PropertyChanged -= target.CurrentUserGroup_PropertyChanged;
                }
                if (e.NewValue is UserGroup newGroup)
                {
                    if (target.Mode == ManageUserGroupMode.ModifyExistingGroup)
                    {
                        if (newGroup.Name.Equals("Everyone", StringComparison.InvariantCultureIgnoreCase))
                        {
                            target.TitlePrefix = Client.Globalization.Shared.ViewSystemGroup;
                        }
                        else
                        {
                            target.TitlePrefix = Client.Globalization.Shared.ManageUserGroup;
                        }
                    }
                    target.UpdatePermissionsList(newGroup);
                    target.UpdateUsersList(newGroup);
                    newGroup.PropertyChanged += target.CurrentUserGroup_PropertyChanged;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Works on a copy, so unchecking rows or cancelling leaves the caller's group object
        /// untouched.
        /// </summary>
        public void SetGroupDetails(UserGroup userGroup)
        {
            try
            {
                // The change callback may build the lists as soon as the copy is assigned, before
                // its entries are added below, so both lists are built again at the end.
                CurrentUserGroup = new UserGroup
                {
                    ID = userGroup.ID,
                    Name = userGroup.Name,
                    Description = userGroup.Description,
                    IsActive = userGroup.IsActive,
                    IsSystemDefined = userGroup.IsSystemDefined,
                    InactiveMinutesBeforeLogout = userGroup.InactiveMinutesBeforeLogout
                };

                foreach (var permission in userGroup.PermissionsInGroups)
                {
                    // Permission entries are re-keyed to the copy's ID, while user entries keep
                    // their own GroupID.
                    CurrentUserGroup.PermissionsInGroups.Add(new PermissionsInGroup
                    {
                        GroupID = CurrentUserGroup.ID,
                        PermissionName = permission.PermissionName
                    });
                }

                foreach (var user in userGroup.UsersInGroups)
                {
                    CurrentUserGroup.UsersInGroups.Add(new UsersInGroups()
                    {
                        UserID = user.UserID,
                        GroupID = user.GroupID
                    });
                }

                UpdatePermissionsList(CurrentUserGroup);
                UpdateUsersList(CurrentUserGroup);
            }
            catch (Exception ex)
            {
                // Any failure, such as a null collection on the source group, is wrapped as a
                // group-details failure for the caller to handle.
                throw AdministrationPelneRexException.FailedToSetGroupDetails(ex);
            }
        }

        /// <summary>
        /// Builds one checkable row per available permission, checked when the group holds an entry
        /// with the same name. Example: available A, B and C with group entries A and C gives rows
        /// A checked, B unchecked, C checked, ordered by Name ascending.
        /// </summary>
        private void UpdatePermissionsList(UserGroup newGroup)
        {
            try
            {
                var viewModels = new List<PermissionViewModel>();

                foreach (var permission in UserPermissions)
                {
                    var newViewModel = new PermissionViewModel(permission)
                    {
                        IsChecked = newGroup.PermissionsInGroups.Where(permissionGroupIndex => permissionGroupIndex.PermissionName == permission.Name).Any()
                    };
                    viewModels.Add(newViewModel);
                }
                viewModels.ApplySorting(nameof(PermissionViewModel.Name), ListSortDirection.Ascending);
                // Replacing ItemsSource discards earlier checkbox state; UpdatePermissionsInGroup
                // later reads the checks from this same list.
                permissionsList.ItemsSource = viewModels;
            }
            catch (Exception ex)
            {
                throw AdministrationPelneRexException.FailedToUpdateListOfPermissionsForCurrentUserGroup(ex);
            }
        }

        /// <summary>
        /// Builds one row per known user, checked when the group has an entry with that user's ID,
        /// ordered by Username ascending.
        /// </summary>
        private void UpdateUsersList(UserGroup userGroup)
        {
            try
            {
                var viewModels = new List<UserViewModel>();
                
                foreach (var user in CurrentUsers)
                {
                    var newViewModel = new UserViewModel(user);
                    // This name test is exact and case-sensitive, unlike the title check in
                    // OnCurrentUserGroupChanged.
                    if (userGroup.Name == "Everyone")
                    {
                        // All users are part of the 'Everyone' group by default
                        newViewModel.IsChecked = true;
                    }
                    else
                    {
                        newViewModel.IsChecked = userGroup.UsersInGroups.Where(userGroupIndex => userGroupIndex.UserID == user.ID).Any();
                    }
                    viewModels.Add(newViewModel);   
                }
                viewModels.ApplySorting(nameof(UserViewModel.Username), ListSortDirection.Ascending);
                usersList.ItemsSource = viewModels;
            }
            catch (Exception ex)
            {
                throw AdministrationPelneRexException.FailedToUpdateListOfPermissionsForCurrentUserGroup(ex);
            }
        }

        /// <summary>
        /// Subscribed only to the current group, so any change made to it, such as edits through
        /// bindings, counts as unsaved work.
        /// </summary>
        private void CurrentUserGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                IsDirty = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        
        /// <summary>
        /// NewGroup gets the create title; every other mode, None included, gets the manage title.
        /// </summary>
        private static void OnModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var target = (ManageUserGroupWindow)sender;
                var mode = (ManageUserGroupMode)e.NewValue;
                target.TitlePrefix = mode == ManageUserGroupMode.NewGroup
                    ? Client.Globalization.Shared.CreateNewUserGroup
                    : Client.Globalization.Shared.ManageUserGroup;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Shared by Finish and by the Yes answer of the close prompt. Checked rows are written
        /// back into the group before the name is validated, so a failed validation still leaves
        /// the group's collections matching the screen.
        /// </summary>
        private void Control_ApplyChanges()
        {
            try
            {
                if (CurrentUserGroup != null) // manage users can be null
                {
                    // Both collections are rebuilt from the lists here, before the mode-specific
                    // save reads them.
                    UpdatePermissionsInGroup();
                    UpdateUsersInGroup();

                    if (string.IsNullOrEmpty(CurrentUserGroup.Name))
                    {
                        throw AdministrationUserException.PleaseEnterNameForUserGroup();
                    }
                }

                // None mode skips any service call and still closes with a true result and a
                // refresh request.
                switch (Mode)
                {
                    case ManageUserGroupMode.NewGroup:
                        Control_CreateNewGroup();
                        break;
                    case ManageUserGroupMode.ModifyExistingGroup:
                        Control_ModifyExistingGroup();
                        break;
                    default:
                        RefreshRequiredOnExit = true;
                        DialogResult = true;
                        break;
                }
            }
            catch (UserException)
            {
                // User-facing validation errors pass through unlogged; anything else is logged
                // first and then rethrown for the UI handler to show.
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces the group's permission entries with one per checked row. ItemsSource must be
        /// the List set by UpdatePermissionsList; any other type makes items null and the Where
        /// call throws.
        /// </summary>
        private void UpdatePermissionsInGroup()
        {
            var items = permissionsList.ItemsSource as List<PermissionViewModel>;
            // The query is deferred but reads the view models, not the group, so clearing the
            // group's collection first does not change its result.
            var selectedPermissions = items.Where(permissionView => permissionView.IsChecked);
            CurrentUserGroup.PermissionsInGroups.Clear();

            foreach (var selectedPermission in selectedPermissions)
            {
                CurrentUserGroup.PermissionsInGroups.Add(new PermissionsInGroup()
                {
                    GroupID = CurrentUserGroup.ID,
                    PermissionName = selectedPermission.Name
                });
            }
        }

        /// <summary>
        /// Same rebuild for users; for an Everyone group every row starts checked, so all users are
        /// written back unless some were unchecked.
        /// </summary>
        private void UpdateUsersInGroup()
        {
            var items = usersList.ItemsSource as List<UserViewModel>;
            var selectedUsers = items.Where(userView => userView.IsChecked);
            CurrentUserGroup.UsersInGroups.Clear();

            foreach (var selectedUser in selectedUsers)
            {
                CurrentUserGroup.UsersInGroups.Add(new UsersInGroups()
                {
                    GroupID = CurrentUserGroup.ID,
                    UserID = selectedUser.UserID
                });
            }
        }

        /// <summary>
        /// Flattens the group into permission names and user IDs for AccountService.CreateGroup. A
        /// null return with no exception is turned into an explicit failure.
        /// </summary>
        private void Control_CreateNewGroup()
        {
            try 
            {
                var userGroup = CurrentUserGroup;
                if (string.IsNullOrEmpty(CurrentUserGroup.Name))
                {
                    throw AdministrationUserException.PleaseEnterNameForUserGroup();
                }
                var permissionsInGroup = new List<string>();
                foreach (var permission in userGroup.PermissionsInGroups)
                {
                    permissionsInGroup.Add(permission.PermissionName);
                }
                var userIdsInGroup = new List<Guid>();
                foreach (var user in userGroup.UsersInGroups)
                {
                    userIdsInGroup.Add(user.UserID);
                }
                var newGroup = AccountService.CreateGroup(userGroup.Name,
                                                          userGroup.Description,
                                                          userGroup.IsActive,
                                                          userGroup.InactiveMinutesBeforeLogout,
                                                          permissionsInGroup,
                                                          userIdsInGroup);
                if (newGroup != null)
                {
                   UIHelper.SetStatusBarText(Client.Globalization.Shared.NewUserGroupCreatedSuccessfully);
                   // CreatedGroup exposes the returned group to the caller once the dialog has
                   // closed.
                   CreatedGroup = newGroup;
                   IsDirty = false;
                   RefreshRequiredOnExit = true;
                   DialogResult = true;
                }
                else
                {
                    throw AdministrationPelneRexException.UserGroupFailedToBeCreatedNoExceptionWasThrownFromCreategroup();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sends the whole edited copy to AccountService.UpdateGroup. If the signed-in user's group
        /// names include this group's name, by exact string match, the session user is reloaded so
        /// its details reflect the change.
        /// </summary>
        private void Control_ModifyExistingGroup()
        {
            try 
            {
                if (string.IsNullOrEmpty(CurrentUserGroup.Name))
                {
                    throw AdministrationUserException.PleaseEnterNameForUserGroup();
                }

                AccountService.UpdateGroup(CurrentUserGroup);

                if (CurrentSession.CurrentUser.Groups.Where(cug => cug == CurrentUserGroup.Name).Any())
                {
                    CurrentSession.CurrentUser = AccountService.GetAllUserDetails();
                }

                UIHelper.SetStatusBarText(Client.Globalization.Shared.UserGroupChangesSavedSuccessfully);
                // Cleared before DialogResult is set, so a later call to Control_CancelChanges
                // does not offer the save prompt for edits just saved.
                IsDirty = false;
                RefreshRequiredOnExit = true;
                DialogResult = true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Return true if the window close should be allowed, or false if it should be aborted.
        /// </summary>
        private bool Control_CancelChanges()
        {
            // Only an existing group with unsaved edits triggers the three-way prompt; new or
            // untouched groups close at once with a false result.
            try 
            {
                // If the user group is not new, we need to confirm they want to throw away changes.
                if (IsDirty && Mode == ManageUserGroupMode.ModifyExistingGroup)
                {
                    // Cancel keeps the window open, No closes without saving, and Yes saves first;
                    // any other result falls through and also keeps the window open.
                    switch (RPDialog.Show(Client.Globalization.Shared.ManageUserGroup, Client.Globalization.Shared.DoYouWantToSaveChangesYouMadeToUserGroup, MessageBoxButton.YesNoCancel, false, null, MessageBoxImage.Information, null))
                    {
                        case MessageBoxResult.Cancel:
                            return false;

                        case MessageBoxResult.No:
                            DialogResult = false;
                            return true;

                        case MessageBoxResult.Yes:
                            // Saving from the close prompt runs the same path as Finish. If
                            // Control_ApplyChanges throws, the exception reaches Window_Closing,
                            // the handler reports it there, and the close is cancelled so the
                            // edits stay open.
                            Control_ApplyChanges();
                            return true;
                    }

                    return false;
                }

                // Reached when nothing needs confirming: a false result marks the close as a
                // discard.
                DialogResult = false;
                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Errors from saving, including the empty-name validation error, are shown here;
        /// DialogResult is only set at the end of a successful save, so the window stays open with
        /// the edits intact.
        /// </summary>
        private void finishButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Control_ApplyChanges();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Close raises the window's Closing event, which a handler can cancel, so this click may
        /// leave the window open.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try 
            {
                this.Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The close goes ahead only if Control_CancelChanges allows it and a dialog result has
        /// been set; a Cancel answer or an unset result keeps the window open. Any exception
        /// cancels the close before it is reported.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (!Control_CancelChanges() || !DialogResult.HasValue)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Each toggle counts as an unsaved change, even if a later toggle restores the original
        /// state.
        /// </summary>
        private void permission_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void permission_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Marks the window dirty first, so the flag is set even when the list is empty. Sets
        /// IsChecked on each displayed row's view model, which UpdatePermissionsInGroup later
        /// reads.
        /// </summary>
        private void inputSelectAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
                foreach (PermissionViewModel permissionView in permissionsList.Items)
                {
                    permissionView.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same as select all, but clears every permission row.
        /// </summary>
        private void inputSelectNone_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
                foreach (PermissionViewModel permissionView in permissionsList.Items)
                {
                    permissionView.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Checks every user row; the change only reaches the group when Finish or the save prompt
        /// runs UpdateUsersInGroup.
        /// </summary>
        private void inputSelectAllUsers_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
                foreach (UserViewModel userView in usersList.Items)
                {
                    userView.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Clears every user row, which for an Everyone group removes all users from its entries on
        /// the next save.
        /// </summary>
        private void inputSelectNoUsers_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
                foreach (UserViewModel userView in usersList.Items)
                {
                    userView.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// User rows report changes through clicks, while permission rows use the Checked and
        /// Unchecked events.
        /// </summary>
        private void userCheckbox_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsDirty = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Sorts whichever ListView raised the click by the clicked header. Clicking the same
        /// header as last time flips the direction, and any other header starts ascending. Example:
        /// from the start state, Permission Name gives Descending, then Description gives
        /// Ascending, then Description again gives Descending. A header that is not a string makes
        /// the cast throw, which the catch reports.
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                var headerClicked = e.OriginalSource as GridViewColumnHeader;
                var sourceView = sender as ListView;

                if (sourceView != null)
                {
                    if (headerClicked?.Column != null)
                    {
                        // Clicks on the padding header, or on one with no column, are ignored.
                        if (headerClicked.Role != GridViewColumnHeaderRole.Padding)
                        {
                            ListSortDirection direction;

                            // The comparison ignores case, so headers that differ only in casing
                            // count as the same column.
                            if (!_lastHeader.Equals((string)headerClicked.Column.Header, StringComparison.CurrentCultureIgnoreCase))
                            {
                                direction = ListSortDirection.Ascending;
                            }
                            else
                            {
                                direction = _lastDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                            }

                            _lastHeader = (string)headerClicked.Column.Header;
                            _lastDirection = direction;

                            // Both ListViews share _lastHeader, so the same header text clicked in
                            // the other list also flips the direction.
                            Sort(sourceView.ItemsSource, (string)headerClicked.Column.Header, direction);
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
        /// Sorts the default collection view that the ListView displays, replacing any earlier
        /// sort; a null view leaves the order unchanged.
        /// </summary>
        private void Sort(object source, string sortBy, ListSortDirection direction)
        {
            var dataView = CollectionViewSource.GetDefaultView(source);

            if (dataView == null)
            {
                return;
            }

            dataView.SortDescriptions.Clear();

            // Header texts map to property names: Permission Name sorts by Name, Active sorts by
            // IsActive and then by Name in the same direction, and any unlisted header is used as
            // the property path exactly as written.
            if (sortBy.Equals("Permission Name", StringComparison.CurrentCultureIgnoreCase))
            {
                dataView.SortDescriptions.Add(new SortDescription("Name", direction));
            }
            else if (sortBy.Equals("Description", StringComparison.CurrentCultureIgnoreCase))
            {
                dataView.SortDescriptions.Add(new SortDescription("Description", direction));
            }
            else if (sortBy.Equals("Active", StringComparison.CurrentCultureIgnoreCase))
            {
                dataView.SortDescriptions.Add(new SortDescription("IsActive", direction));
                dataView.SortDescriptions.Add(new SortDescription("Name", direction));
            }
            else
            {
                dataView.SortDescriptions.Add(new SortDescription(sortBy, direction));
            }
            dataView.Refresh();
        }
    }
}
