/*
 * Finds channel executions of interactions that fall in a date window and groups them into
 * published objects, one per version control ID, with one published instance per execution. When
 * event date criteria are set, three queries (executions, current results, historic results) are
 * narrowed by version control IDs and the inclusive date bounds. Their execution IDs are unioned,
 * and descriptors for those executions are filtered in memory by name and folder. When results are
 * requested, each execution's current and historic result rows are added to the result summaries.
 * Any exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        /// <summary>
        /// Returns an empty list unless hasEventDateCriteria is true. In that case
        /// versionControldIDs must not be null, since its Count is read before any null check.
        /// topResultsSummary may be null; when given, it accumulates results across every returned
        /// object.
        /// </summary>
        private static List<PublishedObject> SearchInteractionInstances(string opsConnection, List<SearchCriteria> searchCriteria, int pageNumber, int pageSize, bool getResults, DateTime? dateSearchMin, DateTime? dateSearchMax, bool hasEventDateCriteria, PublishedResults topResultsSummary, List<Guid> listFolderIDs, List<Guid> versionControldIDs)
        {
            try
            {
                // Holds one entry per distinct VersionControlID. Entries are found again by a
                // linear search, so executions of the same version control ID share one object.
                var response = new List<PublishedObject>();
                // The data context is disposed when this block ends, so every query that is used
                // must be run inside it.
                using (var dc = new PelneRex.Resonance.Process.WorkflowInteraction.InteractionWorkflowDataContext(opsConnection, false))
                {
                    // These are composed IQueryable sources. Each Where below only adds a filter,
                    // and nothing runs against the database until Any, ToList or enumeration.
                    IQueryable<ChannelExecution> query = dc.ChannelExecutions;
                    IQueryable<ChannelExecutionResult> queryInstances = dc.ChannelExecutionResults;
                    IQueryable<ChannelExecutionHistoricResult> queryHistoricInstances = dc.ChannelExecutionHistoricResults;

                    if (hasEventDateCriteria)
                    {
                        // A single ID uses plain equality and several use Contains. An empty list
                        // adds no version filter at all, and folder filtering then applies later.
                        if (versionControldIDs.Count == 1)
                        {
                            query = query.Where(c => c.InteractionFile != null && c.InteractionFile.VersionControlID == versionControldIDs[0]);
                            queryInstances = queryInstances.Where(r => r.ChannelDetails != null && r.ChannelDetails.InteractionFile != null && r.ChannelDetails.InteractionFile.VersionControlID == versionControldIDs[0]);
                            queryHistoricInstances = queryHistoricInstances.Where(r => r.ChannelDetails != null && r.ChannelDetails.InteractionFile != null && r.ChannelDetails.InteractionFile.VersionControlID == versionControldIDs[0]);
                        }
                        else if (versionControldIDs.Count > 1)
                        {
                            query = query.Where(c => c.InteractionFile != null && versionControldIDs.Contains(c.InteractionFile.VersionControlID));
                            queryInstances = queryInstances.Where(r => r.ChannelDetails != null && r.ChannelDetails.InteractionFile != null && versionControldIDs.Contains(r.ChannelDetails.InteractionFile.VersionControlID));
                            queryHistoricInstances = queryHistoricInstances.Where(r => r.ChannelDetails != null && r.ChannelDetails.InteractionFile != null && versionControldIDs.Contains(r.ChannelDetails.InteractionFile.VersionControlID));
                        }


                        // Executions are matched on ExecutionDate, but result rows on
                        // DateLastUpdated. An execution can therefore qualify through a result
                        // updated inside the window even if it ran outside it. Both bounds are
                        // inclusive.
                        if (dateSearchMin != null)
                        {
                            query = query.Where(c => c.ExecutionDate >= dateSearchMin.Value);
                            queryInstances = queryInstances.Where(c => c.DateLastUpdated >= dateSearchMin.Value);
                            queryHistoricInstances = queryHistoricInstances.Where(c => c.DateLastUpdated >= dateSearchMin.Value);
                        }

                        if (dateSearchMax != null)
                        {
                            query = query.Where(c => c.ExecutionDate <= dateSearchMax.Value);
                            queryInstances = queryInstances.Where(c => c.DateLastUpdated <= dateSearchMax.Value);
                            queryHistoricInstances = queryHistoricInstances.Where(c => c.DateLastUpdated <= dateSearchMax.Value);
                        }

                        // An execution ID is kept if it matches in any of the three sources.
                        // Example: an execution with ExecutionDate before dateSearchMin but with a
                        // current result updated after it is still selected through
                        // queryInstances.
                        var channelExecutionIDs = query
                        .Select(c => c.ChannelExecutionID)
                        .Union(queryInstances.Select(r => r.ChannelExecutionID))
                        .Union(queryHistoricInstances.Select(r => r.ChannelExecutionID))
                        .Distinct()
                        .ToList();

                        // The executions are reloaded from the unfiltered table by ID, so
                        // executions found only through their results are also described. Ordering
                        // by ChannelExecutionID sets the order in which instances are appended to
                        // each object.
                        var descriptors = dc.ChannelExecutions
                            .Where(c => channelExecutionIDs.Contains(c.ChannelExecutionID))
                            .Select(c => new
                            {
                                c.ChannelExecutionID,
                                c.InteractionFile.Name,
                                c.InteractionFile.FolderID,
                                c.InteractionFile.VersionControlID,
                                c.InteractionID,
                                c.InteractionFile.VersionMajor,
                                c.InteractionFile.VersionMinor,
                                c.OfferChannelSubName,
                                c.InteractionFile.ModifiedBy,
                                c.ExecutionDate
                            }).OrderBy(c => c.ChannelExecutionID);

                        // Only the first criterion whose field is named "Name" is used. Its Value
                        // is matched as text further down.
                        var searchName = searchCriteria.Where(criteria => criteria.Field.FieldName == "Name").FirstOrDefault();
                        // Any runs the descriptor query once, and the foreach below runs it again
                        // to read the rows.
                        if (descriptors.Any())
                        {
                            List<ChannelExecutionResult> instances = new List<ChannelExecutionResult>();
                            List<ChannelExecutionHistoricResult> historicInstances = new List<ChannelExecutionHistoricResult>();
                            // Result rows are loaded only when requested. These are the
                            // version-filtered and date-filtered queries, loaded whole and then
                            // matched to each execution in memory.
                            if (getResults)
                            {
                                instances = queryInstances.ToList();
                                historicInstances = queryHistoricInstances.ToList();
                            }


                            foreach (var chEx in descriptors)
                            {
                                // This is a case-insensitive substring match. Example: a criterion
                                // value "promo" matches the name "Spring PROMO Email". With no
                                // name criterion, every descriptor passes.
                                if (searchName == null || chEx.Name.IndexOf(searchName.Value.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
                                {
                                    // The folder filter applies only when no version control IDs
                                    // were given and listFolderIDs is not null. Example: with no
                                    // version IDs and folders [A], only descriptors in folder A
                                    // are kept.
                                    if (((versionControldIDs != null) && (versionControldIDs.Any())) || listFolderIDs == null || listFolderIDs.Contains(chEx.FolderID))
                                    {
                                        var publishedObject = response.Where(c => c.VersionControlID == chEx.VersionControlID).FirstOrDefault();
                                        if (publishedObject == null)
                                        {
                                            // PublishID and VersionControlID both take the version
                                            // control ID. ResultsSummary is not set here, so the
                                            // later null checks depend on what PublishedObject
                                            // itself provides.
                                            publishedObject = new PublishedObject
                                            {
                                                Name = chEx.Name,
                                                Type = PublishedObjectType.Interaction,
                                                ObjectID = chEx.InteractionID,
                                                PublishID = chEx.VersionControlID,
                                                VersionControlID = chEx.VersionControlID,
                                                PublishedInstances = new List<PublishedInstance>()
                                            };

                                            response.Add(publishedObject);
                                        }

                                        // Nothing in this method assigns parentInstance, so each
                                        // instance goes into the published object's
                                        // PublishedInstances list.
                                        PublishedInstance parentInstance = null;

                                        // FileVersion joins the major and minor numbers, so 3 and
                                        // 2 give "3.2". The execution date is converted to local
                                        // time for display.
                                        var publishedInstance = new PublishedInstance
                                        {
                                            FileVersion = $"{chEx.VersionMajor}.{chEx.VersionMinor}",
                                            InstanceID = chEx.ChannelExecutionID,
                                            IsUnpublished = false,                                            
                                            Name = chEx.OfferChannelSubName,
                                            ObjectID = chEx.InteractionID,
                                            PublishedBy = chEx.ModifiedBy,
                                            PublishedDate = chEx.ExecutionDate.ToLocalTime(),
                                            PublishID = chEx.VersionControlID,
                                            PublishedMethod = Resonance.Shared.WebPublishMethod.Execution,
                                            Type = PublishedObjectType.FulfillmentActivity,
                                            VersionControlID = chEx.VersionControlID,
                                            EmbeddedInstances = new List<PublishedInstance>()
                                        };
                                        if (parentInstance != null)
                                        {
                                            parentInstance.EmbeddedInstances.Add(publishedInstance);
                                        }
                                        else
                                        {
                                            publishedObject.PublishedInstances.Add(publishedInstance);
                                        }

                                        if (getResults)
                                        {
                                            // This picks out, in memory, the current result rows
                                            // that belong to this execution only.
                                            foreach (var instance in instances.Where(r => r.ChannelExecutionID == chEx.ChannelExecutionID))
                                            {
                                                // The data context maps the update time to a
                                                // reporting date. Formatting it as yyyyMMdd and
                                                // parsing the text gives an eight-digit integer that
                                                // sorts in the same order as the dates.
                                                var reportingDate = int.Parse(dc.ConvertToReportingDate(instance.DateLastUpdated).ToString("yyyyMMdd"));

                                                // The same row is added to every summary that
                                                // exists: the overall top summary, the object's
                                                // summary, a parent's summary and the instance's own
                                                // summary.
                                                if (topResultsSummary != null)
                                                {
                                                    topResultsSummary.AddResult(instance.StateID, instance.StateName, string.Empty, instance.CurrentValue, instance.PreviousValue, instance.DateLastUpdated.ToLocalTime(), reportingDate, publishedObject.Type, false, false, instance.StateCategory);
                                                }
                                                if (publishedObject.ResultsSummary != null)
                                                {
                                                    publishedObject.ResultsSummary.AddResult(instance.StateID, instance.StateName, string.Empty, instance.CurrentValue, instance.PreviousValue, instance.DateLastUpdated.ToLocalTime(), reportingDate, publishedObject.Type, false, false, instance.StateCategory);
                                                }
                                                if (parentInstance != null && parentInstance.ResultSummary != null)
                                                {
                                                    parentInstance.ResultSummary.AddResult(instance.StateID, instance.StateName, string.Empty, instance.CurrentValue, instance.PreviousValue, instance.DateLastUpdated.ToLocalTime(), reportingDate, publishedObject.Type, false, false, instance.StateCategory);
                                                }
                                                publishedInstance.ResultSummary.AddResult(instance.StateID, instance.StateName, string.Empty, instance.CurrentValue, instance.PreviousValue, instance.DateLastUpdated.ToLocalTime(), reportingDate, publishedObject.Type, false, false, instance.StateCategory);
                                            }

                                            // Historic rows use their stored DateID as the
                                            // reporting date instead of converting
                                            // DateLastUpdated.
                                            foreach (var historicinstance in historicInstances.Where(r => r.ChannelExecutionID == chEx.ChannelExecutionID))
                                            {
                                                // This skips rows updated before dateSearchMin or
                                                // after dateSearchMax. A null bound leaves that side
                                                // open, matching the inclusive filters already
                                                // applied in the query.
                                                if (!(dateSearchMin != null && historicinstance.DateLastUpdated < dateSearchMin) && !(dateSearchMax != null && historicinstance.DateLastUpdated > dateSearchMax))
                                                {
                                                    if (topResultsSummary != null)
                                                    {
                                                        topResultsSummary.AddResult(historicinstance.StateID, historicinstance.StateName, string.Empty, historicinstance.CurrentValue, historicinstance.PreviousValue, historicinstance.DateLastUpdated.ToLocalTime(), historicinstance.DateID, publishedObject.Type, false, false, historicinstance.StateCategory);
                                                    }
                                                    if (publishedObject.ResultsSummary != null)
                                                    {
                                                        publishedObject.ResultsSummary.AddResult(historicinstance.StateID, historicinstance.StateName, string.Empty, historicinstance.CurrentValue, historicinstance.PreviousValue, historicinstance.DateLastUpdated.ToLocalTime(), historicinstance.DateID, publishedObject.Type, false, false, historicinstance.StateCategory);
                                                    }
                                                    if (parentInstance != null && parentInstance.ResultSummary != null)
                                                    {
                                                        parentInstance.ResultSummary.AddResult(historicinstance.StateID, historicinstance.StateName, string.Empty, historicinstance.CurrentValue, historicinstance.PreviousValue, historicinstance.DateLastUpdated.ToLocalTime(), historicinstance.DateID, publishedObject.Type, false, false, historicinstance.StateCategory);
                                                    }
                                                    publishedInstance.ResultSummary.AddResult(historicinstance.StateID, historicinstance.StateName, string.Empty, historicinstance.CurrentValue, historicinstance.PreviousValue, historicinstance.DateLastUpdated.ToLocalTime(), historicinstance.DateID, publishedObject.Type, false, false, historicinstance.StateCategory);
                                                }
                                            }

                                            // This runs after each execution's rows are added.
                                            // When one object has several executions, the object
                                            // summary is reset once per execution, not once at the
                                            // end.
                                            if (parentInstance != null && parentInstance.ResultSummary != null)
                                            {
                                                parentInstance.ResultSummary.ResetTotalCounts();
                                            }                                            
                                            if (publishedObject != null && publishedObject.ResultsSummary != null)
                                            {
                                                publishedObject.ResultsSummary.ResetTotalCounts();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The list is empty when there were no event date criteria or nothing matched.
                return response;
            }
            catch (Exception exception)
            {
                // The exception is logged under the "Business Error" label, then a bare throw
                // passes it on with its original stack trace.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }

        }
    }
}
