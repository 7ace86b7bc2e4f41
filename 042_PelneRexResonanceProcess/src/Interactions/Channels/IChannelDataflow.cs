using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.QueryGenerator;
using DocumentFormat.OpenXml.Spreadsheet;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// A channel that supports a dataflow in principle; that is, either a channel that can both receive and send data at once (e.g. Data Extract and Synch channels),
    /// or a channel that can send data (e.g. email, SMS, print).
    /// 
    /// We use this interface to add support for crosschannel dataflows later:  if a channel does not implement this, it means that crosschannel dataflows will
    /// always fail at the point where a runtime message would otherwise be sent (the channel will instead report "This channel does not support receiving runtime data").
    /// Email and SMS channels can be set to listen for messages, so while they don't *REQUIRE* a dataflow to be specified (e.g. you could have a standalone email
    /// campaign or server-to-server adaptor exported email channel), you can if you want to add support to an email channel for a crosschannel dataflow.  This is
    /// very generic.
    ///
    /// Ad this interface to channel that supports crosschannel dataflows in some capacity.
    /// </summary>
    public interface IChannelDataflow : IChannel
    {
        /// <summary>
        /// The action represents the runtime state of the channel (the, well, action).
        /// </summary>
        IActionInstance GetActionInstance();

        /// <summary>
        /// The filter to apply to the message stream from an associated dataflow, nominally the main sendable
        /// merge list condition.  One way or another (hard-coded, or using some advanced NOT-IN subquery, or a scratch list or
        /// something), the action instance has to use this to filter the items it actually receives on runtime.
        /// </summary>
        IDatabaseRule DefaultFilter { get; set; }

        /// <summary>
        /// Wether or not this channel supports test seeds.
        /// </summary>
        bool SupportsSeeds { get; }

        /// <summary>
        /// Wether or not this channel supports dynamic content.
        /// </summary>
        bool SupportsDynamicContent { get; }

        /// <summary>
        /// Wether or not the select attributes step is required.
        /// </summary>
        bool RequiresSelectAttributes { get; }

        /// <summary>
        /// The contact key used by this channel (separates people uniquely, normally a subscriber key).
        /// </summary>
        IAttribute ContactKey { get; } 

        /// <summary>
        /// The locale (e.g. "en", "en_GB", etc.) which the channel uses for text mapping locales.
        /// </summary>
        IAttribute RegionLanguageCodeAttribute { get; set; }

        /// <summary>
        /// Wether or not the contact key dedupe is disabled.
        /// </summary>
        bool DisableContactKeyDedupe { get; }

        /// <summary>
        /// Whether or not auto suppression is enabled.
        /// </summary>
        bool IsAutoSuppressionRequired { get; set; }

        /// <summary>
        /// Whether or not data connector metrics engine should be used for metric generation.
        /// </summary>
        bool IsDataConnectorMetricsInProcess { get; }

        /// <summary>
        /// Whether or not state import data needs to be stored instead of processed in
        /// Marketing operational database.
        /// </summary>
        bool IsPersistImportStateDataSupported { get; }

        /// <summary>
        /// Whether this channel can take part in a Data Management file import.
        /// </summary>
        bool IsDataManagementFileImportSupported { get; }

        /// <summary>
        /// Whether or to auto suppress contacts for a given offer.
        /// 
        /// You can pass in null to indicate if auto suppression is availablle, otherwise you should pass in an offer to dynamically determine if auto suppression is available.
        /// </summary>
        bool IsAutoSuppressionEnabledForOffer(IOfferTemplate offer);

        /// <summary>
        /// Wether or not the targeted warning limit is enabled.
        /// </summary>
        double? TargetedWarningLimit { get; set; }

        /// <summary>
        /// Wether or not we support sending unfiltered list of delivery data for use in automated processes.
        /// 
        /// This is used to enable DataManagement-Data Transfer workflow for different channels.
        /// </summary>
        bool IsDataTransferActivitySupported { get; }

        /// <summary>
        /// Wether or not the following supports synchronizing the delivery data that is selected.
        /// 
        /// This value when set to 'TRUE' will ensure that an overly DataTransfer-Synchronize activity is visable for use on the workflow design board.
        /// </summary>
        bool IsDataTransferSynchronizationSupported { get; }

        /// <summary>
        /// Validate the channel setup, including the contact key setup.
        /// 
        /// All subclass implementations should check the global contact key configuration.
        /// </summary>
        void ValidateChannelSetup();

        /// <summary>
        /// Retrieves the keys for those listener attributes expected to be set on the dataflow for each user to support
        /// the channel.  This allows us to add items like "ClientServerTimeZone" which may not exist yet, and do so
        /// channel-by-channel (e.g. only if the dataflow is about to go to a mobile channel).  The values you return do
        /// not have to exist yet when you return them, else when generating the listen SQL statement for the dataflow.  We
        /// will perform the look-up again once the action is about to be run.
        /// </summary>
        List<IAttribute> GetChannelListenerAttributes();

        /// <summary>
        /// Whether this channel supports a "subscription" attribute. Normally true for push style channels.
        /// 
        /// The subscriber key must already be defined before being used.
        /// </summary>
        bool IsSubscriberKeySupported { get; }

        /// <summary>
        /// The subscriber key which identifies subscribers on this channel.
        /// 
        /// Only used when IsSubscriberKeySupported is true.
        /// </summary>
        IAttribute SubscriberKey { get; set; }

        /// <summary>
        /// Whether or not this channel supports a URL to a queue connection for sending personalize content files.
        /// </summary>
        bool IsPersonalizeContentSendQueueSupported { get; }

        /// <summary>
        /// The connection to the message queue that should relay the personlize content file to this channel.  Only S2S email channels
        /// support personalize content, this will normally be a local MSMQ, in which case Marketing Ops moves the file to the queue
        /// itself.  In more nuanced situations (like Azure Service Bus sending over a Queue URL) Marketing Ops still writes the file
        /// to the queue, but deletes the file at the end instead of relying on RQ.
        /// </summary>
        IQueueConnector PersonalizeContentSendQueueConnector { get; set; }

        /// <summary>
        /// If IsPersonalizeContentSendQueueSupported, this is the path to the queue that Marketing Ops should
        /// wite send personalize content to.
        /// </summary>
        string PersonalizeContentSendQueuePath { get; set; }

        /// <summary>
        /// Whether or not we should generate a personalize content file for the entire batch of messages being generated in a single
        /// execution all at once.  True for most channels (SMS, Push, Subscription, Email), except S2S email, which has its own content
        /// insert that can generate the content at transmission time.
        /// </summary>
        bool GenerateSinglePersonalizeContentForBatch { get; }

        /// <summary>
        /// Delivery method name used by default for data transfer activities on this channel.
        /// </summary>
        string DefaultDataTransferDeliveryMethod { get; }
        /// <summary>
        /// Whether a data transfer on this channel needs a default offer to be set.
        /// </summary>
        bool RequiresDefaultDataTransferOffer { get; }

        /// <summary>
        /// Get a DOM node that represents a breakdown between clicks originating from this channel.
        /// 
        /// The "ClickCount" is expected to be returned separatelly, rather than set in the XElement.
        /// </summary>
        XElement GetLinkClickBreakdown(DatabaseAdapterObjects dbObjects, ChannelExecution channelExecution, out long specificClickCount, string stateName = "ClickThrough");

        /// <summary>
        /// Creates an empty offer template compatible with this channel.
        /// </summary>
        IOfferTemplate CreateEmptyOfferTemplate();

        /// <summary>
        /// The database resolution level at which list synchronisation runs for this channel.
        /// </summary>
        IDatabaseResolution GetListSynchResolution();

        /// <summary>
        /// this flag is unchecked if we want the channel to generate mailmerge files for each offer,
        /// and the action instance to run anyway even if no mailmerge files were
        /// produced.
        /// but by default, if mailmerge files are needed and none get produced, we want an error, as 
        /// actions tend to make mailmerge files for a reason and if they don't make them then there is likely
        /// a configuration problem.  there are wrinkles in this during varoius types of generation
        /// runs, but the idea is that this catches and reports that condition.
        /// </summary>
        bool FailIfNoMailMergeFilesGenerated { get; set; }

        /// <summary>
        /// Whether this channel can produce mailmerge files at all; FailIfNoMailMergeFilesGenerated
        /// governs what happens when none are produced.
        /// </summary>
        bool IsMailMergeFilesGenerationSupported { get; }

        /// <summary>
        /// Whether or not state import data needs to maintained.
        /// </summary>
        bool PersistStateImportData { get; set; }
        /// <summary>
        /// Name of the table that holds state import data when PersistStateImportData is set.
        /// </summary>
        string StateImportDataTableName { get; set; }
        /// <summary>
        /// Name of the table that Data Management imports are written to for this channel.
        /// </summary>
        string DataManagementImportTableName { get; set; }

        /// <summary>
        /// Configuration name under which the suppression table is looked up.
        /// </summary>
        string SuppressionTableConfigName { get; }

        /// <summary>
        /// Column layout of the unsubscribers table, read-only on the interface.
        /// </summary>
        List<ContactColumn> UnsubscribersTableColumns { get; }

        /// <summary>
        /// The configuration item key for the auto-created suppression table, if any.
        /// </summary>
        string SuppressionTableKey { get; }

        /// <summary>
        /// Whether or not the operating user has overriden the default name of the
        /// suppression table.
        /// </summary>
        bool IsSuppressionTableOverridden { get; set; }

        /// <summary>
        /// Override name of the suppression table.
        /// </summary>
        string SuppressionTableNameOverride { get; set; }

        /// <summary>
        /// Get the suppression table name, using a configuration item if there is one.
        /// </summary>
        string SuppressionTableName(string operationalConnectionString);

        /// <summary>
        /// Whether or not the suppression table exists.
        /// </summary>
        bool HasSuppressionTable { get; }

        /// <summary>
        /// Wether or not this channel supports scheduling of execution windows.
        /// </summary>
        bool IsDeliverySchedulingSupported { get; }

        /// <summary>
        /// Whether or not this channel requires the writing of a file to do data exchange.
        /// </summary>
        bool IsFileExportRequired { get; }

        /// <summary>
        /// Whether or not we allows duplicates to be exported in the generated files, used in scenario where the source database doesn't support unique contact identifiers.
        /// </summary>
        bool AllowDuplicatesInFileExports { get; }

        /// <summary>
        /// Get the export template used by this channel.
        /// </summary>
        /// <param name="opsConnection">If this export template is going to be used for a file export, a connection to the operational database is
        /// required for us to figure out the resulting export file format of attributes like binaries.</param>
        ExportTemplate GetFileExportTemplate(string opsConnection, IAudienceDefinition dataflowDefinition, TableJoinList joins, OrderedCollection<ExportAttribute> contentAttributes, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey, bool isInTestMode);

        /// <summary>
        /// Whether or not the file export should be cleaned up after the export has completed.
        /// </summary>
        bool IsFileExportCleanUpRequired { get; }

        /// <summary>
        /// Wether or not this channel supports an Execute Listener activity.
        /// </summary>
        bool IsListenerActivitySupported { get; }

        /// <summary>
        /// This is called whenever an attribute exports is changed to give the channel a chance to make adjustments.
        /// It is also called when adding previously-missing attributes.
        /// </summary>
        void SetExportAttributeJoinProperties(DataflowTemplateDefinition dataflowDefinition, IAttribute attr, TableJoinList joins);

        /// <summary>
        /// Get the list of attributes that the channel will export.
        /// </summary>
        OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey);

        /// <summary>
        /// Add and or modify attributes needed for the web service adapter to function.
        /// </summary>
        void AddWebAdaptorExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IAttribute contactIDAttribute, OfferContext offerContext);
    }
}
