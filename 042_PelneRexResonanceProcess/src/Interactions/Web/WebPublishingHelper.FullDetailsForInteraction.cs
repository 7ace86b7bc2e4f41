/*
 * Builds a tree of published objects with result summaries for one interaction. It loads the
 * latest stored file for the ID and wraps it in one published instance. Under that instance it
 * adds one embedded instance per channel execution that is not rolled back, keeping only
 * executions that match the optional date range, and folds each execution's results into summaries
 * at three levels. It then attaches realtime page histories, friendly names for dynamic content,
 * and goal-driven asset results. When both range ends are given, it fills daily gaps with zeros at
 * every level.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.DataModels.Client;
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        /// <summary>
        /// Returns null when no stored file exists for the ID. Either range end may be null, and
        /// each one applies on its own. The range decides which executions are kept and,
        /// separately, which of their results are counted. Any exception is logged and then
        /// rethrown.
        /// </summary>
        public static PublishedObject GetFullDetailsForInteraction(string opsConnection, Guid interactionID, DateTime? minResultRange, DateTime? maxResultRange)
        {
            try
            {
                // Stays null until the file is found, so the early return gives callers null.
                PublishedObject? interaction = null;

                // Every query below runs before this context is disposed, including the deferred
                // execution query that is reused as a subquery. Only the zero-filling after the
                // block works on objects already in memory.
                using (var dataContext = ContextHelper.GetClientOpsContext(opsConnection))
                {
                    var integrationWithFile = new StorageDataContext(dataContext);
                    var fileObj = integrationWithFile.GetLatest(interactionID, true);
                    if (fileObj == null)
                    {
                        return interaction;
                    }
                    // PublishID and VersionControlID both come from the file's VersionControlID,
                    // so lookups by either of them find this object.
                    interaction = new PublishedObject
                    {
                        HasResultsLoaded = true,
                        Name = fileObj.Name,
                        ObjectID = fileObj.ID,
                        PublishID = fileObj.VersionControlID,
                        Type = PublishedObjectType.Interaction,
                        VersionControlID = fileObj.VersionControlID,
                        PublishedInstances = new List<PublishedInstance>() {
                            new PublishedInstance
                            {
                                // Major 3 and minor 1 give "3.1".
                                FileVersion = $"{fileObj.VersionMajor}.{fileObj.VersionMinor}",
                                IsUnpublished = false,
                                Name = fileObj.Name,
                                ObjectID = fileObj.ID,
                                PublishedBy = fileObj.ModifiedBy!,
                                PublishedDate = fileObj.DateModified,
                                PublishID = fileObj.VersionControlID,
                                PublishedMethod = WebPublishMethod.Generated,
                                Type = PublishedObjectType.Interaction,
                                VersionControlID = fileObj.VersionControlID,
                                EmbeddedInstances = new List<PublishedInstance>(),
                                ResultSummary = new PublishedResults()
                            }
                        }
                    };

                    // This is the only published instance, and all execution, page and asset
                    // instances are nested under it.
                    var emInteraction = interaction.PublishedInstances[0];

                    var webingDataContext = new WebPublishingDataContext(dataContext);
                    var workflowDataContext = new InteractionWorkflowDataContext(dataContext);
                    // The query is deferred, and both result collections are eagerly included for
                    // the loops below. Executions are matched on the file's VersionControlID
                    // rather than on its ID.
                    var chExs = workflowDataContext.ChannelExecutions.Include(c => c.ChannelExecutionResults)
                        .Include(c => c.ChannelExecutionHistoricResults)
                        .Where(c => c.InteractionFile!.VersionControlID == fileObj.VersionControlID
                            && c.InteractionWorkflow != null
                            && c.InteractionWorkflow.DynamicStatus != WorkflowInstanceStatus.RolledBack.ToString());

                    if (minResultRange != null && maxResultRange != null)
                    {
                        // An execution is kept if its own date falls in the range or if any
                        // current or historic result was updated in the range. For example, with a
                        // range of days 1 to 7, an execution run before day 1 whose result was
                        // updated on day 3 is kept.
                        chExs = chExs.Where(inst => (inst.ExecutionDate >= minResultRange && inst.ExecutionDate <= maxResultRange)
                            || (inst.ChannelExecutionResults.Any(latestEvent => latestEvent.DateLastUpdated >= minResultRange && latestEvent.DateLastUpdated <= maxResultRange))
                            || (inst.ChannelExecutionHistoricResults.Any(latestEvent => latestEvent.DateLastUpdated >= minResultRange && latestEvent.DateLastUpdated <= maxResultRange)));
                    }
                    else if (minResultRange != null)
                    {
                        // With only a lower bound, the same three tests are made against that
                        // bound alone.
                        chExs = chExs.Where(inst => (inst.ExecutionDate >= minResultRange) ||
                            (inst.ChannelExecutionResults.Any(latestEvent => latestEvent.DateLastUpdated >= minResultRange)) ||
                            (inst.ChannelExecutionHistoricResults.Any(latestEvent => latestEvent.DateLastUpdated >= minResultRange)));
                    }
                    else if (maxResultRange != null)
                    {
                        // With only an upper bound, the same three tests are made against that
                        // bound alone.
                        chExs = chExs.Where(inst => (inst.ExecutionDate <= maxResultRange) ||
                            (inst.ChannelExecutionResults.Any(latestEvent => latestEvent.DateLastUpdated <= maxResultRange)) ||
                            (inst.ChannelExecutionHistoricResults.Any(latestEvent => latestEvent.DateLastUpdated <= maxResultRange))
                        );
                    }

                    // Enumerating here runs the query. Each execution becomes one
                    // FulfillmentActivity instance named from its activity and channel sub-name.
                    foreach (var channelExecutionSummary in chExs)
                    {
                        var embInstance = new PublishedInstance
                        {
                            FileVersion = $"{fileObj.VersionMajor}.{fileObj.VersionMinor}",
                            InstanceID = channelExecutionSummary.ChannelExecutionID,
                            IsUnpublished = false,
                            Name = $"{channelExecutionSummary.OfferActivityName}-{channelExecutionSummary.OfferChannelSubName}",
                            ObjectID = channelExecutionSummary.InteractionID,
                            PublishedBy = fileObj.ModifiedBy!,
                            PublishedDate = channelExecutionSummary.ExecutionDate.ToLocalTime(),
                            PublishID = fileObj.VersionControlID,
                            PublishedMethod = WebPublishMethod.Generated,
                            Type = PublishedObjectType.FulfillmentActivity,
                            VersionControlID = fileObj.VersionControlID,
                            EmbeddedInstances = new List<PublishedInstance>()
                        };
                        emInteraction.EmbeddedInstances.Add(embInstance);

                        // Results are filtered again one by one, because a kept execution can
                        // still hold results that fall outside the range.
                        foreach (var result in channelExecutionSummary.ChannelExecutionResults)
                        {
                            // Link-click states are never counted in the summaries. The historic
                            // loop below has no such test.
                            if (result.StateID == WebTrackingHelper.LinkClickID)
                            {
                                continue;
                            }
                            if (minResultRange != null && result.DateLastUpdated < minResultRange.Value)
                            {
                                continue;
                            }
                            if (maxResultRange != null && result.DateLastUpdated > maxResultRange.Value)
                            {
                                continue;
                            }

                            // Turns the update time into a reporting date, formats it as yyyyMMdd
                            // and parses that into an int, so later days always give larger
                            // numbers.
                            int reportDate = int.Parse(workflowDataContext.ConvertToReportingDate(result.DateLastUpdated).ToString("yyyyMMdd"));

                            // The same result is added to the published instance's summary, the
                            // interaction's summary and the execution's own summary. Every level
                            // therefore counts each result once.
                            emInteraction.ResultSummary?.AddResult(result.StateID, result.StateName, string.Empty, result.CurrentValue, result.PreviousValue, result.DateLastUpdated.ToLocalTime(),
                                reportDate, interaction.Type, false, false, result.StateCategory);

                            interaction.ResultsSummary?.AddResult(result.StateID, result.StateName, string.Empty, result.CurrentValue, result.PreviousValue, result.DateLastUpdated.ToLocalTime(),
                                reportDate, interaction.Type, false, false, result.StateCategory);

                            embInstance.ResultSummary.AddResult(result.StateID, result.StateName, string.Empty, result.CurrentValue, result.PreviousValue, result.DateLastUpdated.ToLocalTime(),
                                reportDate, interaction.Type, false, false, result.StateCategory);
                        }

                        // Historic results carry their own DateID, which is used directly as the
                        // report date instead of being derived from the update time.
                        foreach (var historicResult in channelExecutionSummary.ChannelExecutionHistoricResults)
                        {
                            if (minResultRange != null && historicResult.DateLastUpdated < minResultRange.Value)
                            {
                                continue;
                            }
                            if (maxResultRange != null && historicResult.DateLastUpdated > maxResultRange.Value)
                            {
                                continue;
                            }

                            // Here the two upper summaries are null-checked before use, while the
                            // execution's summary is written to directly.
                            if (interaction.ResultsSummary != null)
                            {
                                interaction.ResultsSummary.AddResult(historicResult.StateID, historicResult.StateName, string.Empty, historicResult.CurrentValue, historicResult.PreviousValue,
                                    historicResult.DateLastUpdated.ToLocalTime(), historicResult.DateID, interaction.Type, false, false, historicResult.StateCategory);
                            }
                            if (emInteraction.ResultSummary != null)
                            {
                                emInteraction.ResultSummary.AddResult(historicResult.StateID, historicResult.StateName, string.Empty, historicResult.CurrentValue, historicResult.PreviousValue,
                                    historicResult.DateLastUpdated.ToLocalTime(), historicResult.DateID, interaction.Type, false, false, historicResult.StateCategory);
                            }

                            embInstance.ResultSummary.AddResult(historicResult.StateID, historicResult.StateName, string.Empty, historicResult.CurrentValue, historicResult.PreviousValue,
                                historicResult.DateLastUpdated.ToLocalTime(), historicResult.DateID, interaction.Type, false, false, historicResult.StateCategory);
                        }
                        // Called once every result for this execution has been added.
                        embInstance.ResultSummary.ResetTotalCounts();
                    }

                    // Picks the publish histories that belong to the kept executions. The
                    // execution query is composed into this one as a subquery, so the same date
                    // filter applies.
                    var histories = dataContext.PublishHistory
                        .Where(dynHistory =>
                            dynHistory.ChannelExecutionID != null &&
                            chExs.Select(c => c.ChannelExecutionID).Contains(dynHistory.ChannelExecutionID.Value));

                    // Accumulators shared by all histories: page instance clones for the top-level
                    // aggregate, goal-driven asset rows, and a cache of loaded dynamic content.
                    var realtimeInst = new List<PublishedInstance>();
                    var gaResults = new List<op_PublishGoalDrivenAsset>();
                    var dynamicContent = new List<IWebDynamicContent>();

                    // Each history tied to a channel execution is treated as an outbound realtime
                    // record.
                    foreach (var chexOutboundRealtime in histories)
                    {
                        // A history is matched to a run by comparing the run's InstanceID with the
                        // history's ChannelExecutionID. A miss gives null, and the history still
                        // feeds the two top-level summaries in the next call.
                        var embRealtimeInstance = emInteraction.EmbeddedInstances.FirstOrDefault(foc => foc.InstanceID == chexOutboundRealtime.ChannelExecutionID);

                        // Called for its side effects on the summaries and the matched instance,
                        // so its return value is discarded. The two top-level summaries are passed
                        // even when no execution instance matched.
                        GetPublishedInstance(webingDataContext, chexOutboundRealtime, interaction.ResultsSummary,
                        emInteraction.ResultSummary, embRealtimeInstance, minResultRange, maxResultRange, true, null, false, null);

                        // Page details are loaded only for histories that matched an execution
                        // instance.
                        if (embRealtimeInstance != null)
                        {
                            // A page history belongs to this history if a content lookup or a
                            // result row links it through this HistoryID. ToList runs the query
                            // once.
                            var pageHistory = dataContext.PublishHistory
                                .Where(dynHistory =>
                                    dataContext.PublishPageContentLookup.Any(
                                        lkup => lkup.WebPageHistoryID == chexOutboundRealtime.HistoryID &&
                                            dynHistory.HistoryID == lkup.ContentHistoryID) ||
                                    dataContext.PublishResult.Any(res => res.PageHistoryID == chexOutboundRealtime.HistoryID &&
                                        dynHistory.HistoryID == res.HistoryID))
                                .ToList();

                            var instances = new List<PublishedInstance>();
                            foreach (var page in pageHistory)
                            {
                                // No summaries are passed for pages, so their results are not
                                // added to the upper levels a second time. The parent HistoryID is
                                // passed instead.
                                instances.Add(GetPublishedInstance(webingDataContext, page, null, null, null, minResultRange, maxResultRange, true, chexOutboundRealtime.HistoryID, false, null));
                            }

                            if (instances.Any())
                            {
                                // load pages (potentially) referenced as dynamic content by the page.
                                foreach (var embInstance in instances.Where(inst => inst.Type == PublishedObjectType.RealtimeDecision || inst.Type == PublishedObjectType.GoalDrivenContent || inst.Type == PublishedObjectType.InboundMessageSlot).ToList())
                                {
                                    // The cache is shared across all histories, so a piece of
                                    // content loaded once is reused. A load that returns null is
                                    // not cached and is tried again for the next instance with
                                    // that ObjectID.
                                    var otherLookup = dynamicContent.Where(lkup => lkup.ID == embInstance.ObjectID).FirstOrDefault();
                                    if (otherLookup == null)
                                    {
                                        otherLookup = LoadDynamicContent(integrationWithFile, embInstance);
                                        if (otherLookup != null)
                                        {
                                            dynamicContent.Add(otherLookup);
                                        }
                                    }

                                    if (otherLookup != null)
                                    {
                                        // Only instances whose content was loaded get their
                                        // summary names replaced.
                                        UpdateDynamicContentFriendlyNames(embInstance.ResultSummary, otherLookup);
                                    }
                                }
                                foreach (var inst in instances)
                                {
                                    // Clones go to the top-level list, while the originals are
                                    // aggregated under this execution. The two trees therefore do
                                    // not share instance objects.
                                    realtimeInst.Add(inst.Clone(true));
                                }
                                // Page instances are aggregated before they are nested under the
                                // execution instance.
                                embRealtimeInstance.EmbeddedInstances.AddRange(AggregateInstances(instances));
                            }

                            // Loads goal-driven asset rows recorded against this page history.
                            var realtimeGa = dataContext.PublishGoalDrivenAssets
                                .Where(gA => gA.PageHistoryID == chexOutboundRealtime.HistoryID)
                                .ToList();

                            foreach (var gaResult in realtimeGa)
                            {
                                gaResults.Add(gaResult);

                                // The first nested instance with the same PublishID gets the asset
                                // results. Rows are also kept in gaResults so they can be applied
                                // again at the top level.
                                var assetEmInst = embRealtimeInstance.EmbeddedInstances.FirstOrDefault(embInst => embInst.PublishID == gaResult.PublishID);
                                if (assetEmInst != null)
                                {
                                    assetEmInst.GoalAssetResults = new GoalAssetResults(gaResult);
                                }
                            }
                        }

                    }
                    // The aggregated page clones from all executions are added beside the
                    // execution instances under the published instance.
                    if (realtimeInst.Any())
                    {
                        emInteraction.EmbeddedInstances.AddRange(AggregateInstances(realtimeInst));
                    }


                    // This repeats the PublishID match against the top-level embedded instances,
                    // which now include the aggregated page clones. Only the first match gets the
                    // results.
                    foreach (var gaResult in gaResults)
                    {
                        var nowEmbInstance = emInteraction.EmbeddedInstances.FirstOrDefault(embInst => embInst.PublishID == gaResult.PublishID);
                        if (nowEmbInstance != null)
                        {
                            nowEmbInstance.GoalAssetResults = new GoalAssetResults(gaResult);
                        }
                    }

                    // The published instance and the interaction summary are reset only once every
                    // result and page has been added.
                    emInteraction.ResultSummary.ResetTotalCounts();
                    interaction.ResultsSummary.ResetTotalCounts();

                }

                //put in 0 in the gaps
                if (minResultRange != null && maxResultRange != null)
                {
                    // The interaction is non-null at this point, because the null case returned
                    // earlier. The walk covers the interaction, the published instance, its
                    // embedded instances, and one more level of nested pages.
                    interaction.ResultsSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);
                    foreach (var emInteraction in interaction.PublishedInstances)
                    {
                        emInteraction.ResultSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);

                        foreach (var embInstance in emInteraction.EmbeddedInstances)
                        {
                            embInstance.ResultSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);

                            // pages nested inside realtime decisions / CCR's / goal driven content
                            foreach (var embeddedInstance in embInstance.EmbeddedInstances)
                            {
                                embeddedInstance.ResultSummary.AddDailyZeros(minResultRange.Value, maxResultRange.Value);
                            }
                        }
                    }
                }

                return interaction;
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace after logging.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

    }
}
