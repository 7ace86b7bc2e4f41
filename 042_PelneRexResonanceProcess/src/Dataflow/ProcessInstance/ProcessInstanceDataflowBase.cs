using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Reporting;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.Extensions.Configuration;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public abstract class ProcessInstanceDataflowBase : ProcessInstanceBase, IProcessInstanceDataflow
    {
        /// <summary>
        /// Database that the current interaction workflow instance is working on (set after initialization)
        /// </summary>
        private Guid? _executedDatabaseID = null;

        private Guid _interactionID = Guid.Empty;
        private Guid? _clientID = null;
        private string _interactionName = "";
        private string _activityName = "";
        private string _workflowType = "";
        private int _triggerExecutionID = 0;
        private Guid _workflowAssociationID = Guid.Empty;
        private string _associationName = "";
        private Guid? _parentDataflowActivityID = null;
        private bool _autoComplete = false;
        private bool _sandboxDetailsTableEnabled = false;
        private bool _isDemoLicense = false;
        private string _alertSubjectOverride;
        private string _alertBodySubject;
        private string _alertBodyDescription;

        private IProcessInstanceDataflow _completedInstance = null;

        /// <summary>
        /// One-shot guard for <see cref="EnsureContactTableColumns"/>. Set true once the contact table
        /// is known to need no further columns, so the reconciliation runs only once per process instance.
        /// </summary>
        private bool _contactTableColumnsEnsured = false;

        /// <summary>
        /// The audience definition
        /// </summary>
        public abstract IAudience Audience { get; }

        /// <summary>
        /// Sets the audience
        /// </summary>
        public abstract void SetAudience(IAudience audience);

        /// <summary>
        /// Gets the output filter for the given dataflow inputs and metadata inputs.
        /// </summary>
        public abstract IDatabaseRule GetOutputFilter(
            ObservableCollection<DataflowInput> inputSamples,
            ObservableCollection<MetadataInput> inputMeta);

        /// <summary>
        /// Gets the metadata output filter for the given dataflow inputs and metadata inputs.
        /// </summary>
        public abstract IDatabaseRule GetMetadataOutputFilter(
            ObservableCollection<DataflowInput> inputSamples,
            ObservableCollection<MetadataInput> inputMeta);

        /// <summary>
        /// Notification to the Audience object when the interaction is complete.
        /// </summary>
        public abstract void OnInteractionComplete();

        /// <summary>
        /// Default constructor
        /// </summary>
        protected ProcessInstanceDataflowBase()
            : base()
        {
        }

        /// <summary>
        /// Process Constructor
        /// </summary>
        protected ProcessInstanceDataflowBase(IProcess process)
            : base(process)
        {
        }

        /// <summary>
        /// Sets the database ID to be used in dataflow outputs and database provider updates..
        /// </summary>
        [SerializorProperty("exDBID")]
        public Guid? ExecutedDatabaseID
        {
            get
            {
                return _executedDatabaseID;
            }
            set
            {
                // Setting the same value again does nothing and raises no property-changed
                // notification. The other properties with backing fields follow the same rule.
                if (_executedDatabaseID == value)
                {
                    return;
                }

                _executedDatabaseID = value;
                RaisePropertyChanged(nameof(ExecutedDatabaseID));
            }
        }

        /// <summary>
        /// Sets the parent incoming database ID to be used in dataflow outputs and database provider updates..
        /// </summary>
        [SerializorProperty("pf")]
        public IDatabaseRule ParentProcessFilter { get; set; }

        /// <summary>
        /// The ordinal appended to the Contact Table created by the current template definition.
        /// An unset value means no ordinal has been stamped.
        /// </summary>
        [SerializorProperty("cTW")]
        public int? ContactTableWave { get; set; }

        /// <summary>
        /// Which execution of a looping sub-flow this audience belongs to, alongside
        /// <see cref="ContactTableWave"/>. An unset value means no iteration has been stamped.
        /// </summary>
        [SerializorProperty("cTI")]
        public int? ContactTableIteration { get; set; }

        /// <summary>
        /// A filter to be applied to the input database to trim down the results of incoming data to only records that have been seen before. This is the innermost filter being applied in a complex chain of a given re-entry chain of activities.
        /// </summary>
        public IDatabaseRule ReEntryIterationFilter { get; set; }

        /// <summary>
        /// A filter to be applied to the input database to trim down the results of incoming data to only records that have been seen before in a given iteration of a chain of activities.
        /// </summary>
        public IDatabaseRule ChainIterationFilter { get; set; }

        /// <summary>
        /// Indicates whether this process instance is being executed as part of a rejoin chain.
        /// </summary>
        public bool IsInRejoinChain { get; set; }

        /// <summary>
        /// If a real-time activity will occur afterwards, this API service stores information about protocol, authentication, headers used in
        /// calls to the target activity.
        /// </summary>
        public APIServiceDetails RealtimeAPIDetails { get; set; }

        /// <summary>
        /// Database that the current interaction instance performing the action on.
        /// </summary>
        public Guid DatabaseID
        {
            get
            {
                // An explicitly executed database, set by Initialise or deserialisation, takes
                // priority. Without one, the audience definition's database is used, and failing
                // that the main database.
                if (_executedDatabaseID.HasValue)
                {
                    return _executedDatabaseID.Value;
                }

                if (Audience == null || Audience.AudienceDefinition == null)
                {
                    return DatabaseAdapterFactory.MainDatabaseID;
                }

                return Audience.AudienceDefinition.DatabaseID;
            }
        }

        /// <summary>
        /// Initialises this instance
        /// </summary>
        public override void Initialise(DatabaseConnectionDetails connectionDetails)
        {
            // The base initialisation runs first. The database ID is then taken from the
            // connection, which overrides any value restored earlier.
            base.Initialise(connectionDetails);

            // A connection given without a database ID still overwrites any database ID set
            // earlier with null.
            if (connectionDetails != null)
            {
                _executedDatabaseID = connectionDetails.DatabaseID;
            }

            // The connection context is stamped with this interaction's identity so that work done
            // on the connection can be traced back to the workflow association and file.
            if (connectionDetails?.ConnectionContext != null)
            {
                connectionDetails.ConnectionContext.WorkflowAssociationID = WorkflowAssociationID;
                connectionDetails.ConnectionContext.FileID = this.InteractionID;
                connectionDetails.ConnectionContext.FileName = InteractionName;
            }
        }

        /// <summary>
        /// The client ID.
        /// </summary>
        [SerializorProperty("clID")]
        public Guid? ClientID
        {
            get
            {
                return _clientID;
            }
            set
            {
                if (_clientID == value)
                {
                    return;
                }

                _clientID = value;
                RaisePropertyChanged(nameof(ClientID));
            }
        }

        /// <summary>
        /// The interaction ID.
        /// </summary>
        [SerializorProperty("iID")]
        public Guid InteractionID
        {
            get
            {
                return this._interactionID;
            }
            set
            {
                if (_interactionID == value)
                {
                    return;
                }

                _interactionID = value;
                RaisePropertyChanged(nameof(InteractionID));
            }
        }

        /// <summary>
        /// The interaction name.
        /// </summary>
        [SerializorProperty("iNm")]
        public string InteractionName
        {
            get
            {
                return this._interactionName;
            }
            set
            {
                if (_interactionName == value)
                {
                    return;
                }

                this._interactionName = value;
                RaisePropertyChanged(nameof(InteractionName));
            }
        }

        /// <summary>
        /// The activity name.
        /// </summary>
        [SerializorProperty("atvNm")]
        public string ActivityName
        {
            get
            {
                return this._activityName;
            }
            set
            {
                if (_activityName == value)
                {
                    return;
                }

                this._activityName = value;
                RaisePropertyChanged(nameof(ActivityName));
            }
        }

        /// <summary>
        /// The workflow type.
        /// </summary>
        [SerializorProperty("wfTy")]
        public string WorkflowType
        {
            get
            {
                // An empty or whitespace type reads back as "Interaction". The stored field keeps
                // the empty value, which is what the setter's equality check compares against.
                if (string.IsNullOrWhiteSpace(this._workflowType) == true)
                {
                    return "Interaction";
                }

                return this._workflowType;
            }
            set
            {
                if (_workflowType == value)
                {
                    return;
                }

                this._workflowType = value;
                RaisePropertyChanged(nameof(WorkflowType));
            }
        }

        public bool IsDataConnectorAudience
        {
            get
            {
                // This tests the raw stored field, not the defaulted WorkflowType getter. The
                // match is exact and case-sensitive.
                return _workflowType == "Data Synch";
            }
        }

        /// <summary>
        /// The trigger execution ID.
        /// </summary>
        [SerializorProperty("cmpID")]
        public int TriggerExecutionID
        {
            get
            {
                return this._triggerExecutionID;
            }
            set
            {
                if (_triggerExecutionID == value)
                {
                    return;
                }

                this._triggerExecutionID = value;
                RaisePropertyChanged(nameof(TriggerExecutionID));
            }
        }

        /// <summary>
        /// The workflow association ID.
        /// </summary>
        [SerializorProperty("wAsc")]
        public Guid WorkflowAssociationID
        {
            get
            {
                return _workflowAssociationID;
            }
            set
            {
                if (_workflowAssociationID == value)
                {
                    return;
                }

                _workflowAssociationID = value;
                RaisePropertyChanged(nameof(WorkflowAssociationID));
            }
        }

        /// <summary>
        /// The association name.
        /// </summary>
        [SerializorProperty("asN")]
        public string AssociationName
        {
            get
            {
                return _associationName;
            }
            set
            {
                if (_associationName == value)
                {
                    return;
                }

                _associationName = value;
                RaisePropertyChanged(nameof(AssociationName));
            }
        }

        /// <summary>
        /// If this activity was triggered in the context of another dataflow activity, this is its ID.
        /// </summary>
        [SerializorProperty("pDFAI")]
        public Guid? ParentDataflowActivityID
        {
            get
            {
                return _parentDataflowActivityID;
            }
            set
            {
                if (_parentDataflowActivityID == value)
                {
                    return;
                }

                _parentDataflowActivityID = value;
                RaisePropertyChanged(nameof(ParentDataflowActivityID));
            }
        }

        /// <summary>
        /// If true, this dataflow was triggered automatically as part of a linked audience workflow (not by manual triggering).
        /// </summary>
        [SerializorProperty("aC")]
        public bool AutoComplete
        {
            get
            {
                return this._autoComplete;
            }
            set
            {
                if (_autoComplete == value)
                {
                    return;
                }

                _autoComplete = value;
                RaisePropertyChanged(nameof(AutoComplete));
            }
        }

        /// <summary>
        /// If true, the dataflow will store the intermediate breakdown of channel execution results.
        /// </summary>
        [SerializorProperty("sDTE")]
        public bool SandboxDetailsTableEnabled
        {
            get
            {
                return this._sandboxDetailsTableEnabled;
            }
            set
            {
                if (_sandboxDetailsTableEnabled == value)
                {
                    return;
                }

                _sandboxDetailsTableEnabled = value;
                RaisePropertyChanged(nameof(SandboxDetailsTableEnabled));
            }
        }

        /// <summary>
        /// If true, the dataflow contains demo only features.
        /// </summary>
        [SerializorProperty("iDL")]
        public bool IsDemoLicense
        {
            get
            {
                return this._isDemoLicense;
            }
            set
            {
                if (_isDemoLicense == value)
                {
                    return;
                }

                _isDemoLicense = value;
                RaisePropertyChanged(nameof(IsDemoLicense));
            }
        }

        /// <summary>
        /// Holds the subject of an alert email.
        /// </summary>
        [SerializorProperty("aSO")]
        public string AlertSubjectOverride
        {
            get
            {
                return this._alertSubjectOverride;
            }
            set
            {
                if (_alertSubjectOverride == value)
                {
                    return;
                }

                _alertSubjectOverride = value;
                RaisePropertyChanged(nameof(AlertSubjectOverride));
            }
        }

        /// <summary>
        /// Holds the subject of the email body, which contributes to the body, but may be overridden in the email subject.
        /// </summary>
        [SerializorProperty("aBS")]
        public string AlertBodySubject
        {
            get
            {
                return this._alertBodySubject;
            }
            set
            {
                if (_alertBodySubject == value)
                {
                    return;
                }

                _alertBodySubject = value;
                RaisePropertyChanged(nameof(AlertBodySubject));
            }
        }

        /// <summary>
        /// Holds the description (message) of an email body.
        /// </summary>
        [SerializorProperty("aBD")]
        public string AlertBodyDescription
        {
            get
            {
                return this._alertBodyDescription;
            }
            set
            {
                if (_alertBodyDescription == value)
                {
                    return;
                }

                _alertBodyDescription = value;
                RaisePropertyChanged(nameof(AlertBodyDescription));
            }
        }

        /// <summary>
        /// Session information available to the dataflow. This is not persisted.
        /// </summary>
        public SessionObjects Session { get; set; }

        /// <summary>
        /// Gets the completed instance of the audience/dataflow associated with this activity, loading it
        /// from the operational database on first use.
        /// </summary>
        public IProcessInstanceDataflow GetCompletedAudienceInstance(Guid? activityID = null)
        {
            try
            {
                // The completed instance is cached after the first successful load. Later calls
                // return it even when a different activityID is passed.
                if (_completedInstance == null
                    && this.ProcessAssociationID != Guid.Empty)
                {
                    // load from system DB that is associated with current activity.
                    var existingInstance = WorkflowHelper.GetCompletedProcessInstance(
                        ConnectionStrings.OperationDatabase,
                        WorkflowAssociationInstanceID,
                        ProcessAssociationID,
                        true) as IProcessInstanceDataflow;

                    if (existingInstance != null)
                    {
                        _completedInstance = existingInstance;
                    }
                }

                // The lookup by the supplied activity ID runs only when the lookup by this
                // instance's own association found nothing, or was skipped because the association
                // ID is empty.
                if (_completedInstance == null && activityID != null)
                {
                    var existingInstance = WorkflowHelper.GetCompletedProcessInstance(
                        ConnectionStrings.OperationDatabase,
                        WorkflowAssociationInstanceID,
                        activityID.Value,
                        true) as IProcessInstanceDataflow;

                    if (existingInstance != null)
                    {
                        _completedInstance = existingInstance;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                // The exception is logged and then rethrown with its original stack, so callers
                // still see the failure.
                throw;
            }

            return _completedInstance;
        }

        /// <summary>
        /// Gets a document database execution context to be used for query execution relating to this audience.
        /// </summary>
        public IExecutionContext GetDocumentDatabaseExecutionContext()
        {
            // The cached context is cleared and reused, so any state from an earlier query is
            // dropped before the next one. Callers must not hold on to results kept in it.
            if (_executionContext != null)
            {
                _executionContext.Clear();
                return _executionContext;
            }

            // A context is only created for a document audience when a document database factory
            // exists. For any other audience this returns null.
            if (this.Audience is DocumentAudience audience
                && this.DatabaseObjects.DocumentDatabaseFactory != null)
            {
                _executionContext =
                    this.DatabaseObjects.DocumentDatabaseFactory.GetDatabaseConnector()
                    .GetNewExecutionContext(
                        audience.OfferHistoryDefinition.DocumentDefinition);
                return _executionContext;
            }

            return null;
        }

        /// <summary>
        /// Gets an output filter based on fulfillments, which can be deferred to the database call or can be translated directly to C# objects.
        /// </summary>
        public IDatabaseRule GetOutputFilter(
            ObservableCollection<FulfillmentInput> fulfillmentInputs,
            TimeSpan? recordLevelWait,
            bool isSandBox,
            bool useInflightOfferHistory)
        {
            try
            {
                // An empty input list gives a null filter, meaning no fulfilment restriction. An
                // input list that is itself null throws here and is rethrown after logging.
                if (fulfillmentInputs.Any() == false)
                {
                    return null;
                }

                // With a single input, the filter from that channel is returned directly, with no
                // wrapping OR rule. Two or more inputs go to the combining branch below.
                if (fulfillmentInputs.Count == 1)
                {
                    // get the source
                    IActionInstance ai = null;
                    // An activity ID alone is not enough. The match also requires the action name,
                    // so a renamed channel falls through to the name-only lookup below.
                    if (fulfillmentInputs[0].SerializedUIActivityID != Guid.Empty)
                    {
                        ai =
                        ActionInstances
                            .Where(ai => ai is IActionInstanceChannelExecution
                                && ai.ProcessAction is ActionChannelExecution
                                && ((ActionChannelExecution)ai.ProcessAction).ActivityID == fulfillmentInputs[0].SerializedUIActivityID
                                && ai.ProcessAction.Name == fulfillmentInputs[0].SerializedActivityName)
                            .FirstOrDefault();
                    }

                    // Name-only fallback. It takes the first channel execution with the same name,
                    // so when several channels share a name, the one earliest in ActionInstances
                    // wins.
                    if (ai == null)
                    {
                        // Without an activity ID, get the first channel that matches by name instead
                        ai =
                        ActionInstances
                            .Where(ai => ai is IActionInstanceChannelExecution
                                && ai.ProcessAction.Name == fulfillmentInputs[0].SerializedActivityName)
                            .FirstOrDefault();
                    }

                    if (ai != null)
                    {
                        IActionInstanceChannelExecution aiActionChEx = ai as IActionInstanceChannelExecution;

                        // get the filter out
                        if (IsDocumentDatabase)
                        {
                            // Document databases get a decision built for the document store,
                            // which takes the in-flight offer history flag. The relational path
                            // below ignores that flag.
                            return aiActionChEx.GetOutputFilterDocDB(
                                fulfillmentInputs[0].InputFulfillmentStates.ToList(),
                                isSandBox,
                                recordLevelWait,
                                useInflightOfferHistory);
                        }

                        return aiActionChEx.GetOutputFilter(
                            fulfillmentInputs[0].InputFulfillmentStates.ToList(),
                            isSandBox,
                            recordLevelWait);
                    }

                    // No channel execution matched the input, so there is no filter to apply and
                    // null is returned.
                    return null;
                }
                else
                {
                    // With several inputs, each channel's filter is ORed into one combined rule. A
                    // record passes if it is in any of the listed fulfilment states of any of the
                    // channels.
                    SelectionRule rule = null;
                    DocumentDatabaseDecision docDBRule = null;

                    foreach (var fInput in fulfillmentInputs)
                    {
                        // get the source
                        IActionInstance ai = null;
                        if (fInput.SerializedUIActivityID != Guid.Empty)
                        {
                            ai =
                            ActionInstances
                                .Where(ai => ai is IActionInstanceChannelExecution
                                    && ai.ProcessAction is ActionChannelExecution
                                    && ((ActionChannelExecution)ai.ProcessAction).ActivityID == fInput.SerializedUIActivityID
                                    && ai.ProcessAction.Name == fInput.SerializedActivityName)
                                .FirstOrDefault();
                        }
                        else
                        {
                            // Without an activity ID, get the first channel that matches by name instead
                            ai =
                            ActionInstances
                                .Where(ai => ai is IActionInstanceChannelExecution
                                    && ai.ProcessAction.Name == fInput.SerializedActivityName)
                                .FirstOrDefault();
                        }

                        if (ai != null)
                        {
                            IActionInstanceChannelExecution aiActionChEx = ai as IActionInstanceChannelExecution;

                            // get the filter out
                            if (IsDocumentDatabase)
                            {
                                DocumentDatabaseDecision ddSource = aiActionChEx.GetOutputFilterDocDB(fInput.InputFulfillmentStates.ToList(), isSandBox, recordLevelWait, useInflightOfferHistory);
                                // The first matched channel supplies the document definition and
                                // catalog ID for the combined decision. Later channels are added
                                // as OR branches under that same definition.
                                if (docDBRule == null)
                                {
                                    docDBRule = new DocumentDatabaseDecision
                                    {
                                        DocumentDefinition = ddSource.DocumentDefinition,
                                        ObjectID = ddSource.DocumentDefinition.DocumentCatalog.Id,
                                        AndOrMode = DecisionRuleAndOr.Or
                                    };
                                }
                                docDBRule.DecisionItems.Add(new DecisionRuleAssociation
                                {
                                    DecisionRule = ddSource,
                                    EvaluationMode = DecisionRuleEvaluation.WhenBranchTaken
                                });
                            }
                            else
                            {
                                SelectionRule ruleSource = aiActionChEx.GetOutputFilter(fInput.InputFulfillmentStates.ToList(), isSandBox, recordLevelWait);
                                // The first source becomes the first criterion and fixes the
                                // resolution level of the combined rule. Each later criterion is
                                // joined with OR. Example: channels A and B give "A-states OR
                                // B-states".
                                if (rule == null)
                                {
                                    rule = new SelectionRule("Filter", ruleSource.ResolutionLevel);
                                    rule.AddCriteria(ruleSource);
                                }
                                else
                                {
                                    rule.AddCriteria(ruleSource).AndOr = AndOr.Or;
                                }
                            }
                        }
                    }

                    // If no input matched a channel, the combined rule was never created and null
                    // is returned, the same as for an empty input list.
                    if (IsDocumentDatabase == true)
                    {
                        return docDBRule;
                    }
                    else
                    {
                        return rule;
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
        /// Whether to override the behaviour of the input database, or not.
        /// </summary>
        [SerializorProperty("isb")]
        public bool IsSandBox { get; set; } = false;

        /// <summary>
        /// If IsSandBox = true, whether to override the behaviour of the input database's Content Selection columns to evaluate true during test mode.
        /// </summary>
        public bool IsTestQueriesInSandBoxEnabled => Audience != null && Audience.AudienceDefinition != null && Audience.AudienceDefinition.ExecuteContentSelectionInTestMode;

        /// <summary>
        /// Returns true if the Execution Database is a Document Database type
        /// </summary>
        public bool IsDocumentDatabase
        {
            get
            {
                return DatabaseObjects.IsDocumentDatabaseMode;
            }
        }

        /// <summary>
        /// Builds the summary results for this instance.
        /// </summary>
        public virtual void BuildSummaryResults(
            SummaryResults summaryResults,
            string operationalConnectionString,
            SummaryActivityResult currentResult,
            List<ActionChannelExecution> actions)
        {
            try
            {
                // Each action is paired with the first action instance of the same name.
                // Instances whose action is not an ActionChannelExecution are passed over.
                foreach (var action in actions)
                {
                    IActionInstanceChannelExecution aiActionChEx = null;
                    foreach (var ai in ActionInstances)
                    {
                        if (ai.ProcessAction is ActionChannelExecution aiAction && aiAction.Name == action.Name)
                        {
                            aiActionChEx = (IActionInstanceChannelExecution)ai;
                            break;
                        }
                    }
                    if (aiActionChEx == null)
                    {
                        // If any action has no matching instance, the whole method returns at
                        // once. Actions later in the list get no summary entry.
                        return;
                    }

                    var fulfillment = new SummaryResultFulfillment
                    {
                        Name = action.Name
                    };
                    currentResult.FulfillmentResults.Add(fulfillment);

                    if (action.Channel != null)
                    {
                        fulfillment.ChannelName = action.Channel.Name;
                    }

                    // Every fulfilment declares one extra output column, "Category". Each state
                    // output fills it with that state's category.
                    fulfillment.AdditionalOutputValues.Add("Category");

                    if (aiActionChEx.Results != null)
                    {
                        var result = aiActionChEx.Results.GetResultSet("Offer counts");
                        if (result != null)
                        {
                            // The overall count is the sum of all "Offer counts" rows. Example:
                            // rows of 120, 30 and 0 give a count of 150.
                            long overallResult = 0;
                            foreach (var row in result.Rows)
                            {
                                overallResult += row.Value;
                            }
                            fulfillment.Count = overallResult;
                        }

                        // Per-state counts are read from the operational database for this channel
                        // execution, not from the in-memory results.
                        var dbContext = new InteractionWorkflowDataContext(operationalConnectionString, false);

                        foreach (var chResult in dbContext.ChannelExecutionResults
                            .Where(res => res.ChannelExecutionID == aiActionChEx.ChannelExecutionID)
                            .ToList())
                        {
                            var channelStateResult = new SummaryResultOutput
                            {
                                Name = chResult.StateName,
                                Count = Convert.ToInt64(chResult.CurrentValue),
                                AdditionalOutputValues = new List<string> { chResult.StateCategory }
                            };

                            // Breakdown XML gives one reporting-group entry for each BreakDown
                            // element that has both an "n" (name) and a "c" (count) attribute. A
                            // count that is not a valid long is skipped and does not fail the
                            // summary.
                            var doc = ContextHelper.ConvertStringtoXML(chResult.BreakdownResults);

                            // reporting group value and count
                            if (doc != null)
                            {
                                foreach (var xeBreakdown in doc.Elements("BreakDown"))
                                {
                                    if (xeBreakdown.Attribute("n") != null
                                        && xeBreakdown.Attribute("c") != null)
                                    {
                                        if (long.TryParse(xeBreakdown.Attribute("c").Value,
                                            out var count) == true)
                                        {
                                            channelStateResult.Breakdowns.Add(new SummaryResultOutput
                                            {
                                                Name = xeBreakdown.Attribute("n").Value,
                                                Count = count
                                            });
                                        }
                                    }
                                }
                            }

                            fulfillment.StateOutputs.Add(channelStateResult);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void PopulateFulfillmentReportingTable(
            rep_WorkflowActivity repActivity,
            List<ActionChannelExecution> actions)
        {
            // Start and completion times come from this instance's own timestamps, not from the
            // actions.
            repActivity.DateStarted = this.InitialisedTimeStamp;
            repActivity.DateCompleted = this.LastEventTimeStamp;
            repActivity.ActivityInstanceID = ID;

            foreach (var action in actions)
            {
                IActionInstanceChannelExecution aiActionChEx = null;
                foreach (var ai in ActionInstances)
                {
                    if (ai is IActionInstanceChannelExecution
                        && ai.ProcessAction.Name == action.Name)
                    {
                        aiActionChEx = (IActionInstanceChannelExecution)ai;
                        break;
                    }
                }
                // If an action has no matching instance, the method returns, and fulfilments for
                // the actions after it are not added.
                if (aiActionChEx == null)
                {
                    return;
                }

                if (aiActionChEx.Results != null)
                {
                    var result = aiActionChEx.Results.GetResultSet("Offer counts");
                    long overallResult = 0;
                    foreach (var row in result.Rows)
                    {
                        overallResult += row.Value;
                    }

                    // The activity's output count is overwritten for each action, so it ends up
                    // holding the count of the last action that has results.
                    repActivity.OutputCount = overallResult;

                    var repFulfillment = new rep_Fulfillment
                    {
                        ActivityID = repActivity.ActivityID,
                        WorkflowAssociationInstanceID = repActivity.WorkflowAssociationInstanceID,
                        ActivityInstanceID = ID,
                        ChannelExecutionID = aiActionChEx.ChannelExecutionID,
                        ChannelName = action.Channel.Name,
                        ChannelType = action.Channel.DeliveryMethod,
                        OfferChannelName = action.Name,
                        OutputCount = overallResult
                    };

                    if (action.OfferTemplate != null)
                    {
                        repFulfillment.TemplateName = action.OfferTemplate.Name;
                    }

                    repActivity.Fulfillments.Add(repFulfillment);
                }

                // Failures in a channel's own reporting tables are logged and swallowed, so one
                // channel cannot stop the others from being reported.
                try
                {
                    aiActionChEx.PopulateReportingTables(repActivity);
                }
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Event raised at progress check points, where pausing and retrying is possible.
        /// </summary>
        public event EventHandler OnStartProgressCheckPoint;

        /// <summary>
        /// Called automatically before the final update steps happen where a pause can occur.
        /// </summary>
        protected override bool ConfirmContinuationBeforeFinalStep()
        {
            return RaiseStartProgressCheckPoint();
        }

        /// <summary>
        /// Called directly by actions when progress checks should run. Returns false when a pause or stop was requested.
        /// </summary>
        public bool RaiseStartProgressCheckPoint()
        {
            // With no subscriber there is nothing that can request a pause or stop, so the step
            // always continues.
            if (this.OnStartProgressCheckPoint == null)
            {
                return true;
            }

            // Subscribers run first and may set the pause or stop request. The flags are read only
            // after the event returns.
            this.OnStartProgressCheckPoint(this, EventArgs.Empty);

            // Pause is checked before stop. When both are requested, the instance is marked Paused
            // rather than left in its current state.
            if (this._requestPause == true)
            {
                this.CurrentState = ProcessState.Paused;
                return false;
            }
            if (this._requestStop == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called during query retry loops when progress checks should run. Returns true when a pause was requested.
        /// </summary>
        protected override bool GetQueryRetryCancellationStatus()
        {
            // This has the opposite sense to RaiseStartProgressCheckPoint: true means cancel the
            // retry loop. Only a pause cancels it, and a stop request alone does not.
            if (this.OnStartProgressCheckPoint == null)
            {
                return false;
            }

            this.OnStartProgressCheckPoint(this, EventArgs.Empty);

            if (this._requestPause == true)
            {
                this.CurrentState = ProcessState.Paused;
                return true;
            }

            return false;
        }

        protected override void InitializeActions()
        {
            base.InitializeActions();

            var template = this.Process;
            if (template?.Actions == null)
            {
                return;
            }

            // Catch any activities that attempt to run without the connector plugin installed, and provide a
            // friendly error message instead of an 'object reference not set to an instance of an object' error.
            var missingConnectorPlugins = new List<string>();

            // Every channel action with no channel is collected first, so a single error lists all
            // affected actions rather than only the first one found.
            foreach (var action in template.Actions)
            {
                if (action is ActionChannelExecution aChannelEx && aChannelEx.Channel == null)
                {
                    // An unnamed action is listed under the localised "unnamed" label, so the
                    // error message still counts it.
                    var actionName = string.IsNullOrEmpty(aChannelEx.Name)
                        ? PelneRex.Shared.Globalization.Shared.UnnamedAction
                        : aChannelEx.Name;

                    missingConnectorPlugins.Add(actionName);
                }
            }

            if (missingConnectorPlugins.Count == 0)
            {
                return;
            }

            // The error is written to the activity log before it is thrown, so it shows in this
            // activity's log even if a caller handles the exception.
            var exceptionCaught = DataflowException.DataflowReferencesDeprecatedConnectorPlugin(string.Join(", ", missingConnectorPlugins));
            LogCurrentActivity(exceptionCaught.Message);
            throw exceptionCaught;
        }

        /// <summary>
        /// Reconciles the expected <see cref="DataflowTemplate"/> Contact Table against its
        /// physical table, adding any column the table is missing.
        /// </summary>
        internal void EnsureContactTableColumns()
        {
            // One-shot guard. It is set only after a document database is detected, after the
            // table is found complete, or after the add-column queries have run. Every other exit,
            // including a failure, leaves it false, so the next call tries again.
            if (_contactTableColumnsEnsured == true)
            {
                return;
            }

            try
            {
                // Document databases have no relational contact table, so the check is marked done
                // straight away and never repeated.
                if (IsDocumentDatabase)
                {
                    _contactTableColumnsEnsured = true;
                    return;
                }

                // Only a dataflow template whose output definition is a DataflowTemplateDefinition
                // with a resolution level has a contact table to reconcile. This exit leaves the
                // guard unset, so a later call checks again once the audience or definition is in
                // place.
                if ((Audience as DataflowTemplate)?.OutputDefinition is not DataflowTemplateDefinition definition
                    || definition.ResolutionLevel is null)
                {
                    return;
                }

                // The expected table is built from this instance's ID, so each process instance
                // compares against its own dataflow table in the write schema.
                var expected = CampaignOutputHelper.GetContactHistoryTable(
                    CampaignOutputHelper.GetDataflowTableName(this.InstanceID), definition,
                    this.QueryGenerator.WriteSchema, this.QueryGenerator, this.IsDataConnectorAudience);

                var physicalColumns = this.DatabaseObjects.DatabaseMapping.GeTableColumns(expected.Schema, expected.TableName);
                // A null or empty column list is treated as "no table yet". The guard stays false
                // because the table may be created later in this run, and the check should then
                // run against it.
                if (physicalColumns == null || physicalColumns.Count == 0)
                {
                    // Nothing physical to compare against: there is nothing to reconcile here.
                    return;
                }

                // Columns are matched by exact, case-sensitive name. A physical column that
                // differs only in case from the expected one counts as missing and will be passed
                // to the add-column step.
                var missing = expected.DatabaseColumns.Any(col =>
                    physicalColumns.Any(cc => cc.ColumnName == col.ColumnName) == false);
                if (missing == false)
                {
                    _contactTableColumnsEnsured = true;
                    return;
                }

                PrimaryKeyIndex indexedField = null;
                // The index key prefers the default table's primary key and falls back to the
                // resolution key's column. If both are empty, no unique index is requested with
                // the new columns.
                string primaryKey = definition.ResolutionLevel.DefaultTable.PrimaryKey;
                if (string.IsNullOrEmpty(primaryKey))
                {
                    primaryKey = definition.ResolutionLevel.ResolutionKey?.ColumnName;
                }

                // The composite index on (process ID field, key) is requested only when outputs
                // are unique on the resolution key. Otherwise duplicate keys per process would
                // break a unique index.
                if (string.IsNullOrEmpty(primaryKey) == false
                    && ((DataflowTemplate)Audience).AreOutputsUniqueOnResolutionKey())
                {
                    indexedField = new PrimaryKeyIndex(new List<string> { definition.ProcessIDField, primaryKey });
                }

                LoggerHelper.Log(
                    $"[27919] '{ActivityName}': contact table '{expected.TableName}' is missing " +
                    $"column(s) expected by this build; reconciling before the action reads it.",
                    TraceEventType.Warning);

                var queries = CampaignOutputHelper.GetTableConstructionQueries_AddNewColumns(
                    expected,
                    this.DatabaseObjects,
                    indexedField,
                    null,
                    new List<DatabaseIndex>(),
                    new List<string>());

                // The guard is set only after the queries execute without throwing. A failed
                // execution is logged by the catch below, and the next call attempts the
                // reconciliation again.
                MainDatabase.Execute(queries);
                _contactTableColumnsEnsured = true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }
    }
}
