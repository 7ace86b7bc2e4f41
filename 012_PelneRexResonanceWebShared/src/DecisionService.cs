namespace PelneRex.Resonance.Web.Shared;

using global::Microsoft.Extensions.Caching.Memory;
using global::Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Logging;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Xml.Linq;

/// <summary>
/// Looks items up in the process-wide memory cache first (when DecisionCacheDuration &gt; 0), then
/// the shared web cache, then the agent service, and writes back to the layers above on the way.
/// </summary>
public class DecisionService
{
    /// <summary>
    /// Read once per process; changing the setting needs a restart. Zero or less turns the memory
    /// layer off.
    /// </summary>
    private static readonly int DecisionCacheDuration = WebConfigurationHelper.Configuration.AppSettings.DecisionCacheDuration;

    private readonly AgentServiceClient _agentServiceClient;
    private readonly Guid _clientId;
    private readonly CacheAccess _metaWebCache;
    private readonly string _visitorID;

    public DecisionService(Guid clientID, CacheAccess metaWebCache, string visitorID = null)
    {
        _clientId = clientID;
        _agentServiceClient = new AgentServiceClient(clientID);
        _metaWebCache = metaWebCache;
        _visitorID = visitorID;
    }

    // Microsoft.Extensions.Caching.Memory s not distributed, so we use the Web Cache to have a consistent cache across instances
    public static global::Microsoft.Extensions.Caching.Memory.MemoryCache Cache { get; set; }

    private static bool IsCacheEnabled => DecisionCacheDuration > 0;

    public async Task<XElement> GetDecisionAsync(string decisionID, bool initCountsAfterAgentLoad = true, Func<XElement, string> postParse = null)
    {
        // Keys are lower-cased so mixed-case ids share one cache entry.
        decisionID = decisionID.ToLower();

        XElement ret;
        // A post-parse rewrites what is stored, so the memory layer is bypassed to make sure
        // postParse actually runs.
        if (IsCacheEnabled && postParse == null) // Disable memory cache if we are post-parsing the decision
        {
            ret = await GetDecisionFromMemCacheAsync(decisionID, initCountsAfterAgentLoad, postParse).ConfigureAwait(false);
        }
        else
        {
            ret = await GetDecisionFromWebCacheAsync(decisionID, initCountsAfterAgentLoad, postParse).ConfigureAwait(false);
        }

        return ret;
    }

