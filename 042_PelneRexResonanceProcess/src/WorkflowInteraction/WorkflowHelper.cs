/*
 * Creates and resets the database rows that track a running workflow association and its
 * data-workflow steps, and stores logs once a step finishes. RequestPlayAssociation inserts a
 * fresh op_InteractionWorkflow row, and ResetAssociation either updates the newest matching row in
 * place or falls back to that insert. InitialiseDataWorkflow runs per activity: it finds or
 * creates the op_DataWorkflow row, copies host, interaction and sandbox values from the parent
 * interaction row, and sets pause or termination flags from that parent's status, retrying on
 * transient SQL errors. The two post-completion methods write a log string onto an existing
 * data-workflow row, and every public method logs any exception and rethrows it.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    public static partial class WorkflowHelper
    {
        /// <summary>
        /// Inserts a new interaction-workflow row for the association and returns its
        /// WorkflowAssociationInstanceID, with the row seeded for execution wave 1.
        /// </summary>
        public static int RequestPlayAssociation(
            ClientOpsContext context,
            Guid interactionID,
            string interactionName,
            WorkflowAssociation association,
            Guid? triggerID,
            bool isSandBox,
            string userName,
            string workflowType,
            int? triggerExecutionID,
            WorkflowInstanceStatus status = WorkflowInstanceStatus.PlayRequested,
            Guid? planID = null,
            int? hostID = 111,
            bool useTestResults = false)
        {
            try
            {
                // In sandbox runs a Completed request is stored as TestCompleted, so both Status
                // and DynamicStatus carry the test-specific value; every other status is stored as
                // passed.
                if (status == WorkflowInstanceStatus.Completed && isSandBox)
                {
                    status = WorkflowInstanceStatus.TestCompleted;
                }

                op_InteractionWorkflow iw;
                using (var wfContext = new InteractionWorkflowDataContext(context, false))
                {
                    // One UTC instant is shared by LastEventTimestamp and TriggeredTimestamp, so a
                    // freshly inserted row has both timestamps equal.
                    var now = DateTime.Now.ToUniversalTime();

                    iw = new op_InteractionWorkflow
                    {
                        InteractionID = interactionID,
                        InteractionName = interactionName,
                        LastEventTimestamp = now,
                        RequestPause = false,
                        RequestResume = false,
                        RequestStop = false,
                        Status = status.ToString(),
                        DynamicStatus = status.ToString(),
                        TriggeredTimestamp = now,
                        TriggerID = triggerID,
                        WorkflowAssociationID = association.ID,
                        WorkflowInstanceID = planID,
                        IsSandBox = isSandBox,
                        UserName = userName,
                        AssociationName = association.Name,
                        WorkflowType = workflowType,
                        TriggerExecutionID = triggerExecutionID,
                        HostID = hostID,
                        UseTestResults = useTestResults
                    };

                    // Initialisation runs before GetXML, so the WorkflowDetails stored on the row
                    // is taken from the association after it has been set up for this interaction
                    // and wave.
                    association.ExecutionInitialisation(interactionID, 1);
                    iw.WorkflowDetails = association.Workflow.GetXML().ToString(SaveOptions.None);
                    wfContext.op_InteractionWorkflows.Add(iw);
                    wfContext.SubmitChanges();
                }

                // The instance ID is read only after SubmitChanges has run inside the using block,
                // so the value returned is whatever the row holds once the insert has been
                // submitted.
                return iw.WorkflowAssociationInstanceID;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw keeps the original stack trace after the exception has been logged.
                throw;
            }
        }

        /// <summary>
        /// Reuses the most recent row for this association instead of inserting, and falls back to
        /// RequestPlayAssociation only when no such row exists.
        /// </summary>
        public static int ResetAssociation(ClientOpsContext dbContext, string opsConnection, Guid interactionID, string interactionName, WorkflowAssociation association, Guid? triggerID, bool isSandBox, string userName, string workflowType, int currentWave, WorkflowInstanceStatus status = WorkflowInstanceStatus.PlayRequested, Guid? planID = null, int? hostid = null)
        {
            int result;
            try
            {
                // Rows are matched on both association ID and sandbox flag, and the highest
                // WorkflowAssociationInstanceID wins, so sandbox and live runs of the same
                // association never overwrite each other's row.
                var iw = dbContext.InteractionWorkflows.Where(wI => wI.WorkflowAssociationID == association.ID && wI.IsSandBox == isSandBox).OrderByDescending(wI => wI.WorkflowAssociationInstanceID).FirstOrDefault();
                if (iw != null)
                {
                    var now = DateTime.Now.ToUniversalTime();

                    iw.LastEventTimestamp = now;
                    iw.RequestPause = false;
                    iw.RequestResume = false;
                    iw.RequestStop = false;
                    iw.Status = status.ToString();
                    // Status takes the caller's value, but DynamicStatus is always reset to
                    // PlayRequested here, whatever status was passed.
                    iw.DynamicStatus = WorkflowInstanceStatus.PlayRequested.ToString();
                    iw.TriggerID = triggerID;
                    iw.HostID = hostid;
                    iw.WorkflowInstanceID = planID;
                    // Unlike a fresh insert, which always uses wave 1, a reset initialises the
                    // association for the caller's currentWave before its XML is serialised.
                    association.ExecutionInitialisation(interactionID, currentWave);
                    iw.WorkflowDetails = association.Workflow.GetXML().ToString(SaveOptions.None);
                    SubmitChanges(dbContext);
                    result = iw.WorkflowAssociationInstanceID;
                }
                else
                {
                    int? execId = null;
                    // An execution ID is looked up only for the "Interaction" workflow type, and
                    // it is fetched under the "Campaign" label; for any other type the new row
                    // gets a null TriggerExecutionID.
                    if (workflowType == "Interaction")
                    {
                        execId = GetExecutionID(opsConnection, association.ID, "Campaign");
                    }

                    // The fallback insert always passes useTestResults as false, and it keeps
                    // RequestPlayAssociation's sandbox rewrite of Completed to TestCompleted.
                    result = RequestPlayAssociation(dbContext, interactionID, interactionName, association, triggerID, isSandBox, userName, workflowType, execId, status, planID, hostid, false);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
            return result;
        }

        /// <summary>
        /// Returns the data-workflow row for one activity, either reinitialised for a new run or
        /// returned as found when it must not start. The out flags tell the caller whether the step
        /// should complete at once and whether it uses temporary contact tables.
        /// </summary>
        public static op_DataWorkflow InitialiseDataWorkflow(string connectionString, Guid processAssociationID, Guid workflowInstanceID, Guid parentWorkflowInstanceID, Guid processID, bool IsInteractive, string activityName, string activityType, int currentWave, out bool alwaysComplete, out bool isUsingTempContactTables)
        {
            try
            {
                var attempts = 0;
                // Holds an exception built from the activity name up front. When it is non-null,
                // it allows an existing row to be reused below. A transient SQL error overwrites
                // it, and it is thrown once all ten attempts are used up.
                Exception activityNameException = WorkflowInteractionException.InitialiseDataWorkflowActivityName(activityName);

                while (attempts < 10)
                {
                    attempts++;
                    try
                    {
                        using (var context = new InteractionWorkflowDataContext(connectionString, true))
                        {
                            // The parent interaction row is found by the parent instance ID. Host,
                            // interaction, association, sandbox and user values are copied from
                            // this row further down.
                            var intFlow = context.op_InteractionWorkflows.FirstOrDefault(iwfl => iwfl.WorkflowInstanceID == parentWorkflowInstanceID);
                            var dwFlow = context.op_DataWorkflows.Include(dwfl => dwfl.InteractionWorkflow).FirstOrDefault(dwfl => dwfl.WorkflowInstanceID == workflowInstanceID);
                            // From wave 2 onward, a row with no match on the new instance ID is
                            // looked up by association instance and process association. Its
                            // request flags are cleared and it is marked NotStarted.
                            if (dwFlow == null && currentWave > 1 && intFlow != null)
                            {
                                dwFlow = context.op_DataWorkflows.Include(dwfl => dwfl.InteractionWorkflow).FirstOrDefault(dwfl => dwfl.WorkflowAssociationInstanceID == intFlow.WorkflowAssociationInstanceID && dwfl.ProcessAssociationID == processAssociationID);
                                if (dwFlow != null)
                                {
                                    dwFlow.DynamicStatus = WorkflowInstanceStatus.NotStarted.ToString();
                                    dwFlow.RequestPause = false;
                                    dwFlow.RequestResume = false;
                                    dwFlow.RequestSkip = false;
                                    dwFlow.RequestStop = false;
                                    dwFlow.RequestTermination = false;
                                }
                            }
                            if (dwFlow == null)
                            {
                                if (activityNameException != null)
                                {
                                    // Falls back to a row with the same association instance and
                                    // process association before creating a new one, and logs when
                                    // such a row is found.
                                    dwFlow = context.op_DataWorkflows.Include(dwfl => dwfl.InteractionWorkflow).FirstOrDefault(dwfl => dwfl.WorkflowAssociationInstanceID == intFlow.WorkflowAssociationInstanceID && dwfl.ProcessAssociationID == processAssociationID);
                                    if (dwFlow != null)
                                    {
                                        LoggerHelper.Log($"Dataworkflow row already exists - using existing. {intFlow.WorkflowAssociationInstanceID} - {processAssociationID}", TraceEventType.Error, "Business Error");
                                    }
                                }
                                if (dwFlow == null)
                                {
                                    // A newly created row starts with IsUsingTempContactTables set
                                    // to true.
                                    dwFlow = new op_DataWorkflow { IsUsingTempContactTables = true };
                                    context.op_DataWorkflows.Add(dwFlow);
                                }
                            }
                            else
                            {
                                // An existing row that has already been asked to pause or stop is
                                // returned untouched. Both out parameters are assigned on each
                                // return path, as C# requires.
                                if ((dwFlow.RequestPause.HasValue && dwFlow.RequestPause.Value) || (dwFlow.RequestStop.HasValue && dwFlow.RequestStop.Value))
                                {
                                    alwaysComplete = false;
                                    isUsingTempContactTables = dwFlow.IsUsingTempContactTables;
                                    return dwFlow;
                                }
                                // An existing row in any status other than Failed, Stopped,
                                // RolledBack, RollBackFailed or Paused is flagged to pause, saved
                                // and returned without being reinitialised. Only rows in those
                                // five statuses, or new ones, fall through to the reset below.
                                if (dwFlow.DynamicStatus != WorkflowInstanceStatus.Failed.ToString() && dwFlow.DynamicStatus != WorkflowInstanceStatus.Stopped.ToString() &&
                                    dwFlow.DynamicStatus != WorkflowInstanceStatus.RolledBack.ToString() && dwFlow.DynamicStatus != WorkflowInstanceStatus.RollBackFailed.ToString() &&
                                    dwFlow.DynamicStatus != WorkflowInstanceStatus.Paused.ToString())
                                {
                                    alwaysComplete = false;
                                    dwFlow.RequestPause = true;
                                    isUsingTempContactTables = dwFlow.IsUsingTempContactTables;
                                    SubmitChanges(context.Context);
                                    return dwFlow;
                                }
                            }


                            dwFlow.ActiveBlock = null;

                            dwFlow.CurrentActivity = null;
                            dwFlow.Details = null;
                            dwFlow.ParentWorkflowInstanceID = parentWorkflowInstanceID;
                            dwFlow.ProcessAssociationID = processAssociationID;
                            dwFlow.ProcessID = processID;
                            // ProcessInstanceRefNo is cleared only for the first wave, so later
                            // waves keep the reference from earlier runs.
                            if (currentWave <= 1)
                            {
                                dwFlow.ProcessInstanceRefNo = null;
                            }
                            dwFlow.ProcessName = null;
                            dwFlow.RequestPause = false;
                            dwFlow.RequestResume = false;
                            dwFlow.RequestStop = false;
                            dwFlow.RequestSkip = false;
                            dwFlow.RequestTermination = false;
                            dwFlow.Status = WorkflowInstanceStatus.Playing.ToString();
                            dwFlow.DynamicStatus = WorkflowInstanceStatus.Playing.ToString();
                            dwFlow.WorkflowInstanceID = workflowInstanceID;
                            dwFlow.ProcessInstanceStatus = Base.ProcessInstance.ProcessState.NotStarted.ToString();
                            dwFlow.IsInteractive = IsInteractive;
                            var now = DateTime.Now.ToUniversalTime();
                            dwFlow.LastEventTimestamp = now;
                            dwFlow.TriggeredTimestamp = now;
                            dwFlow.ActivityName = activityName;
                            dwFlow.ActivityType = activityType;
                            dwFlow.HostID = intFlow.HostID;
                            dwFlow.InteractionID = intFlow.InteractionID;
                            dwFlow.WorkflowAssociationID = intFlow.WorkflowAssociationID;
                            dwFlow.WorkflowAssociationInstanceID = intFlow.WorkflowAssociationInstanceID;
                            dwFlow.IsSandBox = intFlow.IsSandBox;
                            dwFlow.UserName = intFlow.UserName;
                            dwFlow.IsWaitingTrigger = false;
                            // A pending trigger time becomes the last trigger time, and
                            // IsWaitingTrigger is cleared above, so the row no longer waits on
                            // that trigger.
                            if (dwFlow.NextTriggerTime != null)
                            {
                                dwFlow.LastTriggerTime = dwFlow.NextTriggerTime;
                                dwFlow.NextTriggerTime = null;
                            }

                            // The out value is captured before the branch below may set
                            // IsUsingTempContactTables to true, so it reflects the row's flag as
                            // it stood at this point.
                            isUsingTempContactTables = dwFlow.IsUsingTempContactTables;

                            WorkflowInstanceStatus iSt;
                            // A parent DynamicStatus that does not parse as an enum name is
                            // treated as Playing, which leads to the final else branch.
                            if (!Enum.TryParse(intFlow.DynamicStatus, out iSt))
                            {
                                iSt = WorkflowInstanceStatus.Playing;
                            }

                            alwaysComplete = false;
                            // A stop request or any stopping or rollback state on the parent marks
                            // this step for termination and tells the caller to complete it at
                            // once. Example: a parent status of RollingBack gives alwaysComplete
                            // true and RequestTermination true.
                            if ((intFlow.RequestStop.HasValue && intFlow.RequestStop.Value) || iSt == WorkflowInstanceStatus.Stopping || iSt == WorkflowInstanceStatus.Stopped ||
                                iSt == WorkflowInstanceStatus.TestStopped || iSt == WorkflowInstanceStatus.RolledBack || iSt == WorkflowInstanceStatus.RollingBack || iSt == WorkflowInstanceStatus.RollBackRequested)
                            {
                                alwaysComplete = true;
                                dwFlow.RequestTermination = true;
                            }
                            else if (iSt == WorkflowInstanceStatus.Paused || iSt == WorkflowInstanceStatus.Pausing)
                            {
                                dwFlow.RequestPause = true;
                            }
                            else
                            {
                                // Only a parent that is neither stopping nor pausing sets the
                                // temporary-contact-table flag on the row.
                                dwFlow.IsUsingTempContactTables = true;
                            }

                            // The row is saved before the timestamp update, so a failure of that
                            // update cannot prevent the initialisation from being stored.
                            SubmitChanges(context.Context);

                            try
                            {
                                // The association's last-event timestamp is bumped only when the
                                // parent has a workflow instance ID and this step has not been
                                // flagged to terminate or pause.
                                if (intFlow != null && intFlow.WorkflowInstanceID.HasValue && (dwFlow.RequestTermination == null || !dwFlow.RequestTermination.Value) && (dwFlow.RequestPause == null || !dwFlow.RequestPause.Value))
                                {
                                    context.op_WorkflowAssociations_UpdateLastEventTimestamp(intFlow.WorkflowInstanceID.Value, intFlow.WorkflowAssociationID);
                                }
                            }
                            catch (Exception)
                            {
                                // Catch the exception and do nothing
                            }

                            // A newly added row was not loaded through Include, so the navigation
                            // to its interaction row is loaded explicitly before the row is
                            // returned.
                            if (dwFlow.InteractionWorkflow == null)
                                context.Context.Entry(dwFlow).Reference(d => d.InteractionWorkflow).Load();

                            return dwFlow;
                        }
                    }
                    catch (global::Microsoft.Data.SqlClient.SqlException ex)
                    {
                        switch (ex.Number)
                        {
                            case 2: // Timeout
                            case 233: // Server connection issue
                            case 1205: // Lock/deadlock issue
                            case 4060: // DB doesn't exist
                                LoggerHelper.HandleException(ex, "Business Error");
                                activityNameException = ex;

                                // A 500 ms pause between retries gives ten attempts at most about
                                // five seconds of waiting. SQL error numbers outside the listed
                                // cases are rethrown immediately.
                                System.Threading.Thread.Sleep(500);
                                break;
                            default:
                                throw;
                        }
                    }
                }

                // This line is reached only after ten attempts have all failed with retryable SQL
                // errors.
                throw activityNameException;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Overwrites LogMessages on the data-workflow row for this instance and stamps the event
        /// time. If no row matches, nothing is written and no error is raised.
        /// </summary>
        public static void UpdateProcessInstanceLogPostCompletion(string connectionString, Guid workflowInstanceID, string log)
        {
            try
            {
                using (var context = new InteractionWorkflowDataContext(connectionString, true))
                {
                    var dwFlow = context.op_DataWorkflows.FirstOrDefault(dwfl => dwfl.WorkflowInstanceID == workflowInstanceID);

                    if (dwFlow != null)
                    {
                        dwFlow.LogMessages = log;
                        dwFlow.LastEventTimestamp = DateTime.UtcNow;
                        SubmitChanges(context.Context);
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
        /// Writes the given string into LogMessages and refreshes LastEventTimestamp for the
        /// matching data-workflow row. A missing row is skipped silently.
        /// </summary>
        public static void UpdateResultsPostCompletion(string connectionString, Guid workflowInstanceID, string log)
        {
            try
            {
                using (var context = new InteractionWorkflowDataContext(connectionString, true))
                {
                    var dwFlow = context.op_DataWorkflows.FirstOrDefault(dwfl => dwfl.WorkflowInstanceID == workflowInstanceID);

                    if (dwFlow != null)
                    {
                        dwFlow.LogMessages = log;
                        dwFlow.LastEventTimestamp = DateTime.UtcNow;
                        SubmitChanges(context.Context);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
