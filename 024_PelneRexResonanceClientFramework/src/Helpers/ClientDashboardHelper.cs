/*
 * Loads a user's personalized dashboard and page part overrides from the service or the session
 * settings, and registers them in the session's object store. The dashboard path goes through the
 * recursive AddFileToSession. That method walks the dependency IDs in the downloaded bundle and
 * builds each dependent object before its parent, collecting any missing dependencies as issues
 * that are reported together once loading ends. The page part path reads a setting keyed by the
 * GUID's string form. It then repoints the setting's file object items to the instances held by
 * the session.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Helpers;
using Client = global::PelneRex.Client;

/// <summary>
/// Helper class for loading personalized dashboards and page part configurations
/// </summary>
public static class ClientDashboardHelper
{
    /// <summary>
    /// Load a <see cref="PagePartConfiguration"/> from the session's UserSettings
    /// to override the Page's default through the configuration
    /// </summary>
    public static PagePartConfiguration LoadPagePartConfigurationOverride(ClientSession currentSession, System.Guid pagePartVersionControlID)
    {
        try
        {
            // The setting key is the GUID's default string form, so the same ID must have been
            // used in that form when the override was saved.
            UserPersonalizationSetting setting = currentSession.UserSettings.GetSetting(pagePartVersionControlID.ToString());
            if (setting != null && setting.PersonalizationItem != null)
            {
                PagePartConfiguration pagePartConfiguration = setting.PersonalizationItem as PagePartConfiguration;
                if (pagePartConfiguration != null)
                {
                    // Session objects are applied first. Each file object item is then swapped for
                    // the session's instance with the same ID, so the configuration shares objects
                    // with the rest of the session rather than holding its own deserialized
                    // copies.
                    pagePartConfiguration.UpdateFromSessionObjects(currentSession.SessionObjects);
                    foreach (IPagePartConfigurationItem item in pagePartConfiguration.Items)
                    {
                        if (item is PagePartConfigItemFileObject config)
                        {
                            ISerializor originalFileObject = config.Value;
                            config.Value = currentSession.GetObject(originalFileObject.ID);
                        }
                    }
                    return pagePartConfiguration;
                }
            }
            // Null means no override: there is no setting, it has no item, or the item is not a
            // PagePartConfiguration. Callers then keep the page's default.
            return null;
        }
        catch (System.Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public static Dashboard LoadCurrentUserPersonalizedDashboard(ClientSession currentSession, System.Guid dashboardID)
    {
        try
        {
            FileStorageItemWithDependencies fileItemDep = PersonalizationAPIService.GetCurrentUserDashboard(dashboardID);
            // A null bundle from the service means the user has no personalized copy, so null is
            // returned without touching the session.
            if (fileItemDep == null)
            {
                return null;
            }
            // Issues are gathered across the whole recursive load and reported once. A dashboard
            // with missing dependencies is still returned, not rejected.
            List<string> loadIssues = new List<string>();
            Dashboard dashboard = (Dashboard)AddFileToSession(currentSession, fileItemDep.FileItem, loadIssues, fileItemDep);
            if (loadIssues.Count > 0)
            {
                StorageItemHelper.HandleFileLoadErrors(Client.Globalization.Shared.DashboardLoadedWithErrors, Client.Globalization.Shared.FollowingErrorsWereEncounteredOnLoadingThisFileWithColon, null, loadIssues);
            }
            return dashboard;
        }
        catch (System.Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Takes the given <see cref="FileStorageItem" /> and adds the the current <see cref="ClientSession" /> object store
    /// </summary>
    private static ISerializor AddFileToSession(ClientSession session, FileStorageItem file, List<string> loadIssues, FileStorageItemWithDependencies fileItemDep)
    {
        try
        {
            // Each listed dependency falls into one of three cases. It may be absent from the
            // bundle, where it is reported unless marked loose. It may be load-on-demand with no
            // details downloaded, where it is wrapped in a surrogate. Otherwise it is loaded
            // recursively, so the deepest dependencies enter the session first.
            List<DynamicObject> dependantObjectsIDs = FileStorageItem.GetDependantObjectsIDs(file);
            List<DependentObject> list = new List<DependentObject>();
            foreach (DynamicObject item in dependantObjectsIDs)
            {
                FileStorageItem fileStorageItem = fileItemDep.GetDependentFile(item.ID);
                if (fileStorageItem == null)
                {
                    if (!item.IsLoose)
                    {
                        if (string.IsNullOrEmpty(item.Name))
                        {
                            // With no name to show, the message falls back to the dependency's ID.
                            loadIssues.Add(string.Format(Client.Globalization.Shared.DependentFileNotFoundUid, item.ID));
                        }
                        else
                        {
                            loadIssues.Add(string.Format(Client.Globalization.Shared.DependentFileNotFound, item.Name, item.Type));
                        }
                    }
                }
                else if (item.IsLoadOnDemand && fileStorageItem.Details == null)
                {
                    // The surrogate stands in for the dependency until it is needed, and
                    // OriginalID keeps the link to the ID the parent refers to.
                    list.Add(new DependentObject
                    {
                        DynamicObject = new LoadOnDemandSurrogate(fileStorageItem),
                        OriginalID = item.ID
                    });
                }
                else
                {
                    ISerializor iSerializor = AddFileToSession(session, fileStorageItem, loadIssues, fileItemDep);
                    // Objects loaded as dependencies are flagged dynamic. The top-level file is
                    // not flagged, because only the recursive result gets this flag.
                    iSerializor.IsDynamic = true;
                    list.Add(new DependentObject
                    {
                        DynamicObject = iSerializor,
                        OriginalID = item.ID
                    });
                }
            }
            ISerializor fileObject = FileStorageItem.GetFileObject(file, list);
            // The store is locked so that concurrent loads do not update it at the same time. The
            // object the store returns replaces the local one, so the caller gets whatever
            // instance the store now holds.
            lock (session.SessionObjects)
            {
                fileObject = session.SessionObjects.UpdateObject(fileObject);
            }
            // A save point is set after the object is in the store, so the freshly loaded state
            // counts as its baseline.
            fileObject.SetSavePoint();
            // Every dependent object, surrogates included, is handed to the session's background
            // load list.
            StorageItemHelper.AddBackgroundLoadListToSession(session, list.Select((DependentObject dObj) => dObj.DynamicObject).ToList());
            return fileObject;
        }
        catch (System.Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }
}
