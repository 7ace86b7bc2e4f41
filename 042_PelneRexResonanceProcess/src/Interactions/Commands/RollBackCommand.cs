/*
 * Rolls back one workflow instance, identified by WorkflowAssociationInstanceID. Execute marks the
 * workflow RollingBack, then for each dataflow attached to it rebuilds the process instance, stops
 * it, forces it to Completed, saves it and marks the dataflow RolledBack, deleting audit history
 * for dataflow instances. It then stops the trigger-persisted activities in the client access
 * database tied to the same instance and client, flags them rolled back, and finally marks the
 * workflow RolledBack. An error that escapes marks it RollBackFailed and returns Failed; each
 * status update passes whether this instance is the latest for its interaction.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Commands;

public class RollBackCommand : CommandObjectBase
{
    private int _workflowAssociationInstanceID;

    /// <summary>
    /// Rollback cannot be cancelled, resumed or given termination housekeeping: all three flags are
    /// false.
    /// </summary>
    public override bool SupportsCancellation
    {
        get { return false; }
    }

    public override bool SupportsResume
    {
        get { return false; }
    }

    public override bool SupportsTerminationHousekeeping
    {
        get { return false; }
    }


    /// <summary>
    /// Key of the workflow instance being rolled back; Execute uses it to find the workflow, its
    /// dataflows and the trigger activities.
    /// </summary>
    [SerializorProperty("wAID")]
    public int WorkflowAssociationInstanceID
    {
        get { return _workflowAssociationInstanceID; }
        set
        {
            if (_workflowAssociationInstanceID == value)
            {
                return;
            }

            _workflowAssociationInstanceID = value;
            this.RaisePropertyChanged(nameof(WorkflowAssociationInstanceID));
        }
    }

    public override string TypeName
    {
        get { return "Rollback"; }
    }

    /// <summary>
    /// Adds the executing user, workflow type, file name and, when a file object is linked, its
    /// creator as owner, on top of the base parameters.
    /// </summary>
    public override Dictionary<string, string> GetAuditParameters(ExecutionArguments args, string opsConnection)
    {
        var returnDictionary = base.GetAuditParameters(args, opsConnection);
        try
        {
            using (InteractionWorkflowDataContext dctx = new(opsConnection, false))
            {
                op_InteractionWorkflow wf = dctx.op_InteractionWorkflows
                    .Include(w => w.FileObject)
                    .Where(w => w.WorkflowAssociationInstanceID == this._workflowAssociationInstanceID)
                    .SingleOrDefault();
                // When no workflow matches, only the base parameters are returned.
                if (wf != null)
                {
                    returnDictionary.Add("ExecutingUser", wf.UserName);
                    returnDictionary.Add("WorkflowType", wf.WorkflowType);
                    returnDictionary.Add("FileName", wf.InteractionName);
                    if (wf.FileObject != null)
                    {
                        returnDictionary.Add("Owner", wf.FileObject.CreatedBy);
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e, "Business Error");
        }

        return returnDictionary;
    }

    public override CommandResponse Execute(ExecutionArguments args)
    {
        // Declared outside the try so the failure handler can pass it to the RollBackFailed
        // update; it stays true unless a later instance is found.
        bool isLatestWorkflow = true;

        try
        {
            var wflow = default(op_InteractionWorkflow);
            DatabaseConnectionDetails connectionDetails = args.Session.ConnectionObjects;
            SessionObjects sessionObjects = new SessionObjects();
            // If the session objects cannot be read, the failure is logged and an empty
            // SessionObjects is used, so the rollback still goes ahead.
            try
            {
                sessionObjects = args.Session.GetSessionObjects();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }

            wflow = null;

            List<op_DataWorkflow> rollbackWorkflows = null;

            using (var optx = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
            {
                wflow = WorkflowHelper.GetWorkflow(optx, WorkflowAssociationInstanceID);
                if (wflow != null)
                {
                    // Example: instances 5 and 7 share an association; rolling back 5 finds 7 > 5,
                    // so isLatestWorkflow becomes false.
                    if (optx.InteractionWorkflows.Where(i => i.WorkflowAssociationID == wflow.WorkflowAssociationID && i.WorkflowAssociationInstanceID > WorkflowAssociationInstanceID).Any())
                    {
                        // another workflow instance exists against this interaction which is later than this instance.
                        // IE: this workflow instance is NOT the latest one for the interaction.
                        isLatestWorkflow = false;
                    }
                }
                // RollingBack is set even when no workflow was found; rollbackWorkflows then stays
                // null and Execute goes straight to the RolledBack update.
                WorkflowHelper.UpdateWorkflowStatus(optx, this.WorkflowAssociationInstanceID, WorkflowInstanceStatus.RollingBack, isLatestWorkflow);
                if (wflow != null)
                {
                    rollbackWorkflows = WorkflowHelper.GetDataflows(optx, this.WorkflowAssociationInstanceID);
                }
            }

            // rollbackWorkflows is non-null only when wflow was found, so wflow.InteractionName
            // below always refers to an existing workflow.
            if (rollbackWorkflows != null)
            {
                foreach (var wfl in rollbackWorkflows)
                {
                    if (wfl == null)
                    {
                        // no workflow exists
                        continue;
                    }

                    // A dataflow whose process instance cannot be rebuilt is skipped and keeps its
                    // status.
                    IProcessInstance procInstance = WorkflowHelper.GetProcessInstance(wfl);
                    if (procInstance == null)
                    {
                        continue;
                    }

                    try
                    {
                        // Errors from refreshing with session objects are swallowed, and the
                        // instance is still stopped.
                        procInstance.UpdateFromSessionObjects(sessionObjects);
                    }
                    catch (Exception)
                    {
                    }

                    // Each instance gets its own trace log tagged Rollback, set on the shared
                    // database objects before Initialise.
                    var sqlTraceLog = new SQLTraceLog(connectionDetails.ConnectionStrings.AuditDatabase)
                    {
                        ActivityID = wfl.ProcessAssociationID,
                        ExecutionType = "Rollback",
                        FileID = wfl.InteractionID,
                        FileName = wflow.InteractionName,
                        Name = procInstance.Process.Name,
                        WorkflowAssociationInstanceID = wfl.WorkflowAssociationInstanceID,
                        LongQueryLimit = args.Session.LongRunningQueryLimit
                    };
                    connectionDetails.DatabaseObjects.SetTraceLog(sqlTraceLog);

                    procInstance.Initialise(connectionDetails);
                    procInstance.OutputWriter = connectionDetails.ConnectionStrings.GetFileOutputWriter();
                    // Command requests the instance raises while stopping are passed on to
                    // RequestCommand.
                    procInstance.OnCommandRequest += new WorkflowCommandHandler(procInst_OnCommandRequest);
                    procInstance.Stop();
                    // The state is forced to Completed after Stop, so the saved instance is
                    // completed whatever state Stop left it in.
                    procInstance.CurrentState = ProcessState.Completed;

                    // Saved before the dataflow status update, so a RolledBack dataflow already
                    // has its completed instance stored.
                    WorkflowHelper.SaveProcessInstance(connectionDetails.ConnectionStrings.OperationDatabase, wfl.WorkflowInstanceID, procInstance);

                    WorkflowHelper.UpdateDataflowStatus(connectionDetails.ConnectionStrings.OperationDatabase, wfl.WorkflowInstanceID, WorkflowInstanceStatus.RolledBack);

                    try
                    {
                        // A flush failure is logged only and does not stop the loop.
                        sqlTraceLog.Flush();
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log(string.Format("Unable to flush sql trace log, {0}", ex.Message), TraceEventType.Error, "Business Error");
                    }

                    // Only DataflowInstance objects have their audit history deleted; failures
                    // there are logged and the loop goes on.
                    if (procInstance is DataflowInstance)
                    {
                        try
                        {
                            DataflowAuditHelper auditHelper = new DataflowAuditHelper(args.Session.ConnectionStrings.AuditDatabase);
                            auditHelper.DeleteAutitHistory(procInstance.InstanceID);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Log("Error auditing dataflow instance field usage", TraceEventType.Error, "Business Error");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }

                // One try wraps this whole pass: an error on any activity, such as a failed cast
                // below, ends the pass, but the workflow is still marked RolledBack afterwards.
                try
                {
                    TriggerPersistenceDataContext tdrctx = new TriggerPersistenceDataContext(connectionDetails.ConnectionStrings.ClientAccess);
                    // Activities are matched by both instance ID and client ID; ToList reads every
                    // row before any SubmitChanges in the loop.
                    foreach (var lProc in tdrctx.nortalia_OperactionalActivities.Where(lInst => lInst.WorkflowAssoicationInstanceID == this.WorkflowAssociationInstanceID && lInst.ClientID == connectionDetails.ConnectionStrings.ClientID).ToList())
                    {
                        // Activities whose serialised instance yields no XML are skipped.
                        XElement procXml = ContextHelper.ConvertStringtoXML(lProc.SerializedInstance);
                        if (procXml != null)
                        {
                            IProcessInstanceDataflow procInstance = (IProcessInstanceDataflow)
                                PelneRex.Shared.Serialization.Deserializor.Deserialize(procXml);

                            if (procInstance == null)
                            {
                                continue;
                            }

                            try
                            {
                                procInstance.UpdateFromSessionObjects(sessionObjects);
                            }
                            catch (Exception)
                            {
                            }

                            SQLTraceLog sqlTraceLog = new SQLTraceLog(connectionDetails.ConnectionStrings.AuditDatabase)
                            {
                                ActivityID = lProc.ActivityID,
                                ExecutionType = "Rollback",
                                FileID = lProc.InteractionID,
                                FileName = wflow.InteractionName,
                                Name = procInstance.Process.Name,
                                WorkflowAssociationInstanceID = lProc.WorkflowAssoicationInstanceID,
                                LongQueryLimit = args.Session.LongRunningQueryLimit
                            };
                            connectionDetails.DatabaseObjects.SetTraceLog(sqlTraceLog);

                            // This pass writes to the session's output writer and sets it before
                            // Initialise, unlike the dataflow pass.
                            procInstance.OutputWriter = args.Session.OutputWriter;
                            procInstance.Initialise(connectionDetails);
                            procInstance.OnCommandRequest += new WorkflowCommandHandler(procInst_OnCommandRequest);
                            procInstance.Stop();
                            procInstance.CurrentState = ProcessState.Completed;
                            // Set before SubmitChanges, so the flag is saved by this activity's
                            // submit.
                            lProc.IsRolledBack = true;

                            // this workflow is running interactions not directly linked to it via the standard workflow mechanisum.
                            // therefore, it must be directly changed in the persistance object
                            tdrctx.SubmitChanges();

                            try
                            {
                                sqlTraceLog.Flush();
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.Log(string.Format("Unable to flush sql trace log, {0}", ex.Message), TraceEventType.Error, "Business Error");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerHelper.HandleException(e, "Business Error");
                }
            }

            using (ClientOpsContext optx = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
            {
                // Final status update, reached after both passes whether or not any instance was
                // found.
                WorkflowHelper.UpdateWorkflowStatus(optx, this.WorkflowAssociationInstanceID, WorkflowInstanceStatus.RolledBack, isLatestWorkflow);
            }


            return new CommandResponse { ResponseStatus = ExecutionStatus.Completed };
        }
        catch (Exception ex)
        {
            try
            {
                // Uses args.Session's connection strings because connectionDetails belongs to the
                // try block; if this update fails it is ignored, so the original error is still
                // logged and Failed returned.
                using (ClientOpsContext optx = ContextHelper.GetClientOpsContext(args.Session.ConnectionStrings.OperationDatabase))
                {

                    // general update
                    WorkflowHelper.UpdateWorkflowStatus(optx, this.WorkflowAssociationInstanceID, WorkflowInstanceStatus.RollBackFailed, isLatestWorkflow);
                }
            }
            catch { }

            LoggerHelper.HandleException(ex, "Business Error");
            return new CommandResponse { ResponseStatus = ExecutionStatus.Failed };
        }
    }

    /// <summary>
    /// Relays a process instance's command request to this command's RequestCommand.
    /// </summary>
    private void procInst_OnCommandRequest(object source, WorkflowCommandArgs args)
    {
        RequestCommand(args);
    }

    /// <summary>
    /// Finalisation does no work for this command.
    /// </summary>
    public override void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException)
    {

    }

    /// <summary>
    /// No setup is needed, so initialisation always reports success.
    /// </summary>
    public override bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction)
    {
        return true;
    }
}
