/*
 * Prepares and starts an audience activity inside an interaction workflow by overriding the hooks
 * of DataflowCommandBase. Serialized settings such as the audience ID, per-contact iteration and
 * rejoin flags, batch limits and metadata or parameter overrides are copied onto the loaded
 * process and its process instance. The command loads or reuses the process, then applies
 * overrides and embedded actions to it. It then validates it, including an offer-history column
 * check, and fills in instance properties and results recovered from the stored workflow row.
 * Inputs are resolved from completed upstream and additional source instances, whose output
 * filters are ORed into the parent, re-entry and chain iteration filters. When inputs are missing,
 * empty or invalid, the hooks mark the response as suspended or failed and return false to stop
 * the run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Interactions.Commands;

/// <summary>
/// Every settable property here uses the same pattern: the setter returns early when the value is
/// unchanged, so RaisePropertyChanged fires only on a real change. The batch-limit setters also
/// call ValidationStateChanged.
/// </summary>
public class AudienceCommandObject : DataflowCommandBase
{
    #region Audience Command Object Class
    /// <summary>
    /// Backing value for AudienceID, which is also returned as ProcessID. LoadProcess treats
    /// Guid.Empty as a request to build an empty system-built audience instead of loading one from
    /// storage.
    /// </summary>
    private Guid _audienceID;

    [SerializorProperty("auID")]
    public Guid AudienceID
    {
        get { return _audienceID; }
        set
        {
            if (_audienceID == value)
                return;
            _audienceID = value;
            RaisePropertyChanged("AudienceID");
        }
    }

    /// <summary>
    /// Drives IsActivityInteractive. It is copied to the audience instance, enables the
    /// embedded-action warning check, and turns several suspended responses in SetDataflowInputs
    /// into failures.
    /// </summary>
    private bool _isInteractive;

    [SerializorProperty("isI")]
    public bool IsInteractive
    {
        get { return _isInteractive; }
        set
        {
            if (_isInteractive == value)
                return;
            _isInteractive = value;
            RaisePropertyChanged("IsInteractive");
        }
    }

    /// <summary>
    /// Copied to the process instance in SetProcessInstanceProperties. Together with
    /// TargetContactsMoreThanOnce it turns on the offer-history iteration column check in
    /// ValidateProcessInstance.
    /// </summary>
    private bool _isInRejoinChain;
    [SerializorProperty("rjC")]
    public bool IsInRejoinChain
    {
        get { return _isInRejoinChain; }
        set
        {
            if (_isInRejoinChain == value)
                return;
            _isInRejoinChain = value;
            RaisePropertyChanged("IsInRejoinChain");
        }
    }

    /// <summary>
    /// Besides being copied to the audience instance, this turns on the iteration column check. It
    /// also enables building the re-entry and chain iteration filters in SetDataflowInputs and the
    /// additional-source re-entry filter when there is no parent activity.
    /// </summary>
    private bool _targetContactsMoreThanOnce;
    [SerializorProperty("tcmo")]
    public bool TargetContactsMoreThanOnce
    {
        get { return _targetContactsMoreThanOnce; }
        set
        {
            if (_targetContactsMoreThanOnce == value)
                return;
            _targetContactsMoreThanOnce = value;
            RaisePropertyChanged("TargetContactsMoreThanOnce");
        }
    }

    /// <summary>
    /// Null is passed through unchanged to the audience instance. No range check is done here.
    /// </summary>
    private int? _maximumIterationsPerContact;
    [SerializorProperty("mxIC")]
    public int? MaximumIterationsPerContact
    {
        get { return _maximumIterationsPerContact; }
        set
        {
            if (_maximumIterationsPerContact == value)
                return;
            _maximumIterationsPerContact = value;
            RaisePropertyChanged("MaximumIterationsPerContact");
        }
    }

    /// <summary>
    /// Only copied to the audience instance in SetProcessInstanceProperties. This command does not
    /// read it otherwise.
    /// </summary>
    private bool _reEvaluateAudienceOnReEntry;
    [SerializorProperty("rqR")]
    public bool ReEvaluateAudienceOnReEntry
    {
        get { return _reEvaluateAudienceOnReEntry; }
        set
        {
            if (_reEvaluateAudienceOnReEntry == value)
                return;
            _reEvaluateAudienceOnReEntry = value;
            RaisePropertyChanged("ReEvaluateAudienceOnReEntry");
        }
    }

    /// <summary>
    /// LoadProcess appends this action to the resolved process. In a test run its absence, together
    /// with a workflow type other than "Interaction", makes LoadProcess load the audience without
    /// its actions.
    /// </summary>
    private IAction _additionalAction;

    [SerializorProperty("aA")]
    public IAction AdditionalAction
    {
        get { return _additionalAction; }
        set
        {
            if (_additionalAction == value)
                return;
            _additionalAction = value;
            RaisePropertyChanged("AdditionalAction");
        }
    }

    /// <summary>
    /// Supplies ActivityName and ActivityType, which are empty strings when this is null.
    /// InitializeProcessObject adds its actions to the process.
    /// </summary>
    private ProcessInteractionAction _embeddedActions;

    [SerializorProperty("embA")]
    public ProcessInteractionAction EmbeddedActions
    {
        get { return _embeddedActions; }
        set
        {
            if (_embeddedActions == value)
                return;
            _embeddedActions = value;
            RaisePropertyChanged("EmbeddedActions");
        }
    }

    /// <summary>
    /// InitializeProcessObject passes its metadata and output overrides to
    /// DataFlowActivityBase.SetActivityOverrides, but only when the process is an IAudience.
    /// </summary>
    private ActivityMetaOverrides _metaOverrides;

    [SerializorProperty("mOv")]
    public ActivityMetaOverrides MetaOverrides
    {
        get { return _metaOverrides; }
        set
        {
            if (_metaOverrides == value)
                return;
            _metaOverrides = value;
            RaisePropertyChanged("MetaOverrides");
        }
    }

    /// <summary>
    /// Starts as an empty list from the constructor. SetProcessInstanceProperties hands it to the
    /// instance only when it has at least one entry.
    /// </summary>
    private ParameterList<IParameter> _parameterOverrides;
    [SerializorProperty("pOv")]
    public ParameterList<IParameter> ParameterOverrides
    {
        get { return _parameterOverrides; }
        set
        {
            if (_parameterOverrides == value)
                return;
            _parameterOverrides = value;
            RaisePropertyChanged("ParameterOverrides");
        }
    }

    private long? _minBatchLimit;
    [SerializorProperty("mnBL")]
    public long? MinBatchLimit
    {
        get { return _minBatchLimit; }
        set
        {
            if (_minBatchLimit == value)
                return;
            _minBatchLimit = value;
            RaisePropertyChanged("MinBatchLimit");
            // Batch limits also affect validation state, so a change here notifies validation as
            // well as property listeners.
            ValidationStateChanged();
        }
    }

    private long? _maxBatchLimit;
    [SerializorProperty("mxBL")]
    public long? MaxBatchLimit
    {
        get { return _maxBatchLimit; }
        set
        {
            if (_maxBatchLimit == value)
                return;
            _maxBatchLimit = value;
            RaisePropertyChanged("MaxBatchLimit");
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Unlike the batch limits, this setter does not call ValidationStateChanged. The value is only
    /// copied to the audience instance.
    /// </summary>
    private long? _maxRecurringLimit;
    [SerializorProperty("mxRL")]
    public long? MaxRecurringLimit
    {
        get { return _maxRecurringLimit; }
        set
        {
            if (_maxRecurringLimit == value)
                return;
            _maxRecurringLimit = value;
            RaisePropertyChanged("MaxRecurringLimit");
        }
    }

    /// <summary>
    /// Command-level rule metadata overrides. ApplyPlaceholderValues applies them after the
    /// audience's own stored overrides and combines the two into the audience's override set.
    /// </summary>
    private MetaItems _ruleMetadataOverrides;
    [SerializorProperty("rMDO")]
    public MetaItems RuleMetadataOverrides
    {
        get => _ruleMetadataOverrides;
        set
        {
            if (_ruleMetadataOverrides == value)
                return;
            _ruleMetadataOverrides = value;
            RaisePropertyChanged("RuleMetadataOverrides");
        }
    }

    /// <summary>
    /// Gates both UseSandboxData and PreserveSandboxData on the audience instance. While false,
    /// neither can be true whatever the workflow asks.
    /// </summary>
    private bool _SupportsUseTestData;
    [SerializorProperty("sUTD")]
    public bool SupportsUseTestData
    {
        get => _SupportsUseTestData;
        set
        {
            if (_SupportsUseTestData == value)
                return;
            _SupportsUseTestData = value;
            RaisePropertyChanged("SupportsUseTestData");
        }
    }

    /// <summary>
    /// Not marked as a SerializorProperty. It travels in the "dfPrm" element of PropertiesXML and
    /// is created empty in SetProcessInstanceProperties when still null.
    /// </summary>
    public DataflowParameters DataflowParameters { get; set; }

    public AudienceCommandObject()
    {
        // Set through the field, so no change notification is raised. The next line goes through
        // the property and does raise one, because the starting value is null.
        _parameterOverrides = [];
        RuleMetadataOverrides = [];
        _SupportsUseTestData = false;
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Reports the embedded action's name, or an empty string when no embedded actions are set.
    /// </summary>
    protected override string ActivityName
    {
        get
        {
            return _embeddedActions?.Name ?? string.Empty;
        }
    }

    protected override string ActivityType
    {
        get
        {
            return _embeddedActions?.ActivityType ?? string.Empty;
        }
    }

    protected override bool IsActivityInteractive => _isInteractive;

    /// <summary>
    /// The audience ID doubles as the process identifier the base class uses for this activity.
    /// </summary>
    protected override Guid ProcessID
    {
        get { return _audienceID; }
    }

    /// <summary>
    /// Fixed event name the base class uses when the activity completes.
    /// </summary>
    protected override string CompletionEventName
    {
        get { return "Interaction Audience Complete"; }
    }

    protected override bool ValidateDataflowDetails(op_DataWorkflow dataWorkflow, CommandResponse response)
    {
        try
        {
            // On a later wave, the workflow row's existing instance number is adopted when it is
            // positive. SetProcessInstanceProperties then writes it to procInst.InstanceID. For
            // example, wave 2 with ProcessInstanceRefNo 57 reuses 57, while wave 1, or a null or
            // zero value, leaves the command state unchanged.
            if (_commandState.CurrentWave > 1)
            {
                if (dataWorkflow.ProcessInstanceRefNo != null && dataWorkflow.ProcessInstanceRefNo > 0)
                    _commandState.ProcessInstanceRefNo = dataWorkflow.ProcessInstanceRefNo.Value;
            }

            var result = base.ValidateDataflowDetails(dataWorkflow, response);
            
            return result;
        }
        catch (Exception ex)
        {
            // Errors are logged and rethrown, so a failure here stops the run.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    protected override IProcess GetProcess(PelneRex.Shared.SessionStorage.SessionObjects session, bool isDocDB, string workflowType)
    {
        try
        {
            // get or load the dataflow
            IProcess runFlow = null;
            // A process cached from an earlier call is reused unless it reports itself invalid, in
            // which case it is reloaded and replaces the cached copy.
            if (Process != null)
            {
                if (!Process.IsValid)
                {
                    Process = this.LoadProcess(_opsConnectionString, isDocDB, workflowType);
                }

                runFlow = Process;
            }
            else
            {
                runFlow = this.LoadProcess(_opsConnectionString, isDocDB, workflowType);
                // Only commands with recurrence options keep the freshly loaded process in Process
                // for the next call. Other commands reload on every call.
                if (RecurrenceOptions != null)
                {
                    Process = runFlow;
                }

                // Only a freshly loaded audience gets InstanceVersion set from its storage item's
                // version. A reused cached process keeps the version it already had.
                if (runFlow != null && runFlow is IAudience)
                {
                    if (runFlow.StorageItem != null)
                    {
                        (runFlow as IAudience).InstanceVersion = runFlow.StorageItem.Version;
                    }
                }
            }

            // update audience object from session (to update fields)
            if (runFlow is IAudience)
            {
                var dataflow = runFlow as IAudience;
                if (dataflow.AudienceDefinition != null)
                {
                    // The session's latest copy of the audience definition is used, so edits made
                    // in the session apply before the run.
                    var definition = session.GetLatestObject(dataflow.AudienceDefinition) as IAudienceDefinition;
                    if (definition != null && definition.GlobalRule != null)
                    {
                        // The global rule is reloaded from storage by ID, refreshed from the
                        // session, then put back on the session definition. The reload is skipped
                        // when the stored object is missing.
                        var rule = (IDatabaseRule)new StorageDataContext(_opsConnectionString).GetSerializationObject(definition.GlobalRule.ID);
                        if (rule != null)
                        {
                            UpdateFromSession(rule, session, true);
                            definition.GlobalRule = rule;
                        }
                    }
                }
            }

            return runFlow;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    protected override void OnProcessInstanceResumed(IProcessInstanceDataflow procInst)
    {
        // A resumed instance gets the same rule metadata merge as a newly initialized one. The
        // null-conditional means a null instance is passed on as a null process, which
        // ApplyPlaceholderValues ignores.
        ApplyPlaceholderValues(procInst?.Process);
    }

    internal void ApplyPlaceholderValues(IProcess proc)
    {
        // Only audiences carry rule metadata, so other process types are left unchanged.
        if (proc is not IAudience dataflow)
        {
            return;
        }

        try
        {
            // merge database overrides and args overrides
            var metaOverrides = dataflow.BaseRuleMetadata;
            // The base metadata is updated only when it has items. The audience's stored overrides
            // are applied first and the command's overrides second, so the command's values are
            // applied last.
            if (metaOverrides.Any())
            {
                if (dataflow.RuleMetadataOverrides != null && dataflow.RuleMetadataOverrides.Any())
                {
                    metaOverrides.UpdateExistingMetaWithOverrides(dataflow.RuleMetadataOverrides);
                }

                if (RuleMetadataOverrides != null)
                {
                    metaOverrides.UpdateExistingMetaWithOverrides(RuleMetadataOverrides);
                }
            }

            // The command's overrides are combined with the audience's own overrides, or used
            // alone when the audience has none. The result is set back on the audience with
            // MatchOverridesOnID turned on.
            if (RuleMetadataOverrides != null && RuleMetadataOverrides.Any())
            {
                var mergedOverrides = dataflow.RuleMetadataOverrides != null
                    ? dataflow.RuleMetadataOverrides.CombineOverrides(RuleMetadataOverrides)
                    : RuleMetadataOverrides;

                mergedOverrides.MatchOverridesOnID = true;
                dataflow.SilentSetRuleMetadataOverrides(mergedOverrides);
            }

            // update actions with override values
            ApplyRuleMetadataToActions(proc, dataflow.RuleMetaData);
            ApplyRuleMetadataToActions(proc, dataflow.RuleMetadataOverrides);
        }
        catch (Exception ex)
        {
            // Errors are logged but not rethrown, so the process continues with whatever overrides
            // were applied before the error.
            LoggerHelper.HandleException(ex);
        }
    }

    protected override void InitializeProcessObject(IProcess proc, DatabaseConnectionDetails connectionDetails,
        PelneRex.Shared.SessionStorage.SessionObjects session)
    {
        try
        {
            // Activity-level metadata and output overrides are applied before
            // ApplyPlaceholderValues, so the rule metadata merge runs on the already overridden
            // audience.
            if (proc is IAudience && _metaOverrides != null)
            {
                DataFlowActivityBase.SetActivityOverrides(proc as IAudience, _metaOverrides.MetadataOverides, _metaOverrides.OutputOverrides);
            }

            ApplyPlaceholderValues(proc);

            if (proc is DataflowTemplate dataflow)
            {
                if (dataflow.OutputDefinition != null)
                {
                    // A custom output definition is checked against the live database objects. A
                    // non-null rebuilt join list replaces the query generator's join list and is
                    // registered in the session's serialization collection, provided a query
                    // generator exists.
                    if (dataflow.OutputDefinition.IsCustomAudienceDefinition)
                    {
                        // validate the saved custom output definition against the live database schema
                        var rebuiltOutput = CampaignOutputHelper.ValidateCustomOutputDefintion(
                            _runtimeArgs.Session.ConnectionStrings,
                            _runtimeArgs.Session.ConnectionObjects.DatabaseObjects,
                            dataflow.OutputDefinition,
                            null);
                        if (rebuiltOutput != null)
                        {
                            if (connectionDetails.DatabaseObjects?.QueryGenerator != null)
                            {
                                connectionDetails.DatabaseObjects.QueryGenerator.JoinList = rebuiltOutput;
                                session.UpdateSerializationCollection(rebuiltOutput);
                            }
                        }
                    }

                    // The validation export template is reloaded from storage by ID when an export
                    // is required. A failure here is logged and swallowed, leaving the saved
                    // template in place.
                    if (dataflow.OutputDefinition.IsValidationExportRequired && dataflow.OutputDefinition.ValidationExportTemplate != null)
                    {
                        try
                        {
                            var storageDataContext = new StorageDataContext(_opsConnectionString);
                            var export = (PelneRex.Resonance.Shared.ExportTemplate)storageDataContext.GetSerializationObject(dataflow.OutputDefinition.ValidationExportTemplate.ID);
                            if (export != null)
                            {
                                dataflow.OutputDefinition.ValidationExportTemplate = export;
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }
                    }
                }
            }

            if (EmbeddedActions != null)
            {
                // When PauseBeforeComplete is set, only the first embedded action gets
                // PauseBeforePlay. The flag is cleared after the first iteration whatever the
                // setting.
                var pauseFirst = true;
                foreach (IActionDataflow action in EmbeddedActions.Actions)
                {
                    // Each embedded action is refreshed from the session before it is added to the
                    // process.
                    this.UpdateFromSession(action, session, true);

                    if (PauseBeforeComplete && pauseFirst)
                    {
                        action.PauseBeforePlay = true;
                    }

                    proc.AddAction(action);
                    pauseFirst = false;
                }
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// Logs a warning for each embedded channel action that has offer history disabled
    /// and was saved without a run limit.
    /// </summary>
    private void LogEmbeddedActionsSavedWithoutRunLimit(IProcessInstanceDataflow procInst)
    {
        try
        {
            // The warning only applies to interactive audiences that are not data connector
            // audiences. Other runs return without logging.
            if (!IsInteractive || procInst.IsDataConnectorAudience)
            {
                return;
            }

            // Only channel execution actions that have offer history disabled and were saved
            // without a run limit are selected. A null EmbeddedActions or Actions collection gives
            // null, which the next check treats as nothing to log.
            var legacyActions = EmbeddedActions?.Actions
                ?.OfType<ActionChannelExecution>()
                .Where(a => a.DisableOfferHistory && a.IsSavedWithoutRunLimit)
                .ToList();

            if (legacyActions == null || legacyActions.Count == 0)
            {
                return;
            }

            foreach (var action in legacyActions)
            {
                procInst.LogCurrentActivity(
                    $"'{action.ActivityName}' was activated by an earlier version. If it is an Export " +
                    "with Write to Offer History off, it exports every record this activity has selected " +
                    "on each poll. Pause and resume this workflow to apply the fix.");
            }
        }
        catch (Exception e)
        {
            // Errors are only logged, so this warning step never changes the validation result.
            LoggerHelper.HandleException(e);
        }
    }

    protected override bool ValidateProcessInstance(PelneRex.Shared.SessionStorage.SessionObjects session, IProcess proc, IProcessInstanceDataflow procInst, CommandResponse response)
    {
        bool isInvalid = false;
        try
        {
            var validationIssues = new List<string>();
            try
            {
                // The process's own validation issues and the session-specific runtime issues are
                // gathered into one list. Any entry blocks the start below.
                validationIssues = proc.ValidationIssues;

                validationIssues.AddRange(proc.RuntimeSessionIssues(session));

                // offer-history iteration column pre-flight for repeated targeting and rejoin chains
                if (TargetContactsMoreThanOnce || IsInRejoinChain)
                {
                    // The column check runs only for a DataflowTemplate audience with an output
                    // definition. The table name is used only in messages and comes from the
                    // sandbox or live offer-history table name, depending on the instance.
                    if (procInst.Audience is DataflowTemplate dataflowTemplate
                        && dataflowTemplate.OutputDefinition != null)
                    {
                        bool isSandbox = procInst.IsSandBox;
                        string tableName = isSandbox
                            ? dataflowTemplate.OutputDefinition.OfferSandBoxTableName
                            : dataflowTemplate.OutputDefinition.OfferTableName;
                        var tableObj = CampaignOutputHelper.GetPhysicalOfferHistoryTable(
                            session,
                            dataflowTemplate.OutputDefinition,
                            isSandbox,
                            procInst.DatabaseObjects);

                        // An unresolved table is only logged as a warning and adds no issue, so
                        // activation is not blocked by it.
                        if (tableObj == null)
                        {
                            // Table could not be resolved — surface at warn rather than failing
                            // the activation.
                            LoggerHelper.Log(
                                $"[27774] Audience '{proc.Name}': offer-history table '{tableName}' could not be resolved, so the {dataflowTemplate.OutputDefinition.IterationNumberField} pre-flight check could not run for a workflow that tracks per-contact iteration.",
                                System.Diagnostics.TraceEventType.Warning);
                        }
                        else
                        {
                            var iterationColumn = tableObj.GetColumn(dataflowTemplate.OutputDefinition.IterationNumberField);
                            // A missing iteration column adds a blocking issue, because repeated
                            // targeting or rejoin needs that column on the offer-history table.
                            if (iterationColumn == null)
                            {
                                validationIssues.Add(
                                    $"Audience {proc.Name} requires column {dataflowTemplate.OutputDefinition.IterationNumberField} on offer-history table {tableName} because 'Target contacts more than once' or a rejoin input source is configured. Validate the audience definitions to add the column, then re-run.");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error while gathering issues is logged. The issues collected before the error
                // still go through the check below.
                LoggerHelper.HandleException(ex);
                LoggerHelper.Log("An error was hit during the dataflow validation, the dataflow will continue but this may result in a downstream failure", System.Diagnostics.TraceEventType.Error);
            }

            // The warning runs whether or not validation found issues.
            LogEmbeddedActionsSavedWithoutRunLimit(procInst);

            // Any issue fails the instance. The combined message is logged to the activity, the
            // state becomes Failed and is saved, and a failure notification is raised when runtime
            // arguments exist.
            if (validationIssues.Count > 0)
            {
                isInvalid = true;
                LoggerHelper.Log($"Audience {proc.Name} is invalid and will not start", System.Diagnostics.TraceEventType.Warning);
                var fullError = new System.Text.StringBuilder(128);
                fullError.AppendLine($"Audience {proc.Name} is invalid for the following reasons:");
                foreach (var issue in validationIssues)
                {
                    fullError.AppendLine(issue);
                    LoggerHelper.Log(issue, System.Diagnostics.TraceEventType.Warning);
                }

                fullError.AppendLine("Please correct these issues before resuming the activity");
                procInst.LogCurrentActivity(fullError.ToString());
                procInst.CurrentState = ProcessState.Failed;
                WorkflowHelper.SaveProcessInstance(_opsConnectionString, _executionID, procInst);
                if (_runtimeArgs != null)
                {
                    // flush trace logs
                    try
                    {
                        // Flushing the trace log is best effort. Its errors are ignored so the
                        // failure notification still goes out.
                        if (procInst.DatabaseObjects != null)
                        {
                            procInst.DatabaseObjects.FlushTraceLog();
                        }
                    }
                    catch (Exception)
                    {
                        // ignore
                    }

                    InteractionExecutionHelper.NewEventNotifications(_runtimeArgs.Session.ConnectionStrings,
                        new Dictionary<string, object>
                                    {
                                        {"instanceID", _executionID},
                                       {"eventName", "Interaction Workflow Failure"},
                                       {"error", fullError.ToString()}
                                    },
                        GetAlertSubject(procInst, "Interaction Workflow Failure"),
                        GetAlertDescription(procInst, "Interaction Workflow Failure"));
                }
                // A normal run is suspended, while a test run is reported as a failure. Both
                // return false so the activity does not start.
                response.ResponseStatus = SuspendedResponse;
                if (_commandState.IsTest == true)
                {
                    response.ResponseStatus = ExecutionStatus.Failure;
                }
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            // An unexpected error returns true and lets the run proceed, unless isInvalid was
            // already set. In that case the same suspended or failure status is set and false is
            // returned.
            LoggerHelper.HandleException(ex);
            // An unexpected error here lets the dataflow start rather than blocking it, unless
            // validation issues were already found; then the run is suspended as above.
            if (isInvalid)
            {
                response.ResponseStatus = _commandState.IsTest == true ? ExecutionStatus.Failure : SuspendedResponse;
                return false;
            }
            return true; // ignore exceptions and let the dataflow go
        }
    }

    protected override void SetProcessInstanceProperties(IProcessInstanceDataflow procInst, op_DataWorkflow dataWorkflow)
    {
        // Created empty when absent, so the property reads below and later input resolution do not
        // meet a null.
        if (DataflowParameters == null)
        {
            DataflowParameters = new DataflowParameters();
        }

        // The instance number comes from the command state, which ValidateDataflowDetails may have
        // set from an earlier wave.
        procInst.InstanceID = _commandState.ProcessInstanceRefNo;
        procInst.ProcessAssociationID = ActivityID;
        procInst.IsInRejoinChain = IsInRejoinChain;

        if (procInst is IAudienceInstance audienceInstance)
        {
            audienceInstance.IterationNumber = _commandState.IterationNumber;
            audienceInstance.IsInteractive = IsInteractive;
            audienceInstance.TargetContactsMoreThanOnce = TargetContactsMoreThanOnce;
            audienceInstance.MaximumIterationsPerContact = MaximumIterationsPerContact;
            audienceInstance.ReEvaluateAudienceOnReEntry = ReEvaluateAudienceOnReEntry;
            audienceInstance.SampleParameters = DataflowParameters.DataflowSample;
            audienceInstance.VisualizationMeta = DataflowParameters.VisualizationMeta;
            audienceInstance.MaxRecurringLimit = MaxRecurringLimit;
            audienceInstance.MinBatchLimit = MinBatchLimit;
            audienceInstance.MaxBatchLimit = MaxBatchLimit;
            // Sandbox data is used only when both this command supports test data and the workflow
            // asks for test results. For example, SupportsUseTestData true with UseTestResults
            // null gives false.
            audienceInstance.UseSandboxData = SupportsUseTestData && dataWorkflow?.InteractionWorkflow?.UseTestResults == true;
            // Sandbox data is preserved only for a sandbox instance whose command supports test
            // data.
            audienceInstance.PreserveSandboxData = procInst.IsSandBox && SupportsUseTestData;
            if (DataflowParameters.InheritDataflowOutputFromAncestor)
            {
                // With an ancestor activity ID, the completed ancestor instance in the same
                // workflow run is looked up. When one is found, its outputs are inherited. When
                // none is found, or the lookup fails (logged only), the inheritance fields keep
                // their earlier values.
                if (DataflowParameters.DataflowOutputFromAncestorActivityID != null)
                {
                    try
                    {

                        // look up the process instance ID
                        var previousInstance = WorkflowHelper.GetCompletedProcessInstance(_opsConnectionString,
                                                                                    dataWorkflow
                                                                                        .WorkflowAssociationInstanceID,
                                                                                    DataflowParameters
                                                                                        .DataflowOutputFromAncestorActivityID
                                                                                        .Value);
                        if (previousInstance != null)
                        {
                            audienceInstance.InheritDataflowOutputs = true;
                            audienceInstance.InheritedDataflowOutputInstanceID = previousInstance.InstanceID;
                            audienceInstance.InheritedDataflowOutputActivityID = DataflowParameters.DataflowOutputFromAncestorActivityID.Value;
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                    }
                }
                else
                {
                    // Inheritance is requested but no ancestor is named, so inheritance is turned
                    // off and the inherited instance ID cleared.
                    audienceInstance.InheritDataflowOutputs = false;
                    audienceInstance.InheritedDataflowOutputInstanceID = null;
                }
            }

        }

        // set the process instance overrides
        if (ParameterOverrides != null && ParameterOverrides.Any())
        {
            // An empty override list never replaces overrides the instance already has.
            procInst.ParameterOverrides = ParameterOverrides;
        }

        // only recover these objects if not currently defined
        try
        {
            PelneRex.Resonance.Process.Base.ProcessInstance.InstanceResults instanceResults = null;
            // Result sets are recovered from the stored results XML only when the instance lacks
            // them. The deserialized results are kept in instanceResults so the second block can
            // reuse them without parsing again.
            if (dataWorkflow.Results != null && procInst.Results.GetResultSet("Metadata Summary") == null)
            {
                var dataflowInstanceResults = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(dataWorkflow.Results);
                if (dataflowInstanceResults != null)
                {
                    instanceResults = PelneRex.Resonance.Process.Base.ProcessInstance.InstanceResults.Deserialize(dataflowInstanceResults);
                    var metaDataSummary = instanceResults.GetResultSet("Metadata Summary");
                    if (metaDataSummary != null)
                    {
                        // The recovered "Metadata Summary" set is added only when the stored
                        // results contain it.
                        procInst.Results.Results.Add(metaDataSummary);
                    }
                }
            }

            // The "Offer History Field Names" set is what GetCachedOfferHistoryName later reads
            // for sandbox re-entry filters. It is recovered the same way, parsing the stored XML
            // only if the first block did not.
            if (dataWorkflow.Results != null && procInst.Results.GetResultSet("Offer History Field Names") == null)
            {
                if (instanceResults == null)
                {
                    var dataflowInstanceResults = PelneRex.Shared.DataModels.ContextHelper.ConvertStringtoXML(dataWorkflow.Results);
                    if (dataflowInstanceResults != null)
                    {
                        instanceResults = PelneRex.Resonance.Process.Base.ProcessInstance.InstanceResults.Deserialize(dataflowInstanceResults);
                    }
                }

                if (instanceResults != null)
                {
                    var offerHistoryFieldNames = instanceResults.GetResultSet("Offer History Field Names");
                    if (offerHistoryFieldNames != null)
                    {
                        procInst.Results.Results.Add(offerHistoryFieldNames);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors during recovery are logged and rethrown, so the run stops.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    protected override bool ValidateOutputs(IProcess proc, op_DataWorkflow dataWorkflow, IProcessInstanceDataflow procInst, CommandResponse response, bool isUsingTempContactTables)
    {


        try
        {
            // only process if not resuming
            if (!isUsingTempContactTables && _commandState.ProcessInstanceRefNo > 0 && procInst is DataflowInstance)
            {
                (procInst as DataflowInstance).CopyDataflowDataToTempTables(); // save this for later
            }

            // handle sandbox output definition if sandbox
            if (dataWorkflow.IsSandBox && proc is DataflowTemplate)
            {
                var df = proc as DataflowTemplate;
                if (df.OutputDefinition != null)
                {
                    df.OutputDefinition = CampaignOutputHelper.GetSandBoxDefinition(procInst.QueryGenerator, df.OutputDefinition);
                }
            }

            // This hook never reports invalid outputs. It either returns true or rethrows.
            return true;
        }
        catch (Exception ex)
        {
            // Any failure is logged and rethrown, so the run does not continue.
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    /// <summary>
    /// One resolved input source with the settings used to build its filter. RecordLevelWait null
    /// means DataflowParameters' wait duration applies. IsAdditionalRejoinSource marks entries from
    /// additional input sources, and IsSelfLoopSource marks ones found through the owning-activity
    /// fallback.
    /// </summary>
    private sealed class ResolvedInput
    {
        public IProcessInstanceDataflow Instance;
        public DataflowInputType InputType;
        public System.Collections.ObjectModel.ObservableCollection<DataflowInput> InputSamples;
        public System.Collections.ObjectModel.ObservableCollection<MetadataInput> InputMeta;
        public System.Collections.ObjectModel.ObservableCollection<FulfillmentInput> FulfillmentInputs;
        public bool IsAdditionalRejoinSource;
        public TimeSpan? RecordLevelWait;
        public bool IsSelfLoopSource;
    }

    /// <summary>
    /// Returns completed source instances. A Guid.Empty or same association gives at most one
    /// instance from this workflow run. Another workflow is searched by input type, and input types
    /// other than the three handled here give an empty list.
    /// </summary>
    private List<IProcessInstance> ResolveSourceInstances(
        Guid parentActivityId,
        Guid parentWorkflowAssociationId,
        DataflowInputType inputType,
        System.Collections.ObjectModel.ObservableCollection<FulfillmentInput> fulfillmentInputs,
        bool isNonUpstreamSource,
        op_DataWorkflow dataWorkflow)
    {
        var result = new List<IProcessInstance>();

        if (parentWorkflowAssociationId == Guid.Empty ||
            parentWorkflowAssociationId == dataWorkflow.WorkflowAssociationID)
        {
            var previousInstance = WorkflowHelper.GetCompletedProcessInstance(_opsConnectionString,
                                                                               dataWorkflow.WorkflowAssociationInstanceID,
                                                                               parentActivityId,
                                                                               false);
            if (previousInstance != null)
            {
                result.Add(previousInstance);
            }
        }
        else
        {
            if (inputType == DataflowInputType.Fulfillment || inputType == DataflowInputType.ListenerFulfillment)
            {
                // A non-upstream source keeps only the first completed instance per fulfillment
                // input. For example, two inputs each with three completed instances give two
                // results instead of six.
                var takeOnly = isNonUpstreamSource;
                foreach (var fulfillmentInput in fulfillmentInputs)
                {
                    var fulfilledInstances = WorkflowHelper.GetCompletedProcessInstancesForWorkflow(
                        _runtimeArgs.Session.ConnectionStrings.ClientAccess,
                        _opsConnectionString,
                        parentWorkflowAssociationId,
                        fulfillmentInput.SerializedActivityID,
                        false,
                        inputType);
                    result.AddRange(takeOnly ? fulfilledInstances.Take(1) : fulfilledInstances);
                }

                // in sandbox or test runs, retry with the alternate instances when none were found
                if ((dataWorkflow.IsSandBox || _commandState.IsTest) && result.Count == 0)
                {
                    foreach (var fulfillmentInput in fulfillmentInputs)
                    {
                        var fallbackInstances = WorkflowHelper.GetCompletedProcessInstancesForWorkflow(
                            _runtimeArgs.Session.ConnectionStrings.ClientAccess,
                            _opsConnectionString,
                            parentWorkflowAssociationId,
                            fulfillmentInput.SerializedActivityID,
                            true,
                            inputType);
                        result.AddRange(takeOnly ? fallbackInstances.Take(1) : fallbackInstances);
                    }
                }
            }
            else if (inputType == DataflowInputType.Dataflow)
            {
                // Live first; sandbox only when live is empty.
                var sandboxOnly = dataWorkflow.IsSandBox || _commandState.IsTest;
                var liveResult = WorkflowHelper.GetLatestCompletedProcessInstanceForWorkflow(
                    _opsConnectionString,
                    parentWorkflowAssociationId,
                    parentActivityId,
                    isSandBox: false);
                // The sandbox lookup is tried only in sandbox or test runs and only when no live
                // instance was found.
                if (liveResult == null && sandboxOnly)
                {
                    liveResult = WorkflowHelper.GetLatestCompletedProcessInstanceForWorkflow(
                        _opsConnectionString,
                        parentWorkflowAssociationId,
                        parentActivityId,
                        isSandBox: true);
                }

                if (liveResult != null)
                {
                    result.Add(liveResult);
                }
            }
        }

        return result;
    }

    private List<IProcessInstance> ResolveAdditionalSourceInstances(
        DataflowInputSourceParameters addSrc,
        op_DataWorkflow dataWorkflow,
        out Guid addWorkflowAssociationId,
        out bool usedSelfLoopFallback)
    {
        usedSelfLoopFallback = false;
        // A source type other than SameInteraction always uses the current workflow association.
        // SameInteraction uses its configured association when set, or the current one when not.
        addWorkflowAssociationId =
            addSrc.InputSource.ActivityInputSourceType != InputSourceType.SameInteraction
                ? dataWorkflow.WorkflowAssociationID
                : (addSrc.InputSource.InputWorkflowAssociationID ?? dataWorkflow.WorkflowAssociationID);

        // Callers skip sources without an input activity ID, so Value is only read when present.
        // Passing isNonUpstreamSource true limits each fulfillment input to one instance.
        var nonUpstreamSources = ResolveSourceInstances(
            addSrc.InputSource.InputActivityID.Value,
            addWorkflowAssociationId,
            addSrc.InputType,
            addSrc.FulfillmentInputs,
            isNonUpstreamSource: true,
            dataWorkflow);

        // When no source instance exists, the owning activity's completed instance in this run is
        // used instead, and usedSelfLoopFallback reports that.
        if (nonUpstreamSources.Count == 0)
        {
            var selfInstance = ResolveOwningAudienceInstance(
                addSrc.InputType, addSrc.FulfillmentInputs, dataWorkflow);
            if (selfInstance != null)
            {
                nonUpstreamSources.Add(selfInstance);
                usedSelfLoopFallback = true;
            }
        }

        return nonUpstreamSources;
    }

    private IProcessInstance ResolveOwningAudienceInstance(
        DataflowInputType inputType,
        ObservableCollection<FulfillmentInput> fulfillmentInputs,
        op_DataWorkflow dataWorkflow)
    {
        // Only fulfillment input types have an owning instance. Other types give null.
        switch (inputType)
        {
            case DataflowInputType.Fulfillment:
            case DataflowInputType.ListenerFulfillment:
                // The first fulfillment input's activity is used. A null or empty list, or an
                // empty ID, falls back to this command's own ActivityID.
                var owningActivityID = fulfillmentInputs?.FirstOrDefault()?.SerializedActivityID ?? Guid.Empty;
                if (owningActivityID == Guid.Empty)
                {
                    owningActivityID = ActivityID;
                }

                return WorkflowHelper.GetCompletedProcessInstance(
                    _opsConnectionString,
                    dataWorkflow.WorkflowAssociationInstanceID,
                    owningActivityID,
                    false);

            default:
                return null;
        }
    }

    protected override bool SetDataflowInputs(IProcessInstanceDataflow procInst, op_DataWorkflow dataWorkflow,
        CommandResponse response, PelneRex.Shared.SessionStorage.SessionObjects session, List<long> inputIDs)
    {
        try
        {
            // set the parent dataflow process instance
            if (ParentActivityID != null && ParentActivityID != Guid.Empty)
            {
                procInst.ParentDataflowActivityID = ParentActivityID.Value;

                // A configured input source of any type other than UpstreamActivity counts as
                // non-upstream. That limits fulfillment lookups to one instance per input and
                // allows the owning-activity fallback below.
                var isNonUpstreamSource = DataflowParameters.InputSource != null &&
                                          DataflowParameters.InputSource.ActivityInputSourceType != InputSourceType.UpstreamActivity;

                var upstreamSources = this.ResolveSourceInstances(
                    ParentActivityID.Value,
                    ParentWorkflowAssociationID,
                    DataflowParameters.InputType,
                    DataflowParameters.FulfillmentInputs,
                    isNonUpstreamSource,
                    dataWorkflow);

                if (upstreamSources.Count == 0 && isNonUpstreamSource)
                {
                    var upstreamSelfInstance = ResolveOwningAudienceInstance(
                        DataflowParameters.InputType,
                        DataflowParameters.FulfillmentInputs,
                        dataWorkflow);

                    if (upstreamSelfInstance != null)
                    {
                        upstreamSources.Add(upstreamSelfInstance);
                    }
                }

                // With no source instance, the pause reason depends on whether the parent is in
                // another workflow. It is logged and recorded as the last activity.
                if (upstreamSources.Count == 0)
                {
                    var pauseReason = (ParentWorkflowAssociationID != Guid.Empty &&
                                     ParentWorkflowAssociationID != dataWorkflow.WorkflowAssociationID) ?
                        "The input source activity in another workflow has not yet completed" :
                        "The inputs to this activity have not yet completed";

                    LoggerHelper.Log("Parent dataflow has not finished (" + pauseReason + ")", System.Diagnostics.TraceEventType.Warning);
                    WorkflowHelper.UpdateDataflowLastActivity(_executionID, _opsConnectionString, pauseReason, pauseReason);

                    response.ResponseStatus = SuspendedResponse;

                    // Test and interactive runs fail. Other runs fail when the workflow
                    // association has a trigger, and otherwise stay suspended so the dataflow
                    // pauses.
                    if (_commandState.IsTest == true)
                    {
                        response.ResponseStatus = ExecutionStatus.Failure;
                    }
                    else if (IsInteractive)
                    {
                        response.ResponseStatus = ExecutionStatus.Failure;
                    }
                    else
                    {
                        var hasTrigger = PelneRex.Resonance.Process.WorkflowInteraction.TriggerPersistence.GetTriggerOnAssociation(
                            _runtimeArgs.Session.ConnectionStrings.ClientAccess,
                            _runtimeArgs.ClientID.Value,
                            dataWorkflow.WorkflowAssociationID) != null;

                        if (!hasTrigger)
                        {
                            LoggerHelper.Log("Dataflow will pause", System.Diagnostics.TraceEventType.Warning);
                        }
                        else
                        {
                            response.ResponseStatus = ExecutionStatus.Failure;
                        }
                    }

                    return false;
                }

                // Every upstream instance shares the main DataflowParameters input settings.
                var resolvedInputs = new List<ResolvedInput>();
                foreach (IProcessInstanceDataflow inst in upstreamSources)
                {
                    resolvedInputs.Add(new ResolvedInput
                    {
                        Instance = inst,
                        InputType = DataflowParameters.InputType,
                        InputSamples = DataflowParameters.InputSamples,
                        InputMeta = DataflowParameters.InputMeta,
                        FulfillmentInputs = DataflowParameters.FulfillmentInputs
                    });
                }



                if (DataflowParameters.AdditionalInputSources != null)
                {
                    foreach (var addSrc in DataflowParameters.AdditionalInputSources)
                    {
                        // Additional sources without an input activity ID are skipped.
                        if (addSrc.InputSource == null || !addSrc.InputSource.InputActivityID.HasValue ||
                            addSrc.InputSource.InputActivityID.Value == Guid.Empty)
                        {
                            continue;
                        }

                        var reEntryInstances = ResolveAdditionalSourceInstances(
                            addSrc, dataWorkflow,
                            out var addWorkflowAssociationId,
                            out var usedSelfLoopFallback);

                        // Additional sources use their own type, samples, fulfillment inputs and
                        // wait, but an empty metadata list. They are flagged as rejoin sources,
                        // and as self-loop sources when the owning-activity fallback supplied
                        // them.
                        foreach (IProcessInstanceDataflow reEntryInst in reEntryInstances)
                        {
                            resolvedInputs.Add(new ResolvedInput
                            {
                                Instance = reEntryInst,
                                InputType = addSrc.InputType,
                                InputSamples = addSrc.InputSamples,
                                InputMeta = new ObservableCollection<MetadataInput>(),
                                FulfillmentInputs = addSrc.FulfillmentInputs,
                                IsAdditionalRejoinSource = true,
                                RecordLevelWait = addSrc.RecordLevelWait,
                                IsSelfLoopSource = usedSelfLoopFallback
                            });
                        }
                    }
                }

                // process the inputs
                long totalInputCount = 0;
                IDatabaseRule previousProcessInstanceIDs = null;
                SelectionRule previousInstanceIterationIDs = null;
                SelectionRule previousInstanceIterationIdGroup = null;
                SelectionRule chainIterationIDs = null;
                SelectionRule chainIdGroup = null;

                if (procInst.IsDocumentDatabase)
                {
                    DocumentDatabaseDecision previousProcessInstanceDecision = null;

                    foreach (var resolvedInput in resolvedInputs)
                    {
                        var resolvedDecision = resolvedInput.Instance;
                        // Each source instance is initialised with this instance's connection
                        // details when present, otherwise with the session connection objects,
                        // then refreshed from the session.
                        if (procInst.ConnectionDetails != null)
                        {
                            resolvedDecision.Initialise(procInst.ConnectionDetails);
                        }
                        else
                        {
                            resolvedDecision.Initialise(_runtimeArgs.Session.ConnectionObjects);
                        }

                        resolvedDecision.UpdateFromSessionObjects(session);
                        DocumentDatabaseDecision inputDecision = null;
                        switch (resolvedInput.InputType)
                        {
                            case DataflowInputType.Dataflow:
                                inputDecision = (DocumentDatabaseDecision)resolvedDecision.GetOutputFilter(
                                    resolvedInput.InputSamples, resolvedInput.InputMeta);
                                totalInputCount += ((IAudienceInstance)resolvedDecision).GetOutputCount(
                                    resolvedInput.InputSamples, resolvedInput.InputMeta);
                                inputIDs.AddRange(((IAudienceInstance)resolvedDecision).GetOutputIDs(
                                    resolvedInput.InputSamples, resolvedInput.InputMeta));
                                break;

                            case DataflowInputType.Fulfillment:
                            case DataflowInputType.ListenerFulfillment:
                                inputDecision = (DocumentDatabaseDecision)resolvedDecision.GetOutputFilter(
                                    resolvedInput.FulfillmentInputs,
                                    resolvedInput.RecordLevelWait ?? DataflowParameters.RecordLevelWaitDuration,
                                    dataWorkflow.IsSandBox,
                                    true);
                                totalInputCount++;
                                break;
                        }

                        // A single input's decision is used as is, even when null. With several
                        // inputs, the first non-null decision creates an OR wrapper sharing its
                        // document definition, and later non-null decisions are added to that
                        // wrapper.
                        if (resolvedInputs.Count == 1)
                        {
                            previousProcessInstanceDecision = inputDecision;
                        }
                        else if (previousProcessInstanceDecision == null && inputDecision != null)
                        {
                            previousProcessInstanceDecision = new DocumentDatabaseDecision
                            {
                                DocumentDefinition = inputDecision.DocumentDefinition,
                                AndOrMode = DecisionRuleAndOr.Or
                            };
                            previousProcessInstanceDecision.DecisionItems.Add(new DecisionRuleAssociation
                            {
                                DecisionRule = inputDecision
                            });
                        }
                        else if (inputDecision != null)
                        {
                            previousProcessInstanceDecision.DecisionItems.Add(new DecisionRuleAssociation
                            {
                                DecisionRule = inputDecision
                            });
                        }
                    }

                    // The document database branch builds no re-entry or chain iteration filters.
                    // Only the parent filter is set.
                    previousProcessInstanceIDs = previousProcessInstanceDecision;
                }
                else
                {
                    SelectionRule previousProcessInstanceRule = null;
                    SelectionRule previousProcessInstanceRuleGroup = null;

                    foreach (var resolvedInput in resolvedInputs)
                    {
                        var resolvedSelection = resolvedInput.Instance;
                        if (procInst.ConnectionDetails != null)
                        {
                            resolvedSelection.Initialise(procInst.ConnectionDetails);
                        }
                        else
                        {
                            resolvedSelection.Initialise(_runtimeArgs.Session.ConnectionObjects);
                        }

                        resolvedSelection.UpdateFromSessionObjects(session);
                        SelectionRule inputRule = null;
                        bool skipInputFilter = false;
                        switch (resolvedInput.InputType)
                        {
                            case DataflowInputType.Dataflow:
                                inputRule = (SelectionRule)resolvedSelection.GetOutputFilter(
                                    resolvedInput.InputSamples, resolvedInput.InputMeta);
                                totalInputCount += ((DataflowInstance)resolvedSelection)
                                    .GetOutputCount(resolvedInput.InputSamples, resolvedInput.InputMeta);
                                inputIDs.AddRange(((DataflowInstance)resolvedSelection)
                                    .GetOutputIDs(resolvedInput.InputSamples, resolvedInput.InputMeta));
                                break;

                            case DataflowInputType.Fulfillment:
                            case DataflowInputType.ListenerFulfillment:
                                // An additional fulfillment source feeding a dataflow-input
                                // audience is kept out of the parent filter. Its filter, or a
                                // built re-entry filter when the source returns none, only reaches
                                // the re-entry iteration filter below, and only when
                                // TargetContactsMoreThanOnce is set.
                                if (resolvedInput.IsAdditionalRejoinSource &&
                                    DataflowParameters.InputType == DataflowInputType.Dataflow)
                                {
                                    inputRule = resolvedSelection.GetOutputFilter(
                                        resolvedInput.FulfillmentInputs,
                                        resolvedInput.RecordLevelWait ??
                                            DataflowParameters.RecordLevelWaitDuration,
                                        dataWorkflow.IsSandBox,
                                        true) as SelectionRule;

                                    if (inputRule == null)
                                    {
                                        inputRule = BuildFulfillmentReEntryFilter(
                                            resolvedSelection,
                                            resolvedInput.FulfillmentInputs,
                                            resolvedInput.RecordLevelWait ??
                                                DataflowParameters.RecordLevelWaitDuration,
                                            dataWorkflow);
                                    }

                                    skipInputFilter = true;
                                }
                                else
                                {
                                    inputRule = (SelectionRule)resolvedSelection.GetOutputFilter(
                                        resolvedInput.FulfillmentInputs,
                                        resolvedInput.RecordLevelWait ?? DataflowParameters.RecordLevelWaitDuration,
                                        dataWorkflow.IsSandBox,
                                        true);

                                    // Other fulfillment sources join the parent filter. An
                                    // additional source without an output filter gets a built
                                    // re-entry filter instead, and that filter is kept out of the
                                    // parent filter only when it came from the self-loop fallback.
                                    if (inputRule == null && resolvedInput.IsAdditionalRejoinSource)
                                    {
                                        inputRule = BuildFulfillmentReEntryFilter(
                                            resolvedSelection,
                                            resolvedInput.FulfillmentInputs,
                                            resolvedInput.RecordLevelWait ??
                                                DataflowParameters.RecordLevelWaitDuration,
                                            dataWorkflow);
                                        skipInputFilter = resolvedInput.IsSelfLoopSource;
                                    }
                                }

                                totalInputCount++;
                                break;
                        }

                        if (!skipInputFilter)
                        {
                            // One input is used directly. With several, the first non-null rule
                            // becomes outer(group(rule)) and later non-null rules are added to the
                            // group with Or. For example, inputs A, B and C give outer(group(A or
                            // B or C)), and null rules are skipped.
                            if (resolvedInputs.Count == 1)
                            {
                                previousProcessInstanceRule = inputRule;
                            }
                            else if (previousProcessInstanceRuleGroup == null && inputRule != null)
                            {
                                previousProcessInstanceRule = new SelectionRule("",
                                                                                    inputRule.ResolutionLevel);
                                previousProcessInstanceRuleGroup = new SelectionRule("",
                                                                                         inputRule.ResolutionLevel);
                                previousProcessInstanceRule.AddCriteria(previousProcessInstanceRuleGroup);

                                previousProcessInstanceRuleGroup.AddCriteria(inputRule);
                            }
                            else if (previousProcessInstanceRuleGroup != null && inputRule != null)
                            {
                                previousProcessInstanceRuleGroup.AddCriteria(inputRule).AndOr = AndOr.Or;
                            }
                        }

                        // Fulfillment rules from additional sources also form the re-entry
                        // iteration filter when targeting contacts more than once. It is built in
                        // the same outer and group shape with Or, from copies of the rules.
                        if (resolvedInput.IsAdditionalRejoinSource &&
                            (resolvedInput.InputType == DataflowInputType.Fulfillment ||
                             resolvedInput.InputType == DataflowInputType.ListenerFulfillment) &&
                            TargetContactsMoreThanOnce && inputRule != null)
                        {
                            var selfLoopFilterCopy = (SelectionRule)inputRule.CopySerializorObject();
                            if (previousInstanceIterationIdGroup == null)
                            {
                                previousInstanceIterationIDs =
                                    new SelectionRule("Re-entry", selfLoopFilterCopy.ResolutionLevel);
                                previousInstanceIterationIdGroup =
                                    new SelectionRule("Re-entry group", selfLoopFilterCopy.ResolutionLevel);
                                previousInstanceIterationIDs.AddCriteria(previousInstanceIterationIdGroup);

                                previousInstanceIterationIdGroup.AddCriteria(selfLoopFilterCopy);
                            }
                            else
                            {
                                previousInstanceIterationIdGroup.AddCriteria(selfLoopFilterCopy).AndOr = AndOr.Or;
                            }
                        }

                        // Fulfillment rules from the main, non-additional sources form the chain
                        // iteration filter in the same shape, also from copies and only when
                        // targeting contacts more than once.
                        if (!resolvedInput.IsAdditionalRejoinSource &&
                            (resolvedInput.InputType == DataflowInputType.Fulfillment ||
                             resolvedInput.InputType == DataflowInputType.ListenerFulfillment) &&
                            TargetContactsMoreThanOnce && inputRule != null)
                        {
                            var chainIterationCopy = (SelectionRule)inputRule.CopySerializorObject();
                            if (chainIdGroup == null)
                            {
                                chainIterationIDs =
                                    new SelectionRule("Chain iteration", chainIterationCopy.ResolutionLevel);
                                chainIdGroup =
                                    new SelectionRule("Chain iteration group", chainIterationCopy.ResolutionLevel);
                                chainIterationIDs.AddCriteria(chainIdGroup);

                                chainIdGroup.AddCriteria(chainIterationCopy);
                            }
                            else
                            {
                                chainIdGroup.AddCriteria(chainIterationCopy).AndOr = AndOr.Or;
                            }
                        }
                    }

                    previousProcessInstanceIDs = previousProcessInstanceRule;
                }


                // Without a parent filter, the instance is saved as NotStarted and the run
                // suspended. Interactive and recurring runs fail instead.
                if (previousProcessInstanceIDs == null)
                {
                    LoggerHelper.Log("No input filter available from parent audience");

                    WorkflowHelper.UpdateDataflowLastActivity(_executionID, _opsConnectionString,
                                                               "No input filter available from parent audience", "No input filter available from parent audience");

                    procInst.CurrentState = ProcessState.NotStarted;
                    WorkflowHelper.SaveProcessInstance(_opsConnectionString,
                                                        _executionID, procInst);

                    response.ResponseStatus = SuspendedResponse;
                    if (IsInteractive || TriggerType == "Recurring")
                    {
                        response.ResponseStatus = ExecutionStatus.Failure;
                    }

                    return false;
                }

                // A zero input count stops non-recurring runs, but the filter is still stored on
                // the instance and the instance cached in the command state before saving.
                // Interactive runs fail, and others are suspended.
                if (totalInputCount == 0 && TriggerType != "Recurring")
                {
                    LoggerHelper.Log("Audience input count is zero, it will not start");
                    WorkflowHelper.UpdateDataflowLastActivity(_executionID, _opsConnectionString,
                        "Audience has an input count of zero", "Audience has an input count of zero");

                    procInst.CurrentState = ProcessState.NotStarted;
                    procInst.ParentProcessFilter = previousProcessInstanceIDs;
                    _commandState.DataflowInstance = procInst;
                    WorkflowHelper.SaveProcessInstance(_opsConnectionString, _executionID, procInst);
                    response.ResponseStatus = SuspendedResponse;
                    if (IsInteractive)
                    {
                        response.ResponseStatus = ExecutionStatus.Failure;
                    }

                    return false;
                }


                // A missing output definition is taken from the first upstream source only. A
                // DataflowTemplate takes that source's DataflowTemplateDefinition, and a
                // DocumentAudience takes the offer history definition from a document audience
                // instance or from an action instance's document audience.
                if (procInst.Process is DataflowTemplate dataProc)
                {
                    if (dataProc.OutputDefinition == null)
                    {
                        if (((IProcessInstanceDataflow)upstreamSources[0]).Audience.AudienceDefinition is DataflowTemplateDefinition definition)
                        {
                            dataProc.OutputDefinition = definition;
                        }
                    }
                }
                else if (procInst.Process is DocumentAudience documentAudience && documentAudience.OfferHistoryDefinition == null)
                {
                    if (upstreamSources[0] is DocumentAudienceInstance documentInstance)
                    {
                        documentAudience.OfferHistoryDefinition = documentInstance.DocumentAudienceObject.OfferHistoryDefinition;
                    }
                    else if (upstreamSources[0] is ProcessInteractionActionInstance actionInstance)
                    {
                        if (actionInstance.Audience is DocumentAudience parentDocumentAudience)
                        {
                            documentAudience.OfferHistoryDefinition = parentDocumentAudience.OfferHistoryDefinition;
                        }
                    }
                }

                // The iteration filters stay null when no matching fulfillment sources were
                // combined, or on a document database.
                procInst.ParentProcessFilter = previousProcessInstanceIDs;
                procInst.ReEntryIterationFilter = previousInstanceIterationIDs;
                procInst.ChainIterationFilter = chainIterationIDs;
            }
            // without an upstream input, build the re-entry filter from the additional input sources
            else if (TargetContactsMoreThanOnce
                && DataflowParameters.AdditionalInputSources != null
                && DataflowParameters.AdditionalInputSources.Count > 0)
            {
                // Without a parent activity, repeated targeting can still get a re-entry filter
                // from the additional sources. The parent filter is not set in this case.
                procInst.ReEntryIterationFilter = BuildAdditionalSourceReEntryFilter(
                    procInst, dataWorkflow, session);
            }

            return true;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    private SelectionRule BuildAdditionalSourceReEntryFilter(
        IProcessInstanceDataflow procInst, op_DataWorkflow dataWorkflow,
        PelneRex.Shared.SessionStorage.SessionObjects session)
    {
        // Document databases and commands without additional sources get no re-entry filter.
        if (procInst.IsDocumentDatabase)
            return null;

        if (DataflowParameters.AdditionalInputSources == null)
            return null;

        SelectionRule outerGroup = null;
        SelectionRule innerGroup = null;

        foreach (var addSrc in DataflowParameters.AdditionalInputSources)
        {
            if (addSrc.InputSource == null || !addSrc.InputSource.InputActivityID.HasValue ||
                addSrc.InputSource.InputActivityID.Value == Guid.Empty)
            {
                continue;
            }

            var nonUpstreamSources = ResolveAdditionalSourceInstances(
                addSrc, dataWorkflow,
                out var addWorkflowAssociationId,
                out var usedSelfLoopFallback);

            // Each source instance is initialised and refreshed from the session the same way as
            // in SetDataflowInputs before its filter is read. Dataflow sources are read with an
            // empty metadata list.
            foreach (IProcessInstanceDataflow nonUpstreamInst in nonUpstreamSources)
            {
                if (procInst.ConnectionDetails != null)
                {
                    nonUpstreamInst.Initialise(procInst.ConnectionDetails);
                }
                else
                {
                    nonUpstreamInst.Initialise(_runtimeArgs.Session.ConnectionObjects);
                }
                nonUpstreamInst.UpdateFromSessionObjects(session);

                SelectionRule filter = null;
                switch (addSrc.InputType)
                {
                    case DataflowInputType.Dataflow:
                        filter = (SelectionRule)nonUpstreamInst.GetOutputFilter(
                            addSrc.InputSamples, new ObservableCollection<MetadataInput>());
                        break;

                    case DataflowInputType.Fulfillment:
                    case DataflowInputType.ListenerFulfillment:
                        filter = nonUpstreamInst.GetOutputFilter(
                            addSrc.FulfillmentInputs,
                            addSrc.RecordLevelWait ?? DataflowParameters.RecordLevelWaitDuration,
                            dataWorkflow.IsSandBox, true) as SelectionRule;
                        // A fulfillment source with no output filter gets a built offer-history
                        // re-entry filter. A source that still has no filter is skipped.
                        if (filter == null)
                        {
                            filter = BuildFulfillmentReEntryFilter(
                                nonUpstreamInst, addSrc.FulfillmentInputs,
                                addSrc.RecordLevelWait ?? DataflowParameters.RecordLevelWaitDuration,
                                dataWorkflow);
                        }
                        break;
                }

                if (filter == null)
                    continue;

                // Copies are combined as Re-entry around a Re-entry group, with later filters
                // added using Or. The result is null when no source yielded a filter.
                var filterCopy = (SelectionRule)filter.CopySerializorObject();
                if (innerGroup == null)
                {
                    outerGroup = new SelectionRule("Re-entry", filterCopy.ResolutionLevel);
                    innerGroup = new SelectionRule("Re-entry group", filterCopy.ResolutionLevel);
                    outerGroup.AddCriteria(innerGroup);
                    innerGroup.AddCriteria(filterCopy);
                }
                else
                {
                    innerGroup.AddCriteria(filterCopy).AndOr = AndOr.Or;
                }
            }
        }

        return outerGroup;
    }

    /// <summary>
    /// Builds a re-entry filter on the offer-history rows of a source instance for the
    /// given fulfillment inputs and their configured fulfillment states.
    /// </summary>
    private SelectionRule BuildFulfillmentReEntryFilter(IProcessInstanceDataflow sourceInst, ObservableCollection<FulfillmentInput> fulfillmentInputs, TimeSpan?
    recordLevelWait, op_DataWorkflow dataWorkflow)
    {
        // No fulfillment inputs gives no filter.
        if (fulfillmentInputs == null || fulfillmentInputs.Count == 0)
        {
            return null;
        }

        // Only a DataflowTemplate source has the offer-history output definition this filter is
        // built on. Other audiences give null.
        var dataflow = sourceInst.Audience as DataflowTemplate;
        if (dataflow == null)
        {
            return null;
        }

        var outputDef = dataflow.OutputDefinition;
        var qg = sourceInst.QueryGenerator;
        // Criteria are built against the virtual offer-history table, as an attribute group keyed
        // on the output's resolution key column.
        var zselectTable = outputDef.GetVirtualOfferHistoryTable(qg);
        var zselectGroup = zselectTable.GetAsAttributeGroup(outputDef.OutputAttributeGroup.ResolutionLevel.ResolutionKey.ColumnName);

        SelectionRule outerGroup = null;

        // The client ops context is only used for channel execution lookups in live runs and is
        // disposed when all inputs are done.
        using (var clientOps = PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(_opsConnectionString))
        {
            foreach (var fulfillmentInput in fulfillmentInputs)
            {
                var filterRule = zselectTable.GetAsEmptySelection("Re-entry offer history");
                var filterGroup = new CriteriaList("Re-entry offer history criteria", filterRule.ResolutionLevel);
                filterRule.AddCriteria(filterGroup);

                // Stays 0 for sandbox sources and is passed to AddStatesFilter as the channel
                // execution ID.
                int ohcOriginalActivityId = 0;

                // Sandbox rows are matched on the source instance ID, on the cached activity name
                // when one exists, and on the cached channel sub-name, or the serialized activity
                // name when none is cached.
                if (sourceInst.IsSandBox)
                {
                    var uiActivityId = fulfillmentInput.SerializedUIActivityID;
                    var anchorOHName = GetCachedOfferHistoryName(sourceInst, uiActivityId.ToString());
                    var ohcOHName = GetCachedOfferHistoryName(
                        sourceInst, $"OHC-{uiActivityId}")
                        ?? fulfillmentInput.SerializedActivityName;

                    filterGroup.Add(new CriterionAttributeComparison(
                        zselectGroup.Item(outputDef.ProcessIDField),
                        new Resonance.Attribute.AttributeConstant(
                            "", sourceInst.InstanceID,
                            Resonance.DatabaseObjects.ColumnDataType.Integer)));

                    if (!string.IsNullOrEmpty(anchorOHName))
                    {
                        filterGroup.Add(new CriterionAttributeComparison(
                            zselectGroup.Item(outputDef.ActivityNameField),
                            new Resonance.Attribute.AttributeConstant("", anchorOHName)));
                    }

                    filterGroup.Add(new CriterionAttributeComparison(
                        zselectGroup.Item(outputDef.OfferChannelSubNameField),
                        new Resonance.Attribute.AttributeConstant("", ohcOHName)));
                }
                else
                {
                    // Live rows are matched on the first channel execution for the input's UI
                    // activity in this workflow run. An input without one is skipped and adds no
                    // rule.
                    var anchorExec = WorkflowHelper.GetChannelExecutions(clientOps, dataWorkflow.WorkflowAssociationInstanceID, fulfillmentInput.SerializedUIActivityID).FirstOrDefault();
                    if (anchorExec == null)
                    {
                        continue;
                    }
                    var anchorChannelExecutionId = anchorExec.ChannelExecutionID;
                    ohcOriginalActivityId = anchorChannelExecutionId;

                    filterGroup.Add(new CriterionAttributeComparison(
                       zselectGroup.Item(outputDef.ChannelExecutionIDField),
                       new Resonance.Attribute.AttributeConstant("", anchorChannelExecutionId,
                        Resonance.DatabaseObjects.ColumnDataType.Integer)));
                }

                // Only rows stamped at or before now minus the wait are kept. For example, a
                // 48-hour wait keeps rows older than 48 hours. The comparison uses local time.
                if (recordLevelWait.HasValue)
                {
                    filterGroup.Add(new CriterionAttributeComparison(
                        zselectGroup.Item(outputDef.TimestampField),
                        new Resonance.Attribute.AttributeConstant("", DateTime.Now.Subtract(recordLevelWait.Value),
                         Resonance.DatabaseObjects.ColumnDataType.DateTime),
                        CriterionOperator.LessThanEqualTo));
                }

                var states = fulfillmentInput.InputFulfillmentStates.ToList();
                // Selected = 1 is the only state criterion when there are no states, the source is
                // a sandbox, or a state is the Targeted channel state mapped to the "Selected"
                // field. Otherwise the configured states filter is added.
                if (states.Count == 0 || sourceInst.IsSandBox ||
                    states.Any(fS => fS.FulfillmentState != null &&
                        fS.FulfillmentState.Name == "Targeted" &&
                        (fS.FulfillmentState is ChannelFulfillmentState)
                        && (fS.FulfillmentState as ChannelFulfillmentState).DBFieldName == "Selected"))
                {
                    filterGroup.Add(new CriterionAttributeComparison(
                        zselectGroup.Item(outputDef.SelectedField),
                        new Resonance.Attribute.AttributeConstant("", 1,
                            Resonance.DatabaseObjects.ColumnDataType.Bool)));
                }
                else
                {
                    CampaignOutputHelper.AddStatesFilter(
                        outputDef, qg, filterRule.ResolutionLevel, filterGroup,
                        states, _opsConnectionString, ohcOriginalActivityId);

                    // exclude unselected rows when any of the states is an exclude state
                    var excludeSelectedRequired = states.Any(
                        s => (s.FulfillmentState as IChannelFulfillmentState)?.IsExcludeState == true);
                    // When any state is an exclude state, Selected = 1 is also required, so
                    // unselected rows are left out.
                    if (excludeSelectedRequired)
                    {
                        filterGroup.Add(new CriterionAttributeComparison(
                            zselectGroup.Item(outputDef.SelectedField),
                            new Resonance.Attribute.AttributeConstant("", 1,
                                Resonance.DatabaseObjects.ColumnDataType.Bool)));
                    }
                }

                // Each input's rule is added to one Re-entry fulfillment rule, later ones with Or.
                // The result is null when every input was skipped.
                if (outerGroup == null)
                {
                    outerGroup = new SelectionRule("Re-entry fulfillment", filterRule.ResolutionLevel);
                    outerGroup.AddCriteria(filterRule);
                }
                else
                {
                    outerGroup.AddCriteria(filterRule).AndOr = AndOr.Or;
                }
            }
        }

        return outerGroup;
    }

    private static string GetCachedOfferHistoryName(IProcessInstanceDataflow sourceInst, string lookupKey)
    {
        // Reads the "Offer History Field Names" result set, which SetProcessInstanceProperties may
        // recover from stored results. Returns null when the set or row is missing or the row has
        // no extra values.
        var row = sourceInst.Results?.GetResultSet("Offer History Field Names")?.GetRow(lookupKey);
        return row?.AdditionalRowValues?.Count > 0 ? row.AdditionalRowValues[0] : null;
    }

    protected override bool ValidateExisitingInstanceStatus(CommandResponse response)
    {
        try
        {
            using (var dbctx = new InteractionWorkflowDataContext(_opsConnectionString))
            {
                // Finds this execution's workflow row. With no row, the method returns true.
                var instance = dbctx.op_DataWorkflows.FirstOrDefault(dflow => dflow.WorkflowInstanceID == _executionID);
                if (instance != null)
                {
                    // check if should restart the workflow
                    if (instance.DynamicStatus == WorkflowInstanceStatus.Paused.ToString() ||
                        instance.DynamicStatus == WorkflowInstanceStatus.Failed.ToString() ||
                        instance.DynamicStatus == WorkflowInstanceStatus.Stopped.ToString() ||
                        instance.DynamicStatus == WorkflowInstanceStatus.RolledBack.ToString() ||
                        instance.DynamicStatus == WorkflowInstanceStatus.RollBackFailed.ToString())
                    {
                        // request a pause of the workflow instance
                        try
                        {
                            instance.RequestPause = true;
                            WorkflowHelper.SubmitChanges(dbctx.Context);
                        } catch (Exception)
                        {
                            // ignore
                        }
                        
                        response.ResponseStatus = SuspendedResponse;
                        LoggerHelper.Log($"Dataflow activity not re-initialized as workflow in an invalid state, {_executionID.ToString()}");
                        return false;
                    }
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            // Errors while checking status are logged and allow the activity to continue.
            LoggerHelper.HandleException(ex);
            return true;
        }
    }
    #endregion

    #region Private Methods
    private IProcess LoadProcess(string opsConnectionString, bool isDocDB, string workflowType)
    {
        try
        {
            var pm = new StorageDataContext(opsConnectionString);
            // If the workflow is in test mode and has no parent action defined then it is likely only testing the audience, so just load it from the definitions
            var loadAction = true;
            if (_commandState.IsTest && AdditionalAction == null && workflowType != "Interaction")
            {
                loadAction = false;
            }
            IProcess resolvedProcess = null;
            // An empty AudienceID builds an unnamed, system-built audience marked valid through
            // IsValidOverride. It is a DocumentAudience for document databases and a
            // DataflowTemplate otherwise.
            if (AudienceID == Guid.Empty)
            {
                if (isDocDB)
                {
                    resolvedProcess = new DocumentAudience
                    {
                        Name = string.Format("{0}", PelneRex.Shared.Globalization.Shared.SystemBuiltDataflow),
                        Description = string.Format("{0}", PelneRex.Shared.Globalization.Shared.SystemBuiltDataflow),
                        IsValidOverride = true
                    };
                }
                else
                {
                    resolvedProcess = new DataflowTemplate
                    {
                        Name = string.Format("{0}", PelneRex.Shared.Globalization.Shared.SystemBuiltDataflow),
                        Description = string.Format("{0}", PelneRex.Shared.Globalization.Shared.SystemBuiltDataflow),
                        IsValidOverride = true
                    };
                }
            }
            else
            {
                var dataflow = pm.GetSerializationObject(AudienceID, loadAction);
                // Stored processes are used as they are. A data connector must be valid and
                // supplies its audience, and any other stored type is rejected as an invalid
                // audience ID.
                if (dataflow is IProcess)
                {
                    resolvedProcess = dataflow as IProcess;
                }
                else if (dataflow is ListSynchDefinition)
                {
                    var connector = dataflow as ListSynchDefinition;
                    if (!connector.IsValid)
                    {
                        throw PelneRexException.WithMessage("The data connector '" + connector.Name + "' is not currently valid. Please verify the connector's settings and re-save");
                    }
                    resolvedProcess = connector.GetAudience();
                }
                else
                {
                    throw PelneRexException.WithMessage("Invalid audience ID");
                }
            }

            if (resolvedProcess == null)
            {
                // A data connector that returns no audience ends here with a not-found error.
                throw InteractionsUserException.DataflowNotFound();
            }

            // The additional action is appended after loading, whatever loadAction was.
            if (AdditionalAction != null)
                resolvedProcess.AddAction(AdditionalAction);

            return resolvedProcess;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex);
            throw;
        }
    }

    public override string TypeName
    {
        get
        {
            return "Audience";
        }
    }

    public override List<string> ClientConfigurationSettings
    {
        get
        {
            // Adds the audit setting key to the base list of client configuration settings.
            var retVal = base.ClientConfigurationSettings;
            retVal.Add("AuditAudienceFieldUsage");
            return retVal;
        }
    }

    protected override XElement PropertiesXML
    {
        get
        {
            XElement element = base.PropertiesXML;
            // The dataflow parameters are written as a "dfPrm" child only when present.
            if (DataflowParameters != null)
            {
                var dfParams = new XElement("dfPrm");
                this.DataflowParameters.SerializeParameters(dfParams);
                element.Add(dfParams);
            }
            return element;
        }
        set
        {
            // The base properties are read first. DataflowParameters is then always replaced with
            // a new object, so a missing "dfPrm" element leaves defaults rather than earlier
            // values.
            base.PropertiesXML = value;

            DataflowParameters = new PelneRex.Resonance.Process.Interactions.Workflow.DataflowParameters();
            try
            {
                if (value.Element("dfPrm") != null)
                {
                    DataflowParameters.DeserializeInputXML(value.Element("dfPrm"));
                }
            }
            catch (Exception e)
            {
                // A parse error is logged and the new parameters object is kept rather than
                // failing the assignment.
                LoggerHelper.HandleException(e);
            }
        }
    }
    #endregion
}
