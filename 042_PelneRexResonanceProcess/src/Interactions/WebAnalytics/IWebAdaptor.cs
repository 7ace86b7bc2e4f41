using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Validation;
using PelneRex.Shared;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    /// <summary>
    /// Adaptor for a web analytics system, covering tracking, link checks, URL shortening and
    /// fulfilment metrics.
    /// </summary>
    public interface IWebAdaptor : ISerializationCollectionItem, IWikiPageAssociation, IOrderedObject, IChannelConnection, IPerformOfflineConfiguration
    {
        /// <summary>
        /// Returns a list of parameters that drive the information that is stored in the database relating to the access point.
        /// </summary>
        List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRPContactID, System.Guid clientID, bool isTest);

        /// <summary>
        /// Adds this adaptor's export attributes to the given ordered collection.
        /// </summary>
        void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes,
            IChannel channel, IAttribute attrRPContactID);

        /// <summary>
        /// Returns the definition of the states and transitions that metric fulfillments go through when processed
        /// </summary>
        FulfillmentStateFlow FulfillmentMetrics { get; }

        /// <summary>
        /// Returns the definition of the states and transitions that goal fulfillments go through when processed
        /// </summary>
        FulfillmentStateFlow FulfillmentStates { get; }

        /// <summary>
        /// Joins the metric and goal state flows into one flow.
        /// </summary>
        FulfillmentStateFlow GetCombinedMetricsAndStates();

        /// <summary>
        /// Returns a list of metrics available from this system for reporting back into PelneRex as destailed 
        /// as the logging granularity is exposed by the system
        /// </summary>
        List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution);
        /// <summary>
        /// Checks a link address through this adaptor.
        /// </summary>
        bool IsLinkValid(string URLAddress);
        string WebSiteURL { get; set; }

        bool IsURLShortener { get; }
        /// <summary>
        /// opsConnectionString is optional and defaults to an empty string.
        /// </summary>
        bool IsURLShortened(string url, string opsConnectionString = "");

        bool IsWebTrackingSupported { get; }
        bool CanRewriteURLWithHashtag { get; }
        bool IsGoalDrivenAssetSupported { get; }
        bool IsQueueListenerSupported { get; }
        bool IsChannelWebAdapter { get; }

        /// <summary>
        /// Returns the metric and state flow used for goals.
        /// </summary>
        FulfillmentStateFlow GetGoalMetricsAndStates();
        bool IsDefaultWebTracker { get; set; }
        WebTracker CreateWebTracker();
        bool IsDataflowChannelOnly { get; }

        /// <summary>
        /// This function will return the short version of the URL or if a short URL process is not defined then an untourched value.
        /// </summary>
        string ShortenURL(string url, string opsConnectionString = "");
        /// <summary>
        /// Shortens a batch of URLs, with one response for each URL.
        /// </summary>
        List<ShortURLResponse> ShortenURLs(List<string> urls);

        /// <summary>
        /// Applies offer filter rules using the ops connection.
        /// </summary>
        void ApplyOfferFilters(string opsConnection, List<SelectionRules.SelectionRule> offerFilters);

        List<IFulfillmentMetric> GetDefaultPublishResults();
        /// <summary>
        /// Sets the adaptor up as the default tracker.
        /// </summary>
        void InitializeAsDefault();

        ParameterList<IParameter> Parameters { get; }
        MetaItems EventMetadata { get; set; }
    }
}
