using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using RealtimeDecisionHelper = PelneRex.Resonance.Web.Shared.Decisions.DecisionHelper;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// The process side's access to a client's realtime tier: the realtime API's address as the
    /// published pages and links use it, the client's realtime settings (held in the operational
    /// database's configuration values), and the updates the process hands to the realtime tier.
    /// Those updates go through the realtime tier's own handlers and caches (part 012): the
    /// metadata cache its DecisionService reads, VisitorRegistrationHelper, DecisionHelper and
    /// StatusHelper. They need the client's realtime configuration loaded in this process
    /// (WebCacheAccess.Instance, WebConfigurationHelper.Configuration); without it they throw an
    /// InteractionException.
    /// </summary>
    public static class InteractionAPIService
    {
        /// <summary>
        /// The realtime settings by client, as last read from the operational database.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, APIServiceDetails> _publishAddresses = new();

        /// <summary>
        /// The realtime API's base address, ready for a path to be added ("/api/v2/..."):
        /// surrounding blanks and trailing slashes are removed, e.g. " https://rt.example.com/ "
        /// gives "https://rt.example.com". A null or blank address gives an empty string.
        /// </summary>
        public static string GetAPIServiceAddress(string serviceAddress)
        {
            if (string.IsNullOrWhiteSpace(serviceAddress))
            {
                return string.Empty;
            }

            return serviceAddress.Trim().TrimEnd('/');
        }

        /// <summary>
        /// The client's realtime settings from the configuration values of its operational
        /// database: "EnableNORTALIARealtimeServices", "RealtimeAPIAddress" and "RealtimeAPIKey"
        /// (a value the database does not hold reads as off or empty). The server's own override
        /// address (RealtimeAPIClientOverrides for this client, else RealtimeAPIAddressOverride)
        /// goes into ServiceAddressOverride. The result is kept per client and read again only
        /// when forceReload is set or the client has not been read yet.
        /// </summary>
        public static APIServiceDetails GetPublishAddresses(string opsConnectionString, Guid clientID, bool forceReload = false)
        {
            try
            {
                if (!forceReload && _publishAddresses.TryGetValue(clientID, out var cached))
                {
                    return cached;
                }

                var values = ConfigurationHelper.GetValues(opsConnectionString, new[] { "EnableNORTALIARealtimeServices", "RealtimeAPIAddress", "RealtimeAPIKey" });

                var clientOverride = AppSettingsConfig.RealtimeApiClientOverrides?
                    .FirstOrDefault(o => o.ClientID == clientID && !string.IsNullOrWhiteSpace(o.Address));

                var details = new APIServiceDetails
                {
                    ClientID = clientID,
                    IsRealtimeEnabled = values.TryGetValue("EnableNORTALIARealtimeServices", out var enabled) && enabled != null
                        && !string.IsNullOrWhiteSpace(enabled.ToString()) && Convert.ToBoolean(enabled, CultureInfo.InvariantCulture),
                    ServiceAddress = values.TryGetValue("RealtimeAPIAddress", out var address) ? address?.ToString() : null,
                    AuthKey = values.TryGetValue("RealtimeAPIKey", out var authKey) ? authKey?.ToString() : null,
                    ServiceAddressOverride = clientOverride?.Address ?? AppSettingsConfig.RealtimeApiAddressOverride ?? string.Empty,
                };

                _publishAddresses[clientID] = details;
                return details;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Puts an item into the realtime metadata cache under the key in lower case, the form the
        /// realtime DecisionService reads (a decision under its publish ID, page metadata under
        /// "{clientid}_pm_{page}", a context under "{clientid}_{context}"), and drops the key's
        /// copy in the realtime memory cache so the new value is read.
        /// </summary>
        public static void CacheAPI(string opsConnectionString, Guid clientID, string key, string value, APIServiceDetails? realtimeAPIDetails)
        {
            RunRealtime(clientID, async cacheAccess =>
            {
                var cacheKey = key.ToLower();
                var metaCache = await cacheAccess.GetMetaWebCacheAsync().ConfigureAwait(false);
                await metaCache.PutAsync(cacheKey, value, true).ConfigureAwait(false);
                RemoveFromMemoryCache(cacheKey);
            });
        }

        /// <summary>
        /// Puts an event's active listeners (trigger key and listener of each workflow that waits
        /// for the event) into the realtime metadata cache as JSON, under
        /// "{clientid}_listeners_{eventname}" in the form CacheAPI keys take, for the realtime
        /// agent that matches incoming events to them; an event with no listener left loses its entry.
        /// </summary>
        public static void CacheListenerEvents(string opsConnectionString, Guid clientID, PelneRex.Resonance.Web.Shared.Events.EventListenerCollection listeners)
        {
            string key = string.Format("{0}_listeners_{1}", clientID, listeners.EventName);
            if (listeners.EventListeners == null || listeners.EventListeners.Count == 0)
            {
                DeleteCacheItem(opsConnectionString, clientID, key);
                return;
            }
            CacheAPI(opsConnectionString, clientID, key, System.Text.Json.JsonSerializer.Serialize(listeners.EventListeners), null);
        }

        /// <summary>
        /// Removes an item from the realtime metadata cache (and the realtime memory cache); the
        /// key is lower-cased as in CacheAPI.
        /// </summary>
        public static void DeleteCacheItem(string opsConnectionString, Guid clientID, string key)
        {
            RunRealtime(clientID, async cacheAccess =>
            {
                var cacheKey = key.ToLower();
                var metaCache = await cacheAccess.GetMetaWebCacheAsync().ConfigureAwait(false);
                await metaCache.DeleteAsync(cacheKey).ConfigureAwait(false);
                RemoveFromMemoryCache(cacheKey);
            });
        }

        /// <summary>
        /// Stores the database attributes on each visitor's realtime profile
        /// (VisitorRegistrationHelper.AddDatabaseCacheItemsAsync) and returns how many visitors
        /// were stored and how many failed.
        /// </summary>
        public static VisitorCALoadResult UpdateVisitorDatabaseAttributes(string opsConnectionString, Guid clientID, List<VisitorCacheAttributes> visitors)
        {
            return RunRealtime(clientID, cacheAccess => VisitorRegistrationHelper.AddDatabaseCacheItemsAsync(visitors));
        }

        /// <summary>
        /// Records the winning content of a goal-driven asset for the realtime tier
        /// (DecisionHelper.SetPageGoalWinnerAsync): page 0 (a direct content publish) keeps it in
        /// the decision, a published page in its page metadata. isContentCached is the run's flag
        /// and is not needed by the handler.
        /// </summary>
        public static void SetPageGoalWinner(string opsConnectionString, Guid clientID, int pagePublishID, Guid publishID, int winningIndex, bool isContentCached)
        {
            RunRealtime(clientID, cacheAccess => RealtimeDecisionHelper.SetPageGoalWinnerAsync(clientID, pagePublishID, publishID, winningIndex));
        }

        /// <summary>
        /// Marks a goal-driven asset's machine learning model as ready for the realtime tier and
        /// hands on its data profile (DecisionHelper.SetMLModelStatusAsync); page 0 as in
        /// SetPageGoalWinner.
        /// </summary>
        public static void SetMLModelStatus(string opsConnectionString, Guid clientID, int pagePublishID, Guid publishID, bool isContentCached, string dataProfileDetails)
        {
            RunRealtime(clientID, cacheAccess => RealtimeDecisionHelper.SetMLModelStatusAsync(clientID, pagePublishID, publishID, dataProfileDetails));
        }

        /// <summary>
        /// Adds queue listener packages to a visitor's realtime queue
        /// (DecisionHelper.AddVisitorQueuePackagesAsync) for the visitor's cached profile. A
        /// visitor without a realtime profile throws an InteractionException.
        /// </summary>
        public static void SendVisitorQueueRequests(string opsConnectionString, Guid clientID, string visitorID, List<VisitorQueueListenerRequest> requests, APIServiceDetails? realtimeAPIDetails)
        {
            RunRealtime(clientID, async cacheAccess =>
            {
                var visitor = await cacheAccess.GetWebVisitorAsync(visitorID).ConfigureAwait(false);
                if (visitor == null)
                {
                    throw new InteractionException($"Visitor '{visitorID}' has no realtime profile");
                }

                await RealtimeDecisionHelper.AddVisitorQueuePackagesAsync(visitorID, visitor, requests).ConfigureAwait(false);
            });
        }

        /// <summary>
        /// The realtime tier's status for the client: version, caches, queues and agent
        /// (StatusHelper.GetSystemStatus).
        /// </summary>
        public static SystemStatus GetRealtimeStatus(APIServiceDetails addresses, Guid clientID)
        {
            return RunRealtime(clientID, cacheAccess => StatusHelper.GetSystemStatus(clientID));
        }

        /// <summary>
        /// The client's realtime cache loaded in this process. Throws an InteractionException when
        /// none is loaded or the loaded configuration is another client's.
        /// </summary>
        private static WebCacheAccess GetRealtimeCacheAccess(Guid clientID)
        {
            var cacheAccess = WebCacheAccess.Instance;
            if (cacheAccess == null)
            {
                throw new InteractionException("The realtime cache has not been loaded in this process");
            }

            if (WebConfigurationHelper.ClientID != clientID)
            {
                throw new InteractionException($"The realtime configuration loaded in this process is for client '{WebConfigurationHelper.ClientID}', not '{clientID}'");
            }

            return cacheAccess;
        }

        /// <summary>
        /// The realtime memory layer is only there when the realtime DecisionService has set it up.
        /// </summary>
        private static void RemoveFromMemoryCache(string cacheKey)
        {
            if (DecisionService.Cache != null)
            {
                DecisionService.CacheRemove(cacheKey);
            }
        }

        private static void RunRealtime(Guid clientID, Func<WebCacheAccess, Task> call)
        {
            try
            {
                var cacheAccess = GetRealtimeCacheAccess(clientID);
                Task.Run(() => call(cacheAccess)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static T RunRealtime<T>(Guid clientID, Func<WebCacheAccess, Task<T>> call)
        {
            try
            {
                var cacheAccess = GetRealtimeCacheAccess(clientID);
                return Task.Run(() => call(cacheAccess)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
