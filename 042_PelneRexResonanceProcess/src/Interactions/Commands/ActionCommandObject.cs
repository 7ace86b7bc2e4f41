/*
 * Runs a fulfilment action step of a dataflow on top of DataflowCommandBase.
 * ValidateProcessInstance fails and saves the instance when any channel-execution action uses a
 * disabled channel. SetDataflowInputs finds the completed upstream instances that feed the action,
 * from the parent activity, offer history or a parent dataflow. It merges their output filters
 * into one filter and sets that filter, the audience and the rule metadata on the new instance. It
 * stores the audience in _commandState.ParentAudience so that ReinitializeProcessInstance can
 * apply it again later; without that stored value the reinitialisation does nothing.
 */
namespace PelneRex.Resonance.Process.Interactions.Commands
{
    using PelneRex.Resonance.Execution;
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.SelectionRules;
    using PelneRex.Shared;
    using PelneRex.Shared.DataModels;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.SessionStorage;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    /// A dataflow command implementation for dataflows.
    /// </summary>
    public class ActionCommandObject : DataflowCommandBase
    {
        /// <summary>
        /// The name of the activity to be logged by the trace source.
        /// </summary>
        protected override string ActivityName
        {
            get
            {
                // The name is only available when Process is a ProcessInteractionAction; any other
                // process, or none, yields an empty name in the trace.
                if (this.Process != null && this.Process is ProcessInteractionAction)
                {
                    return (this.Process as ProcessInteractionAction).Name;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// The type of the activity to be logged by the trace source.
        /// </summary>
        protected override string ActivityType
        {
            get
            {
                // Same rule as ActivityName: only a ProcessInteractionAction supplies an activity
                // type, otherwise the trace gets an empty string.
                if (this.Process != null && this.Process is ProcessInteractionAction)
                {
                    return (this.Process as ProcessInteractionAction).ActivityType;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Was the activity run as a result of a user interaction?
        /// </summary>
        protected override bool IsActivityInteractive
        {
            // Hard-coded, so every run of this command is reported as non-interactive, whatever
            // triggered it.
            get { return false; }
        }

        /// <summary>
        /// An empty process id.
        /// </summary>
        protected override Guid ProcessID
        {
            // This command reports no process id of its own; the value is always Guid.Empty.
            get { return Guid.Empty; }
        }

        /// <summary>
        /// The interaction has completed.
        /// </summary>
        protected override string CompletionEventName
        {
            get { return "Interaction Fulfilment Complete"; }
        }

        /// <summary>
        /// Gets the type name of this command
        /// </summary>
        public override string TypeName
        {
            // The type name reported for this command.
            get { return "Fulfillment"; }
        }

        /// <summary>
        /// Validates the process instance is runnable.
        /// </summary>
        /// <param name="session">The session if available</param>
        /// <param name="proc">The process definition.</param>
        /// <param name="procInst">The process instance object built from the data in process.</param>
        /// <param name="response">The command response to put data into.</param>
        /// <returns>True if it can run, false if it cannot.</returns>
        protected override bool ValidateProcessInstance(SessionObjects session, IProcess proc, IProcessInstanceDataflow procInst, CommandResponse response)
        {
            // Set once disabled channels are found, so the catch block can still suspend the step
            // if a later step (saving, notifying) throws.
            bool channelsDisabled = false;
            try
            {
                List<string> errors = new List<string>();

                // Only actions that are ActionChannelExecution are checked. An action with a null
                // Channel counts as enabled, because the null-conditional comparison with true is
                // false.
                foreach (IAction action in proc.Actions)
                {
                    ActionChannelExecution channelExecution = action as ActionChannelExecution;
                    if (channelExecution != null)
                    {
                        if (channelExecution.Channel?.IsDisabled == true)
                        {
                            errors.Add($"The channel '{channelExecution.Channel.Name}' is disabled and cannot be used for offer execution");
                        }
                    }
                }

                // Any disabled channel fails the whole step. For example, two disabled channels
                // give two error lines in one message and two separate warning log entries.
                if (errors.Count > 0)
                {
                    channelsDisabled = true;
                    LoggerHelper.Log($"Fulfillment '{proc.Name}' validation failed — disabled channels detected",
                                      TraceEventType.Warning, "Business Error");

                    // The message has a header line, one line per disabled channel and a closing
                    // instruction; the same text goes into the activity log and the failure
                    // notification.
                    StringBuilder sb = new StringBuilder(128);
                    sb.AppendLine("Fulfillment is invalid for the following reasons:");
                    foreach (string error in errors)
                    {
                        sb.AppendLine(error);
                        LoggerHelper.Log(error, TraceEventType.Warning, "Business Error");
                    }

                    sb.AppendLine("Please correct these issues before resuming the activity");

                    // Order matters: the text is logged on the instance and its state is set to
                    // Failed before it is saved, so the stored instance carries both.
                    procInst.LogCurrentActivity(sb.ToString());
                    procInst.CurrentState = ProcessState.Failed;
                    WorkflowHelper.SaveProcessInstance(this._opsConnectionString, this._executionID, procInst);

                    // Notifications need the session connection strings from _runtimeArgs, so
                    // without runtime arguments the failure is only saved and logged.
                    if (this._runtimeArgs != null)
                    {
                        try
                        {
                            // Errors while flushing the trace log are swallowed so that the
                            // failure notification below is still sent.
                            if (procInst.DatabaseObjects != null)
                            {
                                procInst.DatabaseObjects.FlushTraceLog();
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // The notification carries the execution id, the fixed event name and the
                        // full error text, plus a subject and description built from the instance.
                        InteractionExecutionHelper.NewEventNotifications(
                            this._runtimeArgs.Session.ConnectionStrings,
                            new Dictionary<string, object>
                            {
                                { "instanceID", this._executionID },
                                { "eventName", "Interaction Workflow Failure" },
                                { "error", sb.ToString() }
                            },
                            GetAlertSubject(procInst, "Interaction Workflow Failure"),
                            GetAlertDescription(procInst, "Interaction Workflow Failure"));
                    }

                    // A validation failure suspends the step, which lets it be resumed once the
                    // channels are corrected. In test runs it reports Completed instead, so a test
                    // does not stop at this step.
                    response.ResponseStatus = SuspendedResponse;
                    if (this._commandState.IsTest)
                    {
                        response.ResponseStatus = ExecutionStatus.Completed;
                    }

                    return false;
                }

                return true;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                // An unexpected error during validation is logged and treated as valid, so the run
                // continues instead of being blocked by the check itself, unless disabled channels
                // were already found; then the step is suspended as above.
                if (channelsDisabled)
                {
                    response.ResponseStatus = this._commandState.IsTest ? ExecutionStatus.Completed : SuspendedResponse;
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets the process object.
        /// </summary>
        /// <param name="session">The current session.</param>
        /// <param name="isDocDB">Is an document database query.</param>
        /// <param name="workflowType">The type of workflow.</param>        
        /// <returns>The process.</returns>
        protected override IProcess GetProcess(SessionObjects session, bool isDocDB, string workflowType)
        {
            // The process is the one already held by the command; session, isDocDB and
            // workflowType are not used. Any exception is logged and rethrown.
            try
            {
                return this.Process;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the process's input.
        /// </summary>
        /// <param name="procInst">The process instance.</param>
        /// <param name="dataWorkflow">The workflow associated with the event.</param>
        /// <param name="response">The response to put errors into.</param>
        /// <param name="session">The session associated with the workflow run</param>
        /// <param name="inputIDs">The IDs that go into this action instance.</param>
        /// <returns>True if success, otherwise false.</returns>
        protected override bool SetDataflowInputs(IProcessInstanceDataflow procInst, op_DataWorkflow dataWorkflow, CommandResponse response, SessionObjects session, List<long> inputIDs)
        {
            try
            {
                // Collects the completed upstream instances whose outputs become this action's
                // input; everything later (filters, counts, audience) is built from this list.
                var instances = new List<IProcessInstance>();

                // Only ProcessInteractionAction processes are supported; the thrown exception is
                // logged by the catch below and rethrown to the caller.
                if (!(this.Process is ProcessInteractionAction))
                {
                    throw InteractionsException.UnexpectedProcessType();
                }

                ProcessInteractionAction process = this.Process as ProcessInteractionAction;
                // Stays true only when inputs come from the parent activity in this same workflow.
                // The two cross-workflow branches clear it. It is passed to GetOutputFilter for
                // fulfilment inputs and decides whether the contact table wave and iteration are
                // copied.
                var validInputs = true;

                // A process with no inputs skips resolving upstream instances, the zero-input
                // check and setting the audience, and then returns true.
                if (!process.HasNoInputs)
                {
                    // No parent association, or the parent is this same workflow: read the
                    // completed instance of ParentActivityID in this workflow association
                    // instance. A null ParentActivityID is looked up as Guid.Empty.
                    if (this.ParentWorkflowAssociationID == Guid.Empty ||
                        this.ParentWorkflowAssociationID == dataWorkflow.WorkflowAssociationID)
                    {
                        procInst.ParentDataflowActivityID = ParentActivityID;

                        IProcessInstance parentInstance = WorkflowHelper.GetCompletedProcessInstance(
                            this._opsConnectionString,
                            dataWorkflow.WorkflowAssociationInstanceID,
                            (this.ParentActivityID == null ? Guid.Empty : this.ParentActivityID.Value),
                            false);
                        if (parentInstance != null)
                        {
                            instances.Add(parentInstance);
                        }
                    }
                    else if (process.InputType == DataflowInputType.Fulfillment || process.InputType == DataflowInputType.ListenerFulfillment)
                    {
                        // we read our input from offer history tables instead of having our input derived from 
                        // our parent workflow.
                        validInputs = false;

                        // True when an input source is set and is not UpstreamActivity. Then only
                        // the first instance returned for each fulfilment input is kept. For
                        // example, two inputs returning three instances each give 2 instances
                        // instead of 6.
                        bool takeNewestOnly = process.InputSource != null && process.InputSource.ActivityInputSourceType != InputSourceType.UpstreamActivity ? true : false;

                        // One lookup per fulfilment input in the parent workflow association, by
                        // its serialized activity id and the process input type, with the fifth
                        // argument false.
                        foreach (FulfillmentInput input in process.FulfillmentInputs)
                        {
                            var sentOfferInstances = WorkflowHelper.GetCompletedProcessInstancesForWorkflow(
                                this._runtimeArgs.Session.ConnectionStrings.ClientAccess,
                                this._opsConnectionString,
                                this.ParentWorkflowAssociationID,
                                input.SerializedActivityID,
                                false,
                                process.InputType);
                            instances.AddRange(takeNewestOnly ? sentOfferInstances.Take(1) : sentOfferInstances);
                        }

                        // Only sandbox workflows or test runs, and only when the first pass found
                        // nothing, repeat the lookups with that argument set to true, applying the
                        // same newest-only rule.
                        if ((dataWorkflow.IsSandBox || this._commandState.IsTest) &&
                            !instances.Any())
                        {
                            foreach (FulfillmentInput input in process.FulfillmentInputs)
                            {
                                List<IProcessInstance> sandBoxInstances = WorkflowHelper.GetCompletedProcessInstancesForWorkflow(
                                    this._runtimeArgs.Session.ConnectionStrings.ClientAccess,
                                    this._opsConnectionString,
                                    this.ParentWorkflowAssociationID,
                                    input.SerializedActivityID,
                                    true,
                                    process.InputType);
                                instances.AddRange(takeNewestOnly ? sandBoxInstances.Take(1) : sandBoxInstances);
                            }
                        }
                    }
                    else if (process.InputType == DataflowInputType.Dataflow)
                    {
                        // For a parent dataflow in another workflow, an instance is only looked up
                        // when ParentActivityID is set; otherwise the list stays empty and the
                        // step is handled as having no inputs below.
                        if (this.ParentActivityID != null)
                        {
                            validInputs = false;

                            procInst.ParentDataflowActivityID = ParentActivityID;
                            bool isTest = dataWorkflow.IsSandBox || this._commandState.IsTest;

                            // Takes the latest completed instance of the parent activity; sandbox
                            // or test runs retry once with the last argument true if none is
                            // found.
                            var parentInstance = WorkflowHelper.GetLatestCompletedProcessInstanceForWorkflow(
                                this._opsConnectionString,
                                this.ParentWorkflowAssociationID,
                                this.ParentActivityID.Value, 
                                false);

                            if (parentInstance == null && isTest)
                            {
                                parentInstance = WorkflowHelper.GetLatestCompletedProcessInstanceForWorkflow(
                                    this._opsConnectionString,
                                    this.ParentWorkflowAssociationID,
                                    this.ParentActivityID.Value,
                                    true);
                            }

                            if (parentInstance != null)
                            {
                                instances.Add(parentInstance);
                            }
                        }
                    }

                    // No upstream instance was found, so the step cannot build its input.
                    if (instances.Count == 0)
                    {
                        // The two cross-workflow branches always have a non-empty parent
                        // association different from this workflow, so they get the other-workflow
                        // text. The same-workflow branch gets the not-yet-completed inputs text.
                        string lastActivityText = this.ParentWorkflowAssociationID != Guid.Empty &&
                            this.ParentWorkflowAssociationID != dataWorkflow.WorkflowAssociationID ? "The input source activity in another workflow has not yet completed" : "The inputs to this activity have not yet completed";

                        WorkflowHelper.UpdateDataflowLastActivity(
                            this._executionID,
                            this._opsConnectionString,
                            lastActivityText,
                            lastActivityText);

                        // A recurring run does not wait: the instance is marked Completed, kept in
                        // the command state and saved, and the response status is left unchanged.
                        if (this.TriggerType == "Recurring")
                        {
                            procInst.CurrentState = ProcessState.Completed;
                            this._commandState.DataflowInstance = procInst;
                            WorkflowHelper.SaveProcessInstance(this._opsConnectionString, this._executionID, procInst);
                            return false;
                        }

                        // Otherwise the step is suspended either way; whether a trigger is
                        // registered on this workflow association only changes the logged message.
                        if (TriggerPersistence.GetTriggerOnAssociation(
                            this._runtimeArgs.Session.ConnectionStrings.ClientAccess,
                            dataWorkflow.WorkflowAssociationID,
                            this._runtimeArgs.Session.ClientID!.Value) == null)
                        {
                            response.ResponseStatus = SuspendedResponse;
                            LoggerHelper.Log("Parent data flow instance not found", System.Diagnostics.TraceEventType.Error, "Business Error");
                            return false;
                        }

                        response.ResponseStatus = SuspendedResponse;
                        LoggerHelper.Log("Cannot continue as no activity inputs found", System.Diagnostics.TraceEventType.Error, "Business Error");
                        return false;
                    }
                }

                // For Dataflow inputs each instance adds its output count; for fulfilment inputs
                // each instance adds 1. For example, three offer-history instances give a count of
                // 3.
                long inputCount = 0;
                IDatabaseRule decisionFilter = null;
                IDatabaseRule thisContactMetaDataDecisionsFilter = null;
                // Two parallel branches build the same shape of filter: DocumentDatabaseDecision
                // objects for document databases, SelectionRule objects otherwise.
                if (procInst.IsDocumentDatabase)
                {
                    PelneRex.Resonance.Decisions.DocumentDatabaseDecision andDecisions = null;
                    PelneRex.Resonance.Decisions.DocumentDatabaseDecision andMetaDataDecisions = null;

                    PelneRex.Resonance.Decisions.DocumentDatabaseDecision andMetaDataDecisionsDocDb = null;

                    foreach (IProcessInstanceDataflow instance in instances)
                    {
                        // Each upstream instance is initialised with this instance's connection
                        // details when present, else with the session connections, and is updated
                        // from the session before its filter is read.
                        if (procInst.ConnectionDetails != null)
                        {
                            instance.Initialise(procInst.ConnectionDetails);
                        }
                        else
                        {
                            instance.Initialise(this._runtimeArgs.Session.ConnectionObjects);
                        }

                        instance.UpdateFromSessionObjects(session);

                        PelneRex.Resonance.Decisions.DocumentDatabaseDecision decisions = null;
                        switch (process.InputType)
                        {
                            case DataflowInputType.Dataflow:
                                {
                                    // The Dataflow filters, count and IDs all use the process's
                                    // InputSamples and InputMeta, which are cleared after this
                                    // loop. The output IDs are appended to the caller's inputIDs
                                    // list.
                                    decisions = (PelneRex.Resonance.Decisions.DocumentDatabaseDecision)instance.GetOutputFilter(process.InputSamples, process.InputMeta);
                                    andMetaDataDecisionsDocDb = (PelneRex.Resonance.Decisions.DocumentDatabaseDecision)instance.GetMetadataOutputFilter(process.InputSamples, process.InputMeta);
                                    inputCount += ((IAudienceInstance)instance).GetOutputCount(process.InputSamples, process.InputMeta);
                                    inputIDs.AddRange(((IAudienceInstance)instance).GetOutputIDs(process.InputSamples, process.InputMeta));

                                    break;
                                }
                            case DataflowInputType.Fulfillment:
                            case DataflowInputType.ListenerFulfillment:
                                {
                                    // Fulfilment filters are built from the fulfilment inputs, the
                                    // sandbox flag and validInputs; this path sets no metadata
                                    // filter.
                                    decisions = (PelneRex.Resonance.Decisions.DocumentDatabaseDecision)instance.GetOutputFilter(
                                        process.FulfillmentInputs,
                                        null,
                                        dataWorkflow.IsSandBox,
                                        validInputs);
                                    inputCount++;
                                    break;
                                }
                        }

                        // With one instance its filter and metadata filter are used as they are.
                        // With several, the metadata filter stays null and the filters are
                        // combined with AND.
                        if (instances.Count == 1)
                        {
                            andDecisions = decisions;
                            andMetaDataDecisions = andMetaDataDecisionsDocDb;
                        }
                        else
                        {
                            // The first non-null filter creates the AND container, which takes
                            // that filter's document definition; later non-null filters are
                            // appended. Null filters are skipped.
                            if (andDecisions == null && decisions != null)
                            {
                                andDecisions = new PelneRex.Resonance.Decisions.DocumentDatabaseDecision();
                                andDecisions.DocumentDefinition = decisions.DocumentDefinition;
                                andDecisions.AndOrMode = Resonance.Decisions.DecisionRuleAndOr.And;
                                andDecisions.DecisionItems.Add(new PelneRex.Resonance.Decisions.DecisionRuleAssociation()
                                {
                                    DecisionRule = decisions
                                });
                            }
                            else if (decisions != null)
                            {
                                andDecisions.DecisionItems.Add(new PelneRex.Resonance.Decisions.DecisionRuleAssociation()
                                {
                                    DecisionRule = decisions
                                });
                            }
                        }
                    }

                    decisionFilter = andDecisions;
                    thisContactMetaDataDecisionsFilter = andMetaDataDecisions;
                }
                else
                {
                    PelneRex.Resonance.SelectionRules.SelectionRule andDecisions = null;
                    PelneRex.Resonance.SelectionRules.SelectionRule andSubDecisions = null;

                    PelneRex.Resonance.SelectionRules.SelectionRule andMetaDataDecisions = null;
                    SelectionRule andMetaDataDecisionsSql = null;
                    List<SelectionRule> allRules = new List<SelectionRule>();

                    foreach (IProcessInstanceDataflow instance in instances)
                    {
                        // Unlike the document branch, SQL instances are always initialised with
                        // the session connection objects.
                        instance.Initialise(this._runtimeArgs.Session.ConnectionObjects);

                        // Key attributes are read from the template's output definition before
                        // UpdateFromSessionObjects, so they can be put back afterwards.
                        ObservableCollection<PelneRex.Resonance.Attribute.IAttribute> keyFields = null;
                        DataflowTemplate template = instance.Audience as DataflowTemplate;
                        if (template != null)
                        {
                            keyFields = template.OutputDefinition.KeyAttributes;
                        }

                        instance.UpdateFromSessionObjects(session);

                        // After the update, the output definition is replaced with a
                        // CopySerializorObject result that is given the saved key attributes, so
                        // the keys found before the update are kept.
                        if (keyFields != null && keyFields.Any())
                        {
                            template = instance.Audience as DataflowTemplate;
                            if (template != null && template.OutputDefinition != null)
                            {
                                template.OutputDefinition = (DataflowTemplateDefinition)template.OutputDefinition.CopySerializorObject(false, true, false);
                                template.OutputDefinition.KeyAttributes = keyFields;
                            }
                        }

                        PelneRex.Resonance.SelectionRules.SelectionRule decisions = null;
                        switch (process.InputType)
                        {
                            case DataflowInputType.Dataflow:
                                {
                                    decisions = (PelneRex.Resonance.SelectionRules.SelectionRule)instance.GetOutputFilter(process.InputSamples, process.InputMeta);
                                    andMetaDataDecisionsSql = (SelectionRule)instance.GetMetadataOutputFilter(process.InputSamples, process.InputMeta);
                                    inputCount += ((IAudienceInstance)instance).GetOutputCount(process.InputSamples, process.InputMeta);
                                    inputIDs.AddRange(((IAudienceInstance)instance).GetOutputIDs(process.InputSamples, process.InputMeta));

                                    break;
                                }
                            case DataflowInputType.Fulfillment:
                            case DataflowInputType.ListenerFulfillment:
                                {
                                    decisions = (PelneRex.Resonance.SelectionRules.SelectionRule)instance.GetOutputFilter(
                                        process.FulfillmentInputs,
                                        null,
                                        dataWorkflow.IsSandBox,
                                        validInputs);
                                    inputCount++;
                                    break;
                                }
                        }

                        // A single instance uses its filter and metadata filter directly; several
                        // instances drop the metadata filter and combine the filters.
                        if (instances.Count == 1)
                        {
                            andDecisions = decisions;
                            andMetaDataDecisions = andMetaDataDecisionsSql;
                        }
                        else
                        {
                            // The first non-null filter creates a root rule holding one sub-rule,
                            // both using that filter's resolution level. Each filter is then added
                            // inside the sub-rule.
                            if (andDecisions == null && decisions != null)
                            {
                                andDecisions = new PelneRex.Resonance.SelectionRules.SelectionRule(string.Empty, decisions.ResolutionLevel);
                                andSubDecisions = new PelneRex.Resonance.SelectionRules.SelectionRule(string.Empty, decisions.ResolutionLevel);
                                andDecisions.AddCriteria(andSubDecisions);
                                andSubDecisions.AddCriteria(decisions);
                            }
                            else if (andSubDecisions != null && decisions != null)
                            {
                                PelneRex.Resonance.SelectionRules.SelectionRule subRule = decisions;

                                // A later input whose template offer table matches the filter's
                                // default table is wrapped in a new rule. That rule holds the
                                // filter plus each earlier rule, attached as Exclude criteria
                                // keyed on the template's resolution key column.
                                if (allRules.Any() &&
                                    instance.Audience is DataflowTemplate &&
                                    (instance.Audience as DataflowTemplate).OutputDefinition != null &&
                                    (instance.Audience as DataflowTemplate).OutputDefinition.ResolutionLevel != null &&
                                    (instance.Audience as DataflowTemplate).OutputDefinition.ResolutionLevel.ResolutionKey != null &&
                                    (instance.Audience as DataflowTemplate).OutputDefinition.OfferTableName == decisions.ResolutionLevel.DefaultTable.TableName)
                                {
                                    subRule = new SelectionRule(string.Empty, decisions.ResolutionLevel);
                                    subRule.AddCriteria(decisions);
                                    foreach (SelectionRule rule in allRules)
                                    {
                                        var association = subRule.AddCriteria(rule);
                                        association.InclusionRule = InclusionRule.Exclude;
                                        association.TreatAsSubQueryKey = decisions.ResolutionLevel.DefaultTable.GetColumn(
                                            (instance.Audience as DataflowTemplate).OutputDefinition.ResolutionLevel.ResolutionKey.ColumnName);
                                    }
                                }

                                // Each later filter, wrapped or not, joins the sub-rule with AND.
                                andSubDecisions.AddCriteria(subRule).AndOr = AndOr.And;
                            }
                        }

                        // Every instance's filter is recorded in order, including the first, so
                        // each later matching input excludes all earlier ones.
                        allRules.Add(decisions);
                    }

                    decisionFilter = andDecisions;
                    thisContactMetaDataDecisionsFilter = andMetaDataDecisions;
                }

                if (!process.HasNoInputs)
                {
                    // Upstream instances were found but yield nothing usable, such as a parent
                    // dataflow with zero output rows or no filter at all. The step is then
                    // completed and saved rather than suspended, and returns false.
                    if (inputCount == 0 || decisionFilter == null)
                    {
                        WorkflowHelper.UpdateDataflowLastActivity(
                            this._executionID,
                            this._opsConnectionString,
                            "Action has an input count of zero",
                            "Action has an input count of zero");

                        procInst.CurrentState = ProcessState.Completed;
                        this._commandState.DataflowInstance = procInst;
                        WorkflowHelper.SaveProcessInstance(this._opsConnectionString, this._executionID, procInst);
                        return false;
                    }
                }

                // Samples and metadata have been consumed by the filter and count calls above, so
                // they are emptied here; later calls on this process see empty collections.
                process.InputMeta.Clear();
                process.InputSamples.Clear();

                if (!process.HasNoInputs)
                {
                    // The first upstream instance stands for all of them: its InstanceID and
                    // audience are used even when the filter combines several instances.
                    IProcessInstanceDataflow validInstance = instances[0] as IProcessInstanceDataflow;

                    procInst.ParentProcessFilter = decisionFilter;
                    if (procInst is ProcessInteractionActionInstance)
                    {
                        (procInst as ProcessInteractionActionInstance).ParentMetadataFilter = thisContactMetaDataDecisionsFilter; 
                    }
                    procInst.InstanceID = validInstance.InstanceID;

                    ProcessInstanceDataflowBase procInstDataflow= procInst as ProcessInstanceDataflowBase;
                    if (procInstDataflow != null)
                    {
                        // Wave and iteration are copied only for a single Dataflow input from the
                        // same workflow (validInputs still true); in every other case both are set
                        // to null.
                        ProcessInstanceDataflowBase procInstAudienceDataflow = process.InputType == DataflowInputType.Dataflow && validInputs && instances.Count == 1 ? 
                            validInstance as ProcessInstanceDataflowBase : null;
                        procInstDataflow.ContactTableWave = procInstAudienceDataflow?.ContactTableWave;
                        procInstDataflow.ContactTableIteration = procInstAudienceDataflow?.ContactTableIteration;
                    }

                    var instance = validInstance.Audience;

                    // For SQL runs where a sandbox instance reads from a non-sandbox parent
                    // template, the parent offer table is paired with the derived sandbox
                    // definition.
                    if (procInst.IsDocumentDatabase == false && 
                        instance is DataflowTemplate &&
                        !validInstance.IsSandBox &&
                        procInst.IsSandBox)
                    {
                        var audienceOutputDefinition = ((DataflowTemplate)instance).OutputDefinition;
                        if (audienceOutputDefinition != null)
                        {
                            var parentOfferTable = audienceOutputDefinition.OfferTable;
                            var derivedDef = CampaignOutputHelper.GetSandBoxDefinition(validInstance.QueryGenerator, audienceOutputDefinition);
                            var sandboxOfferTable = derivedDef.OfferTable;
                            // The parent offer table becomes the alternative source. The two
                            // tables are joined on the resolution key column, and the template's
                            // output definition is switched to the sandbox one only when both key
                            // columns and a query generator exist.
                            if (parentOfferTable != null &&
                                sandboxOfferTable != null)
                            {
                                if (procInst is ProcessInteractionActionInstance)
                                {
                                    (procInst as ProcessInteractionActionInstance).AlternativeSource = parentOfferTable;
                                }
                                var parentKey = parentOfferTable.GetColumn(derivedDef.ResolutionLevel.ResolutionKey.ColumnName);
                                var sandboxKey = sandboxOfferTable.GetColumn(derivedDef.ResolutionLevel.ResolutionKey.ColumnName);
                                if (parentKey != null && sandboxKey != null && procInst.QueryGenerator != null)
                                {
                                    procInst.QueryGenerator.AddTemporaryJoin(
                                        parentOfferTable, parentKey,
                                        sandboxOfferTable, sandboxKey);
                                    ((DataflowTemplate)instance).OutputDefinition = derivedDef;
                                }
                            }
                        }
                    }

                    // The audience is stored in the command state so ReinitializeProcessInstance
                    // can set it again on the instance.
                    procInst.SetAudience(instance);
                    this._commandState.ParentAudience = instance;

                    if (instance != null)
                    {
                        // Rule metadata is applied first and the overrides second, so the
                        // overrides are applied last.
                        ApplyRuleMetadataToActions(process, instance.RuleMetaData);
                        ApplyRuleMetadataToActions(process, instance.RuleMetadataOverrides);
                    }
                }

                // Reached both after a full input setup and, with no audience set, for processes
                // that have no inputs.
                return true;
            }
            catch (Exception exception)
            {
                // Errors are logged and rethrown, so a failure here reaches the caller.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets other properties of the process instance object.
        /// </summary>
        /// <param name="procInst">The process instance object to set properties onto.</param>
        /// <param name="dataWorkflow">The workflow that is executing.</param>
        protected override void SetProcessInstanceProperties(
            IProcessInstanceDataflow procInst,
            op_DataWorkflow dataWorkflow)
        {
            try
            {
                // Add on offer history field name metadata.
                InstanceResults instanceResults = null;
                // The result set is copied only when the workflow has serialized results and the
                // instance does not already have it, so repeated calls do not add it twice.
                if (dataWorkflow.Results != null && procInst.Results.GetResultSet("Offer History Field Names") == null)
                {
                    if (instanceResults == null)
                    {
                        // The workflow's Results string is parsed as XML; if no XML comes back,
                        // the instance results are left unchanged.
                        XElement runtimeArgsXML = ContextHelper.ConvertStringtoXML(dataWorkflow.Results);
                        if (runtimeArgsXML != null)
                        {
                            instanceResults = InstanceResults.Deserialize(runtimeArgsXML);
                        }
                    }

                    if (instanceResults != null)
                    {
                        // Only the named result set is taken from the workflow results; the rest
                        // is ignored.
                        ResultSet offerHistoryField = instanceResults.GetResultSet("Offer History Field Names");
                        if (offerHistoryField != null)
                        {
                            procInst.Results.Results.Add(offerHistoryField);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, so missing field-name metadata does not stop
                // the step.
                LoggerHelper.HandleException(exception, "Business Error");
            }
        }

        /// <summary>
        /// Re-initializes the process instance after the input sources are known.
        /// </summary>
        /// <param name="procInst">The process instance object to set properties onto.</param>
        protected override void ReinitializeProcessInstance(
            IProcessInstanceDataflow procInst)
        {
            try
            {
                // Uses the audience stored by SetDataflowInputs; when none was stored, such as for
                // a process with no inputs, nothing changes.
                if (this._commandState.ParentAudience != null)
                {
                    procInst.SetAudience(this._commandState.ParentAudience);
                    // Rule metadata and then the overrides are applied to the instance's own
                    // process, in the same order as during input setup. Errors are logged and
                    // swallowed.
                    ApplyRuleMetadataToActions(procInst.Process, this._commandState.ParentAudience.RuleMetaData);
                    ApplyRuleMetadataToActions(procInst.Process, this._commandState.ParentAudience.RuleMetadataOverrides);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
            }
        }
    }
}
