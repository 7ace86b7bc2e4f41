/*
 * Runs one dataflow activity of an interaction workflow as a resumable command. Execute either
 * builds a fresh process instance from the workflow's data record or restores the one held in the
 * serialized AudienceCommandState, then plays it, retries failures according to AutoReplayOptions,
 * and maps the instance's final state to an execution status. Abstract and virtual members let
 * derived commands supply the process, inputs and checks at fixed points in that sequence. While
 * the instance plays, its events save state and check for cancellation or loss of schedule
 * ownership. Recurrence settings can turn a finished run into a Waiting response that reschedules
 * it, and Initialize and Finalize update workflow status and audit records around each execution.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TextBuilder;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    /// <summary>
    /// Execute writes the per-run fields below (connection string, execution ID, command state,
    /// runtime arguments) before anything else runs. The private helpers and the event handlers
    /// wired to the process instance all read those fields, so they are only meaningful during or
    /// after an Execute call on the same object.
    /// </summary>
    public abstract class DataflowCommandBase : CommandObjectBase
    {
        #region Serializor Parameters (Base)

        IProcess _process;

        /// <summary>
        /// Each property in these regions carries a short serializor key. Setters return early when
        /// the new value equals the current one, so assigning the same value raises no change
        /// notification. For reference types without their own equality operator this is a
        /// reference comparison.
        /// </summary>
        [SerializorProperty("pC")]
        public IProcess Process
        {
            get { return _process; }
            set
            {
                if (_process == value)
                    return;
                _process = value;
                RaisePropertyChanged("Process");
            }
        }

        /// <summary>
        /// Nullable parent activity identifier; null means no parent activity was recorded.
        /// </summary>
        Guid? _parentActivityID;

        [SerializorProperty("pAID")]
        public Guid? ParentActivityID
        {
            get { return _parentActivityID; }
            set
            {
                if (_parentActivityID == value)
                    return;
                _parentActivityID = value;
                RaisePropertyChanged("ParentActivityID");
            }
        }

        /// <summary>
        /// Starts as Guid.Empty. SetRecurrenceDetails copies it into ParentWorkflowInstanceID when
        /// it creates a new data workflow row, so an unset value is stored as an empty Guid.
        /// </summary>
        Guid _parentWorkflowAssociationID = Guid.Empty;

        [SerializorProperty("pWAID")]
        public Guid ParentWorkflowAssociationID
        {
            get
            {
                return _parentWorkflowAssociationID;
            }
            set
            {
                if (_parentWorkflowAssociationID == value)
                    return;
                _parentWorkflowAssociationID = value;
                RaisePropertyChanged("ParentWorkflowAssociationID");
            }
        }
        #endregion

        #region Serializor Parameters (Actual Activity)

        /// <summary>
        /// Read by HandlePostCompletionFinalization. When true, a completed run is held back: the
        /// instance is marked AutoComplete and kept in the command state, and a later Open or
        /// Continue request completes the activity without playing it again.
        /// </summary>
        bool _pauseBeforeComplete;

        [SerializorProperty("pBC")]
        public bool PauseBeforeComplete
        {
            get { return _pauseBeforeComplete; }
            set
            {
                if (_pauseBeforeComplete == value)
                    return;
                _pauseBeforeComplete = value;
                RaisePropertyChanged("PauseBeforeComplete");
            }
        }

        /// <summary>
        /// Drives automatic retries after a failed play. A null value, or zero RetryAttempts,
        /// disables retries entirely (see ShouldRetry).
        /// </summary>
        AutoReplayOptions _autoReplayOptions;

        [SerializorProperty("arOpt")]
        public AutoReplayOptions AutoReplayOptions
        {
            get { return _autoReplayOptions; }
            set
            {
                if (_autoReplayOptions == value)
                    return;
                _autoReplayOptions = value;
                RaisePropertyChanged("_autoReplayOptions");
            }
        }

        /// <summary>
        /// A null value, or a value whose RecurrencePattern is null, makes the activity
        /// non-recurring: SetRecurrenceDetails then only sets the iteration number, and
        /// HasRecurrenceCompleted always returns false.
        /// </summary>
        RecurrenceSettings _recurrenceOptions;

        [SerializorProperty("rcOpt")]
        public RecurrenceSettings RecurrenceOptions
        {
            get { return _recurrenceOptions; }
            set
            {
                if (_recurrenceOptions == value)
                    return;
                _recurrenceOptions = value;
                RaisePropertyChanged("RecurrenceOptions");
            }
        }

        /// <summary>
        /// When set to anything other than the main database ID, Execute rebuilds the connection
        /// details for this database before the process is created or restored. A null value keeps
        /// the session's own connection.
        /// </summary>
        Guid? _databaseID;

        [SerializorProperty("dbID")]
        public Guid? DatabaseID
        {
            get { return _databaseID; }
            set
            {
                if (_databaseID == value)
                    return;
                _databaseID = value;
                RaisePropertyChanged("DatabaseID");
            }
        }

        /// <summary>
        /// Selects what SuspendedResponse reports: Failed when true, Suspended when false. It also
        /// switches SupportsResume off, so error paths that would normally leave a resumable
        /// suspension end the activity instead.
        /// </summary>
        bool _terminateOnError;

        [SerializorProperty("tOE")]
        public bool TerminateOnError
        {
            get { return _terminateOnError; }
            set
            {
                if (_terminateOnError == value)
                    return;
                _terminateOnError = value;
                RaisePropertyChanged("TerminateOnError");
            }
        }

        /// <summary>
        /// Template for alert subjects. When null, GetAlertSubject returns an empty string instead
        /// of rendering text.
        /// </summary>
        TextBuilder _alertSubjectTextBuilder;
        [SerializorProperty("asTB")]
        public TextBuilder AlertSubjectTextBuilder
        {
            get
            {
                return _alertSubjectTextBuilder;
            }
            set
            {
                if (_alertSubjectTextBuilder == value)
                    return;
                _alertSubjectTextBuilder = value;
            }
        }

        /// <summary>
        /// Template for alert descriptions. When null, GetAlertDescription returns an empty string,
        /// and GetAlertArgs also returns null.
        /// </summary>
        TextBuilder _alertDescriptionTextBuilder;
        [SerializorProperty("adTB")]
        public TextBuilder AlertDescriptionTextBuilder
        {
            get
            {
                return _alertDescriptionTextBuilder;
            }
            set
            {
                if (_alertDescriptionTextBuilder == value)
                    return;
                _alertDescriptionTextBuilder = value;
            }
        }

        String _TriggerType;

        [SerializorProperty("trT")]
        public String TriggerType
        {
            get { return _TriggerType; }
            set
            {
                if (_TriggerType == value)
                    return;
                _TriggerType = value;
                RaisePropertyChanged("TriggerType");
            }
        }
        #endregion

        /// <summary>
        /// Set from the session's operation database connection at the start of Execute. It is used
        /// for saving state, recurrence bookkeeping, log updates and post-completion log writes.
        /// </summary>
        protected string _opsConnectionString;

        /// <summary>
        /// The schedule's execution ID. Queries match it against WorkflowInstanceID on the data
        /// workflow rows, and the schedule ownership checks take it as their key.
        /// </summary>
        protected Guid _executionID;

        /// <summary>
        /// The persisted state carried between executions: the live dataflow instance, recurrence
        /// start and iteration, wave and test flag. GetResponse attaches it to every response, so
        /// whatever it holds when a response is built is what gets saved.
        /// </summary>
        protected AudienceCommandState _commandState;

        /// <summary>
        /// The arguments of the current Execute call. The event handlers read cancellation
        /// requests, the service ID and the session from it while the instance is playing.
        /// </summary>
        protected ExecutionArguments _runtimeArgs;

        #region Virtual Members
        protected abstract string ActivityName { get; }

        protected abstract string ActivityType { get; }

        protected abstract bool IsActivityInteractive { get; }

        protected abstract Guid ProcessID { get; }

        /// <summary>
        /// Builds the process definition for this activity. It receives whether the target database
        /// is in document mode and the workflow type of the interaction workflow, which may be
        /// null.
        /// </summary>
        protected abstract IProcess GetProcess(SessionObjects session, bool isDocDB, string workflowType);

        /// <summary>
        /// Default check run before a new instance is built. If the data workflow row already
        /// carries a pause, stop or termination request, the response becomes SuspendedResponse and
        /// false is returned, so Execute hands that response back without creating the instance.
        /// </summary>
        protected virtual bool ValidateDataflowDetails(op_DataWorkflow dataWorkflow, Execution.CommandResponse response)
        {
            if ((dataWorkflow.RequestPause.HasValue && dataWorkflow.RequestPause.Value)
                || (dataWorkflow.RequestStop.HasValue && dataWorkflow.RequestStop.Value)
                || (dataWorkflow.RequestTermination.HasValue && dataWorkflow.RequestTermination.Value))
            {
                response.ResponseStatus = SuspendedResponse;
                LoggerHelper.Log($"{(global::PelneRex.Shared.Globalization.Shared.DataflowActivityNotReInitializedDueToPauseStopRequest)}, {_executionID}", TraceEventType.Information, "Business Error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called after outputs are validated and SQL tracing is set up. Returning false ends
        /// Execute with the given response. For interactive activities whose response is still
        /// Completed, recurrence is evaluated first. IDs added to inputIDs are used later for
        /// channel lookup auditing.
        /// </summary>
        protected abstract bool SetDataflowInputs(IProcessInstanceDataflow procInst, op_DataWorkflow dataWorkflow, Execution.CommandResponse response, SessionObjects session, List<long> inputIDs);

        /// <summary>
        /// Hook called after the process has been refreshed from the session and before its
        /// instance is created. It is given the connection details already switched to DatabaseID
        /// where that applies.
        /// </summary>
        protected virtual void InitializeProcessObject(IProcess proc, DatabaseConnectionDetails connectionDetails, SessionObjects session) { }

        /// <summary>
        /// Hook called once the instance has its association, sandbox and name properties, but
        /// before wave, user, session and alert text are set. Returning false returns the response
        /// unchanged.
        /// </summary>
        protected virtual bool ValidateProcessInstance(SessionObjects session, IProcess proc, IProcessInstanceDataflow procInst, Execution.CommandResponse response)
        {
            return true;
        }

        /// <summary>
        /// Last hook before the new instance is initialised with the connection details.
        /// </summary>
        protected virtual void SetProcessInstanceProperties(IProcessInstanceDataflow procInst, op_DataWorkflow dataWorkflow) { }

        /// <summary>
        /// Runs after the instance is initialised and the ActivityStarted audit item is written,
        /// and before inputs are set. Returning false returns the response as it stands.
        /// </summary>
        protected virtual bool ValidateOutputs(IProcess proc, op_DataWorkflow dataWorkflow, IProcessInstanceDataflow procInst, Execution.CommandResponse response, bool isUsingTempContactTables)
        {
            return true;
        }

        /// <summary>
        /// Used both as the eventName of the completion notification and as the alert name passed
        /// to the alert templates.
        /// </summary>
        protected abstract string CompletionEventName { get; }

        /// <summary>
        /// Runs on the resume path before the saved instance is touched. Returning false returns
        /// the given response, which starts as Completed.
        /// </summary>
        protected virtual bool ValidateExisitingInstanceStatus(Execution.CommandResponse response)
        {
            return true;
        }

        /// <summary>
        /// Runs on the resume path after the restored instance is initialised and SQL tracing is
        /// set up, and before its state is adjusted.
        /// </summary>
        protected virtual void ReinitializeProcessInstance(IProcessInstanceDataflow procInst) { }

        /// <summary>
        /// Runs on the resume path after the state adjustments and the session refresh, just before
        /// the output writer is attached.
        /// </summary>
        protected virtual void OnProcessInstanceResumed(IProcessInstanceDataflow procInst) { }

        /// <summary>
        /// For each dataflow action, gathers those of its parameters that are meta items into a
        /// fresh collection with MatchOverridesOnID set, then applies the supplied override values
        /// to them. A null process or a null or empty values set does nothing. Actions with no
        /// meta-item parameters are skipped. Any exception is logged and swallowed.
        /// </summary>
        protected static void ApplyRuleMetadataToActions(IProcess proc, MetaItems values)
        {
            try
            {
                if (proc != null && values != null && values.Any())
                {
                    foreach (var action in proc.Actions)
                    {
                        var resource = action as IActionDataflow;
                        if (resource != null)
                        {
                            // A new collection is built for each action, so overrides are matched
                            // only against that action's own parameters.
                            var resolvedResourceMi = new MetaItems { MatchOverridesOnID = true };
                            foreach (var param in resource.Parameters)
                            {
                                var mi = param as IMetaItem;
                                if (mi != null)
                                {
                                    resolvedResourceMi.Add(mi);
                                }
                            }
                            if (resolvedResourceMi.Any())
                            {
                                // Match respondants with rules to determine offers
                                resolvedResourceMi.UpdateExistingMetaWithOverrides(values);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }
        #endregion

        #region Virtual Members (Execution)
        /// <summary>
        /// Names the client settings this command reads through GetClientConfigSetting: the sandbox
        /// details table flag set on new instances and the long-running threshold used by
        /// GetLongRunningEventTime.
        /// </summary>
        public override List<string> ClientConfigurationSettings => new List<string> { "OfferHistoryDetailsSandboxEnabled", "LongRunningActivityThreshold" };

        /// <summary>
        /// Adds workflow details to the base audit parameters, but only when a plan instance ID is
        /// present. SingleOrDefault throws if more than one interaction workflow matches, and
        /// Dictionary.Add throws if a key already exists. Both are caught and logged, and the
        /// method still returns whatever was added before the failure.
        /// </summary>
        public override Dictionary<string, string> GetAuditParameters(ExecutionArguments args, string opsConnection)
        {
            Dictionary<string, string> parameters = base.GetAuditParameters(args, opsConnection);
            try
            {
                if (args.PlanInstanceID.HasValue)
                {
                    using (var ctxInt = new InteractionWorkflowDataContext(opsConnection, false))
                    {
                        var intWf = ctxInt.op_InteractionWorkflows.Include(w => w.FileObject).Where(w => w.WorkflowInstanceID == args.PlanInstanceID.Value).SingleOrDefault();
                        if (intWf != null)
                        {
                            parameters.Add("ExecutingUser", intWf.UserName);
                            parameters.Add("WorkflowType", intWf.WorkflowType);
                            parameters.Add("FileName", intWf.InteractionName);
                            if (intWf.FileObject != null)
                            {
                                parameters.Add("Owner", intWf.FileObject.CreatedBy);
                            }
                        }
                    }
                    // These two are added whenever a plan instance ID exists, even when no
                    // matching workflow row was found.
                    parameters.Add("ActivityType", ActivityType);
                    parameters.Add("ActivityName", ActivityName);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            return parameters;
        }

        /// <summary>
        /// Overall flow: restore or create the command state, then check ownership and
        /// cancellation. Next, either build a new instance (first run) or restore the saved one
        /// (resume). Play the instance with retries, then turn the resulting request action or
        /// process state into a response. Any exception escaping this flow is logged and reported
        /// as SuspendedResponse.
        /// </summary>
        public override Execution.CommandResponse Execute(ExecutionArguments args)
        {
            try
            {
                _runtimeArgs = args;
                // Without serialized state, or when deserialization yields null, a fresh
                // AudienceCommandState is used, which makes this a first run with no saved
                // instance.
                if (args.ExecutionState != null)
                {
                    _commandState = Deserializor.Deserialize<AudienceCommandState>(args.ExecutionState);
                }
                if (_commandState == null)
                {
                    _commandState = new AudienceCommandState();
                }
                _executionID = args.ExecutionID;
                _opsConnectionString = args.Session.ConnectionStrings.OperationDatabase;
                var session = args.Session.GetSessionObjects();
                var connectionDetails = args.Session.ConnectionObjects;

                IProcessInstanceDataflow procInst = null;
                List<long> inputIDs = new List<long>();

                // If another execution service now owns this schedule, the command returns an
                // aborted response straight away and touches neither the instance nor the saved
                // state.
                if (!ExecutionHelper.ValidateScheduleOwnership(_runtimeArgs.Session.ConnectionStrings.ClientAccess, _executionID, _runtimeArgs.ServiceID))
                {
                    return new Execution.CommandResponse
                    {
                        IsAborted = true
                    };
                }

                // A cancellation that arrives before any work starts ends the run as
                // SuspendedResponse, which is Failed when TerminateOnError is set.
                if (_runtimeArgs.IsCancelRequested)
                {
                    LoggerHelper.Log($"Activity cancelled due to suspension request, {args.ExecutionID}", TraceEventType.Information, "Business Error");
                    return GetResponse(SuspendedResponse);
                }

                // No saved instance means this is a first run, or a run after an earlier one
                // cleared the instance (completion, termination, skip or recurrence).
                if (_commandState.DataflowInstance == null)
                {
                    // With nothing to stop, a terminate request finishes at once as Terminated.
                    if (_runtimeArgs.RequestAction == ExecutionRequest.Terminate)
                    {
                        LoggerHelper.Log($"No previous instance found, activity terminated immediately, {args.ExecutionID}", TraceEventType.Information, "Business Error");
                        return GetResponse(ExecutionStatus.Terminated);
                    }
                    // Skipping still goes through recurrence. If the activity recurs and another
                    // firing remains, SetRecurrenceDetails returns false with a Waiting response
                    // and the skip reschedules instead of completing.
                    if (_runtimeArgs.RequestAction == ExecutionRequest.Skip)
                    {
                        LoggerHelper.Log($"No previous instance found, activity skipped immediately, {args.ExecutionID}", TraceEventType.Information, "Business Error");
                        CommandResponse skipResponse;

                        if (!SetRecurrenceDetails(out skipResponse, true))
                        {
                            return skipResponse;
                        }

                        return GetResponse(ExecutionStatus.Completed);
                    }
                    // With nothing running, a stop request is reported as SuspendedResponse.
                    if (_runtimeArgs.RequestAction == ExecutionRequest.Stop)
                    {
                        LoggerHelper.Log($"No previous instance found, activity skipped immediately, {args.ExecutionID}", TraceEventType.Information, "Business Error");
                        return GetResponse(SuspendedResponse);
                    }

                    // Guid.Empty is passed when the execution has no plan instance.
                    Guid planID = Guid.Empty;
                    if (args.PlanInstanceID.HasValue)
                        planID = args.PlanInstanceID.Value;

                    // On the very first execution, recurrence is set up. A false result means the
                    // run must wait for its first firing time, or the recurrence window is already
                    // closed. When it goes ahead, the updated state is written at once with
                    // UpdateStatus, so that HasRecurrenceInitialized and StartDate survive even if
                    // the run fails later.
                    if (!_commandState.HasRecurrenceInitialized)
                    {
                        CommandResponse recurrenceResponse;

                        if (!SetRecurrenceDetails(out recurrenceResponse, true))
                        {
                            return recurrenceResponse;
                        }
                        ExecutionHelper.UpdateStatus(args.Session.ConnectionObjects.ConnectionStrings.ClientAccess, _executionID, args.ServiceID, new UpdateStatusResetOptions(), null, false, _commandState.GetXML().ToString(SaveOptions.None));
                    }
                    else
                    {
                        // On later executions, a recurrence whose completion date has passed and
                        // which is not Forever completes without running again.
                        if (HasRecurrenceCompleted())
                        {
                            return GetResponse(ExecutionStatus.Completed);
                        }
                    }

                    // Loads or prepares the data workflow record for this activity. It also
                    // reports whether the target is a process and whether temporary contact tables
                    // are used; the latter is passed on to ValidateOutputs.
                    var intWorkflow = WorkflowHelper.InitialiseDataWorkflow(_opsConnectionString, _ActivityID, args.ExecutionID, planID, ProcessID, IsActivityInteractive, ActivityName, ActivityType, _commandState.CurrentWave, out bool isProcess, out bool isUsingTempContactTables);

                    // Built as Completed so that the validation hooks can either leave it as it is
                    // or overwrite its status before it is returned.
                    var response = GetResponse(ExecutionStatus.Completed);

                    if (!ValidateDataflowDetails(intWorkflow, response))
                    {
                        return response;
                    }

                    // Uses a connection to the activity's own database. The existing connection
                    // context is cloned for that database, and the resulting details are cloned
                    // again. ClientID must be present here, since .Value is read.
                    if (this.DatabaseID.HasValue && this.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                    {
                        connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                            args.ClientID.Value,
                            this.DatabaseID,
                            allowSystemConnection: false,
                            connectionContext: connectionDetails?.ConnectionContext?.Clone(this.DatabaseID)).Clone();
                    }

                    // This is used for load testing flows to mimic the execution time taken for the audience to execute.
                    if (ActivityName?.StartsWith("nortalia_test_delay_") ?? false)
                    {
                        // The name is split on underscores. A name made of the test-delay prefix
                        // followed by a number splits into exactly four parts, and the last part
                        // is the delay in seconds: a name ending in _5 sleeps 5 × 1000 = 5000 ms.
                        // Any other part count or a non-numeric last part means no delay.
                        var timeInterval = ActivityName.Split('_');
                        if (timeInterval.Length == 4
                            && int.TryParse(timeInterval[3], out int mimicDelay))
                        {
                            Thread.Sleep(mimicDelay * 1000);
                        }
                    }

                    // The process is fetched only after the connection has been chosen, because it
                    // depends on whether that connection is in document database mode.
                    var process = GetProcess(session, connectionDetails.DatabaseObjects.IsDocumentDatabaseMode, intWorkflow.InteractionWorkflow?.WorkflowType);
                    // Refreshes the process and, recursively, every dynamic dependant object from
                    // the session's stored objects before the instance is created.
                    UpdateFromSession(process, session, isTop: true);

                    InitializeProcessObject(process, connectionDetails, session);

                    // The cast throws if the process does not produce a dataflow instance. The
                    // outer catch then turns that into SuspendedResponse.
                    procInst = (IProcessInstanceDataflow)process.GetInstance();
                    procInst.WorkflowAssociationInstanceID = intWorkflow.WorkflowAssociationInstanceID;
                    procInst.IsSandBox = intWorkflow.IsSandBox;
                    procInst.InteractionName = intWorkflow.InteractionWorkflow.InteractionName;
                    procInst.ActivityName = ActivityName;
                    procInst.AssociationName = intWorkflow.InteractionWorkflow.AssociationName;

                    if (!ValidateProcessInstance(session, process, procInst, response))
                    {
                        return response;
                    }

                    procInst.Wave = _commandState.CurrentWave;
                    // The triggered timestamp is converted to local time for the instance.
                    procInst.WorkflowStartTime = intWorkflow.InteractionWorkflow.TriggeredTimestamp.ToLocalTime();
                    procInst.UserName = intWorkflow.UserName;
                    procInst.InteractionID = intWorkflow.InteractionID;
                    procInst.WorkflowType = intWorkflow.InteractionWorkflow.WorkflowType;
                    procInst.WorkflowAssociationID = intWorkflow.WorkflowAssociationID;
                    procInst.ClientID = args.ClientID.Value;
                    procInst.Session = session;
                    procInst.IsDemoLicense = args.Session.IsDemoLicense;
                    // Alert text is rendered now with the instance's names, using the
                    // workflow-complete alert name. This needs ActivityName, InteractionName and
                    // AssociationName to be set first.
                    procInst.AlertBodySubject = GetAlertSubject(procInst, "Interaction Workflow Complete");
                    procInst.AlertBodyDescription = GetAlertDescription(procInst, "Interaction Workflow Complete");
                    procInst.SandboxDetailsTableEnabled = args.Session.GetClientConfigSetting<bool>("OfferHistoryDetailsSandboxEnabled");
                    if (intWorkflow.InteractionWorkflow.TriggerExecutionID != null)
                    {
                        procInst.TriggerExecutionID = intWorkflow.InteractionWorkflow.TriggerExecutionID.Value;
                    }
                    // Each workflow association instance gets its own clone of the session's
                    // output writer, keyed by a prefix plus the instance ID. If the session has no
                    // writer, the instance gets none.
                    procInst.OutputWriter = args.Session.OutputWriter?.Clone($"WFAI{intWorkflow.WorkflowAssociationInstanceID}");

                    // Only interaction execution sessions carry realtime API details. For other
                    // session types the property is left unset.
                    if (args.Session is InteractionExecutionSession ies)
                    {
                        procInst.RealtimeAPIDetails = ies.RealtimeAPIDetails;
                    }

                    // A template whose output definition has no visualization widget takes the one
                    // from the session's template definitions, but only if the session holds that
                    // collection.
                    if (procInst.Process is DataflowTemplate dtProc
                        && dtProc.OutputDefinition != null
                        && dtProc.OutputDefinition.VisualizationWidget == null
                        && session.ContainsSerializationCollection(typeof(DataflowTemplateDefinitions)))
                    {
                        var defs = session.GetSerializationCollection(typeof(DataflowTemplateDefinitions)) as DataflowTemplateDefinitions;
                        dtProc.OutputDefinition.VisualizationWidget = defs.VisualizationWidget;
                    }

                    // The task type on the connection context must be set before Initialise, which
                    // receives these same connection details.
                    if (connectionDetails.ConnectionContext != null)
                    {
                        connectionDetails.ConnectionContext.TaskType = procInst.WorkflowType;
                    }

                    SetProcessInstanceProperties(procInst, intWorkflow);

                    procInst.Initialise(connectionDetails);

                    // Writing the ActivityStarted audit item is best-effort: the empty catch lets
                    // the activity run even if auditing fails.
                    try
                    {
                        var auditItem = new AuditItemInteractionEvent(intWorkflow.WorkflowAssociationID, intWorkflow.InteractionID, versionControlID: null,
                            intWorkflow.ProcessName, intWorkflow.InteractionWorkflow?.AssociationName, intWorkflow.WorkflowAssociationInstanceID, AuditItemInteractionEventSubType.ActivityStarted, intWorkflow.IsSandBox)
                        {
                            ActivityName = intWorkflow.ActiveBlock,
                            InteractionName = intWorkflow.InteractionWorkflow.InteractionName,
                            UserName = intWorkflow.UserName,
                            ServerName = Environment.MachineName,
                            WorkflowType = intWorkflow.ProcessType,
                            ObjectName = intWorkflow.ActivityName
                        };
                        AuditItemHelper.AddAuditItem(connectionDetails.ConnectionStrings, auditItem);
                    }
                    catch { }

                    if (!ValidateOutputs(process, intWorkflow, procInst, response, isUsingTempContactTables))
                    {
                        return response;
                    }

                    // Sets up SQL trace logging with the activity, interaction and process names,
                    // the long-running query limit and the association instance.
                    SetSQLTraceLog(connectionDetails, this.TypeName, string.Empty, intWorkflow.InteractionID, intWorkflow.InteractionWorkflow.InteractionName, process.Name, args.Session.LongRunningQueryLimit, _ActivityID, intWorkflow.WorkflowAssociationInstanceID);
                    if (!SetDataflowInputs(procInst, intWorkflow, response, session, inputIDs))
                    {
                        // An interactive activity that ends at input time with a Completed
                        // response still has its recurrence evaluated. If another firing is due
                        // later, the Waiting response replaces the Completed one.
                        if (IsActivityInteractive && response.ResponseStatus == ExecutionStatus.Completed)
                        {
                            CommandResponse r2;
                            if (!SetRecurrenceDetails(out r2,false))
                            {
                                return r2;
                            }
                        }
                        return response;
                    }

                    // Check whether the plan was stopped before we're about to play it
                    try
                    {
                        // The check uses a snapshot of the flags taken before any update. Because
                        // of that, shouldBreak is needed to carry the decision made in this same
                        // pass.
                        using (var ctxOp = new InteractionWorkflowDataContext(connectionDetails.ConnectionStrings.OperationDatabase))
                        {
                            var dataWorkflow = ctxOp.op_DataWorkflows
                                .Where(d => d.WorkflowInstanceID == args.ExecutionID && d.InteractionWorkflow != null)
                                .Select(d => new { WorkflowStatus = d.InteractionWorkflow.DynamicStatus, WorkflowRequestStop = d.InteractionWorkflow.RequestStop, RequestPause = d.RequestPause, RequestTermination = d.RequestTermination, RequestStop = d.RequestStop })
                                .FirstOrDefault();
                            if (dataWorkflow != null)
                            {
                                // If the workflow status text does not parse, the whole check is
                                // skipped and execution continues.
                                if (Enum.TryParse(dataWorkflow.WorkflowStatus, out WorkflowInstanceStatus workflowInstanceStatus))
                                {
                                    bool shouldBreak = false;
                                    // A workflow-level stop request, or a stopping, stopped or
                                    // rollback status, sets RequestTermination on the activity
                                    // row, unless termination is already requested. For example,
                                    // workflow status Stopped with RequestTermination false leads
                                    // to the flag being set and a SuspendedResponse.
                                    if (!(dataWorkflow.RequestTermination.HasValue && dataWorkflow.RequestTermination.Value)
                                        && ((dataWorkflow.WorkflowRequestStop.HasValue && dataWorkflow.WorkflowRequestStop.Value)
                                            || workflowInstanceStatus is WorkflowInstanceStatus.Stopping
                                                or WorkflowInstanceStatus.Stopped
                                                or WorkflowInstanceStatus.TestStopped
                                                or WorkflowInstanceStatus.RolledBack
                                                or WorkflowInstanceStatus.RollingBack
                                                or WorkflowInstanceStatus.RollBackRequested))
                                    {
                                        shouldBreak = true;
                                        ctxOp.op_DataWorkflows.Where(d => d.WorkflowInstanceID == args.ExecutionID).ExecuteUpdate(s => s.SetProperty(p => p.RequestTermination, true));
                                    }
                                    else if (!(dataWorkflow.RequestPause.HasValue && dataWorkflow.RequestPause.Value)
                                        && workflowInstanceStatus is WorkflowInstanceStatus.Paused or WorkflowInstanceStatus.Pausing)
                                    {
                                        shouldBreak = true;
                                        ctxOp.op_DataWorkflows.Where(d => d.WorkflowInstanceID == args.ExecutionID).ExecuteUpdate(s => s.SetProperty(p => p.RequestPause, true));
                                    }

                                    if ((dataWorkflow.RequestPause.HasValue && dataWorkflow.RequestPause.Value)
                                        || (dataWorkflow.RequestStop.HasValue && dataWorkflow.RequestStop.Value)
                                        || (dataWorkflow.RequestTermination.HasValue && dataWorkflow.RequestTermination.Value)
                                        || shouldBreak)
                                    {
                                        LoggerHelper.Log($"{(global::PelneRex.Shared.Globalization.Shared.DataflowActivityNotReInitializedDueToPauseStopRequest)}, {_executionID}", TraceEventType.Information, "Business Error");
                                        return GetResponse(SuspendedResponse);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed check is logged and the activity proceeds to play.
                        LoggerHelper.LogException("Error checking workflow status prior to activity execution", ex);
                    }

                    procInst.LogCurrentActivity("Preparing to execute");

                    // The new instance is stored in the command state and saved before Play. A run
                    // interrupted during play can then resume from this instance instead of
                    // building a new one.
                    _commandState.DataflowInstance = procInst;
                    SaveDataflowState(procInst);
                }
                else
                {
                    // Resume path: an instance already exists in the saved command state.
                    var cmdResponse = GetResponse(ExecutionStatus.Completed);
                    if (!ValidateExisitingInstanceStatus(cmdResponse))
                    {
                        return cmdResponse;
                    }

                    procInst = _commandState.DataflowInstance;

                    if (this.DatabaseID.HasValue && this.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                    {
                        connectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                            args.ClientID.Value,
                            this.DatabaseID,
                            allowSystemConnection: false,
                            connectionContext: connectionDetails?.ConnectionContext?.Clone(this.DatabaseID)).Clone();
                    }

                    // Make sure we would not have auto-completed this database.
                    if (procInst.AutoComplete)
                    {
                        if (_runtimeArgs.RequestAction == ExecutionRequest.Open
                            || _runtimeArgs.RequestAction == ExecutionRequest.Continue)
                        {
                            return GetResponse(ExecutionStatus.Completed);
                        }
                        else
                        {
                            procInst.AutoComplete = false;
                        }
                    }

                    if (connectionDetails.ConnectionContext != null)
                    {
                        connectionDetails.ConnectionContext.TaskType = procInst.WorkflowType;
                    }
                    // The restored instance is initialised afresh with the current connection and
                    // session, because these were not part of the saved state.
                    procInst.Initialise(connectionDetails);
                    procInst.Session = session;
                    procInst.IsDemoLicense = args.Session.IsDemoLicense;
                    if (args.Session is InteractionExecutionSession ies)
                    {
                        procInst.RealtimeAPIDetails = ies.RealtimeAPIDetails;
                    }

                    SetSQLTraceLog(args.Session.ConnectionObjects, this.TypeName, string.Empty, procInst.InteractionID, procInst.InteractionName, procInst.Name, args.Session.LongRunningQueryLimit, this._ActivityID, procInst.WorkflowAssociationInstanceID);
                    // Re-initialize the saved state
                    ReinitializeProcessInstance(procInst);

                    // If the process paused it will have either paused while ready
                    // to receive more inputs (so we need to set the process to ready)
                    // or paused while waiting on more submissions from earlier processes
                    // (so it will be paused).
                    if (procInst.CurrentState == ProcessState.Playing)
                    {
                        procInst.CurrentState = ProcessState.Paused;
                    }
                    // One that failed before it played its first block (while it was prepared, for instance
                    // on a table its definition lacked) starts again from its preparation.
                    if (procInst.CurrentState == ProcessState.Failed && procInst.ActiveProcess == null && procInst.BlockInstances.Count == 0)
                    {
                        procInst.CurrentState = ProcessState.NotStarted;
                    }

                    // Update the process from tenant storage
                    if (procInst.Process != null && session != null)
                    {
                        procInst.Process.UpdateFromSessionObjects(session);
                    }
                    if (session != null)
                    {
                        // When the audience is a template that is a separate object from the
                        // process, its output definition is refreshed on its own as well.
                        if (procInst.Audience is DataflowTemplate tpl)
                        {
                            if (tpl != procInst.Process)
                            {
                                tpl.OutputDefinition?.UpdateFromSessionObjects(session);
                            }
                        }
                    }

                    OnProcessInstanceResumed(procInst);

                    procInst.OutputWriter = args.Session.OutputWriter?.Clone($"WFAI{procInst.WorkflowAssociationInstanceID}");

                    // For skip, terminate or stop, the instance is put into Playing and a stop is
                    // requested with that action. The Play call below then carries out the stop.
                    if (_runtimeArgs.RequestAction == ExecutionRequest.Skip
                        || _runtimeArgs.RequestAction == ExecutionRequest.Terminate
                        || _runtimeArgs.RequestAction == ExecutionRequest.Stop)
                    {
                        procInst.CurrentState = ProcessState.Playing;
                        procInst.RequestStop(true, _runtimeArgs.RequestAction);
                    }
                    else if (procInst.CurrentState == ProcessState.Completed
                        && _runtimeArgs.RequestAction == ExecutionRequest.Continue)
                    {
                        // This instance has been restored from tenant storage in a completed state
                        // and the user now wants to continue it.
                        var response = HandlePostCompletionFinalization(procInst);

                        if (response != null)
                        {
                            return response;
                        }

                        AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. Completed");

                        return GetResponse(ExecutionStatus.Completed);
                    }
                }

                // The handlers are attached before Play. They save state at stage boundaries,
                // throttle log writes, forward command requests, and check for cancellation or
                // lost ownership at progress checkpoints.
                procInst.ProcessStageCompleted += OnProcessStageCompleted;
                procInst.LogUpdated += procInst_LogUpdated;
                procInst.OnCommandRequest += procInst_OnCommandRequest;
                procInst.OnStartProgressCheckPoint += procInst_OnStartProgressCheckPoint;
                // Everything after this call reads CurrentState, so Play is relied on to return
                // once the instance has reached a resting state.
                procInst.Play();

                // With RetryAttempts = 3, up to three more plays follow the first. After each one
                // the trace log is flushed if the instance failed again, and the state is saved.
                // The loop ends early on an aborted ownership check, a success, or an error that
                // does not qualify for a retry; otherwise it waits before the next attempt.
                var retryCount = 1;
                if (ShouldRetry(procInst, args))
                {
                    for (;
                        retryCount <= AutoReplayOptions.RetryAttempts;
                        retryCount++)
                    {
                        AddTraceLogging($"Workflow instance execution failed, retry attempt {retryCount} of {AutoReplayOptions.RetryAttempts} for {procInst?.InteractionName} / {procInst?.ActivityName}");
                        procInst.LogCurrentActivity($"Workflow instance execution failed, retry attempt {retryCount} of {AutoReplayOptions.RetryAttempts} for {procInst?.InteractionName} / {procInst?.ActivityName}");

                        procInst.Play();

                        LogProcessFailure(procInst, args, retryCount);


                        // True only when ownership of the schedule was lost, in which case the
                        // aborted response is returned without saving.
                        if (LogProcessCompletion(procInst, out var response))
                        {
                            return response;
                        }

                        // Checked before the delay, so a successful attempt or a non-retryable
                        // error never waits.
                        if (!ShouldRetry(procInst, args))
                        {
                            break;
                        }

                        // The delay is in milliseconds, as passed to Thread.Sleep. The log divides
                        // it by 1000, so 30000 is reported as 30 secs. Its value for each attempt
                        // number comes from AutoReplayOptions.
                        var retryDelay = AutoReplayOptions.RetryDelay(retryCount);
                        AddTraceLogging($"Backing off execution for {retryDelay / 1000} secs, workflow instance: {procInst?.InteractionName} / {procInst?.ActivityName}");
                        procInst.LogCurrentActivity($"Backing off execution for {retryDelay / 1000} secs, workflow instance: {procInst?.InteractionName} / {procInst?.ActivityName}");
                        Thread.Sleep(retryDelay);
                    }
                }
                else if (LogProcessCompletion(procInst, out var response))
                {
                    return response;
                }

                // After a terminate, the saved instance is cleared so that any later execution
                // starts fresh.
                if (_runtimeArgs.RequestAction == ExecutionRequest.Terminate)
                {
                    _commandState.DataflowInstance = null;
                    return GetResponse(ExecutionStatus.Terminated);
                }
                else if (_runtimeArgs.RequestAction == ExecutionRequest.Skip)
                {
                    // After a skip, the instance is cleared and recurrence decides whether to
                    // complete or reschedule.
                    _commandState.DataflowInstance = null;
                    CommandResponse response;

                    if (!SetRecurrenceDetails(out response, true))
                    {
                        return response;
                    }

                    return GetResponse(ExecutionStatus.Completed);
                }
                else if (_runtimeArgs.RequestAction == ExecutionRequest.Stop)
                {
                    _commandState.DataflowInstance = null;
                    return GetResponse(SuspendedResponse);
                }
                else if (procInst.CurrentState == ProcessState.Stopped)
                {
                    _commandState.DataflowInstance = null;
                    return GetResponse(ExecutionStatus.Terminated);
                }
                else if (procInst.CurrentState == ProcessState.Failed)
                {
                    // Make sure there is no buffered trace log data left - this will
                    // be flushed when the database objects are stopped and disposed.
                    try
                    {
                        if (procInst.DatabaseObjects != null)
                        {
                            procInst.DatabaseObjects.FlushTraceLog();
                        }
                    }
                    catch (Exception)
                    {
                        // Don't care about this error.
                    }

                    // Sends the failure notification with the instance's error message. The alert
                    // subject and description are rendered with the failure alert name.
                    InteractionExecutionHelper.NewEventNotifications(args.Session.ConnectionStrings,
                      new Dictionary<string, object>
                              {
                                  { "instanceID", args.ExecutionID },
                                  { "eventName", "Interaction Workflow Failure" },
                                  { "error", procInst.Error.Message }
                              },
                      GetAlertSubject(procInst, "Interaction Workflow Failure"),
                      GetAlertDescription(procInst, "Interaction Workflow Failure"));

                    // Test runs are stopped outright, but their state is put back to Failed after
                    // Stop.
                    if (_commandState.IsTest)
                    {
                        procInst.Stop();
                        procInst.CurrentState = ProcessState.Failed;
                    }

                    return GetResponse(SuspendedResponse);
                }
                else if (procInst.CurrentState == ProcessState.Paused)
                {
                    // The process has been paused, this could be for a number of reasons.
                    // 1. The user wants to pause the process manually and resume later
                    // 2. The process is waiting for further inputs to come - at which point
                    //    it will be resumed by the execution service.
                    // 3. The plan has been paused due to manually stopping it

                    var result = GetResponse(SuspendedResponse);
                    // A finite auto-resume time asks the scheduler to resume at that time in UTC.
                    // DateTime.MaxValue, like null, means no automatic resume.
                    if (procInst.AutoResumeTime != null && procInst.AutoResumeTime < DateTime.MaxValue)
                    {
                        result.IsAutoResumeRequired = true;
                        result.AutoResumeDate = ((DateTime)procInst.AutoResumeTime).ToUniversalTime();
                    }

                    return result;
                }
                else if (procInst.CurrentState == ProcessState.Completed)
                {
                    // Field usage is audited only for non-sandbox runs, on the first iteration
                    // (instances other than DataflowInstance always pass this check), on wave 1 or
                    // lower, outside tests, and only when the client setting
                    // AuditAudienceFieldUsage equals 1.
                    if (!procInst.IsSandBox
                        && (procInst is not DataflowInstance dataflowInstance || dataflowInstance.IterationNumber == 1)
                        && procInst.Wave <= 1
                        && !_commandState.IsTest
                        && args.Session.GetClientConfigSetting<int>("AuditAudienceFieldUsage") == 1)
                    {
                        AddTraceLogging($"Workflow instance auditing field usage {procInst?.InteractionName} / {procInst?.ActivityName}");
                        if (procInst is DataflowInstance auditedInstance)
                        {
                            try
                            {
                                new DataflowAuditHelper(args.Session.ConnectionStrings.AuditDatabase).AuditDataflowInstance(auditedInstance);
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.Log("Error auditing dataflow instance field usage", TraceEventType.Error, "Business Error");
                                LoggerHelper.HandleException(ex);
                            }
                        }

                        try
                        {
                            // Channel lookups are recorded only when inputs were collected in this
                            // execution. On the resume path inputIDs stays empty, so none are
                            // added.
                            if (procInst.ActionInstances != null && inputIDs.Count > 0)
                            {
                                foreach (var actionInstance in procInst.ActionInstances)
                                {
                                    if (actionInstance is IActionInstanceChannelExecution channelInstance
                                        && channelInstance.ChannelExecutionID > 0)
                                    {
                                        new DataflowAuditHelper(args.Session.ConnectionStrings.AuditDatabase).AddChannelLookups(channelInstance.ChannelExecutionID, procInst.InstanceID, inputIDs);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Log("Error auditing dataflow instance field usage. Adding lookup info", TraceEventType.Error, "Business Error");
                            LoggerHelper.HandleException(ex);
                        }
                    }

                    // A non-null result means completion is held back (pause-before-complete, a
                    // failed required external call, or recurrence), and that result is returned
                    // instead.
                    var response = HandlePostCompletionFinalization(procInst);

                    if (response != null)
                    {
                        return response;
                    }

                    InteractionExecutionHelper.NewEventNotifications(args.Session.ConnectionStrings,
                      new Dictionary<string, object>
                              {
                                  { "instanceID", args.ExecutionID },
                                  { "eventName", CompletionEventName }
                              },
                      GetAlertSubject(procInst, CompletionEventName),
                      GetAlertDescription(procInst, CompletionEventName));
                }

                // Any state not matched above, such as NotStarted, also ends here and is reported
                // as Completed.
                AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. Completed");

                return GetResponse(ExecutionStatus.Completed);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return GetResponse(SuspendedResponse);
            }
        }

        /// <summary>
        /// Builds the evaluation context from the instance's names and the alert name, sets it on
        /// the shared subject template, and reads the rendered text. Each call overwrites the
        /// template's context. Failures are logged and yield an empty string.
        /// </summary>
        protected string GetAlertSubject(IProcessInstanceDataflow dflow, string alertName)
        {
            try
            {
                if (dflow != null && _alertSubjectTextBuilder != null)
                {
                    TextContext context;
                    context = WorkflowAssociation.GetTextContext(GetAlertArgs(dflow, alertName));

                    _alertSubjectTextBuilder.SetContext(context);

                    return _alertSubjectTextBuilder.Text;
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same steps as GetAlertSubject, applied to the description template.
        /// </summary>
        protected string GetAlertDescription(IProcessInstanceDataflow dflow, string alertName)
        {
            try
            {
                if (dflow != null && _alertDescriptionTextBuilder != null)
                {
                    TextContext context;
                    context = WorkflowAssociation.GetTextContext(GetAlertArgs(dflow, alertName));

                    _alertDescriptionTextBuilder.SetContext(context);

                    return _alertDescriptionTextBuilder.Text;
                }
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Collects the names used in alert templates. IsTest is rendered as Test for sandbox
        /// instances and Production otherwise, and the workflow ID is the association instance ID
        /// as text. Returns null when there is no description template or when building fails.
        /// </summary>
        private AlertTextContextArgs GetAlertArgs(IProcessInstanceDataflow dflow, string alertName)
        {
            try
            {
                if (_alertDescriptionTextBuilder != null)
                {
                    AlertTextContextArgs contextArgs = new AlertTextContextArgs()
                    {
                        ActivityName = dflow.ActivityName,
                        InteractionName = dflow.InteractionName,
                        TriggerName = dflow.AssociationName,
                        IsTest = dflow.IsSandBox ? "Test" : "Production",
                        WorkflowID = dflow.WorkflowAssociationInstanceID.ToString(),
                        AlertName = alertName
                    };
                    return contextArgs;
                }

                else
                    return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// A retry happens only when the instance failed, the request action is Open, Continue or
        /// Play, replay options exist with at least one attempt, the options accept this error
        /// message, and no cancellation is pending.
        /// </summary>
        private bool ShouldRetry(IProcessInstance procInst, ExecutionArguments args)
        {
            if (procInst.CurrentState == ProcessState.Failed
                && RequestActionAllowsRetry(args.RequestAction)
                && AutoReplayOptions != null
                && AutoReplayOptions.RetryAttempts > 0
                && AutoReplayOptions.ShouldRetry(procInst.Error.Message)
                && !args.IsCancelRequested)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stop, Skip, Terminate and any other action never retry, so a failure during those
        /// requests is reported at once.
        /// </summary>
        private bool RequestActionAllowsRetry(ExecutionRequest requestAction)
        {
            switch (requestAction)
            {
                case ExecutionRequest.Open:
                case ExecutionRequest.Continue:
                case ExecutionRequest.Play:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Stores the instance in the command state and saves it, unless the schedule is now owned
        /// by another service. In that case it returns true with an aborted response and skips the
        /// save, so the new owner's state is not overwritten. Otherwise it returns false with an
        /// empty response, which callers ignore.
        /// </summary>
        private bool LogProcessCompletion(IProcessInstanceDataflow procInst, out Execution.CommandResponse execute)
        {
            AddTraceLogging(
                $"Workflow instance execution completed {procInst?.InteractionName} / {procInst?.ActivityName}");

            _commandState.ProcessInstanceRefNo = procInst.InstanceID;
            _commandState.DataflowInstance = procInst;

            // Before we save the state, make sure that this schedule is still being run by the current execution service owner
            if (_runtimeArgs != null
                && _runtimeArgs.Session != null
                && !ExecutionHelper.ValidateScheduleOwnership(_runtimeArgs.Session.ConnectionStrings.ClientAccess, _executionID, _runtimeArgs.ServiceID))
            {
                execute = new Execution.CommandResponse
                {
                    IsAborted = true
                };
                return true;
            }

            SaveDataflowState(procInst);

            if (_runtimeArgs != null)
            {
                AddTraceLogging($"Workflow instance state saved {procInst?.InteractionName} / {procInst?.ActivityName}. Requested action = {_runtimeArgs.RequestAction.ToString()}");
            }

            // For data sync workflows the list sync results are updated after every save,
            // including saves after retry attempts. That update acts only on Completed or Failed
            // states.
            if (procInst?.WorkflowType == "Data Synch")
            {
                HandleDataSyncActivityCompletion(procInst);
            }

            execute = new Execution.CommandResponse();
            return false;
        }

        /// <summary>
        /// Flushes any buffered trace log of a failed instance. Errors from the flush are ignored.
        /// The retry count is accepted but not used here.
        /// </summary>
        private void LogProcessFailure(IProcessInstanceDataflow procInst, ExecutionArguments args, int retryCount)
        {
            if (procInst.CurrentState == ProcessState.Failed)
            {
                // Make sure there is no buffered trace log data left - this will
                // be flushed when the database objects are stopped and disposed.
                try
                {
                    if (procInst.DatabaseObjects != null)
                    {
                        procInst.DatabaseObjects.FlushTraceLog();
                    }
                }
                catch (Exception)
                {
                    // Don't care about this error.
                }
            }
        }

        /// <summary>
        /// Records the outcome of a data sync run on the list sync row for the workflow
        /// association. It adds or updates an entry in the recent results, updates cumulative
        /// outbound and inbound metrics when the run has a campaign output, keeps the ten most
        /// recent entries, and sets the connector status. Runs that are neither Completed nor
        /// Failed, and associations with no list sync row, change nothing. Exceptions are logged
        /// and never affect the response.
        /// </summary>
        private void HandleDataSyncActivityCompletion(IProcessInstanceDataflow procInst)
        {
            try
            {
                if (procInst.CurrentState != ProcessState.Failed
                    && procInst.CurrentState != ProcessState.Completed)
                {
                    return;
                }

                using (var clientCtx = ContextHelper.GetClientOpsContext(_runtimeArgs.Session.ConnectionStrings.OperationDatabase))
                {
                    var listSynch = clientCtx.ListSynchs.FirstOrDefault(l => l.WorkflowAssociationID == procInst.WorkflowAssociationID);
                    if (listSynch != null)
                    {
                        var listSync = new ListSynchItem { ListDetails = listSynch };
                        var recentResults = listSync.RecentResults;
                        // Dataflow and document audience instances always get a new entry at the
                        // front of the list. Their status is taken from the state, and the current
                        // activity text is used as the error on failure.
                        if ((procInst is DataflowInstance) || (procInst is DocumentAudienceInstance))
                        {
                            var result = new ListSynchExecution
                            {
                                WorkflowAssociationInstanceID = procInst.WorkflowAssociationInstanceID,
                                TriggerTimeUTC = procInst.InitialisedTimeStamp,
                                CompletionTimeUTC = procInst.LastEventTimeStamp,
                                Status = procInst.CurrentState == ProcessState.Completed ? ListSynchExecutionStatus.Completed : ListSynchExecutionStatus.Failed,
                                ErrorMessage = procInst.CurrentState == ProcessState.Failed ? procInst.CurrentActivity : null
                            };
                            recentResults.Insert(0, result);
                        }
                        else
                        {
                            // True when any channel execution action uses a channel with data
                            // connector metrics in process. Only then are cumulative results kept.
                            var hasCampaignOutput = procInst.ActionInstances.Any(ai => ai is IActionInstanceChannelExecution ace
                                            && ace.ProcessAction is ActionChannelExecution ac
                                            && ac.Channel?.IsDataConnectorMetricsInProcess == true);

                            // The newest Running entry for the same association instance is
                            // completed in place. If there is none, a new entry is inserted at the
                            // front.
                            var result = recentResults
                                .Where(w => w.WorkflowAssociationInstanceID == procInst.WorkflowAssociationInstanceID
                                        && w.Status == ListSynchExecutionStatus.Running)
                                .OrderByDescending(w => w.TriggerTimeUTC)
                                .FirstOrDefault();

                            if (result == null)
                            {
                                result = new ListSynchExecution
                                {
                                    WorkflowAssociationInstanceID = procInst.WorkflowAssociationInstanceID,
                                    TriggerTimeUTC = procInst.InitialisedTimeStamp,
                                    CompletionTimeUTC = procInst.LastEventTimeStamp
                                };
                                recentResults.Insert(0, result);
                            }
                            else
                            {
                                result.CompletionTimeUTC = procInst.LastEventTimeStamp;
                            }

                            if (procInst.CurrentState == ProcessState.Completed)
                            {
                                result.Status = ListSynchExecutionStatus.Completed;

                                var offerCountResults = procInst.Results.GetResultSet("Offer counts");
                                ListSynchCumulativeResults cumulativeResults = null;
                                if (hasCampaignOutput)
                                {
                                    // Cumulative outbound results are initialised on demand:
                                    // support flag set, result object created, and TotalCount
                                    // started at 0 so later additions have a value to add to.
                                    cumulativeResults = listSync.CumulativeResults;
                                    if (!cumulativeResults.SupportsOutboundResults)
                                    {
                                        cumulativeResults.SupportsOutboundResults = true;
                                    }

                                    if (cumulativeResults.OutboundResults == null)
                                    {
                                        cumulativeResults.OutboundResults = new ListSynchCumulativeResult();
                                    }

                                    if (!cumulativeResults.OutboundResults.TotalCount.HasValue)
                                    {
                                        cumulativeResults.OutboundResults.TotalCount = 0;
                                    }
                                }

                                if (offerCountResults != null
                                    && offerCountResults.Rows.Any())
                                {
                                    // The cumulative total is taken from the latest result set
                                    var previous = recentResults
                                        .Where(w => w.CumulativeCount.HasValue)
                                        .OrderByDescending(w => w.TriggerTimeUTC)
                                        .FirstOrDefault();
                                    if (previous?.CumulativeCount == null)
                                    {
                                        result.CumulativeCount = 0;
                                    }
                                    else
                                    {
                                        result.CumulativeCount = previous.CumulativeCount.Value;
                                    }

                                    // Only the first row of the offer counts result set is used as
                                    // this run's count.
                                    result.Count = offerCountResults.Rows[0].Value;
                                    result.CumulativeCount += result.Count;

                                    if (cumulativeResults != null)
                                    {
                                        cumulativeResults.OutboundResults.TotalCount += result.Count.Value;
                                    }
                                }

                                if (cumulativeResults != null)
                                {
                                    var outboundResults = procInst.Results.GetResultSet("Data Connector Outbound");
                                    if (outboundResults != null
                                        && outboundResults.Rows.Any())
                                    {
                                        if (cumulativeResults.OutboundResults.Metrics == null)
                                        {
                                            cumulativeResults.OutboundResults.Metrics = new List<ListSyncMetric>();
                                        }

                                        // Outbound metrics are merged by label. A label already
                                        // present has this run's value added to it; a new label is
                                        // appended with its value.
                                        foreach (var row in outboundResults.Rows)
                                        {
                                            var metric = cumulativeResults.OutboundResults.Metrics
                                                .FirstOrDefault(m => m.Name == row.Label);
                                            if (metric == null)
                                            {
                                                cumulativeResults.OutboundResults.Metrics.Add(new ListSyncMetric
                                                {
                                                    Name = row.Label,
                                                    Count = row.Value
                                                });
                                            }
                                            else
                                            {
                                                metric.Count += row.Value;
                                            }
                                        }
                                    }


                                    var inboundResults = procInst.Results.GetResultSet("Data Connector Inbound");
                                    if (inboundResults != null
                                        && inboundResults.Rows.Any())
                                    {
                                        if (!cumulativeResults.SupportsInboundResults)
                                        {
                                            cumulativeResults.SupportsInboundResults = true;
                                        }

                                        if (cumulativeResults.InboundResults == null)
                                        {
                                            cumulativeResults.InboundResults = new ListSynchCumulativeResult();
                                        }

                                        if (cumulativeResults.InboundResults.Metrics == null)
                                        {
                                            cumulativeResults.InboundResults.Metrics = new List<ListSyncMetric>();
                                        }

                                        // The total inbound figure comes from result set
                                        // information keyed Total Inbound, not from the rows, and
                                        // is added only when that item has a value.
                                        if (inboundResults.ResultSetInformation != null
                                            && inboundResults.ResultSetInformation
                                                .Any(i => i.Key == "Total Inbound"
                                                        && i.LongValue.HasValue))
                                        {
                                            if (!cumulativeResults.InboundResults.TotalCount.HasValue)
                                            {
                                                cumulativeResults.InboundResults.TotalCount = 0;
                                            }
                                            cumulativeResults.InboundResults.TotalCount += inboundResults.ResultSetInformation.First(i => i.Key == "Total Inbound").LongValue.Value;
                                        }
                                        foreach (var row in inboundResults.Rows)
                                        {
                                            var metric = cumulativeResults.InboundResults.Metrics
                                                .FirstOrDefault(m => m.Name == row.Label);
                                            if (metric == null)
                                            {
                                                cumulativeResults.InboundResults.Metrics.Add(new ListSyncMetric
                                                {
                                                    Name = row.Label,
                                                    Count = row.Value
                                                });
                                            }
                                            else
                                            {
                                                metric.Count += row.Value;
                                            }
                                        }
                                    }

                                    // The cumulative results are written back to the row only when
                                    // the run had a campaign output.
                                    listSynch.CumulativeResults = JsonConvert.SerializeObject(cumulativeResults);
                                }
                                
                            }
                            else
                            {
                                result.Status = ListSynchExecutionStatus.Failed;
                                result.ErrorMessage = procInst.CurrentActivity;
                            }
                        }

                        // New entries are inserted at the front, so Take(10) keeps the ten newest
                        // in list order and drops the rest.
                        recentResults = recentResults
                            .Take(10)
                            .ToList();
                        listSynch.RecentResults = JsonConvert.SerializeObject(recentResults);
                        // Any failure among the kept entries marks the connector as having recent
                        // failures. Otherwise any completion marks it as having none. If neither
                        // status is present, the connector status and change date are left as they
                        // are.
                        if (recentResults.Any(r => r.Status == ListSynchExecutionStatus.Failed))
                        {
                            listSynch.ConnectorStatus = ListSynchResultStatus.HasRecentFailures.ToString();
                            listSynch.ConnectorStatusChangeDate = DateTime.UtcNow;
                        }
                        else if (recentResults.Any(r => r.Status == ListSynchExecutionStatus.Completed))
                        {
                            listSynch.ConnectorStatus = ListSynchResultStatus.HasNoRecentFailures.ToString();
                            listSynch.ConnectorStatusChangeDate = DateTime.UtcNow;
                        }

                        clientCtx.SaveChanges();
                    }
                }
            }
            catch(Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// The status used for every pause-like outcome: Failed when TerminateOnError is set,
        /// otherwise Suspended.
        /// </summary>
        protected Execution.ExecutionStatus SuspendedResponse => _terminateOnError ? Execution.ExecutionStatus.Failed : Execution.ExecutionStatus.Suspended;

        /// <summary>
        /// Returns null when the activity may complete now, and otherwise the response to return
        /// instead. In order, it makes post-execution calls for channels that call an external
        /// service, applies PauseBeforeComplete, clears the saved instance, and then evaluates
        /// recurrence. Unexpected exceptions are logged and rethrown to Execute, which reports
        /// SuspendedResponse.
        /// </summary>
        private CommandResponse HandlePostCompletionFinalization(IProcessInstanceDataflow procInst)
        {
            try
            {
                try
                {
                    // The channel execution ID of the first action instance is the fallback for
                    // any channel action whose own instance is not a channel execution. It stays 0
                    // when the first action instance is not a channel execution.
                    var channelID = 0;
                    if (procInst.ActionInstances.Count > 0 && procInst.ActionInstances[0] is IActionInstanceChannelExecution)
                    {
                        channelID = ((IActionInstanceChannelExecution)procInst.ActionInstances[0]).ChannelExecutionID;
                    }
                    bool chanExecuted = false;
                    foreach (var act in procInst.Process.Actions)
                    {
                        if (act is ActionChannelExecution)
                        {
                            var channel = act as ActionChannelExecution;
                            var chanDetails = channel.Channel;
                            // Only channels configured to call an external service are contacted,
                            // one call per such action.
                            if (chanDetails != null && chanDetails.CallExternalService)
                            {
                                try
                                {
                                    AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. About to make post execution call for channel {chanDetails.Name}");

                                    var act2 = procInst.GetProcessActionInstance(act.ID);
                                    var actionChannelID = channelID;
                                    if (act2 != null && act2 is IActionInstanceChannelExecution)
                                    {
                                        actionChannelID = ((IActionInstanceChannelExecution)act2).ChannelExecutionID;
                                    }
                                    var result = CampaignOutputHelper.ExecutePostChannelServiceCall(_runtimeArgs.ClientID.Value.ToString(), chanDetails, channel, procInst.InteractionID.ToString(), procInst.WorkflowAssociationID.ToString(), procInst.WorkflowAssociationInstanceID, procInst.InstanceID, actionChannelID, _commandState.IsTest, _executionID);
                                    chanExecuted = true;

                                    // A failed call is written to the instance log and to the
                                    // error log, with its messages, the service response and the
                                    // request body. Only channels with
                                    // FailOnExternalServiceFailure stop completion: they save the
                                    // instance log and suspend. Other failures move on to the next
                                    // channel.
                                    if (!result.Success)
                                    {
                                        procInst.LogCurrentActivity($"Post execution call for channel '{chanDetails.Name}' failed");
                                        if (result.Error != null)
                                        {
                                            LoggerHelper.HandleException(result.Error);
                                        }

                                        var builder = new StringBuilder(128);
                                        foreach (var er in result.ErrorMessages)
                                        {
                                            procInst.LogCurrentActivity(er);
                                            builder.AppendLine(er);
                                        }
                                        if (!string.IsNullOrWhiteSpace(result.ServiceResponse))
                                        {
                                            procInst.LogCurrentActivity(result.ServiceResponse);
                                        }
                                        if (!string.IsNullOrWhiteSpace(result.MessageBody))
                                        {
                                            builder.AppendLine("Post channel execution call details");
                                            builder.AppendLine("Message Body:");
                                            builder.Append(result.MessageBody);
                                            if (!string.IsNullOrWhiteSpace(result.ServiceResponse))
                                            {
                                                builder.AppendLine("");
                                                builder.AppendLine("Service Response:");
                                                builder.Append(result.ServiceResponse);
                                            }
                                        }
                                        LoggerHelper.Log(builder.ToString(), TraceEventType.Error, "Business Error");

                                        if (chanDetails.FailOnExternalServiceFailure)
                                        {
                                            try
                                            {
                                                WorkflowHelper.UpdateProcessInstanceLogPostCompletion(_opsConnectionString, _executionID, procInst.Log?.ToString());
                                            }
                                            catch (Exception)
                                            {
                                                // Best effort log
                                            }

                                            AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. Suspended due to failed external service call");

                                            return GetResponse(SuspendedResponse);
                                        }
                                    }
                                    else
                                    {
                                        procInst.LogCurrentActivity($"Post execution call for channel '{chanDetails.Name}' successful");
                                    }
                                    AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. Post execution call for channel {chanDetails.Name} has now completed");
                                }
                                catch(Exception ex)
                                {
                                    LoggerHelper.Log($"Channel Http Post has failed, {ex.Message}", TraceEventType.Error, "Business Error");
                                    LoggerHelper.Log($"Service address: {chanDetails.ExternalService?.ExternalServiceURL}", TraceEventType.Error, "Business Error");
                                }
                            }
                        }
                    }

                    // When at least one call was made, the instance log is written once after all
                    // of them, so their outcome appears in the stored log.
                    if (chanExecuted)
                    {
                        WorkflowHelper.UpdateProcessInstanceLogPostCompletion(_opsConnectionString, _executionID, procInst.Log?.ToString());
                    }
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                }

                // The instance stays in the command state with AutoComplete set, and the activity
                // is suspended. A later Open or Continue request then completes it without
                // replaying.
                if (PauseBeforeComplete == true)
                {
                    AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. Set to pause before completing");

                    // Record this in the plan log too
                    try
                    {
                        procInst.LogCurrentActivity($"This activity has been configured to pause before completing");
                        WorkflowHelper.UpdateProcessInstanceLogPostCompletion(_opsConnectionString, _executionID, procInst.Log?.ToString());
                    }
                    catch (Exception)
                    {
                        // Ignore this.
                    }
                    procInst.AutoComplete = true;
                    return GetResponse(SuspendedResponse);
                }
                // The instance is cleared before recurrence is evaluated, so a rescheduled firing
                // builds a new instance on its next run.
                _commandState.DataflowInstance = null;

                
                CommandResponse r2;
                // A false result carries a Waiting response for the next firing, or Completed when
                // the recurrence window has closed. That response is returned, and Execute passes
                // it on.
                if (!SetRecurrenceDetails(out r2,true))
                {
                    if (r2 != null)
                    {
                        AddTraceLogging($"Workflow instance {procInst?.InteractionName} / {procInst?.ActivityName}. Recurrence state {r2.ResponseStatus.ToString()}");
                    }
                    return r2;
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        // This method checks the recurrence settings to see if the interactive activity should
        // be run in the future.
        //
        // If the activity requires another running, this returns false - the current command
        // completes now, and sets the activity to run at a later point in time.
        //
        // If the activity has finished its run, this returns true, and the workflow instance
        // can be completed.
        private bool SetRecurrenceDetails(out CommandResponse response, bool increaseIteration)
        {
            // The out response stays null whenever the method returns true. Every false result
            // comes with a response. Exceptions are logged and rethrown to the caller.
            try
            {
                response = null;
                bool returnValue = true;

                // shouldExecute is true only on the first call for this command state, because the
                // flag set next is saved with the state.
                bool shouldExecute = !_commandState.HasRecurrenceInitialized;
                _commandState.HasRecurrenceInitialized = true;

                // A non-recurring activity always returns true. Its iteration number is set to 1
                // on the first call only.
                if (this.RecurrenceOptions == null
                    || this.RecurrenceOptions.RecurrencePattern == null)
                {
                    // This interactive execution is not recurring.
                    if (shouldExecute)
                        _commandState.IterationNumber = 1;

                    return returnValue;
                }

                _commandState.HasRecurrenceInitialized = true;

                // Recurrance Options
                DateTime currentTime = DateTime.Now;
                DateTime nextFiringTime;
                DateTime? previousFiringTime = null;
                DateTime? savedNextScheduled = null;
                DateTime? cumulativeRecordLevelWaitMapping = null;

                using (var ctx = new InteractionWorkflowDataContext(_opsConnectionString, true))
                {
                    // See if there is an entry in the data workflow table for this activity. If so, use the next fire time from
                    // that table instead of calculating a new one.

                    var dataFlow = ctx.op_DataWorkflows.FirstOrDefault(dwfl => dwfl.WorkflowInstanceID == _executionID);
                    // A stored NextTriggerTime is reused as the next firing. Without one, the
                    // stored LastTriggerTime becomes the previous firing used in the calculation.
                    if (dataFlow != null)
                    {
                        if (dataFlow.NextTriggerTime.HasValue)
                            savedNextScheduled = dataFlow.NextTriggerTime.Value;
                        else
                        {
                            if (dataFlow.LastTriggerTime.HasValue)
                                previousFiringTime = dataFlow.LastTriggerTime.Value;
                        }
                    }
                    else if (_runtimeArgs.PlanInstanceID.HasValue)
                    {
                        var intFlow = ctx.op_InteractionWorkflows.FirstOrDefault(iwfl => iwfl.WorkflowInstanceID == _runtimeArgs.PlanInstanceID.Value);
                        if (intFlow != null)
                        {
                            // Check to see if there is a record with this actvity/instance ID in the data workflow table. If not this is the first 
                            // time for this activity instance run so we need to create a record.

                            if (!ctx.op_DataWorkflows.Any(dwfl => dwfl.WorkflowAssociationInstanceID == intFlow.WorkflowAssociationInstanceID && dwfl.ProcessAssociationID == this.ActivityID))
                            {
                                dataFlow = new op_DataWorkflow();
                                ctx.op_DataWorkflows.Add(dataFlow);
                                dataFlow.ActiveBlock = null;
                                dataFlow.CurrentActivity = null;
                                dataFlow.Details = null;
                                dataFlow.ParentWorkflowInstanceID = this.ParentWorkflowAssociationID;
                                dataFlow.ProcessAssociationID = this.ActivityID;
                                dataFlow.ProcessID = this.ProcessID;
                                dataFlow.ProcessInstanceRefNo = null;
                                dataFlow.ProcessName = null;
                                dataFlow.RequestPause = false;
                                dataFlow.RequestResume = false;
                                dataFlow.RequestStop = false;
                                dataFlow.RequestSkip = false;
                                dataFlow.RequestTermination = false;
                                dataFlow.Status = "" + WorkflowInstanceStatus.WaitingForTrigger;
                                dataFlow.DynamicStatus = "" + WorkflowInstanceStatus.WaitingForTrigger;
                                dataFlow.WorkflowInstanceID = _executionID;
                                dataFlow.ProcessInstanceStatus = "" + ProcessState.NotStarted;
                                dataFlow.IsInteractive = true;
                                var currentTimestamp = DateTime.Now.ToUniversalTime();
                                dataFlow.LastEventTimestamp = currentTimestamp;
                                dataFlow.TriggeredTimestamp = currentTimestamp;
                                dataFlow.HostID = intFlow.HostID;
                                dataFlow.InteractionID = intFlow.InteractionID;
                                dataFlow.WorkflowAssociationID = intFlow.WorkflowAssociationID;
                                dataFlow.WorkflowAssociationInstanceID = intFlow.WorkflowAssociationInstanceID;
                                dataFlow.IsSandBox = intFlow.IsSandBox;
                                dataFlow.UserName = intFlow.UserName;
                                dataFlow.IsUsingTempContactTables = true;
                                // The cumulative record-level wait pushes the recurrence start
                                // forward: with a two-hour wait and a current time of 09:00, the
                                // start date becomes 11:00. This happens only when the row is
                                // first created.
                                if (RecurrenceOptions.CumulativeRecordLevelWait != null)
                                    cumulativeRecordLevelWaitMapping = currentTime.Add(RecurrenceOptions.CumulativeRecordLevelWait.Value);
                            }
                        }
                    }

                    // Perform the recurrence time calculation
                    if (!_commandState.StartDate.HasValue)
                    {
                        if (cumulativeRecordLevelWaitMapping.HasValue)
                            _commandState.StartDate = cumulativeRecordLevelWaitMapping.Value;
                        else
                            _commandState.StartDate = currentTime;
                        nextFiringTime = this.RecurrenceOptions.RecurrencePattern.GetNextFiringTime(_commandState.StartDate.Value, null, this.RecurrenceOptions.ClientTimeZone);
                    }
                    else
                    {
                        if (savedNextScheduled.HasValue)
                        {
                            // This was stored previously - use it.
                            nextFiringTime = savedNextScheduled.Value;
                        }
                        else if (!previousFiringTime.HasValue)
                        {
                            nextFiringTime = this.RecurrenceOptions.RecurrencePattern.GetNextFiringTime(_commandState.StartDate.Value, currentTime, this.RecurrenceOptions.ClientTimeZone);
                        }
                        else
                        {
                            nextFiringTime = this.RecurrenceOptions.RecurrencePattern.GetNextFiringTime(_commandState.StartDate.Value, previousFiringTime, this.RecurrenceOptions.ClientTimeZone);
                        }
                    }

                    // Make sure the recurrence is after the current time.
                    DateTime potentialNextFiringTime = nextFiringTime;
                    // A firing time in the past is moved forward while the pattern keeps giving
                    // later times that are still before now. For an hourly pattern with a next
                    // firing of 08:00 and a current time of 10:30, the candidates 09:00 and 10:00
                    // are taken, and 11:00 stops the loop, leaving 10:00. The val >
                    // potentialNextFiringTime guard stops the loop if the pattern returns no later
                    // time.
                    if (potentialNextFiringTime < currentTime)
                    {
                        DateTime val = this.RecurrenceOptions.RecurrencePattern.GetNextFiringTime(_commandState.StartDate.Value, potentialNextFiringTime, this.RecurrenceOptions.ClientTimeZone);
                        while (val < currentTime && val > potentialNextFiringTime)
                        {
                            potentialNextFiringTime = val;
                            val = this.RecurrenceOptions.RecurrencePattern.GetNextFiringTime(_commandState.StartDate.Value, potentialNextFiringTime, this.RecurrenceOptions.ClientTimeZone);
                        }
                    }
                    // A future firing reschedules the command: the response is Waiting with a
                    // reset to that time in UTC, and the method returns false.
                    if (potentialNextFiringTime > currentTime)
                    {
                        // Re-schedule it
                        response = new Execution.CommandResponse
                        {
                            CommandState = _commandState,
                            IsAborted = false,
                            IsResetRequired = true,
                            ResetSchedule = potentialNextFiringTime.ToUniversalTime(),
                            ResponseStatus = Execution.ExecutionStatus.Waiting
                        };
                        returnValue = false;
                    }
                    else if (!shouldExecute)
                    {
                        // It's time to run again
                        response = new Execution.CommandResponse
                        {
                            CommandState = _commandState,
                            IsAborted = false,
                            IsResetRequired = true,
                            ResetSchedule = DateTime.UtcNow,
                            ResponseStatus = Execution.ExecutionStatus.Waiting
                        };
                        returnValue = false;
                    }

                    // Inside the recurrence window (Forever, or completion after the chosen
                    // firing), the iteration count may be increased and the row is marked as
                    // waiting with its next trigger time. For example, a completion at 17:00 and a
                    // next firing at 18:00 take the else branch, which clears the wait and returns
                    // false with Completed, replacing any Waiting response set above.
                    if (this.RecurrenceOptions.Forever || this.RecurrenceCompletionDate > potentialNextFiringTime)
                    {
                        if (increaseIteration)
                        {
                            _commandState.IterationNumber++;
                        }

                        // Updated record in data workflow table with wait status and next scheduled time in UTC
                        if (dataFlow != null)
                        {
                            dataFlow.IsWaitingTrigger = true;
                            dataFlow.NextTriggerTime = potentialNextFiringTime;
                        }
                    }
                    else
                    {
                        returnValue = false;

                        // we're done here
                        if (dataFlow != null)
                        {
                            dataFlow.IsWaitingTrigger = false;
                            dataFlow.NextTriggerTime = null;
                        }

                        response = GetResponse(ExecutionStatus.Completed);
                    }

                    // A failure to save the row is logged, and the computed result is still
                    // returned.
                    try
                    {
                        WorkflowHelper.SubmitChanges(ctx.Context);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Log($"Unable to update interactive activity next fire time, {ex.Message}", TraceEventType.Error, "Business Error");
                    }
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// False for non-recurring activities and for Forever recurrences. True once the completion
        /// date is no later than the current time. With neither a completion date nor a duration,
        /// the completion date is DateTime.MinValue, so a non-Forever recurrence counts as
        /// completed at once.
        /// </summary>
        private bool HasRecurrenceCompleted()
        {
            if (this.RecurrenceOptions == null
                || this.RecurrenceOptions.RecurrencePattern == null)
            {
                // This interactive execution is not recurring.
                return false;
            }

            // Recurrance Options
            DateTime currentTime = DateTime.Now;

            if (this.RecurrenceCompletionDate > currentTime)
            {
                return false;
            }

            if (this.RecurrenceOptions.Forever)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Works out when recurrence ends. A duration is counted from the saved StartDate, or from
        /// now if none is saved yet. When both a date and a duration exist, the earlier end wins: a
        /// start of 09:00, a duration of 8 hours and a completion of 20:00 give 17:00. Durations of
        /// zero seconds or less are ignored. The cumulative wait is added only when
        /// AddCumulativeWaitToCompletion is set.
        /// </summary>
        private DateTime RecurrenceCompletionDate
        {
            get
            {
                var completionDate = DateTime.MinValue;

                if (this.RecurrenceOptions.CompletionDate != null)
                {
                    completionDate = this.RecurrenceOptions.CompletionDate.Value;
                }

                var startDate = DateTime.Now;

                if (_commandState != null && _commandState.StartDate != null)
                {
                    startDate = _commandState.StartDate.Value;
                }

                if (this.RecurrenceOptions.CompletionDate == null && this.RecurrenceOptions.Duration != null)
                {
                    if (this.RecurrenceOptions.Duration.Value.TotalSeconds > 0)
                    {
                        completionDate = startDate.Add(this.RecurrenceOptions.Duration.Value);
                    }
                }
                else if (this.RecurrenceOptions.CompletionDate != null
                    && this.RecurrenceOptions.Duration != null
                    && this.RecurrenceOptions.Duration.Value.TotalSeconds > 0
                    && completionDate > startDate.Add(this.RecurrenceOptions.Duration.Value))
                {
                    completionDate = startDate.Add(this.RecurrenceOptions.Duration.Value);
                }

                if (RecurrenceOptions.CumulativeRecordLevelWait != null && this.RecurrenceOptions.AddCumulativeWaitToCompletion)
                {
                    completionDate = completionDate.Add(RecurrenceOptions.CumulativeRecordLevelWait.Value);
                }

                return completionDate;
            }

        }

        /// <summary>
        /// Saves the instance for this execution, then, when command state and runtime arguments
        /// exist, stores the instance in the command state and saves that state as well. Exceptions
        /// are logged and not rethrown, so a failed save never interrupts the caller.
        /// </summary>
        protected void SaveDataflowState(IProcessInstanceDataflow procInst)
        {
            try
            {
                WorkflowHelper.SaveProcessInstance(_opsConnectionString, _executionID, procInst);

                if (_commandState != null && _runtimeArgs != null)
                {
                    _commandState.DataflowInstance = procInst;
                    SaveState(_runtimeArgs, _commandState);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Every response carries the current command state, so changes made to it before this call
        /// are what get persisted.
        /// </summary>
        private Execution.CommandResponse GetResponse(Execution.ExecutionStatus responseStatus)
        {
            return new Execution.CommandResponse
            {
                ResponseStatus = responseStatus,
                CommandState = _commandState
            };
        }

        #endregion

        #region public members

        /// <summary>
        /// Time of the last log write, used by procInst_LogUpdated to throttle writes.
        /// CheckForStatusChangeRequest also sets it when it pauses for a cancellation.
        /// </summary>
        DateTime? _lastLogUpdate;

        /// <summary>
        /// Time of the last stage-completion event, used by OnProcessStageCompleted to throttle
        /// state saves for interactive activities.
        /// </summary>
        DateTime? _lastStateSave;

        public override bool SupportsCancellation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Resuming is not offered when TerminateOnError is set, since suspensions are then
        /// reported as failures.
        /// </summary>
        public override bool SupportsResume
        {
            get
            {
                return !_terminateOnError;
            }
        }

        public override bool SupportsTerminationHousekeeping
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Marks the incoming request as accepted on the data workflow row before execution.
        /// Terminate and Stop both mark it Stopping, Skip marks it Skipping, and Continue marks it
        /// Playing and audits a restart. Open only audits that the user opened it. Other actions
        /// change nothing. Errors are logged, and true is always returned.
        /// </summary>
        public override bool Initialize(ConnectionStrings connectionStrings, List<ConfigSetting> clusterConfigSettings, Guid commandInstanceID, ExecutionRequest requestAction)
        {
            try
            {
                switch (requestAction)
                {
                    case ExecutionRequest.Terminate:
                    case ExecutionRequest.Stop:
                        WorkflowHelper.MarkDataflowInstanceRequestAsAccepted(connectionStrings.OperationDatabase, commandInstanceID, WorkflowInstanceStatus.Stopping);
                        break;
                    case ExecutionRequest.Skip:
                        WorkflowHelper.MarkDataflowInstanceRequestAsAccepted(connectionStrings.OperationDatabase, commandInstanceID, WorkflowInstanceStatus.Skipping);
                        break;
                    case ExecutionRequest.Continue:
                        WorkflowHelper.MarkDataflowInstanceRequestAsAccepted(connectionStrings.OperationDatabase, commandInstanceID, WorkflowInstanceStatus.Playing);
                        AddAuditItem(new AuditParam(connectionStrings) { AuditType = AuditItemInteractionEventSubType.ActivityRestarted, WorkflowInstanceID = commandInstanceID });
                        break;
                    case ExecutionRequest.Open:
                        AddAuditItem(new AuditParam(connectionStrings) { AuditType = AuditItemInteractionEventSubType.UserOpened, WorkflowInstanceID = commandInstanceID });
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                LoggerHelper.Log("Error on initializing dataflow activity", TraceEventType.Error, "Business Error");
            }
            return true;
        }

        /// <summary>
        /// Writes the outcome of an execution back to the workflow. A suspension or failure caused
        /// by a stop request sets the stopped status. Any other suspension or failure is treated as
        /// a pause, with a pause notification and audit item. Completed and Terminated update the
        /// status and audit. A Waiting result only changes status after a skip. Errors are logged.
        /// </summary>
        public override void Finalize(Guid executionServiceID, Guid commandInstanceID, ConnectionStrings connectionStrings, ExecutionRequest requestAction, ExecutionStatus status, Exception failureException)
        {
            try
            {
                switch (status)
                {
                    case ExecutionStatus.Failed:
                    case ExecutionStatus.Suspended:
                        if (requestAction == ExecutionRequest.Stop)
                        {
                            // Manually stopping a process
                            using (var ctxOp = ContextHelper.GetClientOpsContext(connectionStrings.OperationDatabase))
                            {
                                WorkflowHelper.SetDataflowStoppedStatus(ctxOp, commandInstanceID);
                            }
                            AddAuditItem(new AuditParam(connectionStrings) { AuditType = AuditItemInteractionEventSubType.ActivityStopped, WorkflowInstanceID = commandInstanceID });
                        }
                        else
                        {
                            WorkflowHelper.UpdateWorkflowStatusOnSuspend(connectionStrings.OperationDatabase, commandInstanceID, isDataflow: true);
                            InteractionExecutionHelper.NewEventNotifications(connectionStrings,
                                      new Dictionary<string, object>
                                              {
                                                      { "instanceID", commandInstanceID },
                                                      { "eventName", "Interaction Workflow Pause" },
                                              }, null, null);
                            AddAuditItem(new AuditParam(connectionStrings) { AuditType = AuditItemInteractionEventSubType.ActivityPaused, WorkflowInstanceID = commandInstanceID });
                        }
                        break;

                    case ExecutionStatus.Completed:
                        WorkflowHelper.UpdateDataflowStatus(connectionStrings.OperationDatabase, commandInstanceID, WorkflowInstanceStatus.Completed, false);
                        AddAuditItem(new AuditParam(connectionStrings) { AuditType = AuditItemInteractionEventSubType.ActivityCompleted, WorkflowInstanceID = commandInstanceID });
                        break;

                    case ExecutionStatus.Terminated:
                        WorkflowHelper.UpdateDataflowStatus(connectionStrings.OperationDatabase, commandInstanceID, WorkflowInstanceStatus.Terminated, true);
                        AddAuditItem(new AuditParam(connectionStrings) { AuditType = AuditItemInteractionEventSubType.ActivityStopped, WorkflowInstanceID = commandInstanceID });
                        break;

                    case ExecutionStatus.Waiting:
                        // A skip that ends in Waiting (a rescheduled recurrence) is shown as
                        // Playing. Waiting after any other request leaves the status unchanged.
                        if (requestAction == ExecutionRequest.Skip)
                        {
                            WorkflowHelper.UpdateDataflowStatus(connectionStrings.OperationDatabase, commandInstanceID, WorkflowInstanceStatus.Playing, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// A prepared audit item is stamped with a fixed execution-service user name and the
        /// machine name before it is written. Without one, the helper writes an item from the
        /// workflow instance ID and audit type. Every exception is swallowed.
        /// </summary>
        private void AddAuditItem(AuditParam auditParam)
        {
            try
            {
                if (auditParam.AuditItem != null)
                {
                    auditParam.AuditItem.UserName = "NORTALIA Execution Service";
                    auditParam.AuditItem.ServerName = Environment.MachineName;
                    AuditItemHelper.AddAuditItem(auditParam.ConnectionStrings, auditParam.AuditItem);
                }
                else
                    WorkflowHelper.AddAuditItem(auditParam.ConnectionStrings, auditParam.WorkflowInstanceID, auditParam.AuditType);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Depth-first refresh: each dynamic dependant object is refreshed recursively before the
        /// object itself. Only the root call passes isTop as true. Objects whose serializor object
        /// is null are skipped, and exceptions are logged and swallowed.
        /// </summary>
        protected void UpdateFromSession(ISerializor obj, SessionObjects session, bool isTop)
        {
            try
            {
                List<DynamicDependendObject> list = new List<DynamicDependendObject>();
                obj.GetDynamicDependantObjects(list, isTop, false);
                foreach (DynamicDependendObject serializorObject in list)
                {
                    if (serializorObject.SerializorObject != null)
                        UpdateFromSession(serializorObject.SerializorObject, session, false);
                }
                obj.UpdateFromSessionObjects(session);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns true when the instance was asked to pause. If the schedule has moved to another
        /// execution service, the instance is paused without saving, so the new owner resumes from
        /// the last saved state. If cancellation was requested, the instance is paused, its state
        /// saved, the row marked Pausing, and the log timer reset. Exceptions are logged and
        /// rethrown into the instance's event.
        /// </summary>
        bool CheckForStatusChangeRequest(IProcessInstanceDataflow procInst)
        {
            try
            {
                // Before we save the state, make sure that this schedule is still being run by the current execution service owner
                if (_runtimeArgs != null
                    && _runtimeArgs.Session != null
                    && !ExecutionHelper.ValidateScheduleOwnership(_runtimeArgs.Session.ConnectionStrings.ClientAccess, _executionID, _runtimeArgs.ServiceID))
                {
                    var message = $"Schedule {_executionID} is no longer owned by this execution service ({_runtimeArgs.ServiceID}); pausing without completing or tidying up so the resumed execution can finish from the last saved state.";
                    LoggerHelper.Log(message, TraceEventType.Warning, "Business Error");
                    procInst.LogCurrentActivity(message);
                    procInst.RequestPause();
                    return true;
                }

                if (_runtimeArgs.IsCancelRequested)
                {
                    procInst.RequestPause();
                    SaveDataflowState(procInst);
                    WorkflowHelper.UpdateDataflowStatus(_opsConnectionString, _executionID, WorkflowInstanceStatus.Pausing, false);
                    _lastLogUpdate = DateTime.Now;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Passes workflow command requests raised by the instance to RequestCommand.
        /// </summary>
        void procInst_OnCommandRequest(
          object source, WorkflowCommandArgs args)
        {
            RequestCommand(args);
        }

        /// <summary>
        /// Throttles log writes. Non-interactive activities write on the first update, on a flush
        /// request, or more than 20 seconds after the last write. Interactive ones write only when
        /// more than 30 seconds have passed. Their first update just records the time. With updates
        /// at 0, 25 and 35 seconds, only the one at 35 is written.
        /// </summary>
        void procInst_LogUpdated(object source, LogUpdateEventArgs args)
        {
            try
            {
                if (source is IProcessInstance)
                {
                    if (_lastLogUpdate == null || args.FlushImmediately || (DateTime.Now.Subtract(_lastLogUpdate.Value).TotalSeconds > 20))
                    {
                        var procInst = source as IProcessInstance;
                        if (!IsActivityInteractive || (_lastLogUpdate != null && DateTime.Now.Subtract(_lastLogUpdate.Value).TotalSeconds > 30))
                        {
                            WorkflowHelper.UpdateDataflowLastActivity(_executionID, _opsConnectionString, args.LogUpdate, procInst.Log.ToString());
                            _lastLogUpdate = DateTime.Now;
                        }

                        if (_lastLogUpdate == null)
                            _lastLogUpdate = DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Stores the instance in the command state at each stage. If no pause was requested, the
        /// state is saved for non-interactive activities, when the stage asks for it, or when more
        /// than 20 seconds have passed since the previous stage. The timer is reset on every stage,
        /// so for interactive activities, stages at 0, 10, 15 and 40 seconds save only at 40.
        /// </summary>
        public void OnProcessStageCompleted(object source, ProcessStageCompleteEventArgs args)
        {
            var procInst = source as IProcessInstanceDataflow;
            if (procInst != null)
            {
                _commandState.DataflowInstance = procInst;

                if (!CheckForStatusChangeRequest(_commandState.DataflowInstance))
                {
                    if (!IsActivityInteractive || args.AlwaysSaveState || (_lastStateSave != null && DateTime.Now.Subtract(_lastStateSave.Value).TotalSeconds > 20))
                    {
                        SaveDataflowState(_commandState.DataflowInstance);
                    }
                    _lastStateSave = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Progress checkpoints only check for cancellation or loss of ownership. No state is saved
        /// here unless a cancellation is found.
        /// </summary>
        void procInst_OnStartProgressCheckPoint(object sender, EventArgs e)
        {
            var procInst = sender as IProcessInstanceDataflow;
            if (procInst != null)
            {
                CheckForStatusChangeRequest(procInst);
            }
        }

        /// <summary>
        /// Starts every execution's state fresh, copying the current wave and test flag from a
        /// workflow plan state when one is supplied. Any other state type yields the defaults.
        /// </summary>
        public override ISerializor GetInitialState(ISerializor customPlanState)
        {
            var result = new AudienceCommandState();
            try
            {
                if (customPlanState != null
                    && customPlanState is WorkflowPlanState)
                {
                    result.CurrentWave = (customPlanState as WorkflowPlanState).CurrentWave;
                    result.IsTest = (customPlanState as WorkflowPlanState).IsTest;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Reads the threshold in minutes: a setting of 45 gives the current time plus 45 minutes.
        /// A null session, a setting of zero or below, or an error gives null.
        /// </summary>
        public override DateTime? GetLongRunningEventTime(IExecutionSession session)
        {
            try
            {
                if (session != null)
                {
                    var setting = session.GetClientConfigSetting<int>("LongRunningActivityThreshold");
                    if (setting > 0)
                    {
                        return DateTime.Now.AddMinutes(setting);
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return null;
            }
        }

        /// <summary>
        /// Passes the thread's start time to the notification helper. Failures are logged only.
        /// </summary>
        public override void AddLongRunningEventNotification(ConnectionStrings connectionStrings, Guid executionID, ExecutionThread threadDetails)
        {
            try
            {
                InteractionExecutionHelper.AddLongRunningEventNotification(connectionStrings, executionID, threadDetails.StartTime);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }
    }
}
