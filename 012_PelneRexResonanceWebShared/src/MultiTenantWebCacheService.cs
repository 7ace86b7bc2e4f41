/*
 * Routes cache operations to one WebCacheService per client, keyed by client Guid in a dictionary.
 * The constructor loads the initial services, and the indexer, AddOrReplaceService and
 * RemoveService change the map afterwards. Each forwarding method looks up the client's service
 * and delegates to it, throwing InteractionException when the client is unknown.
 */
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System.Collections;

namespace PelneRex.Resonance.Web.Shared
{
    public class MultiTenantWebCacheService
    {
        /// <summary>
        /// Maps each client ID to that client's service, so a client has at most one entry.
        /// </summary>
        private readonly Dictionary<Guid, WebCacheService> _services = new Dictionary<Guid, WebCacheService>();

        /// <summary>
        /// A null or empty collection gives an empty map. Entries are keyed by each service's
        /// cacheSettings.ClientID and added with Dictionary.Add, so two services with the same
        /// client ID make the constructor throw ArgumentException.
        /// </summary>
        public MultiTenantWebCacheService(ICollection<WebCacheService> services)
        {
            if (services?.Count > 0)
            {
                foreach (var service in services)
                {
                    _services.Add(service.cacheSettings.ClientID, service);
                }
            }
        }
        /// <summary>
        /// Reading an unknown ID returns null rather than throwing, and assigning adds or replaces
        /// the entry.
        /// </summary>
        public WebCacheService this[Guid id]
        {
            get
            {
                if (!this._services.ContainsKey(id))
                {
                    return null;
                }
                return this._services[id];
            }
            set
            {
                this._services[id] = value;
            }
        }
        /// <summary>
        /// Keyed by service.ClientID, and any existing entry for that ID is overwritten.
        /// </summary>
        public void AddOrReplaceService(WebCacheService service)
        {
            this._services[service.ClientID] = service;
        }
        /// <summary>
        /// Returns false when no service is registered for the ID.
        /// </summary>
        public bool RemoveService(Guid id)
        {
            return this._services.Remove(id);
        }

        /// <summary>
        /// Unlike the indexer, this method and the other forwarding methods throw
        /// InteractionException for an unknown client instead of returning null.
        /// </summary>
        public async Task SetToHistoryCacheAsync(Guid clientID, string key, IWebSerializor obj)
        {
            WebCacheService value;
            if (_services.TryGetValue(clientID, out value))
            {
                await value.SetToHistoryCacheAsync(key, obj).ConfigureAwait(false);
            }
            else
            {
                throw new InteractionException($"Service with id '{clientID}' not found.");
            }
        }
        /// <summary>
        /// Synchronous: the call on the found service completes before this method returns.
        /// </summary>
        public void SetToMessageHistoryCache(Guid clientID, string visitorID, List<WebMessageCache> messages)
        {
            WebCacheService value;
            if (_services.TryGetValue(clientID, out value))
            {
                value.SetToMessageHistoryCache(visitorID, messages);
            }
            else
            {
                throw new InteractionException($"Service with id '{clientID}' not found.");
            }
        }

        public async Task<object> GetFromHistoryCacheAsync(Guid clientID, string key)
        {
            WebCacheService value;
            if (_services.TryGetValue(clientID, out value))
            {
                return await value.GetFromHistoryCacheAsync(key).ConfigureAwait(false);
            }
            else
            {
                throw new InteractionException($"Service with id '{clientID}' not found.");
            }
        }

        /// <summary>
        /// ignoreBackup is passed unchanged to the client's service.
        /// </summary>
        public async Task<WebVisitor> GetWebVisitorAsync(Guid clientID, string visitorID, bool ignoreBackup = false)
        {
            WebCacheService value;
            if (_services.TryGetValue(clientID, out value))
            {
                return await value.GetWebVisitorAsync(visitorID, ignoreBackup).ConfigureAwait(false);
            }
            else
            {
                throw new InteractionException($"Service with id '{clientID}' not found.");
            }
        }

        public async Task DeleteWebVisitorAsync(Guid clientID, string visitorID)
        {
            WebCacheService value;
            if (_services.TryGetValue(clientID, out value))
            {
                await value.DeleteWebVisitorAsync(visitorID);
            }
            else
            {
                throw new InteractionException($"Service with id '{clientID}' not found.");
            }
        }

        /// <summary>
        /// All arguments, including saveOnNewThread, go unchanged to the client's service.
        /// </summary>
        public async Task SetWebVisitorAsync(Guid clientID, string visitorID, WebVisitor visitor, string deviceID, bool logVerboseEntry, bool saveOnNewThread = false)
        {
            WebCacheService value;
            if (_services.TryGetValue(clientID, out value))
            {
                await value.SetWebVisitorAsync(visitorID, visitor, deviceID, logVerboseEntry, saveOnNewThread).ConfigureAwait(false);
            }
            else
            {
                throw new InteractionException($"Service with id '{clientID}' not found.");
            }
        }
    }
}
