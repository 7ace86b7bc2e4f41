/*
 * Builds a summary of one offer's executions and records workflow audit events and listener
 * triggers. GetOfferExecutionResults reads the offer's result rows for a date window and folds
 * consecutive rows of the same workflow instance and activity into one entry. Each entry gets
 * output counts parsed from stored XML, plus per-state values and breakdowns. Offer IDs and
 * fulfillment states met along the way feed a final summary-state query. The Guid audit overload
 * resolves an association instance ID and hands its open context to the int overload, which writes
 * the audit item; listener triggers are loaded from active listener events whose JSON parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Web.Shared.Events;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Get the latest offer execution results for the given offer since the given cut off date
        /// </summary>
        /// <param name="opsConnection"></param>
        /// <param name="offerID"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static OfferExecutionResults GetOfferExecutionResults(string opsConnection, Guid offerID, OfferResultsSearchArgs args)
        {
            // Any failure outside the inner handlers is logged and rethrown, so callers still see
            // it.
            try{
				var results = new OfferExecutionResults();
                if(args == null){
                    args = new OfferResultsSearchArgs(); 
                }
                // The fallback window runs from three months before the current UTC time up to
                // now, for bounds the search args don't supply.
                var fromDate = CoerceSearchDate(args.MinDateUTC, DateTime.UtcNow.AddMonths(-3));
                var toDate = CoerceSearchDate(args.MaxDateUTC, DateTime.UtcNow);
                // HighLevelOnly is set here; the window is the same one in local time, while
                // GetOfferResults below gets the UTC values. Both lists start empty and are filled
                // during the loop.
                var fulArgs = new FulfillmentResultsSearchArgs
                {
                    HighLevelOnly = true,
                    StartDate = fromDate.ToLocalTime(),
                    EndDate = toDate.ToLocalTime(),
                    FulfillmentStates = new List<IFulfillmentMetric>(),
                    OfferIDs = new List<Guid>()
                };
                using (var context = new InteractionWorkflowDataContext (opsConnection, true))
                {
                    // get all the results for the given offer since the cut off date
                    var offerResults = context.GetOfferResults(offerID, fromDate, toDate);

                        // Holds the entry for the current group. Rows are merged only while they
                        // arrive consecutively with the same instance and activity. Rows of one
                        // group separated by other rows would produce a second entry.
                        OfferInstanceResult latestInstanceResult = null;
                        foreach (var result in offerResults)
                        {
                            
                            // A new group starts on the first row or when the instance or activity
                            // changes. For example, rows (instance 7, A), (7, A), (7, B) yield two
                            // entries, and the second row only adds its state value to the first.
                            if (latestInstanceResult == null || latestInstanceResult.WorkflowAssociationInstanceID != result.WorkflowAssociationInstanceID ||
                                (latestInstanceResult.ActivityID != result.OfferActivityID))
                            {
                                // The limit is checked only when a group would start, so the last
                                // accepted group still receives all its rows. The break ends the
                                // whole loop, so later rows contribute no states either. A maximum
                                // of 0 returns no entries.
                                if (results.InstanceResults.Count >= args.MaxNumberOfResults)
                                {
                                    break;
                                }
                                latestInstanceResult = new OfferInstanceResult
                                {
                                    ActivityID = result.OfferActivityID,
                                    ActivityName = result.OfferActivityName,
                                    ExecutionTimestampUTC = result.ExecutionDate,
                                    WorkflowType = result.WorkflowType,
                                    FileVersionMajor = result.VersionMajor,
                                    FileVersionMinor = result.VersionMinor,
                                    InteractionID = result.InteractionID,
                                    InteractionName = result.InteractionName,
                                    OfferFileID = result.OfferID,
                                    WorkflowAssociationInstanceID = result.WorkflowAssociationInstanceID
                                };
                                // A missing or unparseable results document is swallowed. The
                                // entry is still added, but with OfferCounts null, so its state
                                // values are skipped below.
                                try
                                {
                                    var stringxml = ContextHelper.ConvertStringtoXML(result.Results);
                                    if (stringxml != null)
                                    {
                                        var splitResults = PelneRex.Resonance.Process.Base.ProcessInstance.InstanceResults.Deserialize(stringxml);
                                        // Each row of the "Offer counts" set adds to both the
                                        // entry's own count and the overall total. For example,
                                        // rows of 10 and 5 give InstanceOutputCount 15 and raise
                                        // TotalCount by 15.
                                        latestInstanceResult.OfferCounts = splitResults.GetResultSet("Offer counts");
                                        if (latestInstanceResult.OfferCounts != null)
                                        {
                                            foreach (var entry in latestInstanceResult.OfferCounts.Rows)
                                            {
                                                latestInstanceResult.InstanceOutputCount += entry.Value;
                                                results.TotalCount += entry.Value;
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    //Old Offer did not have output result.
                                }
                                // Added whether or not counts were found, so TotalCount can be
                                // less than what the listed entries suggest.
                                results.InstanceResults.Add(latestInstanceResult);

                                // Keeps each offer ID once for the summary query.
                                if (fulArgs.OfferIDs.Contains(result.OfferID) == false)
                                {
                                    fulArgs.OfferIDs.Add(result.OfferID);
                                }
                            }

                            // Runs for every row, including the one that opened the group,
                            // attaching its state value to the counts row named by the channel
                            // sub-name.
                            if (latestInstanceResult.OfferCounts != null)
                            {
                                if (result.CurrentValue.HasValue)
                                {
                                    var featureName = latestInstanceResult.OfferCounts.GetRow(result.OfferChannelSubName);
                                    RowInfo row = null;
                                    // Whole numbers are stored as int and also summed per state
                                    // name across all instances into CombinedStateResults. For
                                    // example, 4.0 adds 4 to that state's total. A fractional
                                    // value such as 2.5 is stored on the row but left out of the
                                    // combined totals.
                                    if (result.CurrentValue.Value == Math.Round(result.CurrentValue.Value))
                                    {
                                        row = featureName.AddRowInformation(result.StateName, (int) result.CurrentValue.Value, result.StateCategory);
                                        if (results.CombinedStateResults.ContainsKey(result.StateName))
                                        {
                                            results.CombinedStateResults[result.StateName] += (int) result.CurrentValue.Value;
                                        }
                                        else
                                        {
                                            results.CombinedStateResults.Add(result.StateName, (int) result.CurrentValue.Value);
                                        }
                                    }
                                    else
                                    {
                                        row = featureName.AddRowInformation(result.StateName, result.CurrentValue, result.StateCategory);
                                    }
                                    
                                    // Each BreakDown element with both n and c becomes a count
                                    // entry marked FieldTypeInt 1. An element with n and cl but no
                                    // c becomes a link entry that is clickable only when cl is
                                    // "1". Any other element is ignored. The row's Breakdown list
                                    // is replaced each time a breakdown document is present.
                                    var breakDownXML = ContextHelper.ConvertStringtoXML(result.BreakdownResults);
                                    if (breakDownXML != null)
                                    {
                                        row.Breakdown = new List<RowInfo>();
                                        foreach (var breakdown in breakDownXML.Elements("BreakDown"))
                                        {
                                            if (breakdown.Attribute("n") != null && breakdown.Attribute("c") != null)
                                            {
                                                row.Breakdown.Add(new RowInfo
                                                {
                                                    Key = breakdown.Attribute("n").Value,
                                                    Value = breakdown.Attribute("c").Value,
                                                    FieldTypeInt = 1
                                                });
                                            }
                                            else if (breakdown.Attribute("n") != null && breakdown.Attribute("cl") != null)
                                            {
                                                row.Breakdown.Add(new RowInfo
                                                {
                                                    Key = breakdown.Attribute("n").Value,
                                                    IsClickableLink = breakdown.Attribute("cl").Value == "1" ? true : false,
                                                });
                                            }
                                           
                                        }
                                    }
                                }
                            }

                            // Collects each distinct state ID once. This happens even for entries
                            // whose counts failed to parse.
                            if (result.StateID != null && fulArgs.FulfillmentStates.Any(s => s.ID == result.StateID.Value) == false)
                            {
                                fulArgs.FulfillmentStates.Add(new ChannelFulfillmentState
                                {
                                    ID = result.StateID.Value,
                                    Name = result.StateName,
                                });
                            }

                        }
                }
                    
                    // The summary query runs only when at least one state and one offer ID were
                    // collected. Its failure is logged and the results are returned without
                    // StateResults rather than failing the whole call.
                    try
                    {
                        if (fulArgs.FulfillmentStates.Any() && fulArgs.OfferIDs.Any())
                        {
                            results.StateResults = StateResultsHelper.GetSummaryStateResults(opsConnection, fulArgs, null);
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.HandleException(e, "Business Error");
                    }

                    return results;
            
                
            }catch(System.Exception exp){
                // A bare throw keeps the original stack trace after logging.
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
			}            
        }

        /// <summary>
        /// Saves pending changes on the given context through its concurrency-handling save.
        /// </summary>
        public static void SubmitChanges(ClientOpsContext dbContext)
        {
            dbContext.SaveChangesWithConcurrencyHandling();
        }

        /// <summary>
        /// Records an interaction event (a pause, resume or stop request) for a workflow association
        /// instance in the audit database, described from the instance's row. An instance that is not
        /// found records nothing; an audit failure is logged and never breaks the request.
        /// </summary>
        public static void AddAuditItem(ClientOpsContext dbContext, PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings, int workflowAssociationInstanceID, PelneRex.Shared.Audit.AuditItemInteractionEventSubType auditType)
        {
            try
            {
                // Takes the first matching workflow row; its fields describe the audit item.
                var workflow = dbContext.InteractionWorkflows.FirstOrDefault(w => w.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
                if (workflow == null)
                {
                    return;
                }
                // ServerName records the machine that wrote the audit item, not the machine that
                // ran the workflow.
                var auditItem = new PelneRex.Shared.Audit.AuditItemInteractionEvent(workflow.WorkflowAssociationID, workflow.InteractionID, null, string.Empty, workflow.AssociationName, workflowAssociationInstanceID, auditType, workflow.IsSandBox)
                {
                    UserName = workflow.UserName,
                    ServerName = Environment.MachineName,
                    InteractionName = workflow.InteractionName,
                    WorkflowType = workflow.WorkflowType
                };
                // Writes through the audit helper with the given connection strings rather than
                // dbContext, so nothing here needs SubmitChanges.
                PelneRex.Shared.Audit.AuditItemHelper.AddAuditItem(connectionStrings, auditItem);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Records an interaction event for the run of a workflow instance (an interaction workflow,
        /// or a dataflow of one) found by its instance ID; as above, an unknown instance records nothing.
        /// </summary>
        public static void AddAuditItem(PelneRex.Shared.ClientAccess.ConnectionStrings connectionStrings, Guid workflowInstanceID, PelneRex.Shared.Audit.AuditItemInteractionEventSubType auditType)
        {
            // Opens its own operations context, disposed when the audit item has been written.
            using (var dbContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
            {
                // Interaction workflows are searched first, then data workflows. The cast to int?
                // makes FirstOrDefault return null instead of 0 when nothing matches, which is
                // what lets the ?? fall through to the second query.
                int? instanceID = dbContext.InteractionWorkflows.Where(w => w.WorkflowInstanceID == workflowInstanceID).Select(w => (int?)w.WorkflowAssociationInstanceID).FirstOrDefault()
                    ?? dbContext.DataWorkflows.Where(d => d.WorkflowInstanceID == workflowInstanceID).Select(d => (int?)d.WorkflowAssociationInstanceID).FirstOrDefault();
                // When neither table knows the instance ID, no audit item is written.
                if (instanceID.HasValue)
                {
                    // Passes the open context so the lookup in the other overload uses the same
                    // connection.
                    AddAuditItem(dbContext, connectionStrings, instanceID.Value, auditType);
                }
            }
        }
        
        
        /// <summary>
        /// Get the listener events based on the Event Name
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="eventName"></param>
        /// <returns></returns>
        public static List<EventTrigger> GetListenerEventTriggers(ClientOpsContext dbContext, string eventName)
        {
            // Failures of the query itself are logged and rethrown; failures of a single event's
            // JSON are logged and skipped inside the loop.
            try
            {
                var triggers = new List<EventTrigger>();
                // The name match ignores case by lowering both sides, and only active events
                // count. ToList loads the rows before any JSON is parsed.
                foreach (var le in dbContext.ListenerEvents
                    .Where(e => e.EventName.ToLower() == eventName.ToLower() && e.IsActive)
                    .ToList())
                {
                    // Events with blank listener JSON are skipped without logging.
                    if (!string.IsNullOrWhiteSpace(le.ListenerEvents))
                    {
                        try
                        {
                            // avoid cast or deserialize error
                            JsonConvert.DeserializeObject<EventListener>(le.ListenerEvents);
                            triggers.Add(new EventTrigger()
                            {
                                TriggerKey = le.TriggerKey.ToString(),
                                Listener = JsonConvert.DeserializeObject<EventListener>(le.ListenerEvents)
                            });
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }
                // May be empty when no active event matches or none has valid listener JSON.
                return triggers;
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
