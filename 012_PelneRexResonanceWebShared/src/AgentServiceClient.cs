/*
 * Sends realtime agent requests either to an in-process service or to an HTTP web service,
 * depending on configuration and on whether an activated in-process service has been assigned.
 * Each public method asks IsInProcessAgentEnabled first. When it is true, the method calls the
 * matching method on the shared static in-process service, passing this instance's client ID.
 * Otherwise it appends a relative path to the per-client base address and sends it through
 * PerformAPIWebRequestAsync or PerformAPIPostRequestAsync; both share one static HttpClient and go
 * through GetHttpResponseAsync. Non-success responses become InteractionException through
 * HandleErrorResponseAsync. The in-process service must be assigned and activated before
 * IsInProcessAgentEnabled is first read, because a configured in-process decision is cached
 * statically for all instances.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PelneRex.Resonance.Web.Shared.Agent;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Events;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Instances differ only in their client ID and base address. The HTTP client, the in-process
    /// service and the cached mode flag are static, so every instance in the process shares them.
    /// </summary>
    [Localizable(false)]
    public class AgentServiceClient
    {
        /// <summary>
        /// Per-client base address ending in a slash. Relative paths such as "cal" or
        /// "databasecache/{id}/get" are appended to it with no extra separator.
        /// </summary>
        private readonly string _serviceAddress;
        /// <summary>
        /// Passed as the first argument to every per-client in-process call, and embedded in
        /// _serviceAddress for the HTTP path.
        /// </summary>
        private readonly Guid _clientID;
        /// <summary>
        /// Created lazily by GetClient and reused by all instances, so its default headers are
        /// fixed when it is first built.
        /// </summary>
        private static HttpClient _client;
        /// <summary>
        /// Stays null until IsInProcessAgentEnabled reaches a decision while in-process mode is
        /// configured. From then on it holds that answer for the rest of the process.
        /// </summary>
        private static bool? _isInProcessAgent;
        private static IInProcessAgentService _inProcessAgent;
        /// <summary>
        /// Write-once: the first non-null value is kept, and any later assignment is silently
        /// ignored. Assigning null while the field is unset leaves it open for a later value.
        /// </summary>
        public static IInProcessAgentService InProcessAgentService
        {
            get { return _inProcessAgent; }
            set
            {
                if (_inProcessAgent == null)
                {
                    _inProcessAgent = value;
                }
            }
        }

        /// <summary>
        /// Takes the client ID from web configuration. Trailing spaces and slashes are both trimmed
        /// from the configured address, so exactly one slash joins the parts. For example, "base//
        /// " becomes "base/api/{clientID}/".
        /// </summary>
        public AgentServiceClient()
        {
            _clientID = WebConfigurationHelper.ClientID;
            _serviceAddress = $"{WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress.TrimEnd(' ', '/')}/api/{_clientID.ToString()}/";
        }

        /// <summary>
        /// Builds the address the same way as the parameterless constructor, but for an explicit
        /// client ID. This lets one process address the agent on behalf of several clients.
        /// </summary>
        public AgentServiceClient(Guid clientID)
        {
            _clientID = clientID;
            _serviceAddress = $"{WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress.TrimEnd(' ', '/')}/api/{clientID.ToString()}/";
        }

        /// <summary>
        /// When in-process mode is configured, the answer depends on whether the assigned service
        /// reports IsActivated, and it is cached in _isInProcessAgent. A false cached here stays
        /// false even if a service is activated afterwards. A true cached here means a non-null
        /// activated service was seen.
        /// </summary>
        public bool IsInProcessAgentEnabled
        {
            get
            {
                if (!_isInProcessAgent.HasValue)
                {
                    if (WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentInProcessEnabled)
                    {
                        // Covers both an unassigned service (null) and one that is assigned but
                        // not yet activated.
                        if (_inProcessAgent?.IsActivated != true)
                        {
                            TraceLogHelper.SendTraceInformation($"Unable to set the inprocess realtime agent", LogLevel.Critical, default, RealtimeLogCategory.Shared);
                            _isInProcessAgent = false;
                            return false;
                        }
                        else
                        {
                            TraceLogHelper.SendTraceInformation($"The realtime agent is running in-process", LogLevel.Information, default, RealtimeLogCategory.Shared);
                        }

                        _isInProcessAgent = true;
                        return true;
                    }
                    else
                    {
                        // Nothing is cached on this branch, so the configuration check and this
                        // trace message run again on every call while in-process mode is off.
                        TraceLogHelper.SendTraceInformation($"The realtime agent is expected to be running as a web service", LogLevel.Information, default, RealtimeLogCategory.Shared);
                        return false;
                    }
                }
                else
                {
                    return _isInProcessAgent.Value;
                }
            }
        }

        /// <summary>
        /// Returns the shared HttpClient, building it on first use. It adds an auth header carrying
        /// the configured token and an Accept header asking for JSON. The token is read only at
        /// creation, so a later configuration change does not reach the header.
        /// </summary>
        private HttpClient GetClient()
        {
            try
            {
                if (_client != null)
                {
                    return _client;
                }

                var client = new HttpClient
                {
                    DefaultRequestHeaders = {
                        { "NORTALIAAgentAuthKey", WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAuthToken},
                        { "Accept", "application/json" }
                    }
                };

                // Stored before returning, so later calls from any instance skip creation and
                // reuse these headers.
                _client = client;

                return client;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the per-client calls, the HTTP path here is the bare configured address plus
        /// "/api/version", with no client segment. Failures to reach the service are wrapped in an
        /// InteractionException whose message appends the inner one. Non-success status codes are
        /// converted by HandleErrorResponseAsync.
        /// </summary>
        public async Task<AgentVersion> GetVersionAsync()
        {
            try
            {

                if (IsInProcessAgentEnabled)
                {
                    TraceLogHelper.SendTraceInformation($"Agent is running in process", LogLevel.Information, default, RealtimeLogCategory.Shared);

                    // Returns a placeholder version object instead of throwing when no in-process
                    // service is assigned.
                    return _inProcessAgent == null ? new AgentVersion { Version = "System Error" } : _inProcessAgent.GetVersion();
                }

                TraceLogHelper.SendTraceInformation($"Agent is running in web service at address {WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress}", LogLevel.Information, default, RealtimeLogCategory.Shared);

                var client = GetClient();
                var uri = $"{WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress.TrimEnd(' ', '/')}/api/version";

                HttpResponseMessage response;
                try
                {
                    // The send is wrapped on its own so that only transport failures get the
                    // address hint. HTTP error statuses are handled separately below.
                    response = await GetHttpResponseAsync(client, uri, APIRequestVerb.Get, null).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    throw new InteractionException($"Error attempting to reach the realtime agent service, check you have the correct address configured. {ex.Message}", ex);
                }

                if (response.IsSuccessStatusCode)
                {
                    await using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    using var reader = new System.IO.StreamReader(stream);
                    var responseText = await reader.ReadToEndAsync();

                    // The whole body is parsed by Newtonsoft.Json into AgentVersion. Fields
                    // missing from the JSON keep their defaults.
                    return JsonConvert.DeserializeObject<AgentVersion>(responseText);
                }
                else
                {
                    throw await HandleErrorResponseAsync(response);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Get the agent service status.
        /// </summary>
        /// <returns>The agent service status.</returns>
        public async Task<AgentStatus> GetStatusAsync(Guid? clientID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    // Returns a failed status object instead of throwing, so a caller can still
                    // report that in-process mode is on but no service was assigned.
                    if (_inProcessAgent == null)
                    {
                        return new AgentStatus
                        {
                            ServiceStatus = new StatusItem
                            {
                                Status = false,
                                Message = "In process agent not set"
                            },
                            InProcessAgentEnabled = true
                        };
                    }
                    var inProcessStatus = _inProcessAgent.GetStatus(clientID);
                    // The mode flag is overwritten on both paths, so callers can always tell which
                    // route produced the status.
                    inProcessStatus.InProcessAgentEnabled = true;
                    return inProcessStatus;
                }

                var client = GetClient();
                // The optional client ID goes in the query string. Without it the URI is just
                // "{address}/api/status"; with it, "?clientID=" is followed by the GUID in its
                // default hyphenated form.
                var uri = $"{WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress.TrimEnd(' ', '/')}/api/status" + (clientID.HasValue ? $"?clientID={clientID.Value.ToString()}" : "");

                HttpResponseMessage response;
                try
                {
                    response = await GetHttpResponseAsync(client, uri, APIRequestVerb.Get, null).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    throw new InteractionException($"Error attempting to reach the realtime agent service, check you have the correct address configured. {ex.Message}", ex);
                }

                if (response.IsSuccessStatusCode)
                {
                    await using (var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    using (var reader = new System.IO.StreamReader(stream))
                    {
                        var responseText = await reader.ReadToEndAsync();

                        var result = JsonConvert.DeserializeObject<AgentStatus>(responseText);
                        // The web-service result is stamped with mode false and the configured
                        // agent address, replacing whatever values the service sent for those two
                        // fields.
                        result.InProcessAgentEnabled = false;
                        result.AgentURL = WebConfigurationHelper.Configuration.AppSettings.RealtimeAgentAddress;
                        return result;
                    }
                }
                else
                {
                    throw await HandleErrorResponseAsync(response);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Blocks until GetCALDataAsync completes.
        /// </summary>
        public CALLookupResult GetCALData(CALLookupRequest request) => GetCALDataAsync(request).GetAwaiter().GetResult();

        /// <summary>
        /// The methods from here on share one shape. In-process mode calls the service
        /// synchronously with _clientID and returns the result as a completed task. Otherwise the
        /// relative path is sent to the per-client address. Errors on either path are traced with a
        /// fixed message and rethrown unchanged. Here the lookup request is serialized as the JSON
        /// body of a POST to "cal".
        /// </summary>
        public async Task<CALLookupResult> GetCALDataAsync(CALLookupRequest request)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    // IsInProcessAgentEnabled returns true only after seeing a non-null activated
                    // service, and the setter never replaces a non-null value, so _inProcessAgent
                    // is set whenever this branch runs.
                    return _inProcessAgent.GetCALData(_clientID, request);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<CALLookupResult>($"cal", APIRequestVerb.Post, request).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetCALData endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// GETs the table for one attribute cache, with the GUID as a path segment. Because T is
        /// string, the response body must be a JSON string literal, which the deserializer
        /// unquotes.
        /// </summary>
        public async Task<string> GetCachedTableAsync(Guid attributeCacheID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetCachedTable(_clientID, attributeCacheID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"cal/table/{attributeCacheID.ToString()}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetCachedTable endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Uses the same "recommend/{modelFileID}" path as GetRecommendLookupAsync. The two differ
        /// on the wire only by GET here versus POST there.
        /// </summary>
        public async Task<string> GetRecommendTableAsync(Guid modelFileID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetRecommendTable(_clientID, modelFileID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"recommend/{modelFileID.ToString()}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetRecommendTable endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// POSTs the lookup value as JSON to the model's recommend path and expects a JSON array of
        /// results. The catch traces the same message as GetRecommendTableAsync, so log entries
        /// from the two calls read alike.
        /// </summary>
        public async Task<List<RecommenderResult>> GetRecommendLookupAsync(Guid modelFileID, RecommenderLookup lookupValue)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetRecommendLookup(_clientID, modelFileID, lookupValue);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<List<RecommenderResult>>($"recommend/{modelFileID.ToString()}", APIRequestVerb.Post, lookupValue).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetRecommendTable endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// POSTs the rule arguments as JSON to "decisions/rules" and expects a JSON array of rule
        /// results.
        /// </summary>
        public async Task<List<SelectionRuleResult>> GetSelectionRuleResultsAsync(SelectionRuleArgs args)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetSelectionRuleResults(_clientID, args);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<List<SelectionRuleResult>>($"decisions/rules", APIRequestVerb.Post, args).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetSelectionRuleResults endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Lookup and update share the "recommendations" path. POST returns the lookup result as a
        /// JSON string, while UpdateProductRecommendationLookupAsync uses PUT.
        /// </summary>
        public async Task<string> GetProductRecommendationLookupAsync(ProductRecommendationLookupModel lookup)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetProductRecommendationLookup(_clientID, lookup);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"recommendations", APIRequestVerb.Post, lookup).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetProductRecommendationLookup endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// The PUT response is parsed as a string and discarded; only a success status matters. An
        /// error status throws before anything is returned.
        /// </summary>
        public async Task UpdateProductRecommendationLookupAsync(ProductRecommendationLookupModel lookup)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.UpdateProductRecommendationLookup(_clientID, lookup);
                }
                else
                {
                    await PerformAPIWebRequestAsync<string>($"recommendations", APIRequestVerb.Put, lookup).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetProductRecommendationLookup endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// The file ID is interpolated into the path in the same hyphenated form that ToString
        /// gives.
        /// </summary>
        public async Task<string> GetContentDecisionLogicByFileAsync(Guid fileID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetContentDecisionLogicByFile(_clientID, fileID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"decision-by-file/{fileID}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetContentDecisionLogicByFileID endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Adds the variant ID as a second path segment under the same decision-by-file route used
        /// by GetContentDecisionLogicByFileAsync.
        /// </summary>
        public async Task<string> GetContentDecisionLogicByFileAndVariantAsync(Guid fileID, Guid variantID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetContentDecisionLogicByFileAndVariant(_clientID, fileID, variantID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"decision-by-file/{fileID}/{variantID}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetContentDecisionLogicByFileID endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }
        /// <summary>
        /// The event name is inserted into the path unencoded, so callers pass names that are valid
        /// as a single path segment. The response is a JSON array of triggers.
        /// </summary>
        public async Task<List<EventTrigger>> GetEventListenersAsync(string eventname)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetEventListeners(_clientID, eventname);
                }
                else
                {

                    return await PerformAPIWebRequestAsync<List<EventTrigger>>($"eventlisteners/{eventname}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetContentDecisionLogic endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Like event names, the decision ID goes into the path unencoded under "decisions/".
        /// </summary>
        public async Task<string> GetContentDecisionLogicAsync(string decisionID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetContentDecisionLogic(_clientID, decisionID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"decisions/{decisionID}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetContentDecisionLogic endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// The context string is placed unencoded after "decisions/context/". The response is
        /// deserialized into a ContextMap.
        /// </summary>
        public async Task<ContextMap> GetContentContextAsync(string context)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetContentContext(_clientID, context);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<ContextMap>($"decisions/context/{context}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetContentContext endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// GETs the metadata for a published instance by its integer ID and returns it as a string
        /// parsed from a JSON string literal.
        /// </summary>
        public async Task<string> GetWebPageMetadataAsync(int publishedInstanceID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetWebPageMetadata(_clientID, publishedInstanceID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"webpage/{publishedInstanceID.ToString()}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetWebPageMetadata endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }
        /// <summary>
        /// The key is sent as a JSON string body to ".../delete" through
        /// PerformAPIPostRequestAsync. That method checks the status but never reads the response
        /// body.
        /// </summary>
        public async Task DeleteFromCacheAsync(Guid databaseID, string key)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.DeleteFromCache(_clientID, databaseID, key);
                }
                else
                {
                    await PerformAPIPostRequestAsync($"databasecache/" + databaseID.ToString() + "/delete", key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling DeleteFromCache endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Cache reads use POST so the key travels in the body rather than the URL. The response
        /// must be a JSON string literal.
        /// </summary>
        public async Task<string> GetFromCacheAsync(Guid databaseID, string key)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetFromCache(_clientID, databaseID, key);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"databasecache/" + databaseID.ToString() + "/get", APIRequestVerb.Post, key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetFromCache endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// The key list is serialized as a JSON array. The response is expected as a JSON object
        /// mapping each key to its value.
        /// </summary>
        public async Task<Dictionary<string, string>> MGetFromCacheAsync(Guid databaseID, List<string> keys)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetMultipleFromCache(_clientID, databaseID, keys);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<Dictionary<string, string>>($"databasecache/" + databaseID.ToString() + "/mget", APIRequestVerb.Post, keys).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetFromCache endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Reads a counter by POSTing the key to ".../increment" with no amount segment. The
        /// response is parsed as a JSON number into a long.
        /// </summary>
        public async Task<long> GetIncrementAsync(Guid databaseID, string key)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetIncrement(_clientID, databaseID, key);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<long>($"databasecache/" + databaseID.ToString() + "/increment", APIRequestVerb.Post, key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetIncrement endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Example: increment 5 and duration 60 give
        /// "databasecache/{databaseID}/increment/5?duration=60", POSTed with the key as a JSON
        /// string body. The returned counter is parsed as a long.
        /// </summary>
        public async Task<long> IncrementAsync(Guid databaseID, string key, int increment, int duration)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.Increment(_clientID, databaseID, key, increment, duration);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<long>($"databasecache/" + databaseID.ToString() + "/increment/" + increment.ToString() + "?duration=" + duration.ToString(), APIRequestVerb.Post, key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling Increment endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Over HTTP this GETs "databasecache/{databaseID}" and discards the parsed body.
        /// In-process mode calls Initialize directly.
        /// </summary>
        public async Task Initialize(Guid databaseID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.Initialize(_clientID, databaseID);
                }
                else
                {
                    await PerformAPIWebRequestAsync<string>($"databasecache/{databaseID.ToString()}", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling Initialize endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Builds the same URL as IncrementAsync, but sends PUT instead of POST and takes a long
        /// amount. On the wire the two differ only in verb and amount range.
        /// </summary>
        public async Task<long> InitializeIncrementAsync(Guid databaseID, string key, long increment, int duration)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.InitializeIncrement(_clientID, databaseID, key, increment, duration);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<long>($"databasecache/" + databaseID.ToString() + "/increment/" + increment.ToString() + "?duration=" + duration.ToString(), APIRequestVerb.Put, key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling InitializeIncrement endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Wraps key and value in a CacheObject on both paths. The duration defaults to 365 and
        /// travels as a query parameter over HTTP; the response body is not read.
        /// </summary>
        public async Task PutAsync(Guid databaseID, string key, string value, int duration = 365)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.Put(_clientID, databaseID, new CacheObject() { Key = key, Value = value }, duration);
                }
                else
                {
                    await PerformAPIPostRequestAsync("databasecache/" + databaseID.ToString() + "/put" + "?duration=" + duration.ToString(), new CacheObject() { Key = key, Value = value });
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling Put endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// The two flags go in the query string as "True" or "False", the form bool.ToString
        /// produces. The key goes in the POST body.
        /// </summary>
        public async Task<VisitorCacheObject> GetVisitorAsync(Guid databaseID, string key, bool includeProfile, bool includeHistory)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetVisitor(_clientID, databaseID, key, includeProfile, includeHistory);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<VisitorCacheObject>($"databasecache/{databaseID.ToString()}/visitors/get?includeProfile={includeProfile.ToString()}&includeHistory={includeHistory.ToString()}", APIRequestVerb.Post, key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetVisitor endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Sets visitorDetails.VisitorID to the key before either path, so the caller's object is
        /// changed and any earlier ID is replaced. A null visitorDetails fails here, and that error
        /// is traced and rethrown like the others.
        /// </summary>
        public async Task PutVisitorAsync(Guid databaseID, string key, VisitorCacheObject visitorDetails, bool includeProfile, bool includeHistory, int duration)
        {
            try
            {
                visitorDetails.VisitorID = key;
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.PutVisitor(_clientID, databaseID, visitorDetails, includeProfile, includeHistory, duration);
                }
                else
                {
                    await PerformAPIPostRequestAsync($"databasecache/{databaseID.ToString()}/visitors/put?includeProfile={includeProfile.ToString()}&includeHistory={includeHistory.ToString()}&duration={duration.ToString()}", visitorDetails);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling PutVisitor endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// POSTs the key to ".../visitors/delete". Unlike DeleteFromCacheAsync, it also parses the
        /// response body as a string before discarding it.
        /// </summary>
        public async Task DeleteVisitorAsync(Guid databaseID, string key)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.DeleteVisitor(_clientID, databaseID, key);
                }
                else
                {
                    await PerformAPIWebRequestAsync<string>("databasecache/" + databaseID.ToString() + "/visitors/delete", APIRequestVerb.Post, key).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling DeleteVisitor endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Sends the whole message list as one JSON array in a single POST.
        /// </summary>
        public async Task PutMessageHistoryAsync(Guid databaseID, List<WebMessageCache> messages)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    _inProcessAgent.PutMessageHistory(_clientID, databaseID, messages);
                }
                else
                {
                    await PerformAPIWebRequestAsync<string>($"databasecache/{databaseID.ToString()}/messagehistory", APIRequestVerb.Post, messages).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling PutMessageHistory endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// GETs the status statistics for one database cache as a JSON string literal.
        /// </summary>
        public async Task<string> GetStatusStatsAsync(Guid databaseID)
        {
            try
            {
                if (IsInProcessAgentEnabled)
                {
                    return _inProcessAgent.GetStatusStats(_clientID, databaseID);
                }
                else
                {
                    return await PerformAPIWebRequestAsync<string>($"databasecache/{databaseID.ToString()}/status", APIRequestVerb.Get, null).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, $"Error calling GetStatusStats endpoint", default, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// POSTs the JSON-serialized body to the per-client address. On a non-success status it
        /// throws the exception built by HandleErrorResponseAsync; on success the body is ignored.
        /// </summary>
        private async Task PerformAPIPostRequestAsync(string uri, object messageBody)
        {
            try
            {
                var client = GetClient();
                var finalURL = _serviceAddress + uri;
                var response = await GetHttpResponseAsync(client, finalURL, APIRequestVerb.Post, messageBody);

                if (!response.IsSuccessStatusCode)
                {
                    throw await HandleErrorResponseAsync(response);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the request to the per-client address and deserializes the whole response body as
        /// JSON into T. For string the body must be a JSON string literal, and for long a JSON
        /// number. A body that does not fit T makes JsonConvert throw.
        /// </summary>
        private async Task<T> PerformAPIWebRequestAsync<T>(string uri, APIRequestVerb verb = APIRequestVerb.Get, object messageBody = null)
        {
            try
            {
                var client = GetClient();
                var finalURL = _serviceAddress + uri;
                var response = await GetHttpResponseAsync(client, finalURL, verb, messageBody).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    return JsonConvert.DeserializeObject<T>(new System.IO.StreamReader(await response.Content.ReadAsStreamAsync().ConfigureAwait(false)).ReadToEnd());
                }
                else
                {
                    throw await HandleErrorResponseAsync(response);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps the verb to the matching HttpClient call. GET, HEAD and DELETE send no body. A verb
        /// outside these five leaves the response null, which is then returned.
        /// </summary>
        private async Task<HttpResponseMessage> GetHttpResponseAsync(HttpClient client, string uri, APIRequestVerb verb, Object messageBody)
        {
            HttpResponseMessage response = null;
            try
            {
                switch (verb)
                {
                    case APIRequestVerb.Get:
                        response = await client.GetAsync(uri).ConfigureAwait(false);
                        break;
                    case APIRequestVerb.Post:
                        var postBodyMessage = string.Empty;
                        // A null body is sent as empty content rather than the JSON literal null.
                        // The content type is UTF-8 JSON in both cases, and PUT below follows the
                        // same rule.
                        if (messageBody != null)
                        {
                            postBodyMessage = JsonConvert.SerializeObject(messageBody);
                        }
                        response = await client.PostAsync(uri, new StringContent(postBodyMessage, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                        break;
                    case APIRequestVerb.Put:
                        var putBodyMessage = string.Empty;
                        if (messageBody != null)
                        {
                            putBodyMessage = JsonConvert.SerializeObject(messageBody);
                        }
                        response = await client.PutAsync(uri, new StringContent(putBodyMessage, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                        break;
                    case APIRequestVerb.Head:
                        // HttpClient has no HEAD shortcut method, so a request message is built
                        // and sent explicitly.
                        var request = new HttpRequestMessage(HttpMethod.Head, uri);
                        response = await client.SendAsync(request).ConfigureAwait(false);
                        break;
                    case APIRequestVerb.Delete:
                        response = await client.DeleteAsync(uri).ConfigureAwait(false);
                        break;
                }

                return response;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds and returns the exception for a failed response, so callers can write "throw
        /// await". The base message is the reason phrase, or the status code name such as
        /// "NotFound" when the phrase is blank.
        /// </summary>
        private async Task<Exception> HandleErrorResponseAsync(HttpResponseMessage response)
        {
            var exceptionMessage = response.ReasonPhrase;

            if (string.IsNullOrWhiteSpace(exceptionMessage))
            {
                exceptionMessage = response.StatusCode.ToString();
            }

            var ex = new InteractionException(exceptionMessage);

            // Only 400 responses have their body read for details. Every other status keeps the
            // base message.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var errorMessage = new StringBuilder(256);
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Template for the expected error shape: a message plus a model-state map from
                // field names to arrays of messages.
                var definition = new { Message = "", ModelState = new Dictionary<string, string[]>() };

                try
                {
                    // Example: a body with ModelState {"a":["x","y"],"b":["z"]} produces the lines
                    // "x. y" and "z". Field names are dropped and Message is not used.
                    var errorDetails = JsonConvert.DeserializeAnonymousType(content, definition);
                    if (errorDetails.ModelState != null)
                    {
                        foreach (var x in errorDetails.ModelState.Select(kvp => string.Join(". ", kvp.Value)))
                        {
                            errorMessage.AppendLine(x);
                        }
                    }
                    else
                    {
                        // Without ModelState, the body is read instead as a flat string-to-string
                        // map, and each pair is written as "key: value" on its own line.
                        var html = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
                        foreach (var item in html)
                        {
                            errorMessage.AppendFormat("{0}: {1}", item.Key, item.Value);
                            errorMessage.AppendLine();
                        }
                    }
                    // Trailing line breaks from the last AppendLine are trimmed. If nothing was
                    // appended, the message becomes empty and replaces the reason phrase.
                    ex = new InteractionException(errorMessage.ToString().TrimEnd('\n', '\r'));
                }
                catch (Exception er)
                {
                    // When the body fits neither shape, this method throws directly with the raw
                    // body as the message. The caller's "throw await" then receives that exception
                    // by propagation instead of a returned one.
                    throw new InteractionException(content);
                }
            }

            return ex;
        }
    }
}
