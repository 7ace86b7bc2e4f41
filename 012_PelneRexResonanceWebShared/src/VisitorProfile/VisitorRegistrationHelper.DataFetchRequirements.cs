/*
 * Fetches the data a decision needs before it can be judged: attribute lookups (CALs) and cached
 * tables from the agent service, scores from the model service, and selection rule results.
 * CheckForDataFetchRequirements runs in three phases. It starts cached-table and CAL fetches
 * together and waits on each group, storing rows in visitorEvents.DecisionRows or values on the
 * visitor. Only after that does it build model inputs from those rows and values and score the
 * models in parallel. Lookup IDs and model file IDs already recorded on visitorEvents are skipped,
 * so repeat calls for one visitor reuse earlier work.
 */
using PelneRex.Resonance.Web.Shared.AgentModels;
using PelneRex.Resonance.Web.Shared.ConfigurationModels;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Resonance.Web.Shared.Logging;
using PelneRex.Resonance.Web.Shared.ModelService;
using PelneRex.Resonance.Web.Shared.ModelService.Models;
using PelneRex.Shared.Configuration.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
// The model service's real-time recommendation result (RecommendResult), under the name the results are read by here.
using RecommendResults = PelneRex.Resonance.Web.Shared.ModelService.Models.RecommendResult;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// Helper for VisitorRepository assigning known registration attributes to a visitor from live CAL calls
    /// or retrieving those attributes from the cache.
    /// </summary>
    public static partial class VisitorRegistrationHelper
    {
        /// <summary>
        /// Whether the decision needs data fetched for it: cached attribute lookups or decision
        /// models to score. The data fetch steps below log their errors under this name.
        /// </summary>
        public static bool RequestDecisionFetchRequired(DataFetchRequirements requirements)
        {
            // A null requirements object gives false. For example, no CAL lookups and one decision
            // model gives true.
            return requirements != null && (requirements.CALLookups.Any() || requirements.DecisionModelDetails.Any());
        }

        /// <summary>
        /// Blocks the calling thread with Task.WaitAll in each phase. Each phase catches its own
        /// exceptions, so a failure in one phase is logged and the later phases still run.
        /// </summary>
        public static void CheckForDataFetchRequirements(WebVisitor visitorDetails,
            DataFetchRequirements dblkRequirements,
            WebEventsWrapper visitorEvents,
            AgentServiceClient dataClient,
            RequestDetails requestDetails)
        {
            // Cached-table fetches. Their results become rows in visitorEvents.DecisionRows.
            List<Task<CacheTableFetchResult>> cacheTableTasks = new List<Task<CacheTableFetchResult>>();
            // Dynamic CAL fetches. Their results go either into a DecisionRows row or onto the
            // visitor, depending on IsAlwaysRefreshFromDB.
            List<Task<CacheCalFetchResult>> cacheCalTasks = new List<Task<CacheCalFetchResult>>();
            // Model scoring tasks. They are filled only after both fetch groups have finished,
            // because the model inputs are read from their results.
            List<Task<ModelScoreResult>> modelScoreTasks = new List<Task<ModelScoreResult>>();

            // Lookups are fetched only when ClientID is set and there is at least one CAL lookup.
            if (WebConfigurationHelper.ClientID != Guid.Empty && dblkRequirements.CALLookups.Any())
            {
                // Each lookup has its own try, so one bad lookup is logged and the rest of the
                // loop continues.
                foreach (DatabaseCacheLookup dbLoad in dblkRequirements.CALLookups)
                {
                    try
                    {
                        // Created on first use so the duplicate check below can run on a visitor
                        // with no recorded lookups.
                        if (visitorEvents.DatabaseLookups == null)
                        {
                            visitorEvents.DatabaseLookups = new List<DatabaseCacheLookup>();
                        }

                        // A LookupID already recorded was requested by an earlier call, so it is
                        // not fetched again.
                        if (!visitorEvents.DatabaseLookups.Where(dbl => dbl.LookupID == dbLoad.LookupID).Any())
                        {
                            // Cached tables are whole tables searched for the lookup value once
                            // fetched. Other lookups are sent to the service with the lookup
                            // value.
                            if (dbLoad.IsCachedTable)
                            {
                                // A row for this table is already in DecisionRows, so the fetch is
                                // skipped. The lookup is also not added to DatabaseLookups in this
                                // case.
                                if (visitorEvents.DecisionRows.Where(wEvt => wEvt.TableID == dbLoad.LookupID).Any())
                                {
                                    continue;
                                }

                                // Only the task is stored here. The fetch results are read after
                                // Task.WaitAll below.
                                cacheTableTasks.Add(GetCacheTableFetchResultAsync(dataClient, dbLoad));
                            }
                            else
                            {
                                //  Dynamic lookup   
                                cacheCalTasks.Add(GetCacheFetchResultAsync(dataClient, dbLoad));
                            }
                            // Recorded as soon as the fetch is queued, whatever its outcome, so a
                            // later call will not request this lookup again.
                            visitorEvents.DatabaseLookups.Add(dbLoad);
                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is logged under the name of RequestDecisionFetchRequired. Only
                        // this lookup is lost.
                        TraceLogHelper.SendTraceError(ex, nameof(RequestDecisionFetchRequired));
                    }
                }
            }

            // GetCacheTableFetchResultAsync catches its own exceptions, so each task normally
            // completes with a result carrying DbLoad.
            if (cacheTableTasks.Any())
            {
                // The CAL block below adds under the same "Cals" name with its own count.
                requestDetails?.AddMetric("Cals", cacheTableTasks.Count);
                try
                {
                    // One exception thrown here or in the loop ends this whole block, and any rows
                    // not yet added are lost.
                    Task.WaitAll(cacheTableTasks.ToArray());

                    foreach (Task<CacheTableFetchResult> op in cacheTableTasks)
                    {
                        // The task has already completed, so reading Result does not block.
                        CacheTableFetchResult dbItem = op.Result;
                        if (dbItem != null)
                        {
                            // The table could not be read from the cache or the service. A row
                            // holding only the TableID is still added, so the DecisionRows check
                            // above skips this table on later calls.
                            if (dbItem.WebTable == null)
                            {
                                TraceLogHelper.SendTraceInformation("Cached table not found {0}", global::Microsoft.Extensions.Logging.LogLevel.Information, null, dbItem.DbLoad.LookupID);
                                // This row has the table ID but no lookup value or database
                                // values.
                                visitorEvents.DecisionRows.Add(new CacheTableRow()
                                {
                                    TableID = dbItem.DbLoad.LookupID,
                                });
                            }
                            else
                            {
                                // Rows with a null LookupValue are passed over. The first row
                                // whose value matches the lookup value, ignoring case, is used.
                                // For example, "abc" matches a row keyed "ABC".
                                CacheTableRow tableRow = dbItem.WebTable.Rows
                                    .Where(row => row.LookupValue != null && row.LookupValue.Equals(dbItem.DbLoad.LookupValue, StringComparison.InvariantCultureIgnoreCase))
                                    .FirstOrDefault();
                                // If no row matches, an empty row with the table ID is added
                                // instead, which also marks the table as fetched.
                                if (tableRow != null)
                                {
                                    visitorEvents.DecisionRows.Add(tableRow);
                                }
                                else
                                {
                                    visitorEvents.DecisionRows.Add(new CacheTableRow()
                                    {
                                        TableID = dbItem.DbLoad.LookupID
                                    });
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(ex, nameof(RequestDecisionFetchRequired) + " - cacheTableTasks");
                }
            }

            // A failed CAL fetch comes back with a null CalResult and ends up in the "No rows
            // returned" branch below.
            if (cacheCalTasks.Any())
            {
                requestDetails?.AddMetric("Cals", cacheCalTasks.Count);
                try
                {
                    // Waits for every dynamic lookup before any result is applied, so results are
                    // applied in the order the lookups were queued.
                    Task.WaitAll(cacheCalTasks.ToArray());
                    foreach (Task<CacheCalFetchResult> op in cacheCalTasks)
                    {
                        CacheCalFetchResult dbItem = op.Result;
                        if (dbItem != null)
                        {
                            // A null CalResult or a null Result dictionary both count as no rows.
                            if (dbItem.CalResult?.Result != null)
                            {
                                // Lookups that always refresh are kept as a row in DecisionRows
                                // under the lookup ID, with the lookup value, and are not written
                                // onto the visitor.
                                if (dbItem.DbLoad.IsAlwaysRefreshFromDB)
                                {
                                    CacheTableRow tableRow = new CacheTableRow()
                                    {
                                        TableID = dbItem.DbLoad.LookupID,
                                        LookupValue = dbItem.DbLoad.LookupValue
                                    };

                                    // Each key of the result becomes one attribute. Its list of
                                    // strings holds that attribute's values.
                                    foreach (KeyValuePair<string, List<string>> dbVal in dbItem.CalResult.Result)
                                    {
                                        // Returns null only when the conversion throws. Such
                                        // attributes are left out of the row.
                                        DatabaseValue value = ConvertToDatabaseValue(dbItem.CalResult, dbVal);
                                        if (value != null)
                                        {
                                            tableRow.DatabaseValues.Add(value);
                                        }
                                    }

                                    // Model inputs with a matching CALID read this row before they
                                    // look at the visitor's values.
                                    visitorEvents.DecisionRows.Add(tableRow);
                                }
                                else
                                {
                                    // Other lookups are merged into the visitor's stored database
                                    // values. Model inputs then read them through
                                    // visitorDetails.GetDatabaseValue.
                                    visitorDetails.UpdateDatabaseValues(dbItem.CalResult);
                                }
                            }
                            else
                            {
                                // Logged at information level. Nothing is stored for the lookup,
                                // but it stays recorded in DatabaseLookups.
                                TraceLogHelper.SendTraceInformation("No rows returned for the lookup value {0}/{1}",
                                    global::Microsoft.Extensions.Logging.LogLevel.Information, null,
                                    dbItem.DbLoad.LookupID, dbItem.DbLoad.LookupValue);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(ex, nameof(RequestDecisionFetchRequired) + " - cacheCalResults");
                }
            }

            // Runs after both fetch blocks, so the inputs below see the rows and visitor values
            // they produced.
            if (dblkRequirements.DecisionModelDetails != null && dblkRequirements.DecisionModelDetails.Any())
            {
                if (visitorEvents.ModelDetails == null)
                {
                    visitorEvents.ModelDetails = new List<ModelDetails>();
                }

                // Built lazily, only when some model actually needs scoring. Every scoring task of
                // this call then shares the one client.
                ModelServiceClient mlClient = null;

                // Each model has its own try, so a failure while building one model's inputs skips
                // only that model.
                foreach (ModelDetails model in dblkRequirements.DecisionModelDetails)
                {
                    try
                    {
                        // A model whose ModelFileID is already in visitorEvents.ModelDetails was
                        // scored earlier and is skipped.
                        if (visitorEvents.ModelDetails.Where(dbl => dbl.ModelFileID == model.ModelFileID).Any())
                        {
                            continue;
                        }

                        // By the time any task captures mlClient it has been assigned, and it is
                        // not reassigned afterwards.
                        if (mlClient == null)
                        {
                            mlClient = new ModelServiceClient(WebConfigurationHelper.Configuration.AppSettings.PelneRexMLServiceAddress,
                                WebConfigurationHelper.Configuration.AppSettings.AMLClientID);
                        }

                        // Logged before the inputs are gathered. The request itself goes out
                        // inside the task queued below.
                        TraceLogHelper.SendTraceInformation("About to predict model " + model.Name + ". APIID = " + model.ModelID,
                            LogLevel.Information, null, RealtimeLogCategory.Shared);
                        // One entry per model input, in the order of model.Inputs.
                        // GetModelScoreResult pairs this list by position with the input names.
                        List<string> vals = new List<string>();
                        foreach (ModelInputField item in model.Inputs)
                        {
                            // If no value is found below, the input still takes its slot, so later
                            // inputs keep their positions.
                            string lookupValue = string.Empty;
                            DatabaseValue dbVal = null;

                            // An input tied to a CAL is first looked up in the DecisionRows row of
                            // that CAL ID.
                            if (item.CALID.HasValue)
                            {
                                // Only the first row with that TableID is used.
                                CacheTableRow cachedTable = visitorEvents.DecisionRows.Where(rw => rw.TableID == item.CALID.Value).FirstOrDefault();
                                if (cachedTable != null)
                                {
                                    // A value found here is copied into lookupValue in the same
                                    // way as a value found on the visitor.
                                    dbVal = cachedTable.GetDatabaseValue(item.ParameterName);
                                    // Only the first attribute value is sent to the model.
                                    if (dbVal != null && dbVal.AttributeValues != null && dbVal.AttributeValues.Any())
                                    {
                                        lookupValue = dbVal.AttributeValues[0];
                                    }
                                }
                            }

                            // Also reached when the CAL row had no attribute of that name. In that
                            // case the visitor's database values are tried, and then the request
                            // parameters.
                            if (dbVal == null)
                            {
                                dbVal = visitorDetails.GetDatabaseValue(item.ParameterName);
                                if (dbVal != null && dbVal.AttributeValues != null && dbVal.AttributeValues.Any())
                                {
                                    lookupValue = dbVal.AttributeValues[0];
                                }
                                else
                                {
                                    //  Check if a parameter
                                    WebParameter param = visitorDetails.GetParameterOnName(item.ParameterName);
                                    // Parameters are used only when the visitor has no database
                                    // value with values for this name.
                                    if (param != null)
                                    {
                                        if (param.Value != null)
                                        {
                                            lookupValue = param.Value.ToString();
                                        }
                                    }
                                }
                            }
                            // Added whatever the source, so the positions of vals match the
                            // positions of model.Inputs.
                            vals.Add(lookupValue);
                        }

                        // vals is a new list on each pass, so each task captures its own inputs.
                        modelScoreTasks.Add(Task.Run(() => GetModelScoreResult(mlClient, model, vals)));
                    }
                    catch (Exception ex)
                    {
                        TraceLogHelper.SendTraceError(ex, nameof(RequestDecisionFetchRequired) + " - model score");
                    }
                }
            }

            // GetModelScoreResult catches its own errors, so a failed model still completes with a
            // result whose score fields are null.
            if (modelScoreTasks.Any())
            {
                try
                {
                    requestDetails?.AddMetric("Models", modelScoreTasks.Count);
                    // Waits for all models. Results are then applied in the order the models were
                    // listed.
                    Task.WaitAll(modelScoreTasks.ToArray());
                    foreach (Task<ModelScoreResult> op in modelScoreTasks)
                    {
                        if (op.Result != null)
                        {
                            ModelScoreResult dbItem = op.Result;
                            // Recommenders return a ranked product list. Other models return a
                            // table of field names and values.
                            if (dbItem.Model.ModelType == "Recommender")
                            {
                                if (dbItem.RecommendResults != null)
                                {
                                    // The full list is still stored in the "FF" value below. Only
                                    // the per-rank values are limited by recsToReturn.
                                    int recsToReturn = dbItem.RecommendResults.Results.Count;

                                    if (recsToReturn > 0)
                                    {
                                        // With at most 255 ranks, l runs from 0 to 254, so the
                                        // per-rank keys end at "FE" and never reach the "FF" key
                                        // used for the full list.
                                        if (recsToReturn > 255)
                                        {
                                            recsToReturn = 255; //  Keep this for backwards-compatibility
                                        }

                                        TraceLogHelper.SendTraceInformation($"Recommender {dbItem.Model.Name} returned {dbItem.RecommendResults.Results.Count} rankings. First ranked recommendation was '{dbItem.RecommendResults.Results[0].ProductID}'",
                                                           LogLevel.Information, null, RealtimeLogCategory.Shared);

                                        // Taken once, so the list value and every rank value get
                                        // the same timestamp.
                                        DateTime dt = DateTime.Now;
                                        // The last two characters of ModelFileID are replaced by
                                        // "FF". For example, "ABC100" gives "ABC1FF", which holds
                                        // every product ID in rank order. An ID shorter than two
                                        // characters makes Substring throw, and the outer catch
                                        // ends this block.
                                        visitorDetails.SetValue(dbItem.Model.ModelFileID.Substring(0, dbItem.Model.ModelFileID.Length - 2) + "FF",
                                            dbItem.Model.Name ?? "",
                                            dbItem.RecommendResults.Results.Select(r => r.ProductID).ToList(), false, true, dt);


                                        // Each rank gets its own key, named ModelName_1,
                                        // ModelName_2 and so on.
                                        for (int l = 0; l < recsToReturn; ++l)
                                        {
                                            // The rank index is written as two uppercase hex
                                            // digits. For example, ModelFileID "ABC100" at l = 10
                                            // gives "ABC10A".
                                            visitorDetails.SetValue(dbItem.Model.ModelFileID.Substring(0, dbItem.Model.ModelFileID.Length - 2) + l.ToString("X2"),
                                                $"{dbItem.Model.Name}_{l + 1}",
                                                dbItem.RecommendResults.Results[l].ProductID, true, true, dt);
                                            // This add sits inside the rank loop.
                                            visitorEvents.ModelDetails.Add(dbItem.Model);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Row 0 holds the field names and row 1 the values, so fewer than
                                // two rows means there is nothing to score.
                                if (dbItem.Results != null && dbItem.Results.Count > 1)
                                {
                                    int outFieldIndex = 0;
                                    // These are the field names from the header row. They are
                                    // compared with the model's OutputField to choose a column.
                                    List<string> inputFieldvalues = dbItem.Results[0];

                                    //  If only one input, assume the input is what you want to measure, otherwise 
                                    //  take care to measure the correct field.
                                    if (inputFieldvalues.Count > 1 && !string.IsNullOrWhiteSpace(dbItem.Model.OutputField))
                                    {
                                        // Names are compared ignoring case. For example, header
                                        // ["age","Score"] with OutputField "score" gives column 1.
                                        // With no match the column stays 0.
                                        for (int i = 0; i < inputFieldvalues.Count; ++i)
                                        {
                                            // The first matching column wins, so a repeated name
                                            // resolves to its first position.
                                            if (dbItem.Model.OutputField.Equals(inputFieldvalues[i], StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                outFieldIndex = i;
                                                break;
                                            }
                                        }
                                    }

                                    // Only the first data row is read.
                                    string valString = dbItem.Results[1][outFieldIndex];

                                    // TryParse uses the current culture's number format. A
                                    // non-numeric value goes to the error branch.
                                    if (double.TryParse(valString, out double val))
                                    {
                                        // The score is stored under the full ModelFileID.
                                        // Recommenders instead use derived keys.
                                        visitorDetails.SetValue(dbItem.Model.ModelFileID, dbItem.Model.Name, val);
                                        TraceLogHelper.SendTraceInformation("Model " + dbItem.Model.Name + " returned score of " + valString,
                                        LogLevel.Information, null, RealtimeLogCategory.Shared);
                                        visitorEvents.ModelDetails.Add(dbItem.Model);
                                    }
                                    else
                                    {
                                        //  Error occurred
                                        string errorValue = dbItem.Results[1][dbItem.Results[1].Count - 1];
                                        // The last column of the value row is treated as the error
                                        // text. A blank value there produces no log entry.
                                        if (!string.IsNullOrWhiteSpace(errorValue))
                                        {
                                            TraceLogHelper.SendTraceInformation("Model " + dbItem.Model.Name + " predict failed with error: " + errorValue,
                                          LogLevel.Warning, null, RealtimeLogCategory.Shared);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogHelper.SendTraceError(ex, nameof(RequestDecisionFetchRequired) + " - modelScoreResults");
                }
            }

            TraceLogHelper.SendTraceInformation("Completed CAL and Model Score checks", LogLevel.Information, null, RealtimeLogCategory.Shared);
        }

        /// <summary>
        /// Returns a plain attribute holding the value list, a JSON attribute, or null if building
        /// it throws. CheckForDataFetchRequirements drops the null case.
        /// </summary>
        internal static DatabaseValue ConvertToDatabaseValue(CALLookupResult cALLookupResult, KeyValuePair<string, List<string>> dbVal)
        {
            try
            {
                // JSON handling applies only when the lookup result is marked as a JSON document.
                if (cALLookupResult.IsJsonDocument)
                {
                    // An attribute with zero or several values is kept as plain values, even in a
                    // JSON document.
                    if (dbVal.Value?.Count == 1)
                    {
                        try //  Validate that value is indeed a JSON object - the dang detector just check the brackets
                        {
                            // The value is trimmed first, so surrounding whitespace does not stop
                            // parsing. Text that is not JSON throws and is handled by the inner
                            // catch.
                            JToken jToken = JToken.Parse(dbVal.Value[0].Trim());
                            JObject jObject = null;

                            // An object is used as it is. For an array, only its first element is
                            // used, and only if that element is an object. For example,
                            // [{"a":1},{"a":2}] keeps {"a":1}.
                            if (jToken is JObject jo)
                            {
                                jObject = jo;
                            }
                            else if (jToken is JArray ja && ja.Count > 0)
                            {
                                // Take the first element if it's a container
                                if (ja[0] is JObject firstObj)
                                {
                                    jObject = firstObj;
                                }
                            }

                            // Scalars, empty arrays and arrays that start with a non-object fall
                            // through to the plain-value branch.
                            if (jObject != null)
                            {
                                return new DatabaseValue
                                {
                                    AttributeName = dbVal.Key,
                                    ValueJSON = jObject,
                                    IsJSON = true,
                                    UpdatedDate = DateTime.Now
                                };
                            }
                            else
                            {
                                // Valid JSON that is not an object is kept as plain text values,
                                // so the decision still receives the raw string.
                                TraceLogHelper.SendTraceInformation("Unable to parse JSON for decision", LogLevel.Error, null, RealtimeLogCategory.Shared);
                                TraceLogHelper.SendVerboseEntry("X", "Invalid JSON Parameter", "", dbVal.Value[0], RealtimeLogCategory.Shared);
                                return new DatabaseValue()
                                {
                                    AttributeName = dbVal.Key,
                                    AttributeValues = dbVal.Value,
                                    UpdatedDate = DateTime.Now
                                };
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "Unable to parse JSON for decision");
                            TraceLogHelper.SendVerboseEntry("X", "Invalid JSON Parameter", "", dbVal.Value[0], RealtimeLogCategory.Shared);

                            return new DatabaseValue()
                            {
                                AttributeName = dbVal.Key,
                                AttributeValues = dbVal.Value,
                                UpdatedDate = DateTime.Now
                            };
                        }
                    }
                }

                // Used for any result not marked as JSON, and for JSON-document attributes without
                // exactly one value.
                return new DatabaseValue()
                {
                    AttributeName = dbVal.Key,
                    AttributeValues = dbVal.Value,
                    UpdatedDate = DateTime.Now
                };
            }
            catch (Exception ex)
            {
                // Returning null here tells the caller to leave this attribute out.
                TraceLogHelper.SendTraceError(ex, nameof(ConvertToDatabaseValue));
                return null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through Task.Run and calls the model service synchronously.
        /// The input names are paired with vals by position.
        /// </summary>
        private static ModelScoreResult GetModelScoreResult(ModelServiceClient modelClient, ModelDetails model, List<string> vals)
        {
            try
            {
                // Recommenders get a ranked list back. Other models get rows of strings whose
                // first row holds the field names.
                if (model.ModelType == "Recommender")
                {
                    // model.Inputs supplies both the names here and, through the caller, the
                    // values, so both lists follow the same order.
                    RecommendResults result = modelClient.GetPredictRecommendResults_Realtime(model.ModelID,
                        model.Inputs.Select(i => i.InputName).ToList(),
                        vals
                        );
                    return new ModelScoreResult()
                    {
                        Model = model,
                        RecommendResults = result
                    };
                }
                else
                {
                    // The caller reads row 0 of this result as field names and row 1 as values.
                    List<List<string>> result = modelClient.GetPredictResults_Realtime(model.ModelID,
                        model.Inputs.Select(i => i.InputName).ToList(),
                        vals
                        );


                    return new ModelScoreResult()
                    {
                        Model = model,
                        Results = result
                    };
                }
            }
            catch (Exception ex)
            {
                TraceLogHelper.SendTraceError(ex, "GetModelScoreResultAsync");
                // Results is null here, so the caller skips this model and goes on with the
                // remaining score results.
                return new ModelScoreResult() { Model = model };
            }
        }

        /// <summary>
        /// Fetches one dynamic lookup from the agent service and pairs the result with its request,
        /// so the caller can tell which lookup it belongs to.
        /// </summary>
        private static async Task<CacheCalFetchResult> GetCacheFetchResultAsync(AgentServiceClient dataClient, DatabaseCacheLookup dbLoad)
        {
            try
            {
                TraceLogHelper.SendTraceInformation("Requesting cached attribute data {0}/{1}",
                       global::Microsoft.Extensions.Logging.LogLevel.Information, null,
                       dbLoad.LookupID.ToString(), dbLoad.LookupValue);
                // IsSmartRule is passed through from the lookup to the request.
                CALLookupResult cALLookupResult = await dataClient.GetCALDataAsync(new CALLookupRequest()
                {
                    CALID = dbLoad.LookupID,
                    LookupValue = dbLoad.LookupValue,
                    IsSmartRule = dbLoad.IsSmartRule,
                })
                    .ConfigureAwait(false);

                TraceLogHelper.SendTraceInformation("Received cached attribute data {0}/{1}",
                           global::Microsoft.Extensions.Logging.LogLevel.Information, null,
                           dbLoad.LookupID.ToString(), dbLoad.LookupValue);

                return new CacheCalFetchResult
                {
                    DbLoad = dbLoad,
                    CalResult = cALLookupResult
                };
            }
            catch (Exception ex)
            {
                // The result still carries DbLoad but has a null CalResult, which the caller logs
                // as no rows.
                TraceLogHelper.SendTraceError(ex, nameof(CacheCalFetchResult));
                return new CacheCalFetchResult
                {
                    DbLoad = dbLoad
                };

            }
        }

        /// <summary>
        /// Solo table CAL. Atempt to retrieve from cache and if not present
        /// executes a CAL and caches the result in cache
        /// </summary>
        private static async Task<CacheTableFetchResult> GetCacheTableFetchResultAsync(AgentServiceClient dataClient, DatabaseCacheLookup dbLoad)
        {
            // The whole method is wrapped so that any failure still returns a result naming the
            // lookup. The caller then adds an empty row for that table.
            try
            {
                CacheTable webTable = null;
                string cacheTable = null;

                // The same meta cache instance is used for both the read and the write below.
                CacheAccess metaWebCache = await WebCacheAccess.Instance.GetMetaWebCacheAsync().ConfigureAwait(false);

                // Tables that always refresh bypass the cache here and are not written back to it
                // later.
                if (!dbLoad.IsAlwaysRefreshFromDB)   //  Force a refresh of this sort of table
                {
                    cacheTable = await metaWebCache.GetAsync(dbLoad.LookupID.ToString().ToLower()).ConfigureAwait(false);
                }
                // A blank cache entry is treated the same as a missing one.
                if (!string.IsNullOrWhiteSpace(cacheTable))
                {
                    try
                    {
                        XElement element = XElement.Parse(cacheTable);
                        webTable = new CacheTable();
                        webTable.SetXML(element);

                        // A lifetime of zero or less means the cached copy never expires by age.
                        if (webTable.TableLifetime > 0)
                        {
                            // The age is measured in days from UpdateDate to UtcNow. For example,
                            // a lifetime of 7 with an UpdateDate 8 days ago discards the copy and
                            // forces a reload.
                            TimeSpan span = DateTime.UtcNow.Subtract(webTable.UpdateDate);
                            if (span.TotalDays > webTable.TableLifetime)
                            {
                                cacheTable = null;
                                webTable = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A cache entry that cannot be parsed is discarded, and the table is
                        // reloaded from the service.
                        TraceLogHelper.SendTraceError(ex, "Error parsing cache table");
                        cacheTable = null;
                        webTable = null;
                    }
                }
                // Reached on a cache miss, an expired copy, a parse failure, or a table that
                // always refreshes.
                if (string.IsNullOrWhiteSpace(cacheTable))
                {
                    TraceLogHelper.SendTraceInformation("Refreshing {0} cached table from the database",
                        global::Microsoft.Extensions.Logging.LogLevel.Information, null, dbLoad.LookupID);

                    // Returns the table as an XML string, which is parsed below.
                    cacheTable = await dataClient.GetCachedTableAsync(dbLoad.LookupID).ConfigureAwait(false);

                    TraceLogHelper.SendTraceInformation("Retrieved {0} cached table from the database",
                        global::Microsoft.Extensions.Logging.LogLevel.Information, null, dbLoad.LookupID);

                    // Only tables not marked always-refresh are written back, which keeps the
                    // cache read and write rules in step.
                    if (!dbLoad.IsAlwaysRefreshFromDB)
                    {
                        await metaWebCache.PutAsync(dbLoad.LookupID.ToString(), cacheTable).ConfigureAwait(false);
                        TraceLogHelper.SendTraceInformation("Saved {0} cached table ",
                            global::Microsoft.Extensions.Logging.LogLevel.Information, null, dbLoad.LookupID);
                    }

                    // A blank or unparseable reply leaves webTable null. The caller then adds an
                    // empty row for the table.
                    if (!string.IsNullOrWhiteSpace(cacheTable))
                    {
                        try
                        {
                            XElement element = XElement.Parse(cacheTable);
                            webTable = new CacheTable();
                            webTable.SetXML(element);
                        }
                        catch (Exception ex)
                        {
                            TraceLogHelper.SendTraceError(ex, "Error parsing cache table");
                        }
                    }
                }

                // WebTable is null whenever no usable table was obtained.
                return new CacheTableFetchResult
                {
                    DbLoad = dbLoad,
                    WebTable = webTable
                };
            }
            catch (Exception ex)
            {
                // The result still carries DbLoad, so the caller can record an empty row for the
                // table.
                TraceLogHelper.SendTraceError(ex, nameof(GetCacheTableFetchResultAsync));
                return new CacheTableFetchResult
                {
                    DbLoad = dbLoad
                };
            }
        }

        /// <summary>
        /// Asks the agent service for all listed selection rule results in one call and records
        /// them in the visitor's history.
        /// </summary>
        public static async Task CheckForSelectionRuleRequirementsAsync(WebVisitor visitorDetails,
            DecisionSelectionRuleDefiniton dblkRequirements,
            WebEventsWrapper visitorEvents,
            AgentServiceClient dataClient,
            RequestDetails requestDetails)
        {
            try
            {
                // Nothing is requested unless ClientID is set.
                if (WebConfigurationHelper.ClientID != Guid.Empty)
                {
                    // A null definition or one with no rule IDs leaves the history unchanged.
                    if (dblkRequirements != null && dblkRequirements.SelectionRuleIDs.Any())
                    {
                        SelectionRuleArgs srlArgs = new SelectionRuleArgs()
                        {
                            KeyValues = dblkRequirements.KeyFieldNames,
                            SelectionRuleIDs = dblkRequirements.SelectionRuleIDs
                        };
                        // Counts one service call, not the number of rules.
                        requestDetails?.AddMetric("DatabaseRules", 1);
                        TraceLogHelper.SendTraceInformation("Requesting database rule results for {0} rule(s)",
                                   global::Microsoft.Extensions.Logging.LogLevel.Information, null,
                                   dblkRequirements.SelectionRuleIDs.Count);
                        // A null reply fails on Count below, which ends in the catch, and no
                        // results are recorded.
                        List<SelectionRuleResult> serviceItems = await dataClient.GetSelectionRuleResultsAsync(srlArgs)
                            .ConfigureAwait(false);
                        TraceLogHelper.SendTraceInformation("Received database rule results for {0} rule(s)",
                                   global::Microsoft.Extensions.Logging.LogLevel.Information, null,
                                   serviceItems.Count);
                        // Created on first use so the results below can be added.
                        if (visitorDetails.History.SelectionRuleResults == null)
                        {
                            visitorDetails.History.SelectionRuleResults = new List<VisitorSelectionRuleResult>();
                        }

                        // Each result is matched to the history by RuleID, which is the result's
                        // VersionControlID. An existing entry is updated, otherwise a new one is
                        // added.
                        foreach (SelectionRuleResult item in serviceItems)
                        {
                            // Only the first history entry with that RuleID is updated.
                            VisitorSelectionRuleResult result = visitorDetails.History.SelectionRuleResults
                                .Where(r => r.RuleID == item.VersionControlID).FirstOrDefault();
                            if (result == null)
                            {
                                visitorDetails.History.SelectionRuleResults.Add(new VisitorSelectionRuleResult
                                {
                                    RuleID = item.VersionControlID,
                                    Result = item.Passed,
                                    ResultDate = DateTime.Now
                                });
                            }
                            else
                            {
                                // The time is taken again for each rule, so entries written in one
                                // call can differ slightly in ResultDate.
                                result.Result = item.Passed;
                                result.ResultDate = DateTime.Now;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so a failed rule request leaves the
                // history as it was before the call.
                TraceLogHelper.SendTraceError(ex, nameof(RequestDecisionFetchRequired) + " - SR");

            }
        }

        /// <summary>
        /// Builds a new list on each call from configuration, trimming both names so padded entries
        /// still match.
        /// </summary>
        internal static List<ParamterToDataMapping> GetParameterTDataMappings()
        {
            List<ParamterToDataMapping> mappings = new List<ParamterToDataMapping>();

            // Entries keep their configured order. No duplicates are removed.
            foreach (ParameterToDataMappingConfig mapping in WebConfigurationHelper.Configuration.AppSettings.ParameterToDataMappings)
            {
                mappings.Add(new ParamterToDataMapping()
                {
                    ParameterName = mapping.ParameterName.Trim(),
                    CALName = mapping.CALName.Trim(),
                });
            }

            return mappings;
        }
    }
}