    /// <summary>
    /// Returns only decisions that resolved and are published; missing or unpublished ids are
    /// absent from the dictionary, not mapped to null.
    /// </summary>
    public async Task<Dictionary<string, XElement>> GetNestedDecisionsAsync(List<string> nestedIDs)
    {
        var nestedDecisions = new Dictionary<string, XElement>();

        if (IsCacheEnabled) // use in-memory cache first, fallback to Redis
        {
            // lets not even try batching these up. the whole point of keeping these in a memory cache is so that the fetch is reliatively quick.
            foreach (var nestedID in nestedIDs)
            {
                // Ids are not lower-cased here, unlike in GetDecisionAsync, so callers must pass
                // keys in their cached form.
                var nestedResult = await GetDecisionFromMemCacheAsync(nestedID, true, null).ConfigureAwait(false);
                if (nestedResult is not null) // skip adding to the dictionary if this is an unpublished nested decision (indicated by returning null from GetDecisionFromMemCacheAsync)
                {
                    nestedDecisions[nestedID] = nestedResult;
                }
            }
        }
        else // use Redis/cloud cache first, fallback to agent
        {
            Dictionary<string, string> decResults;
            // if cache supports MGET operation in a single transaction, use that for better perf. tools performs the equivalent
            // of mget when using a redis cache, so no need to check anything there
            if (_metaWebCache.SupportsMGet)
            {
                decResults = await _metaWebCache.MGetAsync(nestedIDs, false).ConfigureAwait(false);
            }
            else
            {
                decResults = [];
                // otherwise do one query for each nested decision (tools supports backcomp for NCache here)
                foreach (var nestedID in nestedIDs)
                {
                    decResults[nestedID] = await _metaWebCache.GetAsync(nestedID).ConfigureAwait(false);
                }
            }

            // parse the values (if not null/empty)
            foreach (var kvp in decResults)
            {
                var nestedID = kvp.Key;
                var nestedDecisionStr = kvp.Value;

                // "NA" marks an unpublished decision in the web cache; it is skipped here but then
                // retried against the agent below.
                if (nestedDecisionStr is not null && nestedDecisionStr != string.Empty && nestedDecisionStr != "NA") // decisionstr is NA for unpublished decisions
                {
                    var nestedResult = await TryParseAsync(nestedID, nestedDecisionStr, false, false).ConfigureAwait(false);
                    if (nestedResult.Success && !nestedResult.IsUnpublished)
                    {
                        // Add cannot collide here: decResults keys are unique and the dictionary
                        // starts empty in this branch.
                        nestedDecisions.Add(nestedID, nestedResult.Element);
                    }
                }
            }

            // lastly, for any items that are not present/failed to parse, query the agent for the value and re-run the loop above on what comes back
            var failedDecIDs = nestedIDs.Where(n => !nestedDecisions.ContainsKey(n)).ToArray();
            foreach (var nestedID in failedDecIDs)
            {
                var nestedDecisionStr = await _agentServiceClient.GetContentDecisionLogicAsync(nestedID).ConfigureAwait(false);
                if (nestedDecisionStr is not null)
                {
                    var result = await TryParseAsync(nestedID, nestedDecisionStr, true, true).ConfigureAwait(false);
                    if (result.Success && !result.IsUnpublished)
                    {
                        nestedDecisions.Add(nestedID, result.Element);
                    }
                }
            }
        }

        return nestedDecisions;
    }

    public async Task<ContextMap> GetContextMapAsync(string contextName)
    {
        // Key is "<clientid>_<context>" lower-cased, so context maps are separated per client.
        var decisionID = $"{_clientId.ToString().ToLower()}_{contextName.ToLower()}";

        ContextMap ret;
        if (IsCacheEnabled)
        {
            ret = await GetContextMapFromMemCacheAsync(contextName, decisionID).ConfigureAwait(false);
        }
        else
        {
            ret = await GetContextMapFromWebCacheAsync(contextName, decisionID).ConfigureAwait(false);
        }

        return ret;
    }

    public async Task<XElement> GetPageMetaAsync(int pagePublishID, Guid publishedID, Func<XElement, string> postParse = null)
    {
        // Example key for page 42: "<clientid>_pm_42".
        var cacheKey = $"{_clientId.ToString().ToLower()}_pm_{pagePublishID}";
        
        XElement ret;
        if (IsCacheEnabled && postParse == null) // disable memory cache if we are post-parsing the decision
        {
            ret = await GetPageMetaFromMemCacheAsync(pagePublishID, publishedID, cacheKey, postParse).ConfigureAwait(false);
        }
        else
        {
            ret = await GetPageMetaFromWebCacheAsync(pagePublishID, publishedID, cacheKey, postParse).ConfigureAwait(false);
        }

        // Null only after an exception; a page unknown to the agent comes back as an empty
        // pageMeta element instead.
        if (ret is null)
        {
            TraceLogHelper.SendTraceInformation("Page meta not found. Client ID:{0} Page ID:{1}", LogLevel.Warning, _visitorID, _clientId, pagePublishID);
        }

        return ret;
    }

