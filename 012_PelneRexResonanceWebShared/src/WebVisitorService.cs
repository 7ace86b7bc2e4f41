/*
 * Fetches visitor profiles through two cache levels: an in-process MemoryCache in front of a web
 * cache reached via CacheHelper and WebCacheAccess. When the configured duration is positive, a
 * read checks memory first with a per-key double check, then falls back to the web-cache loader,
 * which stores its result in memory. Otherwise every read goes to the web cache. The static Cache
 * must be assigned before any call. Loaded profiles get values from a separate parameter cache
 * laid over their own.
 */
using Microsoft.Extensions.Caching.Memory;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Collections.Concurrent;

namespace PelneRex.Resonance.Web.Shared;

/// <summary>
/// Serivce that provides access to Web Visitor Data.
/// </summary>
public class WebVisitorService
{
    public static MemoryCache Cache { get; set; }
    /// <summary>
    /// Read once from configuration when the type is first used. The value, in seconds, is both the
    /// sliding expiration and the on/off switch: 0 or less turns memory caching off.
    /// </summary>
    private static readonly int WebVisitorCacheDuration = WebConfigurationHelper.Configuration.AppSettings.WebVisitorCacheDuration;

    /// <summary>
    /// Holds one lock object per visitor ID, created on first use and never removed.
    /// </summary>
    private static readonly ConcurrentDictionary<string, object> Locks = new ConcurrentDictionary<string, object>();

    private static bool IsCacheEnabled => WebVisitorCacheDuration > 0;

    public async Task<WebVisitor> GetWebVisitorAsync(CacheHelper cacheHelper, string visitorID, bool ignoreBackup = false)
    {
        return IsCacheEnabled
            ? await GetWebVisitorFromMemCacheAsync(cacheHelper, visitorID, ignoreBackup).ConfigureAwait(false)
            : await GetWebVisitorFromWebCacheAsync(cacheHelper, visitorID, ignoreBackup).ConfigureAwait(false);
    }

    /// <summary>
    /// With returnMasterProfile set and a MasterKey present, the master is loaded by a recursive
    /// call with returnMasterProfile false, so that call's VisitorID is null. VisitorID becomes the
    /// MasterKey only when the master is found, and Visitor is then the master; in every other case
    /// VisitorID is null.
    /// </summary>
    public async Task<VisitorServiceResult> GetWebVisitorResultAsync(CacheHelper cacheHelper, string visitorID, bool ignoreBackup = false, bool returnMasterProfile = false)
    {
        var result = new VisitorServiceResult
        {
            Visitor = IsCacheEnabled
            ? await GetWebVisitorFromMemCacheAsync(cacheHelper, visitorID, ignoreBackup).ConfigureAwait(false)
            : await GetWebVisitorFromWebCacheAsync(cacheHelper, visitorID, ignoreBackup).ConfigureAwait(false)//Non cached path will always include current params.
        };

        if (result.Visitor?.MasterKey != null && returnMasterProfile)
        {
            var masterProfile = await GetWebVisitorResultAsync(cacheHelper, result.Visitor.MasterKey, ignoreBackup).ConfigureAwait(false);
            result.VisitorID = masterProfile.VisitorID;
            if (masterProfile.Visitor != null)
            {
                result.VisitorID = result.Visitor.MasterKey;
                result.Visitor = masterProfile.Visitor;
            }
        }
        else
            result.VisitorID = null;

        return result;
    }

    /// <summary>
    /// Stores the visitor only when memory caching is on and the visitor is non-null, replacing any
    /// entry under the same ID.
    /// </summary>
    public void SetWebVisitor(WebVisitor visitor, string visitorID)
    {
        InsertEntry(visitorID, visitor);
    }

    private async Task<WebVisitor> GetWebVisitorFromMemCacheAsync(CacheHelper cacheHelper, string visitorID, bool ignoreBackup)
    {
        return await GetFromMemCache(visitorID, () => GetWebVisitorFromWebCacheAsync(cacheHelper, visitorID, ignoreBackup)).ConfigureAwait(false);
    }

