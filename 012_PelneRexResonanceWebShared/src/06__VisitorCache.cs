/*
 * Stores and loads visitor profiles, visitor history and related records across a set of
 * configured caches. WebCacheService wraps a CacheHelper and exposes one accessor per cache: the
 * required ones throw InteractionException when no store is set up, history falls back to the
 * default cache, and the optional ones return null. Saves go to
 * VisitorCachePersister.SetWebVisitorAsync, either awaited or queued through
 * VisitorRegistrationHelper.FireAndForgetSafeAsync with an args object. The persister picks a
 * write strategy from the interfaces the store implements (IWebCacheVisitor, IWebCacheJSON or
 * plain PutAsync), splitting history, parameter values and database values out of the profile
 * where it can. Deletion clears every cache a visitor may occupy before reporting any error, and
 * DatabaseValue serialises one named attribute to JSON or XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Facade over one CacheHelper; every accessor and read/write helper here reads its cache
    /// configuration from that helper each time it is called, so configuration changes made through
    /// the helper are seen on the next call.
    /// </summary>
    [Localizable(false)]
    public class WebCacheService
    {
        /// <summary>
        /// Source of all cache configuration for this service; the constructor stores it without a
        /// null check, the optional accessors test it, and the required accessors dereference it
        /// directly.
        /// </summary>
        internal readonly CacheHelper cacheSettings;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cacheSettings"></param>
        public WebCacheService(CacheHelper cacheSettings)
        {
            this.cacheSettings = cacheSettings;
        }

        public Guid ClientID
        {
            get { return cacheSettings.ClientID; }
        }

        
        /// <summary>
        /// Initialises any cache whose WebCache is still null through CacheHelper.SetCacheAsync,
        /// awaiting one at a time, then returns the same list held by the helper rather than a copy
        /// made here; an exception from any initialisation stops the loop and reaches the caller.
        /// </summary>
        public async Task<List<CacheSettings>> GetAllCachesAsync()
        {
            foreach (var cacheSetting in cacheSettings.AllCacheSettings)
            {
                if (cacheSetting.WebCache == null)
                {
                    await CacheHelper.SetCacheAsync(cacheSetting, false).ConfigureAwait(false);
                }
            }

            return cacheSettings.AllCacheSettings;
        }

        /// <summary>
        /// Required cache for visitor profiles: throws InteractionException when the access object,
        /// its CacheSettings or its WebCache is null, so callers can use CacheSettings.WebCache
        /// without further checks.
        /// </summary>
        public CacheAccess DefaultCache {
            get{
                CacheAccess cacheProfile = cacheSettings.DefaultCache;
                if (cacheProfile == null || cacheProfile.CacheSettings == null || cacheProfile.CacheSettings.WebCache == null)
                {
                    throw new InteractionException("No cache available for visitor data");
                }
                return cacheProfile;
            }
        }

        /// <summary>
        /// Required cache for data not tied to a visitor, with the same three-level null check and
        /// InteractionException as DefaultCache.
        /// </summary>
        public CacheAccess MetaWebCache
        {
            get
            {
                CacheAccess cacheMeta = cacheSettings.MetaCache;
                if (cacheMeta == null || cacheMeta.CacheSettings == null || cacheMeta.CacheSettings.WebCache == null)
                {
                    throw new InteractionException("No cache available for non visitor data");
                }
                return cacheMeta;
            }
        }

        /// <summary>
        /// History cache with fallback: when no separate history store is usable, the default cache
        /// is returned instead. Example: HistoryCache null and DefaultCache valid gives
        /// DefaultCache, so history and "_WE" event keys land in the same store as profiles; only
        /// when both are unusable is InteractionException thrown.
        /// </summary>
        public CacheAccess HistoryWebCache
        {
            get
            {
                CacheAccess cacheHistory = cacheSettings.HistoryCache;
                if (cacheHistory == null || cacheHistory.CacheSettings == null || cacheHistory.CacheSettings.WebCache == null)
                {
                    cacheHistory = cacheSettings.DefaultCache;
                }

                if(cacheHistory == null || cacheHistory.CacheSettings == null || cacheHistory.CacheSettings.WebCache == null)
                {
                    throw new InteractionException("No cache available for visitor history data");
                }
                return cacheHistory;
            }
        }

        /// <summary>
        /// Required cache for product recommendations, checked the same way as DefaultCache.
        /// </summary>
        public CacheAccess ProductRecommendationCache
        {
            get
            {
                CacheAccess cacheRecommendation = cacheSettings.ProductRecommendationCache;
                if (cacheRecommendation == null || cacheRecommendation.CacheSettings == null || cacheRecommendation.CacheSettings.WebCache == null)
                {
                    throw new InteractionException("No cache available for product recommendation data");                    
                }
                return cacheRecommendation;
            }
        }

        /// <summary>
        /// Optional caches return null rather than throwing; the configured object is returned as
        /// is, without checking its CacheSettings or WebCache, so callers that need a usable store
        /// test those themselves.
        /// </summary>
        public CacheAccess VisitorBackupCache
        {
            get
            {
                CacheAccess cacheProfile = null;
                if (cacheSettings != null)
                {
                    cacheProfile = cacheSettings.VisitorBackupCache;
                }
                return cacheProfile;
            }
        }

        /// <summary>
        /// Optional; SetToMessageHistoryCache treats null here, or a missing store behind it, as
        /// nothing to do.
        /// </summary>
        public CacheAccess MessageHistoryCache
        {
            get
            {
                CacheAccess cacheProfile = null;
                if (cacheSettings != null)
                {
                    cacheProfile = cacheSettings.MessageHistoryCache;
                }
                return cacheProfile;
            }
        }

        /// <summary>
        /// Optional, returned without validation like the other optional accessors.
        /// </summary>
        public CacheAccess VisitorParameterCache
        {
            get
            {
                CacheAccess cacheProfile = null;
                if (cacheSettings != null)
                {
                    cacheProfile = cacheSettings.VisitorParameterCache;
                }
                return cacheProfile;
            }
        }

        /// <summary>
        /// Optional, returned without validation like the other optional accessors.
        /// </summary>
        public CacheAccess OfferHistoryCache
        {
            get
            {
                CacheAccess cacheProfile = null;
                if (cacheSettings != null)
                {
                    cacheProfile = cacheSettings.OfferHistoryCache;
                }
                return cacheProfile;
            }
        }

        /// <summary>
        /// Writes one object under a key in the history cache, or in the default cache via the
        /// HistoryWebCache fallback. Any failure, including the InteractionException for no usable
        /// cache, is logged with the key and rethrown.
        /// </summary>
        public async Task SetToHistoryCacheAsync(string key, IWebSerializor obj, int? daysToPersistOverride = null)
        {
            try
            {
                CacheAccess cacheHistory = this.HistoryWebCache ;
                // The store type decides the write path: a JSON-capable store takes the object
                // itself, any other store gets a serialised string.
                IWebCacheJSON jsonCache = cacheHistory.CacheSettings.WebCache as IWebCacheJSON;
                if (jsonCache != null)
                {
                    // Lifetime is the override when given, else the profile's DaysLifetime; for
                    // example an override of 7 keeps the entry 7 days, while null uses
                    // Profile.DaysLifetime.
                    await jsonCache.PutJSONAsync(key, obj, daysToPersistOverride != null ? daysToPersistOverride.Value : cacheHistory.Profile.DaysLifetime, cacheHistory.Profile.Compress).ConfigureAwait(false);
                }
                else
                {
                    // The override is passed through unchanged, including null, leaving the
                    // lifetime choice to CacheAccess.PutAsync.
                    await cacheHistory.PutAsync(key, SerializorHelper.Serialize(obj, cacheHistory.Profile.Compress, SerializorMode.JSON, false), false, daysToPersistOverride).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error SetToHistoryCache", key, RealtimeLogCategory.Shared);
                throw;
            }
        }
        
        /// <summary>
        /// Synchronous: returns at once when no message history store is configured, and otherwise
        /// only queues the save, so a failure during the background write is not caught here; a
        /// store without IWebCacheMessageHistory support gets an error-level trace and no write.
        /// </summary>
        public void SetToMessageHistoryCache(string visitorID, List<WebMessageCache> messages)
        {
            try
            {
                CacheAccess cacheProfile = this.MessageHistoryCache;
                if (cacheProfile?.CacheSettings?.WebCache == null)
                {
                    return;
                }
                if (cacheProfile.CacheSettings.WebCache is IWebCacheMessageHistory)
                {
                    VisitorCachePersister sender = new VisitorCachePersister();
                    // The args object is built when the queued delegate runs, holding the same
                    // messages list instance passed in here.
                    VisitorRegistrationHelper.FireAndForgetSafeAsync(() => sender.SetMessageHistoryAsync(new MessageHistoryCachePersisterArgs()
                    {
                        MessageHistory = messages,
                        VisitorID = visitorID,
                        CacheProfile = cacheProfile,
                    }), "Save message history");

                }
                else
                {
                    TraceLogHelper.SendTraceInformation("The message history cache type does not support message history data", global::Microsoft.Extensions.Logging.LogLevel.Error, null, RealtimeLogCategory.Shared);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error SetToMessageHistoryCache", null, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Reads a key from the history cache or its default fallback; the returned object comes
        /// from GetJSONAsync on JSON-capable stores and from GetAsync otherwise, so its shape
        /// depends on the store type. Errors are logged with the key and rethrown.
        /// </summary>
        public async Task<object> GetFromHistoryCacheAsync(string key)
        {
            try
            {
                IWebCacheJSON jsonCache = this.HistoryWebCache.CacheSettings.WebCache as IWebCacheJSON;
                if(jsonCache != null){
                    return await jsonCache.GetJSONAsync(key).ConfigureAwait(false);
                }
                else
                {
                    // HistoryWebCache is evaluated again here, repeating its fallback checks.
                    return await this.HistoryWebCache.GetAsync(key, false ).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error GetFromHistoryCache", key, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Delegates to a new WebVisitorService, passing this service's CacheHelper so the lookup
        /// uses the same configuration.
        /// </summary>
        public async Task<WebVisitor> GetWebVisitorAsync(string visitorID, bool ignoreBackup = false)
        {
            WebVisitorService visitorService = new WebVisitorService();
            return await visitorService.GetWebVisitorAsync(cacheSettings, visitorID, ignoreBackup).ConfigureAwait(false);
        }

        /// <summary>
        /// Same delegation as GetWebVisitorAsync, returning the service's result wrapper;
        /// returnMasterProfile is passed through untouched.
        /// </summary>
        public async Task<VisitorServiceResult> GetWebVisitorResultAsync(string visitorID, bool ignoreBackup = false, bool returnMasterProfile = false)
        {
            WebVisitorService visitorService = new WebVisitorService();
            return await visitorService.GetWebVisitorResultAsync(cacheSettings, visitorID, ignoreBackup, returnMasterProfile).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes a visitor from the main, history, event and backup caches and then from the
        /// in-process copy. Each step catches its own error so later steps still run; a main-cache
        /// failure is kept in profileEx, other failures in otherEx, and both are thrown only after
        /// every step has been tried.
        /// </summary>
        public async Task DeleteWebVisitorAsync(string visitorID)
        {
            try
            {
                Exception profileEx = null;
                Exception otherEx = null;

                TraceLogHelper.SendTraceInformation("Deleting visitor profile", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                // Checked before anything is deleted: with no default store the method throws
                // immediately and no other cache is touched.
                CacheAccess cacheProfile = cacheSettings.DefaultCache;
                if (cacheProfile == null || cacheProfile.CacheSettings == null || cacheProfile.CacheSettings.WebCache == null)
                {
                    throw new InteractionException("No cache available for visitor profile data");
                }

                try
                {
                    // Store types are tried in order: JSON-capable first, then visitor-aware, then
                    // a plain key delete; a store implementing both interfaces gets the JSON
                    // delete.
                    IWebCacheJSON jsonCache1 = cacheProfile.CacheSettings.WebCache as IWebCacheJSON;
                    if (jsonCache1 != null)
                    {
                        await jsonCache1.DeleteJSONAsync(visitorID).ConfigureAwait(false);
                    }
                    else
                    {
                        IWebCacheVisitor visitorCache1 = cacheProfile.CacheSettings.WebCache as IWebCacheVisitor;
                        if (visitorCache1 != null)
                        {
                            await visitorCache1.DeleteVisitorAsync(visitorID).ConfigureAwait(false);
                        }
                        else
                        {
                            await cacheProfile.DeleteAsync(visitorID).ConfigureAwait(false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Recorded instead of thrown, so the history, event and backup deletions below
                    // still run.
                    profileEx = new InteractionException("Error deleting profile from main cache for visitor ID " + visitorID, ex);
                    TraceLogHelper.SendTraceError(ex, "Error deleting profile from main cache", visitorID, RealtimeLogCategory.Shared);
                }

                // History kept in a separate history cache is deleted there: the visitor record on
                // a visitor-aware store, else the visitor ID plus "_h" key.
                CacheAccess historyCache = cacheSettings.HistoryCache;
                if (historyCache != null)
                {
                    bool mustDeleteHistoryCache = true;

                    // When the history access exists but has no store, history was saved inside
                    // the profile record, so deleting the profile above already covers it.
                    if (cacheSettings.HistoryCache == null || cacheSettings.HistoryCache.CacheSettings == null || cacheSettings.HistoryCache.CacheSettings.WebCache == null)
                    {
                        mustDeleteHistoryCache = false;
                    }

                    if (mustDeleteHistoryCache)
                    {
                        try
                        {
                            IWebCacheVisitor visitorCache = historyCache.CacheSettings.WebCache as IWebCacheVisitor;
                            if (visitorCache != null)
                            {
                                await visitorCache.DeleteVisitorAsync(visitorID).ConfigureAwait(false);
                            }
                            else
                            {
                                // Matches the "_h" key under which SetWebVisitorAsync writes
                                // history to a store that is not visitor-aware.
                                await historyCache.DeleteAsync(visitorID + "_h").ConfigureAwait(false);
                            }
                        }
                        catch (Exception ex)
                        {
                            // otherEx is overwritten by each later failing step, so only the last
                            // non-profile error is thrown.
                            otherEx = new InteractionException("Error deleting profile from history cache for visitor ID " + visitorID, ex);
                            TraceLogHelper.SendTraceError(ex, "Error deleting profile from history cache", visitorID, RealtimeLogCategory.Shared);
                        }
                    }

                }

                // Event data lives under visitor ID plus "_WE" in HistoryWebCache, which falls
                // back to the default cache; this step has no visitor-aware branch.
                try
                {
                    IWebCacheJSON jsonCache2 = this.HistoryWebCache.CacheSettings.WebCache as IWebCacheJSON;
                    if (jsonCache2 != null)
                    {
                        await jsonCache2.DeleteJSONAsync(visitorID + "_WE").ConfigureAwait(false);
                    }
                    else
                    {
                        await this.HistoryWebCache.DeleteAsync(visitorID + "_WE").ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    otherEx = new InteractionException("Error deleting event profile from cache for visitor ID " + visitorID, ex);
                    TraceLogHelper.SendTraceError(ex, "Error deleting event profile data", visitorID, RealtimeLogCategory.Shared);
                }

                // The backup store is cleared only when configured; the accessor is read again for
                // each use below.
                if (VisitorBackupCache != null)
                {
                    try
                    {
                        IWebCacheJSON jsonCache = this.VisitorBackupCache.CacheSettings.WebCache as IWebCacheJSON;
                        if (jsonCache != null)
                        {
                            await jsonCache.DeleteJSONAsync(visitorID).ConfigureAwait(false);
                        }
                        else
                        {
                            IWebCacheVisitor visitorCache = VisitorBackupCache.CacheSettings.WebCache as IWebCacheVisitor;
                            if (visitorCache != null)
                            {
                                await visitorCache.DeleteVisitorAsync(visitorID).ConfigureAwait(false);
                            }
                            else
                            {
                                await VisitorBackupCache.DeleteAsync(visitorID).ConfigureAwait(false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        otherEx = new InteractionException("Error deleting profile from backup cache for visitor ID " + visitorID, ex);
                        TraceLogHelper.SendTraceError(ex, "Error deleting profile from the backup cache", visitorID, RealtimeLogCategory.Shared);
                    }
                }

                // Runs whether or not the store deletions failed, because their errors are held
                // until after this call.
                WebVisitorService.CacheRemove(visitorID);

                // A main-profile failure is thrown in preference to any history, event or backup
                // failure.
                if (profileEx != null)
                {
                    throw profileEx;
                }
                if (otherEx != null)
                {
                    throw otherEx;
                }
            }
            catch (Exception ex)
            {
                // Every exception reaching this point is logged again and rethrown, so one step's
                // failure appears both in its own trace and here.
                TraceLogHelper.SendTraceError(ex, "Error deleting visitor profile", visitorID, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Saves a visitor to the default cache, its history store and the backup cache. A null
        /// visitor is ignored; otherwise the save is either awaited here or queued when
        /// saveOnNewThread is true. Unlike DeleteWebVisitorAsync, errors are logged and swallowed,
        /// so callers never see a failed save.
        /// </summary>
        public async Task SetWebVisitorAsync(string visitorID, WebVisitor visitor, string deviceID, bool logVerboseEntry, bool saveOnNewThread = false)
        {
            try
            {
                if (visitor == null)
                {
                    return;
                }
                // Runs before the cache check, so the visitor is prepared even if the save then
                // fails for lack of a store.
                visitor.PrepareToSave();

                CacheAccess cacheProfile = cacheSettings.DefaultCache;
                if (cacheProfile == null || cacheProfile.CacheSettings == null || cacheProfile.CacheSettings.WebCache == null)
                {
                    throw new InteractionException("No cache available for visitor profile data");
                }

                if (saveOnNewThread)
                {
                    VisitorCachePersister sender = new VisitorCachePersister();
                    // The queued save receives the same visitor object, and the persister
                    // temporarily empties its History, Values and DatabaseValues while
                    // serialising, so other code reading that object during a background save can
                    // see those lists empty. CheckForProfileUpdatesOnSave is read from
                    // configuration when the args are built.
                    VisitorRegistrationHelper.FireAndForgetSafeAsync(() => sender.SetFullVisitorAsync(new VisitorCachePersisterArgs()
                    {
                        CacheProfile = cacheProfile,
                        CacheHistory = cacheSettings.HistoryCache,
                        VisitorBackupCache = VisitorBackupCache,
                        Visitor = visitor,
                        VisitorID = visitorID,
                        CheckForProfileUpdatesOnSave = WebConfigurationHelper.Configuration.AppSettings.CheckForProfileUpdatesOnSave,
                        DeviceID = deviceID,
                        LogVerboseEntry = logVerboseEntry
                    }), "Save full visitor profile");
                }
                else
                {
                    // isSaveThread false makes the persister queue the backup write separately
                    // instead of awaiting it inside this call.
                    await VisitorCachePersister.SetWebVisitorAsync(cacheProfile, cacheSettings.HistoryCache, VisitorBackupCache, visitorID, visitor, deviceID, logVerboseEntry, WebConfigurationHelper.Configuration.AppSettings.CheckForProfileUpdatesOnSave, false).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error saving visitor profile", visitorID, RealtimeLogCategory.Shared);
            }
        }

    }

    /// <summary>
    /// Instance methods adapt args objects for fire-and-forget delegates; the static methods do the
    /// actual writes.
    /// </summary>
    public class VisitorCachePersister
    {
        /// <summary>
        /// isSaveThread true makes the backup write run inside this same background task instead of
        /// queuing another one.
        /// </summary>
        public async Task SetFullVisitorAsync(VisitorCachePersisterArgs args)
        {
            await VisitorCachePersister.SetWebVisitorAsync(args.CacheProfile, args.CacheHistory, args.VisitorBackupCache, args.VisitorID, args.Visitor, args.DeviceID, args.LogVerboseEntry, args.CheckForProfileUpdatesOnSave, true).ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the whole visitor to args.CacheProfile only, the backup cache when queued from
        /// SetWebVisitorAsync; exceptions from SaveVisitorToCacheAsync propagate to the
        /// fire-and-forget helper.
        /// </summary>
        public async Task SetVisitorAsync(VisitorCachePersisterArgs args)
        {
            TraceLogHelper.SendTraceInformation("Backing up visitor profile", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
            await VisitorCachePersister.SaveVisitorToCacheAsync(args.CacheProfile, args.Visitor, args.VisitorID).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Does nothing when the store lacks IWebCacheMessageHistory; the visitor ID is used only
        /// for the trace, and the entry lifetime is the profile's DaysLifetime.
        /// </summary>
        public async Task SetMessageHistoryAsync(MessageHistoryCachePersisterArgs args)
        {
            var jsonCache1 = args.CacheProfile.CacheSettings.WebCache as IWebCacheMessageHistory;
            if (jsonCache1 != null)
            {
                TraceLogHelper.SendTraceInformation("Sending message history records to cache", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                await jsonCache1.PutMessageHistoryAsync(args.MessageHistory, args.CacheProfile.Profile.DaysLifetime).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Main save routine: optionally reloads and merges a newer stored profile, stamps
        /// LastSavedDateUTC, writes history to its own store when one exists and the profile
        /// without it, then updates the backup and the in-process copy. Errors are logged and
        /// swallowed, and the visitor's detached history is restored on both success and failure.
        /// </summary>
        public static async Task SetWebVisitorAsync( CacheAccess cacheProfile, CacheAccess cacheHistory, CacheAccess visitorBackupCache, string visitorID, WebVisitor visitor, string deviceID, bool logVerboseEntry, bool checkForProfileUpdatesOnSave, bool isSaveThread)
        {
            WebVisitorHistory history = null;
            try
            {
                TraceLogHelper.SendTraceInformation("Saving visitor profile", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);

                if (checkForProfileUpdatesOnSave)
                {
                    TraceLogHelper.SendTraceInformation("Loading visitor profile", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                    WebVisitor visitorCache = await WebCacheAccess.GetVisitorProfileAsync(cacheProfile, cacheHistory, visitorBackupCache, visitorID, true).ConfigureAwait(false);
                    if (visitorCache != null)
                    {
                        // Any difference in LastSavedDateUTC triggers a merge, not only a newer
                        // one. Example: the visitor was loaded when its stamp was 10:00 and
                        // another save stamped 10:05; the stored copy differs, so it is merged
                        // into this visitor before writing. Equal stamps skip the merge.
                        if (visitorCache.LastSavedDateUTC != visitor.LastSavedDateUTC)
                        {
                            TraceLogHelper.SendTraceInformation("An updated visitor profile has been found, profiles will be merged", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                            await visitor.MergeAsync(visitorCache, null, TrackingMode.Standard).ConfigureAwait(false);
                        }
                    }
                }

                // Stamped after the comparison and before serialising, so the stored profile
                // carries this value and the next save compares against it.
                visitor.LastSavedDateUTC = DateTime.UtcNow;

                // Set on the visitor before serialising; it is true only when the history access,
                // its CacheSettings and its WebCache are all present.
                visitor.IsHistoryCachedSeperately = true;

                if ( cacheHistory == null || cacheHistory.CacheSettings == null || cacheHistory.CacheSettings.WebCache == null)
                {
                    visitor.IsHistoryCachedSeperately = false;
                }

                if (visitor.IsHistoryCachedSeperately)
                {
                    history = visitor.History;
                    if (history != null)
                    {

                        // A visitor-aware history store gets a record holding only the History
                        // part, with Profile left null; other stores get the serialised history
                        // under visitor ID plus "_h", the key DeleteWebVisitorAsync removes.
                        IWebCacheVisitor visitorCache1a = cacheHistory?.CacheSettings?.WebCache as IWebCacheVisitor;
                        if (visitorCache1a != null)
                        {
                            await visitorCache1a.PutVisitorAsync(visitorID, new VisitorCacheObject()
                            {
                                Profile = null,
                                History = SerializorHelper.Serialize(history, cacheHistory.Profile.Compress, SerializorMode.JSON, false),

                            }, false, true, cacheHistory.Profile.DaysLifetime).ConfigureAwait(false);

                        }
                        else if (cacheHistory != null)
                        {
                            // No lifetime is passed on this path, leaving expiry to
                            // CacheAccess.PutAsync.
                            await cacheHistory.PutAsync(visitorID + "_h", SerializorHelper.Serialize(history, cacheHistory.Profile.Compress, SerializorMode.JSON, false)).ConfigureAwait(false);
                        }
                        try
                        {
                            // Verbose logging errors are swallowed so that logging can never fail
                            // a save that already reached the cache.
                            if (logVerboseEntry && TraceLogHelper.IsVerbose)
                            {
                                 TraceLogHelper.SendVerboseEntry(visitorID, "visitor history", deviceID, SerializorHelper.Serialize(history, false, SerializorMode.JSON, true), RealtimeLogCategory.Shared);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        //reset so history is not persisted to main cache
                        visitor.History = new WebVisitorHistory();
                    }

                    // A visitor-aware profile store gets Values and DatabaseValues as separate
                    // serialised parts. The lists are emptied only while the profile is serialised
                    // and restored before the awaited put; unlike SaveVisitorToCacheAsync, no
                    // IgnoreForCache filtering happens here.
                    IWebCacheVisitor visitorCache1 = cacheProfile.CacheSettings.WebCache as IWebCacheVisitor;
                    if (visitorCache1 != null)
                    {
                        //serialize out visitor values and database values
                        WebParameterValues webParameterValues = new WebParameterValues();
                        webParameterValues.Values = visitor.Values;

                        WebDatabaseValues webDatabaseValues = new WebDatabaseValues();
                        webDatabaseValues.DatabaseValues = visitor.DatabaseValues;

                        // Emptying the lists keeps them out of the Profile payload, since they are
                        // written in their own parts.
                        visitor.Values = new List<WebParameter>();
                        visitor.DatabaseValues = new List<DatabaseValue>();

                        var visitorCacheObject = new VisitorCacheObject()
                        {
                            History =null,
                            Profile = SerializorHelper.Serialize(visitor, cacheProfile.Profile.Compress, SerializorMode.JSON, false),
                            //serialize out parameter and database values
                            ParameterValues = SerializorHelper.Serialize(webParameterValues, cacheProfile.Profile.Compress, SerializorMode.JSON, false),
                            DatabaseValues = SerializorHelper.Serialize(webDatabaseValues, cacheProfile.Profile.Compress, SerializorMode.JSON, false)
                        };

                        //restore values back to visitor
                        visitor.Values = webParameterValues.Values;
                        visitor.DatabaseValues = webDatabaseValues.DatabaseValues;

                        // History is null in this record because it was already written to the
                        // history store above.
                        await visitorCache1.PutVisitorAsync(visitorID, visitorCacheObject, true, false, cacheProfile.Profile.DaysLifetime).ConfigureAwait(false);
                    }
                    else
                    {
                        // Other stores get the whole visitor in one string, with History already
                        // replaced by an empty WebVisitorHistory when it was detached above.
                        await cacheProfile.PutAsync(visitorID, SerializorHelper.Serialize(visitor, cacheProfile.Profile.Compress, SerializorMode.JSON, false)).ConfigureAwait(false);
                    }
                    TraceLogHelper.SendTraceInformation("Visitor profile saved", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);

                    try
                    {
                        if (logVerboseEntry && TraceLogHelper.IsVerbose)
                        {
                            TraceLogHelper.SendVerboseEntry(visitorID, "visitor", deviceID, SerializorHelper.Serialize(visitor, false, SerializorMode.JSON, true), RealtimeLogCategory.Shared);
                        }
                    }
                    catch (Exception)
                    {
                    }


                    // Restores the history that was detached before serialising, so the caller's
                    // visitor object is unchanged after the save. If an exception is thrown before
                    // this line, the catch below restores it.
                    visitor.History = history;
                }
                else
                {
                    // Without a separate history store, SaveVisitorToCacheAsync writes the history
                    // together with the profile in the default cache.
                    await VisitorCachePersister.SaveVisitorToCacheAsync(cacheProfile, visitor, visitorID).ConfigureAwait(false);
                                       
                    TraceLogHelper.SendTraceInformation("Visitor profile saved", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);

                    try
                    {
                        if (logVerboseEntry && TraceLogHelper.IsVerbose)
                        {
                            TraceLogHelper.SendVerboseEntry(visitorID, "visitor", deviceID, SerializorHelper.Serialize(visitor, false, SerializorMode.JSON, true), RealtimeLogCategory.Shared);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Backup write: awaited directly when already on the save thread; otherwise queued
                // so the awaited save does not wait for it. The queued copy is the same visitor
                // object, not a snapshot.
                if (visitorBackupCache != null)
                {
                    if (isSaveThread)
                    {
                        TraceLogHelper.SendTraceInformation("Backing up visitor profile", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID, RealtimeLogCategory.Shared);
                        await VisitorCachePersister.SaveVisitorToCacheAsync(visitorBackupCache, visitor, visitorID).ConfigureAwait(false);
                    }
                    else
                    {
                        VisitorRegistrationHelper.FireAndForgetSafeAsync(() =>
                        {
                            VisitorCachePersister sender = new VisitorCachePersister();
                            return sender.SetVisitorAsync(new VisitorCachePersisterArgs()
                            {
                                CacheProfile = visitorBackupCache,
                                Visitor = visitor,
                                VisitorID = visitorID,
                            });
                        }, "Save Visitor Profile");
                    }
                }

                WebVisitorService visitorService = new WebVisitorService();
                // Reached only when every store write above succeeded; any exception skips
                // updating the in-process copy.
                visitorService.SetWebVisitor(visitor, visitorID);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers, including fire-and-forget saves,
                // never see a failed save; history detached for the main cache is put back.
                if (history != null)
                {
                    visitor.History = history;
                }
                TraceLogHelper.SendTraceError(ex, "Error saving visitor profile", visitorID, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Writes the complete visitor, history included, to one cache using the first strategy the
        /// store supports: visitor-aware four-part record, JSON object, or one serialised string.
        /// Any exception reaches the caller unchanged.
        /// </summary>
        public static async Task SaveVisitorToCacheAsync(CacheAccess cacheProfile, WebVisitor visitor, string visitorID)
        {
            try
            {
                IWebCacheVisitor visitorCache1 = cacheProfile.CacheSettings.WebCache as IWebCacheVisitor;
                if (visitorCache1 != null)
                {
                    //remove history cache info
                    WebVisitorHistory prevHistory = visitor.History;

                    WebParameterValues webParameterValues = new WebParameterValues();
                    // Parameters flagged IgnoreForCache are left out. Example: three Values with
                    // one flagged gives two stored values, and because the restore step below
                    // assigns this filtered list back, the in-memory visitor also keeps only those
                    // two.
                    webParameterValues.Values = visitor.Values.Where(v => v.IgnoreForCache == false).ToList();

                    WebDatabaseValues webDatabaseValues = new WebDatabaseValues();
                    webDatabaseValues.DatabaseValues = visitor.DatabaseValues;

                    //clear snapshot values first for efficiency, then pass in new values
                    visitor.Values = new List<WebParameter>();
                    visitor.DatabaseValues = new List<DatabaseValue>();
                    // Emptied so the Profile part carries none of the data stored in the other
                    // three parts; all three fields are restored before the put.
                    visitor.History = new WebVisitorHistory();

                    var visitorCacheObject = new VisitorCacheObject()
                    {
                        History = SerializorHelper.Serialize(prevHistory, cacheProfile.Profile.Compress, SerializorMode.JSON, false),
                        Profile = SerializorHelper.Serialize(visitor, cacheProfile.Profile.Compress, SerializorMode.JSON, false),
                        ParameterValues = SerializorHelper.Serialize(webParameterValues, cacheProfile.Profile.Compress, SerializorMode.JSON, false),
                        DatabaseValues = SerializorHelper.Serialize(webDatabaseValues, cacheProfile.Profile.Compress, SerializorMode.JSON, false)
                    };

                    visitor.Values = webParameterValues.Values;
                    visitor.DatabaseValues = webDatabaseValues.DatabaseValues;
                    visitor.History = prevHistory;

                    // All four parts go into one record with the profile's DaysLifetime as
                    // lifetime.
                    await visitorCache1.PutVisitorAsync(visitorID, visitorCacheObject, true, true, cacheProfile.Profile.DaysLifetime).ConfigureAwait(false);
                    return;
                }
                IWebCacheJSON jsonCache = cacheProfile.CacheSettings.WebCache as IWebCacheJSON;
                if (jsonCache != null)
                {
                    // The JSON-capable store receives the visitor object itself, with History
                    // still attached, plus the lifetime and compression settings.
                    await jsonCache.PutJSONAsync(visitorID, visitor, cacheProfile.Profile.DaysLifetime, cacheProfile.Profile.Compress).ConfigureAwait(false);
                    return;
                }
                // Fallback for stores with neither interface; no lifetime is passed, as in the
                // other plain PutAsync calls.
                await cacheProfile.PutAsync(visitorID, SerializorHelper.Serialize(visitor, cacheProfile.Profile.Compress, SerializorMode.JSON, false)).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Carries save inputs into fire-and-forget delegates; SetVisitorAsync reads only CacheProfile,
    /// Visitor and VisitorID, while SetFullVisitorAsync reads every property.
    /// </summary>
    public class VisitorCachePersisterArgs
    {
        public string VisitorID { get; set; }
        public CacheAccess CacheProfile { get; set; }

        public CacheAccess CacheHistory { get; set; }

        public CacheAccess VisitorBackupCache { get; set; }

        public WebVisitor Visitor { get; set; }

        public string DeviceID { get; set; }

        public bool LogVerboseEntry { get; set; }

        public bool CheckForProfileUpdatesOnSave { get; set; }
    }

    /// <summary>
    /// Inputs for a queued message-history save; VisitorID is used only for tracing.
    /// </summary>
    public class MessageHistoryCachePersisterArgs
    {
        public CacheAccess CacheProfile { get; set; }
        public string VisitorID { get; set; }
        public List<WebMessageCache> MessageHistory { get; set; }
    }

    /// <summary>
    /// One named attribute holding either a list of strings or a JSON object, with two formats:
    /// Serialize/Deserialize writes short keys ("d" date, "v" values, "vj" JSON object) through
    /// SerializorHelper, and GetXML/SetXML reads and writes a standalone "DBVal" element.
    /// </summary>
    public class DatabaseValue : WebSerializorBase
    {
        public string AttributeName { get; set; }

        /// <summary>
        /// Starts as an empty list so GetXML and serialisation work on a new instance.
        /// </summary>
        public List<string> AttributeValues { get; set; } = new List<string>();

        public DateTime UpdatedDate { get; set; }

        public override string TypeName
        {
            get { return "Offer"; }
        }

        /// <summary>
        /// Selects whether Serialize writes ValueJSON under "vj" or the string list under "v";
        /// Deserialize sets it from the presence of "vj".
        /// </summary>
        public bool IsJSON { get; set; }

        /// <summary>
        /// Excluded from System.Text.Json serialisation; it is written only through Serialize under
        /// "vj".
        /// </summary>
        [JsonIgnore]
        public JObject ValueJSON { get; set; }

        /// <summary>
        /// Serialize writes no name field; payloads older than version 1 carry it under "n", and
        /// Deserialize reads it only for those.
        /// </summary>
        public override string ObjectName
        {
            get
            {
                return AttributeName;
            }
            set
            {
                this.AttributeName = value;
            }
        }

        public override void Serialize(XElement elem, JObject json, SerializorMode mode)
        {
            try
            {
                SerializorHelper.AddPropertyDate(elem, json, "d", UpdatedDate, mode);

                // The JSON form needs all three conditions; for example IsJSON true with ValueJSON
                // null, or an XML-only call with json null, writes the "v" string list instead.
                if (IsJSON && ValueJSON != null && json != null)
                {
                    json.Add(new JProperty("vj", ValueJSON));
                }
                else
                {
                    SerializorHelper.AddStringList(elem, json, AttributeValues, "v", "v", mode);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the target may be left partly written.
                TraceLogHelper.SendTraceError(ex, "Error serializing DatabaseValue", null, RealtimeLogCategory.Shared);
            }
        }

        public override void Deserialize(XElement elem, JObject json, SerializorMode mode, int version)
        {
            try
            {
                if (version < 1)
                {
                    this.AttributeName = SerializorHelper.GetPropertyString(elem, json, "n", mode);
                }
                // A missing date defaults to local DateTime.Now here, whereas SetXML defaults to
                // UtcNow.
                this.UpdatedDate = SerializorHelper.GetPropertyDate(elem, json, "d", DateTime.Now, mode).Value;

                this.IsJSON = false;
                // If "vj" is present but not a JSON object, IsJSON becomes true, ValueJSON keeps
                // its previous value and AttributeValues is not read.
                if (json?.ContainsKey("vj") == true)
                {
                    IsJSON = true;
                    JObject jvalues = json["vj"] as JObject;
                    if (jvalues != null)
                    {
                        this.ValueJSON = jvalues;
                    }
                }
                else
                {
                    this.AttributeValues = SerializorHelper.GetStringList(elem, json, "v", "v", mode);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so fields read before the failure keep their
                // new values and the rest keep their old ones.
                TraceLogHelper.SendTraceError(ex, "Error deserializing VisitorKey", null, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Builds a "DBVal" element with name, date and one "v" child per value; ValueJSON and
        /// IsJSON are not included.
        /// </summary>
        public XElement GetXML()
        {
            XElement valueElem = new XElement("DBVal");
            valueElem.SetAttributeValue("n", AttributeName);
            // The "s" format has no time zone, so the DateTime Kind is not kept in the XML.
            valueElem.SetAttributeValue("d", UpdatedDate.ToString("s"));

            foreach (var val in AttributeValues)
            {
                if (val == null)
                {
                    // Null values are written as the "*null*" marker. Example: ["a", null] becomes
                    // <v>a</v><v>*null*</v>, and SetXML turns it back into ["a", null]; a real
                    // "*null*" string also comes back as null.
                    valueElem.Add(new XElement("v", "*null*"));
                }
                else
                {
                    valueElem.Add(new XElement("v", val));
                }

            }
            return valueElem;
        }

        /// <summary>
        /// Reverses GetXML: a missing "n" keeps the current name, a missing or unparsable "d"
        /// yields the current UTC time, the value list is always replaced, and the method always
        /// returns true.
        /// </summary>
        public bool SetXML(XElement elemDBVal)
        {
            if (elemDBVal.Attribute("n") != null)
            {
                this.AttributeName = elemDBVal.Attribute("n").Value;
            }

            this.UpdatedDate = DateTime.UtcNow;
            DateTime dt;
            if (elemDBVal.Attribute("d") != null)
            {
                if (DateTime.TryParse(elemDBVal.Attribute("d").Value, out dt))
                {
                    this.UpdatedDate = dt;
                }
            }

            this.AttributeValues = new List<string>();
            foreach (XElement valElem in elemDBVal.Elements("v"))
            {
                if (valElem.Value == "*null*")
                {
                    this.AttributeValues.Add(null);
                }
                else
                {
                    this.AttributeValues.Add(valElem.Value);
                }
            }

            return true;
        }

        
    }
}
