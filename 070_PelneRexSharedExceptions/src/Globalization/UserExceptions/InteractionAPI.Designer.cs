namespace PelneRex.Shared.Exceptions.Globalization.UserExceptions {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class InteractionAPI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InteractionAPI() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelneRex.Shared.Exceptions.Globalization.UserExceptions.InteractionAPI", typeof(InteractionAPI).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ability To Download Export Files From Server Location Is Currently Disabled.
        /// </summary>
        internal static string AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled {
            get {
                return ResourceManager.GetString("AbilityToDownloadExportFilesFromServerLocationIsCurrentlyDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activity Asset Details Not Found.
        /// </summary>
        internal static string ActivityAssetDetailsNotFound {
            get {
                return ResourceManager.GetString("ActivityAssetDetailsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assembly Not Found {0}.
        /// </summary>
        internal static string AssemblyNotFound {
            get {
                return ResourceManager.GetString("AssemblyNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Delete Current Logged In User Account.
        /// </summary>
        internal static string CannotDeleteCurrentLoggedInUserAccount {
            get {
                return ResourceManager.GetString("CannotDeleteCurrentLoggedInUserAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Named Already Exists {0}.
        /// </summary>
        internal static string ClientNamedAlreadyExists {
            get {
                return ResourceManager.GetString("ClientNamedAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client With Database Suffix Already Exists {0}.
        /// </summary>
        internal static string ClientWithDatabaseSuffixAlreadyExists {
            get {
                return ResourceManager.GetString("ClientWithDatabaseSuffixAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Parameter Does Not Exist {0}.
        /// </summary>
        internal static string ConfigurationParameterDoesNotExist {
            get {
                return ResourceManager.GetString("ConfigurationParameterDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Logged In Users Account Details No Longer Exist.
        /// </summary>
        internal static string CurrentLoggedInUsersAccountDetailsNoLongerExist {
            get {
                return ResourceManager.GetString("CurrentLoggedInUsersAccountDetailsNoLongerExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Suffix Contains Illegal Characters {0}.
        /// </summary>
        internal static string DatabaseSuffixContainsIllegalCharacters {
            get {
                return ResourceManager.GetString("DatabaseSuffixContainsIllegalCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Metadata Keys Are Not Permitted.
        /// </summary>
        internal static string DuplicateMetadataKeysAreNotPermitted {
            get {
                return ResourceManager.GetString("DuplicateMetadataKeysAreNotPermitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Decompressing File On Arrival.
        /// </summary>
        internal static string ErrorDecompressingFileOnArrival {
            get {
                return ResourceManager.GetString("ErrorDecompressingFileOnArrival", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Create New User.
        /// </summary>
        internal static string FailedToCreateNewUser {
            get {
                return ResourceManager.GetString("FailedToCreateNewUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed To Send An Email To User To Reset Their Password.
        /// </summary>
        internal static string FailedToSendAnEmailToUserToResetTheirPassword {
            get {
                return ResourceManager.GetString("FailedToSendAnEmailToUserToResetTheirPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Not Found {0}.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Of Type Named Already Exists In Destination Folder {0} {1}.
        /// </summary>
        internal static string FileOfTypeNamedAlreadyExistsInDestinationFolder {
            get {
                return ResourceManager.GetString("FileOfTypeNamedAlreadyExistsInDestinationFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Save Not Attempted Because Of Error Saving Previous File.
        /// </summary>
        internal static string FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile {
            get {
                return ResourceManager.GetString("FileSaveNotAttemptedBecauseOfErrorSavingPreviousFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder Does Not Exist.
        /// </summary>
        internal static string FolderDoesNotExist {
            get {
                return ResourceManager.GetString("FolderDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder No Longer Exists.
        /// </summary>
        internal static string FolderNoLongerExists {
            get {
                return ResourceManager.GetString("FolderNoLongerExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Contains Users And Cannot Be Deleted {0}.
        /// </summary>
        internal static string GroupContainsUsersAndCannotBeDeleted {
            get {
                return ResourceManager.GetString("GroupContainsUsersAndCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Is A System Defined Group And Cannot Be Deleted {0}.
        /// </summary>
        internal static string GroupIsASystemDefinedGroupAndCannotBeDeleted {
            get {
                return ResourceManager.GetString("GroupIsASystemDefinedGroupAndCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Is System Defined Group And Cannot Be Updated {0}.
        /// </summary>
        internal static string GroupIsSystemDefinedGroupAndCannotBeUpdated {
            get {
                return ResourceManager.GetString("GroupIsSystemDefinedGroupAndCannotBeUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group With ID Does Not Exist And Cannot Be Deleted {0}.
        /// </summary>
        internal static string GroupWithIDDoesNotExistAndCannotBeDeleted {
            get {
                return ResourceManager.GetString("GroupWithIDDoesNotExistAndCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group With ID Does Not Exist And Cannot Be Updated {0}.
        /// </summary>
        internal static string GroupWithIDDoesNotExistAndCannotBeUpdated {
            get {
                return ResourceManager.GetString("GroupWithIDDoesNotExistAndCannotBeUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group With Name Already Exists {0}.
        /// </summary>
        internal static string GroupWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("GroupWithNameAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Later Version Of This File Is Already Available.
        /// </summary>
        internal static string LaterVersionOfThisFileIsAlreadyAvailable {
            get {
                return ResourceManager.GetString("LaterVersionOfThisFileIsAlreadyAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Configuration Value Is Invalid {0}.
        /// </summary>
        internal static string NewConfigurationValueIsInvalid {
            get {
                return ResourceManager.GetString("NewConfigurationValueIsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Client Name Provided.
        /// </summary>
        internal static string NoClientNameProvided {
            get {
                return ResourceManager.GetString("NoClientNameProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Database Suffix Provided.
        /// </summary>
        internal static string NoDatabaseSuffixProvided {
            get {
                return ResourceManager.GetString("NoDatabaseSuffixProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Existing System Administrators Can Add System Administrator Group To Another User.
        /// </summary>
        internal static string OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser {
            get {
                return ResourceManager.GetString("OnlyExistingSystemAdministratorsCanAddSystemAdministratorGroupToAnotherUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Folder Not Found.
        /// </summary>
        internal static string ParentFolderNotFound {
            get {
                return ResourceManager.GetString("ParentFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role Is Associated With Users And Cannot Be Deleted {0}.
        /// </summary>
        internal static string RoleIsAssociatedWithUsersAndCannotBeDeleted {
            get {
                return ResourceManager.GetString("RoleIsAssociatedWithUsersAndCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role Is System Defined Role And Cannot Be Deleted {0}.
        /// </summary>
        internal static string RoleIsSystemDefinedRoleAndCannotBeDeleted {
            get {
                return ResourceManager.GetString("RoleIsSystemDefinedRoleAndCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role With ID Does Not Exist And Cannot Be Deleted {0}.
        /// </summary>
        internal static string RoleWithIDDoesNotExistAndCannotBeDeleted {
            get {
                return ResourceManager.GetString("RoleWithIDDoesNotExistAndCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role With ID Does Not Exist And Cannot Be Updated {0}.
        /// </summary>
        internal static string RoleWithIDDoesNotExistAndCannotBeUpdated {
            get {
                return ResourceManager.GetString("RoleWithIDDoesNotExistAndCannotBeUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Role With Name Already Exists {0}.
        /// </summary>
        internal static string RoleWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("RoleWithNameAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Asset Was Not Found {0}.
        /// </summary>
        internal static string SelectedAssetWasNotFound {
            get {
                return ResourceManager.GetString("SelectedAssetWasNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service Host Name Configuration Is Missing.
        /// </summary>
        internal static string ServiceHostNameConfigurationIsMissing {
            get {
                return ResourceManager.GetString("ServiceHostNameConfigurationIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Administrators Role Must Contain System Administrators Group.
        /// </summary>
        internal static string SystemAdministratorsRoleMustContainSystemAdministratorsGroup {
            get {
                return ResourceManager.GetString("SystemAdministratorsRoleMustContainSystemAdministratorsGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This File Has No Associated Folder.
        /// </summary>
        internal static string ThisFileHasNoAssociatedFolder {
            get {
                return ResourceManager.GetString("ThisFileHasNoAssociatedFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This File Is No Longer Marked As Deleted.
        /// </summary>
        internal static string ThisFileIsNoLongerMarkedAsDeleted {
            get {
                return ResourceManager.GetString("ThisFileIsNoLongerMarkedAsDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Copy File Attachment For File {0}.
        /// </summary>
        internal static string UnableToCopyFileAttachmentForFile {
            get {
                return ResourceManager.GetString("UnableToCopyFileAttachmentForFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Delete As It Contains One Or More Production Workflows {0}.
        /// </summary>
        internal static string UnableToDeleteAsItContainsOneOrMoreProductionWorkflows {
            get {
                return ResourceManager.GetString("UnableToDeleteAsItContainsOneOrMoreProductionWorkflows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable To Roll Forward File Attachment For File {0}.
        /// </summary>
        internal static string UnableToRollForwardFileAttachmentForFile {
            get {
                return ResourceManager.GetString("UnableToRollForwardFileAttachmentForFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Account No Longer Exists On The System.
        /// </summary>
        internal static string UserAccountNoLongerExistsOnTheSystem {
            get {
                return ResourceManager.GetString("UserAccountNoLongerExistsOnTheSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Folder Could Not Be Created As System Configuration Setting Users Folder ID Has Not Been Set.
        /// </summary>
        internal static string UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet {
            get {
                return ResourceManager.GetString("UserFolderCouldNotBeCreatedAsSystemConfigurationSettingUsersFolderIDHasNotBeenSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Role Already Exists.
        /// </summary>
        internal static string UserRoleAlreadyExists {
            get {
                return ResourceManager.GetString("UserRoleAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Role With Name Already Exists {0}.
        /// </summary>
        internal static string UserRoleWithNameAlreadyExists {
            get {
                return ResourceManager.GetString("UserRoleWithNameAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username Provided Is Already Being Used.
        /// </summary>
        internal static string UsernameProvidedIsAlreadyBeingUsed {
            get {
                return ResourceManager.GetString("UsernameProvidedIsAlreadyBeingUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Content Has Not Yet Been Published To Test Or Production.
        /// </summary>
        internal static string WebContentHasNotYetBeenPublishedToTestOrProduction {
            get {
                return ResourceManager.GetString("WebContentHasNotYetBeenPublishedToTestOrProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Assign The Cluster Administration Permission To Yourself.
        /// </summary>
        internal static string YouCannotAssignTheClusterAdministrationPermissionToYourself {
            get {
                return ResourceManager.GetString("YouCannotAssignTheClusterAdministrationPermissionToYourself", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You Cannot Revoke Your Own Cluster Administration Permission.
        /// </summary>
        internal static string YouCannotRevokeYourOwnClusterAdministrationPermission {
            get {
                return ResourceManager.GetString("YouCannotRevokeYourOwnClusterAdministrationPermission", resourceCulture);
            }
        }
    }
}
