using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Offer template: content, dynamic content and test send behaviour for an offer on a channel.
    /// </summary>
    public interface IOfferTemplate : ISerializor
    {
        /// <summary>
        /// Gets or sets the offer.
        /// </summary>
        Offer AssociatedOffer { get; set; }
        
        /// <summary>
        /// Delivery Method name..eg. "Publish/Send"
        /// </summary>
        string DeliveryMethod { get; }

        /// <summary>
        /// The content editing status of the offer template
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// The B2B delivery method for offer.
        /// </summary>
        DeliveryTypes DeliveryType { get; }

        /// <summary>
        /// Export attributes that the offer's content needs, at the given resolution for the
        /// dataflow.
        /// </summary>
        OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator QG);

        /// <summary>
        /// Applies test send settings; the flag controls whether default subject parameters are set
        /// too.
        /// </summary>
        void SetTestSendDetails(TestSendDefinition testSendConfiguration, bool setDefaultSubjectParameters);

        /// <summary>
        /// True if this offer add attribute query can potentially update values that other parameterized resources depend on.
        /// </summary>
        bool IsDynamicContentSupport { get; }

        /// <summary>
        /// When specified, this contact key is used in place of the channel contact key.
        /// </summary>
        IAttribute ContactKeyOverride { get; }

        /// <summary>
        /// For any dynamic parameterized content (SmartAssets), builds a set of instances that
        /// can be subsequently used to insert into the content on output (either outbound or realtime preview).
        /// </summary>
        List<DynamicContentInstance> GetDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax);

        /// <summary>
        /// Search instance used to fill search fields on realtime pages.
        /// </summary>
        DynamicContentInstance GetDynamicContentSearchInstance();

        /// <summary>
        /// Template-level counterpart to IContentContainer.SetSmartAssetMetadata.
        /// </summary>
        void SetTemplateSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance);

        /// <summary>
        /// All text content documents in the template.
        /// </summary>
        List<ITextContent> TextContentList { get; }

        /// <summary>
        /// Content used to preview SmartAssets.
        /// </summary>
        ITextContent GetSmartAssetPreviewContent();

        /// <summary>
        /// Sets the behaviour of the offer template when the offer is used on a webpage.
        /// </summary>
        void SetOfferContext(OfferContext context, IChannel channel);

        /// <summary>
        /// Sets the behaviour of the offer template when the offer is used on a webpage.
        /// THis value must be set when the object is created.  If it is not available, it is assumed that the runtime behaviour is not required.
        /// </summary>
        void SetRuntimeOfferContext(OfferContext context, IChannel channel);

        /// <summary>
        /// Null when no default channel is set.
        /// </summary>
        Guid? DefaultChannelID { get; }

        /// <summary>
        /// Content containers that this template references externally.
        /// </summary>
        List<IContentContainer> GetExternalContentContainers();

        /// <summary>
        /// Preview parameters that come from outside the content documents.
        /// </summary>
        List<PreviewParameter> GetNonContentPreviewParameters();

        /// <summary>
        /// Gets all embedded execution objects for all the content documents and direct subject lines.
        /// </summary>
        /// <returns></returns>
        List<ActionChannelExecution> GetEmbeddedExecutionObjects();

        /// <summary>
        /// Gets updates the personalize/dynamic content queries to send queries that use the real email message as the template for the merge document.
        /// </summary>
        void ProcessPersonalizeContentInsert(TestSendDefinition testSendDefinition, IProcessInstance processInstance);

        /// <summary>
        /// Gets the personalize/dynamic content for the seed.
        /// </summary>
        Dictionary<string, string> ProcessPersonalizeContentInsert(Shared.Seeds.Seed seed, List<IAttribute> exportedAttributes, IActionInstanceChannelExecution actionInstance);

        /// <summary>
        /// Generate a filter that identifies all attributes that may have personalize content inserts in them, and
        /// add to the select list the content attributes.
        /// </summary>
        List<IAttribute> ProcessPersonalizeContentInsert(SelectionRule offerFilter, IActionInstanceChannelExecution actionInstance);

        /// <summary>
        /// True if there any embedded personalize data or dynamic content in the offer.. 
        /// </summary>
        bool HasPersonalizeContentInsert { get; }

        /// <summary>
        /// Parameters of this offer template.
        /// </summary>
        ParameterList<IParameter> Parameters { get; }

        /// <summary>
        /// Date format template used to convert DateTime that comes from database and is used in 
        /// any content, to show the right datetime stamp before publishing or sending.
        /// </summary>
        string ContentDateFormat { get; }

        /// <summary>
        /// Dynamic content active for realtime (web) use.
        /// </summary>
        List<IWebDynamicContent> GetRealtimeActiveDynamicContent();

        /// <summary>
        /// Dynamic content active for outbound sends.
        /// </summary>
        List<DynamicContent> GetOutboundActiveDynamicContent();

        /// <summary>
        /// Whether this offer belongs to a data connector.
        /// </summary>
        bool IsDataConnectorOffer { get; set; }

        /// <summary>
        /// Whether data connector audience lists can be used with this offer.
        /// </summary>
        bool IsDataConnectorAudienceListSupported { get; }
    }
}
