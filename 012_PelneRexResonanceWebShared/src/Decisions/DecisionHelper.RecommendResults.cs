/*
 * Turns a recommend decision, described by an XML dynamic content element, into one DecisionResult
 * per recommendation rank. It takes the recommender model from the element and works out which
 * ranks to return. It asks for fresh model data unless every wanted rank already has a recent
 * cached parameter. It then reads each rank's output from the visitor's parameters and may swap it
 * for a looked-up field value or a default. Each value is shaped by an optional content mask and
 * enriched. It can be added to the visitor profile, and it is paired with a RealtimeDecision event
 * appended to args.Events.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO.Compression;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;
using Microsoft.Extensions.Caching.Memory;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        #region Recommend

        /// <summary>
        /// Only reorders the arguments for DetermineRecommendResult, so callers that pass the
        /// decision args first get the same result list.
        /// </summary>
        private static Task<List<DecisionResult>> DetermineRecommendResultAsync(DecisionArgs args, string currentContentID, XElement elemDynamicContent, string defaultIndex, bool addResultToProfile)
            => DetermineRecommendResult(elemDynamicContent, args, currentContentID, defaultIndex, addResultToProfile);

        /// <summary>
        /// Returns one result per rank that yields a value. It returns a single default "Recommend"
        /// result when the element has no usable model details. It returns an empty list when no
        /// rank has output and the Default attribute is blank.
        /// </summary>
        public static async Task<List<DecisionResult>> DetermineRecommendResult(
            XElement elemDynamicContent, 
            DecisionArgs args,
            string currentContentID, 
            string defaultIndex, 
            bool addResultToProfile)
        {
            try
            {
                // Used only when no rank has a recommendation output, as the value for every rank
                // in the range.
                string defaultResult = elemDynamicContent.Attribute("Default")?.Value;

                DecisionContentFormat resultType;
                // If the ResultType attribute is missing or unparseable, resultType keeps the
                // enum's default value rather than failing.
                Enum.TryParse(elemDynamicContent.Attribute("ResultType")?.Value, out resultType);

                int parsedID;
                // A non-numeric or missing PublishID gives 0, which later makes the event carry
                // the PublishID as referral and URL instead of a page published ID.
                int pagePublishedID = int.TryParse(args.PublishID, out parsedID) ? parsedID : 0;

                // Get the rank range we are after
                bool? returnAllRecommendations = args.RecommendationRank?.ReturnAll;
                int? minRank = args.RecommendationRank?.MinimumRank != null
                    ? args.RecommendationRank.MinimumRank
                    : null;
                int? maxRank = args.RecommendationRank?.MaximumRank != null
                    ? args.RecommendationRank.MaximumRank
                    : null;


                ModelDetails recommenderModel = null;
                // Model details are required; both this branch's failure path and the else branch
                // return the same single default result.
                if (elemDynamicContent.Element("ModelDetails") != null)
                {
                    WebDecision decisionDetails = new WebDecision(elemDynamicContent) { DecisionType = "Model score" };
                    // Only the first model detail entry is used as the recommender.
                    recommenderModel = decisionDetails.DecisionModelDetails?.FirstOrDefault();
                    if (recommenderModel == null)
                    {
                        TraceLogHelper.SendTraceInformation("No model details found for recommend decision " + currentContentID, LogLevel.Error);
                        return new List<DecisionResult>()
                        {
                            CreateNewDecisionResult(elemDynamicContent, 
                                currentContentID, 
                                defaultIndex, 
                                "0", 
                                false, 
                                "Recommend")
                        };
                    }

                    // If we don't specifically ask for all then get the rank specified on the decision or 1 if none specified
                    if (!returnAllRecommendations.HasValue || returnAllRecommendations == false)
                    {
                        // The element's Rank attribute applies only when the caller gave neither
                        // bound and did not ask for all ranks. For example, Rank="3" gives the
                        // range 3 to 3.
                        if (!minRank.HasValue && !maxRank.HasValue)
                        {
                            int decisionRank;
                            if (int.TryParse(elemDynamicContent.Attribute("Rank")?.Value, out decisionRank))
                            {
                                minRank = decisionRank;
                                maxRank = decisionRank;
                            }
                        }
                    }

                    // Ranks are 1-based. A missing or non-positive minimum becomes 1, and a
                    // missing or too-small maximum collapses the range to the single minimum rank.
                    if ((!minRank.HasValue) || minRank < 1)
                        minRank = 1;
                    if (!maxRank.HasValue || maxRank < minRank)
                        maxRank = minRank;

                    // The model might have been run separately with a greater number of
                    // recommended results than we are able to request for in this request.
                    // So check the latest parameter to see before we decide to fetch new.
                    bool fetchNew = false;
                    // With a cache window of N minutes, a new fetch is skipped only if every rank
                    // in the range has a parameter updated within the last N minutes. A zero or
                    // negative setting forces a fetch every time.
                    if (ConfigurationModels.WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheRecommendResults > 0)
                    {
                        for (int ptr = minRank.Value; ptr <= maxRank.Value; ptr++)
                        {
                            // Rank parameter IDs replace the last two characters of ModelFileID
                            // with the zero-based rank in two-digit upper-case hex. For example,
                            // rank 1 maps to suffix "00" and rank 11 to "0A".
                            WebParameter parameter =
                                args.VisitorDetails.GetParameterOnID(recommenderModel.ModelFileID.Substring(0, recommenderModel.ModelFileID.Length - 2) + (ptr - 1).ToString("X2"));
                            // The first missing or stale rank is enough to trigger a fetch, so the
                            // loop stops there.
                            if (parameter != null && parameter.Updated >= DateTime.Now.AddMinutes(-1 * ConfigurationModels.WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheRecommendResults))
                            {
                                continue;
                            }
                            else
                            {
                                fetchNew = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        fetchNew = true;
                    }

                    if (fetchNew)
                    {
                        // Passes an empty scorecard list, so only the recommender decision's data
                        // requirements are checked and fetched.
                        CheckForDataFetchRequirements(args.VisitorDetails, decisionDetails, new List<DecisionScorecard>(), args.WebEvents, args.AgentClient, args.RequestDetails);
                    }
                }
                else
                {
                    // no recommend model details so exit with default
                    TraceLogHelper.SendTraceInformation("No model details found for recommend decision " + currentContentID, LogLevel.Error);
                    return new List<DecisionResult>()
                    {
                        CreateNewDecisionResult(elemDynamicContent, 
                            currentContentID, 
                            defaultIndex, 
                            "0", 
                            false, 
                            "Recommend")
                    };
                }

                // Return-all ignores the requested bounds. It counts the consecutive rank
                // parameters that share the rank-1 parameter's Updated timestamp, so ranks left
                // from an older model run are excluded.
                if (returnAllRecommendations.HasValue && returnAllRecommendations == true)
                {
                    int rank = 1;
                    // Get the latest parameter
                    WebParameter parameter =
                        args.VisitorDetails.GetParameterOnID(recommenderModel.ModelFileID.Substring(0, recommenderModel.ModelFileID.Length - 2) + "00");
                    // If there is no rank-1 ("00") parameter, rank stays 1 and the range becomes
                    // just rank 1.
                    if (parameter != null)
                    {
                        DateTime parameterUpdatedDateTime = parameter.Updated;
                        bool foundLatest = true;
                        // rank here counts the ranks found so far, so the suffix it builds is the
                        // next zero-based rank. For example, if "00", "01" and "02" share a
                        // timestamp and "03" does not, rank ends at 3.
                        while (foundLatest)
                        {
                            parameter = args.VisitorDetails.GetParameterOnID(recommenderModel.ModelFileID.Substring(0, recommenderModel.ModelFileID.Length - 2) + rank.ToString("X2"));
                            if (parameter != null && parameter.Updated == parameterUpdatedDateTime)
                                rank++;
                            else
                                foundLatest = false;
                        }
                    }
                   
                    minRank = 1;
                    // The range becomes 1 to the counted number of ranks, matching suffixes "00"
                    // up to the last one found.
                    maxRank = rank;
                }

                Dictionary<int, string> recommendationOutputs = new Dictionary<int, string>();
                Dictionary<int, string> lookupOutputs = new Dictionary<int, string>();
                // Collects the raw output of each rank in the range, keyed by the 1-based rank.
                // Ranks with no parameter are logged and left out.
                for (int ptr = minRank.Value; ptr <= maxRank.Value; ptr++)
                {
                    WebParameter parameter =
                        args.VisitorDetails.GetParameterOnID(recommenderModel.ModelFileID.Substring(0, recommenderModel.ModelFileID.Length - 2) + (ptr - 1).ToString("X2"));
                    if (parameter != null)
                    {
                        recommendationOutputs.Add(ptr, parameter.Value?.ToString());
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation($"No recommendation output found for rank. {ptr}", LogLevel.Information, args.VisitorID);
                    }
                }
                
                if (recommendationOutputs.Any())
                {

                    // In-memory recommenders already hold the final value, so the raw outputs are
                    // used as they are.
                    if (recommenderModel.LookupLocation == Agent.Models.RecommenderLookupLocation.JustInMemory)
                    {
                        TraceLogHelper.SendTraceInformation("Received recommed result - No Lookup required.", LogLevel.Information, args.VisitorID);
                        foreach (KeyValuePair<int, string> kvp in recommendationOutputs)
                        {
                            lookupOutputs.Add(kvp.Key, kvp.Value);
                        }
                    }
                    else
                    {
                        // Without a Field attribute there is nothing to look up, so the raw
                        // outputs are used.
                        if (elemDynamicContent.Attribute("Field") == null)
                        {
                            TraceLogHelper.SendTraceInformation("Received recommed result - No Lookup field supplied", LogLevel.Information, args.VisitorID);
                            foreach (KeyValuePair<int, string> kvp in recommendationOutputs)
                            {
                                lookupOutputs.Add(kvp.Key, kvp.Value);
                            }
                        }
                        else
                        {
                            // Obtain wanted lookup information
                            TraceLogHelper.SendTraceInformation("Received recommed result - Looking up field information. " + elemDynamicContent.Attribute("Field").Value, LogLevel.Information, args.VisitorID);
                            // Looks up the single named field for the whole rank range. Each
                            // rank's dictionary is expected to hold at most that one field.
                            Dictionary<int, Dictionary<string, string>> lookupResults 
                                = await GetRecommenderResultsAsync(
                                    minRank.Value,
                                    maxRank.Value,
                                    args.VisitorDetails,
                                    recommenderModel,
                                    args.VisitorID,
                                    new List<string>() { elemDynamicContent.Attribute("Field").Value,
                                    },
                                    args.AgentClient,
                                    args.RequestDetails).ConfigureAwait(false);

                            foreach (KeyValuePair<int, Dictionary<string, string>> lookupResult in lookupResults)
                            {
                                // Ranks whose lookup returned nothing get no result at all.
                                if (lookupResult.Value?.Any() == true)
                                {
                                    lookupOutputs.Add(lookupResult.Key, lookupResult.Value.First().Value);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no outputs and no default, lookupOutputs stays empty and the method
                    // returns an empty list.
                    if (!string.IsNullOrWhiteSpace(defaultResult))
                    {
                        for (int ptr = minRank.Value; ptr <= maxRank.Value; ptr++)
                        {
                            lookupOutputs.Add(ptr, defaultResult);
                            // Also filled so the event for each rank can read its detail from
                            // recommendationOutputs.
                            recommendationOutputs[ptr] = defaultResult;
                        }
                    }
                }

                List<DecisionResult> decisionResults = new List<DecisionResult>();
                foreach (KeyValuePair<int, string> fieldResult in lookupOutputs)
                {
                    // Result carries the rank number (for example "2"), not the recommended value.
                    // The value goes in ResultContent.
                    DecisionResult result = CreateNewDecisionResult(elemDynamicContent, currentContentID, defaultIndex, "0", false, "Recommend");
                    result.Result = fieldResult.Key.ToString();
                    result.ContentFormat = resultType;

                    string localResultStr = fieldResult.Value;

                    if (!string.IsNullOrWhiteSpace(localResultStr))
                    {
                        if (elemDynamicContent.Attribute("ContentMask") != null)
                        {
                            try
                            {
                                // The mask is a format string where {0} takes the value. For
                                // example, mask "Item: {0}" with value "A12" gives "Item: A12".
                                localResultStr = string.Format(elemDynamicContent.Attribute("ContentMask").Value, localResultStr);
                            }
                            catch (Exception ex)
                            {
                                // A bad mask is logged and the unmasked value is kept, so one mask
                                // error does not drop the result.
                                TraceLogHelper.SendTraceError(ex, "Error applying recommender content mask", args?.VisitorID);
                            }
                        }
                    }

                    result.ResultContent = localResultStr;
                    // Result details are filled in before the profile write and the event, which
                    // use result.PublishHistoryID.
                    result = await SetResultDetailsAsync(args.VisitorID, result, args.VisitorDetails, null, args.RequestDetails, args.WebEvents).ConfigureAwait(false);
                    // The result is written to the visitor's history only when the caller asks for
                    // it.
                    if (addResultToProfile) args.VisitorDetails.History.AddDynamicContentResultToProfile(args.PublishID, result, args.RequestDetails.HostDomain);
                    // The event detail is the raw recommendation output for the rank, not the
                    // looked-up or masked content.
                    RealtimeEvent newEvent = new RealtimeEvent()
                    {
                        EventName = "RealtimeDecision",
                        ContentID = currentContentID,
                        EventDetail = recommendationOutputs[fieldResult.Key],
                        VisitorID = args.VisitorID,
                        DeviceID = args.DeviceID,
                        DecisionHistoryID = result.PublishHistoryID,
                    };

                    // A numeric PublishID is recorded as the page published ID; otherwise the
                    // PublishID string is used as both referral and request URL.
                    if (pagePublishedID > 0)
                    {
                        newEvent.PagePublishedID = pagePublishedID;
                    }
                    else if (!string.IsNullOrWhiteSpace(args.PublishID))
                    {
                        newEvent.PageReferral = args.PublishID;
                        newEvent.RequestURL = args.PublishID;
                    }

                    // Events are appended to the shared args.Events list for the caller to
                    // dispatch.
                    args.Events.Add(newEvent);
                    decisionResults.Add(result);
                }

                return decisionResults;
             }
            catch (Exception error)
            {
                // Failures are logged with the visitor ID and rethrown, so the caller still sees
                // the exception.
                TraceLogHelper.SendTraceError(error, "DetermineRecommendResult", args?.VisitorID);
                throw;
            }
        }
        #endregion
    }
}
