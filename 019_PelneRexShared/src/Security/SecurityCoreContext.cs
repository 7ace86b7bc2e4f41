/*
 * Wraps an Entity Framework Core ClientOpsContext to answer security questions (user IDs, group
 * memberships, effective permissions), to read and write per-user personalization settings, and to
 * sync linked-node user groups. The context is owned and disposed only when it was built from a
 * connection string; a passed-in context is borrowed. Read methods query with AsNoTracking, while
 * SaveUserPersonalizationSetting and UpdateLinkedNodeUserGroups only change tracked entities, so
 * nothing is written until SubmitChanges is called. Group lookups always add the Everyone group,
 * and Administrators membership expands to every permission. Each method logs a failure through
 * LoggerHelper and rethrows it.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Personalization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Shared.Security
{
    /// <summary>
    /// Security data-access facade whose lifetime decides, through CanDispose, whether the
    /// underlying ClientOpsContext is disposed with it.
    /// </summary>
    public class SecurityCoreContext : IDisposable
    {
        /// <summary>
        /// Builds its own context through ContextHelper, so this instance owns it and Dispose will
        /// release it.
        /// </summary>
        public SecurityCoreContext(string connectionString)
        {
            this.Context = ContextHelper.GetClientOpsContext(connectionString);
            this.CanDispose = true;
        }
     

        /// <summary>
        /// Borrows an existing context; the caller keeps ownership, so Dispose leaves it open and
        /// the caller can keep using it or save its changes.
        /// </summary>
        public SecurityCoreContext(ClientOpsContext context)
        {
            this.Context = context;
            this.CanDispose = false;
        }

        /// <summary>
        /// Public and settable, so a caller can hand ownership over or take it back after
        /// construction; Dispose reads it at call time.
        /// </summary>
        public bool CanDispose { get; set; }

        public ClientOpsContext Context { get; set; }

        /// <summary>
        /// Any exception thrown while disposing the context is swallowed. Context is not cleared
        /// afterwards, so the property still refers to the disposed instance.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (this.CanDispose && this.Context != null)
                {
                    this.Context.Dispose();
                }
            }
			catch (Exception)
			{
			}
        }

        /// <summary>
        /// Persists every pending tracked change on the context, including those made by
        /// SaveUserPersonalizationSetting and UpdateLinkedNodeUserGroups; with a null Context it
        /// does nothing.
        /// </summary>
        public void SubmitChanges()
        {
            this.Context?.SaveChanges();
        }

        /// <summary>
        /// Pass-through DbSet properties; several carry names that differ from the context's own,
        /// e.g. PermissionsInGroups exposes UserPermissionsInGroups and UserDetails exposes
        /// OpUsers.
        /// </summary>
        public DbSet<DataModels.Client.UsersInGroups> UsersInGroups
        {
            get
            {
                return this.Context.UsersInGroups;
            }
        }
        
        public DbSet<PermissionsInGroups> PermissionsInGroups
        {
            get
            {
                return this.Context.UserPermissionsInGroups;
            }
        }

        public DbSet<UserDetail> UserDetails
        {
            get
            {
                return this.Context.OpUsers;
            }
        }

        public DbSet<DataModels.Client.UserGroup> UserGroups
        {
            get
            {
                return this.Context.UserGroups;
            }
        }

        public DbSet<EventsUserRegistration> EventsUserRegistrations
        {
            get 
            { 
                return this.Context.EventsUserRegistration; 
            }
        }
              
        /// <summary>
        /// Returns Guid.Empty when no user has the name. SingleOrDefault throws if two users share
        /// the name, and that exception is logged and rethrown.
        /// </summary>
        public Guid GetUserIDForUserName(string userName)
        {
            try
            {
                var user = this.Context.OpUsers.AsNoTracking().SingleOrDefault(user => user.UserName == userName);
                if (user != null)
                {
                    return user.UserID;
                }
                return Guid.Empty;
            }
            catch (Exception ex)
            {
                // Logs with a fixed category and rethrows with a bare throw, which keeps the
                // original stack trace for the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Joins memberships to their groups and, when onlyActive is true, drops inactive groups.
        /// Example: a user in active A and inactive B gets [A, Everyone] with onlyActive true, and
        /// [A, B, Everyone] with false.
        /// </summary>
        public List<Guid> GetGroupIDsForUserID(Guid userID, bool onlyActive)
        {
            try
            {
                var groupIDs = (from userGroup in this.Context.UsersInGroups.AsNoTracking()
                                where
                                    userGroup.UserID == userID && (!onlyActive || userGroup.Group.IsActive)
                                select userGroup.Group.ID).ToList();
                // The Everyone group is implicit, so it is appended unless already stored as an
                // explicit membership; this keeps the result free of that duplicate and never
                // empty.
                if (!groupIDs.Contains(PulsePermissions.EveryoneGroupID))
                {
                    groupIDs.Add(PulsePermissions.EveryoneGroupID);
                }
                return groupIDs;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same as the ID-based lookup but matches through the membership's User navigation; an
        /// unknown user name still returns a list holding only the Everyone group ID.
        /// </summary>
        public List<Guid> GetGroupIDsForUserName(string userName, bool onlyActive)
        {
            try
            {
                var groupIDs = (from userGroup in this.Context.UsersInGroups.AsNoTracking()
                                where
                                    userGroup.User.UserName == userName && (!onlyActive || userGroup.Group.IsActive)
                                select userGroup.Group.ID).ToList();
                if (!groupIDs.Contains(PulsePermissions.EveryoneGroupID))
                {
                    groupIDs.Add(PulsePermissions.EveryoneGroupID);
                }
                return groupIDs;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns group names instead of IDs; the Everyone check compares by name, so a stored
        /// group with that name also stops the append.
        /// </summary>
        public List<string> GetGroupsForUserID(Guid userID, bool onlyActive)
        {
            try
            {
                var groupNames = (from userGroup in this.Context.UsersInGroups.AsNoTracking()
                                  where
                                      userGroup.UserID == userID && (!onlyActive || userGroup.Group.IsActive)
                                  select userGroup.Group.Name).ToList();
                if (!groupNames.Contains(PulsePermissions.EveryoneGroupName))
                {
                    groupNames.Add(PulsePermissions.EveryoneGroupName);
                }
                return groupNames;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns untracked group entities, so edits to them are not saved by SubmitChanges.
        /// </summary>
        public List<DataModels.Client.UserGroup> GetGroupObjectsForUserID(Guid userID, bool onlyActive)
        {
            try
            {
                var goups = (from userGroup in this.Context.UsersInGroups.AsNoTracking()
                             where
                                 userGroup.UserID == userID && (!onlyActive || userGroup.Group.IsActive)
                             select userGroup.Group).ToList();

                // When Everyone is missing, a stand-alone object is built with only ID, Name and
                // IsSystemDefined set; its other properties keep their defaults, whatever
                // onlyActive was.
                if (!goups.Any(uG => uG.ID == PulsePermissions.EveryoneGroupID))
                {
                    goups.Add(new DataModels.Client.UserGroup()
                    {
                        ID = PulsePermissions.EveryoneGroupID,
                        Name = PulsePermissions.EveryoneGroupName,
                        IsSystemDefined = true
                    });
                }

                return goups;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Effective permission names for a user. Administrators membership is checked without
        /// looking at the group's IsActive flag; the Everyone group is not added here, so only
        /// stored memberships contribute.
        /// </summary>
        public List<string> GetPermissionsForUserID(string clientAccessConnection, Guid userID, bool isCloudNode, Guid clientID, bool skipLicenseCheck = false)
        {
            try
            {
                List<string> permissions = null;

                // If the user is in the "Administrators" group, then enable all permissions. These permissions may not be explicitly
                // stored in the PermissionsInGroup, but they are always granted.
                var isUserinAdminGroup = this.Context.UsersInGroups.AsNoTracking().Where(uig => uig.UserID == userID && uig.GroupID == PulsePermissions.AdministratorsGroupID).Any();
                // Administrators get every name in the UserPermissions table, even names never
                // linked to that group.
                if (isUserinAdminGroup)
                {
                    permissions = this.Context.UserPermissions.AsNoTracking()
                        .Select(up => up.Name).ToList();
                }
                else
                {
                    // Get the distinct permissions of the active groups the user belongs to.
                    permissions = (from groupPermissionIndex in this.Context.UserPermissionsInGroups.AsNoTracking()
                              where groupPermissionIndex.Group != null &&
                                          groupPermissionIndex.Group.IsActive
                                          && groupPermissionIndex.Group.UsersInGroups.Any(
                                              u => u.UserID == userID)
                              orderby groupPermissionIndex.PermissionName
                              select groupPermissionIndex.PermissionName).Distinct().ToList();
                }

                // Otherwise the result holds one copy of each permission name from active groups
                // that list the user; a user with no active groups gets an empty list, never null.
                return permissions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Three outcomes: null for an unknown user, an empty settings object when nothing is
        /// stored, otherwise the stored string deserialized.
        /// </summary>
        public UserPersonalizationSettings LoadUserPersonalizationSettings(string userName)
        {
            try
            {
                var user = this.Context.OpUsers.AsNoTracking().SingleOrDefault(usr => usr.UserName == userName);
                if (user == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(user.PersonalizationSettings))
                {
                    return new UserPersonalizationSettings();
                }
                return UserPersonalizationSettings.Deserialize(user.PersonalizationSettings);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// For a known user this never returns null: a missing or unstored setting comes back as a
        /// new object carrying only the requested SettingName.
        /// </summary>
        public UserPersonalizationSetting LoadUserPersonalizationSetting(string userName, string settingName)
        {
            try
            {
                var user = this.Context.OpUsers.AsNoTracking().SingleOrDefault(usr => usr.UserName == userName);
                if (user == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(user.PersonalizationSettings))
                {
                    return new UserPersonalizationSetting { SettingName = settingName };
                }
                else
                {
                    var all = UserPersonalizationSettings.Deserialize(user.PersonalizationSettings);
                    var single = all.GetItem(settingName);
                    if (single == null)
                    {
                        return new UserPersonalizationSetting { SettingName = settingName };
                    }
                    return single;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Unlike the single-argument overload, an unknown user yields an empty settings object
        /// rather than null.
        /// </summary>
        public UserPersonalizationSettings LoadUserPersonalizationSettings(string userName, List<string> settingNames)
        {
            try
            {
                var user = this.Context.OpUsers.AsNoTracking().SingleOrDefault(usr => usr.UserName == userName);
                if (user == null)
                {
                    return new UserPersonalizationSettings();
                }
                else
                {
                    var all = new UserPersonalizationSettings();
                    // With nothing stored the result has no items at all, not placeholders. With
                    // stored data it has one item per requested name, in request order: names [a,
                    // b] with only a stored give [stored a, placeholder b]. A null settingNames
                    // then throws inside the loop.
                    if (!string.IsNullOrEmpty(user.PersonalizationSettings))
                    {
                        var loadedAll = UserPersonalizationSettings.Deserialize(user.PersonalizationSettings);
                        foreach (var settingName in settingNames)
                        {
                            var single = loadedAll.GetItem(settingName);
                            if (single == null)
                            {
                                all.Items.Add(new UserPersonalizationSetting { SettingName = settingName });
                            }
                            else
                            {
                                all.Items.Add(single);
                            }
                        }
                    }
                    return all;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// Null settings and unknown users are ignored silently. The user is loaded with tracking
        /// so the new serialized string is picked up by SubmitChanges.
        /// </summary>
        public void SaveUserPersonalizationSetting(string userName, UserPersonalizationSetting setting)
        {
            try
            {
                if (setting == null)
                {
                    return;
                }
                var user = this.Context.OpUsers.SingleOrDefault(usr => usr.UserName == userName);
                if (user == null)
                {
                    return;
                }
                UserPersonalizationSettings all = null;
                if (string.IsNullOrEmpty(user.PersonalizationSettings))
                {
                    all = new UserPersonalizationSettings();
                }
                else
                {
                    all = UserPersonalizationSettings.Deserialize(user.PersonalizationSettings);
                }
                // Merges by SettingName: a new name with a value is added, a new name without one
                // is ignored, an existing name with a value is overwritten, and an existing name
                // without a value is removed.
                var existing = all.GetItem(setting.SettingName);
                if (existing == null)
                {
                    if (setting.HasValue)
                    {
                        all.Items.Add(setting);
                    }
                }
                else
                {
                    if (setting.HasValue)
                    {
                        // Only these three members are copied onto the stored item; the name
                        // already matches, so the stored item stays in place.
                        existing.PersonalizationItemObject = setting.PersonalizationItemObject;
                        existing.PersonalizationItemSerializor = setting.PersonalizationItemSerializor;
                        existing.ObjectCollectionSerialized = setting.ObjectCollectionSerialized;
                    }
                    else
                    {
                        all.Items.Remove(existing);
                    }
                }
                // The whole collection is re-serialized and replaces the user's previous string.
                user.PersonalizationSettings = all.GetSerializedString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Updates the user groups linked to the current node with the details of the new user groups.
        /// These are updated to reflect the state of the parent server.
        /// </summary>
        public void UpdateLinkedNodeUserGroups(List<DataModels.Client.UserGroup> latestGroups)
        {
            try
            {
                // Only groups with a LinkedNodeID take part; unlinked local groups are never
                // touched. Memberships and permissions are included so their collections are
                // loaded for RemoveRange when the group goes.
                var currentGroups = this.Context.UserGroups
                .Include(grp => grp.UsersInGroups)
                .Include(grp => grp.Permissions)
                .Where(grp => grp.LinkedNodeID != null)
                .ToList();

                foreach (var currentGroup in currentGroups)
                {
                    // Matches on LinkedNodeID only and takes the first hit; if two incoming groups
                    // share a node ID, the second stays in the list and is later added as a new
                    // group.
                    var latestGroup = latestGroups.Where(lg => lg.LinkedNodeID == currentGroup.LinkedNodeID)
                        .FirstOrDefault();

                    // Check to see if the latest  version of the linked group exists. If not, then delete any usersInGroup and PermissionInGroup data attributed to the 
                    // group being deleted, before deleteing the group itself.
                    if (latestGroup == null)
                    {
                        this.Context.UsersInGroups.RemoveRange(currentGroup.UsersInGroups);
                        this.Context.UserPermissionsInGroups.RemoveRange(currentGroup.Permissions);
                        // Dependent rows are removed in the same pending change set as the group,
                        // so SubmitChanges deletes all three together.
                        this.Context.UserGroups.Remove(currentGroup);
                    }
                    else
                    {
                        // Map over the current group with the fields of the new group, to get them in sync.
                        // These properties of the linked group are controlled by the host server, and this ensures
                        // user consistency across the cluster.
                        currentGroup.Name = latestGroup.Name;
                        // Only Name, Description and LinkedHierarchyID are synced; IsActive,
                        // logout time, permissions and memberships of an existing linked group
                        // stay as they are locally.
                        currentGroup.Description = latestGroup.Description;
                        currentGroup.LinkedHierarchyID = latestGroup.LinkedHierarchyID;

                        // Remove the item from the list (This way at the end of the iteration, any group remaining in latestGroups)
                        // is a new group, and can be added.
                        latestGroups.Remove(latestGroup);
                    }
                }

                // Adds the new items to the database.
                foreach (DataModels.Client.UserGroup item in latestGroups)
                {
                    // The caller's list is changed by this method: afterwards it holds only the
                    // added groups. Incoming groups with no LinkedNodeID can never match and
                    // always end up here.
                    this.Context.UserGroups.Add(item);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public List<UserGroup> GetAllUserGroups()
        {
            try
            {
                // The query runs when the loop enumerates it, and rows come back sorted by name.
                var userGroups = this.Context.UserGroups.Include(u => u.Permissions).OrderBy(userGroup => userGroup.Name);

                List<UserGroup> groups = new List<UserGroup>();

                // Each entity is copied into a new UserGroup with its own permission list, so the
                // returned objects are detached from the context.
                foreach (var grp in userGroups)
                {
                    UserGroup tmpGrp = new()
                    {
                        Description = grp.Description,
                        ID = grp.ID,
                        InactiveMinutesBeforeLogout = grp.InactiveMinutesBeforeLogout,
                        IsActive = grp.IsActive,
                        IsSystemDefined = grp.IsSystemDefined,
                        LinkedHierarchyID = grp.LinkedHierarchyID,
                        LinkedNodeID = grp.LinkedNodeID,
                        Name = grp.Name,
                        PermissionsInGroups = new List<PermissionsInGroup>()
                    };
                    foreach (var perGroup in grp.Permissions)
                    {
                        tmpGrp.PermissionsInGroups.Add(new PermissionsInGroup()
                        {
                            GroupID = perGroup.GroupID,
                            PermissionName = perGroup.PermissionName,
                        });
                    }

                    groups.Add(tmpGrp);
                }

                // The Administrators copy is widened to every known permission; this affects only
                // the returned object, not the database.
                var administratorGroup = groups.Where(grp => grp.ID == PulsePermissions.AdministratorsGroupID).FirstOrDefault();
                // Override the permissions in the "Administrators" group in the returned object to add any permissions that this
                // user group DOESNT have.

                if (administratorGroup != null)
                {
                    foreach (var perm in this.Context.UserPermissions)
                    {
                        // Compares by name to skip permissions already stored for the group.
                        // Example: table holds A, B, C and the group stores A, so B and C are
                        // added with the group's ID.
                        if (!administratorGroup.PermissionsInGroups.Where(adminPerm => adminPerm.PermissionName == perm.Name).Any())
                        {
                            administratorGroup.PermissionsInGroups.Add(new PermissionsInGroup
                            {
                                GroupID = administratorGroup.ID,
                                PermissionName = perm.Name
                            });
                        }
                    }
                }

                return groups;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same projection as GetAllUserGroups, also copying membership links as UserID/GroupID
        /// pairs with no user details.
        /// </summary>
        public List<UserGroup> GetAllUserGroupswithUsers()
        {
            try
            {
                var userGroups = this.Context.UserGroups.Include(u => u.Permissions).Include(u => u.UsersInGroups).OrderBy(userGroup => userGroup.Name);

                List<UserGroup> groups = new List<UserGroup>();

                foreach (var grp in userGroups)
                {
                    UserGroup tmpGrp = new()
                    {
                        Description = grp.Description,
                        ID = grp.ID,
                        InactiveMinutesBeforeLogout = grp.InactiveMinutesBeforeLogout,
                        IsActive = grp.IsActive,
                        IsSystemDefined = grp.IsSystemDefined,
                        LinkedHierarchyID = grp.LinkedHierarchyID,
                        LinkedNodeID = grp.LinkedNodeID,
                        Name = grp.Name,
                        PermissionsInGroups = new List<PermissionsInGroup>()
                    };
                    foreach (var perGroup in grp.Permissions)
                    {
                        tmpGrp.PermissionsInGroups.Add(new PermissionsInGroup()
                        {
                            GroupID = perGroup.GroupID,
                            PermissionName = perGroup.PermissionName,
                        });
                    }
                    foreach (var usersInGroup in grp.UsersInGroups)
                    {
                        // Writes into tmpGrp.UsersInGroups, which the object initializer above
                        // does not set, so it depends on UserGroup creating that collection
                        // itself.
                        tmpGrp.UsersInGroups.Add(new UsersInGroups()
                        {
                            UserID = usersInGroup.UserID,
                            GroupID = usersInGroup.GroupID,
                        });
                    }

                    groups.Add(tmpGrp);
                }

                var administratorGroup = groups.Where(grp => grp.ID == PulsePermissions.AdministratorsGroupID).FirstOrDefault();
                // Override the permissions in the "Administrators" group in the returned object to add any permissions that this
                // user group DOESNT have.

                if (administratorGroup != null)
                {
                    // Only permissions are widened for Administrators; its member list is returned
                    // exactly as stored.
                    foreach (var perm in this.Context.UserPermissions)
                    {
                        if (!administratorGroup.PermissionsInGroups.Where(adminPerm => adminPerm.PermissionName == perm.Name).Any())
                        {
                            administratorGroup.PermissionsInGroups.Add(new PermissionsInGroup
                            {
                                GroupID = administratorGroup.ID,
                                PermissionName = perm.Name
                            });
                        }
                    }
                }

                return groups;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
