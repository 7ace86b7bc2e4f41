using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Writes the row's workflow state and a progress snapshot taken from the instance in a
        /// single update, and sets LogMessages but leaves Results untouched.
        /// </summary>
        public static void InitializeWorkflow(this op_DataWorkflow row, IProcessInstance procInst, string message, string activeBlock, string logMessages = "", string details = "")
        {
            // The columns are set on the tracked row; the caller's context saves them.
            row.ExecuteUpdate(d => d
                .SetProperty(r => r.Details, details)
                .SetProperty(r => r.ProcessInstanceRefNo, procInst.InstanceID)
                .SetProperty(r => r.LastEventTimestamp, DateTime.UtcNow)
                .SetProperty(r => r.HasAssets, procInst.Assets != null && procInst.Assets.Count > 0)
                .SetProperty(r => r.CurrentActivity, message)
                .SetProperty(r => r.ActiveBlock, activeBlock)
                .SetProperty(r => r.ProcessName, procInst.Process.Name)
                .SetProperty(r => r.ProcessType, procInst.Process.TypeName)
                .SetProperty(r => r.ProcessInstanceStatus, procInst.CurrentState.ToString())
                .SetProperty(r => r.ProgressUpdate, ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate()))
                .SetProperty(r => r.LogMessages, logMessages));
        }

        /// <summary>
        /// Same columns as InitializeWorkflow, but it writes Results in place of LogMessages; the
        /// logMessages argument is never written to the row.
        /// </summary>
        public static void UpdateWorkflow(this op_DataWorkflow row, IProcessInstance procInst, string message, string activeBlock, string logMessages, string results, string details = "")
        {
            // HasAssets is false when Assets is null and when it is empty, so both cases look
            // alike in the table.
            row.ExecuteUpdate(d => d
                .SetProperty(r => r.Details, details)
                .SetProperty(r => r.ProcessInstanceRefNo, procInst.InstanceID)
                .SetProperty(r => r.LastEventTimestamp, DateTime.UtcNow)
                .SetProperty(r => r.HasAssets, procInst.Assets != null && procInst.Assets.Count > 0)
                .SetProperty(r => r.CurrentActivity, message)
                .SetProperty(r => r.ActiveBlock, activeBlock)
                .SetProperty(r => r.ProcessName, procInst.Process.Name)
                .SetProperty(r => r.ProcessType, procInst.Process.TypeName)
                .SetProperty(r => r.ProcessInstanceStatus, procInst.CurrentState.ToString())
                .SetProperty(r => r.ProgressUpdate, ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate()))
                .SetProperty(r => r.Results, results));
        }

        /// <summary>
        /// Leaves LogMessages and Results as they are and refreshes only the status, activity and
        /// progress columns.
        /// </summary>
        public static void UpdateWorkflow(this op_DataWorkflow row, IProcessInstance procInst, string message, string activeBlock, string details = "")
        {
            // LastEventTimestamp is taken from UtcNow at each call, so it records the time of
            // writing and not the time of the event.
            row.ExecuteUpdate(d => d
                .SetProperty(r => r.Details, details)
                .SetProperty(r => r.ProcessInstanceRefNo, procInst.InstanceID)
                .SetProperty(r => r.LastEventTimestamp, DateTime.UtcNow)
                .SetProperty(r => r.HasAssets, procInst.Assets != null && procInst.Assets.Count > 0)
                .SetProperty(r => r.CurrentActivity, message)
                .SetProperty(r => r.ActiveBlock, activeBlock)
                .SetProperty(r => r.ProcessName, procInst.Process.Name)
                .SetProperty(r => r.ProcessType, procInst.Process.TypeName)
                .SetProperty(r => r.ProcessInstanceStatus, procInst.CurrentState.ToString())
                .SetProperty(r => r.ProgressUpdate, ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate())));
        }

        private static void SetWorkflowColumns(op_DataWorkflow row, IProcessInstance procInst, string message, string activeBlock, string details)
        {
            row.Details = details;
            row.ProcessInstanceRefNo = procInst.InstanceID;
            row.LastEventTimestamp = DateTime.UtcNow;
            row.HasAssets = procInst.Assets != null && procInst.Assets.Count > 0;
            row.CurrentActivity = message;
            row.ActiveBlock = activeBlock;
            row.ProcessName = procInst.Process.Name;
            row.ProcessType = procInst.Process.TypeName;
            row.ProcessInstanceStatus = procInst.CurrentState.ToString();
            row.ProgressUpdate = ContextHelper.ConvertXMLtoString(procInst.GetSerializedProgressUpdate());
        }
            #region process instances of data workflows

        /// <summary>
        /// The process instance a data workflow row holds: the running instance (Details) or, once
        /// that has been cleared, the last completed one (CompletedDetails). Null when the row holds
        /// neither.
        /// </summary>
        public static IProcessInstance GetProcessInstance(op_DataWorkflow dataWorkflow)
        {
            if (dataWorkflow == null)
            {
                return null;
            }
            var xml = ContextHelper.ConvertStringtoXML(dataWorkflow.Details) ?? ContextHelper.ConvertStringtoXML(dataWorkflow.CompletedDetails);
            if (xml == null)
            {
                return null;
            }
            return Deserializor.Deserialize(xml) as IProcessInstance;
        }

        /// <summary>
        /// The process instance of one dataflow activity of a run; the run's data workflows are
        /// taken from the whiteboard when it holds them. Null when the activity has no row.
        /// </summary>
        public static IProcessInstance GetProcessInstance(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID, StatusWhiteBoard whiteBoard)
        {
            try
            {
                op_DataWorkflow dataWorkflow;
                if (whiteBoard != null && whiteBoard.DataWorkflows != null && whiteBoard.DataWorkflows.Count > 0)
                {
                    dataWorkflow = whiteBoard.DataWorkflows.FirstOrDefault(d => d != null
                        && d.WorkflowAssociationInstanceID == workflowAssociationInstanceID
                        && d.ProcessAssociationID == activityID);
                }
                else
                {
                    dataWorkflow = GetDataflow(dbContext, workflowAssociationInstanceID, activityID);
                }
                return GetProcessInstance(dataWorkflow);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The process instance of one dataflow activity of a run, read from the database.
        /// </summary>
        public static IProcessInstance LoadProcessInstance(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID)
        {
            return GetProcessInstance(dbContext, workflowAssociationInstanceID, activityID, null);
        }

        /// <summary>
        /// The process instances of every data workflow of a run; rows that hold none are skipped.
        /// </summary>
        public static List<IProcessInstance> LoadAllProcessInstances(string opsConnectionString, int workflowAssociationInstanceID)
        {
            try
            {
                using (var context = new InteractionWorkflowDataContext(opsConnectionString, true))
                {
                    return context.op_DataWorkflows.AsNoTracking()
                        .Where(d => d.WorkflowAssociationInstanceID == workflowAssociationInstanceID)
                        .ToList()
                        .Select(d => GetProcessInstance(d))
                        .Where(instance => instance != null)
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Stores a process instance on its data workflow row (found by the execution's workflow
        /// instance ID) with the columns read from it: state, current activity, progress, assets,
        /// log and results. A completed instance is also kept as the row's completed details, which
        /// later runs read as their inputs. An unknown ID changes nothing.
        /// </summary>
        public static void SaveProcessInstance(string opsConnectionString, Guid workflowInstanceID, IProcessInstance procInst)
        {
            try
            {
                using (var context = new InteractionWorkflowDataContext(opsConnectionString, false))
                {
                    var dataWorkflow = context.op_DataWorkflows.FirstOrDefault(d => d.WorkflowInstanceID == workflowInstanceID);
                    if (dataWorkflow == null)
                    {
                        return;
                    }
                    var details = ContextHelper.ConvertXMLtoString(procInst.GetXML());
                    SetWorkflowColumns(dataWorkflow, procInst, procInst.CurrentActivity, procInst.ActiveProcess?.Name, details);
                    dataWorkflow.LogMessages = procInst.Log?.ToString();
                    dataWorkflow.Results = SerializeResults(procInst.Results);
                    if (procInst.CurrentState == ProcessState.Completed)
                    {
                        dataWorkflow.CompletedDetails = details;
                    }
                    SubmitChanges(context.Context);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The results of one activity of a run: those of its process instance, else of the action
        /// instances embedded in it, else of its operational (trigger) activity rows.
        /// </summary>
        public static InstanceResults GetActivityResults(string clusterConnection, ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID)
        {
            var whiteBoard = new StatusWhiteBoard { WorkflowAssociationInstanceID = workflowAssociationInstanceID };
            var processInstance = GetProcessInstance(dbContext, workflowAssociationInstanceID, activityID, whiteBoard);
            return GetActivityResults(clusterConnection, dbContext, processInstance, workflowAssociationInstanceID, activityID, whiteBoard);
        }

        /// <summary>
        /// Records what a running data workflow is doing: its current activity and its log. An
        /// unknown ID changes nothing.
        /// </summary>
        public static void UpdateDataflowLastActivity(Guid workflowInstanceID, string opsConnectionString, string currentActivity, string logMessages)
        {
            try
            {
                using (var context = new InteractionWorkflowDataContext(opsConnectionString, false))
                {
                    var dataWorkflow = context.op_DataWorkflows.FirstOrDefault(d => d.WorkflowInstanceID == workflowInstanceID);
                    if (dataWorkflow == null)
                    {
                        return;
                    }
                    dataWorkflow.CurrentActivity = currentActivity;
                    dataWorkflow.LogMessages = logMessages;
                    dataWorkflow.LastEventTimestamp = DateTime.UtcNow;
                    SubmitChanges(context.Context);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Marks a data workflow as stopped: its stop request is answered and cleared.
        /// </summary>
        public static void SetDataflowStoppedStatus(ClientOpsContext dbContext, op_DataWorkflow dataWorkflow)
        {
            dataWorkflow.RequestStop = false;
            dataWorkflow.Status = WorkflowInstanceStatus.Stopped.ToString();
            dataWorkflow.ProcessInstanceStatus = ProcessState.Stopped.ToString();
            dataWorkflow.LastEventTimestamp = DateTime.UtcNow;
            SubmitChanges(dbContext);
        }

        /// <summary>
        /// Marks the data workflow of an execution (its workflow instance ID) as stopped; an
        /// unknown ID changes nothing.
        /// </summary>
        public static void SetDataflowStoppedStatus(ClientOpsContext dbContext, Guid workflowInstanceID)
        {
            var dataWorkflow = GetDataflow(dbContext, workflowInstanceID);
            if (dataWorkflow != null)
            {
                SetDataflowStoppedStatus(dbContext, dataWorkflow);
            }
        }

        /// <summary>
        /// The status of one data workflow row. The counts come from its stored results: the offer
        /// counts when it has made offers (with the global control group rows counted apart and the
        /// offer execution ID they name), else the first contact universe row. The results
        /// themselves are only returned when asked for.
        /// </summary>
        public static DataflowStatusSummary GetDataFlowStatusSummary(op_DataWorkflow dataWorkflow, bool includeResults)
        {
            if (dataWorkflow == null)
            {
                return null;
            }
            if (!Enum.TryParse(dataWorkflow.DynamicStatus ?? dataWorkflow.Status, out WorkflowInstanceStatus status))
            {
                status = WorkflowInstanceStatus.NotStarted;
            }
            // A run that ended with a failed process instance reports as failed.
            if ((status == WorkflowInstanceStatus.Paused || status == WorkflowInstanceStatus.Completed)
                && dataWorkflow.ProcessInstanceStatus == ProcessState.Failed.ToString())
            {
                status = WorkflowInstanceStatus.Failed;
            }
            var summary = new DataflowStatusSummary
            {
                ActivityID = dataWorkflow.ProcessAssociationID,
                WorkflowAssociationInstanceID = dataWorkflow.WorkflowAssociationInstanceID,
                ProcessID = dataWorkflow.ProcessID,
                ProcessName = dataWorkflow.ProcessName,
                DataflowStatus = status,
                IsInteractive = dataWorkflow.IsInteractive == true,
                IsSandBox = dataWorkflow.IsSandBox,
                CurrentActivity = dataWorkflow.CurrentActivity,
                DataflowReferenceNo = dataWorkflow.ProcessInstanceRefNo,
                Initialised = dataWorkflow.TriggeredTimestamp,
                LastEvent = dataWorkflow.LastEventTimestamp,
                HasAssets = dataWorkflow.HasAssets,
                InteractionID = dataWorkflow.InteractionID,
                HostID = dataWorkflow.HostID,
                ActiveBlock = dataWorkflow.ActiveBlock,
                InitiatingUser = dataWorkflow.UserName,
                DataflowInternalStatus = dataWorkflow.ProcessInstanceStatus
            };
            InstanceResults results = null;
            try
            {
                var xml = ContextHelper.ConvertStringtoXML(dataWorkflow.Results);
                if (xml != null)
                {
                    results = InstanceResults.Deserialize(xml);
                }
            }
            catch (Exception ex)
            {
                // Results that cannot be read leave the counts at zero.
                LoggerHelper.HandleException(ex, "Business Error");
            }
            if (results != null)
            {
                summary.HasResults = results.Results.Count > 0;
                var offers = results.GetResultSet("Offer counts");
                if (offers != null)
                {
                    foreach (var row in offers.Rows)
                    {
                        summary.ResultsCount += row.Value;
                        if (ActionActivityBase.IsGlobalControlGroupRow(row.Label))
                        {
                            summary.ControlCount += row.Value;
                        }
                        if (summary.OfferExecutionID == null
                            && int.TryParse(offers.GetAdditionalRowValue(row, "Offer Execution ID"), out var offerExecutionID))
                        {
                            summary.OfferExecutionID = offerExecutionID;
                        }
                    }
                }
                else
                {
                    var universe = results.GetResultSet("Contact Universe");
                    if (universe != null && universe.Rows.Count > 0)
                    {
                        summary.ResultsCount = universe.Rows[0].Value;
                    }
                }
                if (includeResults)
                {
                    summary.Results = results;
                }
            }
            return summary;
        }

        /// <summary>
        /// The activity an embedded action activity of a run sits in (its interactive dataflow), read
        /// from the run's stored design. Null when the activity is not an embedded action.
        /// </summary>
        public static IInteractionActivity GetParentActivityForEmbeddedActionActivty(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID)
        {
            var workflow = GetRunWorkflow(dbContext, workflowAssociationInstanceID, null);
            var activity = workflow?.GetActivity(activityID);
            if (activity is IActionActivity && activity.ParentActivity != null)
            {
                return activity.ParentActivity;
            }
            return null;
        }

        /// <summary>
        /// The action instances an embedded action activity ran in a run: the action instances of
        /// the process instances stored for it. Empty when the activity is not an action embedded
        /// in a dataflow activity, or has not run.
        /// </summary>
        public static List<IActionInstance> GetActionsForEmbeddedActionActivty(InteractionWorkflow workflow, ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID, StatusWhiteBoard whiteBoard)
        {
            var actionInstances = new List<IActionInstance>();
            var activity = workflow?.GetActivity(activityID);
            if (!(activity is IActionActivity) || activity.ParentActivity == null)
            {
                return actionInstances;
            }
            List<op_DataWorkflow> dataWorkflows;
            if (whiteBoard != null && whiteBoard.DataWorkflows != null && whiteBoard.DataWorkflows.Count > 0)
            {
                dataWorkflows = whiteBoard.DataWorkflows.Where(d => d != null
                    && d.WorkflowAssociationInstanceID == workflowAssociationInstanceID
                    && d.ProcessAssociationID == activityID).ToList();
            }
            else
            {
                dataWorkflows = dbContext.DataWorkflows.AsNoTracking()
                    .Where(d => d.WorkflowAssociationInstanceID == workflowAssociationInstanceID && d.ProcessAssociationID == activityID)
                    .ToList();
            }
            foreach (var dataWorkflow in dataWorkflows)
            {
                var instance = GetProcessInstance(dataWorkflow);
                if (instance?.ActionInstances != null)
                {
                    actionInstances.AddRange(instance.ActionInstances);
                }
            }
            return actionInstances;
        }

        /// <summary>
        /// As above, with the run's design taken from the whiteboard or, when it holds none, read
        /// from the run's row.
        /// </summary>
        public static List<IActionInstance> GetActionsForEmbeddedActionActivty(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid activityID, StatusWhiteBoard whiteBoard)
        {
            var workflow = GetRunWorkflow(dbContext, workflowAssociationInstanceID, whiteBoard);
            return GetActionsForEmbeddedActionActivty(workflow, dbContext, workflowAssociationInstanceID, activityID, whiteBoard);
        }

        /// <summary>
        /// The design a run executes, parsed from its row; kept on the whiteboard when one is given.
        /// </summary>
        private static InteractionWorkflow GetRunWorkflow(ClientOpsContext dbContext, int workflowAssociationInstanceID, StatusWhiteBoard whiteBoard)
        {
            if (whiteBoard?.Workflow != null)
            {
                return whiteBoard.Workflow;
            }
            var run = dbContext.InteractionWorkflows.AsNoTracking().FirstOrDefault(w => w.WorkflowAssociationInstanceID == workflowAssociationInstanceID);
            var xml = run == null ? null : ContextHelper.ConvertStringtoXML(run.WorkflowDetails);
            var workflow = xml == null ? null : Deserializor.Deserialize(xml) as InteractionWorkflow;
            if (whiteBoard != null)
            {
                whiteBoard.Workflow = workflow;
            }
            return workflow;
        }

        /// <summary>
        /// The stored form of an instance's results, as InstanceResults.Deserialize reads it back.
        /// </summary>
        private static string SerializeResults(InstanceResults results)
        {
            if (results == null)
            {
                return null;
            }
            var serializer = new DataContractSerializer(typeof(InstanceResults));
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                serializer.WriteObject(writer, results);
            }
            return ContextHelper.ConvertXMLtoString(document.Root);
        }

        #endregion
    }
}
