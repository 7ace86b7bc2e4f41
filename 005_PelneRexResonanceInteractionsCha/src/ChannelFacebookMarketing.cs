/*
 * Configures and runs a Facebook marketing broadcast channel. It keeps the app credentials,
 * permission scope, website URL and chosen ad account as serialized properties that raise change
 * notifications. The OAuth steps turn a code or token into AuthToken, and AuthToken is stored in
 * the channel's properties XML. All account, page, campaign, ad set, event and offer lookups build
 * a FacebookConnection from the same credentials plus AuthToken, so they only work after
 * authorization. Broadcasting and metric synchronisation go through
 * FacebookMarketingBroadcastInstance, which reports against a fixed set of seventeen metrics.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.Xml.XPath;
using Newtonsoft.Json;
using static PelneRex.Plugins.Globalization.Shared;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Broadcast channel whose settings are persisted through SerializorProperty attributes and
    /// whose Facebook calls all log failures as "Business Error" and then rethrow them unchanged.
    /// </summary>
    public class ChannelFacebookMarketing : ChannelBroadcastBase, IChannelFacebook
    {
        private string _clientId;
        /// <summary>
        /// The secret is held in a SensitiveText rather than a plain string. The ClientSecret
        /// setter disposes the old instance before replacing it.
        /// </summary>
        private SensitiveText _clientSecret;
        private string _permissionScope;
        private string _websiteUrl;
        private string _accountName;
        private string _pageName;
        /// <summary>
        /// Compared by reference in its setter, so adding to or removing from the same list
        /// instance raises no PropertyChanged.
        /// </summary>
        private List<string> _pageNames;
        private string _adAccountId;
        /// <summary>
        /// Paired with _adAccountId. Setting AdAccount copies its AccountID into this field, and
        /// ValidationIssues checks both.
        /// </summary>
        private AdAccountData _adAccount;
        private List<AdAccountData> _adAccounts;
        private WebPublishSiteMap _webPublishSiteMap;
        private WebPublishFolder _publishFolder;
        private string _verificationURL;
        /// <summary>
        /// Backing flag for IsRequestingAccessToken, which ResetAuthorization sets back to false.
        /// </summary>
        private bool _isRequestingAccessToken;

        #region Constructors

        /// <summary>
        /// The default scope goes through the PermissionScope setter, so even a new instance raises
        /// PropertyChanged for PermissionScope and IsAuthorizationAllowed. The default holds nine
        /// comma-separated scopes.
        /// </summary>
        public ChannelFacebookMarketing()
        {
            // Every OAuth and connection call in this class passes this string unchanged, so
            // narrowing it limits what the later lookups may do.
            PermissionScope = "ads_management,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,ads_read,pages_manage_posts,pages_manage_engagement,business_management";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Has no SerializorProperty attribute; PropertiesXML saves and loads it as the "aT"
        /// attribute. A null or whitespace value makes IsWaitingAuthorization true.
        /// </summary>
        internal string AuthToken { get; private set; }

        public bool IsOfflineAuthentication { get; set; }

        /// <summary>
        /// Serialized as "appID". The setter also notifies IsAuthorizationAllowed because that
        /// property requires a non-blank ClientId.
        /// </summary>
        [SerializorProperty("appID")]
        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                // Returning early on an equal value means re-assigning the same id raises no
                // change notifications.
                if (_clientId == value) return;
                _clientId = value;
                RaisePropertyChanged(nameof(ClientId));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        /// <summary>
        /// Serialized as "appSec" with encryption required. The getter returns null until a value
        /// has been assigned.
        /// </summary>
        [SerializorProperty("appSec", IsEncryptionRequired = true)]
        public string ClientSecret
        {
            get
            {
                return _clientSecret?.ToString();
            }
            set
            {
                // Equality is checked on the plain text, so assigning the same secret keeps the
                // existing SensitiveText. Any other value disposes the old one and wraps the new
                // value, including null.
                if (_clientSecret?.ToString() == value) return;
                _clientSecret?.Dispose();
                _clientSecret = new SensitiveText(value);
                RaisePropertyChanged(nameof(ClientSecret));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        /// <summary>
        /// Serialized as "pScope". It notifies IsAuthorizationAllowed because a blank scope blocks
        /// authorization.
        /// </summary>
        [SerializorProperty("pScope")]
        public string PermissionScope
        {
            get
            {
                return _permissionScope;
            }
            set
            {
                if (_permissionScope == value) return;
                _permissionScope = value;
                RaisePropertyChanged(nameof(PermissionScope));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        /// <summary>
        /// Serialized as "wURL". Besides gating authorization, VerifyCredentials compares it with
        /// the website registered for the app.
        /// </summary>
        [SerializorProperty("wURL")]
        public string WebsiteUrl
        {
            get
            {
                return _websiteUrl;
            }
            set
            {
                if (_websiteUrl == value) return;
                _websiteUrl = value;
                RaisePropertyChanged(nameof(WebsiteUrl));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        /// <summary>
        /// Serialized as "aN". VerifyCredentials compares it with the name the connection reports
        /// for the current user, so a stale value makes verification fail.
        /// </summary>
        [SerializorProperty("aN")]
        public string AccountName
        {
            get
            {
                return _accountName;
            }
            set
            {
                if (_accountName == value) return;
                _accountName = value;
                RaisePropertyChanged(nameof(AccountName));
            }
        }

        /// <summary>
        /// Serialized as "pgN". It changes only through this setter and is not read by any Facebook
        /// call in this class.
        /// </summary>
        [SerializorProperty("pgN")]
        public string PageName
        {
            get
            {
                return _pageName;
            }
            set
            {
                if (_pageName == value) return;
                _pageName = value;
                RaisePropertyChanged(nameof(PageName));
            }
        }

        [SerializorProperty("pgNs")]
        public List<string> PageNames
        {
            get
            {
                return _pageNames;
            }
            set
            {
                if (_pageNames == value) return;
                _pageNames = value;
                RaisePropertyChanged(nameof(PageNames));
            }
        }

        /// <summary>
        /// Serialized as "aCI". GetCampaigns uses this id to pick which ad account's campaigns to
        /// fetch.
        /// </summary>
        [SerializorProperty("aCI")]
        public string AdAccountID
        {
            get
            {
                return _adAccountId;
            }
            set
            {
                if (_adAccountId == value) return;
                _adAccountId = value;
                RaisePropertyChanged(nameof(AdAccountID));
            }
        }

        /// <summary>
        /// Serialized as "adAc". Assigning a non-null account also writes its AccountID straight
        /// into _adAccountId, which bypasses the AdAccountID setter and its notification.
        /// </summary>
        [SerializorProperty("adAc")]
        public AdAccountData AdAccount
        {
            get
            {
                return _adAccount;
            }
            set
            {
                if (_adAccount == value) return;
                _adAccount = value;
                // A null assignment leaves _adAccountId as it was. ValidationIssues still reports
                // a missing ad account in that case, because _adAccount is null.
                if (_adAccount != null)
                {
                    _adAccountId = _adAccount.AccountID;
                    RaisePropertyChanged(nameof(AdAccount));
                }
            }
        }

        /// <summary>
        /// Serialized as "adAcs". GetAdAccounts fills it from the connection.
        /// </summary>
        [SerializorProperty("adAcs")]
        public List<AdAccountData> AdAccounts
        {
            get
            {
                return _adAccounts;
            }
            set
            {
                if (_adAccounts == value) return;
                _adAccounts = value;
                RaisePropertyChanged(nameof(AdAccounts));
            }
        }

        /// <summary>
        /// Serialized as "wPS" and may be updated from the session. Changing it calls
        /// ValidationStateChanged so that validation results are recomputed.
        /// </summary>
        [SerializorProperty("wPS", IsUpdatableFromSession = true)]
        public WebPublishSiteMap WebPublishSiteMap
        {
            get
            {
                return _webPublishSiteMap;
            }
            set
            {
                if (_webPublishSiteMap == value) return;
                _webPublishSiteMap = value;
                RaisePropertyChanged(nameof(WebPublishSiteMap));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Serialized as "pF" with ResetIDEnabled false. Like the site map, a change calls
        /// ValidationStateChanged.
        /// </summary>
        [SerializorProperty("pF", ResetIDEnabled = false)]
        public WebPublishFolder PublishFolder
        {
            get
            {
                return _publishFolder;
            }
            set
            {
                if (_publishFolder == value) return;
                _publishFolder = value;
                RaisePropertyChanged(nameof(PublishFolder));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Not serialized. GetAccessToken hands it to FacebookHelper, and ResetAuthorization clears
        /// it to an empty string.
        /// </summary>
        public string VerificationURL
        {
            get
            {
                return _verificationURL;
            }
            set
            {
                if (_verificationURL == value) return;
                _verificationURL = value;
                RaisePropertyChanged(nameof(VerificationURL));
            }
        }

        /// <summary>
        /// Get or sets whether the channel is requesting an access token.
        /// </summary>  
        public bool IsRequestingAccessToken
        {
            get
            {
                return _isRequestingAccessToken;
            }
            set
            {
                // Equal assignments are ignored, so toggling to the current value raises nothing.
                if (_isRequestingAccessToken == value) return;
                _isRequestingAccessToken = value;
                RaisePropertyChanged(nameof(IsRequestingAccessToken));
            }
        }
        #endregion

        /// <summary>
        /// This channel defines no fulfillment states of its own; it returns an empty flow.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }

        /// <summary>
        /// Builds the metrics flow from seventeen FulfillmentMetric objects, all tied to this
        /// channel. Each call creates new objects, but the hard-coded GUIDs keep every metric's ID
        /// the same between calls, so stored counts can be matched to the same metric.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Name and Description come from localized resources, and the ID is fixed. Later
            // metrics follow the same pattern.
            var impressions = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfImpressions,
                Name = PelneRex.Plugins.Globalization.Shared.Impressions,
                ID = new Guid("553814e0-4f97-44fe-900f-bd2d0749e061"),
                Channel = this
            };
            var clicks = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfClicks,
                Name = PelneRex.Plugins.Globalization.Shared.Clicks,
                ID = new Guid("4d100e30-fa97-46c6-b797-375dab5d4ae6"),
                Channel = this
            };
            var spent = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSpent,
                Name = PelneRex.Plugins.Globalization.Shared.Spent,
                ID = new Guid("d343e0f9-e893-48d2-b5da-4b38e999d34a"),
                Channel = this
            };
            var socialImpressions = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSocialImpressions,
                Name = PelneRex.Plugins.Globalization.Shared.SocialImpressions,
                ID = new Guid("62c6fcbd-4009-4b1d-92e3-53d5c969633d"),
                Channel = this
            };
            var socialClicks = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSocialClicks,
                Name = PelneRex.Plugins.Globalization.Shared.SocialClicks,
                ID = new Guid("1e9ee922-5008-4611-85e6-e0eef9fd29ea"),
                Channel = this
            };
            var socialSpent = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSocialSpent,
                Name = PelneRex.Plugins.Globalization.Shared.SocialSpent,
                ID = new Guid("1166b1f9-5cff-466d-a17e-e75cd3c0dac5"),
                Channel = this
            };
            var reach = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfReach,
                Name = PelneRex.Plugins.Globalization.Shared.Reach,
                ID = new Guid("19c5e9b0-e444-41a2-bc01-43a43a42c9df"),
                Channel = this
            };
            var socialReach = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSocialReach,
                Name = PelneRex.Plugins.Globalization.Shared.SocialReach,
                ID = new Guid("ef6cc53f-3aec-46af-acdc-483c44a76e19"),
                Channel = this
            };
            var comments = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfComments,
                Name = PelneRex.Plugins.Globalization.Shared.Comments,
                ID = new Guid("7abfccc0-cb3f-4757-a8b0-c93ffbd73618"),
                Channel = this
            };
            var uniqueClicks = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfUniqueClicks,
                Name = PelneRex.Plugins.Globalization.Shared.UniqueClicks,
                ID = new Guid("b2d419f8-b289-4c9a-a038-47a427410211"),
                Channel = this
            };
            var socialUniqueClicks = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSocialUniqueClicks,
                Name = PelneRex.Plugins.Globalization.Shared.SocialUniqueClicks,
                ID = new Guid("993e527e-0506-4202-adf1-710bc9d81070"),
                Channel = this
            };
            var likes = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfLikes,
                Name = PelneRex.Plugins.Globalization.Shared.Likes,
                ID = new Guid("aba143a7-7565-4f07-ad49-de1fa0e872fa"),
                Channel = this
            };
            var loves = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfLoves,
                Name = PelneRex.Plugins.Globalization.Shared.Loves,
                ID = new Guid("eda3ab80-7efc-4e40-a5ae-4c7c38caf353"),
                Channel = this
            };
            var wows = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfWows,
                Name = PelneRex.Plugins.Globalization.Shared.Wows,
                ID = new Guid("62f71a43-7b8f-489a-a69e-1b8b83b2a408"),
                Channel = this
            };
            var hahas = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfHahas,
                Name = PelneRex.Plugins.Globalization.Shared.Hahas,
                ID = new Guid("7dbf2e48-03ec-4754-a11b-7c4f63c81348"),
                Channel = this
            };
            var sads = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfSads,
                Name = PelneRex.Plugins.Globalization.Shared.Sads,
                ID = new Guid("9eeecb21-cf14-492c-b61b-232c3da99766"),
                Channel = this
            };
            var angrys = new FulfillmentMetric()
            {
                Description = PelneRex.Plugins.Globalization.Shared.NumberOfAngrys,
                Name = PelneRex.Plugins.Globalization.Shared.Angrys,
                ID = new Guid("339e9ebb-2d62-4d18-ab5c-3e62e0681ccc"),
                Channel = this
            };

            // The flow name is the localized MetricsWithFormat string filled with this channel's
            // Name. The metrics are added to InitialStates in the order listed.
            return new FulfillmentStateFlow
            {
                Name = string.Format(PelneRex.Plugins.Globalization.Shared.MetricsWithFormat, Name),
                InitialStates =
                {
                    impressions,
                    clicks,
                    spent,
                    socialImpressions,
                    socialClicks,
                    socialSpent,
                    reach,
                    socialReach,
                    comments,
                    uniqueClicks,
                    socialUniqueClicks,
                    likes,
                    loves,
                    wows,
                    hahas,
                    sads,
                    angrys
                }
            };
        }

        public override string DeliveryMethod
        {
            // Fixed display text for how this channel delivers.
            get { return "Facebook Marketing"; }
        }

        public override bool RequiresTemplate
        {
            // Always true, so executions of this channel need an offer template.
            get { return true; }
        }


        public override bool IsConnectivityTestSupported
        {
            get
            {
                return true;
            }
        }

        public override List<string> InteractionResponseFeeds
        {
            // Returns a new single-item list on every access, so a caller that changes the list
            // does not affect later reads.
            get
            {
                return new List<string>
                {
                    "Comments"
                };
            }
        }

        public override bool IsWebAdaptorSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The tester gets this channel instance, so it sees the current credentials and token.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterFacebookMarketing(this);
        }

        /// <summary>
        /// Adds the access token to the XML built by the base class, so the token survives save and
        /// load without a SerializorProperty attribute.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                var xml = base.PropertiesXML;
                // Under XLinq rules, setting a null value removes the "aT" attribute, so a reset
                // token is not written.
                xml.SetAttributeValue("aT", AuthToken);
                return xml;
            }
            set
            {
                // The base class loads the attribute-mapped properties first; the token is then
                // read separately.
                base.PropertiesXML = value;
                // A missing "aT" attribute gives a null AuthToken, which leaves the channel
                // waiting for authorization.
                AuthToken = (value.Attribute("aT") != null) ? value.Attribute("aT")?.Value : null;
            }
        }

        /// <summary>
        /// Adds channel checks to the base issues. For example, with a ClientId set, no secret, a
        /// blank WebsiteUrl, and AdAccountID "act_1" but no AdAccount object, three issues are
        /// added: no secret, no website URL, and no ad account.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(_clientId))
                {
                    issues.Add(PluginValidationIssue.NoClientIDHasBeenProvided());
                }
                // The null-conditional form also covers a secret that was never assigned, because
                // null != true.
                if (_clientSecret?.IsSet != true)
                {
                    issues.Add(PluginValidationIssue.NoClientSecretHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_websiteUrl))
                {
                    issues.Add(PluginValidationIssue.NoWebsiteURLHasBeenProvided());
                }
                // Uses the public AdAccountID here but the _adAccount field below. Both a blank id
                // and an id without a loaded account give the same issue.
                if (string.IsNullOrWhiteSpace(AdAccountID))
                {
                    issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                }
                else if (_adAccount == null)
                {
                    issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                }
                return issues;
            }
        }

        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            // Each call creates a separate broadcast instance bound to this channel.
            return new FacebookMarketingBroadcastInstance(this);
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Of its arguments, only dataContext and activeFulfillmentActivities are used. A fresh
        /// broadcast instance updates the metric counts for the active executions.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            var instance = new FacebookMarketingBroadcastInstance(this);
            instance.UpdateStateCounts(this, dataContext, activeFulfillmentActivities);
        }

        /// <summary>
        /// Perform validation of the channel execution.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            // Copies the base result into a new list so the additions below do not change the list
            // the base returned.
            var issues = new List<string>(base.PerformRuntimeTemplateValidation(template, channelExecution));
            // Fails runtime validation while AuthToken is blank, even if the rest of the template
            // is valid.
            if (IsWaitingAuthorization)
            {
                issues.Add(PluginValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount());
            }

            return issues;
        }

        protected override void SetDefaultScheduleDetails()
        {
            // The default sync schedule is off. It polls every 10800 seconds, which is 10800 /
            // 3600 = 3 hours, with a scheduled time of 01:00, under the channel's own ID.
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = ID,
                IsScheduled = false,
                PollingIntervalSeconds = 10800,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        public override string SubTypeName
        {
            get
            {
                // Fixed sub-type label for this channel.
                return "Social";
            }
        }

        /// <summary>
        /// Clears the token, the verification URL and the requesting flag, then notifies both
        /// authorization properties so bound controls refresh.
        /// </summary>
        public void ResetAuthorization()
        {
            // Passing null skips the OAuth call in SetAuthenticationToken, so the reset needs no
            // network access.
            SetAuthenticationToken(null);
            VerificationURL = string.Empty;
            IsRequestingAccessToken = false;
            RaisePropertyChanged(nameof(IsWaitingAuthorization));
            RaisePropertyChanged(nameof(IsAuthorizationAllowed));
        }

        public bool IsWaitingAuthorization
        {
            get
            {
                // Only the token's presence is checked. An expired but non-blank token still
                // counts as authorized here.
                return string.IsNullOrWhiteSpace(AuthToken);
            }
        }

        public bool IsAuthorizationAllowed
        {
            get
            {
                // Requires all four settings to be non-blank. It ignores AuthToken, so it can be
                // true while the channel is already authorized.
                return ((!string.IsNullOrWhiteSpace(ClientId)) && (!string.IsNullOrWhiteSpace(ClientSecret)) && (!string.IsNullOrWhiteSpace(WebsiteUrl)) && (!string.IsNullOrWhiteSpace(PermissionScope)));
            }
        }

        /// <summary>
        /// Builds a connection without a token to produce the URL where the user grants access.
        /// This needs the same four settings that IsAuthorizationAllowed checks.
        /// </summary>
        public string GetAuthenticationUrl()
        {
            try
            {
                var facebookConn = new FacebookConnection(ClientId, ClientSecret, WebsiteUrl, PermissionScope);
                return facebookConn.GetAuthenticationURL();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // A bare rethrow keeps the original stack trace after logging. Every Facebook call
                // below uses the same pattern.
                throw;
            }
        }

        /// <summary>
        /// Stores the given token first, then replaces it with the access token that OAuthFacebook
        /// returns. If that call throws, AuthToken keeps the raw value and the
        /// IsWaitingAuthorization notification is skipped.
        /// </summary>
        public void SetAuthenticationToken(string token)
        {
            try
            {
                AuthToken = token;
                // With a null token, AuthToken is just cleared and no OAuth request is made.
                if (token != null)
                {
                    var oauthConn = new OAuthFacebook(ClientId, ClientSecret, WebsiteUrl, PermissionScope);
                    AuthToken = oauthConn.AccessTokenGet(token);
                }
                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Needs a valid AuthToken. The result replaces AdAccounts, and any previously selected
        /// AdAccount is left unchanged.
        /// </summary>
        public void GetAdAccounts()
        {
            try
            {
                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                AdAccounts = fbConn.GetAdAccounts();
                // The setter raises nothing when the connection returns the same list instance, so
                // this explicit raise makes sure listeners refresh.
                RaisePropertyChanged(nameof(AdAccounts));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Turns an authorization code from the grant step into an access token and stores it,
        /// which ends IsWaitingAuthorization when the token is non-blank.
        /// </summary>
        public void ExchangeAuthenticationCodeToAccessToken(string code)
        {
            try
            {
                var oauthConn = new OAuthFacebook(ClientId, ClientSecret, WebsiteUrl, PermissionScope);
                AuthToken = oauthConn.ExchangeAuthenticationCodeForAccessToken(code);
                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Runs up to three checks in order and stops checking at the first failure: the stored
        /// account name, getting an app token, and the app's registered website. Exceptions from
        /// the user-details and website calls propagate; an app-token failure only makes the result
        /// false.
        /// </summary>
        public bool VerifyCredentials()
        {
            try
            {
                var result = true;

                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                var cachedAccountName = fbConn.GetCurrentUserDetails();
                // If the user details carry no name attribute, the name check is skipped and
                // counts as passed.
                if (cachedAccountName.Attribute("name") != null)
                {
                    if (cachedAccountName.Attribute("name")?.Value != AccountName)
                    {
                        result = false;
                    }
                }

                var appToken = string.Empty;
                if (result)
                {
                    try
                    {
                        // Any exception here is swallowed and turned into a false result.
                        appToken = fbConn.GetAppToken();
                    }
                    catch
                    {
                        result = false;
                    }
                }

                // Uses a case-insensitive, current-culture comparison, so values differing only by
                // letter case, such as "ABC" and "abc", match. It only runs after the name and
                // token checks have passed.
                if (result && !string.Equals(fbConn.GetAppWebsiteURL(ClientId, appToken), WebsiteUrl, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = false;
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// FacebookHelper gets both VerificationURL and this channel, and reports problems through
        /// the error out parameter. Exceptions are still logged and rethrown.
        /// </summary>
        public void GetAccessToken(out string error)
        {
            try
            {
                FacebookHelper.GetAccessToken(VerificationURL, this, out error);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists the pages available to the authorized user through the token-bearing connection.
        /// </summary>
        public List<FacebookPage> GetAdminPages()
        {
            try
            {
                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                return fbConn.GetFacebookPages();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches campaigns for AdAccountID with their id, name and objective, then follows "next"
        /// links page by page. Only campaigns whose objective matches the requested one are kept.
        /// </summary>
        public List<Campaign> GetCampaigns(CampaignObjective objective)
        {
            try
            {
                var campaigns = new List<Campaign>();
                string nextPage = string.Empty;
                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                foreach (var datanode in fbConn.GetCampaigns(AdAccountID, "id,name,objective").Elements())
                {
                    if (datanode.Attribute("objective") != null)
                    {
                        // Underscores are removed before a case-insensitive comparison with the
                        // enum name. For example, "PAGE_LIKES" becomes "PAGELIKES", which would
                        // match a member named PageLikes. Nodes without an objective are skipped.
                        if (string.Equals(datanode.Attribute("objective")?.Value.Replace("_", string.Empty), objective.ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            var campaign = new Campaign { CampaignID = datanode.Attribute("id")?.Value, CampaignName = datanode.Attribute("name")?.Value };
                            campaigns.Add(campaign);
                        }
                    }

                    // A paging node with a non-empty "next" attribute sets the link to the
                    // following page. If several appear, the last one wins.
                    if (string.Equals(datanode.Name.LocalName, "paging", StringComparison.InvariantCulture))
                    {
                        if (datanode.Attribute("next") != null)
                        {
                            if (datanode.Attribute("next").Value.Length > 0)
                            {
                                nextPage = datanode.Attribute("next")?.Value;
                            }
                        }
                    }
                }

                //get next page of data
                bool hasMoreRecords = (nextPage != string.Empty);
                // The loop runs only if the first response gave a next link. Each pass fetches one
                // page and either finds another link or stops.
                while (hasMoreRecords)
                {
                    if (nextPage != null)
                    {
                        // Replaces the escaped sequences in the link with "/", "," and "=" so it
                        // can be requested as a plain URL.
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        var nextResults = fbConn.GetNextPagedData(nextPage);
                        // Cleared before scanning, so a page without a paging link ends the loop
                        // at the check below.
                        nextPage = string.Empty;
                        foreach (var nextdatanode in nextResults.Elements())
                        {
                            if (nextdatanode.Attribute("objective") != null)
                            {
                                if (string.Equals(nextdatanode.Attribute("objective")?.Value.Replace("_", string.Empty), objective.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var campaign = new Campaign { CampaignID = nextdatanode.Attribute("id")?.Value, CampaignName = nextdatanode.Attribute("name")?.Value };
                                    campaigns.Add(campaign);
                                }
                            }

                            // On later pages the "next" attribute is read before the node name is
                            // checked, so only a paging node can supply the link.
                            var valueAttribute = nextdatanode.Attribute("next");
                            if (valueAttribute != null)
                            {
                                if (string.Equals(nextdatanode.Name.LocalName, "paging", StringComparison.InvariantCulture))
                                {
                                    if (valueAttribute.Value.Length > 0)
                                    {
                                        nextPage = valueAttribute.Value;
                                    }
                                }
                            }
                        }
                    }

                    // Stops when no usable link was found. A blank or whitespace link counts as
                    // none.
                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        hasMoreRecords = false;
                    }
                }

                return campaigns;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches the ad sets of one campaign with the listed fields and maps each "data" node to
        /// an AdSet. Further pages are followed as in GetCampaigns.
        /// </summary>
        public List<AdSet> GetAdSetsByCampaign(string campaignId)
        {
            try
            {
                var adSets = new List<AdSet>();
                string nextPage = string.Empty;
                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                foreach (var datanode in fbConn.GetAdSets(campaignId, "bid_amount,optimization_goal,billing_event,budget_remaining,daily_budget,end_time,bid_strategy,lifetime_budget,name,targeting").Elements())
                {
                    // Only "data" nodes become ad sets. Each one is added even if it lacks an id
                    // or name.
                    if (string.Equals(datanode.Name.LocalName, "data", StringComparison.InvariantCulture))
                    {
                        var adset = new AdSet();
                        if (datanode.Attribute("id") != null)
                        {
                            adset.AdSetID = datanode.Attribute("id")?.Value;
                        }
                        if (datanode.Attribute("name") != null)
                        {
                            adset.AdSetName = datanode.Attribute("name")?.Value;
                        }

                        if (datanode.Element("targeting") != null)
                        {
                            if (datanode.Element("targeting")?.Attribute("age_min") != null)
                            {
                                // Convert.ToInt32 throws on non-numeric text, which ends the whole
                                // call through the log-and-rethrow handler.
                                adset.MinAge = Convert.ToInt32(datanode.Element("targeting")?.Attribute("age_min")?.Value);
                            }
                        }

                        if (datanode.Element("targeting") != null)
                        {
                            if (datanode.Element("targeting")?.Attribute("age_max") != null)
                            {
                                adset.MaxAge = Convert.ToInt32(datanode.Element("targeting")?.Attribute("age_max")?.Value);
                            }
                        }

                        // A non-zero daily budget takes priority. Otherwise a non-zero lifetime
                        // budget is used, and if both are zero or absent, BudgetType and
                        // BudgetAmount keep their AdSet defaults.
                        if (datanode.Attribute("daily_budget") != null && datanode.Attribute("daily_budget")?.Value != "0")
                        {
                            adset.BudgetType = BudgetType.Daily;
                            // Convert.ToDecimal parses the returned text with the current culture;
                            // the amount is stored as returned, with no unit conversion.
                            adset.BudgetAmount = Convert.ToDecimal(datanode.Attribute("daily_budget")?.Value);
                        }
                        else
                        {
                            if (datanode.Attribute("lifetime_budget") != null)
                            {
                                if (datanode.Attribute("lifetime_budget")?.Value != "0")
                                {
                                    adset.BudgetType = BudgetType.Lifetime;
                                    adset.BudgetAmount = Convert.ToDecimal(datanode.Attribute("lifetime_budget")?.Value);
                                }
                            }
                        }

                        if (datanode.Attribute("end_time") != null)
                        {
                            // The end time is parsed with Convert.ToDateTime under the current
                            // culture. Text it cannot parse throws.
                            adset.EndDate = Convert.ToDateTime(datanode.Attribute("end_time")?.Value);
                        }

                        if (datanode.Attribute("billing_event") != null)
                        {
                            // Maps the five listed billing events to BidType. Any other value
                            // leaves BidType at its default.
                            switch (datanode.Attribute("billing_event")?.Value)
                            {
                                case "IMPRESSIONS":
                                    adset.BidType = BidType.Impressions;
                                    break;
                                case "LINK_CLICKS":
                                    adset.BidType = BidType.LinkClicks;
                                    break;
                                case "APP_INSTALLS":
                                    adset.BidType = BidType.AppInstalls;
                                    break;
                                case "PAGE_LIKES":
                                    adset.BidType = BidType.PageLikes;
                                    break;
                                case "OFFER_CLAIMS":
                                    adset.BidType = BidType.OfferClaims;
                                    break;
                            }
                        }

                        if (datanode.Attribute("bid_amount") != null)
                        {
                            // On the first page the bid comes from the node's bid_amount
                            // attribute.
                            adset.MaxBidValue = Convert.ToDecimal(datanode.Attribute("bid_amount")?.Value);
                        }

                        if (datanode.Attribute("bid_strategy") != null)
                        {
                            // Strategies outside these three leave BidStrategy at its default.
                            switch (datanode.Attribute("bid_strategy")?.Value)
                            {
                                case "LOWEST_COST_WITHOUT_CAP":
                                    adset.BidStrategy = BidStrategy.LowestCostWithoutCap;
                                    break;
                                case "LOWEST_COST_WITH_BID_CAP":
                                    adset.BidStrategy = BidStrategy.LowestCostWithBidCap;
                                    break;
                                case "TARGET_COST":
                                    adset.BidStrategy = BidStrategy.TargetCost;
                                    break;
                            }
                        }

                        adSets.Add(adset);
                    }

                    // Paging handling matches GetCampaigns: the last non-empty "next" link is kept
                    // for the loop below.
                    if (string.Equals(datanode.Name.LocalName, "paging", StringComparison.InvariantCulture))
                    {
                        if (datanode.Attribute("next") != null)
                        {
                            if (datanode.Attribute("next").Value.Length > 0)
                            {
                                nextPage = datanode.Attribute("next")?.Value;
                            }
                        }
                    }
                }

                //get next page of data
                bool hasMoreRecords = (nextPage != string.Empty);
                // Each extra page goes through the same unescape, fetch and reset steps as in
                // GetCampaigns.
                while (hasMoreRecords)
                {
                    if (nextPage != null)
                    {
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        var nextResults = fbConn.GetNextPagedData(nextPage);
                        nextPage = string.Empty;
                        foreach (var nextdatanode in nextResults.Elements())
                        {
                            // Later pages build AdSets in the same way for id, name, ages and
                            // budgets. Billing and bidding are read differently, as shown below.
                            if (string.Equals(nextdatanode.Name.LocalName, "data", StringComparison.InvariantCulture))
                            {
                                var adset = new AdSet();
                                if (nextdatanode.Attribute("id") != null)
                                {
                                    adset.AdSetID = nextdatanode.Attribute("id")?.Value;
                                }
                                if (nextdatanode.Attribute("name") != null)
                                {
                                    adset.AdSetName = nextdatanode.Attribute("name")?.Value;
                                }

                                if (nextdatanode.Element("targeting") != null)
                                {
                                    if (nextdatanode.Element("targeting")?.Attribute("age_min") != null)
                                    {
                                        adset.MinAge = Convert.ToInt32(nextdatanode.Element("targeting")?.Attribute("age_min")?.Value);
                                    }
                                }

                                if (nextdatanode.Element("targeting") != null)
                                {
                                    if (nextdatanode.Element("targeting")?.Attribute("age_max") != null)
                                    {
                                        adset.MaxAge = Convert.ToInt32(nextdatanode.Element("targeting")?.Attribute("age_max")?.Value);
                                    }
                                }

                                // The same daily-first, then lifetime budget choice as on the
                                // first page, written as an else-if.
                                if (nextdatanode.Attribute("daily_budget") != null && nextdatanode.Attribute("daily_budget")?.Value != "0")
                                {
                                    adset.BudgetType = BudgetType.Daily;
                                    adset.BudgetAmount = Convert.ToDecimal(nextdatanode.Attribute("daily_budget")?.Value);
                                }
                                else if (nextdatanode.Attribute("lifetime_budget") != null)
                                {
                                    if (nextdatanode.Attribute("lifetime_budget")?.Value != "0")
                                    {
                                        adset.BudgetType = BudgetType.Lifetime;
                                        adset.BudgetAmount = Convert.ToDecimal(nextdatanode.Attribute("lifetime_budget")?.Value);
                                    }
                                }

                                // Here billing_event is matched against CPM, CPA and CPC. The bid
                                // is read from a bid_amount child element whose attribute is named
                                // after the billed action.
                                if (nextdatanode.Attribute("billing_event") != null)
                                {
                                    switch (nextdatanode.Attribute("billing_event")?.Value)
                                    {
                                        case "CPM":
                                            adset.BidType = BidType.Impressions;
                                            if (nextdatanode.Element("bid_amount") != null)
                                            {
                                                // Convert.ToDecimal returns 0 for a null string, so
                                                // a bid_amount element without the expected
                                                // attribute gives a MaxBidValue of 0 instead of an
                                                // exception.
                                                adset.MaxBidValue = Convert.ToDecimal(nextdatanode.Element("bid_amount")?.Attribute("IMPRESSIONS")?.Value);
                                            }
                                            break;
                                        case "CPA":
                                            adset.BidType = BidType.AppInstalls;
                                            if (nextdatanode.Element("bid_amount") != null)
                                            {
                                                adset.MaxBidValue = Convert.ToDecimal(nextdatanode.Element("bid_amount")?.Attribute("ACTIONS")?.Value);
                                            }
                                            break;
                                        case "CPC":
                                            adset.BidType = BidType.LinkClicks;
                                            if (nextdatanode.Element("bid_amount") != null)
                                            {
                                                adset.MaxBidValue = Convert.ToDecimal(nextdatanode.Element("bid_amount")?.Attribute("CLICKS")?.Value);
                                            }
                                            break;
                                    }
                                }

                                // On these pages IsAutoBid is true whenever a bid_strategy
                                // attribute exists, even if its value is not one of the three
                                // mapped strategies.
                                if (nextdatanode.Attribute("bid_strategy") != null)
                                {
                                    adset.IsAutoBid = true;
                                    switch (nextdatanode.Attribute("bid_strategy")?.Value)
                                    {
                                        case "LOWEST_COST_WITHOUT_CAP":
                                            adset.BidStrategy = BidStrategy.LowestCostWithoutCap;
                                            break;
                                        case "LOWEST_COST_WITH_BID_CAP":
                                            adset.BidStrategy = BidStrategy.LowestCostWithBidCap;
                                            break;
                                        case "TARGET_COST":
                                            adset.BidStrategy = BidStrategy.TargetCost;
                                            break;
                                    }
                                }
                                else
                                {
                                    adset.IsAutoBid = false;
                                }

                                adSets.Add(adset);
                            }

                            // A non-empty "next" on a paging node keeps the loop going. Otherwise
                            // nextPage stays empty and the loop ends.
                            if (string.Equals(nextdatanode.Name.LocalName, "paging", StringComparison.InvariantCulture))
                            {
                                if (nextdatanode.Attribute("next") != null)
                                {
                                    if (nextdatanode.Attribute("next").Value.Length > 0)
                                    {
                                        nextPage = nextdatanode.Attribute("next")?.Value;
                                    }
                                }
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        hasMoreRecords = false;
                    }
                }

                return adSets;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects a page's events into an ObservableCollection so it can be bound directly,
        /// following "next" links like the other list methods.
        /// </summary>
        public ObservableCollection<Event> GetEvents(string pageId)
        {
            try
            {
                var events = new ObservableCollection<Event>();
                string nextPage = string.Empty;
                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                foreach (var datanode in fbConn.GetEvents(pageId).Elements())
                {
                    // A node must have both an id and a name to become an event. Paging and other
                    // nodes fail this test and are skipped.
                    if ((datanode.Attribute("id") != null) && (datanode.Attribute("name") != null))
                    {
                        var fbEvent = new Event() { EventID = datanode.Attribute("id")?.Value, EventName = datanode.Attribute("name")?.Value };
                        events.Add(fbEvent);
                    }

                    var valueAttribute = datanode.Attribute("next");
                    if (valueAttribute != null)
                    {
                        if (string.Equals(datanode.Name.LocalName, "paging", StringComparison.InvariantCulture))
                        {
                            if (valueAttribute.Value.Length > 0)
                            {
                                nextPage = valueAttribute.Value;
                            }
                        }
                    }
                }

                //get next page of data
                bool hasMoreRecords = (nextPage != string.Empty);
                while (hasMoreRecords)
                {
                    // Unlike the campaign and ad set loops, this guard also skips whitespace-only
                    // links before the loop ends below.
                    if (!string.IsNullOrWhiteSpace(nextPage))
                    {
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        var nextResults = fbConn.GetNextPagedData(nextPage);
                        nextPage = string.Empty;
                        foreach (var nextdatanode in nextResults.Elements())
                        {
                            if ((nextdatanode.Attribute("id") != null) && (nextdatanode.Attribute("name") != null))
                            {
                                var fbEvent = new Event() { EventID = nextdatanode.Attribute("id")?.Value, EventName = nextdatanode.Attribute("name")?.Value };
                                events.Add(fbEvent);
                            }
                            if (string.Equals(nextdatanode.Name.LocalName, "paging", StringComparison.InvariantCulture))
                            {
                                if (nextdatanode.Attribute("next") != null)
                                {
                                    if (nextdatanode.Attribute("next").Value.Length > 0)
                                    {
                                        nextPage = nextdatanode.Attribute("next")?.Value;
                                    }
                                }
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        hasMoreRecords = false;
                    }
                }

                return events;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The page token is passed with the user token, so offers are read in the page's context.
        /// The connection builds the collection.
        /// </summary>
        public ObservableCollection<Offer> GetOffers(string pageId, string pageToken)
        {
            try
            {
                var fbConn = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                return fbConn.GetOffers(pageId, pageToken);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public ObservableCollection<PagePost> GetPagePosts(string pageId)
        {
            try
            {
                var listPosts = new ObservableCollection<PagePost>();
                return listPosts;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