    #region Decisions
    private async Task<XElement> GetDecisionFromMemCacheAsync(string decisionID, bool initCountsAfterAgentLoad, Func<XElement, string> postParse)
    {
        var result = await GetFromMemCacheAsync(decisionID, () => GetDecisionFromWebCacheAsync(decisionID, initCountsAfterAgentLoad, postParse));

        // An element named "Empty" with no children is the unpublished marker. It is still stored
        // in memory by TryParseAsync, so repeat lookups hit it and end up here again, returning
        // null.
        if (result is not null && result.Name.LocalName == "Empty" && result.Elements().Count() == 0) // used for unpublished decisions (ex channel flow exec), do not return empty, but also do not cache that negative hit
        {
            TraceLogHelper.SendTraceInformation("Request for unpublished smart asset " + decisionID + " (mem cache)", LogLevel.Information, null, RealtimeLogCategory.Shared);
            return null;
        }

        return result;
    }

    private async Task<XElement> GetDecisionFromWebCacheAsync(string decisionID, bool initCountsAfterAgentLoad, Func<XElement, string> postParse)
    {
        var cachedDecision = await _metaWebCache.GetAsync(decisionID).ConfigureAwait(false);
        if (cachedDecision is not null)
        {
            var decision = cachedDecision;
            var result = await TryParseAsync(decisionID, decision, false, false, postParse).ConfigureAwait(false);

            if (result.Success)
            {
                return result.Element;
            }
        }

        // If we get to this point, the decision is not in the cache. 
        // Request it from the Agent service, and cache the result in the Web Cache.
        TraceLogHelper.SendTraceInformation("Decision request. Decision '{0}' is not in the cache. It will be reloaded.", LogLevel.Information, _visitorID, decisionID);

        var loadedDecision = await _agentServiceClient.GetContentDecisionLogicAsync(decisionID).ConfigureAwait(false);
        if (!string.IsNullOrEmpty(loadedDecision))
        {
            var result = await TryParseAsync(decisionID, loadedDecision, true, initCountsAfterAgentLoad, postParse).ConfigureAwait(false);

            if (result.Success)
            {
                return result.Element;
            }
        }

        return null;
    }

    private struct ParseResult
    {
        public bool Success;
        public XElement Element;
        public bool IsUnpublished;
    }

    /// <summary>
    /// Caches the parsed element in memory even for unpublished ids. Success with a null Element
    /// means unpublished; Success false means empty input or a parse/cache failure.
    /// </summary>
    private async Task<ParseResult> TryParseAsync(
        string decisionID,
        string decision,
        bool insertToWebCache,
        bool initCounts,
        Func<XElement, string> postParse = null)
    {
        var result = new ParseResult { Success = false, IsUnpublished = false, Element = null };

        try
        {
            if (string.IsNullOrWhiteSpace(decision))
            {
                return result;
            }
            else if (decision.Equals("NA", StringComparison.InvariantCultureIgnoreCase))
            {
                result.Element = new XElement("Empty");
                // Stored in the web cache in canonical upper case whatever case arrived.
                decision = "NA";
                result.IsUnpublished = true;
                TraceLogHelper.SendTraceInformation("Request for unpublished smart asset " + decisionID + ". " + (insertToWebCache ? "(agent)" : "(web cache)"), LogLevel.Information, null, RealtimeLogCategory.Shared);
            }
            else
            {
                result.Element = XElement.Parse(decision);
                if (postParse != null)
                {
                    // The post-processed text, not the raw input, is what gets written back to the
                    // web cache below.
                    decision = postParse(result.Element);
                }
            }

            // cache put if we got it back from agent client, or if we are using the same key for processed+unprocessed items
            if (insertToWebCache || postParse is not null)
            {
                await _metaWebCache.PutAsync(decisionID, decision).ConfigureAwait(false);
            }

            // Stored before the unpublished Element is nulled, so the memory layer keeps the
            // "Empty" marker.
            InsertEntry(decisionID, result.Element);
            if (initCounts && !result.IsUnpublished)
            {
                await InitializeMessageCountsAsync(result.Element).ConfigureAwait(false);
            }

            // don't return 'Empty' decision cache entries, treat as failed/unpublished request
            if (result.IsUnpublished)
            {
                result.Element = null;
            }

            result.Success = true;
            return result;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Unable to parse decision xml for id " + decisionID, _visitorID, RealtimeLogCategory.Shared);
        }

        result.Element = null;
        result.Success = false;
        return result;
    }

