/*
 * Records the progress of channel executions and builds the logs and result sets shown for
 * workflow activities. UpdateExecutionStatus and UpdateExecutionLog change a tracked
 * ChannelExecution and save at once through the supplied ClientOpsContext. The reporting methods
 * turn ChannelExecutionResult rows into ResultSet, ResultRow and BroadcastMetricResult objects.
 * The log and asset readers look up an activity in a set order: first its op_DataWorkflow row or
 * process instance, then the embedded-action instance, and last the operational activity records
 * in the cluster database. Most public readers log an exception and rethrow it, while
 * UpdateExecutionStatus logs errors and does not pass them on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System.Diagnostics;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DataModels;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        #region ChannelExecution and Workflow helpers
        /// <summary>
        /// Writes one iteration's status and details into the execution's Details XML and
        /// optionally replaces its shortened-URL list, then saves. Any exception is logged and
        /// swallowed, so a caller cannot tell whether the save happened.
        /// </summary>
        public static void UpdateExecutionStatus(ClientOpsContext context, IChannel channel, int channelExecutionID, ChannelExecutionStatus status, XElement details, int iterationNo, List<ShortenedURL> shortenedURLS=null)
        {
            try
            {
                // Defaulting to an empty list lets the URL block further down run the same way
                // whether or not the caller passed a list.
                if (shortenedURLS == null)
                {
                    shortenedURLS = new List<ShortenedURL>();

                }

                // Iterations after the first are only recorded when they report ContactsSent or
                // ScheduledAtChannel. For example, iteration 2 with any other status returns here
                // and changes nothing.
                if (iterationNo > 1 &&
                (status != ChannelExecutionStatus.ContactsSent && status != ChannelExecutionStatus.ScheduledAtChannel))
                {
                    return;
                }

                // When no execution exists for the ID, the method does nothing, and neither an
                // error nor a log entry is produced.
                ChannelExecution chEx = WorkflowHelper.GetChannelExecution(context, channelExecutionID);
                if (chEx == null)
                {
                    return;
                }

                // ContactsSent is sticky. Once the stored status is ContactsSent, later calls
                // still add iteration details but never overwrite the top-level status.
                if (chEx.ExecutionStatus != ChannelExecutionStatus.ContactsSent.ToString())
                {
                    chEx.ExecutionStatus = status.ToString();
                }

                // When Details holds nothing, a fresh root named "channelExecution" is used
                // instead of the parsed value.
                XElement xChEx = ContextHelper.ConvertStringtoXML(chEx.Details);
                if (chEx.Details == null)
                {
                    xChEx = new XElement("channelExecution");
                }

                // Trimming starts only once the root has more than 10000 children. With 10005
                // children the loop runs 4 times. Each pass inspects the current last child and
                // removes it only when the channel's PreUpdateExecutionStatus returns true for
                // that element. Exceptions thrown here are swallowed so that the status update
                // still goes ahead.
                try
                {
                    int len = xChEx.Elements().Count();
                    if (len > 10000)
                    {
                        for (int i = 0; i < len - 10001; i++)
                        {
                            if (channel.PreUpdateExecutionStatus(xChEx.Elements().Last()))
                            {
                                xChEx.Elements().Last().Remove();
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }



                // Each iteration owns one child named after its number, for example "i3" for
                // iterationNo 3. Any earlier element for that iteration is removed so the root
                // never holds two copies of it.
                XElement iEl = xChEx.Element(string.Format("i{0}", iterationNo.ToString()));
                if (iEl != null)
                {
                    iEl.Remove();
                }

                iEl = new XElement(string.Format("i{0}", iterationNo.ToString()));
                // AddFirst keeps the most recently written iteration at the front of the root. The
                // status attribute and the caller's details element are attached to that new node.
                xChEx.AddFirst(iEl);
                iEl.SetAttributeValue("status", status.ToString());
                iEl.Add(details);

                // The whole "sURLS" block is rebuilt from the supplied list rather than merged.
                // Each entry stores the short form in attribute "s" and the long form in "l". The
                // block is appended at the end of the root, after the iteration elements.
                if (shortenedURLS != null && shortenedURLS.Count > 0)
                {
                    XElement surls = xChEx.Elements("sURLS").FirstOrDefault();
                    if (surls != null)
                    {
                        surls.Remove();
                    }

                    surls = new XElement("sURLS");
                    foreach (ShortenedURL url in shortenedURLS)
                    {
                        XElement surl = new XElement("url");
                        surl.SetAttributeValue("s", url.ShortURL);
                        surl.SetAttributeValue("l", url.LongURL);
                        surls.Add(surl);
                    }

                    xChEx.Add(surls);
                }

                // The root is serialised with SaveOptions.None, which keeps indentation, and the
                // result is written back to the entity's Details string before the change is
                // saved.
                chEx.Details = new XElement(xChEx).ToString(SaveOptions.None);

                context.SaveChanges();



            }
            catch (Exception ex)
            {
                LoggerHelper.Log(string.Format("Error updating channel execution status, {0}", ex.Message), TraceEventType.Error, "Business Error");
            }

        }
        #endregion



        #region logging
        /// <summary>
        /// Appends a timestamped line to the execution's log and saves at once through the context.
        /// The entity must be tracked by that context for the change to be stored.
        /// </summary>
        public static void UpdateExecutionLog(ClientOpsContext context, ChannelExecution channelObject, string logMessage)
        {
            // A newline goes in only between entries, so the first entry written to an empty or
            // null log has no leading separator.
            StringBuilder sb = new StringBuilder(channelObject.ExecutionLog);
            if (!string.IsNullOrEmpty(channelObject.ExecutionLog))
            {
                sb.Append("\n");
            }

            // The timestamp uses local time in year/month/day 24-hour format, followed by a space
            // and the message.
            sb.Append(string.Format("{0} {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), logMessage));
            channelObject.ExecutionLog = sb.ToString();
            context.SaveChanges();
        }
        #endregion



        #region Reporting helpers
        /// <summary>
        /// Builds an "Offer counts" result set with one row per non-null execution. Each row is
        /// labelled with the offer/channel sub-name, has a count of 1, and carries the execution ID
        /// in an extra column. Each state result of the execution is attached to its row.
        /// </summary>
        public static InstanceResults GetActivityResultsSet(List<ChannelExecution> chExResults)
        {
            InstanceResults ires = new InstanceResults();

            ResultSet offerResults = ires.AddResultSet("Offer counts", "Name", "Count");
            offerResults.AdditionalColumns.Add("Channel Execution ID");
            foreach (ChannelExecution chEx in chExResults)
            {
                if (chEx != null)
                {
                    ResultRow chExRow = new ResultRow
                    {
                        Label = chEx.OfferChannelSubName,
                        Value = 1
                    };


                    offerResults.Rows.Add(chExRow);
                    chExRow.AdditionalRowValues.Add(chEx.ChannelExecutionID.ToString());


                    foreach (ChannelExecutionResult chExResult in chEx.ChannelExecutionResults)
                    {
                        // Whole-number values are passed as int and fractional values as double.
                        // For example, 42.0 is added as 42 and 3.5 stays 3.5.
                        if (chExResult.CurrentValue == Math.Floor(chExResult.CurrentValue))
                        {
                            chExRow.AddRowInformation(chExResult.StateName, (int)chExResult.CurrentValue, chExResult.StateCategory);
                        }
                        else
                        {
                            chExRow.AddRowInformation(chExResult.StateName, chExResult.CurrentValue, chExResult.StateCategory);
                        }
                    }

                }
            }


            // Returns null, not an empty result set, when the list is empty or holds only null
            // entries.
            if (offerResults.Rows.Count == 0)
            {
                return null;
            }

            return ires;
        }



        /// <summary>
        /// Lists every channel execution of one activity with its log and metric values, and marks
        /// each metric as feed-backed and as native to its channel. The channel definitions are
        /// loaded once and looked up by each execution's ChannelID. Exceptions are logged and
        /// rethrown.
        /// </summary>
        public static List<BroadcastActivityResults> GetBroadcastActivityResults(ClientOpsContext dataContext, int workflowAssociationInstanceID, Guid activityID)
        {
            try
            {

                Channels channels = CollectionPersistence.GetObjectCollection<Channels>(dataContext, false);

                List<ChannelExecution> chExResults = GetChannelExecutions(dataContext, workflowAssociationInstanceID, activityID);

                List<BroadcastActivityResults> broadcastActivityResults = new List<BroadcastActivityResults>();

                foreach (ChannelExecution chEx in chExResults)
                {
                    if (chEx != null)
                    {
                        BroadcastActivityResults bar = new BroadcastActivityResults()
                        {
                            ChannelExecutionID = chEx.ChannelExecutionID,
                            ChannelID = chEx.ChannelID,
                            Name = chEx.OfferChannelSubName,
                            Log = chEx.ExecutionLog,
                            MetricResults = new List<BroadcastMetricResult>()
                        };


                        // Only channels that implement IChannelBroadcast supply interaction
                        // response feed names. For any other channel, or when the channel is not
                        // found, the list stays empty and no metric gets HasFeed.
                        IChannel channel = channels.GetObject(chEx.ChannelID);
                        List<string> interactions = new List<string>();
                        if (channel != null && channel is IChannelBroadcast)
                        {
                            interactions = (channel as IChannelBroadcast).InteractionResponseFeeds;
                        }

                        foreach (ChannelExecutionResult chExResult in chEx.ChannelExecutionResults)
                        {
                            BroadcastMetricResult metricRes = new BroadcastMetricResult()
                            {
                                StateID = chExResult.StateID,
                                StateName = chExResult.StateName,
                                Category = chExResult.StateCategory,
                                Value = chExResult.CurrentValue
                            };


                            // HasFeed is set only when the state name is one of the channel's
                            // feeds and the value is positive. For example, a feed state with
                            // value 0 gets false.
                            if (interactions.Contains(chExResult.StateName) && chExResult.CurrentValue > 0)
                            {
                                metricRes.HasFeed = true;
                            }
                            else
                            {
                                metricRes.HasFeed = false;
                            }


                            // A metric is native when its state ID is found in either the
                            // channel's fulfillment metrics or its fulfillment states. When the
                            // channel cannot be found, IsNativeChannelMetric is never assigned and
                            // keeps its default.
                            if (channel != null)
                            {
                                if (channel.ChannelFulfillmentMetrics.GetState(chExResult.StateID) != null)
                                {
                                    metricRes.IsNativeChannelMetric = true;
                                }
                                else if (channel.ChannelFulfillmentStates.GetState(chExResult.StateID) != null)
                                {
                                    metricRes.IsNativeChannelMetric = true;
                                }
                                else
                                {
                                    metricRes.IsNativeChannelMetric = false;
                                }

                            }

                            bar.MetricResults.Add(metricRes);

                        }



                        broadcastActivityResults.Add(bar);

                    }

                }

                return broadcastActivityResults;

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region Reporting helpers
        /// <summary>
        /// Returns an activity's assets. It tries the process instance first, then the
        /// embedded-action instance, and last the saved operational activity results in the cluster
        /// database. Exceptions are logged and rethrown.
        /// </summary>
        public static List<InstanceAsset> GetActivityAssets(
            string clusterConnection,
            ClientOpsContext dbContext,
            int workflowAssociationInstanceID, Guid activityID)
        {
            try
            {
                IInstance processInstance = GetProcessInstance(dbContext, workflowAssociationInstanceID, activityID, new StatusWhiteBoard());
                if (processInstance == null)
                {
                    processInstance = GetProcessInstanceForEmbeddedActions(workflowAssociationInstanceID, activityID, dbContext, null);
                }

                if (processInstance == null)
                {
                    // the activity doesn't have assets defined,
                    // so it must be one of the directly embedded channel activities

                    List<nortalia_OperactionalActivity> operationalActivities = null;
                    // Results are loaded eagerly with Include because the trigger context is
                    // disposed before the loop below reads them.
                    using (TriggerPersistenceDataContext triggerContext = new TriggerPersistenceDataContext(clusterConnection, false))
                    {
                        operationalActivities = triggerContext.nortalia_OperactionalActivities
                            .Include(a => a.Results)
                            .Where(trig => trig.WorkflowAssoicationInstanceID == workflowAssociationInstanceID && trig.ActivityID == activityID)
                            .ToList();
                    }
                    // Each result's LastAssets XML is deserialised on its own. A result that fails
                    // is logged and skipped, so the returned list can be partial or empty. Null is
                    // returned only when no operational activity matches at all.
                    if (operationalActivities.Any())
                    {
                        List<InstanceAsset> assets = new List<InstanceAsset>();
                        foreach (nortalia_OperactionalActivity operationalActivity in operationalActivities)
                        {
                            foreach (nortalia_OperactionalActivitiesResult result in operationalActivity.Results)
                            {
                                var assetXML = ContextHelper.ConvertStringtoXML(result.LastAssets);

                                if (assetXML != null)
                                {
                                    try
                                    {
                                        var deserializedAssetCollection = (InstanceAssetCollection)Deserializor.Deserialize(assetXML);
                                        assets.AddRange(deserializedAssetCollection.Assets);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerHelper.HandleException(ex, "Business Error");
                                    }
                                }
                            }
                        }
                        return assets;
                    }
                    return null;
                }
                return processInstance.Assets;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Resolves the execution referenced by the action instance through the whiteboard and adds
        /// its results to the row named after the action's process action. When no execution is
        /// found, nothing is added.
        /// </summary>
        private static void GetChannelExecutionResults(ClientOpsContext ceDataContext, IActionInstanceChannelExecution aiChannEx, ResultSet offerResults, StatusWhiteBoard whiteboard)
        {
            ChannelExecution chEx = GetChannelExecutionFromWhiteboard(whiteboard, ceDataContext, aiChannEx.ChannelExecutionID);
            if (chEx != null)
            {
                ResultRow row = offerResults.GetRow(aiChannEx.ProcessAction.Name);
                GetChannelExecutionResults(chEx, row);
            }
        }

        /// <summary>
        /// Uses the first row of the set. An empty set gives a null row, which the overload below
        /// treats as nothing to add.
        /// </summary>
        public static void GetChannelExecutionResults(ChannelExecution chEx, ResultSet offerResults)
        {
            GetChannelExecutionResults(chEx, offerResults.Rows.FirstOrDefault());
        }

        /// <summary>
        /// Adds each state result of the execution to the row, plus any per-name breakdown stored
        /// as XML. Nothing happens when either argument is null.
        /// </summary>
        public static void GetChannelExecutionResults(ChannelExecution chEx, ResultRow row)
        {
            if (chEx != null && row != null)
            {
                foreach (ChannelExecutionResult chExResult in chEx.ChannelExecutionResults)
                {
                    RowInfo rowInfo = null;
                    // Values that equal their rounded form are added as int and all others as
                    // double. For example, 7.0 becomes 7 while 7.25 stays fractional.
                    if (chExResult.CurrentValue == Math.Round(chExResult.CurrentValue))
                    {
                        rowInfo = row.AddRowInformation(chExResult.StateName, (int)chExResult.CurrentValue, chExResult.StateCategory);
                    }
                    else
                    {
                        rowInfo = row.AddRowInformation(chExResult.StateName, chExResult.CurrentValue, chExResult.StateCategory);
                    }

                    // Breakdown data is read only when the stored string parses to XML. When it
                    // does, the row info gets a new breakdown list even if no usable "BreakDown"
                    // element follows.
                    XElement breakdownXML = ContextHelper.ConvertStringtoXML(chExResult.BreakdownResults);
                    if (breakdownXML != null)
                    {
                        rowInfo.Breakdown = new List<RowInfo>();
                        foreach (XElement breakdown in breakdownXML.Elements("BreakDown"))
                        {
                            // An element with both "n" and "c" becomes a count entry with
                            // FieldTypeInt 1. Otherwise "n" with "cl" becomes a link entry that is
                            // clickable only when cl is "1". Elements that match neither case are
                            // ignored, and "c" wins when both "c" and "cl" are present.
                            if (breakdown.Attribute("n") != null && breakdown.Attribute("c") != null)
                            {
                                rowInfo.Breakdown.Add(new RowInfo()
                                {
                                    Key = breakdown.Attribute("n").Value,
                                    Value = breakdown.Attribute("c").Value,
                                    FieldTypeInt = 1
                                });
                            }
                            else if (breakdown.Attribute("n") != null && breakdown.Attribute("cl") != null)
                            {
                                rowInfo.Breakdown.Add(new RowInfo()
                                {
                                    Key = breakdown.Attribute("n").Value,
                                    IsClickableLink = breakdown.Attribute("cl").Value == "1"
                                });
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Dataflow execution helpers
        /// <summary>
        /// Joins the logs of every data workflow in the instance, ordered by trigger time. Each log
        /// gets a header line and is followed by a blank line. Exceptions are logged and rethrown.
        /// </summary>
        public static string GetWorkflowInstanceLog(ClientOpsContext dbContext, int workflowAssociationInstanceID)
        {
            try
            {
                var activities = dbContext.DataWorkflows.Where(ci => ci.WorkflowAssociationInstanceID == workflowAssociationInstanceID).OrderBy(ci => ci.TriggeredTimestamp);
                StringBuilder status = new StringBuilder();
                foreach (op_DataWorkflow dWorkflow in activities)
                {
                    // A workflow with no process name is labelled as a fulfillment activity. A
                    // named one shows its name in quotes together with its status.
                    if (String.IsNullOrEmpty(dWorkflow.ProcessName))
                    {
                        status.AppendLine(string.Format("------ Fulfillment activity status: {0} ------", dWorkflow.DynamicStatus));
                    }
                    else
                    {
                        status.AppendLine(string.Format("------ Name: '{0}' Status: {1} ------", dWorkflow.ProcessName, dWorkflow.DynamicStatus));
                    }

                    status.AppendLine(dWorkflow.LogMessages);
                    status.AppendLine();
                }
                return status.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns one activity's log from the first source that knows it: its data workflow row,
        /// then an embedded dataflow action, then the cluster's operational activity results. It
        /// returns an empty string when none of these match.
        /// </summary>
        public static string GetDataflowLog(string clusterConnectionString, ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID)
        {
            try
            {
                op_DataWorkflow activity = dbContext.DataWorkflows.Where(ci => ci.ProcessAssociationID == activityID && ci.WorkflowAssociationInstanceID == workflowAssociationInstanceID).FirstOrDefault();

                if (activity != null)
                {
                    // Only the first matching data workflow row is used, and GetLogFromDataflow
                    // adds the status header to its log.
                    return GetLogFromDataflow(activity);
                }
                else
                {
                    // is it either paused or stopped?
                    StatusWhiteBoard whiteboard = new StatusWhiteBoard();
                    // The parent workflow status is read before the action lookup. It decides
                    // whether the embedded action's log is headed with a paused, stopped or failed
                    // notice.
                    WorkflowInstanceStatus parentStatus = GetParentWorkflowStatusForEmbeddedActions(workflowAssociationInstanceID, activityID, dbContext, whiteboard);

                    // is it a direct dataflow action?
                    ProcessInteractionActionInstance processInteraction = GetProcessInstanceForEmbeddedActions(workflowAssociationInstanceID, activityID, dbContext, whiteboard);

                    if (processInteraction != null)
                    {
                        StringBuilder retVal = new StringBuilder(128);
                        // Other parent statuses, such as playing, add no header, and the action's
                        // log is returned as it is.
                        if (parentStatus == WorkflowInstanceStatus.Paused)
                        {
                            retVal.AppendLine("The activity is currently paused");
                            retVal.AppendLine("");
                        }
                        else if (parentStatus == WorkflowInstanceStatus.Stopped)
                        {

                            retVal.AppendLine("The activity is currently stopped");
                            retVal.AppendLine("");
                        }
                        else if (parentStatus == WorkflowInstanceStatus.Failed)
                        {
                            retVal.AppendLine("The activity has failed");
                            retVal.AppendLine("");
                        }

                        retVal.Append(processInteraction.Log.ToString());

                        return retVal.ToString();
                    }
                    else
                    {
                        // nope, it's an embedded channel activity
                        List<nortalia_OperactionalActivity> operationalActivities = null;
                        // Include loads each activity's results before the trigger context is
                        // disposed, because the loop below reads them after disposal.
                        using (TriggerPersistenceDataContext triggerContext = new TriggerPersistenceDataContext(clusterConnectionString, false))
                        {
                            operationalActivities = triggerContext.nortalia_OperactionalActivities
                                .Include(a => a.Results)
                                .Where(trig => trig.WorkflowAssoicationInstanceID == workflowAssociationInstanceID && trig.ActivityID == activityID)
                                .ToList();
                        }
                        if (operationalActivities.Any())
                        {
                            StringBuilder opChanExecsToReport = new StringBuilder(128);
                            // Each result adds one section. It holds the last log under a heading
                            // naming the activity, or a line saying no log entries were produced
                            // when LastLog is blank or whitespace.
                            foreach (nortalia_OperactionalActivity operationalActivity in operationalActivities)
                            {
                                foreach (nortalia_OperactionalActivitiesResult result in operationalActivity.Results)
                                {
                                    if (!String.IsNullOrWhiteSpace(result.LastLog))
                                    {
                                        opChanExecsToReport.AppendLine(String.Format("Last log for channel activity {0}:", operationalActivity.ActivityName));
                                        opChanExecsToReport.AppendLine(String.Empty);
                                        opChanExecsToReport.Append(result.LastLog);
                                        opChanExecsToReport.AppendLine(String.Empty);
                                    }
                                    else
                                    {
                                        opChanExecsToReport.AppendLine(String.Format("No log entries generated for {0}", operationalActivity.ActivityName));
                                        opChanExecsToReport.AppendLine(String.Empty);
                                    }
                                }
                            }
                            return opChanExecsToReport.ToString();
                        }
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Puts a status header in front of the data workflow's stored log messages. Statuses are
        /// compared as the enum names stored in DynamicStatus. Exceptions are logged and rethrown.
        /// </summary>
        public static string GetLogFromDataflow(op_DataWorkflow dflow)
        {
            try
            {
                StringBuilder retVal = new StringBuilder(128);
                // Playing and WaitingForTrigger are handled alike, and the IsWaitingTrigger flag
                // decides between the waiting and the executing text. When that flag is null, no
                // header is written and only the log follows.
                if (dflow.DynamicStatus == WorkflowInstanceStatus.Playing.ToString() || dflow.DynamicStatus == WorkflowInstanceStatus.WaitingForTrigger.ToString())
                {
                    if (dflow.IsWaitingTrigger != null)
                    {
                        if (dflow.IsWaitingTrigger.Value == true)
                        {
                            retVal.AppendLine("The activity is currently waiting for the scheduled trigger");
                            if (dflow.LastTriggerTime != null)
                            {
                                // The last and next trigger times are shown with the current
                                // culture's long time and long date formats, and each line appears
                                // only when its value is set.
                                retVal.AppendLine(string.Format("The activity last fired at {0} on {1}", dflow.LastTriggerTime.Value.ToLongTimeString(), dflow.LastTriggerTime.Value.ToLongDateString()));
                            }
                            if (dflow.NextTriggerTime != null)
                            {
                                retVal.AppendLine(string.Format("The activity will next fire at {0} on {1}", dflow.NextTriggerTime.Value.ToLongTimeString(), dflow.NextTriggerTime.Value.ToLongDateString()));
                            }
                            // The log-follows line is added only when there are stored log
                            // messages, but the blank separator line is always written.
                            if (!string.IsNullOrEmpty(dflow.LogMessages))
                            {
                                retVal.AppendLine("The previous activity log is shown below:-");
                            }
                            retVal.AppendLine("");
                        }
                        else if (dflow.IsWaitingTrigger.Value == false)
                        {
                            retVal.AppendLine("The activity is currently executing");
                            if (!string.IsNullOrEmpty(dflow.LogMessages))
                            {
                                retVal.AppendLine("The latest activity log is shown below:-");
                            }
                            retVal.AppendLine("");
                        }
                    }
                }
                else if (dflow.DynamicStatus == WorkflowInstanceStatus.Paused.ToString())
                {
                    retVal.AppendLine("The activity is currently paused");
                    retVal.AppendLine("");
                }
                else if (dflow.DynamicStatus == WorkflowInstanceStatus.Stopped.ToString())
                {
                    retVal.AppendLine("The activity is currently stopped");
                    retVal.AppendLine("");
                }
                else if (dflow.DynamicStatus == WorkflowInstanceStatus.Failed.ToString())
                {
                    retVal.AppendLine("The activity has failed");
                    retVal.AppendLine("");
                }
                // Any status not handled above adds no header, and the stored log is appended as
                // it is.
                retVal.Append(dflow.LogMessages);

                return retVal.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the process definition behind the activity's instance, or null when no instance
        /// is found.
        /// </summary>
        public static IProcess GetDataflowTemplate(ClientOpsContext context, int workflowAssociationInstanceID, Guid activityID)
        {
            IProcessInstance processInstance = GetProcessInstance(context, workflowAssociationInstanceID, activityID, new StatusWhiteBoard());

            if (processInstance == null)
            {
                return null;
            }

            return processInstance.Process;
        }

        /// <summary>
        /// Finds the results of one block or action instance by ID. Block instances are searched
        /// before action instances, and the first match is returned. Null comes back when there is
        /// no process instance or no instance has that ID.
        /// </summary>
        public static InstanceResults GetDataflowBlockResults(ClientOpsContext context, int workflowAssociationInstanceID, Guid activityID, Guid BlockInstanceID)
        {
            IProcessInstance processInstance = GetProcessInstance(context, workflowAssociationInstanceID, activityID, new StatusWhiteBoard());

            if (processInstance == null)
            {
                return null;
            }

            foreach (IBlockInstance BlockInstance in processInstance.BlockInstances)
            {
                if (BlockInstance.ID == BlockInstanceID)
                {
                    return BlockInstance.Results;
                }
            }
            foreach (IActionInstance actionInstance in processInstance.ActionInstances)
            {
                if (actionInstance.ID == BlockInstanceID)
                {
                    return actionInstance.Results;
                }
            }
            return null;
        }


        /// <summary>
        /// Collects the results of every block instance and then every action instance, skipping
        /// any whose Results is null. It returns an empty list, never null, when the process
        /// instance is missing.
        /// </summary>
        public static List<BlockInstanceResults> GetAllDataflowBlockResults(ClientOpsContext context, int workflowAssociationInstanceID, Guid activityID)
        {
            IProcessInstance processInstance = GetProcessInstance(context, workflowAssociationInstanceID, activityID, new StatusWhiteBoard());

            List<BlockInstanceResults> results = new List<BlockInstanceResults>();

            if (processInstance == null)
            {
                return results;
            }

            foreach (IBlockInstance BlockInstance in processInstance.BlockInstances)
            {
                if(BlockInstance.Results != null)
                {
                    results.Add(new BlockInstanceResults()
                    {
                        BlockInstanceID = BlockInstance.ID,
                        Results = BlockInstance.Results
                    });

                }
            }
            // Action results are stored under the action's ID in the BlockInstanceID field, so
            // callers cannot tell block entries and action entries apart by type.
            foreach (IActionInstance actionInstance in processInstance.ActionInstances)
            {
                if (actionInstance.Results != null)
                {
                    results.Add(new BlockInstanceResults()
                    {
                        BlockInstanceID = actionInstance.ID,
                        Results = actionInstance.Results
                    });
                }
            }

            return results;
        }

        #endregion
    }
}
