/*
 * Defines a dataflow channel whose delivery method is a Facebook custom audience, and holds its
 * app credentials, OAuth token and chosen ad account. Each setter stores a value and raises a
 * change notification only when the value really changes. Each credential setter also re-announces
 * IsAuthorizationAllowed, which is computed from those credentials. The usual call order is
 * GetAuthenticationUrl, then SetAuthenticationToken or ExchangeAuthenticationCodeToAccessToken to
 * fill AuthToken, and only then GetAdAccounts or GetCustomAudiences, which send that token.
 * AuthToken is saved through the "aT" attribute of PropertiesXML. AfterObjectDeserialization
 * restores the default list limit and the default permissions.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// The overrides below declare that this channel needs a template, database objects and
    /// selected attributes. It exports no file, supports no seeds, data synchronisation or web
    /// adaptor, and does support connectivity tests.
    /// </summary>
    public class ChannelFacebookCustomAudience : ChannelDataflowBase, IChannelFacebook
    {
        private CustomerFileSource _customAudienceFileSource;
        private string _version;
        private IAttribute _userId;
        private string _clientId;
        private string _clientSecret;
        private string _permissionScope;
        private string _websiteUrl;
        private string _accountName;
        private string _adAccountId;
        private AdAccountData _adAccount;
        private List<AdAccountData> _adAccounts;
        private int _customAudienceListLimit;
        private string _verificationURL;
        private bool _isRequestingAccessToken;

        /// <summary>
        /// Defaults are set through the property setters, so they raise change notifications. The
        /// list limit comes from application settings and is later checked against the 25–10000
        /// range in ValidationIssues.
        /// </summary>
        public ChannelFacebookCustomAudience()
        {
            PermissionScope = "ads_management,business_management";
            Version = "7.0";
            CustomAudienceListLimit = AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit;
        }

        /// <summary>
        /// AuthToken has no SerializorProperty attribute. It is written and read only through the
        /// "aT" attribute in PropertiesXML.
        /// </summary>
        internal string AuthToken { get; private set; }

        public bool IsOfflineAuthentication { get; set; }

        [SerializorProperty("cFs")]
        public CustomerFileSource CustomAudienceFileSource
        {
            get
            {
                return _customAudienceFileSource;
            }
            set
            {
                if (_customAudienceFileSource == value)
                    return;
                _customAudienceFileSource = value;
                RaisePropertyChanged(nameof(CustomAudienceFileSource));
            }
        }

        [SerializorProperty("vRn")]
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (_version == value)
                    return;
                _version = value;
                RaisePropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// UserId is the ContactKey, so changing it also refreshes the validation state and the
        /// database status as well as the property itself.
        /// </summary>
        [SerializorProperty("uId", IsDynamic = true)]
        public IAttribute UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                if (_userId == value)
                    return;
                _userId = value;
                RaisePropertyChanged(nameof(UserId));
                ValidationStateChanged();
                DatabaseStatusChanged();
            }
        }

        [SerializorProperty("appID")]
        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                if (_clientId == value)
                    return;
                _clientId = value;
                RaisePropertyChanged(nameof(ClientId));
                // IsAuthorizationAllowed depends on ClientId, ClientSecret, PermissionScope and
                // WebsiteUrl, so each of their setters re-raises it.
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("appSec")]
        public string ClientSecret
        {
            get
            {
                return _clientSecret;
            }
            set
            {
                if (_clientSecret == value)
                    return;
                _clientSecret = value;
                RaisePropertyChanged(nameof(ClientSecret));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("pScope")]
        public string PermissionScope
        {
            get
            {
                return _permissionScope;
            }
            set
            {
                if (_permissionScope == value)
                    return;
                _permissionScope = value;
                RaisePropertyChanged(nameof(PermissionScope));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("wURL")]
        public string WebsiteUrl
        {
            get
            {
                return _websiteUrl;
            }
            set
            {
                if (_websiteUrl == value)
                    return;
                _websiteUrl = value;
                RaisePropertyChanged(nameof(WebsiteUrl));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("aN")]
        public string AccountName
        {
            get
            {
                return _accountName;
            }
            set
            {
                if (_accountName == value)
                    return;
                _accountName = value;
                RaisePropertyChanged(nameof(AccountName));
            }
        }

        [SerializorProperty("aCI")]
        public string AdAccountId
        {
            get
            {
                return _adAccountId;
            }
            set
            {
                if (_adAccountId == value)
                    return;
                _adAccountId = value;
                RaisePropertyChanged(nameof(AdAccountId));
            }
        }

        [SerializorProperty("adAc")]
        public AdAccountData AdAccount
        {
            get
            {
                return _adAccount;
            }
            set
            {
                if (_adAccount == value)
                    return;
                _adAccount = value;
                // A non-null account also writes its AccountID straight into the AdAccountId
                // backing field. The two stay aligned, but AdAccountId raises no notification of
                // its own.
                if (_adAccount != null)
                {
                    _adAccountId = _adAccount.AccountID;
                    RaisePropertyChanged(nameof(AdAccount));
                }
            }
        }

        [SerializorProperty("adAcs")]
        public List<AdAccountData> AdAccounts
        {
            get
            {
                return _adAccounts;
            }
            set
            {
                if (_adAccounts == value)
                    return;
                _adAccounts = value;
                RaisePropertyChanged(nameof(AdAccounts));
            }
        }

        [SerializorProperty("cALl")]
        public int CustomAudienceListLimit
        {
            get
            {
                return _customAudienceListLimit;
            }
            set
            {
                // The limit is passed to GetAdCustomAudiences. ValidationIssues accepts only
                // values from 25 to 10000, and zero is treated as "use the app setting" in
                // deserialization and in GetCustomAudiences.
                if (_customAudienceListLimit == value)
                    return;
                _customAudienceListLimit = value;
                RaisePropertyChanged(nameof(CustomAudienceListLimit));
            }
        }

        public string VerificationURL
        {
            get
            {
                return _verificationURL;
            }
            set
            {
                if (_verificationURL == value)
                    return;
                _verificationURL = value;
                RaisePropertyChanged(nameof(VerificationURL));
            }
        }

        public bool IsRequestingAccessToken
        {
            get
            {
                return _isRequestingAccessToken;
            }
            set
            {
                if (_isRequestingAccessToken == value)
                    return;
                _isRequestingAccessToken = value;
                RaisePropertyChanged(nameof(IsRequestingAccessToken));
            }
        }

        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceFacebookCustomAudience();
        }

        public override bool IsFileExportRequired => false;

        public override bool SupportsSeeds => false;

        public override string DeliveryMethod => "Facebook Custom Audience";

        public override bool RequiresTemplate => true;

        public override bool RequiresDatabaseObjects => true;

        public override bool RequiresSelectAttributes => true;

        public override List<string> ValidationIssues
        {
            get
            {
                // The channel-specific checks are appended to the base list, so the caller sees
                // both sets of issues.
                var issues = base.ValidationIssues;

                if (string.IsNullOrWhiteSpace(_clientId))
                {
                    issues.Add(PluginValidationIssue.NoClientIDHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_clientSecret))
                {
                    issues.Add(PluginValidationIssue.NoClientSecretHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_permissionScope))
                {
                    issues.Add(PluginValidationIssue.NoAppPermissionHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_websiteUrl))
                {
                    issues.Add(PluginValidationIssue.NoWebsiteURLHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_adAccountId))
                {
                    issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                }
                else if (_adAccount == null)
                {
                    issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                }
                // Both bounds are inclusive. For example, 24 or 10001 add the issue, while 25 and
                // 10000 pass.
                if (CustomAudienceListLimit < 25 || CustomAudienceListLimit > 10000)
                {
                    issues.Add(PluginValidationIssue.CustomAudienceListLimitMustBeBetween25And10000());
                }

                return issues;
            }
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            var triggerIssues = new List<string>();
            // The direct cast throws for a template of any other type. A null template passes the
            // cast, and the null-conditional check below then skips the channel comparison.
            var facebookTemplate = (FacebookCustomAudienceTemplate)template;

            // Authorization is checked at trigger time as well, because AuthToken can be cleared
            // after the channel passed design-time validation.
            if (IsWaitingAuthorization)
            {
                triggerIssues.Add(PluginValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount());
            }

            // Only offers set to use an existing audience are bound to a specific channel. For
            // example, UseExisting true with a SelectedChannelId different from this channel's ID
            // adds the mismatch issue.
            if (facebookTemplate?.UseExisting == true)
            {
                if (facebookTemplate.SelectedChannelId != ID)
                {
                    // Channel is not the one selected in the offer.
                    triggerIssues.Add(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                }
            }

            return triggerIssues;
        }

        public override bool SupportsDataSynchronisation => false;

        public override bool IsConnectivityTestSupported => true;

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterFacebookCustomAudience(this);
        }

        protected override XElement PropertiesXML
        {
            get
            {
                var elem = base.PropertiesXML;
                // When AuthToken is null, XElement.SetAttributeValue removes the "aT" attribute
                // instead of writing an empty one.
                elem.SetAttributeValue("aT", AuthToken);
                return elem;
            }
            set
            {
                base.PropertiesXML = value;
                // A missing "aT" attribute leaves AuthToken null, so IsWaitingAuthorization
                // becomes true after loading.
                AuthToken = value.Attribute("aT") != null ? value.Attribute("aT")?.Value : null;
            }
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var flow = base.BuildChannelFulfillmentMetrics();
            // Two initial states, received and invalid entries, are added with fixed GUIDs, so
            // every build of the flow gives these metrics the same IDs.
            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Received,
                Channel = this,
                ID = new Guid("F194C8FA-9AB4-4FF4-801E-5779E6D02A19"),
            });
            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.InvalidEntries,
                Channel = this,
                ID = new Guid("BEE5745E-D3B5-44C3-9ED9-67BB3CA538CB"),
            });
            return flow;
        }

        /// <summary>
        /// No states are added beyond those built by the base class.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        public override bool IsWebAdaptorSupported => false;

        /// <summary>
        /// Returns a <see cref="IAttribute"/> that represents the contact key field used by this channel for de-duplication.
        /// </summary>
        public override IAttribute ContactKey => UserId;

        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();
            // A zero limit is replaced with the configured default, matching the constructor's
            // default.
            if (_customAudienceListLimit == 0)
                _customAudienceListLimit = AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit;
            // The stored scope is merged with the default permissions so that both required
            // permissions are always present after loading.
            _permissionScope = AddDefaultPermission(_permissionScope);
        }

        public void ResetAuthorization()
        {
            // Passing null only clears AuthToken and raises IsWaitingAuthorization; no OAuth call
            // is made.
            SetAuthenticationToken(null);
            // The verification URL used by GetAccessToken is cleared, so a new authorization has
            // to supply a fresh one.
            VerificationURL = string.Empty;
            IsRequestingAccessToken = false;
            RaisePropertyChanged(nameof(IsWaitingAuthorization));
            RaisePropertyChanged(nameof(IsAuthorizationAllowed));
        }

        /// <summary>
        /// Returns true while no access token is available to utilise Facebook APIs
        /// </summary>
        public bool IsWaitingAuthorization => string.IsNullOrWhiteSpace(AuthToken);

        /// <summary>
        /// The access token is not part of this check. The flag only says whether enough
        /// credentials exist to begin the OAuth flow.
        /// </summary>
        public bool IsAuthorizationAllowed => 
            !string.IsNullOrWhiteSpace(ClientId) &&
            !string.IsNullOrWhiteSpace(ClientSecret) &&
            !string.IsNullOrWhiteSpace(PermissionScope) &&
            !string.IsNullOrWhiteSpace(WebsiteUrl);



        public string GetAuthenticationUrl()
        {
            try
            {
                // No token is passed here, because this URL is what starts authorization. Errors
                // are logged and then rethrown with their original stack.
                var facebookConnection = new FacebookConnection(ClientId, ClientSecret, WebsiteUrl, PermissionScope);
                return facebookConnection.GetAuthenticationURL();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void SetAuthenticationToken(string token)
        {
            try
            {
                // The raw token is stored first and then replaced by the result of AccessTokenGet.
                // If that call throws, AuthToken keeps the passed value and no change notification
                // is raised.
                AuthToken = token;
                if (token != null)
                {
                    var oauth = new OAuthFacebook(ClientId, ClientSecret, WebsiteUrl, PermissionScope);
                    AuthToken = oauth.AccessTokenGet(token);
                }
                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void ExchangeAuthenticationCodeToAccessToken(string code)
        {
            try
            {
                OAuthFacebook auth = new OAuthFacebook(ClientId, ClientSecret, WebsiteUrl, PermissionScope);
                // AuthToken is set only when the exchange succeeds. If it throws, the previous
                // token stays in place.
                AuthToken = auth.ExchangeAuthenticationCodeForAccessToken(code);
                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void GetAdAccounts()
        {
            try
            {
                // The connection carries the current AuthToken, so this needs a completed
                // authorization.
                var fbConnection = GetNewFacebookConnection();
                AdAccounts = fbConnection.GetAdAccounts();
                // This explicit notification also fires when the returned list is the same
                // reference, a case in which the setter itself stays silent.
                RaisePropertyChanged(nameof(AdAccounts));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public List<CustomAudience> GetCustomAudiences()
        {
            try
            {
                var fbConnection = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
                // A zero limit falls back to the app setting. For example, 0 uses the configured
                // value and 500 uses 500.
                var customAudienceListLimit = CustomAudienceListLimit == 0 ? AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit : CustomAudienceListLimit;
                // Audiences are read for AdAccountId, not AdAccount, so only the ID needs to be
                // set for this call.
                return fbConnection.GetAdCustomAudiences(AdAccountId, customAudienceListLimit, true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }


        /// <summary>
        /// Create facebook connection
        /// </summary>
        public FacebookConnection GetNewFacebookConnection()
        {
            // A new connection is built on every call from the current credentials and token, so
            // later token changes apply to later calls.
            var fbConnection = new FacebookConnection(ClientId, ClientSecret, AuthToken, WebsiteUrl, PermissionScope);
            return fbConnection;
        }

        /// <summary>
        /// Get access token
        /// </summary>
        public void GetAccessToken(out string error)
        {
            try
            {
                // The helper gets this channel and the current VerificationURL. Problems it
                // reports come back through error, while thrown exceptions are logged and
                // rethrown.
                FacebookHelper.GetAccessToken(VerificationURL, this, out error);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        private string AddDefaultPermission(string permissionScope)
        {
            try
            {
                var permissions = new List<string>();
                if (!string.IsNullOrEmpty(permissionScope))
                {
                    // Each entry is trimmed, so " ads_management" matches a default permission.
                    // Duplicates already present in the input are kept.
                    permissions = permissionScope.Split(',').Select(rec => rec.Trim()).ToList();
                }

                var defaultPermissions = "ads_management,business_management".Split(',');
                foreach (var defaultPermission in defaultPermissions)
                {
                    // For example, "email, ads_management" becomes
                    // "email,ads_management,business_management". A null or empty scope becomes
                    // "ads_management,business_management".
                    if (!permissions.Contains(defaultPermission.Trim()))
                        permissions.Add(defaultPermission);
                }
                return string.Join(",", permissions);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }

        }
    }
}
