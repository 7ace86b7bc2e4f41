/*
 * Implements the visitor and message-history cache interfaces by passing every operation to an
 * AgentServiceClient. Each call builds a new client from the stored client ID and passes it the
 * stored database ID. InitializeAsync must run first: it reads both IDs from the settings and asks
 * the agent to initialize that database, and every later call reuses those two fields. Exceptions
 * from the client reach the caller unchanged, since every catch only rethrows.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Resonance.Web.Shared.AgentModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Cache
{
    /// <summary>
    /// Cache implementation for the Realtime framework.  Use this to access 
    /// cached profile data from the agent.  Enables us to abstract away and change
    /// caching technologies in the future.
    /// </summary>
    public class DatabaseCache : IWebCacheVisitor, IWebCacheMessageHistory
    {
        /// <summary>
        /// Both IDs are assigned only in InitializeAsync and read by every forwarding method, so
        /// calls made before initialization use whatever values the fields already hold.
        /// </summary>
        private System.Guid _clientID;
        private System.Guid _databaseID;

        public async Task DeleteAsync(string key)
        {
            try
            {
                await new AgentServiceClient(_clientID).DeleteFromCacheAsync(_databaseID, key).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so callers see the client's
                // own exception.
                throw;
            }
        }

        public async Task<string> GetAsync(string key)
        {
            try
            {
                // The key is passed through as given; the string result is whatever the agent
                // returns for it in the configured database.
                return await new AgentServiceClient(_clientID).GetFromCacheAsync(_databaseID, key);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<Dictionary<string, string>> MGetAsync(List<string> keys)
        {
            try
            {
                // The agent is asked for all keys in one round trip, and its key/value pairs are
                // then copied into a dictionary.
                var cachedValues = await new AgentServiceClient(_clientID).MGetFromCacheAsync(_databaseID, keys).ConfigureAwait(false);
                var results = new Dictionary<string, string>();
                foreach (var cachedValue in cachedValues)
                {
                    // Dictionary.Add throws ArgumentException if the agent returns the same key
                    // twice, and that exception propagates through the rethrow below.
                    results.Add(cachedValue.Key, cachedValue.Value);
                }
                return results;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<long> GetIncrementAsync(string key)
        {
            try
            {
                // Reads a counter's current value without changing it, as opposed to
                // IncrementAsync, which adds to it.
                return await new AgentServiceClient(_clientID).GetIncrementAsync(_databaseID, key).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<string> GetStatusStatsAsync()
        {
            try
            {
                // Statistics are requested only for the database configured in InitializeAsync,
                // not for all databases of the client.
                return await new AgentServiceClient(_clientID).GetStatusStatsAsync(_databaseID).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<long> IncrementAsync(string key, int increment, int duration)
        {
            try
            {
                // Increment and duration are forwarded unchanged, and the returned count is the
                // value the agent reports after the increment.
                return await new AgentServiceClient(_clientID).IncrementAsync(_databaseID, key, increment, duration).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A constant true, so callers that check this flag can batch reads through MGetAsync
        /// instead of issuing many GetAsync calls.
        /// </summary>
        public bool SupportsMGET => true;

        public async Task InitializeAsync(List<KeyValueConfig> settings)
        {
            try
            {
                // The current field values serve as defaults, so a missing or unparsable
                // "ClientID" or "DatabaseID" key keeps the previous ID. Keys match without regard
                // to case.
                _clientID = WebConfigurationHelper.GetKeyValue<Guid>("ClientID", settings, _clientID);
                _databaseID = WebConfigurationHelper.GetKeyValue<Guid>("DatabaseID", settings, _databaseID);
                // This runs only after both IDs are read, because the new client needs the client
                // ID and the call needs the database ID.
                await new AgentServiceClient(_clientID).Initialize(_databaseID).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<long> InitializeIncrementAsync(string key, long value, int duration)
        {
            try
            {
                // Seeds the counter with value for the given duration and returns the number the
                // agent reports back.
                return await new AgentServiceClient(_clientID).InitializeIncrementAsync(_databaseID, key, value, duration).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task PutAsync(string key, string value, int duration)
        {
            try
            {
                await new AgentServiceClient(_clientID).PutAsync(_databaseID, key, value, duration).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<VisitorCacheObject?> GetVisitorAsync(string key, bool includeProfile, bool includeHistory)
        {
            try
            {
                // Both include flags are forwarded unchanged, and the nullable result is returned
                // as the agent gives it.
                return await new AgentServiceClient(_clientID).GetVisitorAsync(_databaseID, key, includeProfile, includeHistory).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task PutVisitorAsync(string key, VisitorCacheObject visitorDetails, bool includeProfile, bool includeHistory, int duration)
        {
            try
            {
                // The same include flags and duration go to the agent with the visitor details,
                // under the same key that GetVisitorAsync reads.
                await new AgentServiceClient(_clientID).PutVisitorAsync(_databaseID, key, visitorDetails, includeProfile, includeHistory, duration).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task DeleteVisitorAsync(string key)
        {
            try
            {
                await new AgentServiceClient(_clientID).DeleteVisitorAsync(_databaseID, key).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task PutMessageHistoryAsync(List<WebMessageCache> messages, int duration)
        {
            try
            {
                await new AgentServiceClient(_clientID).PutMessageHistoryAsync(_databaseID, messages).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
