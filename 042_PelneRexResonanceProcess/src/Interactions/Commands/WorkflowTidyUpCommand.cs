/*
 * Closes out a finished workflow instance. Execute marks the workflow Completed, and if the plan
 * has an active recurring trigger it only raises an "Interaction Recurrence Complete" event and
 * stops there. Otherwise it records an audit item, reads the workflow record and runs the
 * completion hook of each dataflow process instance on the database that instance names. It then
 * removes the run's empty output folder, fills the workflow reports and raises an "Interaction
 * Workflow Complete" event carrying any alert subject and body found. Most stages have their own
 * catch, so a failing stage is logged or ignored and later ones still run, and every return
 * reports Complete.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Reporting;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Audit;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Transactions;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    public class WorkflowTidyUpCommand : CommandObjectBase
    {
        private Guid _planID;
        private Guid _planInstanceID;

        [SerializorProperty("plID")]
        public Guid PlanID
        {
            get
            {
                return _planID;
            }

            set
            {
                if (_planID == value)
                {
                    return;
                }

                _planID = value;
                RaisePropertyChanged(nameof(PlanID));

            }
        }

        [SerializorProperty("pliID")]
        public Guid PlanInstanceID
        {
            get
            {
                return _planInstanceID;
            }

            set
            {
                if (_planInstanceID == value)
                {
                    return;
                }

                _planInstanceID = value;
                RaisePropertyChanged(nameof(PlanInstanceID));
            }
        }

        public override bool SupportsCancellation
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsResume
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsTerminationHousekeeping
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the executing user, workflow type and file name to the base parameters, plus the
        /// file object's creator as Owner when the file object is loaded.
        /// </summary>
        public override Dictionary<string, string> GetAuditParameters(ExecutionArguments args, string opsConnection)
        {
            Dictionary<string, string> results = base.GetAuditParameters(args, opsConnection);
            try
            {
                using (var dataContext = new InteractionWorkflowDataContext(opsConnection, false))
                {
                    // SingleOrDefault throws if more than one workflow has this instance ID, and
                    // Add throws if a key is already present from the base parameters. Either
                    // error is logged, and the dictionary is returned with whatever was added
                    // before it.
                    var workflow = dataContext.op_InteractionWorkflows.Include(w => w.FileObject).Where(w => w.WorkflowInstanceID == _planInstanceID).SingleOrDefault();
                    if (workflow != null)
                    {
                        results.Add("ExecutingUser", workflow.UserName);
                        results.Add("WorkflowType", workflow.WorkflowType);
                        results.Add("FileName", workflow.InteractionName);
                        if (workflow.FileObject != null)
                        {
                            results.Add("Owner", workflow.FileObject.CreatedBy);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
            return results;
        }

        public override CommandResponse Execute(ExecutionArguments args)
        {
            op_InteractionWorkflow tempWorkflow = null;

            using (ClientOpsContext context = ContextHelper.GetClientOpsContext(args.Session.ConnectionStrings.OperationDatabase, false, false))
            {
                try
                {
                    // Completed is written first and in its own try, so later failures do not undo
                    // it. A failure here is only logged.
                    WorkflowHelper.UpdateWorkflowStatus(context, args.Session.ConnectionStrings.OperationDatabase, _planInstanceID, WorkflowInstanceStatus.Completed, false);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
                // While the plan's recurring trigger is active, only the recurrence event is
                // raised. The audit, process-instance hooks, folder removal, reports and final
                // event below are all skipped.
                if (TriggerHelper.IsRecurringTriggerActive(args.Session.ConnectionStrings.ClientAccess, PlanID))
                {
                    var eventArgs = new Dictionary<string, object>
                    {
                        {"instanceID", this.PlanInstanceID },
                        {"eventName", "Interaction Recurrence Complete"  }
                    };
                    InteractionExecutionHelper.NewEventNotifications(args.Session.ConnectionStrings, eventArgs, null, null);

                    return new CommandResponse()
                    {
                        ResponseStatus = ExecutionStatus.Complete,

                    };
                }

                try
                {
                    // Audit failures are discarded without logging.
                    WorkflowHelper.AddAuditItem(args.Session.ConnectionStrings, PlanInstanceID, AuditItemInteractionEventSubType.WorkflowCompleted);
                }
                catch (Exception)
                {
                }
                try
                {
                    // The workflow row is read while the context is still open. Everything after
                    // the using block uses only its WorkflowAssociationInstanceID, and a null here
                    // skips the process-instance stage.
                    tempWorkflow = WorkflowHelper.GetWorkflow(context, PlanInstanceID, false);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
            // Empty by default; filled from the last dataflow instance with a non-blank alert
            // subject or description.
            string emailSubject = string.Empty;
            string emailBody = string.Empty;
            try
            {
                if (tempWorkflow != null)
                {
                    var instances = WorkflowHelper.LoadAllProcessInstances(args.Session.ConnectionStrings.OperationDatabase, tempWorkflow.WorkflowAssociationInstanceID);

                    DatabaseConnectionDetails databaseObjects = args.Session.ConnectionObjects;
                    // Instances that are not dataflow instances are passed over.
                    foreach (var instance in instances)
                    {
                        var dataflowInstance = instance as IProcessInstanceDataflow;
                        if (dataflowInstance != null)
                        {
                            // Later instances overwrite earlier ones only with non-blank text,
                            // e.g. subjects "A", "", "C" leave "C", while "A", "" leaves "A".
                            if (!string.IsNullOrWhiteSpace(dataflowInstance.AlertBodySubject))
                            {
                                emailSubject = dataflowInstance.AlertBodySubject;
                            }
                            if (!string.IsNullOrWhiteSpace(dataflowInstance.AlertBodyDescription))
                            {
                                emailBody = dataflowInstance.AlertBodyDescription;
                            }
                            // Connection details are rebuilt only when an instance names another
                            // database, and then reused. With instances on databases 1, 2, 2 and a
                            // session on 1, the first uses the session details, the second builds
                            // details for 2, and the third reuses them.
                            if (dataflowInstance.DatabaseID != databaseObjects.DatabaseID)
                            {
                                databaseObjects = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(args.ClientID.Value, dataflowInstance.DatabaseID, false, databaseObjects?.ConnectionContext?.Clone(dataflowInstance.DatabaseID)).Clone(true, null);
                            }
                            dataflowInstance.Initialise(databaseObjects);
                            // The instance is initialised on the selected connection details
                            // before its completion hook is called.
                            dataflowInstance.OnInteractionComplete();
                        }
                    }
                    try
                    {
                        // The folder is named WFAI followed by the association instance ID. A
                        // missing output writer skips the call, and any deletion error is ignored.
                        args.Session.OutputWriter?.DeleteEmptyDirectory($"WFAI{tempWorkflow.WorkflowAssociationInstanceID}");
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            try
            {
                // Runs even when earlier stages failed. The operations database connection string
                // is passed for both arguments.
                WorkflowReportingHelper.PopulateWorkflowReports(args.Session.ConnectionStrings.OperationDatabase, args.Session.ConnectionStrings.OperationDatabase, PlanInstanceID);
            } 
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            try
            {
                var eventArgs = new Dictionary<string, object>
                {
                    {"instanceID", this.PlanInstanceID },
                    {"eventName", "Interaction Workflow Complete"  }
                };
                // Subject and body are the alert texts gathered above, or empty strings when no
                // dataflow instance supplied any.
                EventNotificationHelper.NewEventNotifications(args.Session.ConnectionStrings, eventArgs, emailSubject, emailBody);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }

            return new CommandResponse()
            {
                ResponseStatus = ExecutionStatus.Complete,

            };
        }

        public override void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException)
        {
        }

        public override bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction)
        {
            return true;
        }

        public override string TypeName
        {
            get
            {
                return "Workflow Tidyup";
            }
        }
    }
}
