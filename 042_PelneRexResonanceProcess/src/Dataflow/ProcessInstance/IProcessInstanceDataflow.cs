namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Base.ProcessInstance;
    using DatabaseObjects.TableJoin;
    using Resonance.DatabaseMapping.DocumentDatabase;
    using Interactions;
    using Interactions.Web;
    using Interactions.Workflow;
    using ProcessAction;
    using QueryGenerator;
    using Resonance;
    using Resonance.DatabaseMapping;
    using SelectionRules;
    using Shared;
    using WorkflowInteraction;
    using global::PelneRex.Shared.DataModels.Reporting;
    using global::PelneRex.Shared.SessionStorage;

    /// <summary>
    /// Represents IProcessInstanceDataflow.
    /// </summary>
    public interface IProcessInstanceDataflow : IProcessInstance
    {
        /// <summary>
        /// Filter inherited from the parent process that limits this instance's records.
        /// </summary>
        IDatabaseRule ParentProcessFilter { get; set; }

        /// <summary>
        /// Filter that limits records on re-entry to the records of the current iteration.
        /// </summary>
        IDatabaseRule ReEntryIterationFilter { get; set; }

        IDatabaseRule ChainIterationFilter { get; set; }

        /// <summary>
        /// True when this instance is part of a rejoin chain. ChainIterationFilter then applies.
        /// </summary>
        bool IsInRejoinChain { get; set; }

        IAudience Audience { get; }

        /// <summary>
        /// Sets the audience returned by the Audience property.
        /// </summary>
        void SetAudience(IAudience audience);

        /// <summary>
        /// Gets OutputFilter.
        /// </summary>
        IDatabaseRule GetOutputFilter(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta);

        /// <summary>
        /// Fulfilment version of GetOutputFilter. Records can wait for recordLevelWait before they
        /// count, and the sandbox or in-flight history may be used.
        /// </summary>
        IDatabaseRule GetOutputFilter(ObservableCollection<FulfillmentInput> fulfillmentInputs, TimeSpan? recordLevelWait, bool isSandBox, bool useInflightOfferHistory);

        /// <summary>
        /// Filter over the metadata outputs for the given inputs.
        /// </summary>
        IDatabaseRule GetMetadataOutputFilter(ObservableCollection<DataflowInput> inputSamples, ObservableCollection<MetadataInput> inputMeta);

        /// <summary>
        /// The flag which identifies if the Dataflow should query the sandbox test data/queries
        /// </summary>
        bool IsSandBox { get; set; }

        /// <summary>
        /// True when test queries may run against the sandbox.
        /// </summary>
        bool IsTestQueriesInSandBoxEnabled { get; }

        /// <summary>
        /// Returns true if document database is enabled, false true if document database is off.
        /// </summary>
        /// <value>True if the document database is enabled.</value>
        bool IsDocumentDatabase { get; }

        /// <summary>
        /// Adds this dataflow's results for the given channel actions to the summary results,
        /// reading from the operational connection.
        /// </summary>
        void BuildSummaryResults(SummaryResults summaryResults, string operationalConnectionString, SummaryActivityResult currentResult, List<ActionChannelExecution> actions);

        void PopulateFulfillmentReportingTable(rep_WorkflowActivity repActivity, List<ActionChannelExecution> actions);

        /// <summary>
        /// Finds the completed audience instance for the given activity. A null activityID leaves
        /// the choice to the implementation.
        /// </summary>
        IProcessInstanceDataflow GetCompletedAudienceInstance(Guid? activityID = null);

        /// <summary>
        /// Gets or sets InteractionID.
        /// </summary>
        Guid InteractionID { get; set; }

        /// <summary>
        /// Gets or sets WorkflowAssociationID.
        /// </summary>
        Guid WorkflowAssociationID { get; set; }

        /// <summary>
        /// Gets or sets TriggerExecutionID.
        /// </summary>
        int TriggerExecutionID { get; set; }

        /// <summary>
        /// Gets or sets InteractionName.
        /// </summary>
        string InteractionName { get; set; }

        /// <summary>
        /// Gets or sets ActivityName.
        /// </summary>
        string ActivityName { get; set; }

        /// <summary>
        /// Gets or sets WorkflowType.
        /// </summary>
        string WorkflowType { get; set; }

        /// <summary>
        /// True when the audience is supplied by a data connector.
        /// </summary>
        bool IsDataConnectorAudience { get; }

        /// <summary>
        /// Gets or sets AssociationName.
        /// </summary>
        string AssociationName { get; set; }

        /// <summary>
        /// Gets or sets SandboxDetailsTableEnabled.
        /// </summary>
        bool SandboxDetailsTableEnabled { get; set; }

        /// <summary>
        /// Flags a demo licence. Implementations may limit behaviour when it is set.
        /// </summary>
        bool IsDemoLicense { get; set; }

        /// <summary>
        /// Gets or sets the Native Real-time API details properties if the interaction is a real-time API.
        /// </summary>
        APIServiceDetails RealtimeAPIDetails { get; set; }

        /// <summary>
        /// Raised when the start progress checkpoint is reached.
        /// </summary>
        event EventHandler OnStartProgressCheckPoint;

        /// <summary>
        /// Raises OnStartProgressCheckPoint. The returned flag is the outcome of raising it.
        /// </summary>
        bool RaiseStartProgressCheckPoint();

        Guid? ParentDataflowActivityID { get; set; }

        /// <summary>
        /// Called when the interaction this dataflow belongs to has finished.
        /// </summary>
        void OnInteractionComplete();

        /// <summary>
        /// Gets or sets ClientID.
        /// </summary>
        Guid? ClientID { get; set; }

        SessionObjects Session { get; set; }

        /// <summary>
        /// Gets or sets AutoComplete.
        /// </summary>
        bool AutoComplete { get; set; }

        /// <summary>
        /// The active database ID on the gateway instance
        /// </summary>
        Guid DatabaseID { get; }

        /// <summary>
        /// Returns the database execution context
        /// </summary>
        IExecutionContext GetDocumentDatabaseExecutionContext();

        /// <summary>
        /// Gets or sets the Alert Subject string.
        /// </summary>
        string AlertSubjectOverride { get; set; }

        /// <summary>
        /// Gets or sets the Alert Body Subject (i.e. the Alert Mail Subject string).
        /// </summary>
        string AlertBodySubject { get; set; }

        /// <summary>
        /// Gets or sets the Alert Body Alert Description.
        /// </summary>
        string AlertBodyDescription { get; set; }
    }
}
