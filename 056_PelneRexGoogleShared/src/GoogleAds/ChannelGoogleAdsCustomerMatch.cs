/*
 * Configures a Google Ads Customer Match delivery channel. It holds OAuth client settings,
 * encrypted secrets, customer IDs and API retry limits as change-notifying serialized properties
 * and validates them. It also creates the action instance, offer template and connectivity tester
 * for this channel. Authorization takes two steps: GetAuthenticationURL marks the channel as
 * authorizing and builds the consent URL, then, once AccessCode has been set, Authorize exchanges
 * that code for tokens on a task and reports the outcome through AuthorizationCompleted. Changing
 * a setting that identifies the OAuth client, project or customers calls ResetAuthorization, which
 * clears the access token and authorization flags, so the channel must be authorized again.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelneRex.Google.Shared.GoogleAds
{
    public class ChannelGoogleAdsCustomerMatch : ChannelDataflowBase
    {
        private string _clientId;
        /// <summary>
        /// Created on the first read of ClientSecret and linked back to this channel through its
        /// Parent property.
        /// </summary>
        private PasswordEncryptor _clientSecret;
        private string _redirectUri;
        private string _projectId;
        private string _accessCode;
        private string _accessToken;
        private PasswordEncryptor _developerToken;
        /// <summary>
        /// Nullable so that validation can tell a missing ID apart from one that is out of range.
        /// </summary>
        private long? _customerId;
        private long? _LoginCustomerId;
        /// <summary>
        /// Defaults for the retry settings; ValidationIssues accepts 1 to 999 attempts and 1 to
        /// 99999999 for each delay.
        /// </summary>
        private int _maxApiCallRetryAttempts = 10;
        private int _minApiCallRetryDelay = 1;
        private int _maxApiCallRetryDelay = 10;
        /// <summary>
        /// Both start at their defaults, and AfterObjectDeserialization puts them back to those
        /// defaults when a loaded value is zero or negative.
        /// </summary>
        private int _apiCallRequestTimeout = DefaultApiCallRequestTimeout;
        private int _apiCallRetryPeriod = DefaultApiCallRetryPeriod;
        private bool _isPreHashedData;
        /// <summary>
        /// ResetAuthorization keeps this value, unlike the access token, and Authorize replaces it
        /// only when the token reply carries a non-blank refresh token.
        /// </summary>
        private string _refreshToken;
        private bool _isAuthorized;
        private bool _isAuthorizing;
        private bool _saveDataFilesEnabled = false;
        private bool _isCustomerMatchLoggingEnabled = true;
        /// <summary>
        /// Starts true for new channels; a loaded value of false makes AfterObjectDeserialization
        /// switch logging on and set this flag.
        /// </summary>
        private bool _isCustomerMatchLoggingEnabledSet = true;
        /// <summary>
        /// ValidationIssues checks this against 25..10000; AfterObjectDeserialization raises values
        /// below 25 to 25 but leaves values above 10000 for validation to report.
        /// </summary>
        private int _audienceListLimit = DefaultAudienceListLimit;

        private const int DefaultAudienceListLimit = 100;
        private const int MinimumAudienceListLimit = 25;
        private const int MaximumAudienceListLimit = 10000;
        private const int DefaultApiCallRequestTimeout = 20000;
        private const int DefaultApiCallRetryPeriod = 10;

        /// <summary>
        /// Raised from the continuations that Authorize chains, with a null Error on success and
        /// the task's AggregateException on failure.
        /// </summary>
        public event EventHandler<AuthorizationInfoEventArgs> AuthorizationCompleted;

        [SerializorProperty("cId")]
        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                // Only a real change notifies and resets authorization, so assigning the value
                // already held keeps existing tokens.
                if (_clientId != value)
                {
                    _clientId = value;
                    // The change notification is raised before ResetAuthorization, so listeners
                    // see the new ClientId before the notifications for the cleared token and
                    // flags.
                    this.RaisePropertyChanged(nameof(ClientId));
                    this.ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// Setter-only bridge for settings saved under the older "cS" key: a non-null value is
        /// copied into ClientSecret as clear text, and the getter always returns null, so the
        /// secret is read only through ClientSecret.
        /// </summary>
        [SerializorProperty("cS", Order = 2, IsEncryptionRequired = true)]
        public string ClientSecret_LegacyUpgrade
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    this.ClientSecret.ClearTextPassword = value;
                    this.ClientSecret.IsEncryptionRequired = false;
                }
            }
        }

        [SerializorProperty("pcS", Order = 1)]
        public PasswordEncryptor ClientSecret
        {
            get
            {
                // Lazily creates an empty encryptor parented to this channel, so ValidationIssues
                // can read EncryptedPassword without a null check.
                return this._clientSecret ?? (this._clientSecret = new PasswordEncryptor
                {
                    Parent = this
                });
            }
            set
            {
                // Compares references, so assigning the same instance does nothing; on a real swap
                // the old encryptor is detached, the new one is attached and authorization is
                // reset. Null is accepted, and the getter then creates a fresh encryptor on the
                // next read.
                if (!object.ReferenceEquals(this._clientSecret, value))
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

                    this.RaisePropertyChanged(nameof(ClientSecret));
                    this.ResetAuthorization();
                }
            }
        }

        [SerializorProperty("rU")]
        public string RedirectUri
        {
            get
            {
                return _redirectUri;
            }
            set
            {
                if (_redirectUri != value)
                {
                    _redirectUri = value;
                    this.RaisePropertyChanged(nameof(RedirectUri));
                    this.ResetAuthorization();
                }
            }
        }

        [SerializorProperty("pId")]
        public string ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId != value)
                {
                    _projectId = value;
                    this.RaisePropertyChanged(nameof(ProjectId));
                    this.ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// Has no SerializorProperty attribute. It holds the code that Authorize exchanges for
        /// tokens, so it must be set before Authorize is called, and ResetAuthorization clears it.
        /// </summary>
        public string AccessCode
        {
            get
            {
                return _accessCode;
            }
            set
            {
                if (_accessCode != value)
                {
                    _accessCode = value;
                    this.RaisePropertyChanged(nameof(AccessCode));
                }
            }
        }

        /// <summary>
        /// Replaced by Authorize on success, and by the connectivity test when the token check
        /// returns a non-blank value.
        /// </summary>
        [SerializorProperty("aTK")]
        public string AccessToken
        {
            get
            {
                return _accessToken;
            }
            set
            {
                if (_accessToken != value)
                {
                    _accessToken = value;
                    this.RaisePropertyChanged(nameof(AccessToken));
                }
            }
        }

        /// <summary>
        /// Same legacy bridge as ClientSecret_LegacyUpgrade, for the older "dTk" key.
        /// </summary>
        [SerializorProperty("dTk", Order = 2)]
        public string DeveloperToken_LegacyUpgrade
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    this.DeveloperToken.ClearTextPassword = value;
                    this.DeveloperToken.IsEncryptionRequired = false;
                }
            }
        }

        [SerializorProperty("pdTk", Order = 1)]
        public PasswordEncryptor DeveloperToken
        {
            get
            {
                return this._developerToken ?? (this._developerToken = new PasswordEncryptor
                {
                    Parent = this
                });
            }
            set
            {
                // Mirrors the ClientSecret setter, except that it does not call
                // ResetAuthorization.
                if (!object.ReferenceEquals(this._developerToken, value))
                {
                    if (this._developerToken != null)
                    {
                        this._developerToken.Parent = null;
                    }

                    this._developerToken = value;

                    if (this._developerToken != null)
                    {
                        this._developerToken.Parent = this;
                    }

                    this.RaisePropertyChanged(nameof(DeveloperToken));
                }
            }
        }

        [SerializorProperty("cuId")]
        public long? CustomerId
        {
            get
            {
                return _customerId;
            }
            set
            {
                // Compares nullable longs, so going from null to a value, or from a value to null,
                // counts as a change and resets authorization.
                if (_customerId != value)
                {
                    _customerId = value;
                    this.RaisePropertyChanged(nameof(CustomerId));
                    this.ResetAuthorization();
                }
            }
        }

        [SerializorProperty("lcId")]
        public long? LoginCustomerId
        {
            get
            {
                return _LoginCustomerId;
            }
            set
            {
                if (_LoginCustomerId != value)
                {
                    _LoginCustomerId = value;
                    this.RaisePropertyChanged(nameof(LoginCustomerId));
                    this.ResetAuthorization();
                }
            }
        }

        [SerializorProperty("mACRA")]
        public int MaxApiCallRetryAttempts
        {
            get
            {
                return _maxApiCallRetryAttempts;
            }
            set
            {
                if (_maxApiCallRetryAttempts != value)
                {
                    _maxApiCallRetryAttempts = value;
                    this.RaisePropertyChanged(nameof(MaxApiCallRetryAttempts));
                }
            }
        }

        [SerializorProperty("minRD")]
        public int MinApiCallRetryDelay
        {
            get
            {
                return _minApiCallRetryDelay;
            }
            set
            {
                if (_minApiCallRetryDelay != value)
                {
                    _minApiCallRetryDelay = value;
                    this.RaisePropertyChanged(nameof(MinApiCallRetryDelay));
                }
            }
        }

        [SerializorProperty("maxRD")]
        public int MaxApiCallRetryDelay
        {
            get
            {
                return _maxApiCallRetryDelay;
            }
            set
            {
                if (_maxApiCallRetryDelay != value)
                {
                    _maxApiCallRetryDelay = value;
                    this.RaisePropertyChanged(nameof(MaxApiCallRetryDelay));
                }
            }
        }

        [SerializorProperty("aCRQT")]
        public int ApiCallRequestTimeout
        {
            get
            {
                return _apiCallRequestTimeout;
            }
            set
            {
                if (_apiCallRequestTimeout != value)
                {
                    _apiCallRequestTimeout = value;
                    this.RaisePropertyChanged(nameof(ApiCallRequestTimeout));
                }
            }
        }

        [SerializorProperty("aCRT")]
        public int ApiCallRetryPeriod
        {
            get
            {
                return _apiCallRetryPeriod;
            }
            set
            {
                if (_apiCallRetryPeriod != value)
                {
                    _apiCallRetryPeriod = value;
                    this.RaisePropertyChanged(nameof(ApiCallRetryPeriod));
                }
            }
        }

        [SerializorProperty("iPd")]
        public bool IsPreHashedData
        {
            get
            {
                return _isPreHashedData;
            }
            set
            {
                if (_isPreHashedData != value)
                {
                    _isPreHashedData = value;
                    this.RaisePropertyChanged(nameof(IsPreHashedData));
                }
            }
        }

        [SerializorProperty("rTK")]
        public string RefreshToken
        {
            get
            {
                return _refreshToken;
            }
            set
            {
                if (_refreshToken != value)
                {
                    _refreshToken = value;
                    this.RaisePropertyChanged(nameof(RefreshToken));
                }
            }
        }

        /// <summary>
        /// Carries a SerializorProperty attribute, unlike IsAuthorizing, which exists only while an
        /// authorization is in progress.
        /// </summary>
        [SerializorProperty("iA")]
        public bool IsAuthorized
        {
            get
            {
                return _isAuthorized;
            }
            set
            {
                if (_isAuthorized != value)
                {
                    _isAuthorized = value;
                    this.RaisePropertyChanged(nameof(IsAuthorized));
                }
            }
        }

        public bool IsAuthorizing
        {
            get
            {
                return _isAuthorizing;
            }
            set
            {
                if (_isAuthorizing != value)
                {
                    _isAuthorizing = value;
                    this.RaisePropertyChanged(nameof(IsAuthorizing));
                }
            }
        }

        [SerializorProperty("sDf")]
        public bool SaveDataFilesEnabled
        {
            get
            {
                return _saveDataFilesEnabled;
            }
            set
            {
                if (_saveDataFilesEnabled != value)
                {
                    _saveDataFilesEnabled = value;
                    this.RaisePropertyChanged(nameof(SaveDataFilesEnabled));
                }

            }
        }

        [SerializorProperty("iCMLE")]
        public bool IsCustomerMatchLoggingEnabled
        {
            get
            {
                return _isCustomerMatchLoggingEnabled;
            }
            set
            {
                if (_isCustomerMatchLoggingEnabled != value)
                {
                    _isCustomerMatchLoggingEnabled = value;
                    this.RaisePropertyChanged(nameof(IsCustomerMatchLoggingEnabled));
                }
            }
        }

        [SerializorProperty("iCMLES")]
        public bool IsCustomerMatchLoggingEnabledSet
        {
            get
            {
                return _isCustomerMatchLoggingEnabledSet;
            }
            set
            {
                if (_isCustomerMatchLoggingEnabledSet != value)
                {
                    _isCustomerMatchLoggingEnabledSet = value;
                    this.RaisePropertyChanged(nameof(IsCustomerMatchLoggingEnabledSet));
                }
            }
        }

        [SerializorProperty("aLL")]
        public int AudienceListLimit
        {
            get
            {
                return _audienceListLimit;
            }
            set
            {
                if (_audienceListLimit != value)
                {
                    _audienceListLimit = value;
                    this.RaisePropertyChanged(nameof(AudienceListLimit));
                }

            }
        }

        /// <summary>
        /// Always true, so this channel never disables authorizing or resetting.
        /// </summary>
        public bool CanAuthorizeOrReset
        {
            get
            {
                return true;
            }

        }
        /// <summary>
        /// Plain auto-property with no change notification; ResetAuthorization sets it to an empty
        /// string.
        /// </summary>
        public string VerificationURL { get; set; }

        public override string ChannelLabel
        {
            get
            {
                return "Google Ads Customer Match";
            }
        }

        /// <summary>
        /// Each call returns a new ActionInstanceGoogleAdsCustomerMatch.
        /// </summary>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceGoogleAdsCustomerMatch();
        }

        public override bool IsFileExportRequired
        {
            get
            {
                return false;
            }
        }

        public override bool SupportsSeeds
        {
            get
            {
                return false;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Google Ads Customer Match";
            }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool RequiresDatabaseObjects
        {
            get
            {
                return true;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's list and appends this channel's checks, so every
                // problem is reported in one pass instead of stopping at the first.
                List<string> issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(ProjectId))
                    issues.Add(PluginValidationIssue.PleaseProvideProjectId());

                if (String.IsNullOrWhiteSpace(this.ClientId))
                    issues.Add(PluginValidationIssue.NoClientIDHasBeenProvided());

                if (String.IsNullOrWhiteSpace(this.ClientSecret.EncryptedPassword))
                    issues.Add(PluginValidationIssue.NoClientSecretHasBeenProvided());

                if (String.IsNullOrWhiteSpace(this.RedirectUri))
                    issues.Add(PluginValidationIssue.NoRedirectURIHasBeenProvided());

                if (String.IsNullOrWhiteSpace(this.DeveloperToken.EncryptedPassword))
                    issues.Add(PluginValidationIssue.NoDeveloperTokenHasBeenProvided());

                // Null is reported as missing; otherwise the ID must fall within 1..9999999999,
                // that is at most ten digits, so 12345678901 is rejected.
                if (this.CustomerId is null)
                    issues.Add(PluginValidationIssue.NoCustomerIdHasBeenProvided());
                else if (CustomerId < 1 || CustomerId > 9999999999)
                    issues.Add("Customer ID must be between 1 and 9999999999 only");

                if (this.LoginCustomerId is null)
                    issues.Add(PluginValidationIssue.NoLoginCustomerIdHasBeenProvided());
                else if (LoginCustomerId < 1 || LoginCustomerId > 9999999999)
                    issues.Add("Log-in customer ID must be between 1 and 9999999999 only");

                // Reads the field directly: 24 and 10001 both fail, while 25 and 10000 pass.
                if (_audienceListLimit < MinimumAudienceListLimit || _audienceListLimit > MaximumAudienceListLimit)
                    issues.Add(PluginValidationIssue.GoogleAdsAudienceListLimitMustBeBetweenAnd10000WithArgs(MinimumAudienceListLimit));

                if (MaxApiCallRetryAttempts < 1 || MaxApiCallRetryAttempts > 999)
                    issues.Add("Maximum API call retry attempts must be between 1 and 999 only");

                if (MinApiCallRetryDelay < 1 || MinApiCallRetryDelay > 99999999)
                    issues.Add("Minimum API call retry delay must be between 1 and 99999999 only");

                if (MaxApiCallRetryDelay < 1 || MaxApiCallRetryDelay > 99999999)
                    issues.Add("Maximum API call retry delay must be between 1 and 99999999 only");

                return issues;

            }
        }

        public override IOfferTemplate CreateEmptyOfferTemplate()
        {
            return new GoogleAdsCustomerMatchTemplate(true, this);
        }

        public override bool IsOfflineConfigurationSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Uses only arguments, which it forwards to GetAudienceLists on a connection built from
        /// this channel. A null or empty result becomes an empty string; otherwise the lists are
        /// returned as a JSON array.
        /// </summary>
        public override string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments)
        {
            try
            {
                List<UserList> list = GoogleAdsHelper.GetGoogleAdsConnection(this).GetAudienceLists(arguments);

                if (list == null || !list.Any())
                    return string.Empty;

                return JsonConvert.SerializeObject(list);
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the caller still receives the original exception.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Flags an unauthorized channel. For Append or Delete operations it also flags an offer
        /// whose selected channel ID differs from this channel's ID; other operations and other
        /// template types skip the channel check.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            List<string> issues = new List<string>();

            if (this.IsAuthorized == false)
                issues.Add(PluginValidationIssue.GoogleAdsCustomerMatchChannelRequiresAuthorizationToAccessGoogleAds());
            if (template is GoogleAdsCustomerMatchTemplate offerTemplate)
            {
                if (offerTemplate.CustomerMatchOperation == CustomerMatchCommand.Append || offerTemplate.CustomerMatchOperation == CustomerMatchCommand.Delete)
                {
                    if (offerTemplate.SelectedChannelId != ID)
                        issues.Add(PluginValidationIssue.GoogleAdsCustomerMatchOfferChannelDoesnTMatchWithTheOfferActivityChannel());
                }
            }

            return issues;
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Unscheduled by default, with a polling interval of 3 hours (3 × 3600 = 10800
            // seconds) and a run time of 01:00.
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = this.ID,
                IsScheduled = false,
                PollingIntervalSeconds = (int)TimeSpan.FromHours(3).TotalSeconds,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return false;
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get
            {
                return true;
            }
        }

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterGoogleAdsCustomerMatch(this);
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Extends the base flow with one initial "Received" metric; the GUID is a fixed
            // literal, so the metric keeps the same ID every time the flow is built.
            FulfillmentStateFlow targetedStateFlow = base.BuildChannelFulfillmentMetrics();

            targetedStateFlow.InitialStates.Add(new FulfillmentMetric
            {
                Channel = this,
                ID = new Guid("414A6034-8552-4124-B627-3ADF903FA112"),
                Name = Plugins.Globalization.Shared.Received,
            });

            return targetedStateFlow;
        }

        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            // Not currently required
        }

        public override bool IsWebAdaptorSupported
        {
            get
            {
                return false;
            }
        }

        public override bool RequiresSelectAttributes
        {
            get
            {
                return true;
            }
        }

        public override bool IsEnableTraceSupported => true;

        public override bool IsDataTransferActivitySupported => true;

        /// <summary>
        /// A data transfer activity uses the same delivery method label as a normal delivery.
        /// </summary>
        public override string DefaultDataTransferDeliveryMethod => this.DeliveryMethod;

        /// <summary>
        /// Repairs loaded values after the base class has run. It writes the fields directly, so
        /// none of these repairs except the logging flag raises a change notification. Example: a
        /// stored limit of 10 becomes 25, and a stored timeout of 0 becomes 20000.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();

            if (!this._isCustomerMatchLoggingEnabledSet)
            {
                this.IsCustomerMatchLoggingEnabled = true;
                this._isCustomerMatchLoggingEnabledSet = true;
            }

            if (this._audienceListLimit < MinimumAudienceListLimit)
            {
                this._audienceListLimit = MinimumAudienceListLimit;
            }

            if (this._apiCallRequestTimeout <= 0)
            {
                this._apiCallRequestTimeout = DefaultApiCallRequestTimeout;
            }

            if (this._apiCallRetryPeriod <= 0)
            {
                this._apiCallRetryPeriod = DefaultApiCallRetryPeriod;
            }
        }

        /// <summary>
        /// Called by the identifying setters. It clears the access token, the access code and both
        /// flags and blanks VerificationURL, while RefreshToken and DeveloperToken are left as they
        /// are.
        /// </summary>
        public void ResetAuthorization()
        {
            this.AccessToken = null;
            this.AccessCode = null;
            this.IsAuthorized = false;
            this.IsAuthorizing = false;
            this.VerificationURL = string.Empty;
        }

        public string GetAuthenticationURL()
        {
            try
            {
                // IsAuthorizing is set before the URL is built and stays true until Authorize's
                // continuations or ResetAuthorization clear it.
                this.IsAuthorizing = true;
                var authServiceInstance = GoogleAuthServiceProvider.Create(this);
                return authServiceInstance.CreateCustomerMatchAuthorizationUrl();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns as soon as the token request has been started; the result arrives later through
        /// AuthorizationCompleted, so subscribe before calling and do not read IsAuthorized right
        /// after the call returns.
        /// </summary>
        public void Authorize()
        {
            try
            {
                this.IsAuthorizing = true;

                // The service is created and the code exchanged inside the task, so their
                // exceptions fault the task instead of reaching the catch below, which only sees
                // failures in starting or chaining the task.
                Task<AccessTokenInfo> task = Task.Factory.StartNew(() =>
                {
                    var authServiceInstance = GoogleAuthServiceProvider.Create(this);
                    AccessTokenInfo accessTokenInfo;
                    authServiceInstance.RequestAccessToken(this.AccessCode, out accessTokenInfo);
                    return accessTokenInfo;
                });

                // Only one of the two continuations runs. This one runs when the request threw; it
                // leaves the channel unauthorized and passes the task's AggregateException to
                // subscribers.
                task.ContinueWith(p =>
                {
                    this.IsAuthorizing = false;
                    this.IsAuthorized = false;
                    this.AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(p.Exception));
                }, TaskContinuationOptions.OnlyOnFaulted);

                // Runs after a successful request, so task.Result does not block here; a blank
                // refresh token in the reply keeps the stored one, so re-authorizing does not
                // clear a refresh token already held.
                task.ContinueWith(_ =>
                {
                    this.IsAuthorizing = false;
                    this.IsAuthorized = true;
                    this.AccessToken = task.Result.AccessToken;
                    this.RefreshToken = string.IsNullOrWhiteSpace(task.Result.RefreshToken) ? this.RefreshToken : task.Result.RefreshToken;
                    this.AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(null));
                }, TaskContinuationOptions.OnlyOnRanToCompletion);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
