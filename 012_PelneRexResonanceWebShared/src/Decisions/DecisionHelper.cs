using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        private static List<string> _KnownParameterKeys = null;

        /// <summary>
        /// Loads or creates the visitor profile, scores it, determines results and records the
        /// outcome. The profile is saved only when IsVisitorSaveEnabled is set and tracking is
        /// Standard. Returned results carry the encrypted visitor ID.
        /// </summary>
        public static async Task<List<DecisionResult>> RequestDecisionAsync(DecisionRequest decisionRequest, RequestDetails requestDetails, DecisionRequestArgs requestConfig, WebVisitor visitorDetails = null, WebEventsWrapper visitorEvents = null)
        {
            try
            {
                //  Grab the cache instance...
                CacheAccess cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
                // The default cache is only checked for availability. The variable is replaced by
                // the meta cache before the decision service uses it.
                if (cache == null) { throw new InteractionException("Web cache not available"); }

                if (string.IsNullOrWhiteSpace(decisionRequest.VisitorID))
                    throw new InteractionException("No visitor ID provided");

                if (string.IsNullOrWhiteSpace(decisionRequest.ContentID))
                    throw new InteractionException("No content ID provided");

                TraceLogHelper.SendTraceInformation($"Received decision request for decision '{decisionRequest.ContentID}'. Tracking mode = {requestConfig.TrackingMode}", global::Microsoft.Extensions.Logging.LogLevel.Information, decisionRequest.VisitorID, RealtimeLogCategory.Shared );


                // Server local time is the default. A non-zero offset is taken as minutes behind
                // UTC. With an offset of 120 and 12:00 UTC, the user time is 10:00.
                DateTime currentUserTime = DateTime.Now;

                if (decisionRequest.ClientTimeOffset != 0)
                {
                    currentUserTime = DateTime.UtcNow.AddMinutes(-1 * decisionRequest.ClientTimeOffset);
                }

                // With NoTracking, no profile is looked up. A profile passed in by the caller is
                // used as it is.
                if (visitorDetails == null && requestConfig.TrackingMode != TrackingMode.NoTracking)
                {
                    VisitorServiceResult visitorServiceResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(decisionRequest.VisitorID, false, true).ConfigureAwait(false);
                    visitorDetails = visitorServiceResult.Visitor;

                    //  Note that the visitor ID may have changed - reflect that in the decision request
                    if (!string.IsNullOrEmpty(visitorServiceResult.VisitorID))
                    {
                        // Every later step uses the resolved ID, including the decision service
                        // and the events wrapper built below. Keep this before they are created.
                        decisionRequest.VisitorID = visitorServiceResult.VisitorID;
                    }
                }

                //  If visitor profile not found - create a local profile
                if (visitorDetails == null)
                {
                    TraceLogHelper.SendTraceInformation("Decision request. Visitor profile not found", global::Microsoft.Extensions.Logging.LogLevel.Warning, decisionRequest.VisitorID, RealtimeLogCategory.Shared);
                    // This local profile is persisted only if saving is enabled and tracking is
                    // Standard.
                    visitorDetails = new WebVisitor();
                }

                //  Grab the meta cache instance...
                cache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);

                DecisionService decisionService = new DecisionService(WebConfigurationHelper.ClientID, cache, decisionRequest.VisitorID);

                //create web event wrapper
                if (visitorEvents == null)
                {
                    visitorEvents = new WebEventsWrapper()
                    {
                        VisitorID = decisionRequest.VisitorID,
                        UserAgentString = requestDetails.UserAgentString,
                        IPAddress = requestDetails.IPAddress
                    };

                    TraceLogHelper.SendTraceInformation("Decision request from " + requestDetails.UserAgentString, global::Microsoft.Extensions.Logging.LogLevel.Trace, decisionRequest.VisitorID, RealtimeLogCategory.Shared);
                }
                else //existing wrapper passed by the caller
                {
                    TraceLogHelper.SendTraceInformation("Decision request from " + visitorEvents.UserAgentString, global::Microsoft.Extensions.Logging.LogLevel.Trace, decisionRequest.VisitorID, RealtimeLogCategory.Shared);
                }


                //get dynamic content
                XElement elemDynamicContent = await decisionService.GetDecisionAsync(decisionRequest.ContentID, true).ConfigureAwait(false);

                if (elemDynamicContent == null)
                {
                    if (requestConfig.IgnoreMissingSmartAssets)
                    {
                        // This returns null, not an empty list, so callers must handle null when
                        // missing assets are ignored.
                        return null;
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation("Decision request. Smart Asset '{0}' unavailable.", global::Microsoft.Extensions.Logging.LogLevel.Warning, decisionRequest.VisitorID, decisionRequest.ContentID);
                        throw new InteractionException("Smart Asset not found");
                    }
                }

                ScorecardResultsInfo scorecardResults = await GetScorecardResultsAsync(visitorDetails, visitorEvents, elemDynamicContent, currentUserTime).ConfigureAwait(false);

                var xScorecards = new XElement("ScorecardResults");
                foreach (var ks in scorecardResults.ScorecardResults)
                {
                    xScorecards.SetAttributeValue("scoreID", ks.Key);
                    xScorecards.SetAttributeValue("score", ks.Value);
                }

                TraceLogHelper.SendVerboseEntry(decisionRequest.VisitorID, "Result", decisionRequest.DeviceID, xScorecards.ToString(), RealtimeLogCategory.Shared);

                //look for dependent decisions
                List<string> depIDs = elemDynamicContent.Elements("NestedID")
                    .Select(e =>
                    {
                        return e.Value;
                    })
                    .Distinct()
                    .ToList();

                //create decision args
                DecisionArgs decisionArgs = new DecisionArgs()
                {
                    VisitorID = decisionRequest.VisitorID,
                    DeviceID = decisionRequest.DeviceID,
                    VisitorDetails = visitorDetails,
                    WebEvents = visitorEvents,
                    AgentClient = new AgentServiceClient(WebConfigurationHelper.ClientID),
                    Scorecards = scorecardResults.Scorecards,
                    ScorecardResults = scorecardResults.ScorecardResults,
                    NestedDecisions = depIDs.Count > 0 ?
                        await decisionService.GetNestedDecisionsAsync(depIDs).ConfigureAwait(false) : new Dictionary<string, XElement>(),
                    PublishID = decisionRequest.ParentPagePublishID,
                    CurrentUserTime = currentUserTime,
                    IsMasterMessage = decisionRequest.IsMasterMessage,
                    RequestDetails = requestDetails,
                    RecommendationRank = decisionRequest.RecommendationRanks,
                    ReturnAllRuleResults = requestConfig.ReturnAllRuleResults
                };

                //determine results
                var results = await DetermineResultAsync(decisionArgs, decisionRequest.ContentID, elemDynamicContent, requestConfig.NumberOfResults, requestConfig.AddEmptyResults, requestConfig.ApplyNumberResultsNested).ConfigureAwait(false);

                // Channel execution details are stamped on events only when a channel execution ID
                // was supplied. RPContactID is copied only in that case.
                if (decisionRequest.ChannelExecutionID.HasValue)
                {
                    foreach (var evt in decisionArgs.Events)
                    {
                        evt.ChannelExecutionID = decisionRequest.ChannelExecutionID;
                        evt.RPContactID = decisionRequest.RPContactID;
                    }
                }

                // The encrypted ID is computed here but only applied to the results at the very
                // end. Everything in between, including the data transfer and the message cache,
                // must still see the plain visitor ID.
                var returnVisitorID = WebConfigurationHelper.GetEncryptedVisitorID(decisionRequest.VisitorID);

                foreach (var res in results)
                {
                    res.VisitorID = decisionRequest.VisitorID;
                    res.ContextName = requestConfig.ContextName;
                    res.SlotName = requestConfig.SlotName?.ToLower();
                    res.ContextTag = requestConfig.ContextTag;

                    res.ImpressionID = decisionRequest.ImpressionID;
                    res.ChannelExecutionID = decisionRequest.ChannelExecutionID;
                    res.RPContactID = decisionRequest.RPContactID;
                }

                // visitorDetails is always set by this point, since an empty profile is created
                // above, so this block always runs.
                if (visitorDetails != null)
                {
                    foreach (var res in decisionArgs.ParentResults)
                    {
                        // Parent results are marked as DECISION format and get no ImpressionID,
                        // unlike the top-level results.
                        res.ContentFormat = DecisionContentFormat.DECISION;
                        res.VisitorID = decisionRequest.VisitorID;
                        res.ContextName = requestConfig.ContextName;
                        res.SlotName = requestConfig.SlotName?.ToLower();
                        res.ContextTag = requestConfig.ContextTag;

                        res.ChannelExecutionID = decisionRequest.ChannelExecutionID;
                        res.RPContactID = decisionRequest.RPContactID;
                    }

                    // Parent results go first and the top-level results are appended, so the data
                    // transfer sends both together.
                    decisionArgs.ParentResults.AddRange(results);

                    //send data to data cache service...
                    CacheDataTransferHelper transferer = new CacheDataTransferHelper();
                    await transferer.SendDataAsync(decisionRequest.VisitorID, decisionRequest.DeviceID, visitorDetails, decisionRequest.ParentPagePublishID,
                        decisionArgs.ParentResults, requestDetails, requestConfig.TrackingMode).ConfigureAwait(false);

                    //look if decisions returned contained triggers....
                    List<string> triggerKeys = results.Where(r => !string.IsNullOrWhiteSpace(r.TriggerKey)).Select(r => r.TriggerKey).ToList();

                    // Triggers are taken only from the top-level results, not from parent results.
                    if (triggerKeys.Any())
                    {
                        await ProcessTriggerKeysAsync(decisionRequest.VisitorID, visitorDetails, 
                            triggerKeys, decisionRequest.Attributes).ConfigureAwait(false);
                    }

                    //    Do we want to apply the message history as a part of the decision cad (known
                    //    as the "last" message history).
                    if (requestConfig.ApplyMessageHistoryToProfile)
                    {
                        //    Log any messages - except those that are "default select" (as these are an artifact of
                        //    the failure cases.
                        if (decisionArgs.Messages?.Any() == true)
                        {
                            // Default-selected messages are skipped. Each add is guarded
                            // separately so one failing message does not stop the rest.
                            foreach (WebMessage item in decisionArgs.Messages.Where(i => !i.DefaultSelected))
                            {
                                try
                                {
                                    visitorDetails.History.AddMessageHistory(item);
                                }
                                catch (Exception msgXcp)
                                {
                                    TraceLogHelper.SendTraceError("Decision request. Error setting to message history to profile", msgXcp);
                                }
                            }
                        }
                    }
                    else
                    {
                        //     No, instead just store this as simply the "last" messages.
                        if (!requestConfig.ApplyMessageHistoryToProfile)
                        {
                            // When history is not applied to the profile, the messages are handed
                            // back to the caller through requestConfig instead.
                            requestConfig.MessageHistory = decisionArgs.Messages;
                        }
                    }

                    //  Save the visitor profile IF this is nominated (for "ratings", it isn't nominated and we will update this later
                    //  for the rating updates.
                    if (requestConfig.IsVisitorSaveEnabled && requestConfig.TrackingMode == TrackingMode.Standard)
                    {
                        //  Note this increments the Visit Count which persists to Profile Store.
                        await WebCacheAccess.Instance.SetWebVisitorAsync(decisionRequest.VisitorID, visitorDetails, decisionRequest.DeviceID, false, WebConfigurationHelper.Configuration.AppSettings.SaveProfilePostDecisionResponse).ConfigureAwait(false);
                    }
                }

                // Audit only counts requests that returned something. ResultCount accumulates on
                // the same audit item, while RequestCount is set to 1 rather than incremented.
                if (requestConfig.RequestAuditItem != null && results.Any())
                {
                    requestConfig.RequestAuditItem.ResultCount += results.Count;
                    requestConfig.RequestAuditItem.RequestCount = 1;
                    requestConfig.RequestAuditItem.RequestDate = DateTime.UtcNow;

                    if (decisionArgs.Events.Any())
                    {
                        // The audit update travels on the first event. When there are no events, a
                        // bare event is added just to carry it.
                        decisionArgs.Events.First().AuditUpdate = requestConfig.RequestAuditItem;
                    }
                    else
                    {
                        decisionArgs.Events.Add(new RealtimeEvent()
                        {
                            AuditUpdate = requestConfig.RequestAuditItem
                        });
                    }
                }

                // In Preview mode no events are sent, and that includes the audit update attached
                // above.
                if (requestConfig.TrackingMode != TrackingMode.Preview)
                {
                    WebEventHelper.SendEvents(decisionArgs.Events, null);
                }

                //  If the tracking mode is "preview mode" then DO NOT log/store to the message history
                //  cache.
                if (requestConfig.TrackingMode == TrackingMode.Standard)
                {
                    //   add messages to cache
                    if (decisionArgs.Messages?.Any() == true)
                    {
                        List<WebMessageCache> cacheResults = new List<WebMessageCache>();

                        // A message that fails here is left out of the batch, but the remaining
                        // messages are still stored.
                        foreach (WebMessage item in decisionArgs.Messages)
                        {
                            try
                            {
                                item.ChannelExecutionID = decisionRequest.ChannelExecutionID;
                                item.RPContactID = decisionRequest.RPContactID;
                                item.Context = decisionRequest.Source;

                                cacheResults.Add(new WebMessageCache()
                                {
                                    VisitorID = decisionRequest.VisitorID,
                                    Keys = visitorDetails.Keys?.Select(k => new CacheKey()
                                    {
                                        KeyName = k.KeyName,
                                        KeyValue = k.KeyValue
                                    }).ToList(),
                                    MessageDetails = item
                                });
                            }
                            catch (Exception msgXcp)
                            {
                                TraceLogHelper.SendTraceError("Decision request. Error setting to message history cache", msgXcp);
                            }
                        }

                        //  Store in the message history.
                        await WebCacheAccess.Instance.SetToMessageHistoryCacheAsync(decisionRequest.VisitorID, cacheResults).ConfigureAwait(false);
                    }
                }

                foreach (var res in results)
                {
                    // This swap has to stay last, after every internal use of the results. The
                    // trace below still logs the plain ID.
                    res.VisitorID = returnVisitorID;
                    TraceLogHelper.SendTraceInformation("Decision request. Decision result for '{0}' is {1}.", global::Microsoft.Extensions.Logging.LogLevel.Information, decisionRequest.VisitorID, decisionRequest.ContentID, res.Result);
                }

                return results;
            }
            catch (Exception xcp)
            {
                TraceLogHelper.SendTraceError("Decision request", xcp);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// Request multiple quaifying decisions for a content zone.
        /// </summary>
        /// <param name="clientID">Client Id</param>
        /// <param name="contentID">ContentID</param>
        /// <param name="visitorID">Visitor ID</param>
        /// <param name="dynamicRequest">Realtime dynamic content requests ALl the parameters realted to multiple decision request</param>
        /// <param name="requestDetails">Request details</param>
        /// <param name="auditEndpointName">endpoint name</param>
        /// <param name="trackingMode">tracking mode</param>
        /// <param name="visitorDetails">Visitor Details</param>
        /// <returns></returns>
        public static async Task<List<DecisionResult>> RequestMultipleQualifyingDecisionsAsync(Guid clientID, string contentID, string visitorID, DynamicContentRequest dynamicRequest, RequestDetails requestDetails, string auditEndpointName, TrackingMode trackingMode, WebVisitor visitorDetails = null)
        {
            // Builds a DecisionRequest from the dynamic payload and stores attributes and
            // geolocation on the profile before deciding. It then runs the decision and saves the
            // profile itself in Standard mode.
            try
            {
                if (dynamicRequest == null)
                {
                    throw new InteractionException("Invalid request payload");
                }
                DecisionRequest decisionRequest = new DecisionRequest()
                {
                    VisitorID = visitorID,
                    ContentID = contentID,
                    DeviceID = dynamicRequest.DeviceID,
                    ImpressionID = dynamicRequest.ImpressionID,
                    ParentPagePublishID = dynamicRequest.PublishID,
                    RPContactID = dynamicRequest.RPContactID,
                    ChannelExecutionID = dynamicRequest.ChannelExecutionID,
                    Attributes = dynamicRequest.Attributes,
                    RecommendationRanks = dynamicRequest.RecommendationRanks,
                };


                if (string.IsNullOrWhiteSpace(dynamicRequest.PublishID))
                {
                    // "0" marks a request with no publish ID. It is replaced below by the API
                    // context or the request path when either is present.
                    decisionRequest.ParentPagePublishID = "0";
                }

                if (dynamicRequest.IsMasterMessage.HasValue)
                {
                    decisionRequest.IsMasterMessage = dynamicRequest.IsMasterMessage.Value;
                }
                else
                {
                    // A missing IsMasterMessage is treated as true.
                    decisionRequest.IsMasterMessage = true;
                }

                // At least one result is always requested. A NumberOfResults of 0 or less, or none
                // at all, gives 1, and 5 gives 5.
                int resultCount = 1;
                if (dynamicRequest.NumberOfResults.HasValue)
                {
                    if (dynamicRequest.NumberOfResults.Value > 1)
                    {
                        resultCount = dynamicRequest.NumberOfResults.Value;
                    }
                }

                // The offset is passed on as given, including negative values for clients east
                // of UTC. A missing offset becomes 0, which makes RequestDecisionAsync use server
                // local time.
                if (dynamicRequest.MinuteOffsetUTC.HasValue)
                {
                    decisionRequest.ClientTimeOffset = dynamicRequest.MinuteOffsetUTC.Value;
                }
                else { decisionRequest.ClientTimeOffset = 0; }

                // The profile is loaded here so attributes can be stored before deciding. Passing
                // it on stops RequestDecisionAsync from loading it again.
                if (visitorDetails == null && trackingMode != TrackingMode.NoTracking)
                {
                    //If visitor details is not already passed recreate it from cache
                    VisitorServiceResult visitorServiceResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(visitorID, false, true).ConfigureAwait(false);
                    visitorDetails = visitorServiceResult.Visitor;

                    //  Note that the visitor ID may have changed - reflect that in the decision request
                    if (!string.IsNullOrEmpty(visitorServiceResult.VisitorID))
                    {
                        visitorID = visitorServiceResult.VisitorID;
                        decisionRequest.VisitorID = visitorServiceResult.VisitorID;
                    }
                }

                if (visitorDetails == null)
                {
                    TraceLogHelper.SendTraceInformation("Decision request. Visitor profile not found", global::Microsoft.Extensions.Logging.LogLevel.Warning, visitorID, RealtimeLogCategory.Shared);

                    visitorDetails = new WebVisitor();
                }

                // This wrapper carries no IP address, unlike the one RequestDecisionAsync builds
                // when none is passed.
                var visitorEvents = new WebEventsWrapper() { VisitorID = visitorID, UserAgentString = requestDetails.UserAgentString };
                //store realtime attributes
                await VisitorRegistrationHelper.SetVisitorParametersAsync(visitorID, visitorDetails, dynamicRequest.Attributes, visitorEvents, requestDetails).ConfigureAwait(false);

                //store geolocation details
                VisitorRegistrationHelper.SetGeoLocationDetails(visitorID, visitorDetails, dynamicRequest.Geolocation);

                //  Perform pre-processing if required (see the target method for what is performed) - this potentially will make
                //  a decision BASED on the nominating application name - this cannot produce any results/outputs, it is primarily
                //  for updating the visitor with context or perhaps looking at other sites includes and evaluating per site
                //  decisions.
                await PerformPluginPreProcessingAsync(visitorID, visitorDetails, dynamicRequest.APIContext, null, null, contentID).ConfigureAwait(false);

                //  This is passed - dynamic API request the "context" that is passed to us as part of the payload/api call.
                if (decisionRequest.ParentPagePublishID == "0")
                {
                    // The API context takes priority over the path, and both are lowercased. If
                    // both are empty, the ID stays "0".
                    if (!string.IsNullOrWhiteSpace(dynamicRequest.APIContext))
                    {
                        decisionRequest.ParentPagePublishID = dynamicRequest.APIContext.ToLower();
                    }
                    else if (!string.IsNullOrEmpty(requestDetails.AbsolutePath))
                    {
                        decisionRequest.ParentPagePublishID = requestDetails.AbsolutePath.ToLower();
                    }
                }

                //  Track against the "source", for decisions this is typically what we get as the API context.
                if (!string.IsNullOrWhiteSpace(dynamicRequest.APIContext))
                {
                    // Source keeps the API context's original casing, while the publish ID above
                    // is lowercased.
                    decisionRequest.Source = dynamicRequest.APIContext;
                }
                else
                {
                    if (decisionRequest.ParentPagePublishID == "0")
                    {
                        // "Page" is used when neither a publish ID, API context nor path was
                        // available.
                        decisionRequest.Source = "Page";
                    }
                    else
                    {
                        decisionRequest.Source = decisionRequest.ParentPagePublishID;
                    }
                }

                // Saving is disabled for the inner call so the profile is written once, by this
                // method, after results are filtered.
                var decisionRequestArg = new DecisionRequestArgs()
                {
                    NumberOfResults = resultCount,
                    IsVisitorSaveEnabled = false,
                    AddEmptyResults = false,
                    ApplyNumberResultsNested = dynamicRequest.ApplyNumberResultsToNested,
                    RequestAuditItem = new RequestAuditUpdate() { Endpoint = auditEndpointName },
                    ReturnAllRuleResults = dynamicRequest.ReturnAll,
                    TrackingMode = trackingMode
                };

                var results = await RequestDecisionAsync(decisionRequest, requestDetails, decisionRequestArg, visitorDetails, visitorEvents).ConfigureAwait(false);

                //If we need to omit default content from answer
                if (results.Where(res => res.DefaultKey != res.Result).Any())
                {
                    results = results.Where(res => res.DefaultKey != res.Result).ToList();
                }

                // The profile is saved with an empty device ID.
                if (trackingMode == TrackingMode.Standard)
                {
                    //store the visior details
                    await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, visitorDetails, string.Empty, false, WebConfigurationHelper.Configuration.AppSettings.SaveProfilePostDecisionResponse).ConfigureAwait(false);
                }
                return results;
            }
            catch (Exception xcp)
            {
                TraceLogHelper.SendTraceError(xcp, "RequestMultipleQualifyingDecisions", visitorID, RealtimeLogCategory.Shared);
                throw;
            }
        }
    }
}
