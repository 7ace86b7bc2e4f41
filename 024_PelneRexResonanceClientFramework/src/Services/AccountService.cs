using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Services
{
    /// <summary>
    /// Provider functionality to access authentication and cluster information on the resonance server.
    /// </summary>
    public class AccountService : ServiceBase
    {
        /// <summary>
        /// Get the list of clients available to the given user.
        /// </summary>
        /// <param name="serverName">The server to access</param>
        /// <param name="username">The username to access as</param>
        /// <param name="password">The password to use</param>
        /// <returns>Available clients</returns>
        public static ClientList GetClients(string serverName, string username, SensitiveText password)
        {
            // The same endpoint is reached by the parameterless overload; this one passes explicit
            // credentials so it can run before a session exists.
            var uri = "api/Users/CurrentUser/Clients";
            // The call is logged with the user name before the request so a failing sign-in still
            // leaves a trace of who tried and which endpoint.
            LoginHelper.LogAuthenticationAPICall(serverName, username, uri);
            var result = PerformAPIWebRequest<ClientList>(serverName, username, password, uri, APIRequestVerb.Get);
            // Logged only after a successful return; if the request throws, no completion entry is
            // written.
            LoginHelper.LogAuthenticationAPICallComplete(uri);
            return result;
        }
 
        /// <summary>
        /// Get the list of clients available to the current user.
        /// </summary>
        /// <returns>Available clients</returns>
        public static ClientList GetClients()
        {
            var uri = "api/Users/CurrentUser/Clients";
            // Uses the session's server name and no user name, since the request runs on the
            // stored session rather than on supplied credentials.
            LoginHelper.LogAnonymousAuthenticationAPICall(ClientSession.ServerName, uri);
            var result = PerformAPIWebRequest<ClientList>(uri, APIRequestVerb.Get);
            LoginHelper.LogAuthenticationAPICallComplete(uri);
            return result;
        }

        /// <summary>
        /// Get the number of clients for the given user
        /// </summary>
        /// <param name="userID"></param>
        /// <returns>number of clients</returns>
        public static int GetNumberOfClientsForUser(Guid userID)
        {
            // The user ID is placed into the path through its default Guid formatting.
            var uri = $"api/Users/NumberOfClientsForUser/{userID}";
            var result = PerformAPIWebRequest<int>(uri, APIRequestVerb.Get);
            return result;
        }

        /// <summary>
        /// Clear the saved token so that the user has to login again with user name and password
        /// </summary>
        public static void ResetToken()
        {
            // After this, calls that rely on the stored token need a fresh Login with user name
            // and password.
            ResetAuthorizationToken();
        }

        /// <summary>
        /// Logs into the system and saves the security token provided.
        /// </summary>
        /// <param name="serverName">The server to access</param>
        /// <param name="username">The username to access as</param>
        /// <param name="password">The password to use</param>
        /// <returns>Details about the logged in user</returns>
        public static LoginDetails Login(string serverName, string username, SensitiveText password)
        {
            var uri = "api/Users/CurrentUser/Login";
            LoginHelper.LogAuthenticationAPICall(serverName, username, uri);
            // Login is a GET; the credentials travel through the request helper rather than as a
            // payload.
            var result = PerformAPIWebRequest<LoginDetails>(serverName, username, password, uri, APIRequestVerb.Get);
            LoginHelper.LogAuthenticationAPICallComplete(uri);
            return result;
        }

        /// <summary>
        /// Get the private folder ID for the current user. If this is the first time the user has accessed this method,
        /// the private folder will be created.
        /// </summary>
        /// <returns>User folder ID</returns>
        public static Guid GetCurrentUserPrivateFolderID()
        {
            // The server may create the folder on first call, so this GET is not free of side
            // effects.
            return PerformAPIWebRequest<Guid>("api/Users/CurrentUser/PrivateFolderID", APIRequestVerb.Get);
        }

        /// <summary>
        /// Get the server version currently running
        /// </summary>
        /// <returns>Server version</returns>
        public static string GetServerVersion()
        {
            return PerformAPIWebRequest<string>("api/Cluster/Version", APIRequestVerb.Get);
        }

        /// <summary>
        /// Get details about the current license.
        /// </summary>
        /// <returns>License details</returns>
        public static LicenseDetail GetLicenseDetails()
        {
            return PerformAPIWebRequest<LicenseDetail>("api/Cluster/License", APIRequestVerb.Get);
        }

        /// <summary>
        /// Get the server machine code for the current license.
        /// </summary>
        /// <returns>Machine code</returns>
        public static string GetServerMachineCode()
        {
            return PerformAPIWebRequest<string>("api/Cluster/MachineCode", APIRequestVerb.Get);
        }

        /// <summary>
        /// Gets the login settings for all tenants
        /// </summary>
        /// <returns>the login settings for all tenants</returns>
        public static async Task<List<LoginSettings>> GetLoginSettingsAsync(string serverName)
        {
            var uri = "api/Cluster/LoginSettings";
            LoginHelper.LogAnonymousAuthenticationAPICall(serverName, uri);
            // The server name is passed explicitly because these settings are needed before
            // sign-in, when the session may not yet know a server.
            var result = await PerformAPIWebRequestAsync<List<LoginSettings>>(uri, APIRequestVerb.Get, null, null, serverName);
            LoginHelper.LogAuthenticationAPICallComplete(uri);
            return result;
        }

        /// <summary>
        /// Get details about the connection detail for the current tenant.
        /// </summary>
        /// <returns>Details about the current client</returns>
        public static ClientFullDetails GetFullClientDetails()
        {
            var uri = "api/Cluster/CurrentClient";
            LoginHelper.LogAnonymousAuthenticationAPICall(ClientSession.ServerName, uri);
            var result = PerformAPIWebRequest<ClientFullDetails>(uri, APIRequestVerb.Get);
            LoginHelper.LogAuthenticationAPICallComplete(uri);
            return result;
        }

        /// <summary>
        /// Update details about the connection detail for the current tenant.
        /// </summary>
        /// <param name="client">Details about the current client</param>
        public static void UpdateFullClientDetails(ClientFullDetails client)
        {
            // The returned details are not used; only success or failure matters here.
            PerformAPIWebRequest<ClientFullDetails>("api/Cluster/CurrentClient", APIRequestVerb.Post, client);
            // Runs only after the update has returned, so the Databases collection is reread with
            // the changed tenant details.
            ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(Databases), false);
        }

        /// <summary>
        /// Get details about the logged in user.
        /// </summary>
        /// <returns>Details about the current user</returns>
        public static User GetAllUserDetails()
        {
            return PerformAPIWebRequest<User>("api/Users/CurrentUser", APIRequestVerb.Get);
        }

        /// <summary>
        /// Return all other user names
        /// </summary>
        public static List<string> GetAllOtherUserNames()
        {
            return PerformAPIWebRequest<List<string>>("api/Users/CurrentUser/AllOtherUserNames", APIRequestVerb.Get);
        }

        /// <summary>
        /// Fetch all users.
        /// </summary>
        /// <returns>All users</returns>
        public static List<User> GetAllUsers()
        {
            return PerformAPIWebRequest<List<User>>("api/Users", APIRequestVerb.Get);
        }

        /// <summary>
        /// Fetch all cluster users (including users that are not assigned to a tenant).
        /// </summary>
        /// <returns>All users</returns>
        public static List<User> GetAllClusterUsers()
        {
            return PerformAPIWebRequest<List<User>>("api/Users/ClusterUsers", APIRequestVerb.Get);
        }

        /// <summary>
        /// Fetch all groups.
        /// </summary>
        /// <returns>All groups</returns>
        public static List<UserGroup> GetAllGroups()
        {
            return PerformAPIWebRequest<List<UserGroup>>("api/Groups", APIRequestVerb.Get);
        }

        /// <summary>
        /// Fetch all groups with their respective users populated.
        /// </summary>
        /// <returns>All groups with users</returns>
        public static List<UserGroup> GetAllGroupsWithUsers()
        {
            return PerformAPIWebRequest<List<UserGroup>>("api/Groups/WithUsers", APIRequestVerb.Get);
        }

        /// <summary>
        /// Create a new group.
        /// </summary>
        /// <param name="name">Name of the group to create</param>
        /// <param name="description">Description of the group to create</param>
        /// <param name="isActive">Whether the group is active or not</param>
        /// <param name="inactiveMinutesBeforeLogout">Number of minutes of inactivity before group is logged out</param>
        /// <param name="permissions">Permissions available to this group</param>
        /// <param name="users">User IDs to assign to this group</param>
        /// <returns>Newly created group</returns>
        public static UserGroup CreateGroup(
            string name,
            string description,
            bool isActive,
            int inactiveMinutesBeforeLogout,
            List<string> permissions,
            List<Guid> users)
        {
            // The separate ID lists go into a creation model; the server returns the full group,
            // including its assigned ID.
            var newGroup = new CreateNewGroupModel
            {
                Name = name,
                Description = description,
                IsActive = isActive,
                InactiveMinutesBeforeLogout = inactiveMinutesBeforeLogout,
                Permissions = permissions,
                Users = users
            };
            return PerformAPIWebRequest<UserGroup>("api/Groups", APIRequestVerb.Post, newGroup);
        }

        /// <summary>
        /// Delete the provided group
        /// </summary>
        /// <param name="groupID">ID of the group to delete</param>
        public static void DeleteGroup(Guid groupID)
        {
            PerformAPIWebRequest($"api/Groups/{groupID}", APIRequestVerb.Delete);
        }

        /// <summary>
        /// Clone the provided group
        /// </summary>
        /// <param name="groupID">ID of the group to clone</param>
        /// <param name="newName">Name of the cloned group</param>
        /// <returns>Clone of this group</returns>
        public static UserGroup CloneGroup(Guid groupID, string newName)
        {
            var uri = $"api/Groups/{groupID}/Clone";
            // The new name is sent as the whole request body, not as a query value.
            return PerformAPIWebRequest<UserGroup>(uri, APIRequestVerb.Post, newName);
        }

        /// <summary>
        /// Update the provided group's settings
        /// </summary>
        /// <param name="userGroup">Details about the UserGroup to update. ID needs to be correct.</param>
        public static void UpdateGroup(UserGroup userGroup)
        {
            // The whole group is sent; the server picks the group to change by its ID, so an unset
            // ID will not match the intended group.
            PerformAPIWebRequest("api/Groups", APIRequestVerb.Put, userGroup);
        }

        /// <summary>
        /// Fetch all permissions
        /// </summary>
        /// <returns>All permissions</returns>
        public static List<UserPermission> GetAllPermissions()
        {
            return PerformAPIWebRequest<List<UserPermission>>("api/Groups/Permissions", APIRequestVerb.Get);
        }

        /// <summary>
        /// Creates a new user.
        /// </summary>
        /// <param name="username">The username for the user</param>
        /// <param name="displayName">The display name to show for the user</param>
        /// <param name="email">The e-mail address for the user</param>
        /// <param name="isApproved">Whether the user is approved and active</param>
        /// <param name="password">The password to use</param>
        /// <param name="notificationEmail">The email address the user wants to get notifications to</param>
        /// <param name="groups">Full list of groups the user is a member of</param>
        /// <returns>Newly created user</returns>
        public static CreateUserResponse CreateUser(
            string username,
            string displayName,
            string email,
            bool isApproved,
            List<string> groups,
            string password,
            string notificationEmail)
        {
            // The group list is copied into a new collection, so later changes to the caller's
            // list do not touch the payload; a null list throws here before any request is sent.
            var newUser = new NewUser
            {
                Username = username,
                DisplayName = displayName,
                Email = email,
                IsApproved = isApproved,
                Groups = new ObservableCollection<string>(groups),
                Password = password,
                NotificationEmail = notificationEmail
            };
            // The password is sent in plain form inside the payload body.
            return PerformAPIWebRequest<CreateUserResponse>("api/Users", APIRequestVerb.Post, newUser);
        }

        /// <summary>
        /// Add cluster user to new user.
        /// </summary>
        /// <param name="id">The cluster user id</param>
        /// <param name="groups">Full list of groups the user is a member of</param>
        /// <returns>Newly created user</returns>
        public static CreateUserResponse AddClusterUserToTenant(
            Guid id,
            List<string> groups)
        {
            // Only the ID and groups are set; the cluster user already holds the rest of the
            // details.
            var newUser = new NewUser
            {
                ID = id, 
                Groups = new ObservableCollection<string>(groups)
            };
            return PerformAPIWebRequest<CreateUserResponse>("api/Users/AddClusterUserToTenant", APIRequestVerb.Post, newUser);
        }

        /// <summary>
        /// Update the provided user's settings
        /// </summary>
        /// <param name="user">Details about the User to update. ID needs to be correct.</param>
        public static User UpdateUserDetails(User user)
        {
            // The server's version of the user is returned, so callers should take this object
            // rather than keep the one they sent.
            return PerformAPIWebRequest<User>("api/Users", APIRequestVerb.Put, user);
        }

        /// <summary>
        /// Delete the provided user
        /// </summary>
        /// <param name="userID">ID of the user to delete</param>
        public static void DeleteUser(Guid userID)
        {
            // A user type is named only to pick the generic overload; the reply is discarded.
            PerformAPIWebRequest<User>($"api/Users/{userID}", APIRequestVerb.Delete);
        }

        /// <summary>
        /// Delete the provided  cluster user
        /// </summary>
        /// <param name="userID">ID of the user to delete</param>
        public static void DeleteClusterUser(Guid userID)
        {
            // Goes to a separate endpoint from DeleteUser, which removes a user from the tenant.
            PerformAPIWebRequest<User>($"api/Users/DeleteClusterUser/{userID}", APIRequestVerb.Delete);
        }

        /// <summary>
        /// Reset the password for the given user
        /// </summary>
        /// <param name="userID">ID of the user to reset password</param>
        public static void ResetUserPassword(Guid userID)
        {
            PerformAPIWebRequest($"api/Users/{userID}/ResetPassword", APIRequestVerb.Post);
        }

        /// <summary>
        /// Reset the password for the given user
        /// </summary>
        public static async Task ResetUserPasswordUsingUserNameAsync(string serverName, string userName)
        {
            // Sent without authentication because the user cannot sign in; the user name travels
            // as a query value and the body is empty.
            await PerformAnonAPIWebRequestAsync(serverName, $"api/Users/ResetPasswordUsingUserName", APIRequestVerb.Post, null, new NameValueCollection
            {
                { "userName", userName }
            });
        }

        /// <summary>
        /// Reset the password for the given user
        /// </summary>
        public static async Task ResetUserPasswordUsingEmailAsync(string serverName, string email)
        {
            // Same anonymous flow as the user name variant, with the e-mail address as the query
            // key.
            await PerformAnonAPIWebRequestAsync(serverName, $"api/Users/ResetPasswordUsingEmail", APIRequestVerb.Post, null, new NameValueCollection
            {
                { "email", email }
            });
        }

        /// <summary>
        /// Retrieves password policy
        /// </summary>
        /// <returns>password policy</returns>
        public static PasswordPolicy GetPasswordPolicy()
        {
            var uri = "api/Users/PasswordPolicy";
            // Logged as anonymous because the policy may be read on screens shown before sign-in.
            LoginHelper.LogAnonymousAuthenticationAPICall(ClientSession.ServerName, uri);
            var result = PerformAPIWebRequest<PasswordPolicy>(uri, APIRequestVerb.Get);
            LoginHelper.LogAuthenticationAPICallComplete(uri);
            return result;
        }

        /// <summary>
        /// Retrieves password policy
        /// </summary>
        /// <returns>password policy</returns>
        public static async Task<PasswordPolicy> GetPasswordPolicyAsync()
        {
            const string getPasswordPolicyUri = "api/Users/PasswordPolicy";
            LoginHelper.LogAnonymousAuthenticationAPICall(ClientSession.ServerName, getPasswordPolicyUri);
            // Same endpoint and logging as the synchronous version; the two should stay in step.
            var result = await PerformAPIWebRequestAsync<PasswordPolicy>(getPasswordPolicyUri, APIRequestVerb.Get);
            LoginHelper.LogAuthenticationAPICallComplete(getPasswordPolicyUri);
            return result;
        }

        /// <summary>
        /// Unlocks the given user account
        /// </summary>
        /// <param name="userID">ID of the user to unlock</param>
        /// <returns>Indicates success or failure unlocking user account</returns>
        public static bool UnlockUserAccount(Guid userID)
        {
            // The server reports success as a bool, so a false result is a normal outcome and not
            // an exception.
            return PerformAPIWebRequest<bool>($"api/Users/{userID}/Unlock", APIRequestVerb.Put);
        }

        /// <summary>
        /// Get the private folder ID for the provided user
        /// </summary>
        /// <returns>Private folder ID for this user</returns>
        /// <param name="userID">The ID of the user to check</param>
        public static Guid GetUserPrivateFolderID(Guid userID)
        {
            return PerformAPIWebRequest<Guid>($"api/Users/{userID}/PrivateFolderID", APIRequestVerb.Get);
        }

        /// <summary>
        /// Set the private folder ID for the provided user
        /// </summary>
        /// <param name="userID">The ID of the user to set</param>
        /// <param name="folderID">The ID to use for the user's private folder</param>
        public static void SetUserPrivateFolderID(Guid userID, Guid folderID)
        {
            // The folder ID goes in the query string and the body is left empty.
            PerformAPIWebRequest($"api/Users/{userID}/PrivateFolderID", APIRequestVerb.Put, null, new NameValueCollection
            {
                { "folderID", folderID.ToString() }
            });
        }

        /// <summary>
        /// Class for PUT payload for ChangeUserDetails
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        private class ChangeDetailsPayload<T1, T2>
        {
            /// <summary>
            /// ChangeDetailsPayload
            /// </summary>
            /// <param name="password"></param>
            /// <param name="displayName"></param>
            public ChangeDetailsPayload(T1 password, T2 displayName)
            {
                Password = password;
                DisplayName = displayName;
            }

            /// <summary>
            /// Password
            /// </summary>
            public T1 Password { get; set; }

            /// <summary>
            /// DisplayName
            /// </summary>
            public T2 DisplayName { get; set; }
        }

        /// <summary>
        /// Updates the current logged in user's password and/or display name.
        /// The user can only change their display name and cannot set an e-mail address
        /// or reset their own password.
        /// </summary>
        /// <param name="password">The current password of the user for confirmation</param>
        /// <param name="displayName">The new display name for the user</param>
        /// <returns>Info about the updated user</returns>
        public static User ChangeUserDetails(string password, string displayName)
        {
            // The current password confirms the change and is sent along with the new display
            // name.
            return PerformAPIWebRequest<User>("api/Users/CurrentUser/ChangeDetails", APIRequestVerb.Put, new ChangeDetailsPayload<string, string>(password, displayName));
        }

        /// <summary>
        /// Class for PUT payload for ChangePassword
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <typeparam name="T3"></typeparam>
        private class ChangePasswordPayload<T1, T2, T3>
        {
            /// <summary>
            /// ChangePasswordPayload
            /// </summary>
            /// <param name="oldPassword"></param>
            /// <param name="newPassword"></param>
            /// <param name="confirmNewPassword"></param>
            public ChangePasswordPayload(T1 oldPassword, T2 newPassword, T3 confirmNewPassword)
            {
                OldPassword = oldPassword;
                NewPassword = newPassword;
                ConfirmNewPassword = confirmNewPassword;
            }

            /// <summary>
            /// OldPassword
            /// </summary>
            public T1 OldPassword { get; set; }

            /// <summary>
            /// NewPassword
            /// </summary>
            public T2 NewPassword { get; set; }

            /// <summary>
            /// ConfirmNewPassword
            /// </summary>
            public T3 ConfirmNewPassword { get; set; }
        }

        /// <summary>
        /// Changes the password of the current logged in user.
        /// </summary>
        /// <param name="oldPassword">The current password of the user</param>
        /// <param name="newPassword">The new password of the user</param>
        public static void ChangePassword(string oldPassword, string newPassword)
        {
            // The new password is passed twice because the payload has a confirmation field;
            // matching entries must already be checked by the caller.
            PerformAPIWebRequest("api/Users/CurrentUser/ChangePassword", APIRequestVerb.Put, new ChangePasswordPayload<string, string, string>(oldPassword, newPassword, newPassword));
        }

        /// <summary>
        /// Load the current user's personalization settings.
        /// </summary>
        /// <returns>The user settings</returns>
        public static UserPersonalizationSettings LoadCurrentUserPersonalizationSettings()
        {
            // The server returns the settings as one serialized string, which is turned into
            // objects on this side.
            return UserPersonalizationSettings.Deserialize(PerformAPIWebRequest<string>($"api/Users/CurrentUser/Settings", APIRequestVerb.Get));
        }

        /// <summary>
        /// Fetch a single setting for the current user.
        /// </summary>
        /// <param name="settingName">The name of the setting to load</param>
        /// <returns>Details of the user's setting</returns>
        public static UserPersonalizationSetting LoadCurrentUserPersonalizationSetting(string settingName)
        {
            // The setting name goes into the path unescaped, so names holding path characters
            // change the route.
            return UserPersonalizationSetting.Deserialize(PerformAPIWebRequest<string>($"api/Users/CurrentUser/Settings/{settingName}", APIRequestVerb.Get));
        }

        /// <summary>
        /// Fetch a single setting for the selected user.
        /// </summary>
        /// <param name="userName">User name to load settings for</param>
        /// <param name="settingName">The name of the setting to load</param>
        /// <returns>Details of the user's setting</returns>
        public static UserPersonalizationSetting LoadUserPersonalizationSetting(string userName, string settingName)
        {
            // Another user's setting uses a separate route, with the user named in the query
            // rather than the path.
            return UserPersonalizationSetting.Deserialize(PerformAPIWebRequest<string>($"api/Users/Settings/{settingName}", APIRequestVerb.Get, null, new NameValueCollection
            {
                { "userName", userName }
            }));
        }

        /// <summary>
        /// Save the provided user's personalization setting.
        /// </summary>
        /// <param name="setting">The settings for the current user to save</param>
        public static void SaveCurrentUserPersonalizationSetting(UserPersonalizationSetting setting)
        {
            // The setting is serialized to a string first and that string becomes the request
            // body, matching the string form the load calls expect.
            PerformAPIWebRequest($"api/Users/CurrentUser/Settings", APIRequestVerb.Put, setting.GetSerializedString());
        }

        /// <summary>
        /// Save the provided user's personalization setting.
        /// </summary>
        /// <param name="userName">User name to save settings for</param>
        /// <param name="setting">The settings for the current user to save</param>
        public static void SaveUserPersonalizationSetting(string userName, UserPersonalizationSetting setting)
        {
            // Same serialized body as the current-user save, with the target user named in the
            // query.
            PerformAPIWebRequest($"api/Users/Settings", APIRequestVerb.Put, setting.GetSerializedString(), new NameValueCollection
            {
                { "userName", userName }
            });
        }
    }
}
