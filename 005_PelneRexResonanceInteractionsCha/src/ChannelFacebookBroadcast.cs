/*
 * Configures and runs a Facebook broadcast channel: it holds the app credentials, the OAuth token,
 * the page and ad-account choices, and three action flags (post, marketing, lookalike). Those
 * flags decide the permission scope, the validation issues and the reaction or ad metrics. Setters
 * raise change events, and changing a credential or an action flag clears the stored token through
 * ResetAuthorization, so authorization must be redone afterwards. Graph calls go through a
 * FacebookConnection built from the current settings by GetNewFacebookConnection, and paged reads
 * follow "next" links until none is left. Offline requests arrive as an operation name plus a
 * string argument and return serialized text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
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
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Most operations below wrap their body in a try/catch that logs the exception through
    /// LoggerHelper as a "Business Error" and then rethrows it unchanged, so callers still receive
    /// the original exception after it has been logged.
    /// </summary>
    public class ChannelFacebookBroadcast : ChannelBroadcastBase, IChannelFacebook
    {
        /// <summary>
        /// The constructor sets this flag to true and leaves the marketing and lookalike flags
        /// false, so a new channel offers post actions only and starts with the post permission
        /// scope.
        /// </summary>
        private bool _isPostAction;
        private bool _isMarketingAction;
        private bool _isLookalikeAction;
        private string _clientId;
        private PasswordEncryptor _clientSecret;
        private string _redirectUri;
        private string _permissionScope;
        private string _accountName;
        private string _pageName;
        private List<string> _pageNames;
        /// <summary>
        /// Read in ValidationIssues through the field rather than the property. Only when it and
        /// IsPostAction are both true are the name and link of PostAction checked.
        /// </summary>
        private bool _isPostActionRequired;
        private FacebookAction _postAction;
        private WebPublishSiteMap _webPublishSiteMap;
        private WebPublishFolder _publishFolder;
        private string _adAccountId;
        private bool _isRequestingAccessToken;
        /// <summary>
        /// Nullable so that a missing value can be told apart from zero. AfterObjectDeserialization
        /// replaces both null (when the retry value is also zero) and zero with the configured web
        /// timeout.
        /// </summary>
        private Int32? _apiCallRequestTimeout;
        /// <summary>
        /// Passed to FacebookConnection as its retryLimit argument and filled from the configured
        /// retry limit. A zero loaded from storage is replaced by that setting after
        /// deserialization.
        /// </summary>
        private Int32 _apiCallRetryPeriod;
        private ApiVersion _apiVersion;
        /// <summary>
        /// When true, the page-name check in ValidationIssues applies only to channels that are
        /// Added or Deleted, and the ad-account check is skipped altogether.
        /// </summary>
        private bool _isOfflineAuthentication;
        private bool _isUsingDeprecatedApi;
        /// <summary>
        /// Assigning AdAccount copies its AccountID into _adAccountId. Setting AdAccountId on its
        /// own leaves this object unchanged, so validation can still report a missing ad account
        /// when only the ID is set.
        /// </summary>
        private AdAccountData _adAccount;
        private List<AdAccountData> _adAccounts;
        /// <summary>
        /// Upper bound handed to the custom-audience request. ValidationIssues requires 25 to 10000
        /// inclusive when the lookalike action is on, and GetCustomAudiences falls back to the
        /// configured limit when it is zero.
        /// </summary>
        private int _customAudienceListLimit;

        /// <summary>
        /// The action flags are written to their fields directly so that no setter (and no
        /// SetAppPermission) runs before PermissionScope exists. PermissionScope then starts as the
        /// post-action scope, matching the one flag that is on.
        /// </summary>
        public ChannelFacebookBroadcast()
        {
            _isPostAction = true;
            _isPostActionRequired = false;
            // Starts with an empty action object, so the null branch in ValidationIssues is
            // reached only if a caller or deserialization sets PostAction to null.
            this.PostAction = new FacebookAction();
            // The PermissionScope setter calls ResetAuthorization, which at this point only clears
            // a token that is already null and empties VerificationURL, without any network call.
            this.PermissionScope = "public_profile,email,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,pages_manage_posts,pages_manage_engagement";
            // Timeout and retry defaults are applied again in AfterObjectDeserialization when the
            // loaded values are zero or missing; the audience limit is only re-read at call time
            // in GetCustomAudiences.
            this.CustomAudienceListLimit = AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit;
            this.ApiCallRequestTimeout = AppSettingsConfig.Plugins.Facebook.WebTimeout;
            this.APICallRetryPeriod = AppSettingsConfig.Plugins.Facebook.RetryLimit;
            // When the value differs from the field's default, the ApiVersion setter runs
            // SetAppPermission. With only post enabled this rebuilds the same post scope, so
            // PermissionScope keeps its text.
            this.ApiVersion = Channels.Facebook.ApiVersion.V24;
            this.IsUsingDeprecatedApi = false;
        }

        /// <summary>
        /// Only this class can write the token. It is saved through the "aT" attribute in
        /// PropertiesXML rather than a SerializorProperty, and whether it is blank alone decides
        /// IsWaitingAuthorization and IsAuthorized.
        /// </summary>
        internal string AuthToken { get; private set; }

        [SerializorProperty("iPa")]
        public bool IsPostAction
        {
            get
            {
                return this._isPostAction;
            }
            set
            {
                // The field is stored before SetAppPermission runs because that method reads the
                // flags to decide which permissions stay in the scope. The rebuilt scope then
                // resets authorization, so toggling an action discards the current token.
                if (this._isPostAction != value)
                {
                    this._isPostAction = value;
                    this.RaisePropertyChanged("IsPostAction");
                    this.ValidationStateChanged();
                    this.SetAppPermission();
                }
            }
        }

        [SerializorProperty("iMa")]
        public bool IsMarketingAction
        {
            get
            {
                return this._isMarketingAction;
            }
            set
            {
                // Same sequence as IsPostAction. Turning marketing on also adds the ad metrics,
                // and validation then requires an account name and, for online authentication, an
                // ad account.
                if (this._isMarketingAction != value)
                {
                    this._isMarketingAction = value;
                    this.RaisePropertyChanged("IsMarketingAction");
                    this.ValidationStateChanged();
                    this.SetAppPermission();
                }
            }
        }

        [SerializorProperty("iLa")]
        public bool IsLookalikeAction
        {
            get
            {
                return this._isLookalikeAction;
            }
            set
            {
                // Same sequence as the other flags. The lookalike flag adds the approximate-count
                // metric and brings in the 25–10000 range check on CustomAudienceListLimit.
                if (this._isLookalikeAction != value)
                {
                    this._isLookalikeAction = value;
                    this.RaisePropertyChanged("IsLookalikeAction");
                    this.ValidationStateChanged();
                    this.SetAppPermission();
                }
            }
        }

        [SerializorProperty("cID")]
        public string ClientId
        {
            get
            {
                return this._clientId;
            }
            set
            {
                // A different app ID invalidates any token issued for the old one, so
                // ResetAuthorization runs. IsAuthorizationAllowed is raised because it reads this
                // value.
                if (this._clientId != value)
                {
                    this._clientId = value;
                    this.RaisePropertyChanged("ClientId");
                    this.RaisePropertyChanged("IsAuthorizationAllowed");
                    this.ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// Accepts a plain-text secret from older saved data and moves it into ClientSecret. The
        /// getter always returns null, so nothing is read back through this property.
        /// </summary>
        [SerializorProperty("cSec")]
        public string ClientSecret_LegacyUpgrade
        {
            get { return null; }
            set
            {
                // A null value is ignored, so saved data without the legacy attribute leaves the
                // current ClientSecret untouched.
                if (value == null)
                    return;

                this.ClientSecret.ClearTextPassword = value;
                // The text was given in clear, so it is marked as not requiring encryption rather
                // than being treated as encrypted input.
                this.ClientSecret.IsEncryptionRequired = false;
            }
        }

        [SerializorProperty("pcSec", Order = 1)]
        public PasswordEncryptor ClientSecret
        {
            // Created on first access and parented to this channel, so this getter never returns
            // null. CredentialValidationIssues reads the secret through this getter.
            get { return this._clientSecret ?? (this._clientSecret = new PasswordEncryptor { Parent = this }); }
            // Keeps the Parent link consistent: the replaced encryptor is detached and the new one
            // is attached to this channel. A new secret also resets authorization, as a changed
            // ClientId does.
            set
            {
                if (this._clientSecret != value)
                {
                    if (this._clientSecret != null)
                    {
                        this._clientSecret.Parent = null;
                    }
                    this._clientSecret = value;
                    if (this._clientSecret != null)
                    {
                        this._clientSecret.Parent = this;
                    }
                    this.RaisePropertyChanged("ClientSecret");
                    this.RaisePropertyChanged("IsAuthorizationAllowed");
                    this.ResetAuthorization();
                }
            }
        }

        [SerializorProperty("rURI")]
        public string RedirectUri
        {
            get
            {
                return this._redirectUri;
            }
            set
            {
                // Unlike ClientId, ClientSecret and PermissionScope, a new redirect URI does not
                // reset authorization. It only changes IsAuthorizationAllowed and the URI sent on
                // later requests.
                if (this._redirectUri != value)
                {
                    this._redirectUri = value;
                    this.RaisePropertyChanged("RedirectUri");
                    this.RaisePropertyChanged("IsAuthorizationAllowed");
                }
            }
        }

        [SerializorProperty("pScope")]
        public string PermissionScope
        {
            get { return this._permissionScope; }
            set
            {
                // Holds a comma-separated permission list. SetAppPermission rewrites it whenever
                // an action flag or ApiVersion changes, and any change clears the current token.
                if (this._permissionScope != value)
                {
                    this._permissionScope = value;
                    this.RaisePropertyChanged("PermissionScope");
                    this.RaisePropertyChanged("IsAuthorizationAllowed");
                    this.ResetAuthorization();
                }
            }
        }
        [SerializorProperty("aN")]
        public string AccountName
        {
            get { return this._accountName; }
            set
            {
                // A new account name resets authorization. VerifyCredentials later compares this
                // value with the name Facebook reports for the token's user.
                if (this._accountName != value)
                {
                    this._accountName = value;
                    this.RaisePropertyChanged("AccountName");
                    this.ResetAuthorization();
                }
            }
        }

        [SerializorProperty("pgN")]
        public string PageName
        {
            get { return this._pageName; }
            set
            {
                // Compared case-sensitively with the page name stored in post and marketing
                // templates during runtime validation. Changing it does not touch the token.
                if (this._pageName != value)
                {
                    this._pageName = value;
                    this.RaisePropertyChanged("PageName");
                }
            }
        }

        [SerializorProperty("pgNs")]
        public List<string> PageNames
        {
            get { return this._pageNames; }
            set
            {
                if (this._pageNames != value)
                {
                    this._pageNames = value;
                    this.RaisePropertyChanged("PageNames");
                }
            }
        }

        [SerializorProperty("iAR")]
        public bool IsPostActionRequired
        {
            get { return this._isPostActionRequired; }
            set
            {
                if (this._isPostActionRequired != value)
                {
                    this._isPostActionRequired = value;
                    this.RaisePropertyChanged("IsPostActionRequired");
                }
            }
        }
        [SerializorProperty("act")]
        public FacebookAction PostAction
        {
            get { return this._postAction; }
            set
            {
                if (this._postAction != value)
                {
                    this._postAction = value;
                    this.RaisePropertyChanged("PostAction");
                }
            }
        }
        /// <summary>
        /// For post templates whose picture source is an image content file, either this or
        /// PublishFolder must be set, or runtime validation reports that a web publish site is
        /// required.
        /// </summary>
        [SerializorProperty("wPS", IsUpdatableFromSession = true)]
        public WebPublishSiteMap WebPublishSiteMap
        {
            get { return _webPublishSiteMap; }
            set
            {
                if (this._webPublishSiteMap != value)
                {
                    this._webPublishSiteMap = value;
                    this.RaisePropertyChanged("WebPublishSiteMap");
                    this.ValidationStateChanged();
                }
            }
        }
        /// <summary>
        /// UpdateFromSessionObjects replaces this value with the folder that the site map returns
        /// for the same ID, so both refer to the same site map after a session refresh.
        /// </summary>
        [SerializorProperty("pF", ResetIDEnabled = false)]
        public WebPublishFolder PublishFolder
        {
            get { return this._publishFolder; }
            set
            {
                if (this._publishFolder != value)
                {
                    this._publishFolder = value;
                    this.RaisePropertyChanged("PublishFolder");
                    this.ValidationStateChanged();
                }
            }
        }
        /// <summary>
        /// Used as the ad account for GetCampaigns and GetCustomAudiences. ValidationIssues treats
        /// a blank ID or a null AdAccount as a missing ad account.
        /// </summary>
        [SerializorProperty("aCI")]
        public string AdAccountId
        {
            get { return this._adAccountId; }
            set
            {
                if (this._adAccountId != value)
                {
                    this._adAccountId = value;
                    this.RaisePropertyChanged("AdAccountId");
                }
            }
        }

        /// <summary>
        /// A plain flag with no change event. Nothing in this class reads or writes it.
        /// </summary>
        public bool RequiresSaveChannel { get; set; }

        /// <summary>
        /// Passed to FacebookHelper.GetAccessToken. ResetAuthorization empties it, so it must be
        /// set again after any credential or action change.
        /// </summary>
        public string VerificationURL { get; set; }

        public bool IsRequestingAccessToken
        {
            get { return this._isRequestingAccessToken; }
            set
            {
                if (this._isRequestingAccessToken != value)
                {
                    // IsWaitingAuthorization is also raised so that bindings to it re-read the
                    // value together with this flag.
                    this._isRequestingAccessToken = value;
                    this.RaisePropertyChanged("IsRequestingAccessToken");
                    this.RaisePropertyChanged("IsWaitingAuthorization");
                }
            }
        }

        [SerializorProperty("aCrt")]
        public Int32? ApiCallRequestTimeout
        {
            get { return _apiCallRequestTimeout; }
            set
            {
                if (_apiCallRequestTimeout != value)
                {
                    _apiCallRequestTimeout = value;
                    RaisePropertyChanged("ApiCallRequestTimeout");
                }
            }
        }

        [SerializorProperty("cARP")]
        public Int32 APICallRetryPeriod
        {
            get { return _apiCallRetryPeriod; }
            set
            {
                if (_apiCallRetryPeriod != value)
                {
                    _apiCallRetryPeriod = value;
                    RaisePropertyChanged("APICallRetryPeriod");
                }
            }
        }

        [SerializorProperty("aV")]
        public ApiVersion ApiVersion
        {
            get { return this._apiVersion; }
            set
            {
                if (this._apiVersion != value)
                {
                    // Changing the version also runs SetAppPermission, which rebuilds the scope
                    // and clears the token. AfterObjectDeserialization forces any version other
                    // than V22, V23 or V24 up to V24.
                    this._apiVersion = value;
                    this.RaisePropertyChanged("ApiVersion");
                    this.ValidationStateChanged();
                    this.SetAppPermission();
                }
            }
        }

        [SerializorProperty("iOa")]
        public bool IsOfflineAuthentication
        {
            get
            {
                return _isOfflineAuthentication;
            }
            set
            {
                // Only raises a change event. The effect shows up in ValidationIssues, where
                // offline authentication narrows the page-name check and skips the ad-account
                // check.
                if (_isOfflineAuthentication == value)
                    return;

                _isOfflineAuthentication = value;
                RaisePropertyChanged("IsOfflineAuthentication");
            }
        }

        [SerializorProperty("iUDA")]
        public bool IsUsingDeprecatedApi
        {
            get { return _isUsingDeprecatedApi; }
            set
            {
                // Set to false by SetLongTermToken and by an offline GetLongTermToken request. Set
                // to true only in AfterObjectDeserialization when an unsupported ApiVersion is
                // upgraded.
                if (_isUsingDeprecatedApi == value)
                    return;

                _isUsingDeprecatedApi = value;
                RaisePropertyChanged("IsUsingDeprecatedApi");
            }
        }
        [SerializorProperty("adAc")]
        public AdAccountData AdAccount
        {
            get { return _adAccount; }
            set
            {
                // Reference comparison, so assigning an equal but different instance still copies
                // the ID and raises the event.
                if (_adAccount == value)
                    return;

                this._adAccount = value;

                // Assigning null leaves _adAccountId as it was. No AdAccountId change event is
                // raised for the copied ID.
                if (this._adAccount != null)
                {
                    _adAccountId = this._adAccount.AccountID;
                }

                RaisePropertyChanged("AdAccount");
            }
        }

        [SerializorProperty("adAcs")]
        public List<AdAccountData> AdAccounts
        {
            get { return _adAccounts; }
            set
            {
                if (_adAccounts == value)
                    return;

                this._adAccounts = value;
                RaisePropertyChanged("AdAccounts");
            }
        }

        /// <summary>
        /// The channel defines no fulfillment states of its own, only the metrics built below.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }

        /// <summary>
        /// Builds one metric per reaction or ad statistic, each tied to this channel. The action
        /// flags decide which of them go into InitialStates.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // The flow name is the localized "metrics with" format filled with this channel's
            // Name.
            var flow = new FulfillmentStateFlow { Name = String.Format(Plugins.Globalization.Shared.MetricsWithFormat, Name) };

            // Each metric carries a fixed Guid so that counts stored for it keep matching the same
            // metric every time the flow is rebuilt.
            var likes = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfLikes, Name = Plugins.Globalization.Shared.Likes, ID = new Guid("ae38cf34-e9bb-4274-9e2d-ed81b67be2b2") };
            likes.Channel = this;

            var comments = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfComments, Name = Plugins.Globalization.Shared.Comments, ID = new Guid("30f71ae3-7ae8-4945-b525-d765e9d8cf5f") };
            comments.Channel = this;

            var loves = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfLoves, Name = Plugins.Globalization.Shared.Loves, ID = new Guid("ecdaf96c-574d-4e92-bb5d-a311242dea5e") };
            loves.Channel = this;

            var wows = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfWows, Name = Plugins.Globalization.Shared.Wows, ID = new Guid("18187b71-c3f0-4bb7-8a46-8a7f8556019a") };
            wows.Channel = this;

            var hahas = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfHahas, Name = Plugins.Globalization.Shared.Hahas, ID = new Guid("527830dc-5b75-4ea8-94ea-073124ae5112") };
            hahas.Channel = this;

            var sads = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSads, Name = Plugins.Globalization.Shared.Sads, ID = new Guid("9d12d0af-cb35-4298-9753-bfad6b1a5ff2") };
            sads.Channel = this;

            var angrys = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfAngrys, Name = Plugins.Globalization.Shared.Angrys, ID = new Guid("9263f95e-4b7d-4215-8a7e-905ce3d19680") };
            angrys.Channel = this;

            var cares = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfCares, Name = Plugins.Globalization.Shared.Cares, ID = new Guid("e0ebcf92-7c89-470b-8732-531700688dcb") };
            cares.Channel = this;

            var impressions = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfImpressions, Name = Plugins.Globalization.Shared.Impressions, ID = new Guid("553814e0-4f97-44fe-900f-bd2d0749e061") };
            impressions.Channel = this;

            var clicks = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfClicks, Name = Plugins.Globalization.Shared.Clicks, ID = new Guid("4d100e30-fa97-46c6-b797-375dab5d4ae6") };
            clicks.Channel = this;

            var spent = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSpent, Name = Plugins.Globalization.Shared.Spent, ID = new Guid("d343e0f9-e893-48d2-b5da-4b38e999d34a") };
            spent.Channel = this;

            var socialImpressions = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSocialImpressions, Name = Plugins.Globalization.Shared.SocialImpressions, ID = new Guid("62c6fcbd-4009-4b1d-92e3-53d5c969633d") };
            socialImpressions.Channel = this;

            var socialClicks = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSocialClicks, Name = Plugins.Globalization.Shared.SocialClicks, ID = new Guid("1e9ee922-5008-4611-85e6-e0eef9fd29ea") };
            socialClicks.Channel = this;

            var socialSpent = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSocialSpent, Name = Plugins.Globalization.Shared.SocialSpent, ID = new Guid("1166b1f9-5cff-466d-a17e-e75cd3c0dac5") };
            socialSpent.Channel = this;

            var reach = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfReach, Name = Plugins.Globalization.Shared.Reach, ID = new Guid("19c5e9b0-e444-41a2-bc01-43a43a42c9df") };
            reach.Channel = this;
            var socialReach = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSocialReach, Name = Plugins.Globalization.Shared.SocialReach, ID = new Guid("ef6cc53f-3aec-46af-acdc-483c44a76e19") };
            socialReach.Channel = this;

            var uniqueClicks = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfUniqueClicks, Name = Plugins.Globalization.Shared.UniqueClicks, ID = new Guid("b2d419f8-b289-4c9a-a038-47a427410211") };
            uniqueClicks.Channel = this;

            var socialUniqueClicks = new FulfillmentMetric { Description = Plugins.Globalization.Shared.NumberOfSocialUniqueClicks, Name = Plugins.Globalization.Shared.SocialUniqueClicks, ID = new Guid("993e527e-0506-4202-adf1-710bc9d81070") };
            socialUniqueClicks.Channel = this;

            // Post actions report the eight reaction counts: likes, comments, loves, wows, hahas,
            // sads, angrys and cares.
            if (this.IsPostAction)
            {
                flow.InitialStates.Add(likes);
                flow.InitialStates.Add(comments);
                flow.InitialStates.Add(loves);
                flow.InitialStates.Add(wows);
                flow.InitialStates.Add(hahas);
                flow.InitialStates.Add(sads);
                flow.InitialStates.Add(angrys);
                flow.InitialStates.Add(cares);
            }
            // Marketing actions report the ad delivery figures (impressions, clicks, spend, reach,
            // unique clicks and their social variants) together with the same reaction metric
            // instances used for posts.
            if (this.IsMarketingAction)
            {
                flow.InitialStates.Add(impressions);
                flow.InitialStates.Add(clicks);
                flow.InitialStates.Add(spent);
                flow.InitialStates.Add(socialImpressions);
                flow.InitialStates.Add(socialClicks);
                flow.InitialStates.Add(socialSpent);
                flow.InitialStates.Add(reach);
                flow.InitialStates.Add(socialReach);
                flow.InitialStates.Add(comments);
                flow.InitialStates.Add(uniqueClicks);
                flow.InitialStates.Add(socialUniqueClicks);
                flow.InitialStates.Add(likes);
                flow.InitialStates.Add(loves);
                flow.InitialStates.Add(wows);
                flow.InitialStates.Add(hahas);
                flow.InitialStates.Add(sads);
                flow.InitialStates.Add(angrys);
                flow.InitialStates.Add(cares);
            }
            // The approximate audience count is created only here, so it exists only in flows
            // built while the lookalike action is on.
            if (this.IsLookalikeAction)
            {
                var approximateCount = new FulfillmentMetric { Description = Plugins.Globalization.Shared.ApproximateAudienceCount, Name = Plugins.Globalization.Shared.ApproximateCount, ID = new Guid("88087ba5-215a-4d50-a2c7-d18f99145a6b") };
                approximateCount.Channel = this;
                flow.InitialStates.Add(approximateCount);
            }
            return flow;
        }

        /// <summary>
        /// Returns a new one-item list on each read, so callers may change it without affecting
        /// later reads.
        /// </summary>
        public override List<string> InteractionResponseFeeds
        {
            get
            {
                return new List<string>()
                {
                    "Comments"
                };
            }
        }

        public override String DeliveryMethod
        {
            get
            {
                return "Facebook";
            }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsWebAdaptorSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsEnableTraceSupported
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Each call returns a new tester bound to this channel, so it sees the channel's current
        /// settings.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            {
                return new ConnectivityTesterFacebookBroadcast(this);
            }
        }

        /// <summary>
        /// Adds the token and the requesting flag as attributes on top of the base properties,
        /// which is how AuthToken survives a save and load.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                var parent = base.PropertiesXML;

                parent.SetAttributeValue("aT", AuthToken);
                parent.SetAttributeValue("iR", IsRequestingAccessToken);

                return parent;
            }
            set
            {
                base.PropertiesXML = value;
                // The token is restored directly into AuthToken rather than through
                // SetAuthenticationToken, so loading does not exchange it for a long-term token
                // again.
                AuthToken = value.Attribute("aT") != null ? value.Attribute("aT")?.Value : null;
                // IsRequestingAccessToken changes only when the attribute exists and parses as a
                // boolean. A missing or malformed value leaves the current flag alone.
                if (value.Attribute("iR") != null)
                {
                    bool isRequesting;
                    if (bool.TryParse(value.Attribute("iR")?.Value, out isRequesting))
                    {
                        IsRequestingAccessToken = isRequesting;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the base template issues, then adds the Facebook-specific ones. Template types
        /// other than FacebookBroadcastTemplate get only the base and authorization checks.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                var issues = new List<string>();
                issues.AddRange(base.PerformRuntimeTemplateValidation(template, channelExecution));

                // A missing token is reported before a deprecated API version; the
                // deprecated-version issue appears only when a token is present.
                if (this.IsWaitingAuthorization)
                {
                    issues.Add(Plugins.Validation.PluginValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount());
                }
                else if (this.IsUsingDeprecatedApi)
                {
                    issues.Add(Plugins.Validation.PluginValidationIssue.ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken());
                }

                var facebookTemplate = template as FacebookBroadcastTemplate;

                if (facebookTemplate != null)
                {
                    // The template's broadcast type must match an action enabled on this channel.
                    // When it does not, the method returns at once without checking the channel ID
                    // or page name.
                    if ((facebookTemplate.BroadcastActionType == FacebookBroadcastActionType.Post && !this.IsPostAction) ||
                        facebookTemplate.BroadcastActionType == FacebookBroadcastActionType.Marketing && !IsMarketingAction ||
                        facebookTemplate.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience && !IsLookalikeAction
                        )
                    {
                        issues.Add(Plugins.Validation.PluginValidationIssue.FacebookActionForChannelAndOfferDoesntMatch());
                        return issues;
                    }

                    if (facebookTemplate.BroadcastActionType == FacebookBroadcastActionType.Post)
                    {
                        // A post whose picture comes from an image content file needs somewhere to
                        // publish it, so at least one of the site map and the folder must be set.
                        if (facebookTemplate.PostTemplate.PictureSource == PictureSource.ImageContentFile &&
                            (WebPublishSiteMap == null && PublishFolder == null))
                            issues.Add(Plugins.Validation.PluginValidationIssue.AWebPublishSiteIsRequiredForAFacebookBroadcastWithImageAssets());

                        // The offer's selected channel must be this channel; the same ID check is
                        // applied to marketing and lookalike templates below.
                        if (facebookTemplate.PostTemplate.SelectedChannelId != this.ID)
                            issues.Add(Plugins.Validation.PluginValidationIssue.FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel());

                        // Ordinal, case-sensitive comparison, so the page names "Shop" and "shop"
                        // count as different pages.
                        if (!string.Equals(facebookTemplate.PostTemplate.FacebookPage.PageName, PageName))
                            issues.Add(Plugins.Validation.PluginValidationIssue.FacebookPagesForChannelAndOfferDontMatch());
                    }

                    if (facebookTemplate.BroadcastActionType == FacebookBroadcastActionType.Marketing)
                    {
                        if (facebookTemplate.MarketingTemplate.SelectedChannelId != this.ID)
                            issues.Add(Plugins.Validation.PluginValidationIssue.FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel());

                        if (!string.Equals(facebookTemplate.MarketingTemplate.FacebookPage.PageName, PageName))
                            issues.Add(Plugins.Validation.PluginValidationIssue.FacebookPagesForChannelAndOfferDontMatch());
                    }

                    // Lookalike templates have no page, so only the channel ID is compared.
                    if (facebookTemplate.BroadcastActionType == FacebookBroadcastActionType.LookalikeAudience)
                    {
                        if (facebookTemplate.LookalikeTemplate.SelectedChannelId != this.ID)
                            issues.Add(Plugins.Validation.PluginValidationIssue.FacebookBroadcastOfferChannelDoesnTMatchWithTheOfferActivityChannel());
                    }
                }
                return issues;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public override bool IsOfflineConfigurationSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The operation name is parsed into RequestActionType and decides how the single arguments
        /// string is used. Each branch returns its result as serialized JSON text, except the
        /// long-term token and the credential check.
        /// </summary>
        public override string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments)
        {
            try
            {
                RequestActionType requestAction;
                // Enum.TryParse is case-sensitive here and also accepts a numeric string. An
                // unknown name throws the invalid-operation exception, which the catch logs and
                // rethrows.
                if (!Enum.TryParse(operationType, out requestAction))
                {
                    throw FacebookPelneRexException.InvalidOfflineOperationType();
                }
                // An action with no case below, or a GetOffers request whose JSON parses to null,
                // returns this empty string.
                var output = string.Empty;
                switch (requestAction)
                {
                    // arguments is the short-lived token. The long-term token is returned as plain
                    // text and is not stored in AuthToken; only the deprecated flag is cleared.
                    case RequestActionType.GetLongTermToken:
                        {
                            output = this.GetLongTermToken(arguments);
                            this.IsUsingDeprecatedApi = false;
                            break;
                        }
                    // arguments replaces the current token before the request, so the account list
                    // is fetched with the token supplied by the caller.
                    case RequestActionType.GetAdAccounts:
                        this.AuthToken = arguments;
                        this.GetAdAccounts();
                        output = JsonConvert.SerializeObject(this.AdAccounts);
                        break;
                    // A null argument keeps the stored token, and any other value replaces it
                    // before the pages are read.
                    case RequestActionType.GetFacebookPages:
                        {
                            if (arguments != null)
                            {
                                this.AuthToken = arguments;
                            }
                            output = JsonConvert.SerializeObject(GetAdminPages());
                            break;
                        }
                    // arguments must be a CampaignObjective name, such as the text of one of its
                    // members; anything else throws the invalid-objective exception.
                    case RequestActionType.GetCampaigns:
                        {
                            CampaignObjective campaignObjective;
                            if (!Enum.TryParse(arguments, out campaignObjective))
                            {
                                throw FacebookPelneRexException.InvalidCampaignObjective();
                            }
                            output = JsonConvert.SerializeObject(GetCampaigns(campaignObjective));
                            break;
                        }
                    case RequestActionType.GetAdsets:
                        {
                            output = JsonConvert.SerializeObject(this.GetAdSetsByCampaign(arguments));
                            break;
                        }
                    case RequestActionType.GetEvents:
                        {
                            output = JsonConvert.SerializeObject(this.GetEvents(arguments));
                            break;
                        }
                    // arguments is a JSON object with "pageid" and "pagetoken" properties. A
                    // missing property is passed on as null.
                    case RequestActionType.GetOffers:
                        {
                            var jsonArguments = JsonConvert.DeserializeObject<JObject>(arguments);
                            if (jsonArguments != null)
                            {
                                var pageId = jsonArguments["pageid"]?.ToString();
                                var pageToken = jsonArguments["pagetoken"]?.ToString();
                                output = JsonConvert.SerializeObject(this.GetOffers(pageId, pageToken));
                            }
                            break;
                        }
                    case RequestActionType.GetPagePost:
                        {
                            output = JsonConvert.SerializeObject(this.GetPagePosts(arguments));
                            break;
                        }
                    // Returns "True" or "False" from bool.ToString rather than JSON.
                    case RequestActionType.VerifyCredentials:
                        output = this.VerifyCredentials().ToString();
                        break;
                    case RequestActionType.GetCustomAudiences:
                        output = JsonConvert.SerializeObject(this.GetCustomAudiences());
                        break;
                    case RequestActionType.GetCountries:
                        output = JsonConvert.SerializeObject(this.GetCountries());
                        break;
                }
                return output;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds channel-level problems to the base issues: credential gaps, no action selected,
        /// post action details, the page choice, the ad account, the account name and the audience
        /// limit range.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var baseValidation = base.ValidationIssues;
                // Credential problems are listed even when no action is selected, because they
                // come from CredentialValidationIssues regardless of the flags.
                var credentialIssues = CredentialValidationIssues();
                baseValidation.AddRange(credentialIssues);

                //if relevant action is not selected
                if (!this.IsPostAction && !this.IsMarketingAction && !this.IsLookalikeAction)
                {
                    baseValidation.Add(PluginValidationIssue.PleaseSelectTheSupportedFacebookAction());
                }

                //if post action is selected and the post action is required, validate the post name and link
                if (this.IsPostAction && this._isPostActionRequired)
                {
                    if (this.PostAction == null)
                    {
                        baseValidation.Add(PluginValidationIssue.NoFacebookPostActionHasBeenConfigured());
                    }
                    else
                    {
                        // An empty or whitespace-only name is reported as missing. Otherwise a
                        // name of 101 characters or more is reported as too long, so exactly 100
                        // characters passes.
                        if (string.IsNullOrWhiteSpace(this.PostAction.Name))
                        {
                            baseValidation.Add(PluginValidationIssue.NoFacebookPostActionNameBeenProvided());
                        }
                        else if (this.PostAction.Name.Length > 100)
                        {
                            baseValidation.Add(PluginValidationIssue.FacebookPostActionNameMustBeNoMoreThan100Characters());
                        }

                        // The link checks stop at the first failure: missing, then longer than
                        // 1000 characters, then not a well-formed absolute URI. A link such as
                        // "host/path" without a scheme fails only the last check.
                        if (string.IsNullOrWhiteSpace(this.PostAction.Link))
                        {
                            baseValidation.Add(PluginValidationIssue.NoFacebookPostActionLinkBeenProvided());
                        }
                        else if (this.PostAction.Link.Length > 1000)
                        {
                            baseValidation.Add(PluginValidationIssue.FacebookPostActionLinkMustBeNoMoreThan1000Characters());
                        }
                        else if (!Uri.IsWellFormedUriString(this._postAction.Link, UriKind.Absolute))
                        {
                            baseValidation.Add(PluginValidationIssue.FacebookActionLinkIsNotWellFormed(_postAction.Link));
                        }

                    }
                }
                //validate properties for post and marketing action
                if (this.IsMarketingAction || this.IsPostAction)
                {
                    // The page must be chosen once a token exists. With offline authentication the
                    // check applies only while the channel is Added or Deleted, presumably because
                    // the page is filled in later.
                    if (
                        (!this.IsOfflineAuthentication || this.PersistanceState == ePersistanceState.Added || this.PersistanceState == ePersistanceState.Deleted)
                        && this.IsAuthorized && string.IsNullOrWhiteSpace(this._pageName))
                    {
                        baseValidation.Add(PluginValidationIssue.NoFacebookPageHasBeenSelectedWithoutParameter());
                    }
                }
                if (this.IsMarketingAction || this.IsLookalikeAction)
                {
                    // The ad-account check needs a token, a channel that is not Deleted, and
                    // online authentication. Either a blank AdAccountId or a null AdAccount raises
                    // the issue.
                    if (this.IsAuthorized
                        && this.PersistanceState != ePersistanceState.Deleted && !this.IsOfflineAuthentication)
                    {
                        if (string.IsNullOrWhiteSpace(this._adAccountId) || this._adAccount == null)
                        {
                            baseValidation.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                        }
                    }
                    // Marketing and lookalike actions need an account name even without a token,
                    // because VerifyCredentials compares against it.
                    if (string.IsNullOrEmpty(this._accountName))
                    {
                        baseValidation.Add(PluginValidationIssue.EmptyAccountName());
                    }
                    // The range is inclusive. For example, 25 and 10000 pass, while 24 and 10001
                    // are reported.
                    if (this.IsLookalikeAction &&
                        (this.CustomAudienceListLimit < 25 || this.CustomAudienceListLimit > 10000))
                    {
                        baseValidation.Add(PluginValidationIssue.CustomAudienceListLimitMustBeBetween25And10000());
                    }
                }
                return baseValidation;
            }
        }

        /// <summary>
        /// Broadcasts for this channel run through FacebookBroadcastConsolidatedInstance, the same
        /// type SynchroniseData uses to refresh counts.
        /// </summary>
        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            return new FacebookBroadcastConsolidatedInstance(this);
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Refreshes metric counts by handing the data context and the active fulfillment
        /// activities to a new consolidated instance. The connection strings, database objects,
        /// suppression table and task details are not used here.
        /// </summary>
        public override void SynchroniseData(
            InteractionWorkflowDataContext dataContext,
            ConnectionStrings connectionStrings,
            DatabaseAdapterObjects databaseObjects,
            List<ChannelExecution> activeFulfillmentActivities,
            string suppressionTable,
            XElement taskDetails)
        {
            try
            {
                var consolidated = new FacebookBroadcastConsolidatedInstance(this);
                consolidated.UpdateStateCounts(this, dataContext, activeFulfillmentActivities);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Synchronisation is not scheduled by default. The polling interval is 3 × 60 × 60 = 10800
        /// seconds, and the scheduled time is 01:00.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            this._DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = ID,
                IsScheduled = false,
                PollingIntervalSeconds = 3 * 60 * 60, /*3 hours*/
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        public override string SubTypeName
        {
            get
            {
                return "Social";
            }
        }

        /// <summary>
        /// The base update runs first so that the site map is current before the folder is looked
        /// up in it.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);
            try
            {
                // Only for post actions with both a site map and a folder. The folder is replaced
                // by the site map's instance with the same ID so that both objects agree.
                if (IsPostAction && _webPublishSiteMap != null && _publishFolder != null)
                {
                    this.PublishFolder = _webPublishSiteMap.GetFolder(_publishFolder.ID);
                }
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Repairs values that older saved data may lack and upgrades an unsupported API version.
        /// Fields are written directly here to avoid change events during loading.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            // A null timeout counts as missing only when the retry value is also zero. A zero
            // timeout is replaced in every case, because requests with no wait time cannot
            // succeed.
            if ((this._apiCallRequestTimeout == null && this._apiCallRetryPeriod == 0) || this._apiCallRequestTimeout == 0)
            {
                _apiCallRequestTimeout = AppSettingsConfig.Plugins.Facebook.WebTimeout;
            }

            if (this._apiCallRetryPeriod == 0)
            {
                this._apiCallRetryPeriod = AppSettingsConfig.Plugins.Facebook.RetryLimit;
            }

            // Any stored version other than V22, V23 or V24 marks the channel as authorized with a
            // deprecated API and moves it to V24. The setter then rebuilds the permission scope.
            if (_apiVersion != ApiVersion.V22 && _apiVersion != ApiVersion.V23 && _apiVersion != ApiVersion.V24)
            {
                this._isUsingDeprecatedApi = true;
                this.ApiVersion = ApiVersion.V24;
                // The token obtained under the old version is dropped, so the channel shows as
                // waiting for authorization until a new token is set.
                ResetAuthorization();
            }
        }
        /// <summary>
        /// Returns the channel to its unauthorized state: the token is cleared without any network
        /// call, since SetAuthenticationToken(null) skips the exchange, the verification URL is
        /// emptied and no token request is shown as pending.
        /// </summary>
        public void ResetAuthorization()
        {
            this.SetAuthenticationToken(null);
            this.VerificationURL = string.Empty;
            this.IsRequestingAccessToken = false;
            this.RaisePropertyChanged("IsWaitingAuthorization");
            this.RaisePropertyChanged("IsAuthorizationAllowed");
        }

        /// <summary>
        /// True whenever AuthToken is null, empty or whitespace, so it is always the opposite of
        /// IsAuthorized.
        /// </summary>
        public bool IsWaitingAuthorization
        {
            get
            {
                return string.IsNullOrWhiteSpace(AuthToken);
            }
        }

        /// <summary>
        /// All four inputs needed to start OAuth must be non-blank. The secret is judged by its
        /// encrypted form, and the ClientSecret getter creates an empty encryptor rather than
        /// returning null.
        /// </summary>
        public bool IsAuthorizationAllowed
        {
            get
            {
                return !string.IsNullOrWhiteSpace(ClientId) &&
                       !string.IsNullOrWhiteSpace(ClientSecret.EncryptedPassword) &&
                       !string.IsNullOrWhiteSpace(RedirectUri) &&
                       !string.IsNullOrWhiteSpace(PermissionScope);
            }
        }
        public bool IsAuthorized
        {
            get
            {
                return !string.IsNullOrWhiteSpace(AuthToken);
            }
        }
        /// <summary>
        /// Builds a connection from the credentials alone (no token) and returns the URL where the
        /// user grants the permissions in PermissionScope.
        /// </summary>
        public string GetAuthenticationUrl()
        {
            try
            {
                FacebookConnection facebookConnection =
                 new FacebookConnection(this.ClientId, this.ClientSecret.GetDecryptedPassword(), RedirectUri, PermissionScope, ApiVersion, ApiCallRequestTimeout, APICallRetryPeriod, this);
                return facebookConnection.GetAuthenticationURL();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A null token just clears AuthToken. Any other value is first stored as given and then
        /// replaced with the long-term token from the exchange; if the exchange throws, the
        /// short-lived token stays in AuthToken.
        /// </summary>
        public void SetAuthenticationToken(string token)
        {
            try
            {
                AuthToken = token;
                if (token != null)
                {
                    AuthToken = GetLongTermToken(token);
                }
                this.RaisePropertyChanged("IsWaitingAuthorization");
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Exchanges a short-lived token for a long-term one through OAuthFacebook using the app
        /// credentials. It does not store the result; SetAuthenticationToken and the offline
        /// request decide what to do with it.
        /// </summary>
        public string GetLongTermToken(string token)
        {
            try
            {
                OAuthFacebook oAuthFacebook = new OAuthFacebook(ClientId, ClientSecret.GetDecryptedPassword(), RedirectUri, PermissionScope, ApiCallRequestTimeout, this, 0);
                var accessToken = oAuthFacebook.AccessTokenGet(token);
                return accessToken;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Stores a token that is already long-term without another exchange, and clears the
        /// deprecated flag because the token was obtained under the current version. No
        /// IsWaitingAuthorization event is raised.
        /// </summary>
        public void SetLongTermToken(string token)
        {
            AuthToken = token;
            this.IsUsingDeprecatedApi = false;
        }

        /// <summary>
        /// Turns an OAuth authorization code into a token and stores it directly, with no long-term
        /// exchange. No channel is passed to OAuthFacebook here, unlike GetLongTermToken.
        /// </summary>
        public void ExchangeAuthenticationCodeToAccessToken(string code)
        {
            try
            {
                OAuthFacebook oAuthFacebook = new OAuthFacebook(ClientId, ClientSecret.GetDecryptedPassword(), RedirectUri, PermissionScope, ApiCallRequestTimeout, null, 0);
                AuthToken = oAuthFacebook.ExchangeAuthenticationCodeForAccessToken(code);
                this.RaisePropertyChanged("IsWaitingAuthorization");
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lets FacebookHelper finish the token request from VerificationURL for this channel.
        /// Problems are reported through error rather than thrown, unless the helper itself throws.
        /// </summary>
        public void GetAccessToken(out string error)
        {
            try
            {
                FacebookHelper.GetAccessToken(VerificationURL, this, out error);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks that each credential field is non-blank. The redirect URI must also be an
        /// absolute URI that System.Uri gives back unchanged.
        /// </summary>
        public List<string> CredentialValidationIssues()
        {
            try
            {
                var issues = new List<string>();
                if (string.IsNullOrWhiteSpace(this._clientId))
                {
                    issues.Add(PluginValidationIssue.NoAppIdHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(ClientSecret.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.NoAppSecretHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(this._permissionScope))
                {
                    issues.Add(PluginValidationIssue.NoAppPermissionHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(this._redirectUri))
                {
                    issues.Add(PluginValidationIssue.NoRedirectURIHasBeenProvided());
                }
                else
                {
                    Uri uri;
                    // A relative or unparsable value fails here.
                    if (!Uri.TryCreate(_redirectUri, UriKind.Absolute, out uri))
                    {
                        issues.Add("Please provide a valid Redirect URI");
                    }
                    else if (uri.ToString() != _redirectUri)
                    {
                        // Catches URIs that parse but are normalized. For example, a value with a
                        // host and no path gains a trailing "/" in Uri.ToString() and is rejected,
                        // while one ending in an explicit path passes.
                        issues.Add("Please provide a valid Redirect URI");
                    }
                }
                return issues;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Joins the credential issues into one text, one issue per line with a trailing line break
        /// each. With no issues it returns an empty string.
        /// </summary>
        public string CredentialIssue()
        {
            try
            {
                List<string> validationIssues = CredentialValidationIssues();
                StringBuilder builder = new StringBuilder(128);
                foreach (string issue in validationIssues)
                {
                    builder.AppendLine(issue);
                }
                return builder.ToString();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists the pages the current token can administer, using a connection built from the
        /// current settings.
        /// </summary>
        public List<FacebookPage> GetAdminPages()
        {
            try
            {
                var facebookConnection = GetNewFacebookConnection();
                return facebookConnection.GetFacebookPages();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads every campaign of AdAccountId, page by page, and keeps those whose objective
        /// matches the requested one.
        /// </summary>
        public List<Campaign> GetCampaigns(CampaignObjective objective)
        {
            try
            {
                var campaignElements = new List<Campaign>();
                string nextPage = string.Empty;

                var facebookConnection = GetNewFacebookConnection();

                // Only id, name and objective are requested, which is all the filter and the
                // Campaign objects need.
                var data = facebookConnection.GetCampaigns(this.AdAccountId, "id,name,objective");
                foreach (XElement element in data.Elements())
                {
                    if (element.Attribute("objective") != null)
                    {
                        // Underscores are removed and case is ignored, so a Graph objective
                        // "LINK_CLICKS" becomes "LINKCLICKS" and matches an enum member spelled
                        // LinkClicks. Elements without an objective attribute are skipped.
                        if (string.Equals(element.Attribute("objective")?.Value.Replace("_", string.Empty), objective.ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            Campaign campaignElement = new Campaign
                            {
                                CampaignID = element.Attribute("id")?.Value,
                                CampaignName = element.Attribute("name")?.Value
                            };

                            campaignElements.Add(campaignElement);
                        }
                    }
                    // The paging element carries the link to the next page. An empty "next"
                    // attribute leaves nextPage empty, which ends paging.
                    if (string.Equals(element.Name.LocalName, "paging", StringComparison.InvariantCulture) && element.Attribute("next") != null && element.Attribute("next").Value.Length > 0)
                    {
                        nextPage = element.Attribute("next")?.Value;
                    }
                }

                // The first page has been read; the loop below runs only if it supplied a next
                // link.
                bool isMorePages = nextPage != string.Empty;

                while (isMorePages)
                {
                    if (nextPage != null)
                    {
                        // The next link is cleaned by turning "\/" into "/" and replacing the two
                        // literal escape sequences written here with "," and "=" before the
                        // request is made.
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        var apiResult = facebookConnection.GetNextPagedData(nextPage);
                        // Cleared before reading the new page so that the loop ends unless this
                        // page supplies its own next link, and an old link is never requested
                        // twice.
                        nextPage = string.Empty;
                        foreach (XElement element in apiResult.Elements())
                        {
                            if (element.Attribute("objective") != null)
                            {
                                if (string.Equals(element.Attribute("objective")?.Value.Replace("_", string.Empty), objective.ToString(), StringComparison.CurrentCultureIgnoreCase))
                                {
                                    Campaign campaignElement = new Campaign
                                    {
                                        CampaignID = element.Attribute("id")?.Value,
                                        CampaignName = element.Attribute("name")?.Value
                                    };

                                    campaignElements.Add(campaignElement);
                                }
                            }
                            var nextElement = element.Attribute("next");
                            if (nextElement != null && string.Equals(element.Name.LocalName, "paging", StringComparison.InvariantCulture) && nextElement.Value.Length > 0)
                            {
                                nextPage = nextElement.Value;
                            }
                        }
                    }
                    // No next link on the page just read ends the loop. A page whose paging lacks
                    // "next" therefore stops the read.
                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        isMorePages = false;
                    }
                }

                return campaignElements;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the ad sets of one campaign, page by page, into AdSet objects with their name, age
        /// range, budget, bidding and end date.
        /// </summary>
        public List<AdSet> GetAdSetsByCampaign(string campaignId)
        {
            try
            {
                var adSets = new List<AdSet>();
                string nextPage = string.Empty;

                var facebookConnection = GetNewFacebookConnection();

                // The field list limits the response to the values parsed below.
                var data = facebookConnection.GetAdSets(campaignId, "bid_amount,optimization_goal,billing_event,budget_remaining,daily_budget,end_time,bid_strategy,lifetime_budget,name,targeting");
                foreach (XElement element in data.Elements())
                {
                    // Only elements named "data" are ad sets; the "paging" element is handled
                    // separately after them.
                    if (string.Equals(element.Name.LocalName, "data", StringComparison.InvariantCulture))
                    {
                        AdSet adSet = new AdSet();

                        if (element.Attribute("id") != null)
                        {
                            adSet.AdSetID = element.Attribute("id")?.Value;
                        }
                        if (element.Attribute("name") != null)
                        {
                            adSet.AdSetName = element.Attribute("name")?.Value;
                        }
                        // Age limits come from attributes of the child targeting element; a
                        // missing attribute leaves MinAge or MaxAge at its default.
                        if (element.Element("targeting") != null)
                        {
                            if (element.Element("targeting")?.Attribute("age_min") != null)
                            {
                                adSet.MinAge = Convert.ToInt32(element.Element("targeting")?.Attribute("age_min")?.Value);
                            }
                        }
                        if (element.Element("targeting") != null)
                        {
                            if (element.Element("targeting")?.Attribute("age_max") != null)
                            {
                                adSet.MaxAge = Convert.ToInt32(element.Element("targeting")?.Attribute("age_max")?.Value);
                            }
                        }

                        // A daily budget wins when present and not "0". Otherwise a non-zero
                        // lifetime budget is used. For example, daily "0" with lifetime "5000"
                        // gives a Lifetime budget of 5000, and both "0" leaves the budget unset.
                        bool isDailyBudget = false;
                        if (element.Attribute("daily_budget") != null)
                        {
                            if (element.Attribute("daily_budget")?.Value != "0")
                            {
                                adSet.BudgetType = BudgetType.Daily;
                                adSet.BudgetAmount = Convert.ToDecimal(element.Attribute("daily_budget")?.Value);
                                isDailyBudget = true;
                            }
                        }
                        if (!isDailyBudget && element.Attribute("lifetime_budget") != null)
                        {
                            if (element.Attribute("lifetime_budget")?.Value != "0")
                            {
                                adSet.BudgetType = BudgetType.Lifetime;
                                adSet.BudgetAmount = Convert.ToDecimal(element.Attribute("lifetime_budget")?.Value);
                            }
                        }
                        if (element.Attribute("end_time") != null)
                        {
                            adSet.EndDate = Convert.ToDateTime(element.Attribute("end_time")?.Value);
                        }
                        // Billing events not listed here leave BidType at its default.
                        if (element.Attribute("billing_event") != null)
                        {
                            switch (element.Attribute("billing_event")?.Value)
                            {
                                case "IMPRESSIONS":
                                    adSet.BidType = BidType.Impressions;
                                    break;
                                case "LINK_CLICKS":
                                    adSet.BidType = BidType.LinkClicks;
                                    break;
                                case "APP_INSTALLS":
                                    adSet.BidType = BidType.AppInstalls;
                                    break;
                                case "PAGE_LIKES":
                                    adSet.BidType = BidType.PageLikes;
                                    break;
                                case "OFFER_CLAIMS":
                                    adSet.BidType = BidType.OfferClaims;
                                    break;
                            }
                        }
                        // On the first page the maximum bid comes from the plain bid_amount
                        // attribute.
                        if (element.Attribute("bid_amount") != null)
                        {
                            adSet.MaxBidValue = Convert.ToDecimal(element.Attribute("bid_amount")?.Value);
                        }
                        if (element.Attribute("bid_strategy") != null)
                        {
                            switch (element.Attribute("bid_strategy")?.Value)
                            {
                                case "LOWEST_COST_WITHOUT_CAP":
                                    adSet.BidStrategy = BidStrategy.LowestCostWithoutCap;
                                    break;
                                case "LOWEST_COST_WITH_BID_CAP":
                                    adSet.BidStrategy = BidStrategy.LowestCostWithBidCap;
                                    break;
                                case "TARGET_COST":
                                    adSet.BidStrategy = BidStrategy.TargetCost;
                                    break;
                                case "COST_CAP":
                                    adSet.BidStrategy = BidStrategy.CostCap;
                                    break;
                                case "LOWEST_COST_WITH_MIN_ROAS":
                                    adSet.BidStrategy = BidStrategy.LowestCostWithMinimumROAS;
                                    break;
                            }
                        }
                        adSets.Add(adSet);
                    }
                    if (string.Equals(element.Name.LocalName, "paging", StringComparison.InvariantCulture) && element.Attribute("next") != null && element.Attribute("next").Value.Length > 0)
                    {
                        nextPage = element.Attribute("next")?.Value;
                    }
                }

                // Later pages are read with different rules, shown below: billing events are
                // matched as CPM, CPA and CPC, the bid comes from attributes of a bid_amount child
                // element, IsAutoBid is set, and end_time is not read.
                bool isMorePages = nextPage != string.Empty;

                while (isMorePages)
                {
                    if (nextPage != null)
                    {
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        var apiResult = facebookConnection.GetNextPagedData(nextPage);
                        nextPage = string.Empty;
                        foreach (XElement element in apiResult.Elements())
                        {
                            if (string.Equals(element.Name.LocalName, "data", StringComparison.InvariantCulture))
                            {
                                AdSet adSet = new AdSet();

                                if (element.Attribute("id") != null)
                                {
                                    adSet.AdSetID = element.Attribute("id")?.Value;
                                }
                                if (element.Attribute("name") != null)
                                {
                                    adSet.AdSetName = element.Attribute("name")?.Value;
                                }
                                if (element.Element("targeting") != null)
                                {
                                    if (element.Element("targeting")?.Attribute("age_min") != null)
                                    {
                                        adSet.MinAge = Convert.ToInt32(element.Element("targeting")?.Attribute("age_min")?.Value);
                                    }
                                }
                                if (element.Element("targeting") != null)
                                {
                                    if (element.Element("targeting")?.Attribute("age_max") != null)
                                    {
                                        adSet.MaxAge = Convert.ToInt32(element.Element("targeting")?.Attribute("age_max")?.Value);
                                    }
                                }
                                bool isDailyBudget = false;
                                if (element.Attribute("daily_budget") != null)
                                {
                                    if (element.Attribute("daily_budget")?.Value != "0")
                                    {
                                        adSet.BudgetType = BudgetType.Daily;
                                        adSet.BudgetAmount = Convert.ToDecimal(element.Attribute("daily_budget")?.Value);
                                        isDailyBudget = true;
                                    }
                                }
                                if (!isDailyBudget && element.Attribute("lifetime_budget") != null)
                                {
                                    if (element.Attribute("lifetime_budget")?.Value != "0")
                                    {
                                        adSet.BudgetType = BudgetType.Lifetime;
                                        adSet.BudgetAmount = Convert.ToDecimal(element.Attribute("lifetime_budget")?.Value);
                                    }
                                }
                                // Each recognized billing code sets the bid type and reads the bid
                                // from the matching attribute of bid_amount: IMPRESSIONS for CPM,
                                // ACTIONS for CPA and CLICKS for CPC.
                                if (element.Attribute("billing_event") != null)
                                {
                                    switch (element.Attribute("billing_event")?.Value)
                                    {
                                        case "CPM":
                                            adSet.BidType = BidType.Impressions;
                                            if (element.Element("bid_amount") != null)
                                            {
                                                adSet.MaxBidValue =
                                                    Convert.ToDecimal(element.Element("bid_amount")?.Attribute("IMPRESSIONS")?.Value);
                                            }
                                            break;
                                        case "CPA":
                                            adSet.BidType = BidType.AppInstalls;
                                            if (element.Element("bid_amount") != null)
                                            {
                                                adSet.MaxBidValue =
                                                    Convert.ToDecimal(element.Element("bid_amount")?.Attribute("ACTIONS")?.Value);
                                            }
                                            break;
                                        case "CPC":
                                            adSet.BidType = BidType.LinkClicks;
                                            if (element.Element("bid_amount") != null)
                                            {
                                                adSet.MaxBidValue =
                                                    Convert.ToDecimal(element.Element("bid_amount")?.Attribute("CLICKS")?.Value);
                                            }
                                            break;
                                    }
                                }
                                // On these pages a bid_strategy attribute marks the ad set as
                                // auto-bid, and its absence marks it as not auto-bid.
                                if (element.Attribute("bid_strategy") != null)
                                {
                                    adSet.IsAutoBid = true;
                                    switch (element.Attribute("bid_strategy")?.Value)
                                    {
                                        case "LOWEST_COST_WITHOUT_CAP":
                                            adSet.BidStrategy = BidStrategy.LowestCostWithoutCap;
                                            break;
                                        case "LOWEST_COST_WITH_BID_CAP":
                                            adSet.BidStrategy = BidStrategy.LowestCostWithBidCap;
                                            break;
                                        case "TARGET_COST":
                                            adSet.BidStrategy = BidStrategy.TargetCost;
                                            break;
                                        case "COST_CAP":
                                            adSet.BidStrategy = BidStrategy.CostCap;
                                            break;
                                        case "LOWEST_COST_WITH_MIN_ROAS":
                                            adSet.BidStrategy = BidStrategy.LowestCostWithMinimumROAS;
                                            break;
                                    }
                                }
                                else
                                {
                                    adSet.IsAutoBid = false;
                                }
                                adSets.Add(adSet);
                            }
                            var nextElement = element.Attribute("next");
                            if (nextElement != null && string.Equals(element.Name.LocalName, "paging", StringComparison.InvariantCulture) && nextElement.Value.Length > 0)
                            {
                                nextPage = nextElement.Value;
                            }
                        }
                    }
                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        isMorePages = false;
                    }
                }

                return adSets;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists a page's events that are still upcoming, page by page. An event counts only if it
        /// has both an id and a name and is not judged expired.
        /// </summary>
        public ObservableCollection<Event> GetEvents(string pageId)
        {
            try
            {
                var events = new ObservableCollection<Event>();
                string nextPage = string.Empty;

                var facebookConnection = this.GetNewFacebookConnection();

                var data = facebookConnection.GetEvents(pageId);
                foreach (XElement element in data.Elements())
                {
                    if (element.Attribute("id") != null && element.Attribute("name") != null)
                    {
                        bool isExpired = false;
                        DateTime? startTime = null;
                        DateTime? endTime = null;
                        // DateTime.Parse throws on an unreadable time. That exception is logged
                        // and rethrown by the catch below, ending the whole read.
                        if (element.Attribute("start_time") != null)
                        {
                            startTime = DateTime.Parse(element.Attribute("start_time")?.Value);
                        }
                        if (element.Attribute("end_time") != null)
                        {
                            endTime = DateTime.Parse(element.Attribute("end_time")?.Value);
                        }

                        // With only a start time, an event is expired if it starts within the next
                        // 24 hours or has already started. For example, one starting 12 hours from
                        // now is left out.
                        if (startTime != null && endTime == null)
                        {
                            if (DateTime.Now.AddDays(1) > startTime.GetValueOrDefault())
                            {
                                isExpired = true;
                            }
                        }
                        else if (startTime == null && endTime != null)
                        {
                            if (DateTime.Now > endTime.GetValueOrDefault())
                            {
                                isExpired = true;
                            }
                        }
                        else if (startTime != null && endTime != null)
                        {
                            // With both times, the event is expired if its start has passed or,
                            // failing that, if its end has passed.
                            if (DateTime.Now > startTime.GetValueOrDefault())
                            {
                                isExpired = true;
                            }
                            else
                            {
                                if (DateTime.Now > endTime.GetValueOrDefault())
                                {
                                    isExpired = true;
                                }
                            }
                        }
                        else
                        {
                            // An event with neither time is treated as expired and left out.
                            isExpired = true;
                        }

                        if (!isExpired)
                        {
                            Event eventElement = new Event
                            {
                                EventID = element.Attribute("id")?.Value,
                                EventName = element.Attribute("name")?.Value
                            };

                            events.Add(eventElement);
                        }
                    }

                    var nextElement = element.Attribute("next");
                    if (nextElement != null &&
                        string.Equals(element.Name.LocalName, "paging", StringComparison.InvariantCulture) &&
                        nextElement.Value.Length > 0)
                    {
                        nextPage = nextElement.Value;
                    }

                }

                // Later pages use a simpler rule, shown below: only end_time is read, and a
                // missing or unparsable end time marks the event as expired instead of throwing.
                bool isMorePages = nextPage != string.Empty;

                while (isMorePages)
                {
                    if (!string.IsNullOrWhiteSpace(nextPage))
                    {
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        var apiResult = facebookConnection.GetNextPagedData(nextPage);
                        nextPage = string.Empty;
                        foreach (XElement element in apiResult.Elements())
                        {
                            if (element.Attribute("id") != null && element.Attribute("name") != null)
                            {

                                bool isExpired = false;
                                if (element.Attribute("end_time") != null)
                                {
                                    DateTime expiryTime;
                                    if (DateTime.TryParse(element.Attribute("end_time")?.Value, out expiryTime))
                                    {
                                        if (DateTime.Now > expiryTime)
                                        {
                                            isExpired = true;
                                        }
                                    }
                                    else
                                    {
                                        isExpired = true;
                                    }
                                }
                                else
                                {
                                    isExpired = true;
                                }

                                if (!isExpired)
                                {
                                    Event eventElement = new Event
                                    {
                                        EventID = element.Attribute("id")?.Value,
                                        EventName = element.Attribute("name")?.Value
                                    };

                                    events.Add(eventElement);
                                }
                            }
                            var nextElement = element.Attribute("next");
                            if (nextElement != null && string.Equals(element.Name.LocalName, "paging", StringComparison.InvariantCulture) && nextElement.Value.Length > 0)
                            {
                                nextPage = nextElement.Value;
                            }
                        }
                    }
                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        isMorePages = false;
                    }
                }

                return events;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public ObservableCollection<Offer> GetOffers(string pageId, string pageToken)
        {
            try
            {
                var facebookConnection = GetNewFacebookConnection();

                return facebookConnection.GetOffers(pageId, pageToken);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads a page's posts as JSON, page by page, keeping each post's id and a cleaned
        /// message. Reading stops at the first post older than 60 days, as described below.
        /// </summary>
        public ObservableCollection<PagePost> GetPagePosts(string pageId)
        {
            try
            {
                var posts = new ObservableCollection<PagePost>();

                var facebookConnection = GetNewFacebookConnection();
                var apiResult = facebookConnection.GetPagePosts(pageId);

                string nextPage = string.Empty;

                JToken paginationData = null;
                JToken data = null;
                // Missing "data" or "paging" properties leave the matching token null, which skips
                // the item loop or the next link respectively.
                if ((apiResult["data"] != null))
                {
                    data = apiResult["data"];
                }
                if ((apiResult["paging"] != null))
                {
                    paginationData = apiResult["paging"];

                }

                if ((data != null))
                {
                    foreach (JToken item in data)
                    {
                        // Posts without an id or a message, such as shared links with no text, are
                        // left out.
                        if (item["id"] != null && item["message"] != null)
                        {
                            var decodedMsg = item["message"].ToString();
                            var unescapedMsg = default(string);
                            try
                            {
                                // Turns escape sequences in the message into real characters. Text
                                // that Regex.Unescape rejects is cut at its first backslash and
                                // ends with "...", or kept whole if it has no backslash.
                                unescapedMsg = Regex.Unescape(decodedMsg);
                            }
                            catch
                            {
                                unescapedMsg = decodedMsg.Contains('\\') ? decodedMsg.Substring(0, decodedMsg.IndexOf("\\", StringComparison.InvariantCulture)) + "..." : decodedMsg;
                            }
                            // Removes lone high or low surrogates and every character outside tab,
                            // line feed, carriage return and the listed Unicode ranges, leaving
                            // text that XML can carry.
                            var validMsg = Regex.Replace(unescapedMsg, @"[\uD800-\uDBFF](?![\uDC00-\uDFFF])|(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]|[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]", string.Empty);

                            PagePost postElement = new PagePost
                            {
                                PagePostID = item["id"].ToString(),
                                PagePostName = validMsg
                            };

                            // A missing created_time gives null, which Convert.ToDateTime turns
                            // into DateTime.MinValue, so such a post counts as old.
                            var createdTime = Convert.ToDateTime(item["created_time"]?.ToString());
                            var validTimeInDays = (DateTime.UtcNow - createdTime).Days;
                            // Whole days since creation, so a post 60 days and 23 hours old (60
                            // days) is kept and one 61 days old stops this page's loop before it
                            // is added.
                            if (validTimeInDays > 60)
                            {
                                nextPage = string.Empty;
                                break;
                            }

                            posts.Add(postElement);
                        }
                    }
                }
                // The next link is read after the items, so it is taken from this page's paging
                // data whenever that data is present.
                if ((paginationData != null))
                {
                    nextPage = paginationData["next"]?.ToString();
                }

                bool isMorePages = !string.IsNullOrWhiteSpace(nextPage);

                while (isMorePages)
                {
                    if (!string.IsNullOrWhiteSpace(nextPage))
                    {
                        nextPage = nextPage.Replace("\\/", "/");
                        nextPage = nextPage.Replace("\\u00252C", ",");
                        nextPage = nextPage.Replace("\\u00253D", "=");

                        // Later pages are requested as JSON objects, and the data and paging
                        // tokens are cleared first so that nothing from the previous page is
                        // reused.
                        apiResult = facebookConnection.GetNextPagedDataAsJobject(nextPage);
                        nextPage = string.Empty;
                        data = null;
                        paginationData = null;
                        if ((apiResult["data"] != null))
                        {
                            data = apiResult["data"];
                        }
                        if ((apiResult["paging"] != null))
                        {
                            paginationData = apiResult["paging"];
                        }

                        if ((data != null))
                        {
                            foreach (JToken item in data)
                            {
                                if (item["id"] != null && item["message"] != null)
                                {
                                    var decodedMsg = item["message"].ToString();
                                    var unescapedMsg = default(string);
                                    try
                                    {
                                        unescapedMsg = Regex.Unescape(decodedMsg);
                                    }
                                    catch
                                    {
                                        unescapedMsg = decodedMsg.Contains('\\') ? decodedMsg.Substring(0, decodedMsg.IndexOf("\\", StringComparison.InvariantCulture)) + "..." : decodedMsg;
                                    }
                                    var validMsg = Regex.Replace(unescapedMsg, @"[\uD800-\uDBFF](?![\uDC00-\uDFFF])|(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]|[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]", string.Empty);

                                    PagePost postElement = new PagePost
                                    {
                                        PagePostID = item["id"].ToString(),
                                        PagePostName = validMsg
                                    };

                                    var createdTime = Convert.ToDateTime(item["created_time"]?.ToString());
                                    var validTimeInDays = (DateTime.UtcNow - createdTime).Days;
                                    // On later pages an old post also clears isMorePages. Once
                                    // cleared, the loop ends after this page whether or not a next
                                    // link is present.
                                    if (validTimeInDays > 60)
                                    {
                                        isMorePages = false;
                                        nextPage = string.Empty;
                                        break;
                                    }

                                    posts.Add(postElement);
                                }
                            }
                        }
                        if ((paginationData != null))
                        {
                            nextPage = paginationData["next"]?.ToString();
                        }
                    }
                    if (string.IsNullOrWhiteSpace(nextPage))
                    {
                        isMorePages = false;
                    }
                }

                return posts;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fetches the ad accounts for the current token into AdAccounts. The second event fires
        /// even when the setter saw the same list reference and raised none.
        /// </summary>
        public void GetAdAccounts()
        {
            try
            {
                AdAccounts = GetNewFacebookConnection().GetAdAccounts();
                RaisePropertyChanged("AdAccounts");
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A limit of zero falls back to the configured limit. The request is made for AdAccountId
        /// with the same true flag on every call.
        /// </summary>
        public List<CustomAudience> GetCustomAudiences()
        {
            try
            {
                int limit = CustomAudienceListLimit == 0 ? AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit : CustomAudienceListLimit;
                return GetNewFacebookConnection().GetAdCustomAudiences(AdAccountId, limit, true);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the raw user details for the current token; VerifyCredentials reads its name
        /// attribute.
        /// </summary>
        public XElement GetCurrentUserDetails()
        {
            try
            {
                return GetNewFacebookConnection().GetCurrentUserDetails();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public string GetAppToken()
        {
            try
            {
                return GetNewFacebookConnection().GetAppToken();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public string GetAppWebsiteURL(string id, string token)
        {
            try
            {
                return GetNewFacebookConnection().GetAppWebsiteURL(id, token);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each of the following calls builds a new connection from the current settings and
        /// returns the Graph result unchanged.
        /// </summary>
        public CustomAudience GetLookalikeDetails(string lookalikeId)
        {
            try
            {
                return GetNewFacebookConnection().GetLookalikeDetails(lookalikeId);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public string CreateLookalike(string adAccountId, string lookalikeName, string customAudienceId, string payload)
        {
            try
            {
                return GetNewFacebookConnection().CreateLookalike(adAccountId, lookalikeName, customAudienceId, payload);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public List<Country> GetCountries()
        {
            try
            {
                return GetNewFacebookConnection().GetCountries();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks that the token belongs to the expected account and that the app is set up for
        /// this redirect URI. Any mismatch returns false rather than throwing.
        /// </summary>
        public bool VerifyCredentials()
        {
            try
            {
                bool result = true;
                var facebookConnection = GetNewFacebookConnection();
                var currentUser = facebookConnection.GetCurrentUserDetails();
                // The name is compared only when Facebook returns one, so a response without a
                // name attribute does not fail the check by itself.
                if (currentUser.Attribute("name") != null)
                {
                    if (currentUser.Attribute("name")?.Value != this.AccountName)
                    {
                        result = false;
                    }
                }
                var appToken = string.Empty;
                if (result)
                {
                    // A failure to get the app token is turned into false. Failures of the other
                    // calls are logged and rethrown by the outer catch.
                    try
                    {
                        appToken = facebookConnection.GetAppToken();
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                }

                // The app's website URL, read with the app token, must equal RedirectUri ignoring
                // case. For example, a trailing "/" on only one of them makes the check fail.
                if (result && !string.Equals(facebookConnection.GetAppWebsiteURL(this.ClientId, appToken), this.RedirectUri, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = false;
                }

                return result;
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public XElement GetPageDetails(string id)
        {
            try
            {
                return GetNewFacebookConnection().GetPageDetails(id);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public XElement GetWeeklyTotalReach(string id)
        {
            try
            {
                return GetNewFacebookConnection().GetWeeklyTotalReach(id);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        public XElement GetPeopleEngaged(string id)
        {
            try
            {
                return GetNewFacebookConnection().GetPeopleEngaged(id);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Saved under "cALl". The constructor fills it from settings, ValidationIssues bounds it
        /// for lookalike actions, and GetCustomAudiences replaces zero with the configured value.
        /// </summary>
        [SerializorProperty("cALl")]
        public int CustomAudienceListLimit
        {
            get { return _customAudienceListLimit; }
            set
            {
                if (_customAudienceListLimit != value)
                {
                    _customAudienceListLimit = value;
                    RaisePropertyChanged("CustomAudienceListLimit");
                }
            }
        }

        /// <summary>
        /// Rebuilds PermissionScope from the current flags. Permissions of disabled actions are
        /// removed first, then each enabled action strips its known permission sets and adds its
        /// own list back. Blocks run in the order post, marketing, lookalike.
        /// </summary>
        private void SetAppPermission()
        {
            try
            {
                var permission = new List<string>();

                if (!string.IsNullOrEmpty(this.PermissionScope))
                {
                    // Entries are trimmed so that a scope typed with spaces after the commas still
                    // matches the lists below.
                    permission = this.PermissionScope.Split(',').Select(rec => rec.Trim()).ToList();
                }
                string[] postPermission = "public_profile,email,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,pages_manage_posts,pages_manage_engagement".Split(',');
                string[] marketingPermission = "ads_management,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,ads_read,pages_manage_posts,pages_manage_engagement,business_management".Split(',');
                string[] lookalikePermission = "ads_management, business_management, pages_read_engagement".Split(',');

                // Removing a disabled action's permissions can also remove ones shared with
                // enabled actions. The blocks below add those back, because each enabled action
                // re-adds its full list.
                if (!this.IsPostAction) UpdatePermission(permission, null, postPermission);
                if (!this.IsMarketingAction) UpdatePermission(permission, null, marketingPermission);
                if (!this.IsLookalikeAction) UpdatePermission(permission, null, lookalikePermission);

                // Example with post and marketing on and lookalike off: the lookalike removal
                // drops pages_read_engagement, the post block restores all eight post permissions,
                // then the marketing block removes its shared ones and appends its list. The
                // result is public_profile, email, then the nine marketing permissions in list
                // order.
                if (_isPostAction)
                {
                    string[] apiV1 = "public_profile,email,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,pages_manage_posts,pages_manage_engagement".Split(',');
                    UpdatePermission(permission, null, apiV1);

                    // Also strips the permission set for the other Graph version so that a scope
                    // saved under it is replaced by the current post list. Entries are trimmed on
                    // removal, so the trailing space in the last one does not stop it from
                    // matching.
                    string[] apiV2 = "public_profile,email,manage_pages,publish_pages ".Split(',');
                    UpdatePermission(permission, null, apiV2);

                    UpdatePermission(permission, postPermission, null);
                }

                // Same pattern for marketing. Because it runs after the post block, the
                // permissions shared by both end up in the marketing list's order at the end of
                // the scope.
                if (_isMarketingAction)
                {
                    string[] apiV1 = "ads_management,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,ads_read,pages_manage_posts,pages_manage_engagement,business_management".Split(',');
                    UpdatePermission(permission, null, apiV1);

                    string[] apiV2 = "ads_management,manage_pages,ads_read,publish_pages ,business_management".Split(',');
                    UpdatePermission(permission, null, apiV2);

                    UpdatePermission(permission, marketingPermission, null);
                }
                if (_isLookalikeAction)
                {
                    UpdatePermission(permission, lookalikePermission, null);
                }

                // The setter resets authorization only when the text changed. The explicit call
                // after it makes sure the token is cleared and the state events fire even when the
                // scope stays the same.
                this.PermissionScope = string.Join(",", permission);
                ResetAuthorization();
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Changes oldPermission in place, removing first and then adding. Entries are trimmed for
        /// removal and for the duplicate check, so a permission already present is not added twice.
        /// </summary>
        private void UpdatePermission(List<string> oldPermission, string[] addPermission, string[] removePermission)
        {
            try
            {
                if (removePermission != null)
                {
                    foreach (string newPermission in removePermission)
                    {
                        oldPermission.Remove(newPermission.Trim());
                    }
                }
                if (addPermission != null)
                {
                    foreach (string newPermission in addPermission)
                    {
                        // The presence check uses the trimmed name, while the entry is added as it
                        // appears in addPermission.
                        if (!oldPermission.Contains(newPermission.Trim()))
                            oldPermission.Add(newPermission);
                    }
                }
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new connection on every call from the current credentials, decrypted secret,
        /// token, scope, version, timeout and retry value. Later property changes therefore apply
        /// to the next call, while the paged reads keep one connection for all their pages.
        /// </summary>
        public FacebookConnection GetNewFacebookConnection()
        {
            try
            {
                return new FacebookConnection(
                    consumerKey: this.ClientId,
                    consumerSecret: this.ClientSecret.GetDecryptedPassword(),
                    authToken: this.AuthToken,
                    redirectURI: this.RedirectUri,
                    permissionScope: this.PermissionScope,
                    apiVersion: ApiVersion,
                    requestTimeout: this.ApiCallRequestTimeout,
                    retryLimit: this.APICallRetryPeriod, channel: this);
            }
            catch (Exception exp)
            {
                LoggerHelper.HandleException(exp, "Business Error");
                throw;
            }
        }

    }
}
