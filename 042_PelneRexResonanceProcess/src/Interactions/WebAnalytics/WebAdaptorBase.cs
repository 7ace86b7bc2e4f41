/*
 * Serves as the base for web analytics adapters and URL shorteners that belong to a
 * WebAnalyticsAdaptors collection. Subclasses supply the metric and state flows, campaign URL
 * attributes, export attributes and the shortener flag. The base holds the site URL,
 * default-tracker flag and event metadata as serialized properties that raise change notifications
 * only when the value differs, and provides defaults that leave optional features switched off.
 * GetCombinedMetricsAndStates merges both flows under one parent flow. ShortenURL and ShortenURLs
 * delegate to each other according to SupportsBatchURLShortening.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Process.Interactions.WebAnalytics
{
    public abstract class WebAdaptorBase : SerializationCollectionItem, IWebAdaptor
    {
        #region Properties

        public abstract bool IsURLShortener { get; }

        public abstract List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRPContactID, Guid clientID, bool isTest);

        public abstract FulfillmentStateFlow FulfillmentMetrics { get; }

        public abstract FulfillmentStateFlow FulfillmentStates { get; }

        public abstract List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution);

        public abstract void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel, IAttribute attrRPContactID);

        /// <summary>
        /// The site URL is used by IsLinkValid and checked in ValidationIssues. An empty value
        /// turns off both checks.
        /// </summary>
        private string _webSiteURL;
        [SerializorProperty("wURL")]
        public string WebSiteURL
        {
            get
            {
                return this._webSiteURL;
            }
            set
            {
                if (this._webSiteURL == value)
                {
                    return;
                }
                this._webSiteURL = value;
                RaisePropertyChanged(nameof(WebSiteURL));
            }
        }

        public override Type GetParentCollectionType()
        {
            return typeof(WebAnalyticsAdaptors);
        }

        /// <summary>
        /// Determines whether or not this Web Adapter can be used for a Channel
        /// </summary>
        public virtual Boolean IsChannelWebAdapter
        {
            get
            {
                // A URL shortener is never offered as a channel web adapter unless a subclass
                // overrides this.
                return !IsURLShortener;
            }
        }

        public virtual Boolean IsURLShortened(String url, String opsConnectionString = "")
        {
            return false;
        }

        /// <summary>
        /// Determines whether the current URL address is valid for this WebAdapter
        /// </summary>
        public Boolean IsLinkValid(String urlAddress)
        {
            // The link can be empty in which case we assume that a shortenedURL will be provided by the IURLShortenerStrategy.
            if (String.IsNullOrEmpty(urlAddress))
            {
                return true;
            }

            // If the URLAddress is not configured, then we are not able to perform a check
            if (String.IsNullOrEmpty(WebSiteURL))
            {
                return true;
            }

            // This is a case-insensitive containment test, not a prefix test, after trailing '/'
            // and space characters are trimmed from the site URL. As a result, a site URL ending
            // in '/' still matches links that continue with a path, and a match anywhere in the
            // link passes.
            return urlAddress.ToLower().Contains(WebSiteURL.TrimEnd(new Char[] { '/', ' ' }).ToLower());
        }

        public virtual ParameterList<IParameter> Parameters
        {
            get
            {
                // Returns a new detached list on each call, so subclasses can append to the result
                // without changing shared state.
                return ParameterList<IParameter>.CreateDetached();
            }
        }

        public override Boolean HasDependentObject(ISerializationCollectionItem depObj)
        {
            // The only dependency checked is the event metadata, which is matched by ID.
            if (_eventMetadata == null)
            {
                return false;
            }

            return _eventMetadata.ID == depObj.ID;
        }

        /// <summary>
        /// This method wrap both 'Metrics' and 'States' in a FulfillmentStateFlow
        /// </summary>
        public FulfillmentStateFlow GetCombinedMetricsAndStates()
        {
            // The combined flow takes the adapter's name and ID, so it stands for the adapter
            // itself.
            var combinedWebStates = new FulfillmentStateFlow() { Name = Name, IsSurrogateParent = true, ID = base.ID };

            List<IFulfillmentMetric> sortedStates = new List<IFulfillmentMetric>();

            if (FulfillmentMetrics != null)
            {
                sortedStates.AddRange(FulfillmentMetrics.InitialStates);
            }
            if (FulfillmentStates != null)
            {
                sortedStates.AddRange(FulfillmentStates.InitialStates);
            }

            // Metrics and states are sorted together by name, so they interleave. OrderBy is
            // stable, so when a metric and a state share a name, the metric stays first.
            sortedStates = sortedStates.OrderBy(state => state.Name).ToList();
            foreach (var state in sortedStates)
            {
                combinedWebStates.InitialStates.Add(state);
            }

            return combinedWebStates;
        }

        public virtual Boolean IsWebTrackingSupported
        {
            get
            {
                return false;
            }
        }

        public virtual Boolean CanRewriteURLWithHashtag
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsGoalDrivenAssetSupported => false;

        /// <summary>
        /// Queue listening follows goal-driven asset support unless a subclass overrides it.
        /// </summary>
        public virtual bool IsQueueListenerSupported => IsGoalDrivenAssetSupported;

        public virtual FulfillmentStateFlow GetGoalMetricsAndStates()
        {
            return GetCombinedMetricsAndStates();
        }        

        private bool _isDefaultWebTracker;
        [SerializorProperty("iDWT")]
        public Boolean IsDefaultWebTracker
        {
            get
            {
                return this._isDefaultWebTracker;
            }
            set
            {
                if (this._isDefaultWebTracker == value)
                {
                    return;
                }
                this._isDefaultWebTracker = value;
                RaisePropertyChanged(nameof(IsDefaultWebTracker));
            }
        }

        private MetaItems _eventMetadata;
        [SerializorProperty("eMTd", IsUpdatableFromSession = true)]
        public MetaItems EventMetadata
        {
            get
            {
                return this._eventMetadata;
            }
            set
            {
                if (this._eventMetadata == value)
                {
                    return;
                }
                this._eventMetadata = value;
                RaisePropertyChanged(nameof(EventMetadata));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null result means the adapter supplies no web tracker.
        /// </summary>
        public virtual WebTracker CreateWebTracker()
        {
            return null;
        }

        /// <summary>
        /// Determines whether or not this plugin supports asking for multiple short URLS.
        /// </summary>
        protected virtual bool SupportsBatchURLShortening => false;

        /// <summary>
        /// Creates a shortened URL.
        /// </summary>
        public virtual string ShortenURL(string url, string opsConnectionString = "")
        {
            // With batch support, the single URL goes through ShortenURLs as a one-item list. A
            // null or empty reply falls back to the original URL.
            if (SupportsBatchURLShortening)
            {
                var shortUrls = ShortenURLs(new List<string> { url });
                if (shortUrls != null && shortUrls.Count > 0)
                {
                    return shortUrls[0].ShortUrl;
                }
                return url;
            }
            // Without batch support the base returns the URL unchanged, so a non-batch shortener
            // overrides this method.
            return url;
        }

        /// <summary>
        /// Creates shortened URLs.
        /// </summary>
        public virtual List<ShortURLResponse> ShortenURLs(List<string> urls)
        {
            // With batch support the base returns each URL as its own short form, so a batch
            // shortener overrides this method.
            if (SupportsBatchURLShortening)
            {
                return urls.Select(url => new ShortURLResponse { Url = url, ShortUrl = url }).ToList();
            }

            // Without batch support, each URL is shortened one at a time through ShortenURL, and
            // the results keep the input order.
            var shortUrls = new List<ShortURLResponse>();
            foreach (var url in urls)
            {
                shortUrls.Add(new ShortURLResponse
                {
                    Url = url,
                    ShortUrl = ShortenURL(url)
                });
            }
            return shortUrls;
        }

        public virtual List<IFulfillmentMetric> GetDefaultPublishResults()
        {
            return new List<IFulfillmentMetric>();
        }

        public virtual bool IsConnectivityTestSupported => false;

        public virtual bool IsOfflineConfigurationSupported => false;

        public virtual IConnectivityTester GetConnectivityTester()
        {
            return null;
        }

        public virtual bool IsDataflowChannelOnly => false;

        public virtual void ApplyOfferFilters(string opsConnection, List<SelectionRule> offerFilters)
        {
        }

        public virtual void InitializeAsDefault()
        {
        }

        public override List<String> ValidationIssues
        {
            get
            {
                var result = base.ValidationIssues;
                // An empty site URL is allowed. A non-empty value must parse as an absolute URI,
                // so a host name given without a scheme is reported.
                if (!String.IsNullOrEmpty(this._webSiteURL) && !Uri.IsWellFormedUriString(this._webSiteURL, UriKind.Absolute))
                {
                    result.Add(ValidationIssue.TheWebSiteURLIsNotWellFormed());
                }

                return result;
            }
        }

        public virtual string PerformOfflineConfiguration(string opsConnectionString,
                                                          string operationType,
                                                          string arguments)
        {
            // The base performs no offline configuration and returns an empty string.
            return String.Empty;
        }

        #endregion

    }
}
