namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using System;
    using System.Collections.Generic;
    using global::PelneRex.Resonance.Decisions;
    using global::PelneRex.Resonance.Process.Base.ProcessInstance;
    using global::PelneRex.Resonance.Process.Dataflow.ProcessAction;
    using global::PelneRex.Resonance.Process.Interactions.Channels;
    using global::PelneRex.Resonance.Process.Interactions.Workflow;
    using global::PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
    using global::PelneRex.Resonance.Process.Triggers;
    using global::PelneRex.Resonance.Process.WorkflowInteraction;
    using global::PelneRex.Resonance.SelectionRules;
    using global::PelneRex.Resonance.Shared;
    using global::PelneRex.Resonance.Web.Shared.Queues;
    using global::PelneRex.Shared.Commands;
    using global::PelneRex.Shared.ContentManagement;
    using global::PelneRex.Shared.Serialization;
    using Resonance.DatabaseMapping;
    using Resonance.DatabaseObjects;
    using Resonance.DatabaseObjects.TableJoin;
    using Resonance.DataSampler;
    using Shared;
    using global::PelneRex.Shared.DataModels.Reporting;

    /// <summary>
    /// Contract for an action instance that runs one channel execution of an offer, from filtering
    /// the audience to reporting and asset cleanup.
    /// </summary>
    public interface IActionInstanceChannelExecution : IActionInstance
    {
        /// <summary>
        /// Identifies the channel execution record. It is set once CreateNewExecutionRecord has
        /// stored the record.
        /// </summary>
        int ChannelExecutionID { get; set; }

        int OfferExecutionID { get; set; }

        /// <summary>
        /// Shared with an earlier instance when CloneSharedOfferAssets copies it, so that asset
        /// deletion is scheduled only once.
        /// </summary>
        int OfferTemplateInstanceID { get; set; }

        /// <summary>
        /// Writes this execution's results into the given reporting activity row.
        /// </summary>
        void PopulateReportingTables(rep_WorkflowActivity repActivity);

        string GenerateContentTag(ISerializor embeddedObject, bool isHTML, bool isTestFulfillment, IContentFormat contentFormat);

        string GenerateRegionTag(string innerContent, string regionName, string regionDescription, bool isEntireContent);

        /// <summary>
        /// Builds the rule that picks the records to send from the given fulfilment states. A null
        /// recordLevelWait means no per-record wait is passed to the filter.
        /// </summary>
        SelectionRule GetOutputFilter(List<FulfillmentStateItem> fulfillmentStates, bool isSandBox, TimeSpan? recordLevelWait);

        /// <summary>
        /// Document database counterpart of GetOutputFilter. useInflightOfferHistory also lets
        /// offer history that is still in flight be considered.
        /// </summary>
        DocumentDatabaseDecision GetOutputFilterDocDB(List<FulfillmentStateItem> fulfillmentStates, bool isSandBox, TimeSpan? recordLevelWait, bool useInflightOfferHistory);

        SelectionRule GetOfferFilter();

        /// <summary>
        /// Join that lets the offer history table at the dataflow's resolution level override the
        /// default history source.
        /// </summary>
        TableJoinSimple GetOfferHistoryOverrideJoin(
            ResolutionLevel dataflowResolution,
            DatabaseTable offerHistoryTable);

        TableJoinMultiple GetOfferHistoryMetaOverrideJoin(ResolutionLevel dataflowResolution);

        /// <summary>
        /// Creates the execution record in the given starting status. ChannelExecutionID depends on
        /// this record.
        /// </summary>
        void CreateNewExecutionRecord(ChannelExecutionStatus initialStatus);

        /// <summary>
        /// Check if offer level attributes are defined for database export attributes
        /// Or export attributes are displayed in a form.
        /// </summary>
        bool IsOverrideChannelExportSettingsEnabled { get; }

        /// <summary>
        /// Returns true if file export of records are required
        /// </summary>
        bool IsFileExportRequired_ChannelOverride { get; }

        /// <summary>
        /// Returns true if selected count is required
        /// </summary>
        bool IsSelectedCountRequired { get; }

        /// <summary>
        /// Time the action is stamped with, kept settable so that every step of one execution can
        /// share it.
        /// </summary>
        DateTime ActionTimestamp { get; set; }

        /// <summary>
        /// Returns the select attributes required for the channel execution.
        /// </summary>
        /// <returns>IDatabaseSampler</returns>
        IDatabaseSampler GetSelectAttributes();

        /// <summary>
        /// Returns true if document database is enabled, false true if document database is off.
        /// </summary>
        /// <value>True if the document database is enabled.</value>
        bool IsDocumentDatabase { get; }

        /// <summary>
        /// Gets a list of export attributes for the channel execution
        /// </summary>
        /// <param name="channel">Channel instance</param>
        /// <param name="action">The channel execution action</param>
        /// <param name="resolution">The resolution level for retrieving the attributelist</param>
        /// <param name="audienceDefinition">The audience definition for the channel execution</param>
        /// <returns>List of export attributes</returns>
        List<PelneRex.Resonance.Shared.ExportAttribute> GetExecutionAttributeList(IChannelDataflow channel, ActionChannelExecution action, IDatabaseResolution resolution, IAudienceDefinition audienceDefinition);

        void PlayEmbeddedInstance();

        /// <summary>
        /// Record count after deduplication. It stays null when no dedupe count has been worked
        /// out.
        /// </summary>
        long? DedupeCount { get; set; }

        /// <summary>
        /// Sends to the test recipients of the definition instead of the live audience.
        /// maintainSharedOfferAssets decides whether assets shared with other executions are kept.
        /// </summary>
        void Play_TestFulfillment(TestSendDefinition testSendDefinition, string opsConnection, bool maintainSharedOfferAssets);

        /// <summary>
        /// Queues an operational trigger activity so it can be played later through the given
        /// command invoker.
        /// </summary>
        void StageOperationalActivity(DatabaseConnectionDetails databaseConnectionDetails, TriggerOperational trigger, OperationalTriggerActivity lisActivity, int workflowAssociationInstanceID, IWorkflowCommandInvoker commandInvoker);

        /// <summary>
        /// Processes the messages for one operational trigger. The returned flag is the result of
        /// that run.
        /// </summary>
        bool Play_OperationalActivity(OperationalTriggerMessages triggerMessage, ListenerChannelExecution channelExecutionArgs);

        /// <summary>
        /// Blocks until the work tracked by the queue message has finished.
        /// </summary>
        void WaitForCompletion(QueueMessage message);

        void InvalidateSendConfirmation();

        /// <summary>
        /// Removes the offer assets made for this execution, unless persistOfferAssets asks for
        /// them to be kept.
        /// </summary>
        void CleanUpAssets(bool persistOfferAssets);

        /// <summary>
        /// THIS SHOULD ONLY BE CALLED BY PROCESS ACTION CHANNEL EXECUTION.
        /// Designed for use by channels using shared offer assets (e.g. a web channel where
        /// the offer version number is also the webprint version).
        /// Provided a previous ActionInstance from the same parent process (i.e. offer), 
        /// the OfferAssetIDs and OfferTemplateInstanceID will be cloned from the given ActionInstance
        /// so that deletion occurs only once.
        /// The previous ActionInstance must be fully complete (i.e. InstanceStatus = InstanceIsComplete)
        /// for the members to be copied.
        /// The OfferAssetIDs and OfferTemplateInstanceID will also be set in the previous
        /// ActionInstance if they do not already exist,
        /// so that deletion scheduling occurs only once.
        /// </summary>
        void CloneSharedOfferAssets(IActionInstanceChannelExecution previousActionInstance);

        /// <summary>
        /// Called when the interaction finishes, with the queries to run at that point.
        /// </summary>
        void OnInteractionComplete(List<string> queries);

        /// <summary>
        /// Used as the main RecordProcessor for ProcessAttributeXML
        /// In addition it provides optimisation so that future calls to ProcessAttributeXML
        /// with the same argument (i.e. offer-based) will skip the step to build the offer attribute list cache.
        /// </summary>
        /// <param name="expAttr">The export attribute XML.</param>
        /// <param name="dataflow">The dataflow being processed.</param>
        /// <param name="offerFilter">The offer filter.</param>
        void ProcessAttributeXML(ExportAttribute expAttr, DataflowTemplate dataflow, SelectionRule offerFilter);
        /// <summary>
        /// Stages the operational activity again for the given process instance.
        /// </summary>
        void RestageOperationalActivity(ProcessInteractionActionInstance processInstance);
    }
}
