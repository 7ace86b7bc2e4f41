/*
 * Works out decision results outside normal page rendering. GetLinkTrackRedirectURLAsync finds the
 * target of a tracked link click in one of two ways: it runs a one-result decision for published
 * content against the visitor's profile, or it decodes a Base64 URL parameter. Either way it then
 * records a PageLinkClick event and returns the URL. RequestSerializedDecisionResultAsync runs a
 * dynamic-content XML definition for each visitor in a serialized request and keeps the first
 * result for each. It loads a profile when an identity or key attribute exists and otherwise uses
 * an empty visitor, then sets attributes and geolocation, scores, decides and may write the
 * profile back to cache. Errors for a single visitor are logged and skipped, while errors outside
 * the visitor loop are logged and rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Formats.Asn1;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration;
using static System.Net.WebRequestMethods;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {

        #region public area
        /// <summary>
        /// Link tracking special URL call.
        /// This method is used in Optimisations link tracking. Bypass datapolation, but still track clicks.
        /// </summary>
        public async static Task<string> GetLinkTrackRedirectURLAsync(IdentityLookup identity, Guid clientID, RequestDetails requestDetails, TrackingMode trackingMode, string visitorID = "", int? exid = null, string rpcid = null, string deviceID = "", string impressionID = "", int? publishID = null, string rprdir = "", bool isgoal = false, string publishedContentID = "", int? rank = null)
        {
            // Any failure, including a bad Base64 value or a failed profile lookup, is logged and
            // then rethrown, so the caller never gets a partial URL.
            try
            {
                // Stays empty when the decision gives no string content; the click event is still
                // registered, with an empty EventDetail.
                string redirectURL = string.Empty;
                // Left null on the Base64 path, so RegisterLinkTracking then gets no profile.
                WebVisitor visitorDetails = null;
                // A published content ID selects the decision path; without one the target comes
                // only from rprdir.
                if (!string.IsNullOrWhiteSpace(publishedContentID))
                {
                    // Asks for exactly one result. PublishID becomes the number's text when it is
                    // given (42 gives "42") and "0" otherwise.
                    DynamicContentRequest request = new DynamicContentRequest
                    {
                        Attributes = new List<VisitorAttribute>(),
                        DeviceID = deviceID,
                        ImpressionID = impressionID,
                        IsMasterMessage = false,
                        NumberOfResults = 1,
                        PublishID = publishID.HasValue ? publishID.ToString() : "0",
                        ChannelExecutionID = exid,
                        RPContactID = rpcid
                    };
                    // A positive rank fixes the range to that single rank, so rank 3 gives
                    // MinimumRank = MaximumRank = 3; zero, negative or missing ranks leave the
                    // range unset.
                    if (rank.HasValue && rank.Value > 0)
                    {
                        request.RecommendationRanks = new RecommendationRankRequest
                        {
                            MinimumRank = rank.Value,
                            MaximumRank = rank.Value
                        };
                    }
                    // Loads the profile with the caller's tracking mode, and the returned ID is
                    // used for both the decision and the event.
                    VisitorProfileResult visitorProfileResult = await VisitorRegistrationHelper.GetVisitorProfileOnIdentityLookupAsync(identity, clientID, requestDetails, trackingMode, false, false).ConfigureAwait(false);
                    visitorDetails = visitorProfileResult.VisitorProfile;
                    // Overwrites any visitorID passed in, so the click event below is tied to the
                    // resolved visitor and not the caller's value.
                    visitorID = visitorProfileResult.VisitorID;

                    // Ensure the primary visitor identity is the one related to the visitor data.
                    identity.VisitorID = visitorID;

                    // With an execution ID, the offer history must contain a matching offer before
                    // the decision runs.
                    if (exid != null)
                    {
                        if (visitorDetails.History.Offers == null)
                        {
                            visitorDetails.History.Offers = new List<WebOffer>();
                        }
                        // Offers are compared by the text of the execution ID, so repeated clicks
                        // for the same execution add no second entry.
                        if (!visitorDetails.History.Offers.Where(o => o.ChannelExecutionID == exid.Value.ToString()).Any())
                        {
                            visitorDetails.History.Offers.Add(new WebOffer() { ChannelExecutionID = exid.Value.ToString(), DateAdded = DateTime.Now, RPContactID = rpcid });
                        }
                        // With no usable publish ID, the execution ID stands in, so exid 17 gives
                        // "RPICHEX_17" in place of the "0" set above.
                        if (publishID == null || publishID == 0)
                        {
                            request.PublishID = $"RPICHEX_{exid.Value}";
                        }
                    }

                    // Add the identity keys to the list of Attributes so that 
                    // the visitor processing will record the name and 
                    // value that was used to uniquely identify the visitor
                    AddIdentityKeysToAttributeList(new DecisionRequestWithIdentityLookup
                    {
                        DecisionRequest = request,
                        Identity = identity
                    });
                    // Passes the profile that was already loaded, along with a fixed
                    // "smart-assets/link-track" label for this route.
                    var results = await RequestMultipleQualifyingDecisionsAsync(clientID, publishedContentID, visitorID, request, requestDetails, "smart-assets/link-track", trackingMode, visitorDetails).ConfigureAwait(false);
                    // Only string content is taken as a URL; any other type, or no result, gives
                    // null and leaves redirectURL empty.
                    string assetURL = results.FirstOrDefault()?.ResultContent as string;
                    if (assetURL != null)
                    {
                        redirectURL = assetURL;
                    }
                }
                else
                {
                    // Reads rprdir as Base64-encoded UTF-8 text; input that is not valid Base64
                    // throws FormatException, which the catch below logs and rethrows.
                    redirectURL = Encoding.UTF8.GetString(Convert.FromBase64String(rprdir));
                }

                // Built for both paths; ContentID is left null and the resolved URL goes in
                // EventDetail.
                var udpEvent = new RealtimeEvent
                {
                    ChannelExecutionID = exid,
                    DeviceID = deviceID,
                    ContentID = null,
                    EventName = "PageLinkClick",
                    EventDetail = redirectURL,
                    ImpressionID = impressionID,
                    PagePublishedID = publishID,
                    RPContactID = rpcid,
                    VisitorID = visitorID,
                };
                // isgoal is passed through so that registration can treat the click as a goal.
                WebEventHelper.RegisterLinkTracking(visitorDetails, identity, clientID, udpEvent, isgoal, requestDetails);
                return redirectURL;
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "Lin tracking URL");
                throw;
            }
        }
        #endregion

        #region Private area
        /// <summary>
        /// Request decisions where the visitor is NOT present in the profile database.
        /// </summary>
        public async static Task<List<DecisionResult>> RequestSerializedDecisionResultAsync(SerializedDecisionRequest decisionRequest, RequestDetails requestDetails,
                            XElement elemDynamicContent, Dictionary<string, XElement> nestedDecisions = null)
        {
            // Failures outside the visitor loop are logged and rethrown; failures inside it are
            // handled for each visitor.
            try
            {
                // A null argument is replaced by one dictionary, and that same instance goes into
                // the DecisionArgs of every visitor in this request.
                if (nestedDecisions == null)
                    nestedDecisions = new Dictionary<string, XElement>();

                // Process each visitor in the decision request. Typically there is only one,
                // but the json seriealization implies more than one could be provided.
                List<DecisionResult> results = new List<DecisionResult>();
                // A null visitor list gives an empty result list rather than an error.
                if (decisionRequest.Visitors != null)
                {
                    foreach (var visitor in decisionRequest.Visitors)
                    {
                        // Declared outside the inner try so the catch can log the visitor; it is
                        // still empty if the failure happens before an ID is assigned.
                        string visitorID = string.Empty;
                        try
                        {
                            // Decides both whether a stored profile is loaded and whether the
                            // profile is saved back after the decision.
                            bool useVisitorCache = false;
                            // Make sure there's an identity
                            if (visitor.Identity == null ||
                                (string.IsNullOrWhiteSpace(visitor.Identity.VisitorID) &&
                                 (visitor.Identity.IdentityKeys == null || !visitor.Identity.IdentityKeys.Any())))
                            {
                                // Creates the identity and its key dictionary so that key
                                // attributes can be copied into them below.
                                if (visitor.Identity == null)
                                {
                                    visitor.Identity = new IdentityLookup();
                                }
                                if (visitor.Identity.IdentityKeys == null)
                                {
                                    visitor.Identity.IdentityKeys = new Dictionary<string, string>();
                                }
                                // If the client has provided a master key attribute, 
                                // make sure it is converted to an identity to ensure 
                                // the visitor gets returned from the original profile.
                                if (visitor.Attributes != null && visitor.Attributes.Any())
                                {
                                    foreach (VisitorAttribute attr in visitor.Attributes)
                                    {
                                        // Attributes with empty or whitespace values are skipped
                                        // and never become identity keys.
                                        if (!string.IsNullOrWhiteSpace(attr.Value))
                                        {
                                            // Convert any master keys into Identities
                                            switch (VisitorRegistrationHelper.IsMasterKey(attr.Name))
                                            {
                                                case MasterKeyStatus.MasterKey:
                                                case MasterKeyStatus.OtherKey:
                                                    // Dictionary.Add throws on a duplicate attribute
                                                    // name; the inner catch then skips this visitor.
                                                    visitor.Identity.IdentityKeys.Add(attr.Name, attr.Value);
                                                    // Only master or other keys turn on the profile
                                                    // lookup; attributes with any other status leave the
                                                    // visitor anonymous.
                                                    useVisitorCache = true;
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                                useVisitorCache = true;

                            WebVisitor visitorDetails;
                            // Uses the configured client ID and Standard tracking, unlike the
                            // link-track path, which takes both from its caller.
                            if (useVisitorCache)
                            {
                                // Get the profile from the database or cache (we always want to use the cache here)
                                VisitorProfileResult visitorProfileResult = await VisitorRegistrationHelper.GetVisitorProfileOnIdentityLookupAsync(
                                    visitor.Identity,
                                    WebConfigurationHelper.ClientID,
                                    requestDetails,
                                    TrackingMode.Standard,
                                    false, false).ConfigureAwait(false);

                                visitorDetails = visitorProfileResult.VisitorProfile;
                                visitorID = visitorProfileResult.VisitorID;

                                // Add the identity keys to the list of Attributes so that 
                                // the visitor processing will record the name and 
                                // value that was used to uniquely identify the visitor
                                AddIdentityKeysToAttributeList(visitor);


                            }
                            else
                            {
                                // A visitor with no identity gets a new random ID and an empty
                                // profile, and because useVisitorCache is false it is never saved.
                                visitorID = Guid.NewGuid().ToString();
                                TraceLogHelper.SendTraceInformation("No identity supplied to RequestSerializedDecisionRusult", LogLevel.Warning, null, RealtimeLogCategory.Shared);
                                visitorDetails = new WebVisitor();
                            }
                            // A lookup that finds no profile still goes ahead with an empty one,
                            // so the decision can fall back to defaults.
                            if (visitorDetails == null)
                            {
                                TraceLogHelper.SendTraceInformation("Rule request. Visitor profile not found",
                                LogLevel.Warning, visitorID, RealtimeLogCategory.Shared);
                                visitorDetails = new WebVisitor();
                            }
                            // Gathers the events raised while attributes are applied, and the same
                            // wrapper is then used for scoring and the decision.
                            WebEventsWrapper visitorEvents = new WebEventsWrapper
                            {
                                VisitorID = visitorID,
                                UserAgentString = requestDetails.UserAgentString
                            };

                            // Setup visitor and attribute keys in the visitor profile (using supplied attributes)
                            await VisitorRegistrationHelper.SetVisitorParametersAsync(visitorID, visitorDetails, visitor.Attributes, visitorEvents, requestDetails).ConfigureAwait(false);

                            // Set Geolocation
                            VisitorRegistrationHelper.SetGeoLocationDetails(visitorID, visitorDetails, visitor.Geolocation);

                            // Get the scorecard result
                            var scorecardResultsInfo = await GetScorecardResultsAsync(visitorDetails, visitorEvents, elemDynamicContent, DateTime.Now).ConfigureAwait(false);

                            // Serialized requests always run as a master message with PublishID
                            // "0" and the server's local time as the user time.
                            DecisionArgs decisionArgs = new DecisionArgs
                            {
                                VisitorID = visitorID,
                                VisitorDetails = visitorDetails,
                                WebEvents = visitorEvents,
                                AgentClient = new AgentServiceClient(),
                                Scorecards = scorecardResultsInfo.Scorecards,
                                ScorecardResults = scorecardResultsInfo.ScorecardResults,

                                NestedDecisions = nestedDecisions,
                                PublishID = "0",
                                CurrentUserTime = DateTime.Now,
                                IsMasterMessage = true,
                                RequestDetails = requestDetails
                            };

                            List<DecisionResult> visitorResults;
                            // The root element name chooses the evaluator: "GoalAsset" goes to
                            // goal-asset logic and anything else to the general decision logic,
                            // both asking for one result.
                            if (elemDynamicContent.Name == "GoalAsset")
                            {
                                visitorResults = await DetermineGoalAssetResultAsync(decisionArgs,
                                                                string.Empty,
                                                                elemDynamicContent,
                                                                decisionRequest.DefaultIndex.ToString(), 1, false).ConfigureAwait(false);
                            }
                            else
                            {
                                visitorResults = await DetermineDecisionResultAsync(decisionArgs,
                                                                string.Empty,
                                                                elemDynamicContent,
                                                                decisionRequest.DefaultIndex.ToString(),
                                                                isFiltered: false, numberOfResults: 1,
                                                                addEmptyResults: false, applyNumberOfResultsNested: false).ConfigureAwait(false);
                            }
                            // Move the visitor profile to persistent cache
                            if (useVisitorCache)
                            {
                                // Saved after the decision so any profile changes made while
                                // deciding are kept; anonymous visitors are never saved.
                                await WebCacheAccess.Instance.SetWebVisitorAsync(visitorID, visitorDetails,
                                    string.Empty).ConfigureAwait(false);
                            }
                            if (visitorResults.Any())
                            {
                                // Only the first result is used; its ContentID is set to the
                                // visitor entry's Id so the caller can match results to entries.
                                DecisionResult res = visitorResults.First();
                                // The content ID needs to be explicitly set here, as the definition deliberately does not contain
                                // the Content ID normally.
                                res.ContentID = visitor.Id;
                                results.Add(res);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logging here and carrying on means one bad visitor only leaves out
                            // its own result.
                            TraceLogHelper.SendTraceError(ex, "RequestSerializedDecisionResult", visitorID, RealtimeLogCategory.Shared);
                        }
                    }
                }
                // Results follow visitor order, but visitors with no result or a failure are left
                // out, so the count can be lower than the number of visitors.
                return results;
            }
            catch (Exception ex)
            {
                // Reached only by errors outside the visitor loop, such as a null request, since
                // errors for each visitor are caught inside it.
                TraceLogHelper.SendTraceError(ex, "Request Serialized Decision Result");
                throw;
            }
        }

        /// <summary>
        /// Holds the scorecard definitions and their named numeric scores together so both can be
        /// passed into DecisionArgs.
        /// </summary>
        private struct ScorecardResultsInfo
        {
            public Dictionary<string, double> ScorecardResults { get; set; }
            public List<DecisionScorecard> Scorecards { get; set; }
        }
        #endregion

    }
}
