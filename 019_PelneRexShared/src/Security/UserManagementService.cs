/*
 * Looks users up in the native user table, in Keycloak, or in both, depending on the settings
 * passed in together with a database connection string. Single lookups try the native table first
 * and go to Keycloak only when nothing was found there, while list methods concatenate native
 * results with Keycloak results. Keycloak is used only when it is the configured provider and both
 * its address and realm are non-blank. Keycloak-side failures go to HandleException and are
 * swallowed, so native results still come back, while other failures are handled and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Events;
using PelneRex.Shared.Security.Keycloak;

namespace PelneRex.Shared.Security
{

    public class UserManagementService
    {
        private readonly UserManagementSettings _settings;
        private readonly string _pulseConnectionString;

        public UserManagementService(UserManagementSettings settings, string pulseConnectionString)
        {
            _pulseConnectionString = pulseConnectionString;
            _settings = settings;
        }

        /// <summary>
        /// A null isExternalUser searches both sources, false searches only the native table and
        /// true searches only Keycloak. For example, true with native management enabled skips the
        /// database entirely.
        /// </summary>
        public User GetUser(Guid userID, bool? isExternalUser = null)
        {
            try
            {
                User user = null;
                if (_settings.UseNativeUserManagement)
                {
                    if (!isExternalUser.HasValue || isExternalUser.Value == false)
                        using (var context = ContextHelper.GetPulseContext(_pulseConnectionString, false))
                        {
                            // SingleOrDefault throws if more than one row has this ID; that
                            // exception reaches the outer catch and is rethrown.
                            user = context.AspNetUsers.SingleOrDefault(x => x.UserID == userID)?.ToUser();
                        }
                }
                try
                {
                    if (user == null && _settings.UseExternalUserManagement)
                    {
                        if (!isExternalUser.HasValue || isExternalUser.Value == true)
                        {
                            var provider = _settings.ExternalUserManagementProvider;
                            if (provider == UserManagementProvider.Keycloak && _settings.Keycloak != null && !string.IsNullOrWhiteSpace(_settings.Keycloak.Address) && !string.IsNullOrWhiteSpace(_settings.Keycloak.Realm))
                            {
                                var client = new KeycloakUserManagementClient(_settings);
                                // The Keycloak result is returned directly, null included, so the
                                // user variable is bypassed on this path.
                                return client.GetUser(userID);
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {
                    // Swallowed so that a Keycloak failure yields whatever the native lookup
                    // found, which is null when that lookup ran and found nothing.
                    ex1.HandleException();
                }

                return user;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }
        /// <summary>
        /// Unlike the ID overload there is no source filter. The native table is searched whenever
        /// it is enabled, and Keycloak whenever the native search found nothing.
        /// </summary>
        public User GetUser(string username)
        {
            try
            {
                User user = null;
                if (_settings.UseNativeUserManagement)
                {
                    using (var context = ContextHelper.GetPulseContext(_pulseConnectionString, false))
                    {
                        user = context.AspNetUsers.SingleOrDefault(x => x.UserName == username)?.ToUser();
                    }
                }
                try
                {
                    if (user == null && _settings.UseExternalUserManagement)
                    {
                        var provider = _settings.ExternalUserManagementProvider;
                        if (provider == UserManagementProvider.Keycloak && _settings.Keycloak != null && !string.IsNullOrWhiteSpace(_settings.Keycloak.Address) && !string.IsNullOrWhiteSpace(_settings.Keycloak.Realm))
                        {
                            var client = new KeycloakUserManagementClient(_settings);
                            user = client.GetUser(username);
                        }
                    }
                }
                catch (Exception ex1)
                {
                    ex1.HandleException();
                }

                return user;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }


        /// <summary>
        /// Native users come first, then Keycloak users, so a user present in both sources appears
        /// twice.
        /// </summary>
        public List<User> GetUsers()
        {
            try
            {
                var users = new List<User>();

                if (_settings.UseNativeUserManagement)
                {
                    using (var context = ContextHelper.GetPulseContext(_pulseConnectionString, false))
                    {
                        foreach (var user in context.AspNetUsers)
                        {
                            users.Add(user.ToUser());
                        }
                    }
                }
                try
                {
                    if (_settings.UseExternalUserManagement)
                    {
                        var provider = _settings.ExternalUserManagementProvider;
                        if (provider == UserManagementProvider.Keycloak && _settings.Keycloak != null && !string.IsNullOrWhiteSpace(_settings.Keycloak.Address) && !string.IsNullOrWhiteSpace(_settings.Keycloak.Realm))
                        {
                            // work specifically with the keycloak API Admin interface
                            var client = new KeycloakUserManagementClient(_settings);

                            foreach (var user in client.GetUsers())
                            {
                                users.Add(user);
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {
                    // Native users already gathered are still returned when the Keycloak call
                    // fails.
                    ex1.HandleException();
                }

                return users;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }
        /// <summary>
        /// Null unless external management is enabled. The provider setting is not checked, and
        /// null Keycloak settings also give null.
        /// </summary>
        public string ExternalUserManagementURI
        {
            get
            {
                return _settings?.UseExternalUserManagement == true ? _settings?.Keycloak?.GetUserManagementURI() : null;
            }
        }
        /// <summary>
        /// A null or empty userIDs list means no ID filter, and a null clientID means no tenant
        /// filter. Native results include only approved users and prefer a non-blank
        /// NotificationEmail; a blank notification address falls back to Email.
        /// </summary>
        public List<UserEmail> GetUsersEmails(Guid? clientID = null, List<Guid> userIDs = null)
        {
            try
            {
                List<UserEmail> users = new List<UserEmail>();
                if (_settings.UseNativeUserManagement)
                {
                    using (var context = ContextHelper.GetPulseContext(_pulseConnectionString, false))
                    {
                        IQueryable<AspNetUsers> dbUsers = context.AspNetUsers.AsNoTracking().Where(usr => usr.IsApproved);
                        if (userIDs?.Count > 0)
                        {
                            dbUsers = dbUsers.Where(usr => userIDs.Contains(usr.UserID));
                        }
                        if (clientID != null)
                        {
                            dbUsers = dbUsers.Where(usr => usr.NortaliaUsersInClient.Where(lkup => lkup.ClientID == clientID.Value).Any());
                        }

                        // load detached data to prevent tracking
                        users = dbUsers.Select(usr => new UserEmail
                        {
                            UserID = usr.UserID,
                            UserName = usr.UserName,
                            EmailAddress = string.IsNullOrWhiteSpace(usr.NotificationEmail) ? usr.Email : usr.NotificationEmail
                        }).ToList();
                    }
                }

                try
                {
                    if (_settings.UseExternalUserManagement)
                    {
                        var provider = _settings.ExternalUserManagementProvider;
                        if (provider == UserManagementProvider.Keycloak && _settings.Keycloak != null && !string.IsNullOrWhiteSpace(_settings.Keycloak.Address) && !string.IsNullOrWhiteSpace(_settings.Keycloak.Realm))
                        {
                            // work specifically with the keycloak API Admin interface
                            var client = new KeycloakUserManagementClient(_settings);

                            // Every Keycloak user is fetched and the filters are applied in
                            // memory. No approval filter is applied on this side.
                            var allUsers = client.GetUsers();
                            if (userIDs?.Count > 0)
                            {
                                allUsers = allUsers.Where(usr => userIDs.Contains(usr.ID)).ToList();
                            }
                            // External users have no tenant data of their own, so tenant
                            // membership is read from the native NortaliaUsersInClient table and
                            // matched on user ID.
                            if (clientID != null)
                            {
                                using (var context = ContextHelper.GetPulseContext(_pulseConnectionString, false))
                                {
                                    // Tenant membership IDs are loaded into a list first, so the
                                    // in-memory filter compares against plain GUIDs.
                                    var usersInTenant = context.NortaliaUsersInClient.Where(t => t.ClientID == clientID).Select(t => t.UserID).ToList();
                                    allUsers = allUsers.Where(usr => usersInTenant.Contains(usr.ID)).ToList();
                                }
                            }

                            // Keycloak results are appended after native ones, so a user in both
                            // sources is listed twice, and the address here is always the Keycloak
                            // email.
                            users.AddRange(allUsers.Select(usr => new UserEmail
                            {
                                UserID = usr.ID,
                                UserName = usr.Username,
                                EmailAddress = usr.Email
                            }));
                        }
                    }
                }
                catch (Exception ex1)
                {
                    ex1.HandleException();
                }

                return users;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }
    }
}
