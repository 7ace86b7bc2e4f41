/*
 * Reads the run state of workflows from the operations database and the trigger (node manager)
 * database and turns it into logs, deserialized process instances and status objects for callers.
 * Completed runs are stored as serialized XML text. Each reader parses that text and deserializes
 * it into an IProcessInstance, and returns null or skips the row when the row is missing or the
 * text does not parse. GetLatestInstanceStatus combines the newest workflow instance with the
 * workflow's trigger, and once that instance has finished, the trigger decides the reported
 * status. GetWorkflowInstanceStatus fills a StatusWhiteBoard for one instance, and operational
 * activity rows can then override its status. Most public methods log exceptions as "Business
 * Error" and rethrow them, but the queue check returns false instead.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Rebuilds the process instance through GetProcessInstance with a new, empty
        /// StatusWhiteBoard. It then returns the log of the block or action whose ID matches
        /// BlockInstanceID. Blocks are searched before actions, so if an ID appears in both, the
        /// block's log is returned. An empty string means either no instance was found or no
        /// element matched.
        /// </summary>
        public static string GetDataflowBlockLog(ClientOpsContext context, int workflowAssociationInstanceID, Guid activityID, Guid BlockInstanceID)
        {
            var workflowInstance = GetProcessInstance(context, workflowAssociationInstanceID, activityID, new StatusWhiteBoard());
            if (workflowInstance == null)
            {
                return "";
            }
            // Compares against the instance ID, not the ID of the block definition, so a caller
            // must pass the run-time block instance ID.
            foreach (var instance in workflowInstance.BlockInstances)
            {
                if (instance.ID == BlockInstanceID)
                {
                    return instance.Log.ToString();
                }
            }

            foreach (var instance in workflowInstance.ActionInstances)
            {
                if (instance.ID == BlockInstanceID)
                {
                    return instance.Log.ToString();
                }
            }

            return "";
        }


        /// <summary>
        /// Copies the common instance fields into an InstanceSummary. The log and the full results
        /// are copied only when the caller asks for them. HasResults is always filled in, so a
        /// caller can tell whether results exist without transferring them.
        /// </summary>
        private static InstanceSummary GetInstanceSummary(IInstance instance, bool ReturnResults, bool ReturnLog)
        {
            var summary = new InstanceSummary()
            {
                InstanceID = instance.ID,
                LastActivity = instance.CurrentActivity,
                CurrentState = instance.CurrentState,
                Initialised = instance.InitialisedTimeStamp,
                LastActivityTime = instance.LastEventTimeStamp,
                Assets = instance.Assets,
                CurrentProgress = instance.InstanceProgress.FirstOrDefault()
            };
            if (instance.Error != null)
            {
                summary.ErrorMessage = instance.Error.Message;
            }
            if (ReturnLog)
            {
                summary.Log = instance.Log.ToString();
            }
            if (ReturnResults)
            {
                summary.Results = instance.Results;
            }
            // HasResults looks at the instance's own result collection, not at summary.Results.
            // Example: with ReturnResults false and 3 results, Results stays unset but HasResults
            // is true.
            if (instance.Results.Results.Count > 0)
            {
                summary.HasResults = true;
            }
            else
            {
                summary.HasResults = false;
            }
            // The runtime interface is checked in the order process, block, action. The first
            // match sets Type and takes ID from that instance's definition, not its run ID. An
            // instance implementing none of the three leaves Type and ID at their defaults.
            if (instance is IProcessInstance)
            {
                summary.Type = "Process";
                summary.ID = ((IProcessInstance)instance).Process.ID;
            }
            else if (instance is IBlockInstance)
            {
                summary.Type = "Block";
                summary.ID = ((IBlockInstance)instance).ProcessBlock.ID;
            }
            else if (instance is IActionInstance)
            {
                summary.Type = "Action";
                summary.ID = ((IActionInstance)instance).ProcessAction.ID;
            }
            return summary;
        }

        /// <summary>
        /// Loads the dataflow row for one workflow association instance and process association,
        /// then deserializes its CompletedDetails. Returns null when no row exists or the details
        /// do not parse as XML; useDirtyReads is passed on to GetDataflow unchanged.
        /// </summary>
        public static IProcessInstance GetCompletedProcessInstance(string connectionString, int workflowAssociationInstanceID, Guid processAssociationID, bool useDirtyReads = true)
        {
            try
            {
                var wflow = GetDataflow(connectionString, workflowAssociationInstanceID, processAssociationID, useDirtyReads);
                if (wflow == null)
                {
                    return null;
                }
                var wfXml = wflow.CompletedDetails.ConvertStringtoXML();
                if (wfXml == null)
                {
                    return null;
                }
                // The cast assumes the stored XML describes a process instance; any other
                // deserialized type throws InvalidCastException, which the catch logs and
                // rethrows.
                return (IProcessInstance)Deserializor.Deserialize(wfXml);
            }
            catch (Exception ex)
            {
                // Logs the exception and then rethrows it with a bare throw, so the original stack
                // trace reaches the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Same as the overload above, but the row is looked up by the workflow instance GUID
        /// through GetDataflowUncommittedRead instead of by association IDs.
        /// </summary>
        public static IProcessInstance GetCompletedProcessInstance(string connectionString, Guid workflowInstanceID)
        {
            try
            {
                var wflow = GetDataflowUncommittedRead(connectionString, workflowInstanceID);
                if (wflow == null)
                {
                    return null;
                }
                var wfXml = wflow.CompletedDetails.ConvertStringtoXML();
                if (wfXml == null)
                {
                    return null;
                }
                return (IProcessInstance)Deserializor.Deserialize(wfXml);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects completed process instances from one of two stores chosen by inputType. Any
        /// inputType other than the two handled values returns an empty list.
        /// </summary>
        public static List<IProcessInstance> GetCompletedProcessInstancesForWorkflow(string clusterConnectionString, string opsConnectionString, Guid workflowAssociationID, Guid processAssociationID, bool isSandBox, DataflowInputType inputType)
        {
            try
            {
                var states = new List<IProcessInstance>();
                // Fulfillment: selects every completed, not-rolled-back dataflow row for this
                // process association, workflow association and sandbox flag. Rows are ordered
                // newest first by LastEventTimestamp, so the list keeps that order.
                if (inputType == DataflowInputType.Fulfillment)
                {
                    using (InteractionWorkflowDataContext dataContext = new InteractionWorkflowDataContext(opsConnectionString, true))
                    {

                        // Status is stored as text, so rolled-back rows are excluded by comparing
                        // with the enum name. AsNoTracking avoids change tracking because these
                        // rows are only read.
                        var dataflowinstances = dataContext.op_DataWorkflows.AsNoTracking().Where(inst => inst.ProcessAssociationID == processAssociationID && inst.WorkflowAssociationID == workflowAssociationID && inst.CompletedDetails != null && inst.IsSandBox == isSandBox && inst.Status != WorkflowInstanceStatus.RolledBack.ToString()).OrderByDescending(inst => inst.LastEventTimestamp).ToList();
                        foreach (var instance in dataflowinstances)
                        {
                            var wfXml = instance.CompletedDetails.ConvertStringtoXML();
                            // Rows whose CompletedDetails do not parse are skipped silently
                            // instead of failing the whole list.
                            if (wfXml != null)
                            {
                                states.Add((IProcessInstance)Deserializor.Deserialize(wfXml));
                            }
                        }
                    }
                }
                else if (inputType == DataflowInputType.ListenerFulfillment)
                {
                    // ListenerFulfillment: the instance is read from the operational activity
                    // table in the cluster database. The ActivityID column is matched against
                    // processAssociationID. At most one instance is returned.
                    using (TriggerPersistenceDataContext context = new TriggerPersistenceDataContext(clusterConnectionString, true))
                    {
                        var trigger = context.nortalia_OperactionalActivities.AsNoTracking().FirstOrDefault(inst => inst.ActivityID == processAssociationID && inst.WorkflowAssociationID == workflowAssociationID && inst.IsSandbox == isSandBox && !inst.IsRolledBack);
                        if (trigger != null)
                        {
                            var xml = trigger.SerializedInstance.ConvertStringtoXML();
                            if (xml != null)
                            {
                                var result = (IProcessInstance)Deserializor.Deserialize(xml);
                                // For sandbox activities, the audience output definition is
                                // replaced by a sandbox definition built from the instance's query
                                // generator and the template's audience definition. Live
                                // activities keep their stored output definition.
                                if (trigger.IsSandbox)
                                {
                                    //Sets the outputdefinition for the fulfillment.
                                    if (result is ProcessInteractionActionInstance && ((ProcessInteractionActionInstance)result).DataflowTemplate != null && ((ProcessInteractionActionInstance)result).DataflowTemplate is DataflowTemplate && ((ProcessInteractionActionInstance)result).DataflowTemplate.AudienceDefinition != null)
                                    {
                                        var originalDef = ((ProcessInteractionActionInstance)result).DataflowTemplate.AudienceDefinition;
                                        ((DataflowTemplate)((ProcessInteractionActionInstance)result).Audience).OutputDefinition = CampaignOutputHelper.GetSandBoxDefinition(result.QueryGenerator, originalDef as DataflowTemplateDefinition);
                                    }
                                }
                                states.Add(result);
                            }
                        }
                    }
                }
                return states;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Applies the same filter as the Fulfillment branch above, but returns only the newest row
        /// by LastEventTimestamp. Returns null when no row matches or its CompletedDetails do not
        /// parse.
        /// </summary>
        public static IProcessInstance GetLatestCompletedProcessInstanceForWorkflow(string opsConnectionString, Guid workflowAssociationID, Guid processAssociationID, bool isSandBox)
        {
            try
            {
                using (InteractionWorkflowDataContext dataContext = new InteractionWorkflowDataContext(opsConnectionString, true))
                {
                    var wflow = dataContext.op_DataWorkflows.AsNoTracking().Where(i => i.ProcessAssociationID == processAssociationID && i.WorkflowAssociationID == workflowAssociationID && i.CompletedDetails != null && i.IsSandBox == isSandBox && i.Status != WorkflowInstanceStatus.RolledBack.ToString()).OrderByDescending(i => i.LastEventTimestamp).FirstOrDefault();
                    if (wflow == null)
                    {
                        return null;
                    }
                    var wfXml = wflow.CompletedDetails.ConvertStringtoXML();
                    if (wfXml == null)
                    {
                        return null;
                    }

                    return (IProcessInstance)Deserializor.Deserialize(wfXml);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        /// <summary>
        /// Returns a query that has not yet been executed, so the caller picks how to materialize
        /// it. A trigger with a null ClientID is shared and matches any clientID.
        /// </summary>
        private static IQueryable<op_InteractionTrigger> GetInteractionTrigger(PulseContext dbContext, Guid clientID, Guid workflowAssociationID)
        {
            return dbContext.InteractionTriggers.Where(trig => trig.WorkflowAssociationID == workflowAssociationID && (trig.ClientID == null || trig.ClientID == clientID));
        }

        /// <summary>
        /// Returns true only when the trigger's serialized details mark it as the operational
        /// trigger type. A null trigger, unparseable details or a missing root "tIx" attribute all
        /// yield false.
        /// </summary>
        public static bool IsOperationalWorkflow(op_InteractionTrigger trigger)
        {
            if (trigger == null)
            {
                return false;
            }
            var triggerTriggerDetails = trigger.TriggerDetails.ConvertStringtoXML();
            if (triggerTriggerDetails == null || triggerTriggerDetails.Attribute("tIx") == null)
            {
                return false;
            }
            // Finds the child "typ" elements whose "ix" attribute equals the root's "tIx" value,
            // and checks whether any of them holds the operational trigger type name. Example:
            // with tIx="2" and children typ ix="1" and typ ix="2", only the second child's text is
            // compared.
            return triggerTriggerDetails.Elements("typ").Where(elem => elem.Attribute("ix") != null && elem.Attribute("ix").Value == triggerTriggerDetails.Attribute("tIx").Value).Any(elem => elem.Value == "PelneRex.Resonance.Process.Triggers.TriggerOperational");
        }

        /// <summary>
        /// Reports the status of a workflow association. It uses the newest instance's status while
        /// that instance is still running. Otherwise, or when no instance exists, the trigger's
        /// state decides the status. When there is neither an instance nor a trigger, a NotStarted
        /// default is returned.
        /// </summary>
        public static WorkflowInfo GetLatestInstanceStatus(string nodeManagerConnectionString, ClientOpsContext dbContext, Guid clientID, Guid workflowAssociationID)
        {
            try
            {
                WorkflowInfo info = null;

                // "Newest" is decided by TriggeredTimestamp; ties resolve to whichever row the
                // database returns first.
                var wflow = dbContext.InteractionWorkflows.AsNoTracking().Where(wflow => wflow.WorkflowAssociationID == workflowAssociationID).OrderByDescending(wflow => wflow.TriggeredTimestamp).FirstOrDefault();

                if (wflow != null)
                {
                    info = GetInfoForWorkflow(nodeManagerConnectionString, dbContext, clientID, wflow);
                }

                // Trigger state is consulted only when there is no instance or the newest one is
                // in a finished state: Completed, TestCompleted, TestStopped, RolledBack or
                // Stopped. A running instance, for example one that is Playing, is returned as
                // GetInfoForWorkflow reported it.
                if (wflow == null || info.Status == WorkflowInstanceStatus.Completed || info.Status == WorkflowInstanceStatus.TestCompleted || info.Status == WorkflowInstanceStatus.TestStopped || info.Status == WorkflowInstanceStatus.RolledBack || info.Status == WorkflowInstanceStatus.Stopped)
                {

                    op_InteractionTrigger trigger = null;

                    using (TriggerPersistenceDataContext nodeDBContext = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                    {
                        // If several triggers match, for example a client-specific one and a
                        // shared one, only the first row returned is used.
                        trigger = GetInteractionTrigger(nodeDBContext.Context, clientID, workflowAssociationID).FirstOrDefault();

                    }

                    if (trigger != null)
                    {
                        // WaitingForTrigger is the fallback when none of the checks below changes
                        // the status.
                        WorkflowInstanceStatus triggerStatus = WorkflowInstanceStatus.WaitingForTrigger;

                        Dictionary<Guid, IActivityInfo> xmlActivityInfo = null;



                        // The checks run in priority order: an inactive trigger wins over a
                        // pending trigger request, and a trigger request wins over a pending
                        // deactivation request.
                        if (!trigger.IsActive)
                        {
                            triggerStatus = WorkflowInstanceStatus.TriggerDeactivated;
                        }
                        else if (trigger.RequestTrigger != null && trigger.RequestTrigger == true)
                        {
                            triggerStatus = WorkflowInstanceStatus.TriggerRequested;
                        }
                        else if (trigger.RequestDeactivation != null && trigger.RequestDeactivation == true)
                        {
                            triggerStatus = WorkflowInstanceStatus.DeactivationRequested;
                        }
                        else if (wflow != null)
                        {

                            // WaitingNextTrigger is chosen when the trigger is sandbox, or when
                            // both the trigger and the instance are live. Example: a live trigger
                            // whose last instance was sandbox stays WaitingForTrigger.
                            if (trigger.IsSandBox)
                            {
                                triggerStatus = WorkflowInstanceStatus.WaitingNextTrigger;
                            }
                            else if (!trigger.IsSandBox && !wflow.IsSandBox)
                            {
                                triggerStatus = WorkflowInstanceStatus.WaitingNextTrigger;

                            }

                            // Activity statuses are taken from the last instance's workflow
                            // definition, with every activity marked NotStarted and tagged with
                            // that instance's ID.
                            var xmlWorkflowDef = wflow.WorkflowDetails.ConvertStringtoXML();
                            if (xmlWorkflowDef != null)
                            {
                                xmlActivityInfo = ((InteractionWorkflow)Deserializor.Deserialize(xmlWorkflowDef)).GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, wflow.WorkflowAssociationInstanceID, trigger.IsSandBox);
                            }
                        }

                        // With no usable instance definition, the activities come from the
                        // workflow stored on the trigger itself, with instance ID 0.
                        if (xmlActivityInfo == null)
                        {
                            xmlActivityInfo = ((WorkflowAssociation)Deserializor.Deserialize(trigger.WorkflowDetails.ConvertStringtoXML())).Workflow.GetAllActivityInfos(WorkflowInstanceStatus.NotStarted, 0, trigger.IsSandBox);
                        }

                        // When the trigger keeps instances and an instance exists, the instance's
                        // info object is adjusted in place instead of being replaced. It therefore
                        // keeps the instance's ID and its other fields.
                        if (trigger.MaintainInstancesOnTrigger && wflow != null)
                        {
                            // Operational workflows translate the trigger state into Activated or
                            // Deactivated and lock editing while the workflow is active.
                            // Non-operational workflows just take the trigger status.
                            if (IsOperationalWorkflow(trigger))
                            {
                                if (triggerStatus == WorkflowInstanceStatus.TriggerDeactivated)
                                {
                                    info.Status = WorkflowInstanceStatus.Deactivated;
                                    info.IsEditable = true;
                                }
                                else if (triggerStatus == WorkflowInstanceStatus.WaitingForTrigger || triggerStatus == WorkflowInstanceStatus.WaitingNextTrigger)
                                {
                                    info.IsActiveWorkflow = true;
                                    info.Status = WorkflowInstanceStatus.Activated;
                                    info.IsSandBox = trigger.IsSandBox;
                                    info.IsEditable = false;
                                    info.IsDeletable = false;
                                }
                                else if (triggerStatus == WorkflowInstanceStatus.DeactivationRequested)
                                {
                                    info.IsActiveWorkflow = true;
                                    info.IsEditable = false;
                                    info.IsDeletable = false;
                                    info.Status = triggerStatus;
                                    info.IsSandBox = trigger.IsSandBox;
                                }
                                else
                                {
                                    info.IsActiveWorkflow = true;
                                    info.Status = triggerStatus;
                                    info.IsSandBox = trigger.IsSandBox;
                                }
                            }
                            else
                            {
                                info.Status = triggerStatus;
                            }
                            info.LastTriggerFire = trigger.LastFired;
                            info.NextTriggerFire = trigger.NextTriggerTime;
                        }
                        else
                        {
                            // Only WaitingForTrigger is turned into Activated here; an operational
                            // workflow that is WaitingNextTrigger keeps that status.
                            if (triggerStatus == WorkflowInstanceStatus.WaitingForTrigger && IsOperationalWorkflow(trigger))
                            {
                                triggerStatus = WorkflowInstanceStatus.Activated;
                            }
                            // Builds a new info object from the trigger alone, with
                            // workflowAssociationInstanceID 0 because it describes no specific
                            // instance.
                            info = new WorkflowInfo()
                            {
                                workflowAssociationInstanceID = 0,
                                Status = triggerStatus,
                                IsActiveWorkflow = true,
                                ActivitiesStatus = xmlActivityInfo,
                                InteractionID = trigger.InteractionID,
                                WorkflowAssociationID = workflowAssociationID,
                                IsSandBox = trigger.IsSandBox,
                                Name = trigger.TriggerName,
                                LastEvent = trigger.LastEvent,
                                IsEditable = trigger.IsSandBox && triggerStatus != WorkflowInstanceStatus.WaitingForTrigger && triggerStatus != WorkflowInstanceStatus.WaitingNextTrigger,
                                IsDeletable = trigger.IsSandBox && triggerStatus != WorkflowInstanceStatus.WaitingForTrigger && triggerStatus != WorkflowInstanceStatus.WaitingNextTrigger,
                                LastTriggerFire = trigger.LastFired,
                                NextTriggerFire = trigger.NextTriggerTime,
                                TriggerExecutionID = trigger.TriggerExecutionID
                            };
                        }
                        // Applies after both branches: a deactivated trigger is always editable,
                        // but only a sandbox one can be deleted.
                        if (triggerStatus == WorkflowInstanceStatus.TriggerDeactivated)
                        {
                            info.IsEditable = true;
                            info.IsDeletable = trigger.IsSandBox;
                        }
                    }
                }
                // Reached when no instance and no trigger exist; such a workflow is reported as
                // NotStarted and can be edited and deleted freely.
                if (info == null)
                {
                    info = new WorkflowInfo() { Status = WorkflowInstanceStatus.NotStarted, IsActiveWorkflow = false, IsEditable = true, IsDeletable = true, WorkflowAssociationID = workflowAssociationID };

                }

                return info;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the status of one workflow association instance. Returns null when that instance
        /// ID has no row; SingleOrDefault throws if more than one row matches.
        /// </summary>
        public static WorkflowInfo GetWorkflowInstanceStatus(string nodeManagerConnectionString, ClientOpsContext dbContext, Guid clientID, int workflowAssociationInstanceID)
        {
            try
            {
                var winfo = dbContext.InteractionWorkflows.Where(wflow => wflow.WorkflowAssociationInstanceID == workflowAssociationInstanceID).SingleOrDefault();

                if (winfo == null)
                {
                    return null;
                }

                // The board carries the instance row and its operational activities into
                // GetInfoForWorkflow, so that method works from these loaded rows.
                var board = new StatusWhiteBoard
                {
                    WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                    WorkflowStatus = winfo
                };
                using (TriggerPersistenceDataContext nodeDBContext = new TriggerPersistenceDataContext(nodeManagerConnectionString, false))
                {
                    // Loads this client's operational activities for the instance together with
                    // their Results. The rows are read before the node context is disposed, so
                    // later code can use them after the using block ends.
                    board.OperationalActivities = nodeDBContext.nortalia_OperactionalActivities.AsNoTracking().Include(a => a.Results).Where(trig => trig.ClientID == clientID && trig.WorkflowAssoicationInstanceID == workflowAssociationInstanceID).ToList();
                }
                var info = GetInfoForWorkflow(nodeManagerConnectionString, dbContext, clientID, winfo, board, true);

                // Only an audience test that is Playing is checked against the prioritization
                // queue; IsQueued stays unset otherwise.
                if (winfo.WorkflowType == "Audience Test" && info.Status == WorkflowInstanceStatus.Playing)
                {
                    info.IsQueued = IsHeldInPrioritizationQueue(nodeManagerConnectionString, clientID, workflowAssociationInstanceID);
                }

                // The most recently activated operational activity for this instance and
                // association overrides the computed status. An active one locks editing and
                // deletion; an inactive one only changes the status to Deactivated.
                var operationalActivity = board.OperationalActivities.Where(avty => avty.WorkflowAssoicationInstanceID == workflowAssociationInstanceID && avty.WorkflowAssociationID == winfo.WorkflowAssociationID).OrderByDescending(avty => avty.DateLastActivated).FirstOrDefault();

                if (operationalActivity != null)
                {
                    if (operationalActivity.IsActive)
                    {
                        info.Status = WorkflowInstanceStatus.Activated;
                        info.IsEditable = false;
                        info.IsDeletable = false;
                    }
                    else
                    {
                        info.Status = WorkflowInstanceStatus.Deactivated;
                    }

                }

                return info;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reports whether an active schedule entry for this client and instance is still in the
        /// Queued state. Any exception is logged and treated as not queued, so callers get false
        /// instead of an error.
        /// </summary>
        public static bool IsHeldInPrioritizationQueue(string nodeManagerConnectionString, Guid clientID, int workflowAssociationInstanceID)
        {
            try
            {
                using var dataContext = ContextHelper.GetPulseContext(nodeManagerConnectionString, false, null);
                // ExecutionStatus is stored as text, so the enum name is compared as a string
                // inside the query.
                var queued = ExecutionStatus.Queued.ToString();
                return dataContext.NortaliaExecutionSchedule.AsNoTracking().Any(s => s.ClientId == clientID && s.WorkflowAssociationInstanceId == workflowAssociationInstanceID && s.IsActive && s.ExecutionStatus == queued);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }
        }
    }
}
