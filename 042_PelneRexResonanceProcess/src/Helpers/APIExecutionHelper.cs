/*
 * Extension methods on APIContext that submit and read client jobs, activate workflow
 * associations, and send play, pause, stop, rollback, fire and deactivate requests. Each call
 * resolves the client's connection strings from ClientID and ClusterConnectionString, then opens
 * short-lived data contexts that are disposed before it returns, so no state is shared between
 * calls. Job submission checks permission, stores the job in the operation database, and usually
 * schedules a JobCommandObject by the new JobID through ExecutionHelper. The workflow methods read
 * the current instance status first and return it unchanged when the requested transition is not
 * allowed; otherwise they request the change and reload the status. The submit, activation,
 * command and trigger methods log any exception as "Business Error" and rethrow it.
 */
using System;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Commands;
using PelneRex.Resonance.Process.Packages;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Clustering;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Xml.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Helpers
{
    /// <summary>
    /// Helper class for accessing exported API functionality.
    /// </summary>
    public static class APIExecutionHelper
    {
        #region Client Jobs

        /// <summary>
        /// Turns a serialized job definition into a stored job and returns its summary. The stored
        /// summary supplies the JobID that the schedule entry refers to, so storing must come
        /// before scheduling. An attachment is checked first, so a client-side-only definition that
        /// carries an attachment still goes through the attachment path and is scheduled.
        /// Client-side-only jobs without an attachment are stored but get no schedule here.
        /// </summary>
        public static ClientJobSummary SubmitClientJob(
            this APIContext apiContext,
            ClientJobSubmitRequest request)
        {
            try
            {
                Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.SubmitClientJob");
                Contract.Assert(request != null, "request != null ==> APIExecutionHelper.SubmitClientJob");

                // OperationDatabase holds the job rows, and ClientAccess is the connection used to
                // add the schedule entry.
                var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
                // The cast throws InvalidCastException if the surrogate deserializes to something
                // other than IClientJobDefinition. The catch below logs that exception and
                // rethrows it.
                var clientJobDefinition = (IClientJobDefinition)global::PelneRex.Shared.Serialization.Deserializor.Deserialize(request.JobDefinitionSurrogate);
                using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
                {
                    string failureMessage;
                    // The permission check runs against this context before anything is written.
                    // When it fails, the definition's failure message becomes the exception text
                    // and no job row is created.
                    if (!clientJobDefinition.HasPermission(clientJobs.Context, apiContext.UserID, out failureMessage))
                    {
                        throw PelneRexException.WithMessage(failureMessage);
                    }

                    ClientJobSummary jobSummary;
                    if (request.Attachment != null)
                    {
                        // This is the only path that passes the attachment. Like the plain
                        // SubmitJob path, it passes the definition as XML together with its
                        // DaysLifetime.
                        jobSummary = clientJobs.SubmitJobWithAttachment(
                            request.ObjectID,
                            clientJobDefinition.GetXML(),
                            clientJobDefinition.JobType,
                            clientJobDefinition.Name,
                            clientJobDefinition.Description,
                            apiContext.UserName,
                            clientJobDefinition.DaysLifetime,
                            request.Attachment);
                        global::PelneRex.Resonance.Execution.ExecutionHelper.AddNewSchedule(
                            connectionStrings.ClientAccess,
                            apiContext.ClientID,
                            new global::PelneRex.Resonance.Execution.JobCommandObject
                            {
                                Name = clientJobDefinition.Name,
                                JobID = jobSummary.JobID
                            });
                    }
                    else if (clientJobDefinition.IsClientSideOnly)
                    {
                        // The client-side-only path gets the full connection details and the
                        // definition object itself rather than its XML. It passes no lifetime and
                        // no IsSystem flag.
                        var connectionDetails = new DatabaseConnectionDetails
                        {
                            ClientID = apiContext.ClientID,
                            ConnectionStrings = connectionStrings
                        };
                        jobSummary = clientJobs.SubmitClientSideOnlyJob(
                            request.ObjectID,
                            clientJobDefinition,
                            clientJobDefinition.JobType,
                            clientJobDefinition.Name,
                            clientJobDefinition.Description,
                            apiContext.UserName,
                            connectionDetails);
                    }
                    else
                    {
                        // request.IsSystem is passed only on this path. The attachment path and
                        // the client-side-only path never use it.
                        jobSummary = clientJobs.SubmitJob(
                            request.ObjectID,
                            clientJobDefinition.GetXML(),
                            clientJobDefinition.JobType,
                            clientJobDefinition.Name,
                            clientJobDefinition.Description,
                            apiContext.UserName,
                            clientJobDefinition.DaysLifetime,
                            request.IsSystem);
                        global::PelneRex.Resonance.Execution.ExecutionHelper.AddNewSchedule(
                            connectionStrings.ClientAccess,
                            apiContext.ClientID,
                            new global::PelneRex.Resonance.Execution.JobCommandObject
                            {
                                Name = clientJobDefinition.Name,
                                JobID = jobSummary.JobID
                            });
                    }

                    return jobSummary;
                }
            }
            catch (global::System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare throw rethrows the original exception with its stack trace intact, after
                // it has been logged.
                throw;
            }

        }

        /// <summary>
        /// Submits a client job definition for execution to the cluster and then waits for up to timeoutSeconds for the
        /// job to return so that the results can be returned from this method.
        /// </summary>
        /// <typeparam name="T">The type of <see cref="IClientJobResults"/> you want to wait for.</typeparam>
        /// <param name="apiContext"></param>
        /// <param name="jobDefinition"></param>
        /// <param name="timeoutSeconds"></param>
        /// <returns></returns>
        public static T SubmitClientJobAndWait<T>(
            this APIContext apiContext,
            IClientJobDefinition jobDefinition,
            int timeoutSeconds) where T : IClientJobResults
        {
            try
            {
                // The connection strings are resolved once and reused by the submission context,
                // every polling context and the final results context.
                var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);

                // These locals are declared outside the first using block so the polling loop can
                // still read them after that context is disposed. The values set here are replaced
                // once the job has been submitted.
                var currentStatus = ClientJobStatus.WaitingExecution;
                var jobID = 0;
                var expireDateTime = global::System.DateTime.MinValue;

                using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
                {
                    string failureMessage;
                    if (!jobDefinition.HasPermission(clientJobs.Context, apiContext.UserID, out failureMessage))
                    {
                        throw PelneRexException.WithMessage(failureMessage);
                    }

                    // The job is stored with Guid.Empty as its object ID and true in the same
                    // position as request.IsSystem in SubmitClientJob. Any permission failure
                    // above throws before this point.
                    var jobSummary = clientJobs.SubmitJob(
                        Guid.Empty,
                        jobDefinition.GetXML(),
                        jobDefinition.JobType,
                        jobDefinition.Name,
                        jobDefinition.Description,
                        apiContext.UserName,
                        jobDefinition.DaysLifetime,
                        true);
                    global::PelneRex.Resonance.Execution.ExecutionHelper.AddNewSchedule(
                        connectionStrings.ClientAccess,
                        apiContext.ClientID,
                        new global::PelneRex.Resonance.Execution.JobCommandObject
                        {
                            Name = jobDefinition.Name,
                            JobID = jobSummary.JobID
                        });
                    // The deadline is measured from after scheduling and uses local DateTime.Now.
                    // For example, with timeoutSeconds = 30 the loop stops polling once the clock
                    // passes submission time plus 30 s, which is about 30 one-second polls.
                    expireDateTime = global::System.DateTime.Now.AddSeconds(timeoutSeconds);
                    jobID = jobSummary.JobID;
                    // If the stored summary already reports a status other than Executing or
                    // WaitingExecution, the loop body never runs. The switch then reads results
                    // straight away.
                    currentStatus = jobSummary.Status;
                }

                var jobHasBeenRemoved = false;
                // Polling continues only while the job is still pending or running and the
                // deadline has not passed. When timeoutSeconds is zero or negative the loop never
                // runs, so a job still pending is reported as timed out.
                while ((currentStatus == ClientJobStatus.Executing || currentStatus == ClientJobStatus.WaitingExecution) && global::System.DateTime.Now < expireDateTime)
                {
                    // The loop sleeps before each read, so the first status reload happens about
                    // one second after submission. A new context is opened for every poll and
                    // disposed before the next sleep.
                    global::System.Threading.Thread.Sleep(1000);

                    using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
                    {
                        // reload updated status
                        var jobSummary = clientJobs.GetJobSummary(jobID);
                        // A missing summary is treated as the job having been deleted while the
                        // caller waited. The loop exits at once and the method throws instead of
                        // waiting out the timeout.
                        if (jobSummary == null)
                        {
                            jobHasBeenRemoved = true;
                            break;
                        }

                        currentStatus = jobSummary.Status;
                    }
                }

                if (jobHasBeenRemoved)
                {
                    throw new UserException("Job was removed before it completed");
                }

                using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
                {
                    // The branch is chosen from the last status seen, which may be up to about a
                    // second old when the deadline is reached.
                    switch (currentStatus)
                    {
                        // A job still pending or running at the deadline produces "Job timed out".
                        // The job itself is not stopped or removed here.
                        case ClientJobStatus.WaitingExecution:
                        case ClientJobStatus.Executing:
                            {
                                throw new UserException("Job timed out");
                            }

                        case ClientJobStatus.HasResults:
                            {
                                // On HasResults, page 1 is read with true as the fourth argument.
                                // That is the position GetClientJobResults passes as deleteOnRead,
                                // so cached results are requested with deletion on read.
                                var results = clientJobs.GetResults(
                                    connectionStrings.OperationDatabase,
                                    jobID,
                                    1,
                                    true);

                                // The direct cast throws InvalidCastException when the stored
                                // results are not a T. This differs from the generic
                                // GetClientJobResults, which returns null on a type mismatch.
                                return results != null ? (T)results : default(T);
                            }

                        default:
                            {
                                // Any other final status still reads page 1, but with false in the
                                // delete-on-read position. The stored results stay available after
                                // this call.
                                var results = clientJobs.GetResults(
                                    connectionStrings.OperationDatabase,
                                    jobID,
                                    1,
                                    false);

                                return results != null ? (T)results : default(T);
                            }
                    }
                }
            }
            catch (global::System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets back status information about a client job based on its job ID.
        /// </summary>
        /// <param name="apiContext"></param>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public static ClientJobSummary GetClientJobStatus(
            this APIContext apiContext,
            int jobID)
        {
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetClientJobStatus");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                // GetJobSummary may return null. SubmitClientJobAndWait treats a null as a removed
                // job, and here the value goes straight back to the caller.
                return clientJobs.GetJobSummary(jobID);
            }
        }

        /// <summary>
        /// Gets back job summaries for a given object of any job statuses.
        /// </summary>
        /// <param name="apiContext"></param>
        /// <param name="jobObjectID"></param>
        /// <returns></returns>
        public static global::System.Collections.Generic.IList<ClientJobSummary> GetJobSummaries(
            this APIContext apiContext,
            Guid jobObjectID)
        {
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetJobSummaries");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                // The summaries come back for every status. Only the object ID narrows the query,
                // within this client's operation database.
                return clientJobs.GetJobSummaries(jobObjectID);
            }
        }

        /// <summary>
        /// Gets back the job log for a given job id.
        /// </summary>
        /// <param name="apiContext"></param>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public static string GetClientJobLog(
            this APIContext apiContext,
            int jobID)
        {
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetClientJobLog");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                return clientJobs.GetJobLog(jobID);
            }
        }

        /// <summary>
        /// Determines if the given client job ID exsts for the current client.
        /// </summary>
        /// <param name="apiContext"></param>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public static bool ClientJobIDExists(
            this APIContext apiContext,
            int jobID)
        {
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetClientJobLog");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                // The query filters only on JobID. It is limited to the current client because the
                // context is opened on that client's own operation database.
                var job = clientJobs.op_ClientJobs.Where(job => job.JobID == jobID).FirstOrDefault();
                return job != null;
            }
        }

        /// <summary>
        /// Loads a client job definition for a given job ID.
        /// </summary>
        public static XElement GetClientJobDefinition(
            this APIContext apiContext,
            int jobID)
        {
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetClientJobDefinition");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                // PropogateSaveStatus is called on the loaded definition before it is turned into
                // XML, the same order the GetClientJobResults overloads use.
                var definition = clientJobs.LoadDefinition(jobID);
                definition.PropogateSaveStatus();
                return definition.GetXML();
            }
        }

        /// <summary>
        /// Loads the results of a client job.
        /// </summary>
        public static XElement GetClientJobResults(
            this APIContext apiContext,
            int jobID,
            int pageNumber,
            bool deleteOnRead = false)
        {
            // pageNumber has no default in this overload. deleteOnRead defaults to false, so a
            // plain call leaves the results stored.
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetClientJobResults");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                var results = clientJobs.GetResults(
                    connectionStrings.OperationDatabase,
                    jobID,
                    pageNumber,
                    deleteOnRead);

                // When no results are stored for the job and page, the method returns null instead
                // of an empty element.
                if (results == null)
                {
                    return null;
                }

                results.PropogateSaveStatus();
                return results.GetXML();
            }
        }

        /// <summary>
        /// Loads the results of a client job.
        /// </summary>
        /// <typeparam name="TClientJobResults">The type of <see cref="IClientJobResults"/> to deserialize the results to. If the cached
        /// results of your job are not this type, they'll be returned as null.</typeparam>
        public static TClientJobResults GetClientJobResults<TClientJobResults>(
            this APIContext apiContext,
            int jobID,
            int pageNumber = 1,
            bool deleteOnRead = false) where TClientJobResults : class, IClientJobResults
        {
            // This overload reads page 1 by default and returns typed objects instead of XML.
            Contract.Assert(apiContext != null, "apiContext != null ==> APIExecutionHelper.GetClientJobResults");

            var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
            using (var clientJobs = new ClientJobsDataContext(connectionStrings.OperationDatabase))
            {
                var results = clientJobs.GetResults(
                    connectionStrings.OperationDatabase,
                    jobID,
                    pageNumber,
                    deleteOnRead);

                if (results == null)
                {
                    return default(TClientJobResults);
                }

                results.PropogateSaveStatus();
                // The "as" conversion returns null when the stored results are of another type, so
                // a null return does not show whether the results were missing or of the wrong
                // type.
                return results as TClientJobResults;
            }
        }

        #endregion

        #region Activate Workflow

        /// <summary>
        /// Activates a workflow association, used for interactions and audience tests.
        /// </summary>
        public static WorkflowInfo ActivateWorkflowAssociation(
            this APIContext apiContext,
            ConnectionStrings connectionStrings,
            WorkflowActivationArguments args)
        {
            try
            {
                // This overload opens and owns a ClientOpsContext on the operation database,
                // delegates to the overload below, and disposes the context once that call
                // returns.
                using (var clientContext = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    return apiContext.ActivateWorkflowAssociation(clientContext, connectionStrings, args);
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Activates a workflow association using a context the caller owns. Production activations
        /// first pass template, approval and license checks. The method returns the existing
        /// instance status without changes when activation is not allowed. Otherwise it either
        /// starts an execution plan at once or reactivates or saves the association's trigger, and
        /// then returns the newly read latest instance status.
        /// </summary>
        public static WorkflowInfo ActivateWorkflowAssociation(
            this APIContext apiContext,
            ClientOpsContext clientContext,
            ConnectionStrings connectionStrings,
            WorkflowActivationArguments args)
        {
            try
            {
                // Sandbox activations skip the template and approval checks entirely.
                if (args.IsSandBox == false)
                {
                    using (var storage = new StorageDataContext(connectionStrings.OperationDatabase))
                    {
                        var file = storage.GetFile(args.InteractionID);
                        // Because of short-circuit evaluation, GetFileItem is only called for
                        // files whose Type is "Interaction". Only those files are rejected for
                        // being templates.
                        if (file.Type == "Interaction" &&
                            storage.GetFileItem(file).IsFileTemplate)
                        {
                            throw PelneRex.Shared.Exceptions.ProcessHelperUserException.InteractionIsATemplateAndCannotBeExecutedInProduction();
                        }
                        var fileApprovers = CollectionPersistence.GetObjectCollection<FileTypeApprovers>(clientContext);
                        // Approval is enforced only when it is enabled for this workflow type. In
                        // that case any approval state other than Approved blocks a production
                        // run.
                        if (fileApprovers.IsApprovalEnabled(args.WorkflowType) &&
                            FileStorageItem.GetApprovalState(file.ApprovalState) != ApprovalState.Approved)
                        {
                            throw PelneRex.Shared.Exceptions.ProcessHelperUserException.IsNotApprovedToExecuteInProductionMode(args.WorkflowType);
                        }
                    }
                }

                // The license check applies only to production interactions. Audience tests and
                // sandbox runs are not checked.
                if (args.WorkflowType == "Interaction" &&
                    args.IsSandBox == false)
                {
                    var licenseDetails = PelneRex.Shared.Security.LicenseHelper.GetLicenseDetails(connectionStrings.ClientAccess, connectionStrings.OperationDatabase, false);
                    if (!licenseDetails.IsValid)
                    {
                        throw new UserException("The current license does not permit production interactions");
                    }
                }

                var workflowAssociationID = args.WorkflowAssociation.ID;

                // Get check status of existing instance
                WorkflowInfo wi;
                wi = WorkflowHelper.GetLatestInstanceStatus(connectionStrings.ClientAccess, clientContext, apiContext.ClientID, workflowAssociationID);
                // Test associations, and associations with no earlier instance, skip this gate.
                // Otherwise CanActivateWorkflow compares the old instance's status and sandbox
                // flag with the new request.
                if (args.WorkflowAssociation.IsTest == false && wi != null)
                {
                    if (WorkflowHelper.CanActivateWorkflow(wi.Status, args.WorkflowAssociation.Trigger, args.IsSandBox, wi.IsSandBox) == false)
                    {
                        // Returning the current status here leaves everything unchanged. Callers
                        // see the same WorkflowInfo they would get from a status query.
                        return wi;
                    }
                }

                // Populate the trigger execution ID only if it's an interaction.
                int? triggerExecutionID = null;
                if (args.WorkflowType == "Interaction")
                {
                    // The execution ID is looked up with the "Campaign" key. It is used both by
                    // RequestPlayAssociation on the immediate path and as
                    // trigger.TriggerExecutionID on the trigger path.
                    triggerExecutionID = WorkflowHelper.GetExecutionID(connectionStrings.OperationDatabase, workflowAssociationID, "Campaign");
                }

                // Because "is" binds tighter than "==", this reads (Trigger is TriggerOperational)
                // == false. An operational trigger therefore always takes the trigger path even
                // when TriggerImmediately is set, while a null trigger enters here and returns at
                // the next check.
                if (args.TriggerImmediately == true && args.WorkflowAssociation.Trigger is TriggerOperational == false)
                { // we've setup immediate triggering
                    // When the workflow or trigger is missing, the method returns the earlier
                    // status, which may be null, without starting anything.
                    if (args.WorkflowAssociation.Workflow == null || args.WorkflowAssociation.Trigger == null)
                    {
                        return wi;
                    }

                    if (args.WorkflowType == "Audience Test")
                    {
                        // The configured priority is applied to the association before
                        // GetExecutionPlan reads its PrioritizationSettings. A missing setting
                        // passes null through the null-conditional access.
                        var audienceTestPriority = ConfigurationHelper.GetValue(clientContext, "AudienceTestPriority", true);
                        AudienceTestPriority.Apply(args.WorkflowAssociation, args.WorkflowType, audienceTestPriority?.Value as string);
                    }

                    // Change status - no trigger would cause this
                    var plan = args.WorkflowAssociation.Workflow.GetExecutionPlan(args.WorkflowAssociation.Trigger.ID, args.WorkflowAssociation.PrioritizationSettings);

                    // The instance is recorded directly as Playing. The ID returned here links the
                    // plan state, the stored plan state update and the audit item.
                    var workflowAssociationInstanceID = WorkflowHelper.RequestPlayAssociation(
                        clientContext,
                        args.InteractionID,
                        args.InteractionName,
                        args.WorkflowAssociation,
                        null,
                        args.IsSandBox,
                        apiContext.UserName,
                        args.WorkflowType,
                        triggerExecutionID,
                        WorkflowInstanceStatus.Playing,
                        plan.InstanceID,
                        hostID: 111,
                        useTestResults: args.UseTestResults);

                    // The plan starts at wave 1. IsTest follows the sandbox flag, so sandbox runs
                    // are marked as tests in the plan state.
                    var planState = ExecutionHelper.ActivatePlan(
                        connectionStrings.ClientAccess,
                        apiContext.ClientID,
                        plan,
                        new WorkflowPlanState
                        {
                            CurrentWave = 1,
                            IsTest = args.IsSandBox,
                            WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                            UserName = apiContext.UserName
                        }, args.InteractionID, args.InteractionName, workflowAssociationInstanceID);

                    // The plan state is stored only when ActivatePlan returns one. A null result
                    // leaves the instance without a stored plan state.
                    if (planState != null)
                    {
                        WorkflowHelper.UpdatePlanState(clientContext, workflowAssociationInstanceID, planState);
                    }

                    // Audit failures are swallowed because the plan is already active. Throwing
                    // here would report a failure for a run that has in fact started.
                    try
                    {
                        var connections = connectionStrings;
                        var auditItem = new AuditItemInteractionEvent(
                            args.WorkflowAssociation.ID,
                            args.InteractionID,
                            Guid.Empty,
                            string.Empty,
                            args.WorkflowAssociation.Trigger?.Name,
                            workflowAssociationInstanceID,
                            AuditItemInteractionEventSubType.Activated,
                            args.IsSandBox)
                        {
                            UserName = apiContext.UserName,
                            ServerName = Environment.MachineName,
                            InteractionName = args.InteractionName,
                            WorkflowType = args.WorkflowType
                        };
                        AuditItemHelper.AddAuditItem(connections, auditItem);
                    }
                    catch (System.Exception)
                    {
                        // don't break the workflow for audit item failures
                    }
                }
                else
                {
                    TriggerActivationArguments triggerActivationArguments = null;

                    // Test-result arguments are built only when UseTestResults is true. Otherwise
                    // null is passed to both ReactivateTrigger and SaveTrigger.
                    if (args?.UseTestResults == true)
                    {
                        triggerActivationArguments = new TriggerActivationArguments
                        {
                            UseTestResults = true
                        };
                    }

                    // Reactivating the existing trigger is tried first. Only when that returns
                    // false is the association's trigger filled in and saved as a new activation.
                    if (TriggerPersistence.ReactivateTrigger(connectionStrings.ClientAccess, apiContext.ClientID, args.WorkflowAssociation, args.IsSandBox, true, args.InteractionName, triggerActivationArguments) == false)
                    {
                        // When there is no trigger to save, the method returns the earlier status
                        // and nothing is activated.
                        if (args.WorkflowAssociation.Trigger == null)
                        {
                            return wi;
                        }

                        var trigger = args.WorkflowAssociation.Trigger;
                        // These fields are taken from the context and the association so the saved
                        // trigger carries its client, interaction, sandbox flag and workflow XML.
                        // IsDeactivated is cleared so the trigger is saved as active.
                        trigger.ClientID = apiContext.ClientID;
                        trigger.Name = args.WorkflowAssociation.Name;
                        trigger.InteractionID = args.InteractionID;
                        trigger.InteractionName = args.InteractionName;
                        trigger.WorkflowAssociationID = args.WorkflowAssociation.ID;
                        trigger.WorkflowDetails = args.WorkflowAssociation.GetXML();
                        trigger.IsSandBox = args.IsSandBox;
                        trigger.UserName = apiContext.UserName;
                        trigger.IsDeactivated = false;
                        trigger.TriggerExecutionID = triggerExecutionID;
                        trigger.WorkflowType = args.WorkflowType;

                        using (var triggerPersistenceContext = new TriggerPersistenceDataContext(connectionStrings.ClientAccess))
                        {
                            // Alias usage is validated in a separate context that is disposed
                            // before SaveTrigger runs. A validation exception stops the save.
                            TriggerActivationHelper.ValidateTriggerAliasUsage(trigger, triggerPersistenceContext);
                        }

                        TriggerPersistence.SaveTrigger(connectionStrings.ClientAccess, trigger, true, 0, true, true, apiContext.ClientID, triggerActivationArguments);
                    }
                }

                // The status is re-read after activation so the caller sees the instance state the
                // request just produced.
                return WorkflowHelper.GetLatestInstanceStatus(connectionStrings.ClientAccess, clientContext, apiContext.ClientID, workflowAssociationID);
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion

        #region Request Commands

        /// <summary>
        /// Requests a workflow instance be played or paused.
        /// </summary>
        /// <remarks>
        /// This method returns the status of the update command on the workflow; it will throw an exception if the associated workflow instance could not be found.
        /// </remarks>
        public static WorkflowInfo RequestWorkflowInstanceCommand(
            APIContext apiContext,
            int workflowAssociationInstanceID,
            WorkflowAction action)
        {
            // The current status is read first. Pause, Play and Stop do nothing and return it when
            // the transition is not allowed, otherwise they request it and write an audit item.
            // Rollback checks permission and returns its own updated status. The other three
            // actions fall through to a fresh reload at the end.
            WorkflowInfo wi;
            try
            {
                var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
                using (ClientOpsContext clientOperations = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    // Setting to ReadCommitted as pause can be used from a dataflow.
                    clientOperations.SetIsolationLevelReadCommitted();

                    // The status may be null. Pause, Play and Stop still go ahead in that case
                    // because their checks only run on a non-null status, while Rollback throws.
                    wi = WorkflowHelper.GetWorkflowInstanceStatus(connectionStrings.ClientAccess, clientOperations, apiContext.ClientID, workflowAssociationInstanceID);

                    switch (action)
                    {
                        case WorkflowAction.Pause:
                            {
                                if (wi != null && WorkflowHelper.CanPauseWorkflow(wi.Status) == false)
                                {
                                    return wi;
                                }
                                // Pause receives the full connection strings, Resume only the
                                // ClientAccess string, and Stop the cluster connection string,
                                // matching each WorkflowHelper call.
                                WorkflowHelper.RequestPause_Workflow(connectionStrings, clientOperations, workflowAssociationInstanceID, ClientAccessHelper.GetServerDateTimeSource());
                                // The audit item is written after the request and is not wrapped
                                // in a try block. An audit failure here propagates to the caller,
                                // unlike during activation.
                                WorkflowHelper.AddAuditItem(clientOperations, connectionStrings, workflowAssociationInstanceID, AuditItemInteractionEventSubType.Deactivated);
                                break;
                            }
                        case WorkflowAction.Play:
                            {
                                if (wi != null && WorkflowHelper.CanPlayWorkflow(wi.Status) == false)
                                {
                                    return wi;
                                }
                                WorkflowHelper.RequestResume_Workflow(connectionStrings.ClientAccess, clientOperations, workflowAssociationInstanceID, ClientAccessHelper.GetServerDateTimeSource());
                                WorkflowHelper.AddAuditItem(clientOperations, connectionStrings, workflowAssociationInstanceID, AuditItemInteractionEventSubType.Resumed);
                                break;
                            }
                        case WorkflowAction.Stop:
                            {
                                // An active trigger is deactivated before the stop check runs. For
                                // example, if the status cannot be stopped but the trigger is
                                // active, the trigger is still deactivated and the unchanged
                                // status is returned.
                                if (wi != null)
                                {
                                    var trigger = TriggerPersistence.GetTriggerOnAssociation(connectionStrings.ClientAccess, apiContext.ClientID, wi.WorkflowAssociationID);
                                    if (trigger != null && trigger.IsActive)
                                    {
                                        // Deactivate trigger when stop is called on an interaction.
                                        TriggerPersistence.RequestDeactivateTrigger(connectionStrings.ClientAccess, apiContext.ClientID, wi.WorkflowAssociationID);
                                    }
                                }

                                if (wi != null && WorkflowHelper.CanStopWorkflow(wi.Status) == false)
                                {
                                    return wi;
                                }
                                WorkflowHelper.RequestStop_Workflow(apiContext.ClusterConnectionString, clientOperations, workflowAssociationInstanceID, ClientAccessHelper.GetServerDateTimeSource());
                                WorkflowHelper.AddAuditItem(clientOperations, connectionStrings, workflowAssociationInstanceID, AuditItemInteractionEventSubType.Stopped);
                                break;
                            }

                        case WorkflowAction.Rollback:
                            // The "Interaction - Rollback" permission is checked before the
                            // instance lookup result, so a user without permission gets the
                            // permission error even for a missing instance.
                            if (!APIHelper.HasPermission(connectionStrings.OperationDatabase, "Interaction - Rollback", apiContext.UserID))
                            {
                                throw PelneRex.Shared.Exceptions.ProcessHelperUserException.YouDoNotHavePermissionToPerformThisTask();
                            }

                            if (wi == null)
                            {
                                throw PelneRex.Shared.Exceptions.ProcessHelperException.UnableToRollBackWorkflowAssociationInstanceNotFound();
                            }

                            if (WorkflowHelper.CanRollbackWorkflow(wi.Status, false, workflowAssociationInstanceID) == false)
                            {
                                return wi;
                            }

                            // The flag starts true and becomes false when any instance of the same
                            // association has a higher instance ID. For example, rolling back
                            // instance 5 while instance 7 exists passes false to
                            // UpdateWorkflowStatus.
                            var hasUnrolledBackLaterInstances = true;
                            if (clientOperations.InteractionWorkflows.Where(i => i.WorkflowAssociationID == wi.WorkflowAssociationID && i.WorkflowAssociationInstanceID > workflowAssociationInstanceID).Any())
                            {
                                hasUnrolledBackLaterInstances = false;
                            }

                            using (var triggerPersistenceContext = new TriggerPersistenceDataContext(connectionStrings.ClientAccess))
                            {
                                var trigger = triggerPersistenceContext.op_InteractionTriggers.FirstOrDefault(trig => trig.WorkflowAssociationID == wi.WorkflowAssociationID && trig.ClientID == apiContext.ClientID);
                                if (trigger != null)
                                {
                                    // The trigger is kept only when it is "Recurring" and
                                    // MaintainInstancesOnTrigger is false. A recurring trigger
                                    // that keeps instances, and any other trigger type, is
                                    // removed.
                                    var deletableTriggers = (trigger.TriggerType == "Recurring" && trigger.MaintainInstancesOnTrigger == false) == false;
                                    if (deletableTriggers)
                                    {
                                        triggerPersistenceContext.op_InteractionTriggers.Remove(trigger);
                                        TriggerPersistence.SubmitChanges(triggerPersistenceContext);
                                    }
                                }
                            }

                            // The status is set to RollBackRequested before the RollBackCommand is
                            // scheduled.
                            WorkflowHelper.UpdateWorkflowStatus(clientOperations, workflowAssociationInstanceID, WorkflowInstanceStatus.RollBackRequested, hasUnrolledBackLaterInstances);
                            ExecutionHelper.AddNewSchedule(
                                connectionStrings.ClientAccess,
                                apiContext.ClientID,
                                new RollBackCommand()
                                {
                                    WorkflowAssociationInstanceID = workflowAssociationInstanceID
                                });
                            // Rollback returns the in-memory status with its new value instead of
                            // reloading from the database, so it skips the final reload below.
                            wi.Status = WorkflowInstanceStatus.RollBackRequested;
                            return wi;

                        default:
                            throw PelneRex.Shared.Exceptions.ProcessHelperException.InvalidAction();
                    }
                }

                // Pause, Play and Stop reach this point after the first context is disposed. A new
                // context reads the status as it stands after the request.
                using (ClientOpsContext clientOperations = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    return WorkflowHelper.GetWorkflowInstanceStatus(connectionStrings.ClientAccess, clientOperations, apiContext.ClientID, workflowAssociationInstanceID);
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

        #region Triggers

        /// <summary>
        /// Fires or deactivates the trigger of a workflow association. The method reads the latest
        /// instance status, returns it unchanged when the action is not allowed, and otherwise
        /// sends the request and re-reads the status in the same context. Any other action throws.
        /// </summary>
        public static WorkflowInfo RequestActionOnTrigger(this APIContext apiContext, Guid workflowAssociationID, TriggerAction action)
        {
            try
            {
                var connectionStrings = global::PelneRex.Shared.ClientAccess.ClientAccessHelper.GetConnectionStrings(apiContext.ClientID, apiContext.ClusterConnectionString);
                using (ClientOpsContext clientOperations = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                {
                    var wi = WorkflowHelper.GetLatestInstanceStatus(connectionStrings.ClientAccess, clientOperations, apiContext.ClientID, workflowAssociationID);

                    switch (action)
                    {
                        case TriggerAction.Fire:
                            {
                                // Passing null as the first argument means only the instance
                                // status decides whether firing is allowed. No instance at all
                                // lets the fire request go ahead.
                                if (wi != null && WorkflowHelper.CanFireTrigger(null, wi.Status) == false)
                                {
                                    return wi;
                                }
                                // Firing writes no audit item, unlike deactivation.
                                TriggerPersistence.RequestTriggerOnAssociation(connectionStrings.ClientAccess, apiContext.ClientID, workflowAssociationID);
                                break;
                            }
                        case TriggerAction.Deactivate:
                            {
                                if (wi != null && WorkflowHelper.CanDeactivateWorkflow(wi.Status) == false)
                                {
                                    return wi;
                                }
                                // The deactivation request is sent before the audit item is built.
                                // An audit failure cannot undo or block it, because the catch
                                // below swallows it.
                                TriggerPersistence.RequestDeactivateTrigger(connectionStrings.ClientAccess, apiContext.ClientID, workflowAssociationID);
                                try
                                {
                                    var connections = connectionStrings;
                                    // The audit item takes its interaction, names, instance ID and
                                    // sandbox flag from the status read before deactivation.
                                    // WorkflowType is always "Interaction".
                                    var auditItem = new AuditItemInteractionEvent(
                                        workflowAssociationID,
                                        wi.InteractionID,
                                        Guid.Empty,
                                        string.Empty,
                                        wi.AssociationName,
                                        wi.workflowAssociationInstanceID,
                                        AuditItemInteractionEventSubType.TriggerDeactivated,
                                        wi.IsSandBox)
                                    {
                                        UserName = apiContext.UserName,
                                        ServerName = Environment.MachineName,
                                        InteractionName = wi.InteractionName,
                                        WorkflowType = "Interaction"
                                    };
                                    AuditItemHelper.AddAuditItem(connections, auditItem);
                                }
                                catch (System.Exception)
                                {
                                    // don't break the workflow for audit item failures
                                }
                                break;
                            }
                        default:
                            // Any action other than Fire or Deactivate throws before anything is
                            // changed.
                            throw PelneRex.Shared.Exceptions.ProcessHelperUserException.InvalidAction();
                    }

                    // The status is re-read in the same context so the caller sees the effect of
                    // the fire or deactivate request.
                    return WorkflowHelper.GetLatestInstanceStatus(connectionStrings.ClientAccess, clientOperations, apiContext.ClientID, workflowAssociationID);
                }
            }
            catch (System.Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        #endregion
    }
}
