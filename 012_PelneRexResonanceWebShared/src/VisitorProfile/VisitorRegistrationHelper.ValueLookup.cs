/*
 * Resolves the values a page request asks for and returns one ID/value pair for each requested "c"
 * element that yields data. GetValueLookupValuesAsync first asks GetDataFetchRequirements which
 * CAL lookups and decision models need fresh data. It passes those to
 * CheckForDataFetchRequirements along with a shared AgentServiceClient and WebEventsWrapper, then
 * collects decision-model outputs into a map keyed by each element's "i" attribute. Each requested
 * element is then resolved through a fixed order of sources: CAL rows on the events wrapper, the
 * decision map, JSON paths over visitor parameters, the visitor's stored database values, and
 * finally the visitor's current parameters, optionally passed through a function template.
 * EvaluateJSONPathParameter and EvaluateParameterFunction each turn a parameter into a
 * single-value DatabaseValue, and a last step reformats dates and numbers.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Function;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public static partial class VisitorRegistrationHelper
    {
        /// <summary>
        /// Builds the lookup result for one request element. Data is fetched first, so that later
        /// steps read what the fetch stored on the visitor and on webEvents. Every exception is
        /// traced and rethrown to the caller.
        /// </summary>
        public static async Task<LookupResult> GetValueLookupValuesAsync(WebVisitor visitorDetails, XElement elemRequest, RequestDetails requestDetails, WebEventsWrapper webEvents)
        {
            // ProfileSaveRequired stays false when ClientID is empty or when nothing needs
            // fetching, because it is only set inside that branch.
            LookupResult resultVal = new LookupResult { ProfileSaveRequired = false };
            try
            {
                // A null wrapper is replaced with an empty one, so the DecisionRows check further
                // down never dereferences null.
                if (webEvents == null) webEvents = new WebEventsWrapper();
                DataFetchRequirements dataFetchRequirements = GetDataFetchRequirements(visitorDetails, elemRequest);
                AgentServiceClient dataClient = null;
                // With an empty ClientID no data is fetched at all, and values are resolved only
                // from what the visitor already holds.
                if (WebConfigurationHelper.ClientID != Guid.Empty)
                {
                    // check database for data / ensure cal tables are populated
                    if (dataFetchRequirements.CALLookups.Any() || dataFetchRequirements.DecisionModelDetails.Any())
                    {
                        dataClient = new AgentServiceClient();
                        CheckForDataFetchRequirements(visitorDetails, dataFetchRequirements, webEvents, dataClient, requestDetails);
                        // A save is flagged for any decision model, or for any CAL lookup that is
                        // neither a cached table nor always refreshed. Cached and always-refresh
                        // lookups are read from webEvents rows instead of being kept on the
                        // profile.
                        resultVal.ProfileSaveRequired = (dataFetchRequirements.DecisionModelDetails?.Any() == true || dataFetchRequirements.CALLookups?.Any(c => !c.IsAlwaysRefreshFromDB && !c.IsCachedTable) == true);
                    }
                }

                // fetch decision results
                Dictionary<string, string> modelContent = new Dictionary<string, string>();
                // The pattern match only binds a local for a freshly built object. The real gate
                // is whether the request declares any decision models.
                if (new WebDecision(elemRequest) is WebDecision webDecision && webDecision.DecisionModelDetails?.Any() == true)
                {
                    foreach (ModelDetails modelDetails in webDecision.DecisionModelDetails)
                    {
                        // get existing parameters
                        List<XElement> modelParams = elemRequest.Elements("c").Where(e => e.Element("model")?.Attribute("id")?.Value == modelDetails.ModelID).ToList();
                        // Recommender elements split into two groups. Those naming a "Field" get
                        // live results from the recommender service; those without a Field read
                        // the stored per-rank parameter from the visitor.
                        if (modelDetails.ModelType == "Recommender")
                        {
                            // get recommender output
                            List<XElement> recFieldParams = modelParams.Where(e => !string.IsNullOrWhiteSpace(e.Element("model")?.Attribute("Field")?.Value)).ToList();

                            // All Field elements share one service call, so the call must cover
                            // every rank they ask for.
                            if (recFieldParams.Any())
                            {
                                int? topRank = null;
                                int? lowestRank = null;
                                foreach (XElement recFieldParam in recFieldParams)
                                {
                                    // topRank tracks the smallest valid rank and lowestRank the
                                    // largest. For example, ranks 2 and 5 give the range 2 to 5
                                    // passed to the service.
                                    if (int.TryParse(recFieldParam.Element("model").Attribute("Rank")?.Value, out int rank) && rank > 0)
                                    {
                                        if (!topRank.HasValue)
                                        {
                                            topRank = rank;
                                        }
                                        else if (rank < topRank.Value)
                                        {
                                            topRank = rank;
                                        }
                                        if (!lowestRank.HasValue)
                                        {
                                            lowestRank = rank;
                                        }
                                        else if (rank > lowestRank.Value)
                                        {
                                            lowestRank = rank;
                                        }
                                    }
                                    // A field with no valid rank is read as rank 1, so it pins
                                    // topRank to 1. Ranks [none, 3] and [3, none] give the range 1
                                    // to 3, while ranks [3, 5] give 3 to 5.
                                    else
                                    {
                                        topRank = 1;
                                        lowestRank = lowestRank ?? 1;
                                    }
                                }
                                // The client is created here only if the data-fetch branch did not
                                // already create one, so one client serves both steps.
                                if (dataClient == null) dataClient = new AgentServiceClient();
                                // Duplicate field names are removed, so each field is requested
                                // once even when several elements show it at different ranks.
                                List<string> modelFieldList = recFieldParams.Select(e => e.Element("model").Attribute("Field")?.Value).Distinct().ToList();
                                var recResultTask = DecisionHelper.GetRecommenderResultsAsync(topRank.Value, lowestRank.Value, visitorDetails, modelDetails, string.Empty, modelFieldList, dataClient, requestDetails).ConfigureAwait(false);
                                // Results come back keyed by rank, each holding a field-name to
                                // value map.
                                Dictionary<int, Dictionary<string, string>> modelResults = await recResultTask;
                                foreach (XElement recFieldParam in recFieldParams)
                                {
                                    // The same rank defaulting as the range loop is repeated here,
                                    // so every element's rank falls inside the range that was
                                    // requested.
                                    if (!(int.TryParse(recFieldParam.Element("model").Attribute("Rank")?.Value, out int rank) && rank > 0))
                                    {
                                        rank = 1;
                                    }
                                    // A rank missing from the results leaves this element's "i"
                                    // out of modelContent. The element then gets an empty value
                                    // list later and produces no answer.
                                    if (modelResults.TryGetValue(rank, out Dictionary<string, string> rankData))
                                    {
                                        foreach (KeyValuePair<string, string> rankDataKVP in rankData)
                                        {
                                            // Field names match without regard to case, and the
                                            // first match wins.
                                            if (rankDataKVP.Key?.Equals(recFieldParam.Element("model").Attribute("Field").Value, StringComparison.InvariantCultureIgnoreCase) == true)
                                            {
                                                modelContent[recFieldParam.Attribute("i")?.Value] = rankDataKVP.Value;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Elements without a Field attribute read previously stored
                            // recommendations from the visitor rather than the service.
                            foreach (XElement recIDXParm in modelParams.Where(e => string.IsNullOrWhiteSpace(e.Element("model")?.Attribute("Field")?.Value)).ToList())
                            {
                                if (!(int.TryParse(recIDXParm.Element("model").Attribute("Rank")?.Value, out int rank) && rank > 0))
                                {
                                    rank = 1;
                                }
                                // The parameter ID is ModelFileID with its last two characters
                                // replaced by rank minus one in two-digit upper-case hex. Rank 1
                                // gives suffix "00", rank 3 gives "02" and rank 17 gives "10".
                                modelContent[recIDXParm.Attribute("i")?.Value] = visitorDetails.GetParameterOnID(modelDetails.ModelFileID.Substring(0, modelDetails.ModelFileID.Length - 2) + (rank - 1).ToString("X2"))?.Value?.ToString();
                            }
                        }
                        else
                        {
                            // Other model types keep one stored output under ModelFileID, and
                            // every element bound to that model receives the same value.
                            string modelValue = visitorDetails.GetParameterOnID(modelDetails.ModelFileID)?.Value?.ToString();
                            foreach (XElement modelParam in modelParams)
                            {
                                modelContent[modelParam.Attribute("i")?.Value] = modelValue;
                            }
                        }
                    }
                }
                // get values
                List<ValueLookupResult> answer = new List<ValueLookupResult>();
                // Elements lacking an "i" or "n" attribute are skipped and produce no answer.
                foreach (XElement elemVal in elemRequest.Elements("c"))
                {
                    if (elemVal.Attribute("i") != null && elemVal.Attribute("n") != null)
                    {
                        DatabaseValue lookupValue = null;
                        // check for any overrides
                        if (elemVal.Attribute("cal") != null)
                        {
                            // key from CAL
                            if (Guid.TryParse(elemVal.Attribute("cal").Value, out Guid databaseID))
                            {
                                // see if we have that value
                                DatabaseCacheLookup calLookup = dataFetchRequirements.CALLookups.FirstOrDefault(db => db.LookupID == databaseID);
                                // Only cached-table or always-refresh CAL lookups are read from
                                // webEvents.DecisionRows, using the row whose TableID equals the
                                // CAL id. Any other CAL leaves lookupValue null and falls through
                                // to the visitor's stored database value below.
                                if (calLookup != null && (calLookup.IsCachedTable || calLookup.IsAlwaysRefreshFromDB))
                                {
                                    if (webEvents.DecisionRows != null)
                                    {
                                        CacheTableRow cacheTableRow = webEvents.DecisionRows.Where(rw => rw.TableID == databaseID).FirstOrDefault();
                                        if (cacheTableRow != null)
                                        {
                                            lookupValue = cacheTableRow.GetDatabaseValue(elemVal.Attribute("n").Value);
                                            if (lookupValue != null && elemVal.Attribute("j") != null)
                                            {
                                                // The JSON path is applied to the row's first value
                                                // only, treated as a single string.
                                                lookupValue = EvaluateJSONPathParameter(elemVal, new WebParameter { ParameterName = elemVal.Attribute("n").Value, ValueSingle = lookupValue.AttributeValues.FirstOrDefault() });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (elemVal.Element("model") != null)
                        {
                            // Decision output collected above is looked up by the element's "i"
                            // attribute.
                            if (modelContent.TryGetValue(elemVal.Attribute("i").Value, out string lookupResult))
                            {
                                lookupValue = new DatabaseValue { AttributeName = elemVal.Attribute("n").Value, AttributeValues = new List<string> { lookupResult } };
                            }
                            else
                            {
                                // An empty value list is still non-null, so it stops every later
                                // fallback. Because the list has no values, no answer is added for
                                // this element.
                                lookupValue = new DatabaseValue { AttributeName = elemVal.Attribute("n").Value, AttributeValues = new List<string> { } };
                            }
                        }
                        else if (elemVal.Attribute("j") != null) // if CAL, don't do JSON
                        {
                            // When the named parameter is absent, lookupValue stays null and the
                            // following fallbacks run.
                            if (visitorDetails.GetParameterOnName(elemVal.Attribute("n").Value) is WebParameter webParam)
                            {
                                lookupValue = EvaluateJSONPathParameter(elemVal, webParam);
                            }
                        }
                        // then check real-time CAL cache first
                        if (lookupValue == null)
                        {
                            // This fallback uses the visitor's stored database values. It is
                            // reached by CAL elements without a cached row, by JSON elements whose
                            // path found nothing, and by plain elements.
                            lookupValue = visitorDetails.GetDatabaseValue(elemVal.Attribute("n").Value);
                            if (lookupValue != null && elemVal.Attribute("j") != null)
                            {
                                // A stored JSON value is passed on as parsed JSON. Otherwise only
                                // the first attribute value is treated as JSON text.
                                if (lookupValue.IsJSON)
                                {
                                    lookupValue = EvaluateJSONPathParameter(elemVal, new WebParameter { ParameterName = elemVal.Attribute("n").Value, IsJSON = true, ValueJSON = lookupValue.ValueJSON });
                                }
                                else
                                {
                                    lookupValue = EvaluateJSONPathParameter(elemVal, new WebParameter { ParameterName = elemVal.Attribute("n").Value, ValueSingle = lookupValue.AttributeValues.FirstOrDefault() });
                                }
                            }
                        }
                        // if we don't have an override use the current day data
                        if (lookupValue == null)
                        {
                            // Last fallback: the visitor's current parameter with the same name,
                            // which may be null.
                            WebParameter currentParam = visitorDetails.GetParameterOnName(elemVal.Attribute("n").Value);
                            // "af" is read through XAttribute's explicit bool conversion, which
                            // accepts true/false or 1/0. Any other text throws, and the outer
                            // catch traces and rethrows it. The function branch runs even without
                            // a current parameter, because EvaluateParameterFunction can
                            // substitute the "dv" default.
                            if (elemVal.Attribute("af") != null && (bool)elemVal.Attribute("af") && elemVal.Attribute("f") != null)
                            {
                                lookupValue = EvaluateParameterFunction(elemVal, currentParam);
                            }
                            else if (currentParam != null && elemVal.Attribute("j") != null)
                            {
                                lookupValue = EvaluateJSONPathParameter(elemVal, currentParam);
                            }
                            else if (currentParam != null && currentParam.Value != null)
                            {
                                // A parameter whose Value is null yields nothing, and the element
                                // is left out of the answer.
                                lookupValue = new DatabaseValue { AttributeName = currentParam.ParameterName, AttributeValues = new List<string> { currentParam.Value.ToString() } };
                            }
                        }
                        // sub attributes
                        if (lookupValue != null && lookupValue.AttributeValues.Any())
                        {
                            // Only the first value is returned, even when several are held.
                            string attVal = lookupValue.AttributeValues[0];
                            try
                            {
                                // Formatting needs both "t" and "f". Types other than those listed
                                // pass the value through unchanged.
                                if (elemVal.Attribute("t") != null && elemVal.Attribute("f") != null)
                                {
                                    switch (elemVal.Attribute("t").Value)
                                    {
                                        case "Date":
                                        case "Time":
                                        case "DateTime":
                                            // Parsing uses the current culture. Text that does not
                                            // parse as a date is returned unformatted.
                                            if (DateTime.TryParse(attVal, out DateTime confDate))
                                            {
                                                attVal = confDate.ToString(elemVal.Attribute("f").Value);
                                            }
                                            break;
                                        case "Decimal":
                                        case "Money":
                                            // Decimal and Money are parsed as double under the
                                            // current culture. For example, "3.14159" with format
                                            // "0.00" becomes "3.14".
                                            if (double.TryParse(attVal, out double confVal))
                                            {
                                                attVal = confVal.ToString(elemVal.Attribute("f").Value);
                                            }
                                            break;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // Answers keep the order of the "c" elements, with at most one answer
                            // per element.
                            answer.Add(new ValueLookupResult { ID = elemVal.Attribute("i").Value, Value = attVal });
                        }
                    }
                }
                resultVal.Values = answer;
                return resultVal;
            }
            catch (Exception ex)
            {
                // Any failure in the whole lookup is traced and rethrown, so the caller gets no
                // partial result.
                TraceLogHelper.SendTraceError("GetValueLookupValues", ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Fills the "{Value}" placeholder in template "f" with the parameter's value or, failing
        /// that, with the "dv" default. It then evaluates the template through FunctionEvaluator.
        /// For example, "{Value}*2" with value 5 becomes "5*2" before evaluation.
        /// </summary>
        private static DatabaseValue EvaluateParameterFunction(XElement elem, WebParameter param)
        {
            try
            {
                string function = elem.Attribute("f").Value;
                // The parameter value takes precedence over "dv". When neither exists, the
                // placeholder is left in place.
                if (param != null && param.Value != null)
                {
                    function = function.Replace("{Value}", param.Value.ToString());
                }
                else if (elem.Attribute("dv")?.Value != null)
                {
                    function = function.Replace("{Value}", elem.Attribute("dv").Value);
                }
                // The evaluated result's string form replaces the template text.
                function = FunctionEvaluator.Evaluate(function).ToString();
                // Results that are empty or still contain the placeholder return null, so the
                // element yields no answer.
                if (!String.IsNullOrEmpty(function) && !function.Contains("{Value}"))
                {
                    return new DatabaseValue() { AttributeName = elem.Attribute("n").Value, AttributeValues = new List<string>() { function } };
                }
                return null;
            }
            catch (Exception ex)
            {
                // Evaluation errors are traced and rethrown to GetValueLookupValuesAsync, whose
                // own catch traces them again.
                TraceLogHelper.SendTraceError("EvaluateParameterFunction", ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Runs the JSONPath in attribute "j" over the parameter's JSON and returns the match as a
        /// single string. It returns null when there is no JSON, no match or an empty result.
        /// </summary>
        private static DatabaseValue EvaluateJSONPathParameter(XElement elem, WebParameter param)
        {
            try
            {
                if (param != null)
                {
                    JObject json = null;
                    // Parameters already flagged as JSON use their parsed object. Otherwise a
                    // string ValueSingle is parsed, and any non-string ValueSingle is ignored.
                    if (param.IsJSON)
                    {
                        json = param.ValueJSON;
                    }
                    else if (param.ValueSingle != null)
                    {
                        if (param.ValueSingle is string potentialJson)
                        {
                            try
                            {
                                json = JObject.Parse(potentialJson);
                            }
                            catch (Exception ex)
                            {
                                // Text that is not a JSON object is only traced. json stays null
                                // and the method returns null without throwing.
                                TraceLogHelper.SendTraceError(ex, $"Unable to parse JSON paramater '{elem.Attribute("n").Value}'", null, RealtimeLogCategory.Shared);
                            }
                        }
                    }
                    string jsonResult = String.Empty;
                    if (json != null)
                    {
                        try
                        {
                            // Every token matching the path is collected, so wildcard or filter
                            // paths can yield several tokens.
                            List<JToken> tokenResults = json.SelectTokens(elem.Attribute("j").Value).ToList();
                            JToken tokenResult = null;
                            if (tokenResults.Count == 1)
                            {
                                tokenResult = tokenResults[0];
                            }
                            else if (tokenResults.Count > 1)
                            {
                                // Several matches are wrapped in one JArray, so the element still
                                // gets a single string value.
                                tokenResult = new JArray(tokenResults);
                            }
                            if (tokenResult != null)
                            {
                                // A matched property is unwrapped to its value, so the name is not
                                // part of the output.
                                if (tokenResult.Type == JTokenType.Property)
                                {
                                    tokenResult = (tokenResult as JProperty).Value;
                                }
                                // JToken.ToString gives the bare text for a string value and JSON
                                // text for objects and arrays.
                                jsonResult = tokenResult.ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            // An invalid path is traced and swallowed. jsonResult stays empty, so
                            // null is returned.
                            TraceLogHelper.SendTraceError(ex, $"Error running JSONPAth on '{elem.Attribute("n").Value}'. {elem.Attribute("j").Value}", null, RealtimeLogCategory.Shared);
                        }
                    }
                    // An empty result, including an empty JSON string match, is treated as no
                    // value.
                    if (!String.IsNullOrEmpty(jsonResult))
                    {
                        return new DatabaseValue() { AttributeName = elem.Attribute("n").Value, AttributeValues = new List<string>() { jsonResult } };
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // Errors outside the inner handlers are traced and rethrown.
                TraceLogHelper.SendTraceError("EvaluateJSONPathParameter", ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
                throw;
            }
        }

        /// <summary>
        /// Decides which CAL lookups and decision models need fresh data for this request.
        /// Requirements come from the request's "Cals" section and from the inputs of each required
        /// decision model. Each CAL id is added at most once.
        /// </summary>
        private static DataFetchRequirements GetDataFetchRequirements(WebVisitor visitor, XElement elemRequest)
        {
            DataFetchRequirements requirements = new DataFetchRequirements();
            try
            {
                // A request with no "Cals" section skips straight to the decision models.
                if (elemRequest != null && elemRequest.Element("Cals") != null)
                {
                    foreach (XElement elemCal in elemRequest.Element("Cals").Elements("Cal"))
                    {
                        if (elemCal.Attribute("id") != null && elemCal.Attribute("lk") != null)
                        {
                            if (Guid.TryParse(elemCal.Attribute("id").Value, out Guid databaseLookupID))
                            {
                                // A repeated Cal entry with an id already listed is ignored, so
                                // the first entry's key and flags are kept.
                                if (!requirements.CALLookups.Where(req => req.LookupID == databaseLookupID).Any())
                                {
                                    string lookupKey = elemCal.Attribute("lk").Value;
                                    // The key is resolved from the visitor by the "lk" name. A
                                    // blank result is traced and the CAL is skipped, because it
                                    // cannot be looked up without a key.
                                    string lookupValue = visitor.GetValueOrKey(lookupKey);
                                    if (string.IsNullOrWhiteSpace(lookupValue))
                                    {
                                        TraceLogHelper.SendTraceInformation($"No lookup key '{lookupKey}' found for CAL {databaseLookupID}", LogLevel.Information, null, RealtimeLogCategory.Shared);
                                    }
                                    else
                                    {
                                        bool isCachedTable = false;
                                        bool isAlwaysRefreshFromDB = false;
                                        // Flags that are missing or not valid booleans default to
                                        // false.
                                        if (elemCal.Attribute("iCT") != null && bool.TryParse(elemCal.Attribute("iCT").Value, out bool tempIsCachedTable))
                                        {
                                            isCachedTable = tempIsCachedTable;
                                        }
                                        if (elemCal.Attribute("iAR") != null && bool.TryParse(elemCal.Attribute("iAR").Value, out bool tempIsAlwaysCurrent))
                                        {
                                            isAlwaysRefreshFromDB = tempIsAlwaysCurrent;
                                        }
                                        // always refresh anyway
                                        if (isCachedTable || isAlwaysRefreshFromDB)
                                        {
                                            // Cached-table and always-refresh CALs are always
                                            // fetched, whatever age the visitor's stored values
                                            // have.
                                            requirements.CALLookups.Add(new DatabaseCacheLookup { LookupID = databaseLookupID, LookupValue = lookupValue, IsCachedTable = isCachedTable, IsAlwaysRefreshFromDB = isAlwaysRefreshFromDB });
                                        }
                                        else
                                        {
                                            // check for min age of table
                                            foreach (XElement elemRqParam in elemRequest.Elements("c").Where(e => e.Attribute("cal") != null && e.Attribute("cal").Value == elemCal.Attribute("id").Value))
                                            {
                                                // Elements are matched to this CAL by the exact text
                                                // of their "cal" attribute against the Cal's "id"
                                                // text, not by parsed GUID. Elements lacking "i" or
                                                // "n" are not checked.
                                                if (elemRqParam.Attribute("i") != null && elemRqParam.Attribute("n") != null)
                                                {
                                                    // get CAL Parameter
                                                    DatabaseValue visitorParam = visitor.GetDatabaseValue(elemRqParam.Attribute("n").Value);
                                                    if (visitorParam != null)
                                                    {
                                                        // "vt" is a maximum age in days, and a missing,
                                                        // non-numeric or non-positive "vt" means stored
                                                        // values never expire. For example, vt 7 with a
                                                        // value stored 8 days ago gives 8 > 7 and forces a
                                                        // fetch.
                                                        if (elemRqParam.Attribute("vt") != null && int.TryParse(elemRqParam.Attribute("vt").Value, out int cacheTimeout) && cacheTimeout > 0)
                                                        {
                                                            if (DateTime.Now.Subtract(visitorParam.UpdatedDate).TotalDays > cacheTimeout)
                                                            {
                                                                requirements.CALLookups.Add(new DatabaseCacheLookup { LookupID = databaseLookupID, LookupValue = lookupValue });
                                                                // One stale value is enough to fetch the whole CAL.
                                                                // The break stops the CAL from being added twice.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A value the visitor has never stored always forces
                                                        // a fetch for this CAL.
                                                        requirements.CALLookups.Add(new DatabaseCacheLookup { LookupID = databaseLookupID, LookupValue = lookupValue });
                                                        break;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Decision models are evaluated after the Cals section, so CAL inputs already
                // listed there are not added again.
                if (new WebDecision(elemRequest) is WebDecision webDecision && webDecision.DecisionModelDetails?.Any() == true)
                {
                    foreach (ModelDetails modelDetails in webDecision.DecisionModelDetails)
                    {
                        bool isRequired = true;
                        // Only recommenders can skip evaluation, and only when a positive cache
                        // period in minutes is configured. Every other model is always required.
                        if (modelDetails.ModelType == "Recommender" && WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheRecommendResults > 0)
                        {
                            // get existing parameters
                            List<XElement> modelParams = elemRequest.Elements("c")
                                .Where(e => e.Element("model")?.Attribute("id")?.Value == modelDetails.ModelID)
                                .ToList();
                            // The highest rank any element asks for is found, with a floor of 1.
                            // Invalid or non-positive ranks are ignored.
                            int topRank = 1;
                            foreach (XElement modelParam in modelParams)
                            {
                                if (int.TryParse(modelParam.Element("model").Attribute("Rank")?.Value, out int rank) && rank > 0)
                                {
                                    if (rank > topRank)
                                    {
                                        topRank = rank;
                                    }
                                }
                            }
                            // The model starts as not required and becomes required only if some
                            // stored rank is missing or too old.
                            isRequired = false;
                            // see if configured cache timeout has lapsed
                            if (WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheRecommendResults > 0)
                            {
                                for (int recNo = 1; recNo <= topRank; recNo++)
                                {
                                    // Per-rank parameters are found with the same ID scheme used
                                    // when reading recommendations: ModelFileID with its last two
                                    // characters replaced by rank minus one in hex.
                                    WebParameter webParam = visitor.GetParameterOnID(modelDetails.ModelFileID.Substring(0, modelDetails.ModelFileID.Length - 2) + (recNo - 1).ToString("X2"));
                                    if (webParam != null)
                                    {
                                        // For example, with a 30-minute cache a rank saved 45
                                        // minutes ago is older than now minus 30 minutes and
                                        // forces a new decision.
                                        if (webParam.Updated < DateTime.Now.AddMinutes(WebConfigurationHelper.Configuration.AppSettings.NoMinsCacheRecommendResults * -1))
                                        {
                                            // too long have passed from last save, decision needed
                                            isRequired = true;
                                            break;
                                        }
                                        // A fresh rank moves on to the next one. Every rank from 1
                                        // to topRank must be present and fresh for the model to be
                                        // skipped.
                                        continue;
                                    }
                                    else
                                    {
                                        // value not found, decision needed
                                        isRequired = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                isRequired = true;
                            }
                        }
                        // Models with a blank ModelID are never added. Duplicates by ModelID are
                        // kept once.
                        if (isRequired && !String.IsNullOrWhiteSpace(modelDetails.ModelID))
                        {
                            if (!requirements.DecisionModelDetails.Where(m => m.ModelID == modelDetails.ModelID).Any())
                            {
                                requirements.DecisionModelDetails.Add(modelDetails);

                                // get calds
                                if (modelDetails.Inputs?.Where(c => c.CALID.HasValue).Select(c => c.CALID.Value).ToList() is List<Guid> cals)
                                {
                                    // Each CAL input of a required model is added so that the
                                    // decision has its inputs, unless an entry for that id already
                                    // exists.
                                    foreach (Guid calID in cals)
                                    {
                                        if (!requirements.CALLookups.Where(c => c.LookupID == calID).Any())
                                        {
                                            // A CAL id missing from the request's CAL details, or
                                            // one whose key field resolves to blank on the
                                            // visitor, is silently skipped.
                                            CALDetails calDetails = webDecision.CALDetails.Find(c => c.DatabaseLookupID == calID);
                                            if (calDetails != null)
                                            {
                                                string key = visitor.GetValueOrKey(calDetails.DatabaseLookupFieldName);
                                                if (!String.IsNullOrWhiteSpace(key))
                                                {
                                                    // The flags are copied only when one is set.
                                                    // Otherwise a plain entry is added, which
                                                    // GetValueLookupValuesAsync counts as needing a
                                                    // profile save.
                                                    if (calDetails.IsAlwaysRefreshFromDB || calDetails.IsDatabaseCacheTable)
                                                    {
                                                        requirements.CALLookups.Add(new DatabaseCacheLookup { LookupID = calDetails.DatabaseLookupID, LookupValue = key, IsCachedTable = calDetails.IsDatabaseCacheTable, IsAlwaysRefreshFromDB = calDetails.IsAlwaysRefreshFromDB });
                                                    }
                                                    else
                                                    {
                                                        requirements.CALLookups.Add(new DatabaseCacheLookup { LookupID = calDetails.DatabaseLookupID, LookupValue = key });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return requirements;
            }
            catch (Exception ex)
            {
                // Unlike the other methods, failures here are traced but not rethrown. The caller
                // receives whatever requirements were collected before the error.
                TraceLogHelper.SendTraceError("IsDataFetchRequired", ex, null, LogLevel.Error, RealtimeLogCategory.Shared);
                return requirements;
            }
        }
    }
}
