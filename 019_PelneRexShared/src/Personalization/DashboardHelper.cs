/*
 * Builds a user's view of a dashboard: it loads the dashboard file with its dependencies, then
 * swaps in any page part revisions the user has saved in the "PagePartsOverride" personalization
 * setting. AddPagePartOverride and RemovePagePartOverride edit that same setting, whose
 * ValueCollection is the state the three methods share. Entries are matched by VersionControlID,
 * and the add path drops the first entry with the same VersionControlID before appending the new
 * one. Each method logs any exception as a "Business Error" and rethrows it to the caller.
 */
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Shared.Personalization
{
    public static class DashboardHelper
    {
        /// <summary>
        /// This method is really only for web client. It requires a private DashboardID and not
        /// dependant on the current dashboard loaded in the dashboard coreo.
        /// </summary>
        public static FileStorageItemWithDependencies GetUserDashboard(String operationalDatabaseConnection, String userName, Guid dashboardID)
        {
            try
            {
                // Create a db context
                using (var clientOpsCtx = DataModels.ContextHelper.GetClientOpsContext(operationalDatabaseConnection, false, false))
                {
                    // The security context wraps the operational context opened above instead of
                    // opening its own from the connection string, as the other two methods do.
                    var sql = new Security.SecurityCoreContext(clientOpsCtx);
                    var context = new StorageDataContext(operationalDatabaseConnection);                    
                    FileStorageItemWithDependencies dashboardCore = context.GetFileWithDependencies(dashboardID, userName, true);
                    // When storage returns no dashboard the method returns null, and no override
                    // lookup is made.
                    if (dashboardCore == null)
                    {
                        return null;
                    }

                    // Get page part overide settings
                    var setting = sql.LoadUserPersonalizationSetting(userName, "PagePartsOverride");
                    // With no stored overrides the dashboard is returned exactly as loaded.
                    if (setting == null || setting.ValueCollection == null)
                    {
                        return dashboardCore;
                    }

                    // Replace dependencies with over-ridden revisions       
                    Dictionary<Guid, FileStorageItem> replacements = new Dictionary<Guid, FileStorageItem>();
                    foreach (var dependency in dashboardCore.Dependencies)
                    {
                        // Only FileStorageItem entries are considered, and the first one with the
                        // same VersionControlID wins; e.g. a dependency with VersionControlID A
                        // and a stored override with VersionControlID A gives
                        // replacements[dependency.ID] = that override.
                        var pagePartOverride = setting.ValueCollection.Where(fI => fI is FileStorageItem && ((FileStorageItem)fI).VersionControlID == dependency.VersionControlID)
                            .Select(fI => (FileStorageItem)fI).FirstOrDefault();
                        if (pagePartOverride != null)
                        {
                            replacements[dependency.ID] = pagePartOverride;
                        }
                    }
                    foreach (var replacement in replacements)
                    {
                        // The override first takes the old dependency's place by its ID, then
                        // AddDependencies is called for it with the same user.
                        dashboardCore.ReplaceFileDependency(replacement.Value, replacement.Key);
                        context.AddDependencies(dashboardCore, replacement.Value, userName, true, new List<DataModels.Client.File>(), true, false, false, false);
                    }

                    return dashboardCore;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Add a page part override to a user profile for a dashboard
        /// </summary>
        public static void AddPagePartOverride(String operationalDatabaseConnection, String userName, FileStorageItem pagepartOverride)
        {
            try
            {
                using (var security = new Security.SecurityCoreContext(operationalDatabaseConnection))
                {
                    // Set user personalize setting
                    var userSetting = security.LoadUserPersonalizationSetting(userName, "PagePartsOverride");
                    // A user with no stored setting gets a new one with an empty list, so the
                    // first override creates the setting when it is saved.
                    if (userSetting == null)
                    {
                        userSetting = new UserPersonalizationSetting()
                        {
                            SettingName = "PagePartsOverride",
                            ValueCollection = new List<Object>()
                        };
                    }
                    var collection = userSetting.ValueCollection;

                    // Find existing setting
                    var existingSetting = collection.Where(setting => setting is FileStorageItem && ((FileStorageItem)setting).VersionControlID == pagepartOverride.VersionControlID).FirstOrDefault();
                    // Removing the earlier entry keeps a single override per VersionControlID if
                    // the list held one before; e.g. saving a second revision of page part A drops
                    // the first revision of A before the new one is appended.
                    if (existingSetting != null)
                    {
                        collection.Remove(existingSetting);
                    }

                    // Set new setting
                    collection.Add(pagepartOverride);
                    userSetting.ValueCollection = collection;
                    // The whole setting, including untouched overrides for other page parts, is
                    // written back.
                    security.SaveUserPersonalizationSetting(userName, userSetting);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Remove a page part override from a user profile for a dashboard
        /// </summary>
        public static void RemovePagePartOverride(String operationalDatabaseConnection, String userName, Guid versionControlID)
        {
            try
            {
                using (var security = new Security.SecurityCoreContext(operationalDatabaseConnection))
                {
                    var userSetting = security.LoadUserPersonalizationSetting(userName, "PagePartsOverride");
                    // A missing setting is created empty and still saved below, so removing for a
                    // user with no overrides stores an empty setting.
                    if (userSetting == null)
                    {
                        userSetting = new UserPersonalizationSetting()
                        {
                            SettingName = "PagePartsOverride",
                            ValueCollection = new List<Object>()
                        };
                    }
                    var collection = userSetting.ValueCollection;

                    // Find existing setting
                    var existingSetting = collection.Where(setting => setting is FileStorageItem && ((FileStorageItem)setting).VersionControlID == versionControlID).FirstOrDefault();
                    // An unknown VersionControlID leaves the list as it was, but the setting is
                    // saved anyway.
                    if (existingSetting != null)
                    {
                        collection.Remove(existingSetting);
                    }

                    userSetting.ValueCollection = collection;

                    // Save user settings
                    security.SaveUserPersonalizationSetting(userName, userSetting);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }

}
