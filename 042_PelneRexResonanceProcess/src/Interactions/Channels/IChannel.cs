namespace PelneRex.Resonance.Process.Interactions.Channels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Xml.Linq;
    using ExecutionWindows;
    using global::PelneRex.Shared.Storage;
    using global::PelneRex.Shared.HealthCheck;
    using Offers;
    using Parameter;
    using QueryGenerator;
    using Resonance;
    using Resonance.Attribute;
    using Resonance.DatabaseMapping;
    using Resonance.DatabaseObjects;
    using global::PelneRex.Shared.Serialization;
    using Shared;
    using global::PelneRex.Shared.ClientAccess;
    using global::PelneRex.Shared.Commands;
    using global::PelneRex.Shared.DataModels.Client;
    using global::PelneRex.Shared.Order;
    using global::PelneRex.Shared.SessionStorage;
    using global::PelneRex.Shared.TaskManager;
    using Workflow;
    using WorkflowInteraction;

    /// <summary>
    /// Represents an engagement channel.
    /// </summary>
    public interface IChannel : IConfigurationCollectionItem, IValidateDatabaseObjects,
        IChannelConnection, IChannelIsEnabled, IPerformOfflineConfiguration
    {
        /// <summary>
        /// Gets the Delivery Method (e.g. 'AE', 'Email', 'Facebook', 'SMS', 'Twitter', etc.).
        /// </summary>
        /// <value>Name of the channel icon file (e.g. "Email.png" or "SMS.png").</value>
        string DeliveryMethod { get; }

        /// <summary>
        /// Gets or sets a value indicating whether IsDefault.
        /// </summary>
        bool IsDefault { get; set; }

        /// <summary>
        /// Gets a value indicating whether this is a template-based channel.
        /// </summary>
        bool RequiresTemplate { get; }

        /// <summary>
        /// Gets a value indicating whether this is a broadcast channel.
        /// </summary>
        /// <value>
        ///    <c>true</c> if this instance is a broadcast channel; otherwise, <c>false</c>.
        /// </value>
        bool IsBroadcastChannel { get; }

        /// <summary>
        /// Gets a value indicating whether a dynamic region regionLanguageCode attribute is supported
        /// for the given channel type.
        /// </summary>
        bool IsRegionLanguageCodeAttributeSupported { get; }

        /// <summary>
        /// When true, the external service is called while the channel executes.
        /// </summary>
        bool CallExternalService { get; set; }

        WebService ExternalService { get; set; }

        /// <summary>
        /// When true, a failure of the external service fails the whole execution.
        /// </summary>
        bool FailOnExternalServiceFailure { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the validate update is required.
        /// </summary>
        bool IsValidationUpdateRequired { get; set; }

        /// <summary>
        /// Gets a value indicating whether the channel requires Database objects.
        /// </summary>
        /// <value>true if the subclass requires Database objects.</value>
        bool RequiresDatabaseObjects { get; }

        /// <summary>
        /// Gets a value indicating whether the channel instance supports test fulfillment.
        /// </summary>
        bool SupportsTestFulfillment { get; }

        /// <summary>
        /// Built-in states a record moves through when this channel fulfils it.
        /// </summary>
        FulfillmentStateFlow ChannelFulfillmentStates { get; }

        FulfillmentStateFlow ChannelFulfillmentMetrics { get; }

        FulfillmentStateFlow CustomStates { get; set; }

        /// <summary>
        /// Joins metrics and states into one flow. The targeted state can be left out, as in
        /// collated summaries.
        /// </summary>
        FulfillmentStateFlow GetCombinedMetricsAndStates(bool excludeTargetedState);

        List<ReportMetric> GetReportingMetrics();

        /// <summary>
        /// Adds to metrics the fulfilment metrics behind the given reporting metrics.
        /// </summary>
        void GetFulfillmentMetricsForReportingMetrics(List<ReportMetric> reportingMetrics, ref List<IFulfillmentMetric> metrics);

        /// <summary>
        /// Gets the total for the metric from the list of state results.
        /// </summary>
        /// <param name="metric">The metric to get the total of.</param>
        /// <param name="stateReults">The set of statistics for the report.</param>
        /// <returns>Returns the total.</returns>
        FulfillmentStateResults GetReportingMetricResult(ReportMetric metric, List<FulfillmentStateResults> stateReults);

        bool IsExternalServiceSupported { get; }

        /// <summary>
        /// Gets a value to indicate if a channel requires or supports WebAdaptors.
        /// </summary>
        bool IsWebAdaptorSupported { get; }

        /// <summary>
        /// Gets a value to indicate if the channel supports the warning threshold.
        /// </summary>
        bool IsWarningThresholdSupported { get; }

        bool IsURLShortenerWebAdaptorSupported { get; }

        bool HasURLShortenerAdaptor { get; }

        bool AreExecutionWindowsSupported { get; }

        bool EnableGlobalExecutionWindowOverride { get; set; }

        ObservableCollection<ExecutionWindow> ExecutionWindows { get; set; }

        /// <summary>
        /// Shortens an address and reuses any entry already in currentShortenedUrls. An empty
        /// opsConnectionString is the default.
        /// </summary>
        string ShortenURL(string address, List<ShortenedURL> currentShortenedUrls, string opsConnectionString="");

        ObservableCollection<WebAnalytics.IWebAdaptor> WebAdaptors { get; set; }

        /// <summary>
        /// When false, SynchroniseData and DataSynchronisationSchedule do not apply.
        /// </summary>
        bool SupportsDataSynchronisation { get; }

        TaskScheduleDetails DataSynchronisationSchedule { get; set; }

        /// <summary>
        /// Overrides how many days a fulfilment stays active. Null keeps the default.
        /// </summary>
        double? NoDaysFulfillmentActiveOverride { get; set; }

        bool HasNameChanged { get; set; }

        /// <summary>
        /// Chooses where the channel icon comes from. Default keeps the default behaviour.
        /// </summary>
        ChannelIconSource IconSource { get; set; }

        object RequestCommand(IWorkflowCommand command, out Exception exception);

        /// <summary>
        /// Synchronises channel data for the active fulfilment activities, using the suppression
        /// table and the task details.
        /// </summary>
        void SynchroniseData(
            InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, 
            XElement taskDetails);

        /// <summary>
        /// Checks the channel before a synchronisation task runs. The result tells whether the task
        /// may go on.
        /// </summary>
        bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects);

        /// <summary>
        /// Runs before an execution status is updated, using the execution details.
        /// </summary>
        bool PreUpdateExecutionStatus(XElement channelExecutionDetails);

        /// <summary>
        /// Marks the channel execution as no longer active for this channel.
        /// </summary>
        void DeactivateChannelExecution(ChannelExecution channelExecution);

        /// <summary>
        /// Method to get all Attributes associated with email URLS
        /// </summary>
        /// <param name="channelExecution">ChannelExecution</param>
        /// <param name="attrRPContactID">The RPContactID Attribute</param>
        /// <returns>List of Url Attributes</returns>
        List<URLAttribute> GetURLAttributesForLink(string opsConnection, ChannelExecution channelExecution, string linkAddress, IAttribute attrRPContactID, OfferContext offerContext, Guid clientID, bool isTest);

        /// <summary>
        /// Does the same as the overload above, but takes an embedded link rather than a link
        /// address.
        /// </summary>
        List<URLAttribute> GetURLAttributesForLink(string opsConnection, ChannelExecution channelExecution, EmbeddedLink link, IAttribute attrRPContactID, OfferContext offerContext, Guid clientID, bool isTest);

        /// <summary>
        /// Returns validation messages for the runtime template. An empty list means no problems
        /// were found.
        /// </summary>
        List<string> ValidateRuntimeTemplate(string executionName, Offer offer, Interactions.Workflow.IInteractionActivity activity);

        /// <summary>
        /// Validates a test send definition for the template and reports the problem in message.
        /// </summary>
        bool ValidateListenerSendDefinition(TestSendDefinition sendDefinition, IOfferTemplate template, out string message);

        /// <summary>
        /// Method to initialize all fulfillment states.
        /// </summary>
        void InitializeFulfillmentStates();

        /// <summary>
        /// Loads the channel configuration from the XML with the given session objects.
        /// </summary>
        void Initialize(XElement elemConfig, SessionObjects sessionObjects);

        event WorkflowCommandHandler OnCommandRequest;

        /// <summary>
        /// Check this before calling Resubscribe.
        /// </summary>
        bool IsResubscribeSupported { get; }

        /// <summary>
        /// Resubscribes contacts by adding them to the resubscribe list.
        /// </summary>
        /// <param name="contactKeys">A list of remote contact keys.</param>
        /// <returns>The number of contacts resubscribed.</returns>
        int Resubscribe(List<string> contactKeys);

        string ChannelLabel { get; }
        object Icon { get; set; }

        CollectionAttachment IconRawImage { get; set; }

        ParameterList<IParameter> RuleParameters { get; }

        bool IsCleanupProcessedFilesSupported { get; }

        /// <summary>
        /// Overrides the retention period for processed files. Null keeps the default.
        /// </summary>
        int? ProcessedFilesRetentionPeriodOverride { get; set; }

        /// <summary>
        /// Removes processed files older than the retention period.
        /// </summary>
        void CleanupProcessedFiles(int retentionPeriod);

        bool IsCallbackServiceSupported { get; }

        /// <summary>
        /// When true, callback data may be imported into more than one destination.
        /// </summary>
        bool IsCallbackServiceMultiImportDestinationsSupported { get; }

        /// <summary>
        /// Retrieves the data that will be imported into DB.
        /// </summary>
        /// <param name="source">An optional source token, e.g. for MS AE it is the name of a custom field, 'ch/guid' is for the overall channel.</param>
        /// <returns>The data to import.</returns>
        IEnumerable<IChannelCallbackServiceData> GetCallbackServiceData(string source);

        /// <summary>
        /// Returns a relational data table based on the Channel's inbuilt definition, for importing Callback data.
        /// </summary>
        /// <param name="queryGenerator">Query generator, to convert data type.</param>
        /// <returns>The data table definition.</returns>
        DatabaseTable GetCallbackServiceDatabaseTable(IQueryGenerator queryGenerator);

        /// <summary>
        /// Returns the collection of relational data tables based on the Channel's inbuilt definition, for importing Callback data.
        /// </summary>
        /// <param name="queryGenerator">Query generator, to convert data type.</param>
        /// <returns>The data table definition.</returns>
        IEnumerable<DatabaseTable> GetCallbackServiceDatabaseTables(IQueryGenerator queryGenerator);

        /// <summary>
        /// Returns the type of the record imported by the given ImportDestination
        /// Used when multi destinations for database import is supported
        /// and must be overriden by the channel providing multi destinations support
        /// </summary>
        Type GetCallbackServiceImportDestinationType(string importDestinationName);

        /// <summary>
        /// Document database collection that callback data is imported into.
        /// </summary>
        string CallbackServiceDocDbCollectionName { get; }

        /// <summary>
        /// Collection names used when there are several import destinations.
        /// </summary>
        string[] CallbackServiceDocDbCollectionNames { get; }

        /// <summary>
        /// Get a list of any other channel dependencies which use document database
        /// </summary>
        /// <returns>List of plug-ins which this channel depends on</returns>
        List<FileStorageItem> GetDependencyFileItems();

        /// <summary>
        /// Set a list of any other channel dependencies (If applicable)
        /// </summary>
        void SetDependencyFileItems(List<FileStorageItem> deps);

        /// <summary>
        /// Runs the named offline configuration operation on the channel (OfflineChannelConfigurationJob).
        /// No channel reads the operations connection string, so none is handed on.
        /// </summary>
        string PerformOfflineChannelConfiguration(string operationType, string arguments)
            => PerformOfflineConfiguration(string.Empty, operationType, arguments);
    }
}
