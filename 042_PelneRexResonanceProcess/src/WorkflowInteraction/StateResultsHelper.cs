/*
 * Builds per-day fulfillment-state reports from channel execution results, and combines finished
 * reports by adding or dividing them. GetWidgetChannelOverviewResults turns reporting metrics into
 * fulfillment metrics and a search, then calls the internal GetSummaryStateResults with a channel
 * collection it has already loaded. GetSummaryStateResults reads live rows by UTC day and, for
 * past reporting days, historic rows by integer date ID. It folds those rows into one
 * FulfillmentStateResults per metric, holding one AggregatedStateResult per reporting day, and
 * then fills in zero entries for days with no rows. AddStateResults and DivideStateResults work
 * only on results already built, matching their entries by ResultTimestamp.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static class StateResultsHelper
    {
        /// <summary>
        /// Returns results in the order of args.ReportingMetrics, at most one per metric.
        /// HighLevelOnly is forced on, so the per-interaction breakdown is never built for this
        /// caller. Throws when ReportingMetrics is null. Any exception is logged and rethrown.
        /// </summary>
        public static List<FulfillmentStateResults> GetWidgetChannelOverviewResults(string opsConnectionString, ChannelOverviewArgs args)
        {
            try
            {
                // The channel filter is added below only when the caller asks for a single
                // channel. Leaving it null also lets GetSummaryStateResults expand Targeted and
                // Duplicates metrics across channels that share a label.
                FulfillmentResultsSearchArgs searchParams = new FulfillmentResultsSearchArgs
                {
                    StartDate = args.StartDate,
                    EndDate = args.EndDate,
                    HighLevelOnly = true,
                    InteractionID = args.InteractionID,
                    OfferID = args.OfferID,
                    WorkflowAssociationID = args.WorkflowAssociationID
                };

                if (args.IsFilteredOnSingleChannel)
                {
                    searchParams.ChannelIDFilter = args.ChannelID;
                }

                var fulfillmentMetrics = new List<IFulfillmentMetric>();

                // This null check must come before any use of ReportingMetrics. The Where call
                // further down, and the final loop, would otherwise throw a NullReferenceException
                // instead of the specific workflow exception.
                if (args.ReportingMetrics == null)
                {
                    throw WorkflowInteractionException.NoReportingMetricsProvided();
                }
                else
                {
                    foreach (var reportingMetric in args.ReportingMetrics)
                    {
                        // Metrics that are already fulfillment metrics are copied into the search
                        // list as they stand. Other metrics are left for the channel to resolve
                        // below.
                        if (reportingMetric.IsFulfilmentMetric)
                        {
                            fulfillmentMetrics.Add(
                                new FulfillmentMetric
                                {
                                    ID = reportingMetric.ID,
                                    ChannelID = reportingMetric.ChannelID,
                                    Name = reportingMetric.Name
                                });
                        }
                    }
                }

                // The collection is loaded once here and passed on to the internal overload, so
                // the lookup below and the summary search use the same channels.
                var channels = CollectionPersistence.GetObjectCollection<Channels>(opsConnectionString, false);
                var channel = channels.GetObject(args.ChannelID);
                // The channel can append the fulfillment metrics it needs for non-fulfillment
                // reporting metrics to the list passed by ref. This is only done when such metrics
                // exist and the channel was found.
                if (args.ReportingMetrics.Where(mtc => mtc.IsFulfilmentMetric == false).Any() && channel != null)
                {
                    channel.GetFulfillmentMetricsForReportingMetrics(args.ReportingMetrics, ref fulfillmentMetrics);
                }

                searchParams.FulfillmentStates = fulfillmentMetrics;

                var interimResults = GetSummaryStateResults(opsConnectionString, searchParams, channels);
                if (interimResults == null)
                {
                    throw WorkflowInteractionException.InterimResultsReturnedAsNull();
                }

                var results = new List<FulfillmentStateResults>();

                // Fulfillment metrics take the first summary entry whose metric ID matches. Other
                // metrics are computed by the channel from all interim results. A metric with no
                // result is dropped rather than added as null.
                foreach (var metric in args.ReportingMetrics)
                {
                    if (metric.IsFulfilmentMetric)
                    {
                        var fulfillmentStateResults = interimResults.Where(fsr => fsr.FulfillmentMetric != null && fsr.FulfillmentMetric.ID == metric.ID);
                        var result = fulfillmentStateResults.FirstOrDefault();
                        if (result != null)
                        {
                            results.Add(result);
                        }
                    }
                    else if (channel != null)
                    {
                        FulfillmentStateResults result = channel.GetReportingMetricResult(metric, interimResults);
                        if (result != null)
                        {
                            results.Add(result);
                        }
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                // Logs the exception under the business error category and rethrows with "throw;"
                // so that the original stack trace is kept.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Public entry point for callers that hold no channel collection. It loads the channels
        /// and then delegates to the internal overload.
        /// </summary>
        public static List<FulfillmentStateResults> GetSummaryStateResults(string opsConnectionString, FulfillmentResultsSearchArgs searchParam)
        {
            try
            {
                var channels = CollectionPersistence.GetObjectCollection<Channels>(opsConnectionString, false);

                return GetSummaryStateResults(opsConnectionString, searchParam, channels);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Mutates searchParam: a null FulfillmentStates is replaced with an empty list. The result
        /// has one FulfillmentStateResults per requested metric. Entries with matched rows come
        /// first, in the order they were first met in the sorted rows; metrics with no rows are
        /// appended afterwards, one per requested metric not already present. Each entry holds one
        /// AggregatedStateResult per reporting day from startDay to endDay, plus any other days its
        /// rows fell on.
        /// </summary>
        internal static List<FulfillmentStateResults> GetSummaryStateResults(string opsConnectionString, FulfillmentResultsSearchArgs searchParam, Channels channels)
        {
            try
            {
                var results = new List<FulfillmentStateResults>();

                if (searchParam.FulfillmentStates == null)
                {
                    searchParam.FulfillmentStates = new List<IFulfillmentMetric>();
                    LoggerHelper.Log($"GetSummaryStateResults. Fulfillment states is null", TraceEventType.Information, "Business Error");
                }

                // searchIDs is the set of state IDs queried in both tables. lookupIDs maps each
                // extra ID added for a cloned channel back to the ID of the metric that requested
                // it.
                var searchIDs = searchParam.FulfillmentStates.Select(fS => fS.ID).ToList();
                Dictionary<Guid, Guid> lookupIDs = new Dictionary<Guid, Guid>();

                if (searchParam.ChannelIDFilter == null)
                {
                    // Let us add the sub dataflow ids for the state contollers.
                    // 1. Get the channel controller
                    // 2. Get the duplicate sub dataflow id
                    // 3. Add it to the aggregate results.

                    foreach (var stateController in searchParam.FulfillmentStates)
                    {
                        // Only metrics with these exact names are expanded, and only when they
                        // carry a channel ID.
                        if (stateController.Name == "Targeted" || stateController.Name == "Duplicates")
                        {
                            if (stateController.ChannelID != null)
                            {
                                var channel = channels.GetObject(stateController.ChannelID.Value);
                                if (channel == null)
                                {
                                    LoggerHelper.Log($"GetSummaryStateResults. State Channel ID is null", TraceEventType.Information, "Business Error");
                                    continue;
                                }
                                // The clone list includes the metric's own channel, since it
                                // shares its own label. For Targeted, each clone's channel ID is
                                // searched as is. For Duplicates, each clone's ID is passed
                                // through GetDuplicateMetricID.
                                var channelClones = channels.Where(chnl => chnl.ChannelLabel == channel!.ChannelLabel).ToList();
                                foreach (var channelClone in channelClones)
                                {
                                    // Updating duplicate controllers
                                    var searchID = channelClone.ID;
                                    if (stateController.Name == "Duplicates")
                                    {
                                        searchID = ChannelDataflowBase.GetDuplicateMetricID(searchID);
                                    }
                                    // An ID already in the search list is neither added again nor
                                    // remapped. An ID that a metric requested directly therefore
                                    // keeps reporting under that metric, and the first metric to
                                    // add a clone ID owns it.
                                    if (!searchIDs.Contains(searchID))
                                    {
                                        searchIDs.Add(searchID);
                                        lookupIDs[searchID] = stateController.ID;
                                    }
                                }
                            }
                        }
                    }
                }

                var filterInteractionIDs = new List<Guid>();

                using (var dataContext = new InteractionWorkflowDataContext(opsConnectionString, false))
                {
                    // Two day ranges are kept. utcStartDay and utcEndDay are UTC calendar days
                    // used to filter live rows by DateLastUpdated. startDay, endDay and today are
                    // reporting-date days used for historic DateIDs and for the zero-filling. With
                    // no EndDate, both ends default to the current day.
                    DateTime utcTimeNow = DateTime.UtcNow;
                    DateTime utcEndDay = utcTimeNow.Date;
                    DateTime currentDate = dataContext.ConvertToReportingDate(utcTimeNow);
                    DateTime today = currentDate.Date;
                    DateTime endDay = today;

                    currentDate = searchParam.StartDate.ToUniversalTime();
                    DateTime utcStartDay = currentDate.Date;

                    DateTime startDay = dataContext.ConvertToReportingDate(currentDate);
                    startDay = startDay.Date;

                    if (searchParam.EndDate != null)
                    {
                        currentDate = searchParam.EndDate.Value.ToUniversalTime();
                        // Rebuilding the DateTime from year, month and day drops the time of day,
                        // like .Date does, but the new value has Unspecified kind.
                        utcEndDay = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day);

                        currentDate = dataContext.ConvertToReportingDate(searchParam.EndDate.Value.ToUniversalTime());
                        endDay = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day);
                    }

                    // A start after the end is pulled back to the end, so the search covers that
                    // single day instead of an empty range.
                    if (utcStartDay > utcEndDay)
                    {
                        utcStartDay = utcEndDay;
                    }
                    if (startDay > endDay)
                    {
                        startDay = endDay;
                    }

                    if (searchParam.InteractionID != null)
                    {
                        // One file ID is widened to every file ID that shares its
                        // VersionControlID, so rows recorded against any version of the
                        // interaction match. If no file is found the list stays empty, and the
                        // interaction filter below then matches no rows.
                        var file = dataContext.Context.Files
                                    .Where(fl => fl.ID == searchParam.InteractionID.Value)
                                    .Select(fl => new { fl.VersionControlID, fl.Type })
                                    .FirstOrDefault();
                        if (file != null)
                        {
                            // get the interaction ids from the file table for the interaction id.
                            filterInteractionIDs = dataContext.Context.Files.Where(fl => fl.VersionControlID == file.VersionControlID).Select(fl => fl.ID).ToList();
                        }
                    }
                    List<Guid> filterOfferIDs = new List<Guid>();
                    // A single OfferID takes precedence over the OfferIDs list. If the OfferID's
                    // file is not found, the list stays empty and no offer filter is applied at
                    // all. This differs from the interaction case above.
                    if (searchParam.OfferID != null)
                    {
                        // get the offer ids from the file table for the offer id.
                        var file = dataContext.Context.Files
                                    .Where(fl => fl.ID == searchParam.OfferID.Value)
                                    .Select(fl => new { fl.VersionControlID, fl.Type })
                                    .FirstOrDefault();
                        if (file != null)
                        {
                            filterOfferIDs = dataContext.Context.Files.Where(fl => fl.VersionControlID == file.VersionControlID).Select(fl => fl.ID).ToList();
                        }
                    }
                    else if (searchParam.OfferIDs?.Any() == true)
                    {
                        filterOfferIDs = searchParam.OfferIDs;
                    }
                    List<StateResultItem>? stateItems = null;
                    // read from the ChannelExecutionResult
                    var query = dataContext.ChannelExecutionResults.Where(r =>
                        r.DateLastUpdated >= utcStartDay
                        && r.DateLastUpdated < utcEndDay.AddDays(1)
                        && searchIDs!.Contains(r.StateID)
                        );
                    if (searchParam.ChannelIDFilter != null)
                    {
                        query = query.Where(r => r.ChannelDetails.ChannelID == searchParam.ChannelIDFilter.Value);
                    }
                    if (searchParam.InteractionID != null)
                    {
                        query = query.Where(r => filterInteractionIDs.Contains(r.ChannelDetails.InteractionID));
                    }
                    if (filterOfferIDs?.Any() == true)
                    {
                        // Keeps a row only when its channel execution has at least one offer
                        // template whose OfferID is in the filter list.
                        query = query.Where(r => r.ChannelDetails.ChannelExecutionOfferTemplates.Where(chot => filterOfferIDs.Contains(chot.OfferID)).Select(chot => chot.ChannelExecutionID).Contains(r.ChannelExecutionID));
                    }
                    if (searchParam.WorkflowAssociationID != null)
                    {
                        query = query.Where(r => r.ChannelDetails.InteractionWorkflow.WorkflowAssociationID == searchParam.WorkflowAssociationID.Value);
                    }
                    stateItems = query.Select(r => new StateResultItem
                    {
                        StateID = r.StateID,
                        StateName = r.StateName,
                        CurrentValue = r.CurrentValue,
                        PreviousValue = r.PreviousValue,
                        DateLastUpdated = r.DateLastUpdated,
                        OfferActivityName = r.ChannelDetails.OfferActivityName,
                        WorkflowAssociationInstanceID = r.ChannelDetails.WorkflowAssociationInstanceID,
                        InteractionID = r.ChannelDetails.InteractionID,
                        InteractionName = r.ChannelDetails.InteractionFile.Name,
                    }).ToList();

                    // Historic rows are read only when the range starts before today's reporting
                    // date. Their DateID is compared as an integer built from yyyyMMdd, so numeric
                    // order matches calendar order and both ends are inclusive. Historic rows are
                    // appended to the live rows.
                    if (startDay < today)
                    {
                        // aggregated data
                        var startDateID = int.Parse(startDay.ToString("yyyyMMdd"));
                        var endDateID = int.Parse(endDay.ToString("yyyyMMdd"));
                        var historicResultsQuery = dataContext.ChannelExecutionHistoricResults.Where(h =>
                            h.DateID >= startDateID
                            && h.DateID <= endDateID
                            && searchIDs!.Contains(h.StateID)
                            );
                        if (searchParam.ChannelIDFilter != null)
                        {
                            historicResultsQuery = historicResultsQuery.Where(r => r.ChannelDetails.ChannelID == searchParam.ChannelIDFilter.Value);
                        }
                        if (searchParam.InteractionID != null)
                        {
                            historicResultsQuery = historicResultsQuery.Where(r => filterInteractionIDs.Contains(r.ChannelDetails.InteractionID));
                        }
                        if (filterOfferIDs?.Any() == true)
                        {
                            historicResultsQuery = historicResultsQuery.Where(r => r.ChannelDetails.ChannelExecutionOfferTemplates.Where(chot => filterOfferIDs.Contains(chot.OfferID)).Select(chot => chot.ChannelExecutionID).Contains(r.ChannelExecutionID));
                        }
                        if (searchParam.WorkflowAssociationID != null)
                        {
                            historicResultsQuery = historicResultsQuery.Where(r => r.ChannelDetails.InteractionWorkflow.WorkflowAssociationID == searchParam.WorkflowAssociationID.Value);
                        }
                        stateItems.AddRange(historicResultsQuery.Select(r => new StateResultItem
                        {
                            StateID = r.StateID,
                            StateName = r.StateName,
                            CurrentValue = r.CurrentValue,
                            PreviousValue = r.PreviousValue,
                            DateLastUpdated = r.DateLastUpdated,
                            OfferActivityName = r.ChannelDetails.OfferActivityName,
                            WorkflowAssociationInstanceID = r.ChannelDetails.WorkflowAssociationInstanceID,
                            InteractionID = r.ChannelDetails.InteractionID,
                            InteractionName = r.ChannelDetails.InteractionFile.Name,
                        }).ToList());
                    }
                    StateResultItem? previousStateResultItem = null;
                    // Sorting by state, then reporting day, then interaction keeps rows that share
                    // a metric and day next to each other. That lets the loop below reuse the
                    // cached fsResult, asResult and interactionResult instead of searching the
                    // lists for every row.
                    stateItems = stateItems.OrderBy(l => l.StateID).ThenBy(l => dataContext.ConvertToReportingDate(l.DateLastUpdated).Date).ThenBy(l => l.InteractionID).ToList();
                    FulfillmentStateResults? fsResult = null;
                    AggregatedStateResult? asResult = null;
                    InteractionStateResult? interactionResult = null;
                    foreach (var stateItem in stateItems)
                    {
                        // Rows without a workflow association instance or an interaction are
                        // skipped entirely. They count toward no value and no cumulative total.
                        if (!stateItem.WorkflowAssociationInstanceID.HasValue || !stateItem.InteractionID.HasValue)
                        {
                            continue;
                        }
                        // Clone IDs resolve to the requesting metric's ID. Any row whose resolved
                        // ID matches none of the requested metrics is skipped.
                        Guid lookupID = stateItem.StateID;
                        if (lookupIDs.ContainsKey(stateItem.StateID)) // One of the Targeted/Duplicates cloned dataflow, refer to the clone rather than the original dataflow (just needed to track down the correct fullfillment state in the UI).
                        {
                            lookupID = lookupIDs[stateItem.StateID];
                        }
                        IFulfillmentMetric? fulfillmentMetric = searchParam.FulfillmentStates.Where(fS => fS.ID == lookupID).FirstOrDefault();
                        if (fulfillmentMetric == null)
                        {
                            continue;
                        }
                        var historyItem = new PlanFulfillmentStateResult
                        {
                            LastUpdateDate = stateItem.DateLastUpdated.ToLocalTime(),
                            ActivityName = stateItem.OfferActivityName,
                            CumulativeValue = stateItem.CurrentValue,
                            WorkflowAssociationInstanceID = stateItem.WorkflowAssociationInstanceID.Value,
                        };

                        // Value is the row's delta. For example, CurrentValue 120 with
                        // PreviousValue 100 gives 20. With no previous value, the whole current
                        // value counts.
                        if (stateItem.PreviousValue.HasValue)
                        {
                            historyItem.Value = stateItem.CurrentValue - stateItem.PreviousValue.Value;
                        }
                        else
                        {
                            historyItem.Value = stateItem.CurrentValue;
                        }
                        // The day key is the reporting date of the row's UTC update time, the same
                        // kind of date as startDay and endDay, so the zero-filling below matches
                        // these entries.
                        DateTime resultDate = dataContext.ConvertToReportingDate(stateItem.DateLastUpdated).Date;
                        // Performance
                        if (fsResult == null || (fsResult.FulfillmentMetric != null && fsResult.FulfillmentMetric.ID != lookupID))
                        {
                            // When the metric changes, an existing entry is looked up first. Clone
                            // IDs sort apart from their metric's own ID, so the same metric can
                            // come back after a different one. The day and interaction caches are
                            // reset because they belong to the previous metric.
                            fsResult = results.Where(cR => cR.FulfillmentMetric != null && cR.FulfillmentMetric.ID == lookupID).FirstOrDefault();
                            if (fsResult == null)
                            {
                                fsResult = new FulfillmentStateResults { FulfillmentMetric = fulfillmentMetric };
                                results.Add(fsResult);
                            }
                            interactionResult = null;
                            asResult = null;
                        }
                        // SystemTimestamp holds the reporting date used for matching.
                        // ResultTimestamp holds its local-time form for display.
                        if (asResult == null || asResult.SystemTimestamp != resultDate)
                        {
                            asResult = fsResult.Results.Where(aSR => aSR.SystemTimestamp == resultDate).FirstOrDefault();
                            if (asResult == null)
                            {
                                asResult = new AggregatedStateResult
                                {
                                    ResultTimestamp = resultDate.ToLocalTime(),
                                    StateName = stateItem.StateName,
                                    Value = 0,
                                    CumulativeValue = 0,
                                    SystemTimestamp = resultDate,
                                };
                                fsResult.Results.Add(asResult);
                            }
                            // Another day, new or met before, goes on with its own entry for the
                            // row's interaction, or a fresh one.
                            interactionResult = asResult.InteractionResults.FirstOrDefault(iR => iR.InteractionID == stateItem.InteractionID);
                        }
                        // A zero or negative delta adds only to the cumulative total. It adds
                        // nothing to the day's Value and creates no interaction entry. For
                        // example, deltas of 5 and 0 on one day give Value 5, while both rows'
                        // CumulativeValue is added.
                        if (historyItem.Value <= 0)
                        {
                            asResult.CumulativeValue += historyItem.CumulativeValue;
                        }
                        else
                        {
                            // high level only does not care about the interaction results. It also helps in performance in the widget
                            if (!searchParam.HighLevelOnly)
                            {
                                // A new interaction entry is created when there is no cached one
                                // or the row's interaction differs from the cached one. Each
                                // positive row is also kept as a history item under that
                                // interaction.
                                if (interactionResult == null || stateItem.InteractionID!.Value != interactionResult.InteractionID)
                                {
                                    interactionResult = new InteractionStateResult()
                                    {
                                        InteractionID = stateItem.InteractionID!.Value,
                                        Value = 0,
                                        CumulativeValue = 0,
                                        InteractionName = stateItem.InteractionName!,
                                    };
                                    asResult.InteractionResults.Add(interactionResult);
                                }
                                interactionResult.Value += historyItem.Value;
                                interactionResult.FulfillmentItemResults.Add(historyItem);
                            }
                            // Day totals are updated whether or not the interaction breakdown is
                            // being built.
                            asResult.Value += historyItem.Value;
                            asResult.CumulativeValue += historyItem.CumulativeValue;
                        }
                    }
                    // fill the rest of the dates per fulfillment state for consistency

                    var newReportItems = new List<FulfillmentStateResults>();
                    // Every requested metric gets an entry for each reporting day from startDay to
                    // endDay inclusive. For example, startDay three days before endDay gives
                    // dateDiff 3 and four days, i = 0 to 3. Days already present are left
                    // untouched.
                    foreach (var state in searchParam.FulfillmentStates)
                    {
                        var fs = results.Where(r => r.FulfillmentMetric != null && r.FulfillmentMetric.ID == state.ID).FirstOrDefault();
                        if (fs == null)
                        {
                            fs = new FulfillmentStateResults { FulfillmentMetric = state };
                            newReportItems.Add(fs);
                        }
                        int dateDiff = (int)endDay.Subtract(startDay).TotalDays;
                        for (int i = 0; i <= dateDiff; i++)
                        {
                            DateTime resTimestamp = startDay.AddDays(i);
                            if (!fs.Results.Where(aR => aR.SystemTimestamp == resTimestamp).Any())
                            {
                                fs.Results.Add(new AggregatedStateResult
                                {
                                    StateName = state.Name,
                                    Value = 0,
                                    ResultTimestamp = resTimestamp.ToLocalTime(),
                                    CumulativeValue = 0,
                                    SystemTimestamp = resTimestamp,
                                });
                            }
                        }
                    }
                    // Metrics that matched no rows are appended only after the loop, so the
                    // results list is not changed while it is being searched inside the loop.
                    results.AddRange(newReportItems);
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds one entry to newResult for each entry in bottomResult, named after newResult's
        /// metric, or empty when it has none. The top entry is matched by ResultTimestamp. Value
        /// and CumulativeValue are each computed on their own as top divided by bottom, times 100.
        /// For example, top 300 and bottom 150 give 200.
        /// </summary>
        public static void DivideStateResults(FulfillmentStateResults newResult, FulfillmentStateResults topResult, FulfillmentStateResults bottomResult)
        {
            try
            {
                var name = string.Empty;
                if (newResult.FulfillmentMetric != null)
                {
                    name = newResult.FulfillmentMetric.Name;
                }

                foreach (var bottomRes in bottomResult.Results)
                {
                    var divideRes = new AggregatedStateResult
                    {
                        CumulativeValue = 0,
                        ResultTimestamp = bottomRes.ResultTimestamp,
                        StateName = name,
                        Value = 0,
                    };

                    var topRes = topResult.Results.Where(tpRes => tpRes.ResultTimestamp == bottomRes.ResultTimestamp).FirstOrDefault();

                    // When the bottom value is zero or negative, or top has no entry for that
                    // timestamp, the result is 0. This guard also keeps the code from dividing by
                    // zero.
                    if (bottomRes.CumulativeValue <= 0 || topRes is null)
                    {
                        divideRes.CumulativeValue = 0;
                    }
                    else
                    {
                        divideRes.CumulativeValue = topRes.CumulativeValue / bottomRes.CumulativeValue * 100;
                    }

                    if (bottomRes.Value <= 0 || topRes is null)
                    {
                        divideRes.Value = 0;
                    }
                    else
                    {
                        divideRes.Value = topRes.Value / bottomRes.Value * 100;
                    }

                    newResult.Results.Add(divideRes);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sums the entries of all results into newResult by ResultTimestamp. For example, two
        /// results that each have the same day with Values 3 and 4 leave newResult with one entry
        /// for that day with Value 7. Existing entries in newResult are added to, not replaced.
        /// </summary>
        public static void AddStateResults(FulfillmentStateResults newResult, List<FulfillmentStateResults> results)
        {
            try
            {
                foreach (var result in results)
                {
                    foreach (var asRes in result.Results)
                    {
                        var addRes = newResult.Results.Where(tpRes => tpRes.ResultTimestamp == asRes.ResultTimestamp).FirstOrDefault();

                        if (addRes is null)
                        {
                            // The first entry seen for a timestamp is copied into a new object, so
                            // later additions change the copy and not the source result.
                            newResult.Results.Add(new AggregatedStateResult
                            {
                                CumulativeValue = asRes.CumulativeValue,
                                ResultTimestamp = asRes.ResultTimestamp,
                                StateName = asRes.StateName,
                                Value = asRes.Value,
                            });
                        }
                        else
                        {
                            addRes.CumulativeValue += asRes.CumulativeValue;
                            addRes.Value += asRes.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static void GetOfferResults(Guid offerID, OfferSearchArgs args)
        {

        }
    }
}
