/*
 * Chooses which content variant of a published dynamic block a visitor gets, reading the block's
 * rules from an XML element. DetermineResultAsync first uses a sticky result kept in the visitor's
 * history, then applies sampling rules: a date window, a fixed percentage, or a time-based ramp-up
 * counted through shared counters in the meta web cache. It then dispatches by element name to a
 * goal-asset, recommend, table, tag or general decision path. When a chosen variant names a nested
 * block, the parent result is appended to args.ParentResults and the method recurses into that
 * block, so the returned list holds the nested block's results.
 */
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Extensions;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

using decisionType = PelneRex.Resonance.Web.Shared.RealtimeServiceModels.DecisionType;
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        /// <summary>
        /// Entry point for one dynamic block; currentContentID identifies the block and also
        /// prefixes its sampling counters. numberOfResults and applyNumberOfResultsNested control
        /// how many results a nested block may return. addEmptyResults decides whether a
        /// sampled-out block yields a placeholder result or an empty list.
        /// </summary>
        private static async Task<List<DecisionResult>> DetermineResultAsync(DecisionArgs args, string currentContentID, XElement elemDynamicContent, int numberOfResults, bool addEmptyResults, bool applyNumberOfResultsNested)
        {

            // Any failure is traced under "Determine result" and rethrown unchanged, so callers
            // still see the original exception.
            try
            {

                // Counts one SmartAssets metric per call, including each recursive call for a
                // nested block.
                args.RequestDetails?.AddMetric("SmartAssets", 1);
                if (currentContentID != null)
                {
                    // Lower-casing makes the history lookups and the "pr"/"sf" counter keys built
                    // from this ID match regardless of how the caller cased it.
                    currentContentID = currentContentID.ToLower();
                }
                // Set by the sample rules below; only the general decision path receives it, so
                // for GoalAsset, Recommend, table and Tag blocks a filtered sample only matters
                // when retEmpty is present.
                bool isFiltered = false;
                // Used as DefaultKey when the block has no dfIndex attribute.
                string defaultIndex = "0";
                if (elemDynamicContent.Attribute("dfIndex") != null)
                {
                    defaultIndex = elemDynamicContent.Attribute("dfIndex").Value;
                }

                /*
                 * Check to see if there is a sticky content to start with
                 */
                if (args.VisitorDetails != null && !string.IsNullOrEmpty(args.PublishID) &&
                    elemDynamicContent.Element("Sticky") != null)
                {
                    // The sticky window defaults to 60 minutes, but stickyStartDate stays null
                    // unless forMinutes is present, and null is what GetDynamicContentResult
                    // receives in that case.
                    int forMinutes = 60;
                    DateTime? stickyStartDate = null;

                    if (elemDynamicContent.Element("Sticky").Attribute("forMinutes") != null)
                    {
                        // If the value does not parse, TryParse leaves forMinutes at 0, so the
                        // window starts at the current time; only negative values are reset to 60.
                        int.TryParse(elemDynamicContent.Element("Sticky").Attribute("forMinutes").Value, out forMinutes);
                        if (forMinutes < 0)
                        {
                            forMinutes = 60;
                        }
                        // Example: forMinutes 30 gives a start time 30 minutes before now, using
                        // local time rather than UTC.
                        stickyStartDate = DateTime.Now.AddMinutes(-1 * forMinutes);
                    }

                    // Page is the default scope; only a StickyContext element whose mode is
                    // exactly "AllPages" widens the lookup.
                    StickyContext scontext = StickyContext.Page;
                    if (elemDynamicContent.Element("StickyContext") != null &&
                        elemDynamicContent.Element("StickyContext").Attribute("mode").Value.Equals("AllPages"))
                    {
                        scontext = StickyContext.AllPages;
                    }

                    XElement selectedContentNode = null;
                    string resultKey = string.Empty;
                    // Sticky decisions cannot return to a message context since they are not allowed to return 2 results
                    // As such, get the visitor's latest message instance for this list and check to see if any displayed messages
                    // are also in this dynamic content.
                    WebMessage listMessageInstance = GetWebMessage(elemDynamicContent);
                    // A block tied to a message list takes its sticky choice from message history,
                    // not from stored dynamic content results.
                    if (listMessageInstance != null)
                    {
                        WebMessage latestDisplayedMessage = args.VisitorDetails?.History?.GetLatestMessageHistory(listMessageInstance.MessageListMasterID, listMessageInstance.MessageListInstanceID);
                        if (latestDisplayedMessage != null)
                        {
                            // Picks the first Content whose msgID equals the latest displayed
                            // message's ID and which also has an index, so that index can become
                            // the result key.
                            selectedContentNode = elemDynamicContent.Elements("Content").FirstOrDefault(elem =>
                            {
                                return elem.Attribute("index") != null &&
                                    elem.Attribute("msgID")?.Value == latestDisplayedMessage.MessageID.ToString();

                            });
                            resultKey = selectedContentNode?.Attribute("index")?.Value;
                        }
                    }
                    else
                    {

                        // Returns the index previously stored for this publish ID and block,
                        // limited to the sticky window and context; empty or whitespace means
                        // nothing was stored.
                        resultKey = args.VisitorDetails.History.GetDynamicContentResult(args.PublishID, currentContentID, stickyStartDate, scontext);
                        if (!string.IsNullOrWhiteSpace(resultKey))
                        {


                            // Sticky results shouldn't apply any filtering from message context, as it automatically
                            // considers wether to show the message or not
                            selectedContentNode = elemDynamicContent.Elements("Content")
                                .Where(elem => elem.Attribute("index") != null && elem.Attribute("index").Value == resultKey)
                                .FirstOrDefault();
                        }
                    }
                    // When no matching Content node exists, even a stored key is ignored and
                    // normal sampling and selection continue below.
                    if (selectedContentNode != null)
                    {
                        TraceLogHelper.SendTraceInformation("Sticky Content found: {0} Pub ID: {1}", currentContentID, args.PublishID);
                        // A sticky hit is always typed as a Goal decision and starts with the
                        // stored index as its result, whatever kind of block this is.
                        DecisionResult outDecisionResult = CreateNewDecisionResult(elemDynamicContent, currentContentID, defaultIndex, resultKey, false, decisionType.Goal.ToString());
                        SetSelectedContentDetails(outDecisionResult, selectedContentNode);
                        XElement dbaNode = selectedContentNode.Element("DBA");
                        // The nested ID must also exist in args.NestedDecisions; otherwise the DBA
                        // node of the chosen Content is resolved directly.
                        if (selectedContentNode.Attribute("nestedDynamicID") != null && args.NestedDecisions.ContainsKey(selectedContentNode.Attribute("nestedDynamicID").Value))
                        {
                            // A nested block returns one result unless the caller allows more and
                            // asked for more than one.
                            int stickyNResults = 1;
                            if (applyNumberOfResultsNested && numberOfResults > 1)
                            {
                                stickyNResults = numberOfResults;
                            }
                            XElement elemNestDynamicContent = args.NestedDecisions[selectedContentNode.Attribute("nestedDynamicID").Value];
                            // The parent result is recorded before recursing so the nested
                            // decision can see the chain of choices that led to it.
                            args.ParentResults.Add(outDecisionResult);
                            // The recursion passes false for applyNumberOfResultsNested, so only
                            // this first nested level can return more than one result.
                            return await DetermineResultAsync(args, selectedContentNode.Attribute("nestedDynamicID").Value, elemNestDynamicContent, stickyNResults, addEmptyResults, false).ConfigureAwait(false);
                        }
                        else
                        {
                            // Resolves the DBA content into the result; DefaultKey is then forced
                            // to "0" after that call.
                            outDecisionResult = await SetResultDetailsAsync(args.VisitorID, outDecisionResult, args.VisitorDetails, dbaNode, args.RequestDetails, args.WebEvents).ConfigureAwait(false);
                            outDecisionResult.DefaultKey = "0";

                            /*
                             * Return the result at this point since it is a sticky result
                             */
                            return new List<DecisionResult>() { outDecisionResult };
                        }
                    }
                    else
                    {
                        // Falls through to the sample rules as if no sticky data existed.
                        TraceLogHelper.SendTraceInformation("Sticky Content not found: {0} Pub ID: {1}", currentContentID, args.PublishID);
                    }

                }

                /*
                 * Check the sample rule for this master dynamic block
                 */
                if (elemDynamicContent.Element("Sample") != null)
                {
                    // The sample rule can exclude this request by date window, by percentage, or
                    // by a ramp-up schedule.
                    XElement elemSample = elemDynamicContent.Element("Sample");
                    DateTime sampleDate;

                    // date in the future cancel
                    if (elemSample.Attribute("dtMin") != null && DateTime.TryParse(elemSample.Attribute("dtMin").Value, out sampleDate) && DateTime.UtcNow < sampleDate.ToUniversalTime())
                    {
                        // A dtMin later than now filters the request; both dates are compared in
                        // UTC.
                        isFiltered = true;
                    }

                    // Checked only when dtMin did not already filter; a dtMax in the past filters.
                    if (!isFiltered && elemSample.Attribute("dtMax") != null && DateTime.TryParse(elemSample.Attribute("dtMax").Value, out sampleDate) && DateTime.UtcNow > sampleDate.ToUniversalTime())
                    {
                        isFiltered = true;
                    }

                    // The meta web cache is fetched even when the request is already filtered,
                    // before any counter is used.
                    CacheAccess metaWebCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                    if (!isFiltered)
                    {
                        /*
                     * Check the percentage rules
                     */
                        if (elemSample.Attribute("percent") != null || elemSample.Element("rampUp") != null)
                        {
                            // -1 means no percentage applies; any value above -1 turns on the
                            // counter-based filter below.
                            double metaCachePercentage = -1;
                            Double percentage = 100;
                            // A fixed percent is used only when it parses with invariant culture
                            // and lies in [0, 100); 100 or more, or an unparsable value, falls
                            // through to rampUp if present, else no filter.
                            if (elemSample.Attribute("percent") != null && Double.TryParse(elemSample.Attribute("percent").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out percentage) && percentage >= 0 && percentage < 100)
                            {
                                // Example: percent "25" becomes 0.25.
                                metaCachePercentage = percentage / 100;
                            }
                            else if (elemSample.Element("rampUp") != null)
                            {
                                XElement elemRampUp = elemSample.Element("rampUp");
                                // Only an rmpMode of exactly "Exp" selects exponential growth;
                                // anything else is linear.
                                bool exponential = elemRampUp.Attribute("rmpMode") != null && elemRampUp.Attribute("rmpMode").Value == "Exp";
                                double startPercentage, endPercentage;
                                if (elemRampUp.Attribute("startP") != null && Double.TryParse(elemRampUp.Attribute("startP").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out startPercentage)
                                    && elemRampUp.Attribute("endP") != null && Double.TryParse(elemRampUp.Attribute("endP").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out endPercentage))
                                {
                                    // Converts start and end percentages to fractions; the ramp
                                    // applies only when end is strictly greater than start and
                                    // both dates parse.
                                    startPercentage = startPercentage / 100;
                                    endPercentage = endPercentage / 100;
                                    if (endPercentage > startPercentage
                                        && elemRampUp.Attribute("rampStart") != null
                                        && elemRampUp.Attribute("rampEnd") != null
                                        && DateTime.TryParse(elemRampUp.Attribute("rampStart").Value, out DateTime rampUpStart)
                                        && DateTime.TryParse(elemRampUp.Attribute("rampEnd").Value, out DateTime rampUpEnd))
                                    {
                                        // Before rampStart the start fraction applies; the ramp
                                        // dates are compared against UtcNow.
                                        if (DateTime.UtcNow < rampUpStart)
                                        {
                                            metaCachePercentage = startPercentage;
                                        }
                                        else if (DateTime.UtcNow > rampUpEnd)
                                        {
                                            // adding max passes
                                            metaCachePercentage = endPercentage;
                                            // After the ramp ends, an optional maxP above endP can
                                            // raise the rate further.
                                            if (elemRampUp.Attribute("maxP") != null && Double.TryParse(elemRampUp.Attribute("maxP").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out Double maxPercent))
                                            {
                                                maxPercent = maxPercent / 100;
                                                if (maxPercent > endPercentage)
                                                {
                                                    // workaround for colobridge counter reset issue
                                                    Int64 currentPassIncr = 0;
                                                    Int64 totalDecisions = 0;
                                                    try
                                                    {
                                                        // "pr" counts requests that passed a ramp-up sample
                                                        // and "sf" counts all sampled requests for this
                                                        // block; a read failure leaves both at 0.
                                                        currentPassIncr = await metaWebCache.GetIncrementAsync($"{currentContentID}pr").ConfigureAwait(false);
                                                        totalDecisions = await metaWebCache.GetIncrementAsync($"{currentContentID}sf").ConfigureAwait(false);
                                                    }
                                                    catch (Exception) { }

                                                    // special rule - if 0, set it to 1 (can happen for some reasons)
                                                    if (totalDecisions == 0)
                                                        totalDecisions = 1;

                                                    // Example: endP 50, maxP 80, pr 40, sf 100 gives 0.4
                                                    // < 0.5, so the rate becomes 0.8 until the passes
                                                    // catch up to the end fraction.
                                                    if (currentPassIncr / (double)totalDecisions < (endPercentage))
                                                    {
                                                        metaCachePercentage = maxPercent;
                                                    }
                                                }
                                            }

                                        }
                                        else if (rampUpEnd > rampUpStart)
                                        {
                                            // Time elapsed since rampStart in milliseconds,
                                            // despite the variable name.
                                            double totalDays = DateTime.UtcNow.Subtract(rampUpStart).TotalMilliseconds;
                                            double totalTime = rampUpEnd.Subtract(rampUpStart).TotalMilliseconds;
                                            // Splits the ramp into ten steps; within the window
                                            // multiplier runs from 0 to 9. Example: 35% of the way
                                            // through gives multiplier 3.
                                            int multiplier = (int)Math.Floor(10 * totalDays / totalTime);
                                            if (exponential)
                                            {
                                                // Example: start 0.1, end 0.5, multiplier 3 gives
                                                // 0.1 + 0.4 × (e^3 − 1)/(e^10 − 1), about 0.1003, so
                                                // the rate stays near the start until late steps.
                                                metaCachePercentage = startPercentage + (((endPercentage - startPercentage)) * ((Math.Exp(multiplier) - 1) / (Math.Exp(10) - 1)));
                                            }
                                            else
                                            {
                                                // Example: start 0.1, end 0.5, multiplier 3 gives
                                                // 0.1 + 3 × 0.04 = 0.22.
                                                metaCachePercentage = startPercentage + (multiplier * ((endPercentage - startPercentage) / 10));

                                            }
                                        }
                                    }
                                }
                            }

                            if (metaCachePercentage > -1)
                            {
                                // Every request that reaches a percentage increments the shared
                                // "sf" counter, so the result depends on all requests for this
                                // block across callers of the cache.
                                Int64 currentTotalSessionHits = await metaWebCache.IncrementAsync($"{currentContentID}sf",1).ConfigureAwait(false); ;

                                // Models the number of passes as n × p + (1 − p); a request passes
                                // only when the floor rises between n − 1 and n. Example p = 0.25:
                                // n = 1 goes 0.75 to 1.0 (pass), n = 2 to 4 stay between 1 and 2
                                // (filtered), n = 5 reaches 2.0 (pass), so one request in four
                                // passes.
                                double oldNumberOfSessions = (currentTotalSessionHits - 1) * metaCachePercentage + (1 - metaCachePercentage);
                                double newNumberOfSessions = (currentTotalSessionHits * metaCachePercentage) + (1 - metaCachePercentage);
                                // With p = 0 both values are 1 for every n, so every request is
                                // filtered.
                                isFiltered = Math.Floor(newNumberOfSessions) == Math.Floor(oldNumberOfSessions);
                            }
                            if (elemSample.Element("rampUp") != null && !isFiltered)
                            {
                                // Only ramp-up blocks count passes, because only the maxP check
                                // reads the "pr" counter.
                                await metaWebCache.IncrementAsync($"{currentContentID}pr",1).ConfigureAwait(false);
                            }
                        }
                    }
                    // Without retEmpty a filtered request is not returned here; it continues to
                    // the type dispatch with isFiltered set.
                    if (isFiltered && elemSample.Attribute("retEmpty") != null)
                    {
                        if (addEmptyResults)
                        {
                            // The placeholder has result "0", empty content and the None decision
                            // type, so callers can tell the block was sampled out.
                            return new List<DecisionResult>() {
                                new DecisionResult()
                                {
                                    Result = "0",
                                    ResultContent = string.Empty,
                                    ContentID = currentContentID,
                                    IsCachedContent = false,
                                    IsEmptyResult = true,
                                    DefaultKey = defaultIndex,
                                    DecisionType = decisionType.None.ToString()
                                }};
                        }
                        else
                        {
                            // With addEmptyResults off, a sampled-out block contributes no results
                            // at all.
                            return new List<DecisionResult>();
                        }
                    }

                }


                /*
                 * Check to see if this is a goal driven dynamic asset
                 */
                if (elemDynamicContent.Name == "GoalAsset")
                {
                    // Dispatches on the element name; any name other than GoalAsset, Recommend,
                    // table or Tag goes to the general decision path.
                    return await DetermineGoalAssetResultAsync(args, currentContentID, elemDynamicContent, defaultIndex, numberOfResults, applyNumberOfResultsNested, addEmptyResults).ConfigureAwait(false);

                } // end of: if (elemDynamicContent.Name == "GoalAsset")
                else if (elemDynamicContent.Name == "Recommend")
                {
                    return await DetermineRecommendResultAsync(args, currentContentID, elemDynamicContent, defaultIndex, true).ConfigureAwait(false);

                }
                else if (elemDynamicContent.Name == "table")
                {
                    // Table and tag paths produce one result each, wrapped into a list to match
                    // the other paths.
                    return new List<DecisionResult>() { await DetermineTableResultAsync(args, currentContentID, elemDynamicContent, defaultIndex, true).ConfigureAwait(false) };
                }
                else if (elemDynamicContent.Name == "Tag")
                {
                    return new List<DecisionResult>() { await DetermineTagResultAsync(args, currentContentID, elemDynamicContent, defaultIndex, addEmptyResults).ConfigureAwait(false) };
                }
                else
                {
                    return await DetermineDecisionResultAsync(args, currentContentID, elemDynamicContent, defaultIndex, isFiltered, numberOfResults, addEmptyResults, applyNumberOfResultsNested, true).ConfigureAwait(false);
                }
                // end of: if (elemDynamicContent.Name == "Recommend")
            }
            catch (Exception dal)
            {
                TraceLogHelper.SendTraceError(dal, "Determine result");
                throw;
            }
        }

        /// <summary>
        /// Builds a result with empty strings for all text fields, so later code can append without
        /// null checks, then copies the optional block attributes.
        /// </summary>
        private static DecisionResult CreateNewDecisionResult(XElement elemDynamicContent, string currentContentID, string defaultIndex, string initResult, bool initEmptyResult, string decisionType)
        {
            /*
             * Create a new decision result object
             */
            try
            {
                DecisionResult outDecisionResult = new DecisionResult()
                {
                    Result = initResult,
                    ResultContent = string.Empty,
                    ResultDescription = string.Empty,
                    ContentID = currentContentID,
                    ContentPath = string.Empty,
                    IsCachedContent = false,
                    IsEmptyResult = initEmptyResult,
                    DefaultKey = defaultIndex,
                    PluginTag = string.Empty,
                    PluginTagDefault = string.Empty,
                    DecisionType = decisionType
                };

                // Optional attributes are copied only when present; missing ones keep the empty
                // defaults set above.
                if (elemDynamicContent.Attribute("name") != null)
                {
                    outDecisionResult.ContentName = elemDynamicContent.Attribute("name").Value;
                }

                Int32 histId;
                // histID is applied only when it parses as an integer; otherwise PublishHistoryID
                // keeps its default.
                if (elemDynamicContent.Attribute("histID") != null && Int32.TryParse(elemDynamicContent.Attribute("histID").Value, out histId))
                {
                    outDecisionResult.PublishHistoryID = histId;
                }

                if (elemDynamicContent.Attribute("pubURL") != null)
                {
                    outDecisionResult.ContentPath = elemDynamicContent.Attribute("pubURL").Value;
                }

                if (elemDynamicContent.Attribute("plugin") != null)
                {
                    outDecisionResult.PluginTag = elemDynamicContent.Attribute("plugin").Value;
                }

                if (elemDynamicContent.Attribute("pluginDef") != null)
                {
                    outDecisionResult.PluginTagDefault = elemDynamicContent.Attribute("pluginDef").Value;
                }

                return outDecisionResult;
            }
            catch (Exception dal)
            {
                TraceLogHelper.SendTraceError(dal, "CreateNewDecisionResult");

                throw;
            }
        }

        /// <summary>
        /// Copies the chosen Content rule's response text, description and content format onto an
        /// existing result.
        /// </summary>
        private static void SetSelectedContentDetails(DecisionResult decisionResult, XElement elemRule)
        {
            try
            {
                if (elemRule.Attribute("resp") != null)
                {
                    decisionResult.ResultContent = elemRule.Attribute("resp").Value;
                }
                if (elemRule.Attribute("description") != null)
                {
                    decisionResult.ResultDescription = elemRule.Attribute("description").Value;
                }

                // respFormat takes precedence over respIsHTML; when neither attribute exists,
                // ContentFormat is left unchanged.
                if (elemRule.Attribute("respFormat") != null)
                {
                    DecisionContentFormat format = DecisionContentFormat.TEXT;
                    // Enum.TryParse here is case-sensitive, so a value that matches no
                    // DecisionContentFormat name in exact case becomes TEXT.
                    if (Enum.TryParse(elemRule.Attribute("respFormat").Value, out format))
                    {
                        decisionResult.ContentFormat = format;
                    }
                    else
                    {
                        // fallback for demo purposes
                        decisionResult.ContentFormat = DecisionContentFormat.TEXT;
                    }
                }
                // fall back for previous version where there were only text or HTML
                else if (elemRule.Attribute("respIsHTML") != null)
                {
                    // Only the exact string "True" selects HTML; any other value, including
                    // "true", gives TEXT.
                    if (elemRule.Attribute("respIsHTML").Value == "True")
                    {
                        decisionResult.ContentFormat = DecisionContentFormat.HTML;
                    }
                    else
                    {
                        decisionResult.ContentFormat = DecisionContentFormat.TEXT;
                    }
                }


            }
            catch (Exception dal)
            {
                TraceLogHelper.SendTraceError(dal, "SetSelectedContentDetails");

                throw;
            }
        }

        /// <summary>
        /// Handles goal-driven blocks: chooses a variant from a page winner or a weighted test
        /// draw, records sticky history and goals, logs a realtime event, then resolves the content
        /// or recurses into a nested block.
        /// </summary>
        private static async Task<List<DecisionResult>> DetermineGoalAssetResultAsync(DecisionArgs args, string currentContentID, XElement elemDynamicContent, string defaultIndex, int numberOfResults, bool applyNumberOfResultsNested, bool addEmptyResults = false)
        {
            try
            {
                // The result starts at "1" and is overwritten below once a variant is chosen.
                DecisionResult decisionResult = CreateNewDecisionResult(elemDynamicContent, currentContentID, defaultIndex, "1", false, decisionType.Goal.ToString());
                XElement elemDBA = null;
               
                // A non-numeric PublishID becomes 0; 0 later changes the Predict call and the
                // event fields.
                int publishedInstanceID = int.TryParse(args.PublishID, out int pid) ? pid : 0;
                int? pageWinner = null;

                /*
                 * Allow this dynamic asset to be machine learning driven
                 */
                bool isML = false;
                if (elemDynamicContent.Attribute("mode") != null && elemDynamicContent.Attribute("mode").Value == "MachineLearning")
                {
                    isML = true;
                }

                // A winner is looked up only when the block ID is a GUID; otherwise pageWinner
                // stays null and the weighted test draw decides.
                if (Guid.TryParse(currentContentID, out Guid publishedID))
                {
                    if (isML)
                    {
                        // check first if ML model is ready
                        var modelReadiness = await ISMLModelReadyAsync(WebConfigurationHelper.ClientID, publishedInstanceID, publishedID, elemDynamicContent).ConfigureAwait(false);
                        var modelInstance = modelReadiness.ModelInstance;
                        // If the model is not ready, pageWinner stays null, so every visitor gets
                        // the test distribution and the event is marked as a test.
                        if (modelReadiness.IsReady)
                        {
                            
                            // A missing service address or model instance falls back to the page
                            // goal winner, logging an error first.
                            if (string.IsNullOrWhiteSpace(WebConfigurationHelper.Configuration.AppSettings.PelneRexMLServiceAddress))
                            {
                                TraceLogHelper.SendTraceInformation("The PelneRexMLServiceAddress is not configured", LogLevel.Error, args.VisitorID);
                                pageWinner = await GetPageGoalWinnerAsync(WebConfigurationHelper.ClientID, publishedInstanceID, publishedID, elemDynamicContent).ConfigureAwait(false);
                            }
                            else if(modelInstance == null)
                            {
                                TraceLogHelper.SendTraceInformation("The web data profile for the model {0} is missing", LogLevel.Error, args.VisitorID, currentContentID);
                                pageWinner = await GetPageGoalWinnerAsync(WebConfigurationHelper.ClientID, publishedInstanceID, publishedID, elemDynamicContent).ConfigureAwait(false);

                            }
                            else
                            {
                                try
                                {
                                    ModelServiceClient service = new ModelServiceClient(WebConfigurationHelper.Configuration.AppSettings.PelneRexMLServiceAddress, WebConfigurationHelper.Configuration.AppSettings.AMLClientID);
                                    // The final argument tells the model service whether the page
                                    // had no numeric published instance ID.
                                    pageWinner = service.Predict(modelInstance, args.VisitorID, publishedInstanceID, publishedID, args.VisitorDetails.GetXML(), args.CurrentUserTime, publishedInstanceID == 0);
                                }
                                catch (Exception dal)
                                {
                                    TraceLogHelper.SendTraceError(dal, "Error using PelneRex Model service", args.VisitorID);
                                    // Any prediction failure is traced and replaced by the page
                                    // goal winner, so the decision still completes.
                                    pageWinner = await GetPageGoalWinnerAsync(WebConfigurationHelper.ClientID, publishedInstanceID, publishedID, elemDynamicContent).ConfigureAwait(false);
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        pageWinner = await GetPageGoalWinnerAsync(WebConfigurationHelper.ClientID, publishedInstanceID, publishedID, elemDynamicContent).ConfigureAwait(false);

                    }
                }

                // Stays true unless a known winner is actually served, and is logged as the
                // event's Test metadata.
                bool isTest = true;
                int selectedContent = 1;

                if (pageWinner != null)
                {
                    // If there is a winner, determine if the visitor still fits in the testing holdout
                    int holdoutPercent = 0;
                    if (elemDynamicContent.Attribute("holdoutPercent") != null && int.TryParse(elemDynamicContent.Attribute("holdoutPercent").Value, out int hp))
                    {
                        holdoutPercent = hp;
                    }

                    bool isHoldout = false;
                    if (holdoutPercent > 0)
                    {
                        // Example: holdoutPercent 10 with a draw of 7 puts the visitor in the
                        // holdout, who gets the weighted test draw instead of the winner.
                        int rand = WebCacheAccess.GetRandomNumber(1, 100);
                        if (holdoutPercent >= rand)
                        {
                            selectedContent = GetGoalDrivenTestResult(elemDynamicContent);
                            isHoldout = true;
                        }
                    }

                    if (!isHoldout)
                    {
                        // Only a visitor outside the holdout gets the winner, and only then is the
                        // decision logged as not a test.
                        selectedContent = pageWinner.Value;
                        isTest = false;
                    }
                }
                else
                {
                    selectedContent = GetGoalDrivenTestResult(elemDynamicContent);
                }

                decisionResult.Result = selectedContent.ToString();
                // The chosen number must match a Content element's index attribute; if none
                // matches, no content details are set and the method returns an empty list.
                XElement elemRule = elemDynamicContent.Elements("Content").Where(elem => elem.Attribute("index") != null && elem.Attribute("index").Value == selectedContent.ToString()).FirstOrDefault();
                if (elemRule != null)
                {
                    SetSelectedContentDetails(decisionResult, elemRule);
                    string triggerKeyValue = elemRule.Attribute("triggerKey")?.Value;
                    // A trigger key is attached only when the visitor exists and
                    // ValidateQueueTrigger accepts it for this visitor.
                    if (args.VisitorDetails != null && !string.IsNullOrWhiteSpace(triggerKeyValue))
                    {
                        // determine the period in numeric notation
                        TimeSpan triggerPeriod = new TimeSpan(0);
                        if (elemRule.Attribute("tkPRC") != null)
                        {
                            // tkPRC is parsed as a TimeSpan; an absent or unparsable value leaves
                            // a zero period, passed as 0 hours.
                            TimeSpan.TryParse(elemRule.Attribute("tkPRC").Value, out triggerPeriod);
                        }
                        if (args.VisitorDetails.ValidateQueueTrigger(
                            args.VisitorID,
                            triggerKeyValue,
                            triggerPeriod.TotalHours,
                            out bool _))
                        {
                            decisionResult.TriggerKey = elemRule.Attribute("triggerKey")?.Value;
                        }

                    }
                }

                /*
                 * Register this result with break unique and sticky functions
                 */
                if (args.VisitorDetails != null && !string.IsNullOrEmpty(args.PublishID))
                {
                    // Stores the result so later requests can find it through
                    // GetDynamicContentResult for sticky and uniqueness checks.
                    args.VisitorDetails.History.AddDynamicContentResultToProfile(args.PublishID, decisionResult, args.RequestDetails.HostDomain);

                    int goalTimeout = 60;
                    // The goal timeout defaults to 60; an unparsable, zero or negative glbGoalTO
                    // also becomes 60.
                    if (elemDynamicContent.Attribute("glbGoalTO") != null && !int.TryParse(elemDynamicContent.Attribute("glbGoalTO").Value, out goalTimeout))
                    {
                        goalTimeout = 60;
                    }
                    else if (goalTimeout <= 0)
                    {
                        goalTimeout = 60;
                    }

                    if (elemDynamicContent.Attribute("glbGoal") != null)
                    {
                        // A goal is registered only when glbGoal is present, using the resolved
                        // timeout.
                        await args.VisitorDetails.History.AddGoalRegisterAsync(
                            args.PublishID,
                            publishedInstanceID,
                            elemDynamicContent.Attribute("glbGoal").Value,
                            currentContentID,
                            args.WebEvents,
                            goalTimeout).ConfigureAwait(false);
                    }
                }


                List<DecisionResult> results = new List<DecisionResult>();
                if (elemRule != null)
                {
                    /*
                     * Get the dynamic element to return
                     */
                    elemDBA = elemRule.Element("DBA");

                    /*
                     * Log the thing for the history
                     */
                    RealtimeEvent evBegin = new RealtimeEvent()
                    {
                        EventName = "GoalDrivenAsset",
                        ContentID = currentContentID,
                        EventDetail = selectedContent.ToString(),
                        VisitorID = args.VisitorID,
                        DeviceID = args.DeviceID,
                        EventTime = DateTime.Now.ToString("s"),
                        DecisionHistoryID = decisionResult.PublishHistoryID,
                        Metadata = new List<EventMetaItem>() { 
                                new EventMetaItem() { Name = "Test", Value = isTest.ToString(), IgnoreForCache = true  },
                                new EventMetaItem() { Name = "UserTime", Value = args.CurrentUserTime.ToString("s"), IgnoreForCache = true }}
                    };
                    // Events carry the numeric published instance ID when there is one; otherwise
                    // the raw PublishID goes into RequestURL.
                    if (publishedInstanceID > 0)
                    {
                        evBegin.PagePublishedID = publishedInstanceID;
                    }
                    else if (!string.IsNullOrEmpty(args.PublishID))
                    {
                        evBegin.RequestURL = args.PublishID;
                    }

                    if (isML)
                    {
                        evBegin.Metadata.Add(new EventMetaItem() { Name = "Mode", Value = "MachineLearning" ,IgnoreForCache = true });
                        // For machine-learning blocks, test decisions also carry the compressed
                        // visitor XML, so the data the model would have seen is kept with the
                        // event.
                        if (isTest && args.VisitorDetails != null)
                        {
                            evBegin.Metadata.Add(new EventMetaItem() { Name = "VisitorXML", Value = SerializorHelper.CompressString(args.VisitorDetails.GetXML().ToString()), IgnoreForCache = true});
                        }
                    }
                    else
                    {
                        evBegin.Metadata.Add(new EventMetaItem() { Name = "Mode", Value = "ABTesting", IgnoreForCache = true });

                    }
                    // The event is queued on args.Events before any nested recursion, so it is
                    // recorded even if the nested block returns nothing.
                    args.Events.Add(evBegin);

                    /*
                     * Determine if this rule has a nested piece of dynamic content
                     */
                    if (elemRule.Attribute("nestedDynamicID") != null && args.NestedDecisions.ContainsKey(elemRule.Attribute("nestedDynamicID").Value))
                    {
                        int nestResults = 1;
                        // The nested count is raised only when all-rule results are not requested,
                        // nesting counts are allowed, and more than one result was asked for.
                        if (!args.ReturnAllRuleResults & applyNumberOfResultsNested && numberOfResults>1)
                        {
                            nestResults = numberOfResults;
                        }
                        args.ParentResults.Add(decisionResult);
                        XElement elemNestDynamicContent = args.NestedDecisions[elemRule.Attribute("nestedDynamicID").Value];
                        // The nested call passes applyNumberOfResultsNested through unchanged,
                        // unlike the sticky path, so deeper levels can also return several
                        // results.
                        results = await DetermineResultAsync(args, elemRule.Attribute("nestedDynamicID").Value, elemNestDynamicContent, nestResults, addEmptyResults, applyNumberOfResultsNested).ConfigureAwait(false);
                    }
                    else
                    {
                        // DefaultKey is forced to "0" before the DBA content is resolved.
                        decisionResult.DefaultKey = "0";
                        results.Add(await SetResultDetailsAsync(args.VisitorID, decisionResult, args.VisitorDetails, elemDBA, args.RequestDetails, args.WebEvents).ConfigureAwait(false));
                    }
                } // enjd of: if (elemRule != null)
                return results;
            }
            catch (Exception dal)
            {
                TraceLogHelper.SendTraceError(dal, "DetermineGoalAssetResult");

                throw;
            }
        } // end of: DetermineGoalAssetResult

        /// <summary>
        /// Picks a variant at random using each Content rule's Wght percentage; rules without a
        /// parsable weight share whatever is left of 100 equally.
        /// </summary>
        private static int GetGoalDrivenTestResult(XElement elemDynamicContent)
        {


            /*
             * Determine the default result where the winner is not known
             */
            try
            {
                int selectedContent = 1;
                int numZeroRules = 0;
                double totalPercentages = 0;
                // First pass: sums the parsable weights and counts the rules that have none.
                foreach (XElement elem in elemDynamicContent.Elements("Content"))
                {
                    // sum up the percentages if any
                    if (elem.Element("Wght") != null && Double.TryParse(elem.Element("Wght").Value, out Double perc))
                    {
                        totalPercentages += perc;
                    }
                    else // for those without a weight, count the zeros
                    {
                        numZeroRules++;
                    }
                }
                // no total percentages, no zero weight rules - get the default response
                if (numZeroRules == 0 && totalPercentages == 0)
                {
                    // No Content elements at all means nothing can be weighed, so 1 is returned.
                    return selectedContent;
                }
                // no percentage, so equally distribute all
                else if (totalPercentages == 0)
                {
                    // With no weights, the result is a random number from 1 upward bounded by the
                    // rule count, not a value read from the index attributes.
                    return WebCacheAccess.GetRandomNumber(1, numZeroRules + 1);
                }


                double singleZeroPercentage = 0;
                if (numZeroRules > 0 && totalPercentages < 100)
                {
                    // Example: weights 30 plus two unweighted rules give each unweighted rule (100
                    // − 30) / 2 = 35; when the weights already reach 100, unweighted rules get 0.
                    singleZeroPercentage = (100 - totalPercentages) / numZeroRules;
                }

                //now get the winning index via a random number selection
                double selectRule = WebCacheAccess.GetRandomDouble() * 100;

                // Second pass rebuilds the running total in document order to find the range the
                // draw falls into.
                totalPercentages = 0;
                foreach (XElement elem in elemDynamicContent.Elements("Content"))
                {
                    // sum up the percentages if any
                    if (elem.Element("Wght") != null && Double.TryParse(elem.Element("Wght").Value, out Double perc))
                    {
                        totalPercentages += perc;
                    }
                    else
                    {
                        totalPercentages +=  singleZeroPercentage;
                    }
                    // check if we are in the range of the winner
                    if (selectRule <= totalPercentages && elem.Attribute("index") != null && Int32.TryParse(elem.Attribute("index").Value, out selectedContent))
                    {
                        break;
                    }
                }


                return selectedContent;

            }
            catch (Exception dal)
            {
                TraceLogHelper.SendTraceError(dal, "GetGoalDrivenTestResult");

                throw;
            }

        } // end of: GetGoalDrivenTestResult()

    } // end of: DecisionHelper
}
