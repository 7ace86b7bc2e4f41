/*
 * Drives a WPF dialog for three user-administration tasks: creating a user, editing an existing
 * user, or adding approved cluster users to the tenant. The Mode dependency property selects the
 * task, and its change callback shows the matching tab. In cluster mode the constructor starts a
 * BackgroundWorker that loads cluster users into checkable view models; in the other modes the
 * form edits CurrentUser, and any property change on that user marks the window dirty. Group edits
 * recompute the user's permissions from the supplied group list. Finish goes through
 * Control_ApplyChanges to the mode-specific service calls, which set DialogResult on success, and
 * closing a dirty window prompts to save, discard or stay.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Explorers;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Administration
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// Interaction logic for ManageUserWindow.xaml
    /// </summary>
    public partial class ManageUserWindow : Window, INotifyPropertyChanged
    {
        #region Routed Commands

        /// <summary>
        /// Handled through CommandBinding_CanExecute and CommandBinding_Executed. Both require
        /// CanManageGroupMembership, and adding is further limited by the license user count.
        /// </summary>
        public static readonly RoutedCommand AddUserToGroup = new RoutedCommand();
        public static readonly RoutedCommand RemoveUserFromGroups = new RoutedCommand();

        #endregion

        #region Dependency Properties

        /// <summary>
        /// The default is None, and WPF runs OnModeChanged only when the value actually changes.
        /// Setting the mode to None therefore runs no callback and leaves the tab layout as the
        /// XAML declares it.
        /// </summary>
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode",
                typeof(ManageUserMode),
                typeof(ManageUserWindow),
                new PropertyMetadata(ManageUserMode.None, OnModeChanged)
            );

        /// <summary>
        /// OnCurrentUserChanged moves the PropertyChanged subscription from the old user to the new
        /// one, reloads the profile image and private folder, and in ModifyExistingUser mode clears
        /// IsDirty.
        /// </summary>
        public static readonly DependencyProperty CurrentUserProperty =
           DependencyProperty.Register("CurrentUser",
               typeof(User),
               typeof(ManageUserWindow),
               new PropertyMetadata(null, OnCurrentUserChanged)
           );

        /// <summary>
        /// Starts as the ManageUser text. OnModeChanged replaces it with the create or add-existing
        /// text for those modes.
        /// </summary>
        public static readonly DependencyProperty TitlePrefixProperty =
           DependencyProperty.Register("TitlePrefix",
               typeof(string),
               typeof(ManageUserWindow),
               new PropertyMetadata(Shared.ManageUser)
           );

        /// <summary>
        /// Set once in the constructor from the signed-in user's permissions. It gates both group
        /// commands in CommandBinding_CanExecute.
        /// </summary>
        public static readonly DependencyProperty CanManageGroupMembershipProperty =
            DependencyProperty.Register("CanManageGroupMembership",
                typeof(bool),
                typeof(ManageUserWindow),
                new PropertyMetadata(false)
            );

        /// <summary>
        /// Cleared at the start of each Control_ApplyChanges call. It receives the trimmed message
        /// of any UserException thrown while applying, so the form can show why saving failed.
        /// </summary>
        public static readonly DependencyProperty LastErrorMessageProperty =
            DependencyProperty.Register("LastErrorMessage",
                typeof(string),
                typeof(ManageUserWindow),
                new PropertyMetadata(null)
            );

        public static readonly DependencyProperty CanManageClusterAdminProperty =
            DependencyProperty.Register("CanManageClusterAdmin",
                typeof(bool),
                typeof(ManageUserWindow),
                new PropertyMetadata(false)
            );

        #endregion

        #region Private Variables

        /// <summary>
        /// Read once in the constructor. Its MaximumUsers caps AddUserToGroup: with 10 current
        /// users and a maximum of 10 the command is disabled, and with 9 it is enabled.
        /// </summary>
        private readonly LicenseDetail _currentLicense;
        /// <summary>
        /// Created only in AddClusterUsers mode and left null otherwise.
        /// </summary>
        private readonly System.ComponentModel.BackgroundWorker _loadWorker;

        private readonly ClientSession _currentSession;
        /// <summary>
        /// The full set of system groups supplied by the caller. UpdateUserPermissions looks up
        /// group names here, and the group picker lists these groups.
        /// </summary>
        private readonly List<UserGroup> _userGroups;
        private bool _copyRegisteredEvents;
        /// <summary>
        /// Backing store for CurrentUsers. Its Count is compared against the license maximum.
        /// </summary>
        private List<User> _currentUsers;
        private List<ClusterUserViewModel> _clusterUsers;
        private User _selectedCloneUser;
        /// <summary>
        /// Both direction fields start at Ascending, the enum's default value. The first header
        /// click on a list therefore sorts Descending, and later clicks alternate.
        /// </summary>
        private ListSortDirection _lastGroupDirection;
        private ListSortDirection _lastPermDirection;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run before Mode is assigned, because OnModeChanged sets
        /// visibility on named tabs that exist only after the XAML is loaded. The caller supplies
        /// the session, the system groups and the tenant's current users.
        /// </summary>
        public ManageUserWindow(ClientSession currentSession, ManageUserMode mode, List<UserGroup> userGroups, List<User> users)
        {
            this.InitializeComponent();
            this._currentLicense = AccountService.GetLicenseDetails();
            this._currentSession = currentSession;
            this.Mode = mode;
            this._userGroups = userGroups;
            this.CurrentUsers = users;
            this.UserListRefreshRequired = false;

            // Only the cluster mode loads data asynchronously. The worker fetches all cluster
            // users off the UI thread, and the completion handler fills ClusterUsers.
            if (this.Mode == ManageUserMode.AddClusterUsers)
            {
                this._loadWorker = new BackgroundWorker();
                this._loadWorker.DoWork += this.LoadWorker_DoWork;
                this._loadWorker.RunWorkerCompleted += this.LoadWorker_RunWorkerCompleted;
                this._loadWorker.RunWorkerAsync();
            }
            else
            {
                // In the create and edit modes, the image starts as the default picture. The
                // password label's tooltip shows the session's password policy text.
                this.profileImage.Source = ProfileImages.DefaultProfileImage;
                this.passwordLabel.ToolTip = currentSession.PasswordPolicy.PolicyDescription;
            }

            // Holding either of the two administration permissions is enough to manage group
            // membership.
            this.CanManageGroupMembership = this._currentSession.CurrentUser.HasAnyPermissions(new List<String>
            {
                PulsePermissions.Administration, PulsePermissions.AdministrationUserGroups
            });

            // Cluster-admin management comes from the signed-in user.
            // CanManageClusterAdminForSelectedUser narrows it further for external users.
            this.CanManageClusterAdmin = this._currentSession.CurrentUser.IsClusterAdmin;

        }

        /// <summary>
        /// Guid.Empty means no private folder is chosen. Control_ModifyExistingUser refuses to save
        /// in that state.
        /// </summary>
        private Guid CurrentUserPrivateFolderID { get; set; }

        /// <summary>
        /// Carries the worker's output from DoWork to RunWorkerCompleted through the event args'
        /// Result.
        /// </summary>
        private class LoadResults
        {
            public List<User> ClusterUsers { get; set; }
        }

        /// <summary>
        /// Runs on a worker thread, so it only calls the service and touches no UI elements. Any
        /// exception thrown here reaches the completion handler as e.Error.
        /// </summary>
        private void LoadWorker_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            var results = new LoadResults
            {
                ClusterUsers = AccountService.GetAllClusterUsers()
            };

            e.Result = results;
        }

        /// <summary>
        /// Runs after DoWork finishes. e.Error is checked before e.Result is read, because reading
        /// Result when the work failed throws instead of returning the value.
        /// </summary>
        private void LoadWorker_RunWorkerCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }

                LoadResults results = e.Result as LoadResults;

                if (results != null)
                {
                    // Only approved cluster users are offered. Each one is wrapped in a
                    // ClusterUserViewModel, whose IsChecked flag drives SelectedClusterUsers.
                    IEnumerable<User> validClusterUsers = results.ClusterUsers.Where(c => c.IsApproved);

                    var clusterUsersVM = new List<ClusterUserViewModel>();

                    foreach (User clusterUser in validClusterUsers)
                    {
                        clusterUsersVM.Add(new ClusterUserViewModel(clusterUser));
                    }

                    // Assigning through the property sorts the list by Username and raises change
                    // notification for the bound list.
                    this.ClusterUsers = clusterUsersVM;

                    // Starts with no row selected. Users are picked with checkboxes, not by
                    // selection.
                    this.clusterUsersList.SelectedIndex = -1;
                }
                else
                {
                    // A missing LoadResults with no error is reported as a failure instead of
                    // leaving the list silently empty.
                    throw AdministrationPelneRexException.UsersAndUserGroupsWereNotLoadedButNoExceptionWasGenerated();
                }
            }
            catch (UserException ex)
            {
                ex.HandleUIException("UI Policy");
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                ex.HandleUIException("UI Policy");
            }
            finally
            {
                // Runs on success and on failure, so command states such as Add are re-evaluated
                // once loading ends.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        #endregion

        #region Public Properties

        public string TitlePrefix
        {
            get { return (string)GetValue(TitlePrefixProperty); }
            set { SetValue(TitlePrefixProperty, value); }
        }

        /// <summary>
        /// Set only after a successful create or cluster add, to the one or more users the service
        /// returned. It stays null in edit mode.
        /// </summary>
        public List<User> CreatedUsers { get; private set; }

        public ManageUserMode Mode
        {
            get { return (ManageUserMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        public User CurrentUser
        {
            get { return (User)GetValue(CurrentUserProperty); }
            set { SetValue(CurrentUserProperty, value); }
        }

        public bool CanManageGroupMembership
        {
            get { return (bool)GetValue(CanManageGroupMembershipProperty); }
            set { SetValue(CanManageGroupMembershipProperty, value); }
        }

        public string LastErrorMessage
        {
            get { return (string)GetValue(LastErrorMessageProperty); }
            set { SetValue(LastErrorMessageProperty, value); }
        }

        public bool CanManageClusterAdmin
        {
            get { return (bool)GetValue(CanManageClusterAdminProperty); }
            set { SetValue(CanManageClusterAdminProperty, value); }
        }

        /// <summary>
        /// Cluster-admin management is withheld when the selected user is external. With no user
        /// selected, the window-wide permission alone decides. This computed property raises no
        /// change notification of its own.
        /// </summary>
        public bool CanManageClusterAdminForSelectedUser
        {
            get
            {
                if (this.CurrentUser != null)
                {
                    return this.CanManageClusterAdmin && this.CurrentUser.IsExternal == false;
                }

                return this.CanManageClusterAdmin;
            }
        }

        /// <summary>
        /// When true, Control_CreateNewUser requires SelectedCloneUser and copies that user's
        /// registered events onto the new user.
        /// </summary>
        public bool CopyRegisteredEvents
        {
            get { return _copyRegisteredEvents; }
            set
            {
                if (_copyRegisteredEvents != value)
                {
                    _copyRegisteredEvents = value;
                    RaisePropertyChanged(nameof(this.CopyRegisteredEvents));
                }
            }
        }

        /// <summary>
        /// The assigned list is sorted in place by Username before notification, so bindings see it
        /// in ascending order. Assigning the same instance again does nothing.
        /// </summary>
        public List<User> CurrentUsers
        {
            get
            {
                return _currentUsers;
            }
            set
            {
                if (_currentUsers != value)
                {
                    _currentUsers = value;
                    _currentUsers.ApplySorting(nameof(User.Username), ListSortDirection.Ascending);
                    RaisePropertyChanged(nameof(this.CurrentUsers));
                }
            }
        }

        /// <summary>
        /// Sorted the same way as CurrentUsers. Sorting by Username here depends on the view model
        /// exposing a property of that name.
        /// </summary>
        public List<ClusterUserViewModel> ClusterUsers
        {
            get
            {
                return _clusterUsers;
            }
            set
            {
                if (_clusterUsers != value)
                {
                    _clusterUsers = value;
                    _clusterUsers.ApplySorting(nameof(User.Username), ListSortDirection.Ascending);
                    RaisePropertyChanged(nameof(this.ClusterUsers));
                }
            }
        }

        /// <summary>
        /// The user whose registered events are copied when CopyRegisteredEvents is on. A null
        /// value blocks creation in that case.
        /// </summary>
        public User SelectedCloneUser
        {
            get
            {
                return _selectedCloneUser;
            }
            set
            {
                if (_selectedCloneUser != value)
                {
                    _selectedCloneUser = value;
                    RaisePropertyChanged(nameof(this.SelectedCloneUser));
                }
            }
        }

        /// <summary>
        /// Set true by any PropertyChanged from CurrentUser, by group removal and by folder
        /// changes. Cleared after a successful save or when a new user is loaded in edit mode.
        /// Window_Closing prompts only while it is true.
        /// </summary>
        public bool IsDirty { get; private set; }

        #endregion

        #region INotifyPropertyChanged Overrides

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when at least one handler is subscribed. Used for the plain CLR properties,
        /// since the dependency properties notify through WPF.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Public Helper Properties

        /// <summary>
        /// Set true only after a successful create, cluster add or edit, so the caller can reload
        /// its user list after the dialog closes.
        /// </summary>
        public bool UserListRefreshRequired { get; private set; }

        /// <summary>
        /// Read by a binding. clusterUserCheckbox_Click re-raises its name because no setter exists
        /// to announce changes. Example: in cluster mode with zero boxes checked it returns true;
        /// with one checked it returns false. It returns false in every other mode.
        /// </summary>
        public bool DisableAddButton
        {
            get
            {
                if (this.Mode == ManageUserMode.AddClusterUsers &&
                    this.SelectedClusterUsers.Count == 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Rebuilt on every read from the view models' checkboxes. The comparison with true treats
        /// an unchecked or indeterminate box the same. It returns an empty list before loading
        /// finishes, so callers can read Count safely.
        /// </summary>
        public List<User> SelectedClusterUsers
        {
            get
            {
                if (this.ClusterUsers != null)
                {
                    return this.ClusterUsers
                                     .Where(clusterUser => clusterUser.IsChecked == true)
                                     .Select(clusterUser => clusterUser.AttachedUser)
                                     .ToList();
                }
                else
                {
                    return new List<User>();
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Static WPF callback. It casts the sender back to the window and shows only the tabs for
        /// the new mode, selecting the first one. Exceptions are routed to the UI handler rather
        /// than left to escape the property system.
        /// </summary>
        private static void OnModeChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ManageUserWindow manageUserWindow = (ManageUserWindow)sender;
                switch ((ManageUserMode)e.NewValue)
                {
                    // Creating a user clears both password boxes and hides the status grid. The
                    // groups tab stays visible so groups can be assigned before creation.
                    case ManageUserMode.NewUser:
                        manageUserWindow.TitlePrefix = Shared.CreateNewUser;
                        manageUserWindow.newUserTab.Visibility = Visibility.Visible;
                        manageUserWindow.newUserTab.IsSelected = true;
                        manageUserWindow.createNewUserPassword1Box.Password = String.Empty;
                        manageUserWindow.createNewUserPassword2Box.Password = String.Empty;
                        manageUserWindow.cluserUsersTab.Visibility = Visibility.Collapsed;
                        manageUserWindow.modifyUserTab.Visibility = Visibility.Collapsed;
                        manageUserWindow.groupsTab.Visibility = Visibility.Visible;
                        manageUserWindow.statusGrid.Visibility = Visibility.Collapsed;
                        break;

                    case ManageUserMode.AddClusterUsers:
                        manageUserWindow.TitlePrefix = Shared.AddExistingItems;
                        manageUserWindow.cluserUsersTab.Visibility = Visibility.Visible;
                        manageUserWindow.cluserUsersTab.IsSelected = true;
                        manageUserWindow.newUserTab.Visibility = Visibility.Collapsed;
                        manageUserWindow.modifyUserTab.Visibility = Visibility.Collapsed;
                        manageUserWindow.groupsTab.Visibility = Visibility.Visible;
                        manageUserWindow.statusGrid.Visibility = Visibility.Collapsed;
                        break;

                    // Used for ModifyExistingUser and any other value except None, which never
                    // reaches here. This is the only layout that shows the status grid.
                    default:
                        manageUserWindow.TitlePrefix = Shared.ManageUser;
                        manageUserWindow.modifyUserTab.Visibility = Visibility.Visible;
                        manageUserWindow.groupsTab.Visibility = Visibility.Visible;
                        manageUserWindow.modifyUserTab.IsSelected = true;
                        manageUserWindow.cluserUsersTab.Visibility = Visibility.Collapsed;
                        manageUserWindow.statusGrid.Visibility = Visibility.Visible;
                        manageUserWindow.newUserTab.Visibility = Visibility.Collapsed;
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Static entry point required by PropertyMetadata. It forwards to the instance overload
        /// below.
        /// </summary>
        private static void OnCurrentUserChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            try
            {
                ManageUserWindow manageUserWindow = (ManageUserWindow)sender;
                manageUserWindow.OnCurrentUserChanged(e);
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Failures other than image and folder lookup are wrapped and rethrown. The static caller
        /// then passes them to the UI exception handler.
        /// </summary>
        private void OnCurrentUserChanged(
            DependencyPropertyChangedEventArgs e)
        {
            try
            {
                User oldValue = e.OldValue as User;
                // Unsubscribing the previous user keeps later edits to that user from marking this
                // window dirty.
                if (oldValue != null)
                {
                    oldValue.PropertyChanged -= this.CurrentUser_PropertyChanged;
                }

                var newValue = e.NewValue as User;
                if (newValue != null)
                {
                    newValue.PropertyChanged += this.CurrentUser_PropertyChanged;

                    // Sorted so the groups and permissions lists display in order.
                    newValue.Groups.ApplySorting();
                    newValue.Permissions.ApplySorting();

                    try
                    {
                        // A null stream means the user has no stored image, so the default is
                        // shown. Any load failure also falls back to the default picture without
                        // failing the user change.
                        var profileImage = FileStreamAPIService.LoadUserProfileImage(newValue.Username);
                        this.profileImage.Source = profileImage != null ? ImageHelper.GetImageFromMemoryStream(profileImage) : ProfileImages.DefaultProfileImage;
                    }
                    catch
                    {
                        this.profileImage.Source = ProfileImages.DefaultProfileImage;
                    }

                    try
                    {
                        this.CurrentUserPrivateFolderID = AccountService.GetUserPrivateFolderID(newValue.ID);
                    }
                    catch (Exception)
                    {
                        // Ignore - the folder can then be chosen manually.

                        this.CurrentUserPrivateFolderID = Guid.Empty;
                    }
                }

                // In edit mode the folder chooser shows the user's private folder, or nothing if
                // none was found. IsDirty is cleared afterwards, because assigning the chooser can
                // trigger privateRootFolder_ChosenStorageItemChanged, which marks the window
                // dirty.
                if (this.Mode == ManageUserMode.ModifyExistingUser)
                {
                    if (this.CurrentUserPrivateFolderID != Guid.Empty)
                    {
                        FolderStorageItem folderStorageItem = StorageItemHelper.GetFolder(this._currentSession, this.CurrentUserPrivateFolderID);
                        this.privateRootFolderChooser.ChosenStorageItem = folderStorageItem;
                    }
                    else
                    {
                        this.privateRootFolderChooser.ChosenStorageItem = null;
                    }

                    this.IsDirty = false;
                }
                else
                {
                    // In the create and cluster modes the chooser is always cleared. Its change
                    // handler ignores these modes.
                    this.privateRootFolderChooser.ChosenStorageItem = null;
                }

            }
            catch (Exception ex)
            {
                throw AdministrationPelneRexException.FailedToHandleChangeInCurrentUser(ex);
            }
        }

        /// <summary>
        /// Any change notification from the edited user, for any property, marks the window dirty.
        /// </summary>
        private void CurrentUser_PropertyChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            try
            {
                this.IsDirty = true;
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// CanExecute is set only to true; otherwise it keeps its default of false. Add needs both
        /// the group-management permission and room under the license user limit.
        /// </summary>
        private void CommandBinding_CanExecute(
            object sender,
            CanExecuteRoutedEventArgs e)
        {
            try
            {
                if ((e.Command == AddUserToGroup) && CanManageGroupMembership && (this.CurrentUsers.Count < _currentLicense.MaximumUsers))
                {
                    e.CanExecute = true;
                }
                else if (e.Command == RemoveUserFromGroups &&
                         this.CanManageGroupMembership &&
                         this.groupsList != null &&
                         this.groupsList.SelectedItems.Count > 0)
                {
                    // The comparison lowercases each selected name. A selection containing
                    // "Everyone" or "Integration API" in any casing therefore disables removal for
                    // the whole selection, including the other groups in it.
                    bool cannotBeRemovedFromEveryoneGroup = this.groupsList.SelectedItems.Cast<string>().Where(userGroup => !string.IsNullOrEmpty(userGroup) && userGroup.ToLower() == "everyone").Any();
                    bool cannotBeRemovedFromIntegrationApiGroup = this.groupsList.SelectedItems.Cast<string>().Where(userGroup => !string.IsNullOrEmpty(userGroup) && userGroup.ToLower() == "integration api").Any();

                    if (cannotBeRemovedFromEveryoneGroup == false &&
                        cannotBeRemovedFromIntegrationApiGroup == false)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void CommandBinding_Executed(
            object sender,
            ExecutedRoutedEventArgs e)
        {
            try
            {
                // The license limit is checked again here, so the command does nothing if the
                // count reached the maximum after CanExecute last ran.
                if ((e.Command == AddUserToGroup) && (this.CurrentUsers.Count < _currentLicense.MaximumUsers))
                {
                    this.Control_AddUserToGroup();
                }
                else if (e.Command == RemoveUserFromGroups)
                {
                    this.Control_RemoveUserFromGroups();
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Dispatches Finish by mode; each mode method sets DialogResult itself on success. A
        /// UserException copies its text into LastErrorMessage, and other exceptions are logged as
        /// business errors. Both are rethrown, so the caller's UI handler still runs.
        /// </summary>
        private void Control_ApplyChanges()
        {
            try
            {
                LastErrorMessage = null;

                switch (this.Mode)
                {
                    case ManageUserMode.NewUser:
                        {
                            this.Control_CreateNewUser();
                            break;
                        }

                    case ManageUserMode.AddClusterUsers:
                        {
                            this.Control_AddClusterUsers();
                            break;
                        }

                    case ManageUserMode.ModifyExistingUser:
                        {
                            this.Control_ModifyExistingUser();
                            break;
                        }

                    // With no recognised mode there is nothing to save, so the dialog simply
                    // closes with success.
                    default:
                        this.DialogResult = true;
                        break;
                }
            }
            catch (UserException ex)
            {
                if (!(string.IsNullOrEmpty(ex.Message)))
                {
                    this.LastErrorMessage = ex.Message.Trim();
                }

                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// The first failed validation throws a UserException with its own message. Nothing is sent
        /// to the server until every check passes.
        /// </summary>
        private void Control_CreateNewUser()
        {
            User user;
            FolderStorageItem usersStorageItem;
            CreateUserResponse response;

            try
            {
                user = this.CurrentUser;

                if (String.IsNullOrEmpty(user.Username))
                {
                    throw AdministrationUserException.PleaseEnterUsername();
                }

                if (string.IsNullOrEmpty(user.DisplayName))
                {
                    throw AdministrationUserException.PleaseEnterFullNameForUser();
                }

                if (string.IsNullOrEmpty(user.Email))
                {
                    throw AdministrationUserException.PleaseEnterEmailForUser();
                }

                if (!StringHelper.IsValidEmail(user.Email))
                {
                    throw AdministrationUserException.PleaseEnterValidEmailAddress();
                }

                if (String.IsNullOrWhiteSpace(user.NotificationEmail) == false)
                {
                    if (StringHelper.IsValidEmail(user.NotificationEmail) == false)
                    {
                        throw new UserException("The notification email address is not valid");
                    }

                    if (user.NotificationEmail.Equals(user.Email, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw new UserException("The notification email address is the same as the default email");
                    }
                }

                if (this.CopyRegisteredEvents && this.SelectedCloneUser == null)
                {
                    throw new AdministrationUserException("Please choose a User from whom to copy Alert Preferences");
                }

                // The password comes from the two PasswordBox controls, not from the User object.
                // Both must match exactly.
                if (String.IsNullOrEmpty(this.createNewUserPassword1Box.Password))
                {
                    throw new AdministrationUserException("Please enter a password");
                }

                if (this.createNewUserPassword1Box.Password != this.createNewUserPassword2Box.Password)
                {
                    throw new AdministrationUserException("The passwords entered don't match");
                }

                // The configured users folder is only checked for presence. Creation is refused
                // when the setting is missing, and the value itself is not passed to CreateUser.
                usersStorageItem = _currentSession.GetConfigRawValueOrDefault<FolderStorageItem>("UsersFolderID");

                if (usersStorageItem == null)
                {
                    throw AdministrationUserException.UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet();
                }

                // The wait cursor is cleared in the finally block, whether creation succeeds or
                // throws.
                Mouse.OverrideCursor = Cursors.Wait;
                response = AccountService.CreateUser(user.Username,
                                                     user.DisplayName,
                                                     user.Email,
                                                     user.IsApproved,
                                                     user.Groups.ToList(),
                                                     this.createNewUserPassword1Box.Password,
                                                     user.NotificationEmail);
                this.IsDirty = false;

                if (response?.CreatedUser != null)
                {
                    // If the server returns messages, they are shown as a warning and the
                    // alert-preference copy is skipped. The copy runs only on a creation with no
                    // messages.
                    if (response.UserMessages?.Any() ?? false)
                    {
                        UIHelper.SetWarningStatusBarText(
                            string.Format(
                                Shared.NewUserCreatedSuccessfullyWithFollowingWarningsWithFormat,
                                UIHelper.GetAsLines(response.UserMessages, 2)));
                    }
                    else
                    {
                        if (this.CopyRegisteredEvents && this.SelectedCloneUser != null)
                        {
                            try
                            {
                                // A failure to copy registered events is reported but does not
                                // undo the creation or keep the dialog open.
                                PersonalizationAPIService.CloneRegisteredEvents(this.SelectedCloneUser.ID, response.CreatedUser.ID);
                            }
                            catch (Exception ex)
                            {
                                ex.HandleUIException("UI Policy");
                            }
                        }

                        UIHelper.SetStatusBarText(Shared.NewUserCreatedSuccessfully);
                    }

                    // The created user is recorded, and permissions are recomputed from the edited
                    // user's groups, before DialogResult closes the dialog.
                    this.CreatedUsers = new List<User> { response.CreatedUser };
                    this.UpdateUserPermissions();
                    this.UserListRefreshRequired = true;
                    this.DialogResult = true;
                }
                else
                {
                    throw AdministrationPelneRexException.UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Every checked cluster user receives the groups chosen on the groups tab, which are held
        /// on CurrentUser, and is added to the tenant one at a time.
        /// </summary>
        private void Control_AddClusterUsers()
        {
            try
            {
                List<User> selectedUsers = this.SelectedClusterUsers;
                if (selectedUsers.Count == 0)
                {
                    throw new UserException("At least one user needs to be selected");
                }

                foreach (User user in selectedUsers)
                {
                    // All selected users share the same Groups collection instance from
                    // CurrentUser; it is assigned, not copied.
                    user.Groups = this.CurrentUser.Groups;
                }

                FolderStorageItem usersStorageItem = _currentSession.GetConfigRawValueOrDefault<FolderStorageItem>("UsersFolderID");

                if (usersStorageItem == null)
                {
                    throw AdministrationUserException.UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet();
                }

                Mouse.OverrideCursor = Cursors.Wait;

                var userPushResults = new List<User>();
                bool hasWarnings = false;

                // Each user is added in its own service call. A response without a created user
                // throws immediately, so users after that point are not added, while those already
                // added stay added.
                foreach (User user in selectedUsers)
                {
                    CreateUserResponse response = AccountService.AddClusterUserToTenant(
                        user.ID,
                        user.Groups.ToList());
                    this.IsDirty = false;

                    if (response?.CreatedUser != null)
                    {
                        if (response.UserMessages?.Any() ?? false)
                        {
                            userPushResults.Add(response.CreatedUser);
                            hasWarnings = true;
                            UIHelper.SetWarningStatusBarText(
                                string.Format(
                                    Shared.NewUserCreatedSuccessfullyWithFollowingWarningsWithFormat,
                                    UIHelper.GetAsLines(response.UserMessages, 2)));
                        }
                        else
                        {
                            // Users added with or without warnings are all counted; the summary
                            // status text is shown only when none returned warnings.
                            userPushResults.Add(response.CreatedUser);
                        }
                    }
                    else
                    {
                        throw AdministrationPelneRexException.UserFailedToBeCreatedNoExceptionWasThrownFromCreateuser();
                    }
                }

                // Reaching this point means every selected user returned a created user. The
                // counts are therefore equal, for example "3 of 3 users successfully added".
                if (!hasWarnings)
                {
                    UIHelper.SetStatusBarText(userPushResults.Count.ToString() + " of " + selectedUsers.Count.ToString() + " users successfully added");
                }

                this.UpdateUserPermissions();
                this.UserListRefreshRequired = true;
                this.CreatedUsers = userPushResults;
                this.DialogResult = true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Validates the edited user, then saves the details, the private folder and the profile
        /// image in that order. The service's returned user replaces CurrentUser.
        /// </summary>
        private void Control_ModifyExistingUser()
        {
            try
            {
                if (String.IsNullOrEmpty(this.CurrentUser.DisplayName))
                {
                    throw AdministrationUserException.PleaseEnterFullNameForUser();
                }

                if (String.IsNullOrEmpty(this.CurrentUser.Email))
                {
                    throw AdministrationUserException.PleaseEnterEmailForUser();
                }

                if (!StringHelper.IsValidEmail(this.CurrentUser.Email))
                {
                    throw AdministrationUserException.PleaseEnterValidEmailAddress();
                }

                if (String.IsNullOrWhiteSpace(this.CurrentUser.NotificationEmail) == false)
                {
                    if (StringHelper.IsValidEmail(this.CurrentUser.NotificationEmail) == false)
                    {
                        throw new UserException("The notification email address is not valid");
                    }

                    if (this.CurrentUser.NotificationEmail.Equals(this.CurrentUser.Email, StringComparison.InvariantCultureIgnoreCase))
                    {
                        throw new UserException("The notification email address is the same as the default email");
                    }
                }

                // Saving requires a private folder, either loaded in OnCurrentUserChanged or
                // picked in the chooser.
                if (this.CurrentUserPrivateFolderID == Guid.Empty)
                {
                    throw AdministrationUserException.PleaseChooseFolderForUser();
                }

                // If we're changing our own user, we must not accidentally remove administration privilege, as that would
                // lock us out of the server. Make sure we still have access.
                if (this.CurrentUser.ID == _currentSession.CurrentUser.ID)
                {
                    // Permissions here are the ones recomputed from groups by
                    // UpdateUserPermissions. Removing the groups that grant both listed
                    // permissions therefore blocks saving one's own account.
                    if (!this.CurrentUser.HasAnyPermissions(new List<string>
                                                            {
                                                                PulsePermissions.Administration,
                                                                PulsePermissions.AdministrationUsers
                                                            }))
                    {
                        throw AdministrationUserException.YouCannotRevokeYourOwnConfigurationPrivileges(PulsePermissions.Administration, PulsePermissions.AdministrationUsers);
                    }
                }

                Mouse.OverrideCursor = Cursors.Wait;

                // Let's first update user details
                User updatedUser = AccountService.UpdateUserDetails(this.CurrentUser);
                AccountService.SetUserPrivateFolderID(this.CurrentUser.ID, this.CurrentUserPrivateFolderID);
                // The groups and permissions edited in the window are copied onto the returned
                // user before it replaces CurrentUser.
                updatedUser.Groups = this.CurrentUser.Groups;
                updatedUser.Permissions = this.CurrentUser.Permissions;

                // Push new profile image to server.
                try
                {
                    // Whatever image is displayed is uploaded, including the default picture, as
                    // long as it is a BitmapSource. The cached profile image for that username is
                    // then refreshed.
                    var bitmap = this.profileImage.Source as BitmapSource;
                    if (bitmap != null)
                    {
                        MemoryStream profileImageStream = ImageHelper.GetMemoryStreamFromImage(bitmap);
                        FileStreamAPIService.SaveUserProfileImage(updatedUser.ID, profileImageStream);
                        this._currentSession.ProfileImages.RefreshProfileImage(updatedUser.Username);
                    }
                }
                catch
                {
                    // Ignore failure here - it's not important if we can't change the image.
                }

                // Assigning CurrentUser runs OnCurrentUserChanged again, which resubscribes to the
                // new user and reloads its image and folder. IsDirty is then cleared explicitly.
                this.CurrentUser = updatedUser;
                this.IsDirty = false;

                if (this.CurrentUser != null)
                {
                    UIHelper.SetStatusBarText(Shared.UserChangesSavedSuccessfully);
                    this.UserListRefreshRequired = true;
                    this.DialogResult = true;
                }
                else
                {
                    throw AdministrationPelneRexException.UserFailedToBeUpdatedNoExceptionWasThrownFromUpdateuserdetails();
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Does nothing when no user is loaded. Otherwise it asks the service to reset the password
        /// and reports that a reset email was sent.
        /// </summary>
        private void Control_ResetUserPassword()
        {
            try
            {
                if (this.CurrentUser != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    AccountService.ResetUserPassword(this.CurrentUser.ID);
                    UIHelper.SetStatusBarText(Shared.PasswordResetEmailSent);
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// The server unlock must succeed before the local copy is updated. A false result raises a
        /// user-facing error.
        /// </summary>
        private void Control_UnlockUserAccount()
        {
            try
            {
                if (this.CurrentUser != null)
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    if (AccountService.UnlockUserAccount(this.CurrentUser.ID))
                    {
                        // The local lockout fields are updated to match the unlock. The saved
                        // IsDirty value is then restored, so these changes, which may raise
                        // PropertyChanged and hit CurrentUser_PropertyChanged, do not count as
                        // unsaved edits.
                        var isDirty = this.IsDirty;
                        this.CurrentUser.AccessFailedCount = 0;
                        this.CurrentUser.LockoutEndDateUtc = DateTime.UtcNow;
                        this.IsDirty = isDirty;
                        UIHelper.SetStatusBarText(Shared.UserAccountHasBeenUnlocked);
                    }
                    else
                    {
                        throw AdministrationUserException.CouldNotUnlockThisUserAccount();
                    }
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Only prepares and opens the set-password popup. The password itself is sent by
        /// setPasswordOKButton_Click, which reads the user from the popup's DataContext.
        /// </summary>
        private void Control_ChangeUserPassword()
        {
            try
            {
                if (this.CurrentUser != null)
                {
                    // Pop up window.
                    // 1. Password Reset
                    // 2. Confirm Password Reset

                    this.SetPasswordErrorTextBlock.Visibility = Visibility.Collapsed;
                    this.SetPasswordBorder.DataContext = this.CurrentUser;
                    this.SetPasswordNewPasswordBox.Password = "";
                    this.SetPasswordConfirmPasswordBox.Password = "";
                    this.SetPasswordPopup.IsOpen = true;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Opens the group picker owned by this window and preselects the user's current groups.
        /// When the dialog is confirmed, the picker's selection replaces the user's groups and
        /// permissions are recomputed.
        /// </summary>
        private void Control_AddUserToGroup()
        {
            try
            {
                var userGroupExplorer = new UserGroupExplorer(this._userGroups, true)
                {
                    Owner = this
                };

                if (this.CurrentUser?.Groups != null)
                {
                    userGroupExplorer.SelectedGroupNames = this.CurrentUser.Groups.ToList();
                }

                if (userGroupExplorer.ShowDialog() == true)
                {
                    if (this.CurrentUser != null)
                    {
                        // A new collection replaces the old one. IsDirty is not set here directly
                        // and changes only through CurrentUser_PropertyChanged.
                        this.CurrentUser.Groups = new ObservableCollection<string>(userGroupExplorer.SelectedGroupNames);
                    }

                    this.UpdateUserPermissions();
                }
            }
            catch (Exception ex)
            {
                throw AdministrationPelneRexException.FailedToAddCurrentUserToGroupsSpecified(ex);
            }
        }

        private void Control_RemoveUserFromGroups()
        {
            try
            {
                // The selected names are copied into a list first, so the removals below don't
                // enumerate SelectedItems while it may change.
                List<string> selectedGroupNames = this.groupsList.SelectedItems.Cast<string>().ToList();

                if (selectedGroupNames.Count > 0)
                {
                    this.IsDirty = true;
                }

                foreach (string groupName in selectedGroupNames)
                {
                    this.CurrentUser.Groups.Remove(groupName);
                }

                this.UpdateUserPermissions();
            }
            catch (Exception ex)
            {
                throw AdministrationPelneRexException.FailedToRemoveUserFromSelectedGroups(ex);
            }
        }

        /// <summary>
        /// Returns true when closing may go ahead and false when the user chose to stay. Creating a
        /// user always prompts, while editing prompts only with unsaved changes; any other case
        /// closes with DialogResult false.
        /// </summary>
        private bool Control_CancelChanges()
        {
            try
            {
                if ((this.Mode == ManageUserMode.NewUser) ||
                    ((this.IsDirty) &&
                     (this.Mode == ManageUserMode.ModifyExistingUser)))
                {
                    string warningMessage = Shared.DoYouWantToSaveChangesYouMadeToUser;

                    // If we're creating a new user, override the warning message.
                    if (this.Mode == ManageUserMode.NewUser)
                    {
                        warningMessage = Shared.DoYouWantToSaveNewUser;
                    }

                    MessageBoxResult result = RPDialog.Show(Mode == ManageUserMode.NewUser ? Shared.CreateNewUser : Shared.ManageUser,
                                                            warningMessage,
                                                            MessageBoxButton.YesNoCancel,
                                                            icon: MessageBoxImage.Question);

                    // Check completed.
                    // Now see what the result was of the save prompt.
                    switch (result)
                    {
                        case MessageBoxResult.Cancel:
                            {
                                return false;
                            }

                        case MessageBoxResult.No:
                            {
                                this.DialogResult = false;
                                return true;
                            }

                        // Saving from the prompt runs the normal apply path. If it throws, the
                        // exception propagates, and Window_Closing then cancels the close.
                        case MessageBoxResult.Yes:
                            {
                                this.Control_ApplyChanges();
                                return true;
                            }
                    }

                    // Reached only if the dialog returns a result other than Yes, No or Cancel;
                    // the window stays open.
                    return false;
                }

                this.DialogResult = false;
                return true;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Only the image shown in the window changes, as a thumbnail of the chosen file. It
        /// reaches the server only when Control_ModifyExistingUser saves, and creating a user does
        /// not upload it.
        /// </summary>
        private void Control_ChangeProfilePicture()
        {
            try
            {
                if (this.CurrentUser != null)
                {
                    BitmapSource selectedImageBitmap = ImageHelper.LoadImageFromFile(Shared.ChooseProfileImage, out var cancelled);
                    if (!cancelled)
                    {
                        this.profileImage.Source = ImageHelper.CreateThumbnail(selectedImageBitmap);
                    }
                }
            }
            catch (Exception ex)
            {
                throw AdministrationUserException.FailedToChangeUsersProfilePicture(ex);
            }
        }

        /// <summary>
        /// Sorts the list whose column header was clicked, toggling that list's stored direction.
        /// Clicks on the padding header, or from any other sender, are ignored.
        /// </summary>
        private void GridViewColumnHeaderClickedHandler(
            object sender,
            RoutedEventArgs e)
        {
            try
            {
                GridViewColumnHeader headerClicked = e.OriginalSource as GridViewColumnHeader;
                ListView curListView = sender as ListView;
                if (curListView != null)
                {
                    ListSortDirection direction;

                    if ((headerClicked?.Column != null) &&
                        (headerClicked.Role != GridViewColumnHeaderRole.Padding))
                    {
                        string headerString = string.Empty;

                        // The groups and permissions lists hold plain strings, so headerString
                        // stays empty and Sort orders by the items themselves.
                        if (sender == this.groupsList)
                        {
                            direction = this._lastGroupDirection == ListSortDirection.Ascending
                                ? ListSortDirection.Descending
                                : ListSortDirection.Ascending;
                            this._lastGroupDirection = direction;
                        }
                        else if (sender == this.permsList)
                        {
                            direction = this._lastPermDirection == ListSortDirection.Ascending
                                ? ListSortDirection.Descending
                                : ListSortDirection.Ascending;
                            this._lastPermDirection = direction;
                        }
                        else if (sender == this.clusterUsersList)
                        {
                            // The cluster list sorts by the clicked column. Its header text, with
                            // spaces removed, becomes the property path in Sort.
                            headerString = (string)headerClicked.Column.Header;
                            direction = this._lastPermDirection == ListSortDirection.Ascending
                                ? ListSortDirection.Descending
                                : ListSortDirection.Ascending;
                            this._lastPermDirection = direction;
                        }
                        else
                        {
                            return;
                        }
                        
                        this.Sort(curListView.ItemsSource, headerString, direction);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Replaces any previous sort on the collection's default view with a single description.
        /// Example: header "Display Name" becomes property "DisplayName"; an empty name sorts by
        /// the items themselves.
        /// </summary>
        private void Sort(
            object source,
            string sortBy,
            ListSortDirection direction)
        {
            ICollectionView dataView = CollectionViewSource.GetDefaultView(source);

            if (dataView == null)
            {
                return;
            }

            dataView.SortDescriptions.Clear();
            if (!string.IsNullOrEmpty(sortBy))
            {
                sortBy = sortBy.Replace(" ", string.Empty);
                dataView.SortDescriptions.Add(new SortDescription(sortBy, direction));
            }
            else
            {
                dataView.SortDescriptions.Add(new SortDescription(null, direction));
            }


            dataView.Refresh();
        }

        /// <summary>
        /// Rebuilds the user's permissions as the union of every known group's permission names, in
        /// first-seen order without duplicates. Groups the user lists that are absent from the
        /// supplied system groups contribute nothing. Example: groups A {Read, Write} and B {Write,
        /// Admin} give Read, Write, Admin.
        /// </summary>
        private void UpdateUserPermissions()
        {
            try
            {
                var permissions = new ObservableCollection<string>();

                foreach (string userGroup in this.CurrentUser.Groups)
                {
                    UserGroup systemGroup = this._userGroups.Where(systemGroup => systemGroup.Name == userGroup).FirstOrDefault();

                    if (systemGroup != null)
                    {
                        foreach (PermissionsInGroup pluginGroup in systemGroup.PermissionsInGroups)
                        {
                            if (pluginGroup != null)
                            {
                                if (!permissions.Contains(pluginGroup.PermissionName))
                                {
                                    permissions.Add(pluginGroup.PermissionName);
                                }
                            }
                        }
                    }
                }

                // The whole collection is replaced rather than edited in place.
                this.CurrentUser.Permissions = permissions;
            }
            catch (Exception ex)
            {
                throw AdministrationUserException.FailedToUpdateListOfPermissionsBasedOnSelectedGroups(ex);
            }
        }
        #endregion

        /// <summary>
        /// Errors from applying, both validation and service failures, are shown here. The dialog
        /// stays open because DialogResult was not set.
        /// </summary>
        private void finishButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ApplyChanges();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Close goes through Window_Closing, which may prompt to save or cancel the close.
        /// </summary>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void unlockAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_UnlockUserAccount();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void changePassword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChangeUserPassword();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void setPasswordOKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no user bound, the button only closes the popup.
                User user = this.SetPasswordBorder.DataContext as User;
                if (user != null)
                {
                    // Both boxes must be filled and must match exactly with ordinal,
                    // case-sensitive comparison. Otherwise the error appears inside the popup and
                    // it stays open.
                    if (!string.IsNullOrEmpty(this.SetPasswordNewPasswordBox.Password) && !string.IsNullOrEmpty(this.SetPasswordConfirmPasswordBox.Password))
                    {
                        if (this.SetPasswordNewPasswordBox.Password.Equals(this.SetPasswordConfirmPasswordBox.Password, StringComparison.Ordinal))
                        {
                            Mouse.OverrideCursor = Cursors.Wait;

                            // The popup closes and the status bar updates only after the service
                            // call returns without throwing.
                            ClusterService.SetUserPassword(user.ID, this.SetPasswordNewPasswordBox.Password);

                            // The user's password has now been set - we must close the popup
                            this.SetPasswordPopup.IsOpen = false;
                            UIHelper.SetStatusBarText("Password has been set for user: " + user.Username);
                        }
                        else
                        {
                            this.SetPasswordErrorTextBlock.Content = "The new password and confirmed password do not match";
                            this.SetPasswordErrorTextBlock.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        this.SetPasswordErrorTextBlock.Content = "Please enter a new password and confirm this password to continue";
                        this.SetPasswordErrorTextBlock.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    // Close the popup.
                    this.SetPasswordBorder.DataContext = null;
                    this.SetPasswordErrorTextBlock.Visibility = Visibility.Collapsed;
                    this.SetPasswordPopup.IsOpen = false;
                }
            }
            catch (UserException ex)
            {
                // A UserException is shown inside the popup, which stays open so the password can
                // be re-entered. Other exceptions go to the UI handler.
                Mouse.OverrideCursor = null;
                this.SetPasswordErrorTextBlock.Content = ex.Message;
                this.SetPasswordErrorTextBlock.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                ex.HandleUIException("UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void setPasswordCancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Close the popup
                this.SetPasswordBorder.DataContext = null;
                this.SetPasswordErrorTextBlock.Visibility = Visibility.Collapsed;
                this.SetPasswordPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Moves keyboard focus to the new-password box each time it becomes visible, that is when
        /// the popup opens.
        /// </summary>
        private void setPasswordNewPasswordBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue as bool? == true)
                {
                    // Focus on the newPasswordBox ready for text entry.
                    this.SetPasswordNewPasswordBox.Focus();
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        private void resetPassword_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ResetUserPassword();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Applies only in edit mode with a user loaded. A chosen folder must grant the user write
        /// permission; clearing the chooser sets the ID to Guid.Empty. Either accepted outcome
        /// marks the window dirty.
        /// </summary>
        private void privateRootFolder_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                if (this.Mode == ManageUserMode.ModifyExistingUser)
                {
                    if (this.CurrentUser != null)
                    {
                        FolderStorageItem folderStorageItem = e.NewValue as FolderStorageItem;
                        if (folderStorageItem != null)
                        {
                            Guid newFolderId = folderStorageItem.ID;

                            if (!UserService.HasFolderWritePermission(newFolderId, CurrentUser.ID))
                            {
                                try
                                {
                                    // If user doesn't have FolderWrite permission on chosen Folder, and the user
                                    // didn't already have permission on the prior Folder, then restore the prior Folder.
                                    // this prevents the user from accidentally removing a permission.
                                    if (e.OldValue != null && newFolderId != this.CurrentUserPrivateFolderID)
                                    {
                                        // Putting the old item back raises this handler again with
                                        // that old item as the new value.
                                        this.privateRootFolderChooser.ChosenStorageItem = e.OldValue;
                                    }
                                }
                                catch
                                {
                                    // Ignore failure to restore the Old item - just continue to throw the error.
                                }

                                // After a rejected folder, the stored folder ID and IsDirty are
                                // left unchanged, and the error is shown by the catch below.
                                throw AdministrationUserException.UserDoesNotHaveAccessToThisFolder();
                            }

                            // Only an accepted folder is stored. Control_ModifyExistingUser later
                            // saves it through SetUserPrivateFolderID.
                            this.CurrentUserPrivateFolderID = newFolderId;
                        }
                        else
                        {
                            this.CurrentUserPrivateFolderID = Guid.Empty;
                        }

                        this.IsDirty = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Forwards command queries to the owner window, so commands bound there still respond
        /// while this dialog has focus.
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Forwards command execution to the owner window in the same way as Window_CanExecute.
        /// </summary>
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// Prompts only when there are unsaved changes and no DialogResult has been set yet; a
        /// successful apply sets DialogResult first, so no prompt appears. The close is cancelled
        /// when the user stays or when anything throws.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if ((this.IsDirty) &&
                    (!this.DialogResult.HasValue) &&
                    (!this.Control_CancelChanges()))
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                ex.HandleUIException("UI Policy");
            }
        }

        private void changeProfilePicture_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Control_ChangeProfilePicture();
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        /// <summary>
        /// The checkbox change is not observed any other way, so this re-raises DisableAddButton
        /// for its binding.
        /// </summary>
        private void clusterUserCheckbox_Click(object sender, RoutedEventArgs e)
        {
            this.RaisePropertyChanged(nameof(this.DisableAddButton));
        }

        /// <summary>
        /// Selects which tab and which apply path the window uses. None is the dependency property
        /// default and triggers no layout change.
        /// </summary>
        public enum ManageUserMode
        {
            None = 0,
            NewUser = 1,
            ModifyExistingUser = 2,
            AddClusterUsers = 3,
        }
    }
}
