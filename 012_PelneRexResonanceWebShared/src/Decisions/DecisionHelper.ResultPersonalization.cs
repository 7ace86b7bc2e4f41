/*
 * Holds the recommender, message, plugin and result-content steps of DecisionHelper. Recommender
 * ranks are mapped to model output ids on the visitor, then resolved to field values either
 * through a lookup table cached under the model file id or through a direct agent call. A result
 * is finished in a set order: content path, then an optional content plugin, then personalization
 * of string content, then conversion by content format. The model-readiness and A/B-winner readers
 * share one way of finding a goal element: from the dynamic content when there is no page publish
 * id, or else from cached page meta matched on the published id.
 */
#nullable enable
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using PelneRex.Shared.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;
// The results of a value lookup (VisitorRegistrationHelper.GetValueLookupValuesAsync), under the name they are read by here.
using ValueLookupResults = PelneRex.Resonance.Web.Shared.VisitorProfile.LookupResult;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        #region Recommender Decisions

        /// <summary>
        /// Returns a dictionary keyed by rank, each holding field name to value, for every rank in
        /// minRank..maxRank whose output and lookup row were found. A positive CacheDuration
        /// (default 24 hours) reads rows from a whole lookup table cached under ModelFileID +
        /// "_Lookup". A zero or negative duration asks the agent directly for just these output
        /// ids. Ranks with no visitor output, no row or no agent result are logged and left out, so
        /// the result may be empty or have gaps.
        /// </summary>
        internal static async Task<Dictionary<int, Dictionary<string, string>>> GetRecommenderResultsAsync(int minRank, int maxRank, WebVisitor visitorDetails,
            ModelDetails modelDetails, string visitorID, List<string> recommenderFields, AgentServiceClient agentClient, RequestDetails? requestDetails)
        {
            // Match output ids for rank from visitor model output data
            Dictionary<int, string> outputIDs = new Dictionary<int, string>();

            // The range is inclusive. The output id is ModelFileID with its last two characters
            // replaced by rank - 1 as two uppercase hex digits. So rank 1 gives "00", rank 11
            // gives "0A" and rank 17 gives "10". ModelFileID must have at least two characters.
            // When minRank > maxRank the loop does nothing and an empty result is returned.
            for (int rank = minRank; rank <= maxRank; rank++)
            {
                // Offset rank one ahead for ISM model output id
                string modelOutputId = modelDetails.ModelFileID.Substring(0, modelDetails.ModelFileID.Length - 2) + (rank - 1).ToString("X2");

                // A null parameter means the visitor has no model output for this rank, so that
                // rank is skipped and no lookup is made for it.
                WebParameter param = visitorDetails.GetParameterOnID(modelOutputId);
                if (param != null)
                {
                    // Ranks are unique within the loop, so Add cannot meet a duplicate key. The
                    // stored recommendation id may be null if the parameter value is null.
                    outputIDs.Add(rank, param.Value?.ToString());
                }
                else
                {
                    TraceLogHelper.SendTraceInformation($"No recommendation output found for rank. {rank}", LogLevel.Information, visitorID,
                        RealtimeLogCategory.Shared);
                }
            }

            Dictionary<int, Dictionary<string, string>> results = new Dictionary<int, Dictionary<string, string>>();

            // With no matched outputs there is nothing to look up, and the empty dictionary is
            // returned.
            if (outputIDs.Any())
            {
                // LookupTable from cache or agent service
                JObject? lookupTable = null;

                // Get the duration for caching; default to 24 hours
                double duration = modelDetails.CacheDuration ?? 24;

                // Set the cache key to be the model file id + "_Lookup"
                string cacheKey = modelDetails.ModelFileID + "_Lookup";

                // If duration is 0 don't use the caching lookup table
                if (duration > 0)
                {
                    // Attempt to get the lookup table from cache
                    CacheAccess defaultCache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
                    // A null string means there is no cache entry under the key, which leads to a
                    // load from the agent below.
                    string? lookupTableJson = await defaultCache.GetAsync(cacheKey).ConfigureAwait(false);

                    // If we have values and the cache hasn't expired we can use that, otherwise refresh cache
                    if (lookupTableJson != null)
                    {
                        // If parsing fails, lookupTable stays null and the error is logged, so a
                        // corrupt cache entry is replaced by a fresh load instead of failing the
                        // request.
                        try
                        {
                            lookupTable = JObject.Parse(lookupTableJson);

                            // Get the creation timestamp
                            JProperty? created = lookupTable.Property("created");
                            // Only a Date-typed "created" is checked for age. A "created" property
                            // of any other token type leaves the table in use whatever its age,
                            // while a missing one forces a reload.
                            if (created != null && created.Value.Type == JTokenType.Date)
                            {
                                // Read a get the time span in hours
                                TimeSpan timeSpan = DateTime.UtcNow.Subtract((DateTime)created.Value);
                                // Age is measured in hours against the duration. For example, with
                                // the default 24 and a table created 30 hours ago, 30 > 24, so it
                                // is dropped and reloaded.
                                if (timeSpan.TotalHours > duration)
                                {
                                    TraceLogHelper.SendTraceInformation(
                                        "Cached recommend lookup has expired and will be reloaded", LogLevel.Information, visitorID,
                                        RealtimeLogCategory.Shared);

                                    // Clearing the table here is what sends control into the
                                    // reload block below.
                                    lookupTable = null;
                                }
                            }
                            else if (created == null)
                            {
                                TraceLogHelper.SendTraceInformation(
                                    "Cached recommend lookup has no timestamp and will be reloaded",
                                    LogLevel.Information, visitorID,
                                    RealtimeLogCategory.Shared);

                                lookupTable = null;
                            }
                        }
                        catch (Exception e)
                        {
                            TraceLogHelper.SendTraceError(e, "DetermineRecommendResult - deserialize cached table", visitorID,
                                RealtimeLogCategory.Shared);
                        }
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation("Cached recommend lookup not found and will be loaded", LogLevel.Information,
                            visitorID,
                            RealtimeLogCategory.Shared);
                    }

                    // Either no cached version available or expired so reload and store
                    if (lookupTable == null)
                    {
                        // The agent keys tables by a Guid. A FileSystemID that is not a Guid
                        // leaves lookupTable null, so no ranks get values.
                        if (Guid.TryParse(modelDetails.FileSystemID, out Guid modelFileId))
                        {
                            // Counts full table loads on the request, as distinct from the
                            // "RecLookup" metric of the direct path.
                            requestDetails?.AddMetric("RecTableLoad", 1);
                            lookupTableJson = await agentClient.GetRecommendTableAsync(modelFileId).ConfigureAwait(false);
                            try
                            {
                                // The text is parsed before it is cached, so only JSON that parses
                                // is written. It is cached exactly as received, and the age check
                                // later relies on a "created" timestamp inside this text.
                                lookupTable = JObject.Parse(lookupTableJson);
                                await defaultCache.PutAsync(cacheKey, lookupTableJson).ConfigureAwait(false);
                            }
                            catch (Exception e)
                            {
                                TraceLogHelper.SendTraceError(e, "DetermineRecommendResult - deserializing lookup table", visitorID,
                                    RealtimeLogCategory.Shared);
                            }

                            // This line is logged after any load attempt, including one whose
                            // parse failed.
                            TraceLogHelper.SendTraceInformation("Cached recommend lookup has been loaded from the agent", LogLevel.Information,
                                visitorID,
                                RealtimeLogCategory.Shared);
                        }
                        else
                        {
                            TraceLogHelper.SendTraceInformation("Unable to parse recommend smart asset file id", LogLevel.Information,
                                visitorID,
                                RealtimeLogCategory.Shared);
                        }
                    }

                    // Reached with a null table when the id could not be parsed or the loaded JSON
                    // failed to parse.
                    if (lookupTable == null)
                    {
                        TraceLogHelper.SendTraceInformation("No cached recommend lookup available", LogLevel.Information, visitorID,
                            RealtimeLogCategory.Shared);
                    }
                    else
                    {
                        // Rows are expected under a "rows" array. Each row is an object with a
                        // "recID" and one property per lookup field.
                        JArray? lookupJArray = lookupTable.Property("rows")?.Value as JArray;
                        if (lookupJArray != null)
                        {
                            foreach (KeyValuePair<int, string> item in outputIDs)
                            {
                                // This is a linear scan that takes the first row whose recID text
                                // equals the output id. The string == comparison is
                                // case-sensitive, unlike the case-insensitive matching on the
                                // direct path.
                                JObject? jobjResult = lookupJArray.FirstOrDefault(jRow =>
                                {
                                    JObject? jobj = jRow as JObject;
                                    return jobj?.Property("recID")?.Value.ToString() == item.Value;
                                }) as JObject;
                                if (jobjResult != null)
                                {
                                    Dictionary<string, string> rankValues = new Dictionary<string, string>();
                                    // The rank's dictionary is added before its fields are filled.
                                    // A row that has none of the requested fields therefore still
                                    // yields an empty entry for that rank.
                                    results.Add(item.Key, rankValues);
                                    foreach (string field in recommenderFields)
                                    {
                                        if (jobjResult.Property(field) != null)
                                        {
                                            // Each present field is stored as the token's string
                                            // form. Fields absent from the row are only logged and
                                            // have no key in the dictionary.
                                            rankValues[field] = jobjResult.Property(field).Value!.ToString();
                                            TraceLogHelper.SendTraceInformation($"Recommend lookup value found for field '{field}'",
                                                LogLevel.Information, visitorID,
                                                RealtimeLogCategory.Shared);
                                        }
                                        else
                                        {
                                            TraceLogHelper.SendTraceInformation($"No recommend lookup value found for field '{field}'",
                                                LogLevel.Information, visitorID,
                                                RealtimeLogCategory.Shared);
                                        }
                                    }
                                }
                                else
                                {
                                    TraceLogHelper.SendTraceInformation(
                                        $"No recommend lookup row found for recID = '{item.Value}'",
                                        LogLevel.Information, visitorID,
                                        RealtimeLogCategory.Shared);
                                }
                            }
                        }
                        else
                        {
                            TraceLogHelper.SendTraceInformation("No cached recommend lookup rows available", LogLevel.Information, visitorID,
                                RealtimeLogCategory.Shared);
                        }
                    }
                }
                else
                {
                    // Calling agent directly
                    TraceLogHelper.SendTraceInformation($"Retrieving recommend lookup directly from source",
                        LogLevel.Information, visitorID,
                        RealtimeLogCategory.Shared);
                    // This path bypasses the cache completely, so every call goes to the agent.
                    if (Guid.TryParse(modelDetails.FileSystemID, out Guid modelFileId))
                    {
                        requestDetails?.AddMetric("RecLookup", 1);
                        // All output ids and fields go in one request. The ids are sent in rank
                        // order, and duplicate ids are not removed.
                        List<RecommenderResult>? recommenderResults = await agentClient.GetRecommendLookupAsync(modelFileId, 
                            new RecommenderLookup() { OutputIDs = outputIDs.Select(o => o.Value).ToList(), LookupFields = recommenderFields }).ConfigureAwait(false);
                        if (recommenderResults == null || !recommenderResults.Any())
                        {
                            TraceLogHelper.SendTraceInformation(
                                "No recommend lookup has been received from the agent for lookup ids", LogLevel.Information,
                                visitorID,
                                RealtimeLogCategory.Shared);
                        }
                        else
                        {
                            // Only the first returned entry is checked for results. If it is
                            // empty, no ranks are filled, even when later entries hold values.
                            if (recommenderResults?.FirstOrDefault()?.Results?.Any() == true)
                            {
                                foreach (KeyValuePair<int, string> item in outputIDs)
                                {
                                    // The first entry whose OutputID matches the rank's id,
                                    // ignoring case, is used. Its Results dictionary is placed in
                                    // the output as is.
                                    RecommenderResult? lookup = recommenderResults!.FirstOrDefault(lk =>
                                        lk.OutputID?.Equals(item.Value, StringComparison.InvariantCultureIgnoreCase) ?? false);
                                    if (lookup != null && lookup.Results.Any())
                                    {
                                        results.Add(item.Key, lookup.Results);
                                    }
                                    else
                                    {
                                        TraceLogHelper.SendTraceInformation(
                                            $"No recommend lookup has been received from the agent for lookup id {item.Value}",
                                            LogLevel.Information,
                                            visitorID,
                                            RealtimeLogCategory.Shared);
                                    }
                                }
                            }
                            else
                            {
                                TraceLogHelper.SendTraceInformation("Recommend lookup value not found for fields", LogLevel.Information,
                                    visitorID,
                                    RealtimeLogCategory.Shared);
                            }
                        }
                    }
                    else
                    {
                        TraceLogHelper.SendTraceInformation("Unable to parse recommend smart asset file id", LogLevel.Information, visitorID,
                            RealtimeLogCategory.Shared);
                    }
                }
            }

            // The dictionary may hold fewer ranks than requested, or none at all.
            return results;
        }

        #endregion

        #region Decision Helpers
        /// <summary>
        /// Builds a WebMessage from a MessageList child of the dynamic content and returns null
        /// when there is none. LastServed is stamped with local time. Each list attribute is copied
        /// only when present. The master and instance ids are set only when they parse as int, and
        /// otherwise keep the WebMessage defaults.
        /// </summary>
        private static WebMessage? GetWebMessage(XElement elemDynamicContent)
        {
            WebMessage? resultMsg = null;

            // A missing MessageList is the only case that returns null. An empty MessageList still
            // yields a message with just LastServed set.
            if (elemDynamicContent.Element("MessageList") != null)
            {
                resultMsg = new WebMessage
                {
                    LastServed = DateTime.Now
                };

                XElement elemMessages = elemDynamicContent.Element("MessageList")!;
                if (elemMessages.Attribute("listName") != null)
                {
                    resultMsg.MessageListName = elemMessages.Attribute("listName")!.Value;
                }
                if (elemMessages.Attribute("slotName") != null)
                {
                    resultMsg.SlotName = elemMessages.Attribute("slotName")!.Value;
                }
                if (elemMessages.Attribute("listStaticID") != null)
                {
                    resultMsg.MessageStaticID = elemMessages.Attribute("listStaticID")!.Value;
                }
                if (elemMessages.Attribute("listMasterID") != null)
                {
                    if (int.TryParse(elemMessages.Attribute("listMasterID")!.Value, out int msgListMasterID))
                    {
                        resultMsg.MessageListMasterID = msgListMasterID;
                    }
                }
                if (elemMessages.Attribute("listInstanceID") != null)
                {
                    if (int.TryParse(elemMessages.Attribute("listInstanceID")!.Value, out int msgListInstanceID))
                    {
                        resultMsg.MessageListInstanceID = msgListInstanceID;
                    }
                }
            }

            return resultMsg;
        }

        #endregion

        #region Dynamic Data

        /// <summary>
        /// Asks the rule what data it needs for this visitor and these scorecards. It then passes
        /// on to VisitorRegistrationHelper only when there are CAL lookups or decision model
        /// details. Null collections count as empty, so they trigger nothing. Any error is logged
        /// and rethrown to the caller.
        /// </summary>
        private static void CheckForDataFetchRequirements(WebVisitor visitorDetails, WebDecision webRule, List<DecisionScorecard> scorecards,
            WebEventsWrapper? visitorEvents, AgentServiceClient dataClient, RequestDetails? requestDetails)
        {
            try
            {
                DataFetchRequirements dataFetchRequirements = webRule.GetDataFetchRequirements(visitorDetails, scorecards);

                // The null-coalescing to false lets absent lists and empty lists be treated alike.
                if ((dataFetchRequirements.CALLookups?.Any() ?? false) ||
                    (dataFetchRequirements.DecisionModelDetails?.Any() ?? false))
                {
                    // If any data fetch requirements outside of already fetched value lookups then get all visitor registration items
                    VisitorRegistrationHelper.CheckForDataFetchRequirements(visitorDetails, dataFetchRequirements, visitorEvents, dataClient, requestDetails);
                }
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "CheckForDataFetchRequirements");
                // The bare throw rethrows the original exception with its stack trace after
                // logging.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Runs each predecision plugin that the plugin access returns for "Predecision" and this
        /// apiContext, one at a time and awaited in list order. Plugins may change visitorDetails
        /// before the decision is made. Factories whose plugin is not an IPredecisionPlugin are
        /// skipped without logging. One plugin's failure is logged and the loop goes on to the
        /// next. A failure in getting the list is caught by the outer handler, so errors are logged
        /// rather than thrown to the caller.
        /// </summary>
        public static async Task PerformPluginPreProcessingAsync(string visitorID, WebVisitor visitorDetails,
            string apiContext, string? decisionContext, string? slot, string? decisionID)
        {
            try
            {
                List<IFilterableRealtimePluginFactory> activePredecisionPluginFactories = RealtimePluginAccess.GetFilterablePlugins("Predecision", apiContext);
                foreach (var predecisionPluginFactory in activePredecisionPluginFactories)
                {
                    try
                    {
                        // GetPlugin is called per run, and the type test filters out plugins of
                        // other kinds returned by the factory.
                        if (predecisionPluginFactory.GetPlugin() is IPredecisionPlugin predecisionPlugin)
                        {
                            // The "{0}" placeholder is filled from the arguments parameter with
                            // the factory name.
                            TraceLogHelper.SendTraceInformation("Running predecision plugin '{0}'", LogLevel.Information, visitorID,
                                arguments: predecisionPluginFactory.Name);
                            await predecisionPlugin.ExecuteAsync(visitorID, decisionContext, slot, decisionID, visitorDetails, apiContext)
                                .ConfigureAwait(false);
                            TraceLogHelper.SendTraceInformation("Completed predecision plugin '{0}'", LogLevel.Information, visitorID,
                                arguments: predecisionPluginFactory.Name);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLogHelper.SendTraceError(e, $"Plugin preprocessing: {predecisionPluginFactory.Name}", visitorID,
                            RealtimeLogCategory.Shared);
                    }
                }
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, $"Plugin preprocessing", visitorID, RealtimeLogCategory.Shared);
            }
        }

        /// <summary>
        /// Completes a decision result in a fixed order. It sets IsCachedContent, then extends the
        /// path for numeric ISM results, then runs a content plugin chosen by PluginTag or
        /// PluginTagDefault. Next it personalizes string content and converts it by ContentFormat.
        /// The returned object may be the plugin's result and not the one passed in. Exceptions are
        /// logged and rethrown.
        /// </summary>
        private static async Task<DecisionResult> SetResultDetailsAsync(string visitorID, DecisionResult decisionResult, WebVisitor visitorDetails,
            XElement? personalizationDetails, RequestDetails? requestDetails, WebEventsWrapper? webEvents)
        {
            try
            {
                // Set IsCachedContent - if the result has content sent in the response (i.e. has come from the Realtime cache) this
                // will be true, otherwise if consoles want content it will need to be fetched separately
                decisionResult.IsCachedContent = decisionResult.ResultContent is string content && !String.IsNullOrEmpty(content);

                // Special handling for ISM File Content (ContentPath will have gone through the Plan Combination
                if (int.TryParse(decisionResult.Result, out _) &&
                    !String.IsNullOrEmpty(decisionResult.ContentPath))
                {
                    // This runs only when Result parses as an int and ContentPath is non-empty. A
                    // slash is ensured first so the segments join correctly. For example,
                    // "files/x" with ContentID 5 and Result "3" becomes "files/x/5/3/0.htm".
                    if (!decisionResult.ContentPath.EndsWith('/'))
                    {
                        decisionResult.ContentPath += "/";
                    }
                    decisionResult.ContentPath += String.Format("{0}/{1}/0.htm", decisionResult.ContentID, decisionResult.Result);
                }

                // This starts as the input result and is replaced only if a content plugin runs.
                // All later steps work on finalResult.
                DecisionResult finalResult = decisionResult;

                // Look up custom tag content plugin
                IDecisionContentPlugin? decisionContentPlugin = null;
                // Empty results never get a content plugin. Only a plugin of type
                // IDecisionContentPlugin is taken from the factory.
                if (!String.IsNullOrWhiteSpace(decisionResult.PluginTag) && !decisionResult.IsEmptyResult)
                {
                    IRealtimePluginFactory? contentPluginFactory = RealtimePluginAccess.GetFactory(decisionResult.PluginTag!);
                    if (contentPluginFactory != null)
                    {
                        IRealtimePlugin plugin = contentPluginFactory.GetPlugin();
                        if (plugin is IDecisionContentPlugin)
                        {
                            decisionContentPlugin = plugin as IDecisionContentPlugin;
                        }
                    }
                }
                // Look up custom default tag content plugin if no content plugin
                if (decisionContentPlugin == null && !String.IsNullOrWhiteSpace(decisionResult.PluginTagDefault) && !decisionResult.IsEmptyResult)
                {
                    // The default tag is tried only when the primary tag gave no content plugin:
                    // no tag, no factory, or a plugin of the wrong type.
                    IRealtimePluginFactory? contentPluginFactory = RealtimePluginAccess.GetFactory(decisionResult.PluginTagDefault!);
                    if (contentPluginFactory != null)
                    {
                        IRealtimePlugin plugin = contentPluginFactory.GetPlugin();
                        if (plugin is IDecisionContentPlugin)
                        {
                            decisionContentPlugin = plugin as IDecisionContentPlugin;
                        }
                    }
                }
                // Custom content plugin tag found run it
                if (decisionContentPlugin != null)
                {
                    // The plugin receives the result after the path adjustment. Whatever it
                    // returns is what gets personalized and returned.
                    finalResult = await decisionContentPlugin.ExecuteAsync(visitorID, visitorDetails, decisionResult).ConfigureAwait(false);
                }

                // Set the result content (handling JSON and XML defaults)
                if (finalResult.ResultContent is string resultContentString)
                {
                    // Personalization and format conversion apply only when ResultContent is a
                    // string. Content a plugin returned as another type passes through untouched.
                    resultContentString = await PersonalizeResultContentAsync(visitorDetails, resultContentString, personalizationDetails, finalResult.ContentFormat,
                        requestDetails, webEvents).ConfigureAwait(false);

                    // The personalized string is stored first, so a JSON parse failure below still
                    // leaves the personalized text in ResultContent.
                    finalResult.ResultContent = resultContentString;
                    switch (finalResult.ContentFormat)
                    {
                        case DecisionContentFormat.JSON:
                            try
                            {
                                // For JSON, ResultContent is replaced by the parsed JToken. On
                                // failure it stays a string and the error is logged.
                                finalResult.ResultContent = JToken.Parse(resultContentString);
                            }
                            catch (Exception e)
                            {
                                TraceLogHelper.SendTraceError(e, "Error parsing JSON content", visitorID, RealtimeLogCategory.Shared);
                            }
                            break;
                        case DecisionContentFormat.XML:
                            // All XML strings will be converted to XML
                            try
                            {
                                // For XML, ResultContent stays a string and the parsed element is
                                // set separately on ResultContentXML.
                                finalResult.ResultContentXML = XElement.Parse(resultContentString);
                            }
                            catch (Exception e)
                            {
                                TraceLogHelper.SendTraceError(e, "Error parsing XML content", visitorID, RealtimeLogCategory.Shared);
                            }
                            break;
                        case DecisionContentFormat.BOOLEAN:
                            // bool.TryParse accepts "true" or "false" in any case. Other text
                            // leaves the string in place. Formats not listed, such as HTML, keep
                            // the string as is.
                            if (bool.TryParse(resultContentString, out bool val))
                            {
                                finalResult.ResultContent = val;
                            }
                            break;
                    }
                }

                return finalResult;
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "Set result details", visitorID, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Replaces marked spans in resultContent with visitor values. The ids come from the "c"
        /// elements of resultPersonalization, and the values are fetched in one call. Content that
        /// is blank, or has no personalization XML, is returned unchanged. Any error during the
        /// replacements is swallowed. The content is then returned with whatever replacements were
        /// made up to that point.
        /// </summary>
        private static async Task<string> PersonalizeResultContentAsync(WebVisitor visitorDetails, string resultContent, XElement? resultPersonalization, 
            DecisionContentFormat contentFormat, RequestDetails? requestDetails, WebEventsWrapper? webEvents)
        {
            try
            {
                // Personalization the result content if personalization required
                if (!String.IsNullOrWhiteSpace(resultContent) && resultPersonalization != null)
                {
                    try
                    {
                        // Perform value lookup in personalization content appropriately
                        // Get the items requested so we can get the output values one by one in the document order of the content
                        ValueLookupResults pResults = await VisitorRegistrationHelper.GetValueLookupValuesAsync(visitorDetails, resultPersonalization, 
                            requestDetails, webEvents).ConfigureAwait(false);
                        // These values are fetched once and searched by id for each "c" element
                        // below.
                        List<ValueLookupResult> pResultValues = pResults.Values;
                        // Elements are handled in document order. Those without an "i" attribute
                        // are skipped.
                        foreach (XElement elNode in resultPersonalization.Elements("c"))
                        {
                            // Get the next personalized value going in order of the content personalization values
                            if (elNode.Attribute("i") != null)
                            {
                                string attrID = elNode.Attribute("i")!.Value;
                                // The first value with this id is used. A null result means no
                                // value was returned, which leads to the fallback handling below.
                                ValueLookupResult? lookupResult = pResultValues.Where(pR => pR.ID == attrID).FirstOrDefault();

                                // Perform replace if the replacement value exists, or we are returning back the source content
                                string inEndMarker = "<span name=\"" + Regex.Escape(attrID) + "\".*<!--RPIEMBA-->";

                                // The pattern is an opening span with this name, followed on the
                                // same line by the marker comment. "." does not match a newline,
                                // and Multiline changes only ^ and $. Only the match's start index
                                // is used. The id is regex-escaped here but used literally in the
                                // later searches.
                                Match inNestedSpanMatch = Regex.Match(resultContent, inEndMarker, RegexOptions.Multiline);
                                int index = ((inNestedSpanMatch.Success) ? inNestedSpanMatch.Index : -1);
                                while (index >= 0)
                                {
                                    // The first "</span>" after the start closes the tag. A return
                                    // of -1 stops the loop in the else branch.
                                    int iEndSpan = resultContent.IndexOf("</span>", index);
                                    if (iEndSpan > 0)
                                    {
                                        // The +7 is the length of "</span>". For example, with
                                        // index 10 and iEndSpan 40 the tag is 37 characters,
                                        // covering positions 10 to 46.
                                        string sOurTag = resultContent.Substring(index, iEndSpan - index + 7);

                                        // String.Replace replaces every copy of this exact tag
                                        // text, not only the one at index. A null value keeps the
                                        // tag unchanged.
                                        if (lookupResult != null)
                                        {
                                            // Replace value content - note if value missing use original content marker as the default
                                            resultContent = resultContent.Replace(sOurTag, lookupResult.Value ?? sOurTag);
                                            if (lookupResult.Value != null)
                                            {
                                                // The next search resumes just past the inserted
                                                // value. For example, index 10 with value "abc"
                                                // resumes at 13. When the value is null, iEndSpan
                                                // stays at the closing span.
                                                iEndSpan = index + lookupResult.Value.Length;
                                            }
                                        }
                                        else
                                        {
                                            //always do this so that there is not a visual change in the response when the result is loaded from cache.
                                            if (contentFormat != DecisionContentFormat.HTML)
                                            {
                                                // replace the whole thing with just the original content
                                                int iContentStart = sOurTag.IndexOf("RPIEMBA-->");
                                                // The kept text lies between the end of the marker
                                                // and "</span>". The +10 and -10 skip the 10
                                                // characters of "RPIEMBA-->". For HTML content this
                                                // block is skipped, so the tag stays and the search
                                                // resumes at its "</span>".
                                                int iContentEnd = sOurTag.IndexOf("</span>");
                                                string contentText = sOurTag.Substring(iContentStart + 10,
                                                    iContentEnd - iContentStart - 10);
                                                resultContent = resultContent.Replace(sOurTag, contentText);
                                                iEndSpan = index + contentText.Length;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Unexpected - bail immediately
                                        break;
                                    }
                                    // Later copies are found by exact text with nothing between
                                    // the span opening and the marker. A copy with attributes or
                                    // other text in between is not found by this search, even
                                    // though the first regex allows it.
                                    index = resultContent.IndexOf($"<span name=\"{attrID}\"><!--RPIEMBA-->", iEndSpan);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // If there is any error in personalization just return the content as is
                    }
                }

                return resultContent;
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "Apply content personalization");
                throw;
            }
        }

        /// <summary>
        /// Reports whether a machine-learning model is ready and carries its deserialized
        /// ModelDataProfile. It starts from a not-ready result with no instance. The goal element
        /// is the first "goal" of the dynamic content when pagePublishID &lt;= 0. Otherwise it is
        /// the cached page meta's "goalMLStatus" whose id matches publishedID, ignoring case. A
        /// missing goal, a missing attribute, a value starting with '&lt;' or a deserialization
        /// error all give the not-ready result.
        /// </summary>
        private static async Task<ModelReadiness> ISMLModelReadyAsync(Guid clientID, int pagePublishID, Guid publishedID, XElement elemDynamicContent)
        {
            try
            {
                XElement? elemGoal = null;

                ModelReadiness res = new ModelReadiness()
                {
                    IsReady = false,
                    ModelInstance = null
                };

                // Really simple if this is an ML decision just one goal
                if (pagePublishID <= 0)
                {
                    elemGoal = elemDynamicContent.Elements("goal").FirstOrDefault();
                }
                else
                {
                    // Retrieve the ML Model Ready flag
                    CacheAccess publishedCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                    // A DecisionService is created for each call over the meta cache to read this
                    // page's meta.
                    DecisionService service = new DecisionService(clientID, publishedCache);
                    XElement? elemMeta = await service.GetPageMetaAsync(pagePublishID, publishedID).ConfigureAwait(false);
                    if (elemMeta != null)
                    {
                        try
                        {
                            elemGoal = elemMeta.Elements("goalMLStatus").Where(elem => elem.Attribute("id") != null &&
                                                                                 elem.Attribute("id")!.Value.Equals(publishedID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                if (elemGoal != null)
                {
                    // Get the details from the meta XML
                    try
                    {
                        if (elemGoal.Attribute("mlModelReady") != null)
                        {
                            // A value beginning with '<' is not read as JSON, and the default
                            // not-ready result is returned.
                            if (elemGoal.Attribute("mlModelReady")!.Value.StartsWith('<'))
                            {
                                return res;
                            }

                            // IsReady is set only after deserialization returns without throwing.
                            // Deserializing the JSON literal null would still mark the model ready
                            // with a null instance.
                            res.ModelInstance = JsonConvert.DeserializeObject<ModelDataProfile>(elemGoal.Attribute("mlModelReady")!.Value);
                            res.IsReady = true;

                            return res;
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLogHelper.SendTraceError(e, "Error deserializing model profile");
                        return res;
                    }
                }

                return res;
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "ISMLModelReady");
                throw;
            }
        }

        /// <summary>
        /// Returns the winning index of an A/B goal, or null when none is found. The goal element
        /// is chosen as in ISMLModelReadyAsync, but from "goalABResult" in the page meta. A missing
        /// goal, a missing "winningIndex" or a value that is not an int all give null. Only
        /// failures outside the inner handlers are logged and rethrown.
        /// </summary>
        private static async Task<int?> GetPageGoalWinnerAsync(Guid clientID, int pagePublishID, Guid publishedID, XElement elemDynamicContent)
        {
            try
            {
                XElement? elemGoal = null;

                // Really simple if this is an ML decision just one goal
                if (pagePublishID <= 0)
                {
                    elemGoal = elemDynamicContent.Elements("goal").FirstOrDefault();
                }
                else
                {
                    CacheAccess publishedCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);
                    // A DecisionService is built over the meta cache for this call, as in the
                    // readiness check.
                    DecisionService service = new DecisionService(clientID, publishedCache);
                    XElement? elemMeta = await service.GetPageMetaAsync(pagePublishID, publishedID).ConfigureAwait(false);
                    if (elemMeta != null)
                    {
                        try
                        {
                            elemGoal = elemMeta.Elements("goalABResult").Where(elem => elem.Attribute("id") != null &&
                                                                                 elem.Attribute("id")!.Value.Equals(publishedID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                if (elemGoal != null)
                {
                    // Get the details from the meta XML
                    try
                    {
                        if (elemGoal.Attribute("winningIndex") != null)
                        {
                            // Only an integer value is returned. For example, "2" gives 2, while
                            // "2.0" or "" give null.
                            if (int.TryParse(elemGoal.Attribute("winningIndex")!.Value, out int index))
                            {
                                return index;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                TraceLogHelper.SendTraceError(e, "GetPageGoalWinner");
                throw;
            }
        }
    }
}
