/*
 * Builds an HTML table from a dynamic-content XML element by filling {{name}} placeholders in its
 * header, row and footer attributes with values gathered for each Inp input. Recommender inputs
 * are filled first. The IDs held in a model's derived parameter are mapped to columns of a lookup
 * table, which is read from the shared cache or from the agent, or the agent is asked for those
 * columns directly. Inputs still empty fall back to parameters named by modelID, CAL cache-table
 * rows, JSON paths, visitor parameters and database values. The longest list of values sets the
 * number of body rows, which noCols can group into rowOpen/rowClose blocks.
 * DetermineTableResultAsync wraps DetermineRecommendResult and may record the finished result in
 * the visitor's history.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public static partial class DecisionHelper
    {
        /// <summary>
        /// The table result, added to the visitor's profile history when asked, as recommend results are.
        /// </summary>
        private static async Task<DecisionResult> DetermineTableResultAsync(DecisionArgs args, string currentContentID, XElement elemDynamicContent, string defaultIndex, bool addResultToProfile)
        {
            DecisionResult result = await DetermineRecommendResult(args, elemDynamicContent, currentContentID, defaultIndex).ConfigureAwait(false);
            // Recording happens only after the whole table has been built, using the publish ID
            // and the request host domain; with addResultToProfile false the result is returned
            // without touching the history.
            if (addResultToProfile) args.VisitorDetails.History.AddDynamicContentResultToProfile(args.PublishID, result, args.RequestDetails.HostDomain);
            return result;
        }

        /// <summary>
        /// Decides whether model or CAL data must be fetched, gathers a list of values per Inp
        /// input, then renders header, rows and footer into ResultContent. Any exception is logged
        /// and rethrown, so nothing is added to the profile for a failed build.
        /// </summary>
        private static async Task<DecisionResult> DetermineRecommendResult(DecisionArgs args, XElement elemDynamicContent, string currentContentID, string defaultIndex)
        {
            try
            {
                // The result starts from the element, current content ID and default index, and
                // its last argument labels it "Table".
                DecisionResult result = DecisionHelper.CreateNewDecisionResult(elemDynamicContent, currentContentID, defaultIndex, "1", false, "Table");

                WebDecision web = new WebDecision(elemDynamicContent);
                web.DecisionType = "Model score";
                // Filled from the Cal elements below and later searched by DatabaseLookupID when
                // an input names a calID.
                web.CALDetails = new List<CALDetails>();

                // Once set to true it never goes back to false, so one stale model or a single Cal
                // element is enough to run the fetch step.
                bool modelParamFetch = false;

                // Keeps every model from the decision so the lookup step can find a model by
                // ModelFileID later.
                List<ModelDetails> modelRetrofits = [];

                // Models are only examined when the element has a ModelDetails child and the
                // decision parsed a model list.
                if (elemDynamicContent.Element("ModelDetails") != null && web.DecisionModelDetails != null)
                {
                    foreach (ModelDetails model in web.DecisionModelDetails)
                    {
                        modelRetrofits.Add(model);

                        if (model != null)
                        {
                            // A cache window of zero or fewer minutes turns caching off, so every
                            // non-null model forces a fetch.
                            if (WebConfigurationHelper.Configuration.AppSettings!.NoMinsCacheRecommendResults <= 0)
                            {
                                modelParamFetch = true;
                            }
                            else if (model.ModelType == "Recommender")
                            {
                                // Recommender output is read from a parameter whose ID is the
                                // ModelFileID with its last two characters replaced by "FF"; for
                                // example "AB12" gives "ABFF". The lookup step below derives the
                                // same ID.
                                WebParameter? webParameter = args.VisitorDetails.GetParameterOnID(model.ModelFileID[..(model.ModelFileID.Length - 2)] + "FF");
                                if (webParameter != null)
                                {
                                    // With a 30-minute window, a parameter updated 45 minutes ago
                                    // forces a fetch, while one updated 10 minutes ago does not. A
                                    // missing parameter always forces one.
                                    if (webParameter.Updated < DateTime.Now.AddMinutes(-1 * WebConfigurationHelper.Configuration.AppSettings!.NoMinsCacheRecommendResults))
                                    {
                                        modelParamFetch = true;
                                    }
                                }
                                else
                                {
                                    modelParamFetch = true;
                                }
                            }
                            else
                            {
                                // Non-recommender models get no cache window and always force a
                                // fetch.
                                modelParamFetch = true;
                            }
                        }
                    }
                }
                // Each Cal element is recorded and forces the fetch step on its own, even when
                // there are no models.
                foreach (XElement calElem in elemDynamicContent.Elements("Cal"))
                {
                    web.CALDetails.Add(new CALDetails(calElem));
                    modelParamFetch = true;
                }

                if (modelParamFetch)
                {
                    // Inputs tied to a CAL by a non-blank calID are added as attributes named by
                    // their name attribute, with a lifetime of 1, before the fetch check runs.
                    foreach (XElement elemInput in elemDynamicContent.Elements("Inp"))
                    {
                        if (!string.IsNullOrWhiteSpace(elemInput.Attribute("calID")?.Value))
                        {
                            web.Attributes.Add(new WebAttribute()
                            {
                                Parameter = elemInput.Attribute("name")?.Value,
                                ValueLifetime = 1
                            });
                        }
                    }

                    // Called with an empty scorecard list, and only when modelParamFetch is set,
                    // so recommender results still inside their cache window skip it.
                    DecisionHelper.CheckForDataFetchRequirements(args.VisitorDetails, web, new List<DecisionScorecard>(), args.WebEvents, args.AgentClient, args.RequestDetails);
                }

                string cmsHeader = elemDynamicContent.Attribute("header")?.Value;
                string cmsRow = elemDynamicContent.Attribute("row")?.Value;
                string cmsFooter = elemDynamicContent.Attribute("footer")?.Value;
                List<TableParam> tableParam = new List<TableParam>();
                // Only inputs with an rLookup attribute take part in recommender lookups, and each
                // one becomes a tuple of input name, rColumn and modelID. An input without an
                // rColumn receives the raw recommended IDs, while one with an rColumn receives
                // that column from the matching lookup rows.
                List<(string, string, string)> lookupKeys = elemDynamicContent.Elements("Inp").Where(elemInput => elemInput.Attribute("rLookup") is not null).Select(elemInput => (elemInput.Attribute("name")?.Value, elemInput.Attribute("rColumn")?.Value, elemInput.Attribute("modelID")?.Value)).ToList();

                // Maps each input name to its looked-up values; it is filled per model here and
                // read when the table parameters are built.
                Dictionary<string, List<string>> lookupParams = new();

                // Each model is processed once, even when several inputs point at it.
                foreach (string? modelID in lookupKeys.Select(model => model.Item3).Distinct())
                {
                    ModelDetails? model = modelRetrofits.FirstOrDefault(model => model.ModelFileID == modelID);
                    if (model == null)
                    {
                        continue;
                    }

                    WebParameter? webParameter = args.VisitorDetails.GetParameterOnID(model.ModelFileID[..(model.ModelFileID.Length - 2)] + "FF");
                    // Lookups only run when the derived parameter holds a collection of
                    // recommended IDs. Otherwise this model's inputs get no entries and fall
                    // through to the other value sources.
                    if (webParameter != null && webParameter.IsCollection && webParameter.ValueCollection != null)
                    {
                        List<(string, string, string)> modelLookup = lookupKeys.Where(model => model.Item3 == modelID).ToList();
                        List<string?> fields = modelLookup.Where(model => !string.IsNullOrWhiteSpace(model.Item2)).Select(model => model.Item2).Distinct().ToList();
                        foreach ((string, string, string) key in modelLookup)
                        {
                            // An input without a column is given the recommended ID list itself.
                            if (string.IsNullOrWhiteSpace(key.Item2))
                            {
                                lookupParams[key.Item1] = webParameter.ValueCollection;
                            }
                            else
                            {
                                // Column inputs start empty and are appended to in the order of
                                // the recommended IDs.
                                lookupParams[key.Item1] = new List<string>();
                            }
                        }

                        if (fields.Any())
                        {
                            JObject? cachedLookup = null;
                            // CacheDuration is compared with TotalHours below, so it counts hours,
                            // and it defaults to 24 when the model leaves it unset. Zero or less
                            // skips the cache and asks the agent directly for just these IDs and
                            // fields.
                            double cacheDuration = model.CacheDuration ?? 24;
                            // The cache entry is keyed only by model, not by visitor, and holds
                            // the whole lookup table as JSON text.
                            string cacheId = model.ModelFileID + "_Lookup";
                            if (cacheDuration > 0)
                            {
                                CacheAccess cache = await WebCacheAccess.Instance.GetDefaultCacheAsync().ConfigureAwait(false);
                                string? cachedTable = await cache.GetAsync(cacheId).ConfigureAwait(false);
                                if (cachedTable != null)
                                {
                                    try
                                    {
                                        cachedLookup = JObject.Parse(cachedTable);

                                        JProperty? createdProp = cachedLookup.Property("created");
                                        // Freshness comes from a "created" date inside the table
                                        // JSON itself. With a 24-hour duration, a table created 30
                                        // hours ago is dropped and reloaded. A "created" value
                                        // that is not a date leaves the table in use.
                                        if (createdProp != null && createdProp.Value.Type == JTokenType.Date)
                                        {
                                            TimeSpan ageSpan = DateTime.UtcNow.Subtract((DateTime)createdProp.Value);
                                            if (ageSpan.TotalHours > cacheDuration)
                                            {
                                                TraceLogHelper.SendTraceInformation("Cached recommend lookup has expired and will be reloaded", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                                cachedLookup = null;
                                            }
                                        }
                                        // A table without "created" is always treated as stale, so
                                        // each request that reaches this point reloads it from the
                                        // agent.
                                        if (createdProp == null)
                                        {
                                            TraceLogHelper.SendTraceInformation("Cached recommend lookup has no timestamp and will be reloaded", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                            cachedLookup = null;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Cached text that fails to parse leaves cachedLookup
                                        // null, so the table is reloaded below.
                                        TraceLogHelper.SendTraceError(ex, "DetermineRecommendResult - deserialize cached table", args?.VisitorID, RealtimeLogCategory.Shared);
                                    }
                                }
                                else
                                {
                                    TraceLogHelper.SendTraceInformation("Cached recommend lookup not found and will be loaded", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                }

                                if (cachedLookup == null)
                                {
                                    // The agent is only asked when the model's FileSystemID parses
                                    // as a GUID; otherwise this request goes without a table.
                                    if (Guid.TryParse(model.FileSystemID, out Guid fileSystemId))
                                    {
                                        args.RequestDetails?.AddMetric("RecTableLoad");

                                        cachedTable = await args.AgentClient.GetRecommendTableAsync(fileSystemId).ConfigureAwait(false);
                                        try
                                        {
                                            // The raw text is cached only after it parses, so
                                            // agent output that cannot be parsed is not stored.
                                            cachedLookup = JObject.Parse(cachedTable);
                                            await cache.PutAsync(cacheId, cachedTable).ConfigureAwait(false);
                                        }
                                        catch (Exception ex)
                                        {
                                            TraceLogHelper.SendTraceError(ex, "DetermineRecommendResult - deserializing lookup table", args?.VisitorID, RealtimeLogCategory.Shared);
                                        }
                                        // This message is logged whether or not the parse
                                        // succeeded.
                                        TraceLogHelper.SendTraceInformation("Cached recommend lookup has been loaded from the agent", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                    }
                                    else
                                    {
                                        TraceLogHelper.SendTraceInformation("Unable to parse recommend smart asset file id", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                    }
                                }

                                if (cachedLookup == null)
                                {
                                    TraceLogHelper.SendTraceInformation("No cached recommend lookup available", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                }
                                else
                                {
                                    // Rows are read from a "rows" array of objects that carry an
                                    // "ID" property.
                                    JArray? items = cachedLookup.Property("rows")?.Value as JArray;

                                    if (items != null)
                                    {
                                        // Walking the recommended IDs in their own order keeps
                                        // each column list in recommendation order. An ID with no
                                        // row, or a row missing a field, adds nothing for that
                                        // field, so its list comes out shorter than the ID list
                                        // and later values move up a position.
                                        foreach (string recID in webParameter.ValueCollection)
                                        {
                                            // Row IDs are compared as strings, and the first match
                                            // wins.
                                            JObject? match = (JObject?)items.FirstOrDefault(item => item["ID"].ToString() == recID);
                                            if (match != null)
                                            {
                                                foreach (string field in fields)
                                                {
                                                    if (match.Property(field) != null)
                                                    {
                                                        foreach ((string, string, string) key in modelLookup.Where(key => key.Item2 == field))
                                                        {
                                                            // Every input that names this column gets the value,
                                                            // so two inputs on the same column receive identical
                                                            // lists.
                                                            lookupParams[key.Item1].Add(match.Property(field).Value?.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                TraceLogHelper.SendTraceInformation("No recommend lookup row found for recID = '" + recID + "'", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TraceLogHelper.SendTraceInformation("No cached recommend lookup rows available", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                    }
                                }
                            }
                            else
                            {
                                // Without caching, each request asks the agent only for the
                                // current IDs and the fields needed.
                                TraceLogHelper.SendTraceInformation("Retrieving recommend lookup directly from source", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);

                                if (Guid.TryParse(model.FileSystemID, out Guid fileSystemId))
                                {
                                    // Counted under "RecLookup", whereas a full table load is
                                    // counted under "RecTableLoad".
                                    args.RequestDetails?.AddMetric("RecLookup");

                                    List<RecommenderResult>? results = await args.AgentClient.GetRecommendLookupAsync(fileSystemId, new RecommenderLookup() { OutputIDs = webParameter.ValueCollection, LookupFields = fields }).ConfigureAwait(false);
                                    if (results == null || !results.Any())
                                    {
                                        TraceLogHelper.SendTraceInformation("No recommend lookup has been received from the agent", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                    }
                                    else
                                    {
                                        foreach (RecommenderResult resultItems in results)
                                        {
                                            foreach (KeyValuePair<string, string> resLK in resultItems.Results)
                                            {
                                                // Agent results are matched to inputs by field name
                                                // and appended in the order the agent returns them.
                                                foreach ((string, string, string) key in modelLookup.Where(key => key.Item2 == resLK.Key))
                                                {
                                                    lookupParams[key.Item1].Add(resLK.Value);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    TraceLogHelper.SendTraceInformation("Unable to parse recommend smart asset file id", global::Microsoft.Extensions.Logging.LogLevel.Information, args.VisitorID, RealtimeLogCategory.Shared);
                                }
                            }
                        }
                    }
                }

                // Builds one TableParam for each Inp element, in document order, taking values
                // from the first source that yields any.
                foreach (XElement elemInput in elemDynamicContent.Elements("Inp"))
                {
                    TableParam param = new TableParam
                    {
                        Name = elemInput.Attribute("name")?.Value,
                        Default = elemInput.Attribute("default")?.Value,
                        Type = elemInput.Attribute("type")?.Value,
                        Values = new List<string>()
                    };
                    string modelCalID = elemInput.Attribute("calID")?.Value;
                    string modelModelID = elemInput.Attribute("modelID")?.Value;

                    // An empty lookup list still leaves Values empty, so the input falls through
                    // to the fallback sources below.
                    if (elemInput.Attribute("modelType")?.Value == "Recommender" && lookupParams.ContainsKey(param.Name))
                    {
                        if (param.Type == "Money")
                        {
                            foreach (string lkupValue in lookupParams[param.Name])
                            {
                                if (double.TryParse(lkupValue, out double d))
                                {
                                    // Money values get two decimals: "12.5" becomes "12.50", "3"
                                    // becomes "3.00" and "1.234" becomes "1.23". Text that does
                                    // not parse as a number is kept as it is. Parsing and
                                    // formatting use the current culture.
                                    param.Values.Add(d.ToString("0.#0"));
                                }
                                else
                                {
                                    param.Values.Add(lkupValue);
                                }
                            }
                        }
                        else
                        {
                            param.Values = lookupParams[param.Name];
                        }
                    }
                    else if (modelModelID != null)
                    {
                        // Inputs with a modelID read a single value from the parameter with that
                        // ID.
                        WebParameter? webParameter2 = args.VisitorDetails.GetParameterOnID(modelModelID);
                        if (webParameter2 != null && webParameter2.Value != null)
                        {
                            param.Values = new List<string>() { webParameter2.Value.ToString() };
                        }
                    }

                    // Fallback sources, tried only when nothing has been found yet.
                    if (!param.Values.Any())
                    {
                        string paramName = param.Name;

                        // The jparam name replaces the input name only when jpath is also present;
                        // a jpath on its own is ignored everywhere below.
                        if (elemInput.Attribute("jparam") != null && elemInput.Attribute("jpath") != null)
                        {
                            paramName = elemInput.Attribute("jparam").Value;
                        }

                        DatabaseValue? tableValue = null;
                        // A calID that is a GUID reads from the decision's cached row for that
                        // CAL. A blank or non-GUID calID falls through to the JSON path branch
                        // instead.
                        if (!string.IsNullOrWhiteSpace(modelCalID) && Guid.TryParse(modelCalID, out Guid calLookupId))
                        {
                            CALDetails? calDetails = web.CALDetails.FirstOrDefault(c => c.DatabaseLookupID == calLookupId);
                            // Only CALs marked as cache tables or always-refresh are read here,
                            // and only when the event carries decision rows.
                            if (calDetails != null && (calDetails.IsDatabaseCacheTable || calDetails.IsAlwaysRefreshFromDB) && args.WebEvents.DecisionRows != null)
                            {
                                CacheTableRow? row = args.WebEvents.DecisionRows.Where(r => r.TableID == calDetails.DatabaseLookupID).FirstOrDefault();
                                if (row != null)
                                {
                                    tableValue = row.GetDatabaseValue(paramName);
                                    if (tableValue != null && elemInput.Attribute("jparam") != null && elemInput.Attribute("jpath") != null)
                                    {
                                        // The JSON path is applied to the first value of the
                                        // column only.
                                        tableValue = DecisionHelper.EvaluateTableJsonPath(paramName, new WebParameter() { ParameterName = param.Name, ValueSingle = tableValue.AttributeValues.FirstOrDefault() }, elemInput.Attribute("jpath").Value);
                                    }
                                }
                            }
                        }
                        else if (elemInput.Attribute("jparam") != null && elemInput.Attribute("jpath") != null)
                        {
                            // Without a CAL, the JSON path is evaluated over the visitor parameter
                            // named by jparam.
                            WebParameter? src = args.VisitorDetails.GetParameterOnName(elemInput.Attribute("jparam").Value);
                            tableValue = DecisionHelper.EvaluateTableJsonPath(paramName, src, elemInput.Attribute("jpath").Value);
                        }

                        if (tableValue != null)
                        {
                            param.Values = tableValue.AttributeValues;
                        }
                        else
                        {
                            // The fallback order is a non-empty collection parameter, then a
                            // database value with attributes, then a single-valued parameter.
                            WebParameter? webParameter = args.VisitorDetails.GetParameterOnName(paramName);
                            if (webParameter?.IsCollection == true && webParameter.ValueCollection?.Any() == true)
                            {
                                param.Values = webParameter.ValueCollection;
                            }
                            else
                            {
                                DatabaseValue? dbValue = args.VisitorDetails.GetDatabaseValue(paramName);
                                if (dbValue?.AttributeValues?.Any() == true)
                                {
                                    param.Values = dbValue.AttributeValues;
                                }
                                else if (webParameter?.IsCollection == false && webParameter.Value != null)
                                {
                                    param.Values = new List<string>() { webParameter.Value.ToString() };
                                }

                                if (param.Values.Any() && elemInput.Attribute("jparam") != null && elemInput.Attribute("jpath") != null)
                                {
                                    // Only the first value is passed to the JSON path, so a
                                    // collection is replaced by whatever the path returns for that
                                    // one value.
                                    param.Values = DecisionHelper.EvaluateTableJsonPath(paramName, new WebParameter() { ParameterName = param.Name, ValueSingle = param.Values.FirstOrDefault() }, elemInput.Attribute("jpath").Value).AttributeValues;
                                }
                            }
                        }
                    }

                    // Size drives the row count below; an input with no values has Size 0 and only
                    // ever shows its default.
                    param.Size = param.Values.Count;
                    tableParam.Add(param);
                }

                int numberOfCols = 0;
                if (elemDynamicContent.Attribute("noCols") != null)
                {
                    // A missing or non-numeric noCols leaves numberOfCols at 0, so rows are
                    // written without rowOpen/rowClose grouping.
                    int.TryParse(elemDynamicContent.Attribute("noCols").Value, out numberOfCols);
                }
                StringBuilder fullText = new StringBuilder(256);
                // Declared outside the loop so the last column position is still known afterwards
                // for closing a partial group.
                int digit = 0;
                foreach (TableParam param in tableParam)
                {
                    // Header and footer use only the first value of each input. An empty or
                    // missing first value falls back to the default, which, unlike looked-up
                    // values, is not HTML-encoded.
                    string value = param.Values.FirstOrDefault();
                    if (string.IsNullOrEmpty(value))
                    {
                        value = param.Default;
                    }
                    else
                    {
                        value = WebUtility.HtmlEncode(value);
                    }
                    // A null template stays null and appends nothing, and replacing with a null
                    // value removes the placeholder.
                    cmsHeader = cmsHeader?.Replace("{{" + param.Name + "}}", value);
                    cmsFooter = cmsFooter?.Replace("{{" + param.Name + "}}", value);
                }
                fullText.Append(cmsHeader);
                int itemIndex = 0;
                // The row count is the length of the longest value list. For example, input A with
                // three values, B with one and C with two gives three rows: row 0 uses A0, B0 and
                // C0; row 1 uses A1, B's default and C1; row 2 uses A2, B's default and an empty
                // string for C.
                while (itemIndex < tableParam.Max(t => t.Size))
                {
                    string rowText = cmsRow;
                    foreach (TableParam param in tableParam)
                    {
                        // Inputs with zero or one value keep their default on later rows, while
                        // lists of two or more that run out leave the placeholder empty.
                        string value = param.Default;
                        if (param.Values.Count > itemIndex)
                        {
                            value = WebUtility.HtmlEncode(param.Values[itemIndex]);
                        }
                        else if (param.Values.Count > 1)
                        {
                            // do not substitute default, the list is depleted
                            value = string.Empty;
                        }
                        rowText = rowText.Replace("{{" + param.Name + "}}", value);
                    }
                    if (numberOfCols > 0)
                    {
                        // digit is the item's position inside its group of columns. With noCols 3,
                        // items 0 to 4 give 0, 1, 2, 0, 1, so rowOpen comes before items 0 and 3
                        // and rowClose after item 2.
                        Math.DivRem(itemIndex, numberOfCols, out digit);
                        if (digit == 0)
                        {
                            fullText.Append(elemDynamicContent.Attribute("rowOpen")?.Value);
                        }
                        fullText.Append(rowText);
                        if (digit == numberOfCols - 1)
                        {
                            fullText.Append(elemDynamicContent.Attribute("rowClose")?.Value);
                        }
                    }
                    else
                    {
                        fullText.Append(rowText);
                    }
                    itemIndex++;
                }
                // Closes a group left partly filled: in the five-item, three-column case the last
                // digit is 1, so a final rowClose follows item 4.
                if (numberOfCols > 0 && digit != numberOfCols - 1)
                {
                    fullText.Append(elemDynamicContent.Attribute("rowClose")?.Value);
                }
                fullText.Append(cmsFooter);
                result.ResultContent = fullText.ToString();
                // An IsText value of "1" marks the content as an XHTML body; any other value, or
                // none, marks it as HTML.
                result.ContentFormat = elemDynamicContent.Attribute("IsText")?.Value == "1" ? DecisionContentFormat.XHTMLBody : DecisionContentFormat.HTML;
                result.IsCachedContent = true;
                int txID;
                // A PublishID that is not an integer gives a publish history ID of 0.
                result.PublishHistoryID = (int.TryParse(args.PublishID, out txID) ? txID : 0);

                // The returned object replaces result, so whatever SetResultDetailsAsync returns
                // is what the caller receives.
                result = await SetResultDetailsAsync(args.VisitorID, result, args.VisitorDetails, null, args.RequestDetails, args.WebEvents).ConfigureAwait(false);

                return result;
            }
            catch (Exception ex)
            {
                // Logs with the visitor ID, then rethrows with the original stack trace, so
                // DetermineTableResultAsync never records a result from a failed build.
                TraceLogHelper.SendTraceError(ex, "DetermineRecommendResult", args?.VisitorID, RealtimeLogCategory.Shared);
                throw;
            }
        }
    }
}
