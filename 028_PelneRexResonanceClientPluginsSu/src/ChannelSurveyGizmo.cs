/*
 * Holds one survey-service channel's settings (an API token, an encrypted secret and a base
 * address), reports what the channel supports, and lists the service's surveys as subscription
 * groups. Each setter raises a property-changed notification only when the value actually changes.
 * The three settings are serialized under the short keys in their attributes. Listing goes through
 * a ChannelSurveyGizmoInstance created for the call, which reads token, secret and address back
 * from this channel on every request, so a changed setting applies to the next request.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo
{
    /// <summary>
    /// The Alchemer (SurveyGizmo) channel: its surveys are the subscription groups that the survey
    /// button lists, each with its campaign links.
    /// </summary>
    public class ChannelSurveyGizmo : ChannelSubscriptionBase
    {
        private string _apiToken;
        /// <summary>
        /// Created on first read of APISecretKey, so the getter never returns null, even after null
        /// was assigned.
        /// </summary>
        private PasswordEncryptor _apiSecretKey;
        /// <summary>
        /// Starts as the configured default address; assigning ServiceUrl replaces it.
        /// </summary>
        private string _serviceUrl = AlchemerSettings.AlchemerServiceUrl.ToString();

        [SerializorProperty("aTk")]
        public string APIToken
        {
            get { return _apiToken; }
            set
            {
                // Equal values return early, so RaisePropertyChanged fires only on a real change:
                // assigning the same token twice raises one notification, not two.
                if (_apiToken == value)
                {
                    return;
                }
                _apiToken = value;
                RaisePropertyChanged(nameof(APIToken));
            }
        }

        [SerializorProperty("aSk")]
        public PasswordEncryptor APISecretKey
        {
            get
            {
                if (_apiSecretKey == null)
                {
                    _apiSecretKey = new PasswordEncryptor { Parent = this };
                }
                return _apiSecretKey;
            }
            set
            {
                if (_apiSecretKey == value)
                {
                    return;
                }
                _apiSecretKey = value;
                // Null may be assigned; the next read of the getter then builds a fresh encryptor
                // with its Parent set.
                if (_apiSecretKey != null)
                {
                    // Parent links the encryptor back to this channel, the same link the getter
                    // gives an encryptor it creates.
                    _apiSecretKey.Parent = this;
                }
                RaisePropertyChanged(nameof(APISecretKey));
            }
        }

        /// <summary>
        /// The service's base address; AlchemerSettings.AlchemerServiceUrl unless set.
        /// </summary>
        [SerializorProperty("sUrl")]
        public string ServiceUrl
        {
            get { return _serviceUrl; }
            set
            {
                if (_serviceUrl == value)
                {
                    return;
                }
                _serviceUrl = value;
                RaisePropertyChanged(nameof(ServiceUrl));
            }
        }

        public override string DeliveryMethod => "Alchemer";

        public override bool RequiresTemplate => false;

        public override bool IsExternalServiceSupported => true;

        public override bool SupportsDataSynchronisation => false;

        public override bool RequiresDatabaseObjects => false;

        public override bool IsConnectivityTestSupported => true;

        public override string SubscribersMetricName => PelneRex.Plugins.Globalization.Shared.Alchemer;

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterSurveyGizmo(this);
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // The getter always supplies an encryptor, so the test is on its
                // EncryptedPassword: null or empty adds the API-key issue to the base class's
                // list.
                if (string.IsNullOrEmpty(APISecretKey.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAPIKey());
                }
                return issues;
            }
        }

        /// <summary>
        /// One summary a survey: its id, title and creation date, and its campaign links as the
        /// XML that the survey button reads (child elements with u, n, id and ssl attributes).
        /// </summary>
        public override List<SubscriptionGroupSummary> GetActiveSubscriptionGroups()
        {
            try
            {
                var instance = (ChannelSurveyGizmoInstance)GetNewSubscriptionGroupInstance();
                var summaries = new List<SubscriptionGroupSummary>();
                // Each survey costs one or more further paged requests for its campaigns, so n
                // surveys mean at least n + 1 listing requests.
                foreach (var survey in instance.GetSurveys())
                {
                    // Null campaign fields become empty attributes. ssl is true only when
                    // IsUsedSSL equals "true" ignoring case: "TRUE" gives true, while "1" or null
                    // gives false.
                    var links = new XElement("links", instance.GetSurveyCampaigns(survey.Id).Select(c => new XElement("link",
                        new XAttribute("u", c.SharedLink ?? string.Empty),
                        new XAttribute("n", c.Name ?? string.Empty),
                        new XAttribute("id", c.Id ?? string.Empty),
                        new XAttribute("ssl", string.Equals(c.IsUsedSSL, "true", StringComparison.OrdinalIgnoreCase)))));
                    // A missing or unparseable creation date becomes DateTime.MinValue instead of
                    // failing the listing; parsing follows the current culture.
                    summaries.Add(new SubscriptionGroupSummary
                    {
                        SubscriptionGroupID = survey.Id,
                        Name = survey.Name,
                        DateCreated = DateTime.TryParse(survey.DateCreated, out var created) ? created : DateTime.MinValue,
                        CustomInfo = links.ToString()
                    });
                }
                return summaries;
            }
            catch (Exception ex)
            {
                // Logged, then rethrown with a bare throw, so callers still get the original
                // exception and stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Accepts every group and returns an empty message; nothing about the group is examined.
        /// </summary>
        public override bool ValidateSubsciptionGroup(ISubscriptionGroup subscriptionGroup, out string message)
        {
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// No channel-specific subscriber fields; each read returns a new empty list.
        /// </summary>
        protected override List<SubscriberField> ChannelSubscriberFields => new List<SubscriberField>();

        protected override IChannelSubscriptionInstance GetNewSubscriptionGroupInstance()
        {
            return new ChannelSurveyGizmoInstance(this);
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }
    }
}
