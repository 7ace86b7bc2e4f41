namespace PelneRex.Client.Exceptions.Globalization.UserExceptions {
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Administration {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Administration() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Administration", typeof(Administration).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot modify system defined groups.
        /// </summary>
        internal static string CannotModifySystemDefinedGroups {
            get {
                return ResourceManager.GetString("CannotModifySystemDefinedGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while trying to unlock this user account.
        /// </summary>
        internal static string CouldNotUnlockThisUserAccount {
            get {
                return ResourceManager.GetString("CouldNotUnlockThisUserAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We ran into an error while changing the user&apos;s profile picture.
        /// </summary>
        internal static string FailedToChangeUsersProfilePicture {
            get {
                return ResourceManager.GetString("FailedToChangeUsersProfilePicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We ran into an error while clearing this managed list.
        /// </summary>
        internal static string FailedToClearManagedList {
            get {
                return ResourceManager.GetString("FailedToClearManagedList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to clear managed list.
        /// </summary>
        internal static string FailedToClearManagedListDefaultValue {
            get {
                return ResourceManager.GetString("FailedToClearManagedListDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We ran into an error while clearing this value list.
        /// </summary>
        internal static string FailedToClearTheValueList {
            get {
                return ResourceManager.GetString("FailedToClearTheValueList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to clear the value list.
        /// </summary>
        internal static string FailedToClearTheValueListDefaultValue {
            get {
                return ResourceManager.GetString("FailedToClearTheValueListDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to initialize tags configuration page after it has been shown.
        /// </summary>
        internal static string FailedToInitializeTagsConfigurationPageAfterItHasBeenShown {
            get {
                return ResourceManager.GetString("FailedToInitializeTagsConfigurationPageAfterItHasBeenShown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to initiailse user groups configuration page.
        /// </summary>
        internal static string FailedToIntiailseUserGroupsConfigurationPage {
            get {
                return ResourceManager.GetString("FailedToIntiailseUserGroupsConfigurationPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to retrieve users and groups from server to populate user management page.
        /// </summary>
        internal static string FailedToRetrieveUsersAndGroupsFromServer {
            get {
                return ResourceManager.GetString("FailedToRetrieveUsersAndGroupsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to start loading user roles and groups from server.
        /// </summary>
        internal static string FailedToStartLoadingUserRolesAndGroupsFromServer {
            get {
                return ResourceManager.GetString("FailedToStartLoadingUserRolesAndGroupsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to start loading users and groups from server.
        /// </summary>
        internal static string FailedToStartLoadingUsersAndGroupsFromServer {
            get {
                return ResourceManager.GetString("FailedToStartLoadingUsersAndGroupsFromServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update list of permissions based on selected groups.
        /// </summary>
        internal static string FailedToUpdateListOfPermissionsBasedOnSelectedGroups {
            get {
                return ResourceManager.GetString("FailedToUpdateListOfPermissionsBasedOnSelectedGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to update selected details.
        /// </summary>
        internal static string FailedToUpdateSelectedDetails {
            get {
                return ResourceManager.GetString("FailedToUpdateSelectedDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New tags cannot be added to deleted tags. To resolve the issue, deleted tags need to be united with other deleted tags.
        /// </summary>
        internal static string NewTagsCannotBeAddedToDeletedTags {
            get {
                return ResourceManager.GetString("NewTagsCannotBeAddedToDeletedTags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a folder for the user.
        /// </summary>
        internal static string PleaseChooseFolderForUser {
            get {
                return ResourceManager.GetString("PleaseChooseFolderForUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter email for user.
        /// </summary>
        internal static string PleaseEnterEmailForUser {
            get {
                return ResourceManager.GetString("PleaseEnterEmailForUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a full name for the user.
        /// </summary>
        internal static string PleaseEnterFullNameForUser {
            get {
                return ResourceManager.GetString("PleaseEnterFullNameForUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a name for the user group.
        /// </summary>
        internal static string PleaseEnterNameForUserGroup {
            get {
                return ResourceManager.GetString("PleaseEnterNameForUserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter password.
        /// </summary>
        internal static string PleaseEnterPassword {
            get {
                return ResourceManager.GetString("PleaseEnterPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter username.
        /// </summary>
        internal static string PleaseEnterUsername {
            get {
                return ResourceManager.GetString("PleaseEnterUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter valid email address for user.
        /// </summary>
        internal static string PleaseEnterValidEmailAddress {
            get {
                return ResourceManager.GetString("PleaseEnterValidEmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please make sure the two new passwords are the same.
        /// </summary>
        internal static string PleaseMakeSureTwoPasswordsAreSame {
            get {
                return ResourceManager.GetString("PleaseMakeSureTwoPasswordsAreSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least one permission for the user group.
        /// </summary>
        internal static string PleaseSelectAtLeastOnePermissionForUserGroup {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOnePermissionForUserGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This tag has already been marked for deletion.
        /// </summary>
        internal static string ThisTagHasAlreadyBeenMarkedForDeletion {
            get {
                return ResourceManager.GetString("ThisTagHasAlreadyBeenMarkedForDeletion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User {0} does not have access to view folder {1}.
        /// </summary>
        internal static string UserDoesNotHaveAccessToThisFolder {
            get {
                return ResourceManager.GetString("UserDoesNotHaveAccessToThisFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users cannot be created as System configuration setting UsersFolderId has not been set.
        /// </summary>
        internal static string UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet {
            get {
                return ResourceManager.GetString("UsersCannotBeCreatedAsSystemConfigurationSettingUsersfolderidHasNotBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot revoke your own configuration privileges.
        /// </summary>
        internal static string YouCannotRevokeYourOwnConfigurationPrivileges {
            get {
                return ResourceManager.GetString("YouCannotRevokeYourOwnConfigurationPrivileges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Sort on Value Column.
        /// </summary>
        internal static string YouCannotSortOnValueColumn {
            get {
                return ResourceManager.GetString("YouCannotSortOnValueColumn", resourceCulture);
            }
        }
    }
}