    /// <summary>
    /// Seeds per-message counters under "cl" + listStaticID + msgID. Needs a MessageList with
    /// listStaticID; Content entries without msgCount/msgID or with a non-integer count are
    /// skipped. Any failure is swallowed so loading a decision never fails on counts.
    /// </summary>
    private async Task InitializeMessageCountsAsync(XElement decisionElement)
    {
        try
        {
            var messageListEle = decisionElement.Element("MessageList");
            var listid = messageListEle?.Attribute("listStaticID");
            if (listid is null)
            {
                return;
            }

            foreach (var messageEle in decisionElement.Elements("Content"))
            {
                var messageCount = messageEle.Attribute("msgCount");
                if (messageCount is null)
                {
                    continue;
                }

                var messageid = messageEle.Attribute("msgID");
                if (messageid is not null &&
                    long.TryParse(messageCount.Value, out var initial))
                {
                    await _metaWebCache.InitializeIncrementAsync("cl" + listid.Value + messageid.Value, initial).ConfigureAwait(false);
                }
            }
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region Context Maps
    private async Task<ContextMap> GetContextMapFromMemCacheAsync(string contextName, string cacheKey)
    {
        return await GetFromMemCacheAsync(cacheKey, () => GetContextMapFromWebCacheAsync(contextName, cacheKey)).ConfigureAwait(false);
    }


    private async Task<ContextMap> GetContextMapFromWebCacheAsync(string contextName, string cacheKey)
    {
        try
        {
            // get the context map from the web cache, or reload if missing

            var cachedContextMap = await _metaWebCache.GetAsync(cacheKey).ConfigureAwait(false);
            if (cachedContextMap is not null)
            {
                var contextMapString = cachedContextMap;

                // deserialize
                try
                {
                    // A JSON "null" deserialises to null and is returned as is, without trying the
                    // agent.
                    var contextMap = JsonSerializer.Deserialize<ContextMap>(contextMapString);
                    InsertEntry(cacheKey, contextMap);
                    return contextMap;
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(ex, "Error getting context map from the cache", _visitorID, RealtimeLogCategory.Shared);
                    // allow it to fall through to reload
                }
            }

            // Request it from the Agent service, and cache the result in the Web Cache.
            try
            {
                var contextMap = await _agentServiceClient.GetContentContextAsync(contextName).ConfigureAwait(false);

                if (contextMap is not null)
                {
                    await _metaWebCache.PutAsync(cacheKey, JsonSerializer.Serialize(contextMap)).ConfigureAwait(false);
                    InsertEntry(cacheKey, contextMap);
                    return contextMap;
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "GetContentContext: Reload", _visitorID, RealtimeLogCategory.Shared);
            }
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "Error getting context map", null, RealtimeLogCategory.Shared);
        }

        return null;
    }
    #endregion

    #region Page Meta
    private async Task<XElement> GetPageMetaFromMemCacheAsync(int pagePublishID, Guid publishedID, string cacheKey, Func<XElement, string> postParse)
    {
        return await GetFromMemCacheAsync(cacheKey, () => GetPageMetaFromWebCacheAsync(pagePublishID, publishedID, cacheKey, postParse)).ConfigureAwait(false);
    }

    private async Task<XElement> GetPageMetaFromWebCacheAsync(int pagePublishID, Guid publishedID, string cacheKey, Func<XElement, string> postParse)
    {
        // Get the page meta from the web cache, or reload if missing

        var cachedPageMeta = await _metaWebCache.GetAsync(cacheKey).ConfigureAwait(false);
        if (cachedPageMeta is not null)
        {
            var pageMetaString = cachedPageMeta;

            try
            {
                var pageMetaXML = XElement.Parse(pageMetaString);
                if (postParse is not null)
                {
                    // if we are using the post-parse func, put the processed final XML back in the redis cache for future perf
                    await _metaWebCache.PutAsync(cacheKey, postParse(pageMetaXML)).ConfigureAwait(false);
                }

                InsertEntry(cacheKey, pageMetaXML);
                return pageMetaXML;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Error parsing page meta XML from cache", _visitorID, RealtimeLogCategory.Shared);
                // allow it to fall through to reload
            }
        }

        // If we get to this point, the page meta is not in the cache. 
        // Request it from the Agent service, and cache the result in the Web Cache.

        try
        {
            var loadedPageMeta = await _agentServiceClient.GetWebPageMetadataAsync(pagePublishID).ConfigureAwait(false);

            if (!string.IsNullOrEmpty(loadedPageMeta))
            {
                var pageMetaXML = XElement.Parse(loadedPageMeta);
                if (postParse is not null)
                {
                    await _metaWebCache.PutAsync(cacheKey, postParse(pageMetaXML)).ConfigureAwait(false);
                }
                else
                {
                    await _metaWebCache.PutAsync(cacheKey, loadedPageMeta).ConfigureAwait(false);
                }

                InsertEntry(cacheKey, pageMetaXML);
                return pageMetaXML;
            }

            // Not found by client id and page publish id. Return an empty pageMeta element so that we don't keep querying the agent for it. Clear cache after some time so that if page meta is added later, it will be picked up.
            TraceLogHelper.SendTraceInformation("Page meta not found. Published ID:{0} Page ID:{1}", LogLevel.Warning, _visitorID, publishedID, pagePublishID);
            // Negative hit: an empty pageMeta is kept in the web cache for one day so the agent is
            // not asked again on every request, while still allowing metadata added later to show
            // up.
            var pageMetaEmpty = new XElement("pageMeta");
            await _metaWebCache.PutWithDaysOverrideAsync(cacheKey, pageMetaEmpty.ToString(), 1).ConfigureAwait(false);

            InsertEntry(cacheKey, pageMetaEmpty);
            return pageMetaEmpty;
        }
        catch (Exception ex)
        {
            TraceLogHelper.SendTraceError(ex, "GetWebPageMetadata: Reload", _visitorID, RealtimeLogCategory.Shared);
        }

        return null;
    }
    #endregion

    #region Cache
    private static readonly ConcurrentDictionary<string, object> Locks = new ConcurrentDictionary<string, object>();

    /// <summary>
    /// Double-checked lookup. The lock only guards the second read; the miss loader runs outside it
    /// because await cannot sit inside a lock, so concurrent misses on one key may each load. Lock
    /// objects are never removed from Locks.
    /// </summary>
    private async Task<T> GetFromMemCacheAsync<T>(string cacheKey, Func<Task<T>> cacheMiss) where T : class
    {
        // Cache must be set before first use; it is a static with no default.
        var cacheEntry = Cache.Get<T>(cacheKey);
        if (cacheEntry is not null)
        {
            return cacheEntry;
        }

        lock (Locks.GetOrAdd(cacheKey, k => new object()))
        {
            cacheEntry = Cache.Get<T>(cacheKey);
            if (cacheEntry is not null)
            {
                return cacheEntry;
            }
        }

        // Go to the web cache, or if needed, reload the decision from the agent service.
        // Cache the decision in both the web cache and the memory cache.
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

    private static global::Microsoft.Extensions.Caching.Memory.ICacheEntry CreateEntry(string key)
    {
        var entry = Cache.CreateEntry(key);
        // Entries expire DecisionCacheDuration seconds after insertion, regardless of access.
        entry.AbsoluteExpirationRelativeToNow = TimeSpan.FromSeconds(DecisionCacheDuration);
        return entry;
    }

    private static void InsertEntry(string key, object value)
    {
        if (!IsCacheEnabled || value is null)
        {
            return;
        }

        // Add the object to the memory cache
        using var entry = CreateEntry(key);
        entry.Value = value;
    }
    #endregion
}
