/*
 * Reads and updates the ops database rows for interaction workflows and their child dataflows.
 * Lookups run on the caller's ClientOpsContext, while the suspend path and the dataflow fallback
 * open their own InteractionWorkflowDataContext from a connection string and dispose it. Status is
 * stored as the enum member name and read back with Enum.Parse or Enum.TryParse, so the two must
 * stay in step. Status updates try the interaction workflow table first and fall back to the
 * dataflow table when no interaction row has the given instance ID.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using ProcessInstanceStatus = PelneRex.Resonance.Process.Base.ProcessInstance.ProcessState;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        #region for interactions and dataflows

        /// <summary>
        /// Finds the dataflow by its instance ID, clears all five request flags and writes the new
        /// status in one save. A missing row changes nothing. Any exception, including a failed
        /// save, is logged and not rethrown, so the caller always returns normally.
        /// </summary>
        public static void MarkDataflowInstanceRequestAsAccepted(string connectionString, Guid worflowInstanceID, WorkflowInstanceStatus NewStatus)
        {
            try
            {
                using (var objectContext = new InteractionWorkflowDataContext(connectionString, true))
                {
                    var workflow = objectContext.op_DataWorkflows.Include(d => d.InteractionWorkflow).FirstOrDefault(dflow => dflow.WorkflowInstanceID == worflowInstanceID);

                    if (workflow != null)
                    {
                        workflow.RequestPause = false;
                        workflow.RequestStop = false;
                        workflow.RequestResume = false;
                        workflow.RequestTermination = false;
                        workflow.RequestSkip = false;
                        // The stored text is the enum name, for example Paused becomes "Paused",
                        // which the Enum.Parse calls further down read back.
                        workflow.Status = NewStatus.ToString();
                        SubmitChanges(objectContext.Context);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// SingleOrDefault returns null when no row matches, but throws when two rows share the
        /// association instance ID; that exception is logged and then rethrown.
        /// </summary>
        public static op_InteractionWorkflow GetWorkflow(ClientOpsContext dbContext, int workflowAssociationInstanceID)
        {
            try
            {
                var wf = dbContext.InteractionWorkflows.Where(wi => wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID).SingleOrDefault();

                return wf;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// FirstOrDefault returns the first match or null; with includeDataflows the child
        /// op_DataWorkflows collection is loaded in the same query.
        /// </summary>
        public static op_InteractionWorkflow GetWorkflow(ClientOpsContext dbContext, Guid workflowInstanceID, bool includeDataflows = false)
        {
            try
            {
                if (includeDataflows)
                {
                    return dbContext.InteractionWorkflows.Include(wi => wi.op_DataWorkflows).FirstOrDefault(wi => wi.WorkflowInstanceID == workflowInstanceID);
                }
                else
                {
                    return dbContext.InteractionWorkflows.FirstOrDefault(wi => wi.WorkflowInstanceID == workflowInstanceID);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The parent InteractionWorkflow is loaded with the dataflow, so callers can read it
        /// without another query; null when nothing matches.
        /// </summary>
        public static op_DataWorkflow GetDataflow(ClientOpsContext dbContext, Guid workflowInstanceID)
        {
            try
            {
                var wf = dbContext.DataWorkflows.Include(wi => wi.InteractionWorkflow).FirstOrDefault(wi => wi.WorkflowInstanceID == workflowInstanceID);

                return wf;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Opens and disposes its own context and returns untracked entities whose
        /// ProcessInstanceRefNo equals dataflowID, oldest LastEventTimestamp first. ToList runs the
        /// query and the Include loads each parent before the context is disposed.
        /// </summary>
        public static List<op_DataWorkflow> GetDataflowsUncommittedRead(string opsConnection, int dataflowID)
        {
            try
            {
                using (var dbContext = new InteractionWorkflowDataContext(opsConnection, true))
                {
                    return dbContext.op_DataWorkflows.AsNoTracking().Include(wi => wi.InteractionWorkflow).Where(wi => wi.ProcessInstanceRefNo == dataflowID).OrderBy(wi => wi.LastEventTimestamp).ToList();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static op_DataWorkflow GetDataflow(ClientOpsContext dbContext, int workflowAssociationInstanceID, Guid processAssociationID)
        {
            try
            {
                // Both the association instance ID and the process association ID must match; the
                // first such row or null is returned.
                var wf = dbContext.DataWorkflows.FirstOrDefault(wi => wi.WorkflowAssociationInstanceID == workflowAssociationInstanceID && wi.ProcessAssociationID == processAssociationID);

                return wf;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static List<op_DataWorkflow> GetDataflows(ClientOpsContext dbContext, int workflowAssociationInstanceID)
        {
            try
            {
                // Returns an empty list, not null, when the association has no dataflows.
                var wfs = dbContext.DataWorkflows.Where(dflow => dflow.WorkflowAssociationInstanceID == workflowAssociationInstanceID).ToList();

                return wfs;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the status of a workflow run found by its association instance ID. Only the latest
        /// run of its association gets a new LastEventTimestamp, so an older run (a rollback of it,
        /// say) never sorts above its successor; a run that is not found changes nothing.
        /// </summary>
        public static void UpdateWorkflowStatus(ClientOpsContext dbContext, int workflowAssociationInstanceID, WorkflowInstanceStatus status, bool isLatestWorkflow)
        {
            // Uses the SingleOrDefault overload, so duplicate association IDs throw from here
            // after being logged.
            var workflow = GetWorkflow(dbContext, workflowAssociationInstanceID);
            if (workflow == null)
            {
                return;
            }
            workflow.Status = status.ToString();
            if (isLatestWorkflow)
            {
                workflow.LastEventTimestamp = DateTime.UtcNow;
            }
            SubmitChanges(dbContext);
        }

        /// <summary>
        /// When an interaction workflow has the instance ID, its status is saved in the caller's
        /// context. Otherwise, unless interactionWorkflowOnly is set, the dataflow with that ID is
        /// updated in a separate context, subject to the guard below.
        /// </summary>
        public static void UpdateWorkflowStatus(ClientOpsContext dbContext, string connectionString, Guid workflowInstanceID, WorkflowInstanceStatus status, bool interactionWorkflowOnly = false)
        {
            var workflow = dbContext.InteractionWorkflows.Where(wi => wi.WorkflowInstanceID == workflowInstanceID).FirstOrDefault();
            if (workflow != null)
            {
                // Interaction workflows never store Terminated: a Terminated request is saved as
                // "Stopped". The dataflow branch saves Terminated as given.
                if (status == WorkflowInstanceStatus.Terminated)
                {
                    workflow.Status = WorkflowInstanceStatus.Stopped.ToString();
                }
                else
                {
                    workflow.Status = status.ToString();
                }

                // not expire workflow in interaction
                // not inform client that it is expired
                if (status != WorkflowInstanceStatus.Expired)
                {
                    workflow.LastEventTimestamp = DateTime.UtcNow;
                }

                SubmitChanges(dbContext);

                try
                {
                    // Refreshes the entity from the database after the save; an exception from the
                    // reload is swallowed, so the saved status stands either way.
                    dbContext.Entry(workflow).Reload();
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // When interactionWorkflowOnly is true and no interaction row matched, the call
                // returns without touching any row.
                if (!interactionWorkflowOnly)
                {
                    // can't get interaction workflow from its out of memory operation
                    using (var objectContext = new InteractionWorkflowDataContext(connectionString, true))
                    {
                        var workflowDF = objectContext.op_DataWorkflows.Where(dflow => dflow.WorkflowInstanceID == workflowInstanceID).FirstOrDefault();

                        if (workflowDF != null)
                        {
                            // Enum.Parse throws when the stored status is null or not a member
                            // name; nothing here catches it, so the exception reaches the caller
                            // before any write.
                            var currentStatusDF = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), workflowDF.Status);

                            // Stays NotStarted when the step status column is empty or holds text
                            // that is not a ProcessState name.
                            var processInstanceStatus = ProcessInstanceStatus.NotStarted;

                            if (!string.IsNullOrEmpty(workflowDF.ProcessInstanceStatus))
                            {
                                if (Enum.TryParse(workflowDF.ProcessInstanceStatus, out ProcessInstanceStatus ret))
                                    processInstanceStatus = ret;
                            }

                            // Refuses to move to Playing in two cases. Example: a request for
                            // Playing while the dataflow is Stopping returns without saving.
                            // Playing while Skipping with the step Failed or Paused also returns.
                            // Skipping with any other step state, or any status other than
                            // Playing, is written.
                            if (status == WorkflowInstanceStatus.Playing &&
                                // shouldn't move to Play if it's being Stopped
                                (
                                currentStatusDF == WorkflowInstanceStatus.Stopping ||

                                // shouldn't move to Play if it's being Skipped and the step is failed or paused.
                                (
                                currentStatusDF == WorkflowInstanceStatus.Skipping &&
                                (processInstanceStatus == ProcessInstanceStatus.Failed || processInstanceStatus == ProcessInstanceStatus.Paused)
                                )
                                )
                                )
                                return;

                            workflowDF.Status = status.ToString();
                            SubmitChanges(objectContext.Context);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With isDataflow set, the interaction lookup is skipped and only the dataflow table is
        /// searched. Otherwise an interaction workflow with the ID is paused and stamped, and the
        /// dataflow table is tried only when none exists.
        /// </summary>
        public static void UpdateWorkflowStatusOnSuspend(string connectionString, Guid workflowInstanceID, bool isDataflow = false)
        {
            using (var objectContext = new InteractionWorkflowDataContext(connectionString, true))
            {
                op_InteractionWorkflow interactionWorkflow = null;

                // for suspend usually the interaction workflow is not running
                if (!isDataflow)
                {
                    interactionWorkflow = objectContext.op_InteractionWorkflows.Where(wi => wi.WorkflowInstanceID == workflowInstanceID).FirstOrDefault();
                }

                if (interactionWorkflow != null)
                {
                    interactionWorkflow.Status = WorkflowInstanceStatus.Paused.ToString();

                    // Only the interaction branch refreshes LastEventTimestamp; a paused dataflow
                    // keeps its earlier timestamp.
                    interactionWorkflow.LastEventTimestamp = DateTime.UtcNow;

                    SubmitChanges(objectContext.Context);
                }
                else
                {
                    // it is dataflow
                    var workflowDF = objectContext.op_DataWorkflows.Where(dflow => dflow.WorkflowInstanceID == workflowInstanceID).FirstOrDefault();

                    if (workflowDF != null)
                    {
                        // Enum.Parse throws on a status that is not a member name, so the pause is
                        // abandoned before anything is saved.
                        var currentStatusDF = (WorkflowInstanceStatus)Enum.Parse(typeof(WorkflowInstanceStatus), workflowDF.Status);

                        workflowDF.Status = WorkflowInstanceStatus.Paused.ToString();

                        // IMPORTANT:
                        // set the request pause flag to false
                        // because when pausing dataflow, we update workflow in memory directly independently
                        // workflow instance will see the status has been paused but it might still set back the pause flag
                        // so here, to ensure finish this operation, we force setting pause flag to false
                        workflowDF.RequestPause = false;

                        // Saves the Paused status and the cleared pause flag together in one call.
                        SubmitChanges(objectContext.Context);
                    }
                }
            }
        }
        #endregion //for interactions and dataflows
    }
}
