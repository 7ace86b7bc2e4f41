/*
 * Resolves a smart asset request into a flat list of decision results for one visitor, and holds
 * the helpers that build the per-asset decision requests, copy identity keys into attribute lists
 * and score scorecards from XML. RequestSmartAssetResultsAsync finds or creates the visitor
 * profile, works out a referral string, and then runs two passes over the asset lookups: one for
 * lookups given by context path and one for lookups given by publish ID. Each pass builds a
 * request through GetSmartAssetDecisionRequest and sends it to RequestDecisionAsync. The two
 * passes share a set of publish IDs, so each asset is decided at most once per call. The combined
 * results then go through the result plugins, and the profile is saved last, only in Standard
 * tracking mode.
 */
namespace PelneRex.Resonance.Web.Shared.Decisions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using PelneRex.Resonance.Web.Shared.ConfigurationModels;
    using PelneRex.Resonance.Web.Shared.Logging;
    using PelneRex.Resonance.Web.Shared.Plugins;
    using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
    using PelneRex.Resonance.Web.Shared.VisitorProfile;
    // the request's merge mode under the name this file gives its type
    using ProfileMergeMode = PelneRex.Resonance.Web.Shared.RealtimeServiceModels.ProfileMergeType;

    /// <summary>
    /// Provides support for the RTP API decision services
    /// </summary>
    public static partial class DecisionHelper
    {
        /// <summary>
        /// Sends a request for results against a smart asset to the decision service and returns the collection of results
        /// </summary>
        /// <param name="smartAssetRequest">The smart asset request</param>
        /// <param name="requestDetails">The request details from the HTTP context</param>
        /// <param name="auditEndpointName">The audit endpoint name to save the request to</param>
        /// <param name="visitorDetails">The visitor details</param>
        /// <param name="visitorEvents">The visitor events</param>
        /// <returns>A decision response that wraps the decision results</returns>
        public static async Task<List<DecisionResult>> RequestSmartAssetResultsAsync(
            Guid clientID, 
            string visitorID, 
            SmartAssetRequest smartAssetRequest, 
            RequestDetails requestDetails, 
            string auditEndpointName,
            WebVisitor visitorDetails,
            WebEventsWrapper visitorEvents)
        {
            // Every failure that escapes the inner handlers is logged under this method's name and
            // rethrown, so callers still see the exception. Decision errors in the context-path
            // pass are not caught per request and end up here.
            try
            {
                // Collects the results of both passes in order: context-path results first, then
                // publish-ID results. The plugins may replace this list later.
                var results = new List<DecisionResult>();
                // Publish IDs already decided in this call, compared case-insensitively.
                // HashSet.Add returns false for an ID it already holds, so an asset reached
                // through two slots, or through both a context path and a publish ID, is decided
                // only once. The first occurrence wins.
                var contentIDCache = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                /*
                 * Get the visitor details from local cache first then create a visitor if not available
                 */

                if (visitorDetails == null && smartAssetRequest.TrackingMode != TrackingMode.NoTracking)
                {
                    // The profile is looked up only when the caller passed none and tracking is
                    // on. With NoTracking, no cache read is made at all.
                    var visitorResult = await WebCacheAccess.Instance.GetWebVisitorResultAsync(visitorID, false, true).ConfigureAwait(false);

                    // The cached visitor may still be null here. The null check below then falls
                    // back to a blank profile.
                    visitorDetails = visitorResult.Visitor;
                    if (!string.IsNullOrEmpty(visitorResult.VisitorID))
                    {
                        // The cache can report a different visitor ID from the one supplied. From
                        // here on, that ID is used for the decision requests, the plugins, logging
                        // and the final save.
                        visitorID = visitorResult.VisitorID;
                    }
                }

                // Reached either because tracking is off or because the lookup found nothing. Only
                // the warning text differs between the two cases.
                if (visitorDetails == null)
                {
                    if (smartAssetRequest.TrackingMode == TrackingMode.NoTracking)
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Smart Asset decision request. No tracking mode enabled",
                            global::Microsoft.Extensions.Logging.LogLevel.Warning,
                            visitorID, RealtimeLogCategory.Shared);
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation(
                            "Smart Asset decision request. Visitor profile not found",
                            global::Microsoft.Extensions.Logging.LogLevel.Warning,
                            visitorID, RealtimeLogCategory.Shared);
                    }

                    // A blank visitor lets the decisions run without a profile. It is saved only
                    // when the tracking mode is Standard.
                    visitorDetails = new WebVisitor();
                }

                /*
                 * If the attribute overwrite flag is enabled, iterate through the supplied attributes and add / update them on the visitor profile
                */

                if (smartAssetRequest.ProfileMergeMode == ProfileMergeMode.BeforeDecision)
                {
                    // Runs before any decision, so the rules see the supplied parameters and
                    // geolocation. These parameters may include identity keys added by the
                    // SmartAssetRequest overload of AddIdentityKeysToAttributeList. Other merge
                    // modes apply nothing in this method.
                    await VisitorRegistrationHelper.SetVisitorParametersAsync(visitorID, visitorDetails, smartAssetRequest.Parameters, visitorEvents, requestDetails).ConfigureAwait(false);
                    // Geolocation is applied straight after the parameters, on the same profile
                    // instance that every later decision in this call uses.
                    VisitorRegistrationHelper.SetGeoLocationDetails(visitorID, visitorDetails, smartAssetRequest.Geolocation);
                }

                /*
                 * Initialize variables based on the incoming decision request
                 */

                var referral = "0";

                // The referral becomes each request's ParentPagePublishID. Example: a
                // PagePublishedID of 42 gives "42".
                if (smartAssetRequest.PagePublishedID.HasValue)
                {
                    // A PagePublishedID of 0 also yields "0". It therefore falls through to the
                    // same fallback as a missing one.
                    referral = smartAssetRequest.PagePublishedID.Value.ToString();
                }

                // The fallbacks run in order: the API context, then the request path, both
                // lowercased. Example: no page ID and APIContext "Mobile" give "mobile". No page
                // ID, no context and path "/Home" give "/home". With none of the three, the
                // referral stays "0".
                if (referral == "0")
                {
                    if (!string.IsNullOrWhiteSpace(smartAssetRequest.APIContext))
                    {
                        // The referral uses the lowercased context, while
                        // GetSmartAssetDecisionRequest uses the original casing for Source.
                        referral = smartAssetRequest.APIContext.ToLower();
                    }
                    else if (!string.IsNullOrWhiteSpace(requestDetails.AbsolutePath))
                    {
                        referral = requestDetails.AbsolutePath.ToLower();
                    }
                }

                /*
                * Get the meta web cache to use later on in the decision service
                */

                var cacheAccess = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                // One decision service is shared by all context lookups in this call.
                var decisionService = new DecisionService(clientID, cacheAccess, visitorID);

                /*
                 * Iterate through the context requests and decide based of contexts / slots
                 */

                foreach (var saRequest in smartAssetRequest.AssetLookups?.Where(a => !string.IsNullOrWhiteSpace(a.ContextSearch?.ContextPath)) ?? Enumerable.Empty<SmartAssetDetails>())
                {
                    // Lookups without a context path are skipped by the loop filter above; the
                    // publish-ID pass handles them.
                    var contextPath = saRequest.ContextSearch.ContextPath.ToLower();
                    // Surrounding slashes are removed before splitting. Example:
                    // "/Home/Banner/Top/" becomes "home/banner/top".
                    var contextName = contextPath.Trim('/');

                    var slotName = string.Empty;
                    // Only the first slash splits the path. Example: "home/banner/top" gives
                    // context "home" and slot "banner/top". A path with no slash, such as "home",
                    // gives an empty slot name.
                    var firstSlash = contextName.IndexOf('/');

                    if (firstSlash >= 0)
                    {
                        // The slot keeps every segment after the first slash, so nested slot paths
                        // stay intact.
                        slotName = contextName.Substring(firstSlash + 1);
                        contextName = contextName.Substring(0, firstSlash);
                    }

                    // An unknown context yields null taxonomy. That lookup is then skipped
                    // silently, with no result and no log entry.
                    var taxonomy = await decisionService.GetContextMapAsync(contextName).ConfigureAwait(false);

                    if (taxonomy != null)
                    {
                        // Picks the slots under the context that match the slot name and the
                        // lookup's tag search and operator.
                        var selectedSlots = WebCacheAccess.GetContextSearchResults(
                            taxonomy, 
                            slotName, 
                            requestDetails, 
                            saRequest.ContextSearch.TagSearch, 
                            saRequest.ContextSearch.SearchOperator, 
                            false);

                        // Pre-processing plugins run once per context lookup that has matching
                        // slots, not once per slot, and before any of its decisions.
                        if (selectedSlots.Any())
                        {
                            /*
                            * Apply the plugin pre-processing event
                            */

                            await PerformPluginPreProcessingAsync(visitorID, visitorDetails, smartAssetRequest.APIContext, contextName, slotName, null).ConfigureAwait(false);

                            // Message history from every slot of this lookup is gathered here. It
                            // is written to the profile once, after all of the lookup's slots are
                            // decided.
                            var messageHistory = new List<WebMessage>();

                            foreach (var selectedSlot in selectedSlots)
                            {
                                // The publish ID is the dedup key shared with the publish-ID pass
                                // below.
                                var publishID = selectedSlot.PublishID.ToString();

                                // Add returns false for an ID already decided in this call, and
                                // that slot is skipped. A skipped slot sends no request, even when
                                // it is the last slot and would have carried the audit item.
                                if (contentIDCache.Add(publishID))
                                {
                                    // Rank settings come from the lookup's own result options.
                                    // Everything else comes from the top-level request and the
                                    // referral.
                                    var decideRequest = GetSmartAssetDecisionRequest(smartAssetRequest, saRequest.ResultOptions?.RecommendationRanks, visitorID, publishID, clientID, referral);
                                    // Only the last selected slot carries an audit item. Its
                                    // ResultCount is the number of results gathered before this
                                    // slot is decided. Example: if two earlier slots added three
                                    // results, the audit records 3.
                                    var decideArgs = new DecisionRequestArgs
                                    {
                                        RequestAuditItem = (selectedSlot == selectedSlots.Last()) ? new RequestAuditUpdate()
                                        {
                                            Endpoint = auditEndpointName,
                                            ResultCount = results.Count
                                        } : null,
                                    };

                                    /*
                                    * Set the number of results and whether to return all
                                    */

                                    int resultCount = 1;
                                    // The requested count is clamped to at least 1. Example: a
                                    // null, 0 or -3 NumberOfResults each becomes 1, while 4 stays
                                    // 4.
                                    if (saRequest.ResultOptions != null)
                                    {
                                        if (saRequest.ResultOptions.NumberOfResults.HasValue)
                                        {
                                            // The same clamp is repeated in the publish-ID pass.
                                            // Change both together so the passes agree.
                                            resultCount = saRequest.ResultOptions.NumberOfResults.Value;
                                            if (resultCount < 1)
                                            {
                                                resultCount = 1;
                                            }
                                        }
                                    }

                                    // The count is passed on. It also decides, below, whether
                                    // default results are removed.
                                    decideArgs.NumberOfResults = resultCount;
                                    decideArgs.ReturnAllRuleResults = saRequest.ResultOptions?.ReturnAll ?? false;
                                    // Per-decision saving is turned off. The profile is saved at
                                    // most once, at the end of this method.
                                    decideArgs.IsVisitorSaveEnabled = false;
                                    // Slots that decide nothing add no placeholder entries to the
                                    // results.
                                    decideArgs.AddEmptyResults = false;
                                    decideArgs.ContextName = contextName;
                                    // The slot's full path, not the requested slot name,
                                    // identifies the slot to the decision.
                                    decideArgs.SlotName = selectedSlot.FullPath;
                                    decideArgs.ContextTag = selectedSlot.Tag;
                                    decideArgs.ApplyNumberResultsNested = saRequest.ResultOptions?.ApplyNumberResultsToNested ?? true;
                                    decideArgs.RequestAuditItem = decideArgs.RequestAuditItem;
                                    // History is not written to the profile by each decision. It
                                    // is read back from the args after the call and applied per
                                    // lookup below.
                                    decideArgs.ApplyMessageHistoryToProfile = false;
                                    // A slot whose asset is missing is tolerated rather than
                                    // treated as a request failure.
                                    decideArgs.IgnoreMissingSmartAssets = true;
                                    // The tracking mode is forwarded so each decision follows the
                                    // same mode as the outer request.
                                    decideArgs.TrackingMode = smartAssetRequest.TrackingMode;

                                    var args = decideArgs;

                                    // Any exception from this call is not caught in this loop and
                                    // goes to the outer handler, which logs and rethrows. The rest
                                    // of the lookups are then abandoned.
                                    var smartAssetResults = await RequestDecisionAsync(
                                        decideRequest,
                                        requestDetails,
                                        args,
                                        visitorDetails,
                                        visitorEvents).ConfigureAwait(false);

                                    // A null result list adds nothing to the results, but the
                                    // slot's ID stays in the dedup set.
                                    if (smartAssetResults != null)
                                    {
                                        // MessageHistory is read from the args after the call, so
                                        // it holds whatever the decision recorded for this slot.
                                        if (args.MessageHistory?.Any() == true)
                                        {
                                            messageHistory.AddRange(args.MessageHistory);
                                        }

                                        // Default results are removed only when more than one
                                        // result was asked for. With a count of 1, the default
                                        // result is kept.
                                        if (resultCount > 1)
                                        {
                                            // Defaults are removed only if a non-default result
                                            // exists. Example: [A, default] becomes [A], but
                                            // [default, default] is kept whole, so the slot still
                                            // returns something.
                                            if (smartAssetResults.Any(res => res.DefaultKey != res.Result)) // Add a condition to exclude the default result
                                            {
                                                smartAssetResults = smartAssetResults.Where(res => res.DefaultKey != res.Result).ToList();
                                            }
                                        }

                                        // Results are appended in slot order, after the earlier
                                        // lookups' results.
                                        results.AddRange(smartAssetResults);
                                    }
                                }
                            }

                            /*
                             * Add the message history to the visitor profile
                             */

                            if (messageHistory.Any())
                            {
                                // History is applied in the order the slots were decided.
                                foreach(var msg in messageHistory)
                                {
                                    // A profile with no History object, such as the blank one
                                    // created above, silently drops the messages.
                                    visitorDetails.History?.AddMessageHistory(msg);
                                }
                            }
                        }
                    }
                }

                /*
                 * Iterate through the IDs for publish requests
                 */

                foreach (var saRequest in smartAssetRequest.AssetLookups?.Where(a => !string.IsNullOrWhiteSpace(a.PublishID)) ?? Enumerable.Empty<SmartAssetDetails>())
                {
                    // The publish ID is used exactly as supplied. Its case does not matter for the
                    // dedup check, which is case-insensitive.
                    var publishID = saRequest.PublishID;

                    // IDs already decided, whether by an earlier context slot or an earlier lookup
                    // in this pass, are skipped with no result entry.
                    if (contentIDCache.Add(publishID))
                    {
                        // This is the same 1-or-more clamp as in the context pass.
                        int resultCount = 1;
                        if (saRequest.ResultOptions != null)
                        {
                            if (saRequest.ResultOptions.NumberOfResults.HasValue)
                            {
                                resultCount = saRequest.ResultOptions.NumberOfResults.Value;
                                if (resultCount < 1)
                                {
                                    resultCount = 1;
                                }
                            }
                        }

                        // The referral and the top-level request fields are shared with the
                        // context pass. Only the publish ID and the ranks differ.
                        var decisionRequest = GetSmartAssetDecisionRequest(smartAssetRequest, saRequest.ResultOptions?.RecommendationRanks, visitorID, publishID, clientID, referral);

                        /*
                        * Apply the plugin pre-processing event
                        */

                        await PerformPluginPreProcessingAsync(visitorID, visitorDetails, smartAssetRequest.APIContext, null, null, publishID).ConfigureAwait(false);

                        // Unlike the context pass, every publish-ID request carries an audit item,
                        // with no ResultCount set. No context or slot names are set.
                        var decisionArgs = new DecisionRequestArgs
                        {
                            NumberOfResults = resultCount,
                            ReturnAllRuleResults = saRequest.ResultOptions?.ReturnAll ?? false,
                            IsVisitorSaveEnabled = false,
                            AddEmptyResults = false,
                            ApplyNumberResultsNested = saRequest.ResultOptions?.ApplyNumberResultsToNested ?? true,
                            RequestAuditItem = new RequestAuditUpdate()
                            {
                                Endpoint = auditEndpointName
                            },
                            TrackingMode = smartAssetRequest.TrackingMode
                        };

                        /*
                        * Get results for each decision request
                        */

                        try
                        {
                            // Each publish-ID request has its own error handling, so one failing
                            // asset does not stop the others or the method.
                            var decisionResults = await RequestDecisionAsync(
                                    decisionRequest,
                                    requestDetails,
                                    decisionArgs,
                                    visitorDetails,
                                    visitorEvents).ConfigureAwait(false);

                            // Default results are removed here whatever the requested count, again
                            // only when a non-default result exists. Example: [default] stays
                            // [default].
                            if (decisionResults.Any(res => res.DefaultKey != res.Result)) // Add a condition to exclude the default result
                            {
                                decisionResults = decisionResults.Where(res => res.DefaultKey != res.Result).ToList();
                            }

                            results.AddRange(decisionResults);
                        }
                        catch (InteractionException exp)
                        {
                            // The exception's message is passed back to the caller in a
                            // placeholder result with Result "0". The placeholder carries the
                            // encrypted visitor ID and the publish ID that failed.
                            results.Add(new DecisionResult
                            {
                                Result = "0",
                                IsEmptyResult = true,
                                ContentID = publishID,
                                ErrorMessage = exp.Message,
                                VisitorID = WebConfigurationHelper.GetEncryptedVisitorID(visitorID)
                            });
                        }
                        catch (Exception)
                        {
                            // Any other failure gives the same placeholder, with the fixed text
                            // "Server Error" in place of the exception's message. The exception
                            // itself is not logged here.
                            results.Add(new DecisionResult
                            {
                                Result = "0",
                                IsEmptyResult = true,
                                ContentID = publishID,
                                ErrorMessage = "Server Error",
                                VisitorID = WebConfigurationHelper.GetEncryptedVisitorID(visitorID)
                            });
                        }
                    }
                }

                /*
                 * Send to plugins to allow modification of results
                 */

                try
                {
                    // Plugins are chosen by the "SmartAssetResults" event and the request's API
                    // context.
                    var plugins = RealtimePluginAccess.GetFilterablePlugins("SmartAssetResults", smartAssetRequest.APIContext);

                    // Plugins run in the order returned. Each one receives the output of the one
                    // before, so their effects chain.
                    foreach (var pluginFactory in plugins)
                    {
                        try
                        {
                            // A factory whose plugin is not a smart asset results plugin is
                            // skipped without a log entry.
                            if (pluginFactory.GetPlugin() is ISmartAssetResultsPlugin plugin)
                            {
                                TraceLogHelper.SendTraceInformation(
                                    "Running smart-asset result plugin '{0}'",
                                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                                    visitorID,
                                    pluginFactory.Name);

                                // The plugin's return value replaces the whole result list. Any
                                // reference to the old list no longer reflects what is returned.
                                results = await plugin.ExecuteAsync(visitorID, visitorDetails, smartAssetRequest, results).ConfigureAwait(false);

                                TraceLogHelper.SendTraceInformation(
                                    "Completed smart-asset result plugin '{0}'",
                                    global::Microsoft.Extensions.Logging.LogLevel.Information,
                                    visitorID,
                                    pluginFactory.Name);
                            }
                        }
                        catch (Exception exp)
                        {

                            // A failing plugin is logged and skipped. The results keep the value
                            // left by the last plugin that succeeded.
                            TraceLogHelper.SendTraceError(
                                exp, "Plugin smart asset result plugin: " + pluginFactory.Name,
                                visitorID, RealtimeLogCategory.Shared);
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A failure while getting the plugin list is logged only. The unmodified
                    // results are still returned.
                    TraceLogHelper.SendTraceError(
                        exp,
                        "Plugin smart-asset result",
                        visitorID, RealtimeLogCategory.Shared);
                }

                /*
                * Update the visitor details 
                */

                if (smartAssetRequest.TrackingMode == TrackingMode.Standard)
                {
                    // The profile is saved only in Standard tracking mode, and only after the
                    // plugins have run, so any visitor changes the plugins make are persisted too.
                    await WebCacheAccess.Instance.SetWebVisitorAsync(
                        visitorID,
                        visitorDetails,
                        smartAssetRequest.DeviceID,
                        false,
                        WebConfigurationHelper.Configuration.AppSettings.SaveProfilePostDecisionResponse).ConfigureAwait(false);
                }

                // The list may combine real results, error placeholders and plugin changes. Its
                // order is context-pass results first, then publish-ID results, unless a plugin
                // reorders them.
                return results;
            }
            catch (Exception exp)
            {
                // This handler also covers the profile save, so a failed save makes the whole call
                // throw even after every decision has succeeded.
                TraceLogHelper.SendTraceError(
                    exp,
                    "RequestSmartAssetResults",
                    visitorID, RealtimeLogCategory.Shared);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Gets a <see cref="DecisionRequest"/> instance for a smart asset request from the deserialized request
        /// </summary>
        /// <param name="smartAssetRequest">The smart asset request</param>
        /// <param name="recommendationRanks">The smart asset request recommendation ranks</param>
        /// <param name="visitorID">The visitor ID</param>
        /// <param name="contentID">The content / publish ID</param>
        /// <param name="clientID">The client ID</param>
        /// <param name="referral">The referral / parentID</param>
        /// <returns>A <see cref="DecisionRequest"/> instance</returns>
        private static DecisionRequest GetSmartAssetDecisionRequest(ISmartAssetRequest smartAssetRequest, RecommendationRankRequest recommendationRanks, string visitorID, string contentID, Guid? clientID, string referral)
        {
            // Build failures are logged with the visitor ID and rethrown to
            // RequestSmartAssetResultsAsync. In the publish-ID pass, the exception escapes there,
            // because this call sits before that pass's try block.
            try
            {
                // The attributes are assigned by reference from the smart asset request, so every
                // request built from the same smart asset request shares one attribute collection.
                var decisionRequest = new DecisionRequest
                {
                    VisitorID = visitorID,
                    ContentID = contentID,
                    DeviceID = smartAssetRequest.DeviceID,
                    ParentPagePublishID = referral,
                    ImpressionID = smartAssetRequest.ImpressionID,
                    RPContactID = smartAssetRequest.RPContactID,
                    ChannelExecutionID = smartAssetRequest.ChannelExecutionID,
                    Attributes = smartAssetRequest.Attributes,
                };

                // The supplied ranks are used only when they set a minimum or a maximum. Example:
                // ranks with MinimumRank 2 are kept. Ranks with neither value, or none at all, are
                // replaced by a default with ReturnAll false.
                if (recommendationRanks != null && (recommendationRanks.MinimumRank.HasValue || recommendationRanks.MaximumRank.HasValue))
                {
                    decisionRequest.RecommendationRanks = recommendationRanks;
                }
                else
                {
                    decisionRequest.RecommendationRanks = new RecommendationRankRequest
                    {
                        ReturnAll = false
                    };
                }

                /*
                 * Set indicator regarding master message
                 */

                if (smartAssetRequest.IsMasterMessage.HasValue)
                {
                    // An explicit master-message flag is copied as given, including false.
                    decisionRequest.IsMasterMessage = smartAssetRequest.IsMasterMessage.Value;
                }
                else
                {
                    // A missing flag counts as a master message.
                    decisionRequest.IsMasterMessage = true;
                }

                // The offset is passed on as given, including negative values for clients east
                // of UTC. A missing offset becomes 0.
                if (smartAssetRequest.MinuteOffsetUTC.HasValue)
                {
                    // The offset is copied unchanged; no range check is made here.
                    decisionRequest.ClientTimeOffset = smartAssetRequest.MinuteOffsetUTC.Value;
                }
                else
                {
                    decisionRequest.ClientTimeOffset = 0;
                }

                // Source prefers the API context in its original casing, as supplied. Example:
                // APIContext "Mobile" gives Source "Mobile", even though the referral is "mobile".
                if (!string.IsNullOrWhiteSpace(smartAssetRequest.APIContext))
                {
                    decisionRequest.Source = smartAssetRequest.APIContext;
                }
                else if (decisionRequest.ParentPagePublishID == "0")
                {
                    // A referral of "0" means there was no page ID, no context and no path, so the
                    // request is labelled as coming from a page.
                    decisionRequest.Source = "Page";
                }
                else
                {
                    // Otherwise the source is the referral itself. Example: a referral of "42" or
                    // "/home" becomes the Source.
                    decisionRequest.Source = decisionRequest.ParentPagePublishID;
                }

                // Each call returns a fresh request object, so changes to one asset's request do
                // not affect another's.
                return decisionRequest;
            }
            catch (Exception exp)
            {
                TraceLogHelper.SendTraceError(
                    exp, "GetSmartAssetDecisionRequest",
                    visitorID, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Adds the identity keys to the full attribute list on super request types
        /// </summary>
        /// <param name="decisionRequest">The decision request</param>
        public static void AddIdentityKeysToAttributeList(IDecisionRequestWithIdentity decisionRequest)
        {
            // Identity must not be null on this overload, because it is read without a null check.
            // A null DecisionRequest leaves the request untouched.
            try
            {
                // Empty or missing identity keys leave the attributes exactly as they were, and
                // the collection is not replaced.
                if (decisionRequest.Identity.IdentityKeys != null && decisionRequest.Identity.IdentityKeys.Any() && decisionRequest.DecisionRequest != null)
                {
                    List<VisitorAttribute> attributes = null;

                    if (decisionRequest.DecisionRequest.Attributes == null)
                    {
                        attributes = new List<VisitorAttribute>();
                    }
                    else
                    {
                        // The existing attributes are copied into a new list, which then replaces
                        // the original collection on the request.
                        attributes = decisionRequest.DecisionRequest.Attributes.ToList();
                    }

                    foreach (var key in decisionRequest.Identity.IdentityKeys)
                    {
                        // Each key is added only if no existing attribute has the same name,
                        // compared case-insensitively. Example: an attribute named "EMAIL" blocks
                        // an identity key named "email". The check looks at the original
                        // attributes, not the growing list, so two identity keys with the same
                        // name would both be appended.
                        if (decisionRequest.DecisionRequest.Attributes == null || !decisionRequest.DecisionRequest.Attributes.Where(a => a.Name != null && a.Name.Equals(key.Key, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            // Identity attributes use the Set operator, so applying them
                            // overwrites any stored value of the same name.
                            attributes.Add(new VisitorAttribute
                            {
                                Name = key.Key,
                                Value = key.Value,
                                UpdateOperator = ParameterOperator.Set
                            });
                        }
                    }

                    // After this assignment, the request holds the copied list plus any appended
                    // keys, while existing attributes keep their order.
                    decisionRequest.DecisionRequest.Attributes = attributes;
                }
            }
            catch (Exception exp)
            {
                TraceLogHelper.SendTraceError(
                    exp, "AddIdentityKeysToAttributeList",
                    null, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Adds the identity keys to the full attribute list on super request types
        /// </summary>
        /// <param name="decisionRequest">The decision request</param>
        public static void AddIdentityKeysToAttributeList(SmartAssetRequest decisionRequest)
        {
            // This overload tolerates a null Identity or null keys. It edits Parameters in place
            // instead of replacing them.
            try
            {
                // This check covers a null Identity, null keys and an empty key collection in one
                // test.
                if (decisionRequest.Identity?.IdentityKeys?.Any() == true)
                {
                    // A missing Parameters list is created so the keys have somewhere to go.
                    if (decisionRequest.Parameters == null)
                    {
                        decisionRequest.Parameters = new List<VisitorAttribute>();
                    }

                    foreach (var key in decisionRequest.Identity.IdentityKeys)
                    {
                        // The check runs against the growing Parameters list. A repeated identity
                        // key name is therefore added only once, and supplied parameters win over
                        // identity keys.
                        if (!decisionRequest.Parameters.Where(a => a.Name?.Equals(key.Key, StringComparison.InvariantCultureIgnoreCase) ?? false).Any())
                        {
                            // These parameters are what SetVisitorParametersAsync applies when the
                            // merge mode is BeforeDecision.
                            decisionRequest.Parameters.Add(new VisitorAttribute
                            {
                                Name = key.Key,
                                Value = key.Value,
                                UpdateOperator = ParameterOperator.Set
                            });
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                TraceLogHelper.SendTraceError(
                    exp, "AddIdentityKeysToAttributeList",
                    null, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Adds the identity keys to the full attribute list on super request types
        /// </summary>
        /// <param name="decisionRequest">The decision request</param>
        public static void AddIdentityKeysToAttributeList(SerializedDecisionRequestVisitor decisionRequest)
        {
            // Identity must not be null here either. The attributes are rebuilt as a new list, as
            // in the first overload.
            try
            {
                // With no keys, Attributes is left unchanged, even when it is null.
                if (decisionRequest.Identity.IdentityKeys != null && decisionRequest.Identity.IdentityKeys.Any())
                {
                    List<VisitorAttribute> attributes = null;

                    if (decisionRequest.Attributes == null)
                    {
                        attributes = new List<VisitorAttribute>();
                    }
                    else
                    {
                        // Existing attributes are copied so they keep their order ahead of any
                        // identity keys.
                        attributes = decisionRequest.Attributes.ToList();
                    }

                    foreach (var key in decisionRequest.Identity.IdentityKeys)
                    {
                        // The match is against the original attributes. Names are compared
                        // case-insensitively, and null names never match.
                        if (decisionRequest.Attributes == null || !decisionRequest.Attributes.Where(a => a.Name != null && a.Name.Equals(key.Key, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            attributes.Add(new VisitorAttribute
                            {
                                Name = key.Key,
                                Value = key.Value,
                                UpdateOperator = ParameterOperator.Set
                            });
                        }
                    }

                    // This replaces the request's attribute collection with the merged copy.
                    decisionRequest.Attributes = attributes;
                }
            }
            catch (Exception exp)
            {
                TraceLogHelper.SendTraceError(
                    exp, "AddIdentityKeysToAttributeList",
                    null, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Gets the scorecard results based off an XML element
        /// </summary>
        /// <param name="visitorDetails">The visitor details</param>
        /// <param name="events">The visitor events</param>
        /// <param name="elemDynamicContent">The dynamic content element</param>
        /// <param name="currentUserTime">The current time of the user</param>
        /// <returns>A task that when complete returns the scorecard results</returns>
        private static async Task<ScorecardResultsInfo> GetScorecardResultsAsync(WebVisitor visitorDetails, WebEventsWrapper events, XElement elemDynamicContent, DateTime currentUserTime)
        {
            // Scoring failures are logged without a visitor ID and rethrown.
            try
            {
                // Both collections start empty, so a content element with no Scorecard children
                // returns an empty, non-null result.
                var res = new ScorecardResultsInfo
                {
                    Scorecards = new List<DecisionScorecard>(),
                    ScorecardResults = new Dictionary<string, double>()
                };

                // Scorecards are built only from direct Scorecard children, in document order.
                foreach (var scorecardElem in elemDynamicContent.Elements("Scorecard"))
                {
                    res.Scorecards.Add(new DecisionScorecard(scorecardElem));
                }

                if (res.Scorecards.Any())
                {
                    // One engagement-decision map is shared by every scorecard in this call.
                    var engagementDecisions = new Dictionary<string, bool>();

                    // Scorecards are scored in document order. Each call receives the results
                    // dictionary, which already holds the scores of the scorecards before it.
                    foreach (var scorecard in res.Scorecards)
                    {
                        // The user's local time is passed through unchanged to each score
                        // calculation.
                        var score = await scorecard.GetScoreAsync(visitorDetails, events, res.ScorecardResults, currentUserTime, engagementDecisions).ConfigureAwait(false);

                        // Scores are keyed by publish ID. A later scorecard with the same publish
                        // ID overwrites the earlier score.
                        res.ScorecardResults[scorecard.PublishID] = score;

                        if (scorecard.IsDatabaseCacheEnabled)
                        {
                            // Only scorecards that enable database caching write their score to
                            // the visitor profile. All scores still appear in the returned
                            // results.
                            visitorDetails.AddScore(scorecard, score);
                        }
                    }
                }

                // The caller receives both the scorecard objects and their scores, keyed by
                // publish ID.
                return res;
            }
            catch (Exception exp)
            {
                // The error is logged under this method's name before rethrowing.
                TraceLogHelper.SendTraceError(
                    exp, "GetScorecardResults",
                    null, RealtimeLogCategory.Shared);
                // The rethrow keeps the original exception for the caller.
                throw;
            }
        }
    }
}