    private async Task<WebVisitor> GetWebVisitorFromWebCacheAsync(CacheHelper cacheHelper, string visitorID, bool ignoreBackup)
    {
        try
        {
            TraceLogHelper.SendTraceInformation("Loading visitor profile", global::Microsoft.Extensions.Logging.LogLevel.Information, visitorID);

            var cache = cacheHelper.DefaultCache;

            if (cache?.CacheSettings?.WebCache == null)
            {
                throw new InteractionException("No cache available for visitor profile data");
            }

            WebVisitor profile = null;

            if (cacheHelper.VisitorParameterCache != null)
            {
                var profileTask = WebCacheAccess.GetVisitorProfileAsync(cache, cacheHelper.HistoryCache, cacheHelper.VisitorBackupCache, visitorID, ignoreBackup);
                var params1Task = WebCacheAccess.Instance.GetVisitorParametersAsync(visitorID);

                // Profile and parameters load concurrently, and this call blocks the thread until
                // both finish. A failure in either surfaces as an AggregateException and goes to
                // the catch below.
                System.Threading.Tasks.Task.WaitAll(profileTask, params1Task);

                profile = profileTask.Result;

                if (profile != null)
                {
                    var params1 = params1Task.Result;

                    if (params1 != null && params1.Any())
                    {
                        // Each parameter replaces any profile value with the same ParameterName
                        // and is marked IgnoreForCache. For example, a profile with A=1 and B=2
                        // plus parameter B=3 ends with A=1 and B=3.
                        foreach (var param in params1)
                        {
                            var p = profile.Values?.FirstOrDefault(v => v.ParameterName == param.ParameterName);
                            if (p != null)
                                profile.Values.Remove(p);

                            param.IgnoreForCache = true;
                            profile.Values.Add(param);
                        }
                    }
                }
            }
            else
            {
                profile = await WebCacheAccess.GetVisitorProfileAsync(cache, cacheHelper.HistoryCache, cacheHelper.VisitorBackupCache, visitorID, ignoreBackup).ConfigureAwait(false);
            }

            // This is the loader for the memory path, so this line is where a miss fills the
            // memory cache, with parameters already merged. A null profile is not stored.
            InsertEntry(visitorID, profile);

            return profile;
        }
        catch (Exception ex)
        {
            // Logs the error with the visitor ID, then rethrows so callers see the original
            // exception.
            TraceLogHelper.SendTraceError(ex, "Error loading visitor profile", visitorID);
            throw;
        }
    }

    /// <summary>
    /// The first lookup takes no lock. The second, inside the per-key lock, picks up an entry added
    /// meanwhile. The loader runs after the lock is released, and its result is returned without
    /// being stored here, so storing is up to the loader.
    /// </summary>
    private async Task<T> GetFromMemCache<T>(string cacheKey, Func<Task<T>> cacheMiss) where T : class
    {
        // Fast path - no locking
        var result = Cache.Get<T>(cacheKey);
        if (result is not null)
            return result;

        lock (Locks.GetOrAdd(cacheKey, _ => new object()))
        {
            result = Cache.Get<T>(cacheKey);

            if (result is not null)
                return result;
        }

        return await cacheMiss().ConfigureAwait(false);
    }

    public static void CacheRemove(string key)
    {
        Cache.Remove(key);
    }

    internal static int GetCacheCount()
    {
        return Cache.Count;
    }

    private static ICacheEntry CreateEntry(string key)
    {
        var entry = Cache.CreateEntry(key);
        // For example, a duration of 300 keeps a profile while it is read at least every 300
        // seconds and drops it after 300 seconds unread.
        entry.SlidingExpiration = TimeSpan.FromSeconds(WebVisitorCacheDuration);
        return entry;
    }

    private static void InsertEntry(string key, object value)
    {
        if (!IsCacheEnabled || value == null)
        {
            return;
        }

        // Disposing the entry at the end of this method is what commits it to the MemoryCache;
        // setting Value alone does not add it.
        using var entry = CreateEntry(key);
        entry.Value = value;
    }
}

/// <summary>
/// Visitor is the loaded profile, or the master profile when one replaced it. VisitorID is set only
/// in that master case.
/// </summary>
public record VisitorServiceResult
{
    public WebVisitor Visitor { get; set; }
    public string VisitorID { get; set; }
}
