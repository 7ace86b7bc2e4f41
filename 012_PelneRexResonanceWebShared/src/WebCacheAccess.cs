/*
 * Gives the rest of the shared library one gate to a WebCacheService that holds several named
 * caches for visitor profiles, histories, parameters, recommendations and offer history.
 * InitializeAsync has to complete first: it builds the service once under a one-slot semaphore.
 * The instance accessors, directly or through another accessor, await EnsureInitializedAsync,
 * which waits out a running initialization and then either throws or, for the optional caches,
 * yields null when no service exists. Static helpers turn cached text or JSON into WebVisitor
 * profiles, separately stored histories and offer-history lists, and fall back to a backup cache
 * when a profile is missing. GetContextSearchResults walks a ContextMap tree by a slash-separated
 * path and collects matching smart assets, and the random helpers share one lock-guarded Random.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.ComponentModel;
using System.Net.Http.Headers;
using System.IO.Compression;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Resonance.Web.Shared.Decisions;
using System.Text.Encodings.Web;
using System.Text.Json;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using System.Collections.Concurrent;
using System.Security.Principal;
using Newtonsoft.Json.Linq;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Resonance.Web.Shared.Logging;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Used to interact with the Cache to store Visitor Profiles
    /// </summary>
    [Localizable(false)]
    public class WebCacheAccess
    {
        /// <summary>
        /// Access to the cache services
        /// </summary>
        private WebCacheService? _webCacheService = null;
        /// <summary>
        /// Has a single slot, so only one InitializeAsync body runs at a time.
        /// EnsureInitializedAsync takes and at once releases it, which only blocks until a running
        /// initialization has finished.
        /// </summary>
        private readonly SemaphoreSlim _initSemaphore = new(1, 1);
        /// <summary>
        /// Volatile so that threads not holding the semaphore see the value InitializeAsync writes.
        /// It is true only while InitializeAsync holds the semaphore, and EnsureInitializedAsync
        /// reads it to decide whether to wait.
        /// </summary>
        private volatile bool _isInitializing = false;

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static WebCacheAccess? Instance { get; set; }

        /// <summary>
        /// Initialize with Toolbox Configuration
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public async Task InitializeAsync(RealtimeConfig config)
        {
            // The semaphore is taken before the flag or the service is touched. A second
            // concurrent call therefore waits for the first, then finds a non-null service and
            // does nothing.
            await _initSemaphore.WaitAsync().ConfigureAwait(false);
            try
            {
                _isInitializing = true;

                // The service is built at most once. After it exists, later calls return without
                // reading the config again.
                if (_webCacheService == null)
                {
                    try
                    {
                        // The settings object is fully initialized before it is handed to the
                        // service, and _webCacheService is assigned only after that. Until that
                        // point, other callers see null rather than a half-built service.
                        var cacheSettings = WebConfigurationHelper.GetCacheHelper(config);
                        
                        await cacheSettings.InitializeAsync(false).ConfigureAwait(false);
                        
                        _webCacheService = new WebCacheService(cacheSettings);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and not rethrown, so _webCacheService stays null. A
                        // later InitializeAsync call can retry, and accessors that require the
                        // cache throw from EnsureInitializedAsync in the meantime.
                        TraceLogHelper.SendTraceError("Cache Initialization", ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
                    }
                }
            }
            finally
            {
                // The flag is cleared and the slot released in finally, so a failed initialization
                // cannot leave EnsureInitializedAsync callers blocked on the semaphore.
                _isInitializing = false;
                _initSemaphore.Release();
            }
        }

        /// <summary>
        /// Method to verify initialization before doing any work
        /// </summary>
        /// <param name="ignoreError"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        private async Task EnsureInitializedAsync(bool ignoreError = false)
        { 
            // if an init is in-flight, wait until it finishes
            if (_isInitializing)
            {
                // Acquire-then-release does no work under the semaphore; it only parks the caller
                // until the running InitializeAsync releases it. When the flag is false, no wait
                // happens, and the null check below decides straight away.
                await _initSemaphore.WaitAsync().ConfigureAwait(false);
                _initSemaphore.Release();
            }

            // if still nulls, we really failed
            if (_webCacheService == null && !ignoreError)
                throw new InteractionException("Cache has not been initialized");
        }

        /// <summary>
        /// Get all caches
        /// </summary>
        /// <returns></returns>
        public async Task<List<CacheSettings>> GatAllCachesAsync()
        {
            // EnsureInitializedAsync throws InteractionException when no service exists, so the
            // null-forgiving dereference below is reached only with a built service.
            await EnsureInitializedAsync().ConfigureAwait(false);
            return await _webCacheService!.GetAllCachesAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the main cache that stores visitor profiles
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetDefaultCacheAsync()
        {
            // Returns whatever DefaultCache the service holds; nothing is created or checked here
            // beyond initialization.
            await EnsureInitializedAsync().ConfigureAwait(false);
            return _webCacheService!.DefaultCache;
        }

        /// <summary>
        /// Get the cache that stores the process catalogs
        /// </summary>
        /// <returns></returns>
        public CacheAccess MetaWebCache => GetMetaWebCacheAsync().GetAwaiter().GetResult();

        /// <summary>
        /// Asynchronous form behind the MetaWebCache property above. The property blocks on this
        /// task with GetAwaiter().GetResult(), so an InteractionException from the initialization
        /// check surfaces there unwrapped.
        /// </summary>
        public async Task<CacheAccess> GetMetaWebCacheAsync()
        {
            await EnsureInitializedAsync().ConfigureAwait(false);
            return _webCacheService!.MetaWebCache;
        }

        /// <summary>
        /// Gets the cache that store the processing histories
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetHistoryWebCacheAsync()
        {
            // Requires a built service, like the default and meta caches; an uninitialized service
            // throws instead of returning null.
            await EnsureInitializedAsync().ConfigureAwait(false);
            return _webCacheService!.HistoryWebCache;
        }

        /// <summary>
        /// Gets the cache that stores the product recommendations
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetProductRecommendationCacheAsync()
        {
            await EnsureInitializedAsync().ConfigureAwait(false);
            return _webCacheService!.ProductRecommendationCache;
        }

        /// <summary>
        /// Gets the cache that stores the profile backups
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetVisitorBackupCacheAsync()
        {
            // Passes ignoreError true, so no exception is raised when the service was never built;
            // the ?. then yields null. The trailing ! only silences the nullable warning, so
            // callers must null-check the result. GetVisitorParametersAsync and
            // GetOfferHistoryAsync do, and the message-history, parameter and offer-history
            // getters below behave the same way.
            await EnsureInitializedAsync(true).ConfigureAwait(false);
            return _webCacheService?.VisitorBackupCache!;
        }

        /// <summary>
        /// Gets the cache that stores the message histories
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetMessageHistoryCacheAsync()
        {
            await EnsureInitializedAsync(true).ConfigureAwait(false);
            return _webCacheService?.MessageHistoryCache!;
        }

        /// <summary>
        /// Gets the cache that stores the visitor parameters
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetVisitorParameterCacheAsync()
        {
            await EnsureInitializedAsync(true).ConfigureAwait(false);
            return _webCacheService?.VisitorParameterCache!;
        }

        /// <summary>
        /// Get the cache that stores the offer history
        /// </summary>
        /// <returns></returns>
        public async Task<CacheAccess> GetOfferHistoryCacheAsync()
        {
            await EnsureInitializedAsync(true).ConfigureAwait(false);
            return _webCacheService?.OfferHistoryCache!;
        }

        /// <summary>
        /// Stores an object in the Web Service History Cache
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        /// <param name="daysToPersistOverride"></param>
        /// <returns></returns>
        public async Task SetToHistoryCacheAsync(String key, IWebSerializor obj, int? daysToPersistOverride = null)
        {
            await EnsureInitializedAsync().ConfigureAwait(false);
            // A null daysToPersistOverride is passed through unchanged, leaving the persistence
            // period to the service.
            await _webCacheService!.SetToHistoryCacheAsync(key, obj, daysToPersistOverride).ConfigureAwait(false);
        }

        /// <summary>
        /// Stores an object in the Web Service Message History Cache
        /// </summary>
        /// <param name="visitorID"></param>
        /// <param name="messages"></param>
        /// <returns></returns>
        public async Task SetToMessageHistoryCacheAsync(String visitorID, List<WebMessageCache> messages)
        {
            await EnsureInitializedAsync().ConfigureAwait(false);
            // The service call is not awaited here. The returned task completes once the
            // initialization check has passed and this call has returned.
            _webCacheService!.SetToMessageHistoryCache(visitorID, messages);
        }

        /// <summary>
        /// Retrieves an object from the Web Service History Cache
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public async Task<object?> GetFromHistoryCacheAsync(String key)
        {
            await EnsureInitializedAsync().ConfigureAwait(false);
            return await _webCacheService!.GetFromHistoryCacheAsync(key).ConfigureAwait(false);
        }

        /// <summary>
        /// Retrieve the web visitor profile
        /// </summary>
        /// <param name="visitorID"></param>
        /// <param name="ignoreBackup"></param>
        /// <returns></returns>
        public async Task<WebVisitor?> GetWebVisitorAsync(string visitorID, bool ignoreBackup = false)
        {
            // Asks with returnMasterProfile false, unlike the default of true on
            // GetWebVisitorResultAsync. Only the Visitor is returned, and a null result gives
            // null.
            var result = await GetWebVisitorResultAsync(visitorID, ignoreBackup: ignoreBackup, returnMasterProfile: false).ConfigureAwait(false);
            return result?.Visitor;
        }

        /// <summary>
        /// Retrieve the web visitor profile along with the key the visitor was found under
        /// </summary>
        /// <param name="visitorID"></param>
        /// <param name="ignoreBackup"></param>
        /// <param name="returnMasterProfile"></param>
        /// <returns></returns>
        public async Task<VisitorServiceResult?> GetWebVisitorResultAsync(string visitorID, bool ignoreBackup = false, bool returnMasterProfile = true)
        {
            // The trace is written before the initialization check, so it appears even when
            // EnsureInitializedAsync then throws.
            TraceLogHelper.SendTraceInformation("Loading visitor profile", LogLevel.Information, visitorID);

            await EnsureInitializedAsync().ConfigureAwait(false);
            // The backup fallback and master-profile handling belong to the service; this wrapper
            // only forwards both flags.
            return await _webCacheService!.GetWebVisitorResultAsync(visitorID, ignoreBackup, returnMasterProfile).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the visitor's parameters
        /// </summary>
        /// <param name="visitorID"></param>
        /// <returns></returns>
        public async Task<List<WebParameter>?> GetVisitorParametersAsync(string visitorID)
        {
            // Everything, including JSON parse failures, is caught below, so this method reports
            // trouble by returning null rather than throwing.
            try {

                // get the parameter cache
                var paramCache = await GetVisitorParameterCacheAsync().ConfigureAwait(false);
                // Null here means either no service or no parameter cache configured. The caller
                // gets null, not an empty list.
                if (paramCache == null)
                {
                    // skip if not configured
                    return null;
                }

                // get the params and return the result
                var primaryKey = visitorID;
                // The profile's suffix is appended to form the stored key, for example visitorID
                // "v1" with suffix "_p" gives "v1_p". A blank suffix leaves the plain visitorID.
                if (!string.IsNullOrWhiteSpace(paramCache.Profile.KeySuffix)) primaryKey = visitorID + paramCache.Profile.KeySuffix;
                // Caches that implement IWebCacheVisitorParameters return ready-made parameters
                // for the suffixed key. Every other cache yields raw JSON text that is parsed
                // property by property below.
                if (paramCache.CacheSettings.WebCache is IWebCacheVisitorParameters webCacheParams)
                { 
                    return await webCacheParams.GetVisitorParametersAsync(primaryKey).ConfigureAwait(false);
                }
                else
                {

                    // convert to text
                    string rawData = String.Empty;
                    if (paramCache.CacheSettings.WebCache is IWebCacheJSON webCacheJSON)
                    {
                        // The JSON is turned back into text so that both retrieval paths feed the
                        // same JObject parser.
                        var json = await webCacheJSON.GetJSONAsync(primaryKey).ConfigureAwait(false);
                        rawData = json?.ToString()!;
                    }
                    else rawData = (await paramCache.GetAsync(primaryKey).ConfigureAwait(false))!;
                    // Missing or blank data returns null, whereas a stored empty object "{}"
                    // reaches the loop and returns an empty list.
                    if (String.IsNullOrWhiteSpace(rawData))
                    {
                        return null;
                    }

                    List<WebParameter>? parameters = new List<WebParameter>();
                    if (!String.IsNullOrWhiteSpace(rawData))
                    {
                        // JObject.Parse needs a top-level object. An array or scalar throws, and
                        // the outer catch turns that into a null result.
                        var json = JObject.Parse(rawData);
                        // Each top-level property becomes at most one WebParameter named after it.
                        // All are built with an empty-GUID ParameterID, IgnoreForCache true and
                        // IsLoadEnabled false.
                        foreach (var tchild in json.Properties())
                        {
                            // The per-property try means one unreadable value is logged and
                            // skipped while the remaining properties still load.
                            try
                            {
                                switch (tchild.Value.Type)
                                {
                                    // Token types that only break here, like Null and Undefined
                                    // which have no case at all, add nothing, so such properties
                                    // are silently left out of the result.
                                    case JTokenType.None:
                                        break;
                                    case JTokenType.Object:
                                        // Nested objects are kept whole as JSON. DeepClone gives
                                        // the parameter a copy that is not attached to the parsed
                                        // document.
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = true,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueJSON = ((JObject)tchild.Value.DeepClone())!
                                        });
                                        break;
                                    case JTokenType.Array:
                                        // Arrays become a string collection via each element's
                                        // ToString. For example, [1,"a"] becomes "1" and "a", and
                                        // a nested object element becomes its JSON text.
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = true,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueCollection = ((JArray)tchild.Value).Select(v => v?.ToString())!.ToList()
                                        });
                                        break;
                                    case JTokenType.Constructor:
                                        break;
                                    case JTokenType.Property:
                                        break;
                                    case JTokenType.Comment:
                                        break;
                                    case JTokenType.Integer:
                                        // Integers are read as Int64 and floats as Double, so
                                        // numbers keep a numeric value in ValueSingle rather than
                                        // being turned into text.
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<Int64>()
                                        });
                                        break;
                                    case JTokenType.Float:
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<Double>()
                                        });
                                        break;
                                    case JTokenType.String:
                                    case JTokenType.Uri:
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<String>()
                                        });
                                        break;
                                    case JTokenType.Boolean:
                                        // Booleans are stored as text from bool.ToString, so JSON
                                        // true becomes "True". GUIDs below are likewise stored as
                                        // strings, while dates and time spans keep their typed
                                        // values.
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<Boolean>().ToString()
                                        });
                                        break;
                                    case JTokenType.Date:
                                        // Newtonsoft's default parsing turns recognized date
                                        // strings into Date tokens. Such a value arrives here as a
                                        // DateTime rather than through the String case.
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<DateTime>()
                                        });
                                        break;
                                    case JTokenType.Raw:
                                        break;
                                    case JTokenType.Bytes:
                                        break;
                                    case JTokenType.Guid:
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<Guid>().ToString()
                                        });
                                        break;
                                    case JTokenType.TimeSpan:
                                        parameters.Add(new WebParameter()
                                        {
                                            ParameterID = Guid.Empty.ToString(),
                                            IgnoreForCache = true,
                                            IsCollection = false,
                                            IsJSON = false,
                                            IsLoadEnabled = false,
                                            ParameterName = tchild.Name,
                                            ValueSingle = tchild.Value.Value<TimeSpan>()
                                        });
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // The property name is included so the one skipped parameter can
                                // be identified in the log.
                                TraceLogHelper.SendTraceError(ex, "Error retrieving visitor parameter from cache [" + tchild.Name + "]", visitorID);
                            }
                        }
                    }
                    // Can be empty when every property was skipped or the object had none.
                    return parameters;
                }
            } catch (Exception ex) {
                // Failures anywhere in the lookup, including the initialization check, are logged
                // against the visitor and reported as null.
                TraceLogHelper.SendTraceError(ex, "Error retrieving visitor parameters from cache", visitorID);
                return null;
            }
        }

        /// <summary>
        /// Deletes the web visitor profile
        /// </summary>
        /// <param name="visitorID"></param>
        /// <returns></returns>
        public async Task DeleteWebVisitorAsync(string visitorID)
        {
            // Logged before the initialization check, as with loading.
            TraceLogHelper.SendTraceInformation("Deleting visitor profile", LogLevel.Information, visitorID);

            await EnsureInitializedAsync().ConfigureAwait(false);
            // The deletion itself, including which caches are touched, happens inside the service.
            await _webCacheService!.DeleteWebVisitorAsync(visitorID).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the visitor details from the cache
        /// </summary>
        /// <param name="visitorID"></param>
        /// <returns></returns>
        public static async Task<WebVisitor?> GetVisitorProfileAsync(CacheAccess cacheProfile, CacheAccess cacheHistory, CacheAccess? cacheBackup, string visitorID, bool ignoreBackup)
        {
            // Static, so it works on caches the caller supplies. A cache implementing
            // IWebCacheVisitor is read through its visitor API. Any other cache is read as JSON or
            // text keyed by the bare visitorID, and a backup cache is tried once when nothing is
            // found.
            try 
            {
                // check if it is a cache with direct visitor profile access
                if (cacheProfile.CacheSettings.WebCache is IWebCacheVisitor webCacheVisitor)
                {
                    // History counts as separate only when cacheHistory, its settings and its
                    // WebCache are all present, and the lookup below passes the inverse of this
                    // flag as its third argument. The recursive backup call passes a null
                    // cacheHistory, so there history is taken from the same result as the profile.
                    bool isHistoryCachedSeperately = true;
                    if (cacheHistory == null || cacheHistory.CacheSettings == null || cacheHistory.CacheSettings.WebCache == null)
                    {
                        isHistoryCachedSeperately = false;
                    }

                    // load from cache
                    var visitorResult = await webCacheVisitor.GetVisitorAsync(visitorID, true, !isHistoryCachedSeperately).ConfigureAwait(false);
                    // A result with a blank Profile string is treated the same as no result at
                    // all.
                    if (visitorResult == null || string.IsNullOrWhiteSpace(visitorResult.Profile))
                    {
                        // check if the result came from the back up
                        if (cacheBackup != null && !ignoreBackup)
                        {
                            TraceLogHelper.SendTraceInformation("No visitor profile found in the cache, attempting to load from the backup", LogLevel.Information, visitorID);

                            // The recursion uses the backup as the profile cache, with null
                            // history and backup caches and ignoreBackup true, so it can go at
                            // most one level deep and never loops between caches.
                            return await GetVisitorProfileAsync(cacheBackup!, null!, null!, visitorID, true).ConfigureAwait(false);
                        }

                        TraceLogHelper.SendTraceInformation("No visitor profile found in the cache", LogLevel.Information, visitorID);
                        return null;
                    }
                    else
                    {
                        // try to deserialize it as JSON
                        try
                        {
                            // If any of these conversions throws, the catch below returns null.
                            // The backup cache is not tried in that case; it is used only when
                            // nothing was found.
                            var profile = visitorResult.GetProfile();
                            profile.DatabaseValues = visitorResult.GetDatabaseValues();
                            profile.Values = visitorResult.GetParameterValues();
                            if (isHistoryCachedSeperately)
                            {
                                // load the history from wherever it is
                                await GetSeperateHistoryCacheAsync(visitorID, cacheHistory!, profile).ConfigureAwait(false);
                            }
                            else 
                            {
                                // history is already loaded
                                profile.History = visitorResult.GetHistory();
                            }
                            return profile;
                        }
                        catch (Exception ex)
                        {                            
                            TraceLogHelper.SendTraceError(ex, "Error deserializing visitor profile from JSON", visitorID);
                            return null;
                        }
                    }
                }
                else 
                {

                    // attempt to retrieve JSON
                    object? profileData = null;
                    // A JSON-capable cache returns a parsed object; any other cache goes through
                    // GetAsync. Either result may be null, which triggers the backup path below.
                    if (cacheProfile.CacheSettings.WebCache is IWebCacheJSON webCacheJSON)
                    {
                        profileData = await webCacheJSON.GetJSONAsync(visitorID).ConfigureAwait(false);
                    }
                    else profileData = await cacheProfile.GetAsync(visitorID).ConfigureAwait(false);
                    // No entry under the visitorID: try the backup once, unless ignoreBackup is
                    // set or no backup cache was given.
                    if (profileData == null)
                    {

                        // check if the result came from the back up
                        if (cacheBackup != null && !ignoreBackup)
                        {
                            TraceLogHelper.SendTraceInformation("No visitor profile found in the cache, attempting to load from the backup", LogLevel.Information, visitorID);

                            return await GetVisitorProfileAsync(cacheBackup!, null!, null!, visitorID, true).ConfigureAwait(false);
                        }

                        TraceLogHelper.SendTraceInformation("No visitor profile found in the cache", LogLevel.Information, visitorID);
                        return null;
                    }

                    // When the fetched object is already a WebVisitor, it is returned as is,
                    // without the separate-history load or the History defaulting applied to JSON
                    // text below.
                    if (profileData is WebVisitor)
                    {
                        TraceLogHelper.SendTraceInformation("Serialized visitor profile loaded", LogLevel.Information, visitorID);

                        return profileData as WebVisitor;
                    }

                    // Only string data is deserialized; any other type falls through to the
                    // unexpected-format trace at the end and returns null.
                    string? rawData = profileData as string;
                    if (rawData != null)
                    {
                        // try to deserialize it as JSON
                        try
                        {
                            WebVisitor? profile;
                            // The four-character marker is stripped (Substring(4) matches its
                            // length), and Deserialize is called with true for marked text and
                            // false for unmarked text.
                            if (rawData.StartsWith("*RP*"))
                            {
                                profile = SerializorHelper.Deserialize<WebVisitor>(rawData.Substring(4), true, SerializorMode.JSON);
                            }
                            else profile = SerializorHelper.Deserialize<WebVisitor>(rawData, false, SerializorMode.JSON);

                            // check if the profile's history needs to be loaded separately
                            if (profile != null && profile.IsHistoryCachedSeperately)
                            {
                                // When no usable history cache was given, the profile cache itself
                                // is used. GetSeperateHistoryCacheAsync then reads the history
                                // from the "_h" key in that cache.
                                if (cacheHistory == null || cacheHistory.CacheSettings == null || cacheHistory.CacheSettings.WebCache == null)
                                {
                                    cacheHistory = cacheProfile;
                                }
                                await GetSeperateHistoryCacheAsync(visitorID, cacheHistory!, profile).ConfigureAwait(false);
                            }

                            if (profile != null)
                            {   
                                // In this branch, a profile never leaves with a null History; an
                                // empty WebVisitorHistory is substituted so callers can use it
                                // directly.
                                if (profile.History == null)
                                {
                                    profile.History = new WebVisitorHistory();
                                }
                            }

                            return profile;
                        }
                        catch (Exception ex)
                        {                            
                            TraceLogHelper.SendTraceError(ex, "Error deserializing visitor profile from JSON", visitorID);
                            return null;
                        }
                    }
                    // Reported through the information trace helper but at Error level, and the
                    // caller receives null.
                    TraceLogHelper.SendTraceInformation("Unexpected format for cached visitor profile", LogLevel.Error, visitorID);
                    return null;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the separately cached visitor history
        /// </summary>
        /// <param name="visitorID"></param>
        /// <returns></returns>
        public static async Task GetSeperateHistoryCacheAsync(string visitorID, CacheAccess cacheHistory, WebVisitor profile)
        {
            // Every failure is logged and swallowed, so the profile keeps whatever History it
            // already had and the profile load still succeeds.
            try 
            {
                // check if it is a cache with direct visitor profile access
                if (cacheHistory.CacheSettings.WebCache is IWebCacheVisitor webCacheVisitor)
                {
                    // load from cache
                    var visitorResult = await webCacheVisitor.GetVisitorAsync(visitorID, false, true).ConfigureAwait(false);
                    // Only a non-blank History string replaces profile.History; an empty one
                    // leaves the existing history alone.
                    if (visitorResult != null && !string.IsNullOrWhiteSpace(visitorResult.History))
                    {
                        profile.History = visitorResult.GetHistory();
                    }
                }
                else
                {

                    // attempt to retrieve JSON
                    var profileData = await cacheHistory.GetAsync(visitorID + "_h").ConfigureAwait(false);
                    // A missing entry under visitorID + "_h" (for example "v1_h") leaves
                    // profile.History untouched.
                    if (profileData == null)
                    {
                        return;
                    }
                
                    // try to deserialize it as JSON
                    WebVisitorHistory? history = null;
                    // The same marker rule applies as for profiles: strip four characters and pass
                    // true, otherwise deserialize the text as is with false.
                    if (profileData.StartsWith("*RP*"))
                    {
                        history = SerializorHelper.Deserialize<WebVisitorHistory>(profileData.Substring(4), true, SerializorMode.JSON);
                    }
                    else history = SerializorHelper.Deserialize<WebVisitorHistory>(profileData, false, SerializorMode.JSON);
                    // A null deserialization result does not clear an existing history.
                    if (history != null)
                    {
                        profile.History = history;
                    }
                }
            }
            catch (Exception ex)
            {                            
                TraceLogHelper.SendTraceError(ex, "Error loading visitor history", visitorID);
            }
        }

        /// <summary>
        /// Stores a web visitor object in the cache, with no verbose log entry.
        /// </summary>
        public Task SetWebVisitorAsync(string visitorID, WebVisitor visitor, string deviceID = "") => SetWebVisitorAsync(visitorID, visitor, deviceID, false);

        /// <summary>
        /// Stores a web visitor object in the cache
        /// </summary>
        /// <param name="visitorID"></param>
        /// <param name="visitor"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public async Task SetWebVisitorAsync(string visitorID, WebVisitor visitor, string deviceID, bool logVerboseEntry, bool saveOnNewThread = false)
        {
            // A null visitor returns before the initialization check, so it never throws even on
            // an uninitialized instance.
            if (visitor == null) 
            { 
                return;
            }

            // prepare any data on the visitor
            visitor.PrepareToSave();

            // rest save within the cache connection
            await EnsureInitializedAsync().ConfigureAwait(false);
            // PrepareToSave has already run on the visitor before this check, so the visitor is
            // modified even when EnsureInitializedAsync throws and nothing is saved. Whether the
            // save runs on a new thread is decided by the service from saveOnNewThread.
            await _webCacheService!.SetWebVisitorAsync(visitorID, visitor, deviceID, logVerboseEntry, saveOnNewThread).ConfigureAwait(false);
        }

        /// <summary>
        /// Get the offer history from the designated cache
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public async Task<List<OfferHistory>?> GetOfferHistoryAsync(string key)
        {
            // Results differ by cause: no configured cache gives an empty list, while a failure
            // while reading or parsing gives null.
            try
            {
                var cache = await GetOfferHistoryCacheAsync().ConfigureAwait(false);
                // Covers both a missing service and a missing offer-history cache, because the
                // getter tolerates an uninitialized instance.
                if (cache == null)
                {
                    TraceLogHelper.SendTraceInformation("No offer history cache configured", LogLevel.Warning);
                    return new List<OfferHistory>();
                }

                // A cache implementing IWebCacheOfferHistory returns the parsed list itself and
                // skips the JSON handling below.
                if (cache.CacheSettings.WebCache is IWebCacheOfferHistory webCacheOfferHistory)
                {
                    // Use direct interface for better performance
                    return await webCacheOfferHistory.GetOfferHistoryAsync(key).ConfigureAwait(false);
                }

                // convert to text
                string rawData = String.Empty;
                if (cache.CacheSettings.WebCache is IWebCacheJSON webCacheJSON)
                {
                    var json = await webCacheJSON.GetJSONAsync(key).ConfigureAwait(false);
                    // A missing key leaves rawData null or blank, which DeserializeOfferHistory
                    // turns into a null result.
                    rawData = json?.ToString()!;
                }
                else rawData = (await cache.GetAsync(key).ConfigureAwait(false))!;
                // Parse errors are rethrown by DeserializeOfferHistory and land in the catch
                // below, so they are logged twice and end as null.
                return DeserializeOfferHistory(rawData);
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error getting offer history", key);
            }
            // Reached only after an exception.
            return null;
        }

        /// <summary>
        /// Deserialize offer history from JSON
        /// </summary>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        public static List<OfferHistory>? DeserializeOfferHistory(string jsonString)
        {
            // Accepts either a bare JSON array or an object whose "offerHistory" property is an
            // array. Any other shape, or blank input, gives null rather than an empty list.
            try
            {
                // get a result set
                if (!String.IsNullOrWhiteSpace(jsonString))
                {
                    // JToken.Parse accepts any JSON value, so a scalar parses successfully and is
                    // then rejected by the shape checks below.
                    var json = JToken.Parse(jsonString);

                    // check if the json is an array or an object
                    JArray? offerArray = null;
                    if (json is JArray)
                    {
                        offerArray = (JArray)json;
                    }
                    else if (json is JObject jobject)
                    {
                        // The property name match is case-sensitive, so an "OfferHistory" key is
                        // not recognized and the result is null.
                        if (jobject.ContainsKey("offerHistory"))
                        {
                            if (jobject["offerHistory"] is JArray)
                            {
                                offerArray = (JArray)jobject["offerHistory"]!;
                            }
                        }
                    }
                    // For example, {"offerHistory": {}} or a bare number ends here with null.
                    if (offerArray == null)
                    {
                        return null;
                    }

                    // deserialize each element
                    List<OfferHistory> result = new List<OfferHistory>();
                    foreach (var element in offerArray)
                    {
                        // Array elements that are not objects are skipped without a log entry.
                        if (element is JObject)
                        {
                            var offerObject = element as JObject;
                            if (offerObject != null)
                            {
                                try
                                {
                                    // Each offer is mapped by Newtonsoft; the offerMeta object is
                                    // then copied property by property into offerMeta.Metadata.
                                    var offer = offerObject.ToObject<OfferHistory>();
                                    if (offerObject.ContainsKey("offerMeta"))
                                    {
                                        if (offerObject["offerMeta"] is JObject)
                                        {
                                            var offerMeta = offerObject["offerMeta"] as JObject;
                                            if (offerMeta != null)
                                            {
                                                // Metadata is created when missing, so the copy
                                                // below always has a dictionary to add to.
                                                if (offer.offerMeta == null)
                                                {
                                                    offer.offerMeta = new OfferHistoryMeta() { Metadata = new Dictionary<string, object?>() };
                                                }
                                                else if (offer.offerMeta.Metadata == null)
                                                {
                                                    offer.offerMeta.Metadata = new Dictionary<string, object?>();
                                                }
                                                foreach (var prop in offerMeta.Properties())
                                                {
                                                    // The four ID properties are dropped. For example,
                                                    // offerMeta {"WorkflowID": 7, "score": 5} leaves
                                                    // only "score" with value 5 in Metadata.
                                                    if (prop.Name == "DataflowID" || prop.Name == "OutputID" || prop.Name == "WorkflowID" || prop.Name == "OutputName")
                                                    {
                                                        // skip these, as they are not needed for the offer history
                                                        continue;
                                                    }
                                                    // Dictionary.Add throws on a key already present;
                                                    // the per-item catch then logs the error and drops
                                                    // this whole offer.
                                                    offer.offerMeta.Metadata.Add(prop.Name, prop.Value?.ToObject<object>());
                                                }
                                            }
                                        }
                                    }
                                    // An offer is added only after its metadata copy has
                                    // succeeded.
                                    result.Add(offer);
                                }
                                catch (Exception ex)
                                {
                                    // A failing item is logged and left out, and the rest of the
                                    // array is still processed.
                                    TraceLogHelper.SendTraceError(ex, "Error getting offer history item");
                                }
                            }
                        }
                    }
                    // Can be empty when the array held no usable objects.
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error getting deserializing offer history");
                // Rethrown after logging, so callers decide how to report a malformed payload.
                throw;
            }
        }

        /// <summary>
        /// Returns a collection of process maps that match the given path
        /// </summary>
        /// <param name="contextMap"></param>
        /// <param name="subContextPath"></param>
        /// <param name="tagSearch"></param>
        /// <param name="requestDetails"></param>
        /// <param name="searchOperator"></param>
        /// <param name="defaultOnly"></param>
        /// <returns></returns>
        public static List<ContextResult> GetContextSearchResults(ContextMap contextMap,
            string subContextPath,
            RequestDetails? requestDetails,
            string tagSearch = "",
            ContextSearch searchOperator = ContextSearch.IncludeSubcontexts,
            bool defaultOnly = false)
        {
            // Returns smart assets from the context tree according to the search mode. ExactPath
            // returns only the full path's map. IncludeSubcontexts returns the full path's map
            // plus every descendant. FirstParent returns the deepest level on the path that has
            // matching assets. IncludeParentContexts returns the root and every matched level.
            try
            {
                // setup the result collections
                var bestAnswers = new List<ContextResult>();
                // Holds the assets of the deepest non-empty level seen so far, for FirstParent
                // mode.
                var firstParentResults = new List<ContextResult>();

                // normalize path
                subContextPath = subContextPath.Trim('/').Trim();
                
                // add audit
                requestDetails?.AddAuditValue("Context", contextMap.Name + "/" + subContextPath);

                // split into components
                List<string> pathComponents = new List<string>();
                if (!String.IsNullOrWhiteSpace(subContextPath))
                {
                    // Example: "/Shop/Shoes/" is trimmed to "Shop/Shoes" and split into "Shop" and
                    // "Shoes"; an empty or all-slash path gives no components.
                    pathComponents = subContextPath.Split('/').ToList();
                }

                // Records that IncludeSubcontexts matched the whole path. Descendants are added at
                // the end only when it is true, so a partial match in that mode returns an empty
                // list.
                bool defaultAdded = false;
                var currentMap = contextMap;
                var currentPath = String.Empty;

                // depending on the search mode, add the initial settings
                switch (searchOperator)
                {
                    // With no components, ExactPath is satisfied by the root and returns at once.
                    case ContextSearch.ExactPath:
                        if (!pathComponents.Any())
                        {
                            // the exact map is the root
                            AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                            return bestAnswers;
                        }
                        break;
                    case ContextSearch.IncludeSubcontexts:
                        if (!pathComponents.Any())
                        {
                            // the exact map is the root
                            AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                            defaultAdded = true;
                        }
                        break;
                    // Seeds the fallback with the root's assets, which are returned when no deeper
                    // level on the path has any.
                    case ContextSearch.FirstParent:
                        // add this map as a candidate
                        AddContextMap(firstParentResults, contextMap.Name, currentPath, currentMap, tagSearch);
                        break;
                    // The root is always included, and each matched level is appended in the loop,
                    // so results run from root to deepest.
                    case ContextSearch.IncludeParentContexts:
                        AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                        break;
                }

                // if default only mode, return the best answers 
                if (defaultOnly && bestAnswers.Any()) return bestAnswers;

                // find the milestone from the path
                for (int i = 0; i < pathComponents.Count; i++)
                {
                    // When defaultOnly is set, the loop returns as soon as bestAnswers is
                    // non-empty. IncludeParentContexts can stop at the first level with assets,
                    // and IncludeSubcontexts stops before descendants are added; FirstParent never
                    // fills bestAnswers here, so it is not cut short.
                    string slot = pathComponents[i];
                    // Segments match SubContexts names case-insensitively, and the first match
                    // wins. An unmatched segment stops the walk, leaving currentMap at the deepest
                    // matched level.
                    var nextMap = currentMap.SubContexts?.FirstOrDefault(s => s.Name?.Equals(slot, StringComparison.InvariantCultureIgnoreCase) == true);
                    if (nextMap == null)
                    {
                        // not found
                        break;
                    }
                    // currentPath is built from the segments as the caller typed them, not from
                    // the map's Name casing. For example, "shop" then "shop/shoes".
                    currentMap = nextMap;

                    // add the next path level
                    currentPath = currentPath + (String.IsNullOrEmpty(currentPath) ? string.Empty : "/") + slot;

                    // depending on the search mode, determine the best answer
                    switch (searchOperator)
                    {
                        case ContextSearch.ExactPath:
                            // ExactPath succeeds only when the last segment matched. If any
                            // segment is missing, the loop breaks and the final switch leaves the
                            // list empty.
                            if (i + 1 >= pathComponents.Count)
                            {
                                // the exact map is found
                                AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                                return bestAnswers;
                            }
                            break;
                        case ContextSearch.IncludeSubcontexts:
                            // Only the level that completes the path is added here; its
                            // descendants are appended after the loop.
                            if (i + 1 >= pathComponents.Count)
                            {
                                // the exact map is found
                                AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                                defaultAdded = true;
                            }
                            break;
                        case ContextSearch.FirstParent:
                            // add all results for the current level, and if it has any then use them
                            var levelResults = new List<ContextResult>();
                            // A level with no matching assets does not replace the fallback. For
                            // example, if the root has asset A and neither "shop" nor "shop/shoes"
                            // has any, the result is A with FullPath "".
                            AddContextMap(levelResults, contextMap.Name, currentPath, currentMap, tagSearch);
                            if (levelResults.Any())
                            {
                                firstParentResults = levelResults;
                            }                
                            
                            // if at the end, return the first parent results
                            if (i + 1 >= pathComponents.Count)
                            {
                                // The whole path matched, so the deepest non-empty level found is
                                // returned without running the final switch.
                                return firstParentResults;
                            }
                            break;
                        case ContextSearch.IncludeParentContexts:
                            // Every matched level is added, even when a later segment fails to
                            // match.
                            AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                            break;
                    }

                    // if default only mode, return the best answers 
                    if (defaultOnly && bestAnswers.Any()) return bestAnswers;
                }

                // depending on the search mode, determine the best answer
                switch (searchOperator)
                {
                    // Reaching here in ExactPath means a segment was not found, so the empty list
                    // is returned.
                    case ContextSearch.ExactPath:
                        break;
                    case ContextSearch.IncludeSubcontexts:
                        // Descendants of the fully matched map are appended after the map's own
                        // assets.
                        if (defaultAdded)
                        {
                            // add children of this map
                            AddAllContextChildren(currentMap, bestAnswers, contextMap.Name, currentPath, tagSearch);
                        }
                        break;
                    // Reached only when the loop ended early or the path was empty. It returns the
                    // matching assets of the deepest map reached, or else the nearest parent's.
                    case ContextSearch.FirstParent:
                        // add all results for the current level, and if it has any then use them
                        AddContextMap(bestAnswers, contextMap.Name, currentPath, currentMap, tagSearch);
                        // An empty deepest level defers to the nearest non-empty ancestor
                        // collected earlier.
                        return bestAnswers.Any() ? bestAnswers : firstParentResults;
                }

                // return the payloads
                return bestAnswers;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get any payloads as children of the provided map
        /// </summary>
        /// <param name="currentMap"></param>
        /// <param name="results"></param>
        /// <param name="contextName"></param>
        /// <param name="currentPath"></param>
        private static void AddAllContextChildren(ContextMap currentMap, List<ContextResult> results, string contextName, string currentPath, string tagSearch)
        {
            // Depth-first: each child's assets come before those of its own descendants. For
            // example, children A and B with grandchild A1 yield the order A, A/A1, B.
            try
            {
                // A map without subcontexts ends this branch of the recursion.
                if (currentMap.SubContexts != null)
                {
                    foreach (var subMap in currentMap.SubContexts)
                    {
                        // add the current process result
                        string newPath = string.IsNullOrEmpty(currentPath) ? subMap.Name! : currentPath + "/" + subMap.Name;
                        AddContextMap(results, contextName, newPath, subMap, tagSearch);

                        // keep going down the chain
                        AddAllContextChildren(subMap, results, contextName, newPath, tagSearch);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get any payloads within the provided map
        /// </summary>
        /// <param name="results"></param>
        /// <param name="contextName"></param>
        /// <param name="currentMap"></param>
        private static void AddContextMap(List<ContextResult> results, string contextName, string currentPath, ContextMap currentMap, string tagSearch)
        {
            // Every result carries the root context's name, because callers always pass
            // contextMap.Name, while FullPath identifies the level; the root's FullPath is "".
            try
            {
                if (currentMap.SmartAssets != null)
                {             
                    foreach (var smartAsset in currentMap.SmartAssets)
                    {
                        // check if it passes the tag filter
                        if (string.IsNullOrEmpty(tagSearch) || smartAsset.Tag.Contains(tagSearch, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The tag filter above is a case-insensitive substring match, so the
                            // search "promo" accepts the tag "SpringPROMO", and an empty search
                            // accepts every asset.
                            results.Add(new ContextResult()
                            {
                                ContextName = contextName,
                                FullPath = currentPath ?? "",
                                PublishID = smartAsset.PublishID,
                                Tag = smartAsset.Tag
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        // Thread-safe Random instance
        private static readonly Random random = new Random();
        // Lock object for thread safety
        private static readonly object syncLock = new object();

        /// <summary>
        /// Generate a random number
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int GetRandomNumber(int min, int max)
        {            
            // System.Random is not safe for concurrent use, so all callers share one instance
            // behind this lock. Next excludes max: (1, 3) yields 1 or 2, min equal to max returns
            // min, and min greater than max throws ArgumentOutOfRangeException.
            lock (syncLock)
            { 
                // Synchronize access to the Random instance
                return random.Next(min, max);
            }
        }

        /// <summary>
        /// Generate a random double value
        /// </summary>
        /// <returns></returns>
        public static double GetRandomDouble()
        {
            // Uses the same lock and instance as GetRandomNumber and returns a value from 0
            // inclusive to 1 exclusive.
            lock (syncLock)
            { 
                // Synchronize access to the Random instance
                return random.NextDouble();
            }
        }
    }

}
