/*
 * Holds the settings and OAuth state of a Firebase Cloud Messaging push channel and plugs it into
 * the broadcast framework. When a credential property changes, it raises a change notification and
 * calls ResetAuthorization, so the channel must be authorized again. Authorization takes two
 * steps: GetAuthenticationURL returns the consent URL and marks the channel as authorizing, then
 * Authorize exchanges AccessCode for tokens on a background task and raises
 * AuthorizationCompleted. The channel also creates BroadcastInstanceGoogleFirebase objects,
 * defines the Sent and Failed metrics they update, and reports configuration and runtime
 * validation issues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    [Localizable(false)]
    public class ChannelGoogleFirebaseBroadcast : ChannelPushNotificationBroadcastBase, IChannelGoogleFirebase
    {
        private string _clientId;
        /// <summary>
        /// The client secret and web API key are held in PasswordEncryptor objects parented to this
        /// channel, and the getters create them on demand.
        /// </summary>
        private PasswordEncryptor _clientSecret;
        private string _redirectUri;
        private PasswordEncryptor _webApiKey;
        private string _projectId;
        private bool _isCollapsible;
        private string _accessCode; // The access code from the Google OAuth flow.
        private string _accessToken; // The short-lived access token.
        private string _refreshToken; // The refresh token for the Google API, used to refresh the short-lived token.
        private bool _isAuthorized; // App identity has successfully completed the OAuth flow.
        private bool _isAuthorizing; // Currently performing OAuth flow.

        /// <summary>
        /// Raised from a task continuation when Authorize finishes, so handlers can run on a
        /// thread-pool thread. Error is null on success and holds the task's exception on failure.
        /// </summary>
        public event EventHandler<AuthorizationInfoEventArgs> AuthorizationCompleted;

        /// <summary>
        /// Every credential setter below ignores a write of the same value; otherwise it raises
        /// PropertyChanged and calls ResetAuthorization, which leaves RefreshToken as it is.
        /// </summary>
        [SerializorProperty("cId")]
        public string ClientId
        {
            get => _clientId;
            set
            {
                if (_clientId == value)
                {
                    return;
                }

                _clientId = value;
                this.RaisePropertyChanged(nameof(ClientId));
                ResetAuthorization();
            }
        }

        /// <summary>
        /// Accepts a plain-text secret stored under the "cS" key and moves it into ClientSecret
        /// with IsEncryptionRequired set to false. The getter always returns null. The setter
        /// changes the existing holder instead of replacing it, so the ClientSecret setter is not
        /// run and authorization is not reset.
        /// </summary>
        [SerializorProperty("cS", Order = 2)]
        public string ClientSecret_LegacyUpgrade
        {
            get
            {
                return null;
            }

            set 
            {
                if(value == null)
                {
                    return;
                }
                else
                {
                    ClientSecret.ClearTextPassword = value;
                    ClientSecret.IsEncryptionRequired = false;
                }
            }
        }

        [SerializorProperty("pcS", Order = 1)]
        public PasswordEncryptor ClientSecret
        {
            // Created on first read with Parent already set, so readers never get null, even after
            // ClientSecret has been set to null.
            get => _clientSecret ?? (_clientSecret = new PasswordEncryptor { Parent = this });

            set
            {
                if (_clientSecret == value)
                {
                    return;
                }

                // Detaches the old holder and attaches the new one, so only the current holder
                // points back to this channel.
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = null;
                }

                _clientSecret = value;

                if (_clientSecret != null)
                {
                    _clientSecret.Parent = this;
                }

                this.RaisePropertyChanged(nameof(ClientSecret));
                ResetAuthorization();
            }
        }

        [SerializorProperty("rU")]
        public string RedirectUri
        {
            get => _redirectUri;
            set
            {
                if (_redirectUri == value)
                {
                    return;
                }

                _redirectUri = value;
                this.RaisePropertyChanged(nameof(RedirectUri));
                ResetAuthorization();
            }
        }

        /// <summary>
        /// Same upgrade path as ClientSecret_LegacyUpgrade, but it takes the "wAK" key into
        /// WebApiKey.
        /// </summary>
        [SerializorProperty("wAK", Order = 2)]
        public string WebApiKey_LegacyUpgrade
        {
            get
            {
                return null;
            }

            set
            {
                if (value == null)
                {
                    return;
                }
                else
                {
                    WebApiKey.ClearTextPassword = value;
                    WebApiKey.IsEncryptionRequired = false;
                }
            }
        }

        [SerializorProperty("pwAK", Order = 1)]
        public PasswordEncryptor WebApiKey
        {
            // Created lazily like ClientSecret, and its setter swaps Parent the same way.
            get => _webApiKey ?? (_webApiKey = new PasswordEncryptor { Parent = this });

            set
            {
                if (_webApiKey == value)
                {
                    return;
                }

                if (_webApiKey != null)
                {
                    _webApiKey.Parent = null;
                }

                _webApiKey = value;

                if (_webApiKey != null)
                {
                    _webApiKey.Parent = this;
                }

                this.RaisePropertyChanged(nameof(WebApiKey));
                ResetAuthorization();
            }
        }

        [SerializorProperty("pId")]
        public string ProjectId
        {
            get => _projectId;
            set
            {
                if (_projectId == value)
                {
                    return;
                }

                _projectId = value;
                this.RaisePropertyChanged(nameof(ProjectId));
                ResetAuthorization();
            }
        }

        /// <summary>
        /// Unlike the credential properties, changing IsCollapsible does not reset authorization.
        /// </summary>
        [SerializorProperty("iC")]
        public bool IsCollapsible
        {
            get => _isCollapsible;
            set
            {
                if (_isCollapsible == value)
                {
                    return;
                }
                
                _isCollapsible = value;
                this.RaisePropertyChanged(nameof(IsCollapsible));
            }
        }

        /// <summary>
        /// Has no serialization attribute; Authorize reads it to request the tokens.
        /// </summary>
        public string AccessCode
        {
            get => _accessCode;
            set
            {
                if (_accessCode == value)
                {
                    return;
                }

                _accessCode = value;
                this.RaisePropertyChanged(nameof(AccessCode));
            }
        }

        /// <summary>
        /// Set by a successful Authorize. The broadcast instance does not read it and instead
        /// obtains its own token from RefreshToken.
        /// </summary>
        [SerializorProperty("aTK")]
        public string AccessToken
        {
            get => _accessToken;
            set
            {
                if (_accessToken == value)
                {
                    return;
                }

                _accessToken = value;
                this.RaisePropertyChanged(nameof(AccessToken));
            }
        }

        /// <summary>
        /// Survives ResetAuthorization, and Authorize replaces it only when Google returns a
        /// non-blank value. Broadcasts use it to obtain access tokens.
        /// </summary>
        [SerializorProperty("rTK")]
        public string RefreshToken
        {
            get => _refreshToken;
            set
            {
                if (_refreshToken == value)
                {
                    return;
                }

                _refreshToken = value;
                this.RaisePropertyChanged(nameof(RefreshToken));
            }
        }

        /// <summary>
        /// Serialized, unlike IsAuthorizing. Runtime validation reports an issue for activities
        /// while it is false.
        /// </summary>
        [SerializorProperty("iA")]
        public bool IsAuthorized
        {
            get => _isAuthorized;
            set
            {
                if (_isAuthorized == value)
                {
                    return;
                }

                _isAuthorized = value;
                this.RaisePropertyChanged(nameof(IsAuthorized));
            }
        }

        public bool IsAuthorizing
        {
            get => _isAuthorizing;
            set
            {
                if (_isAuthorizing == value)
                {
                    return;
                }

                _isAuthorizing = value;
                this.RaisePropertyChanged(nameof(IsAuthorizing));
            }
        }

        public bool CanAuthorizeOrReset
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// This class only ever clears this value to empty, in ResetAuthorization.
        /// </summary>
        public string VerificationURL { get; set; }

        public override string ChannelLabel
        {
            get
            {
                return "Google Firebase";
            }
        }

        /// <summary>
        /// Returns a new instance on every call, and each instance keeps its own access-token
        /// cache.
        /// </summary>
        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            return new BroadcastInstanceGoogleFirebase(this);
        }

        /// <summary>
        /// Defines no fulfillment states; the metrics below are defined separately.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow();
        }

        /// <summary>
        /// Defines two metrics, Sent and Failed. BroadcastInstanceGoogleFirebase passes their fixed
        /// GUIDs to UpdateStateResults, so the IDs must match there.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var sent = new FulfillmentMetric { Description = PelneRex.Plugins.Globalization.Shared.Sent, Name = "Sent", ID = new Guid("0ac2a5c1-f1f4-44d6-b0fb-e78a80ad03d8") };
            sent.Channel = this;
            var errored = new FulfillmentMetric { Description = PelneRex.Plugins.Globalization.Shared.Failed, Name = "Failed", ID = new Guid("d84604c7-f15b-4793-af82-1b397e6ab8f2") };
            errored.Channel = this;

            return new FulfillmentStateFlow
            {
                Name = string.Format(PelneRex.Plugins.Globalization.Shared.MetricsWithFormat, Name),
                InitialStates =
                {
                    sent,
                    errored,
                }
            };
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Push Notification";
            }
        }

        public override bool RequiresTemplate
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
                return false;
            }
        }

        public override bool IsEnableTraceSupported
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsTestFulfillment
        {
            get
            {
                return true;
            }
        }

        protected override XElement PropertiesXML { get => base.PropertiesXML; 
            set
            {
                base.PropertiesXML = value;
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
            return new ConnectivityTesterGoogleFirebaseBroadcast(this);
        }
        public override bool SupportsDataSynchronisation
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Starts from the base issues and adds one for each missing setting; the secret and key
        /// are checked through EncryptedPassword. Time to live must be between 0 and 999 inclusive,
        /// so 1000 or -1 adds an issue.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                if (string.IsNullOrWhiteSpace(ProjectId))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideProjectId());
                }
                if (string.IsNullOrWhiteSpace(ClientId))
                {
                    issues.Add(PluginValidationIssue.NoClientIDHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(ClientSecret.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.NoClientSecretHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(WebApiKey.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.NoAPIKeyHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(RedirectUri))
                {
                    issues.Add(PluginValidationIssue.NoRedirectURIHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(Tags))
                {
                    issues.Add(PluginValidationIssue.NoTagHasBeenProvided());
                }

                var intTimeToLive = TimeToLiveValue;

                if (intTimeToLive < 0 || intTimeToLive > 999)
                {
                    issues.Add("Notification lifetime must be between 0 and 999 only");
                }

                return issues;
            }
        }

        /// <summary>
        /// Runs the base checks and requires authorization. For broadcast activities with a push
        /// template, it warns when the content is over 2000 characters and, in JSON mode, requires
        /// the content to parse as a JSON object.
        /// </summary>
        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
            try
            {
              
                base.AddRuntimeValidationForActivity(issues, activity, template);
                if (!IsAuthorized)
                {
                    issues.Add(PluginValidationIssue.GoogleFirebaseChannelRequiresAuthorizationToAccessFirebaseCloudMessaging());
                }
                if (activity is BroadcastActivity)
                {
                    var athlon = template as PushNotificationTemplate;
                    if (athlon != null)
                    {
                        if (athlon.Message.Content.Length > 2000)
                        {
                            issues.Add(PluginValidationIssue.IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters());
                        }

                        if (SendMessageAsJsonPayload)
                        {
                            try
                            {
                                Newtonsoft.Json.Linq.JObject.Parse(athlon.Message.Content);
                            }
                            catch (Exception)
                            {
                                issues.Add(PelneRex.Plugins.Exceptions.NotificationHubUserException.PleaseSpecifyValidJSONContent().Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // JSON parse errors are caught inside and become issues; any other error is logged
                // and rethrown.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Clears the access token, access code, flags and verification URL but keeps RefreshToken.
        /// An Authorize task that is still running sets the flags again when it finishes.
        /// </summary>
        public void ResetAuthorization()
        {
            AccessToken = null;
            AccessCode = null;
            IsAuthorized = false;
            IsAuthorizing = false;
            VerificationURL = string.Empty;
        }

        /// <summary>
        /// Marks the channel as authorizing and asks the provider for the consent URL. The flag
        /// stays set until Authorize finishes or ResetAuthorization runs, even if building the URL
        /// throws.
        /// </summary>
        public string GetAuthenticationURL()
        {
            try
            {
                IsAuthorizing = true;

                return GoogleFirebaseServiceProvider.Create(this).CreateAuthorizationUrl();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns right away. The token request for the current AccessCode runs as a task, and
        /// exactly one of the two continuations below updates the state when it ends in failure or
        /// success.
        /// </summary>
        public void Authorize()
        {
            try
            {
                IsAuthorizing = true;

                var result = Task.Factory.StartNew<AccessTokenInfo>(() =>
                {
                    AccessTokenInfo accessTokenInfo;
                    // The token info comes back through the out parameter; the method's return
                    // value is ignored.
                    GoogleFirebaseServiceProvider.Create(this).RequestAccessToken(AccessCode, out accessTokenInfo);

                    return accessTokenInfo;
                });

                // Runs only if the request threw. The task's AggregateException is passed as
                // Error, and both flags end as false.
                result.ContinueWith(p =>
                    {
                        IsAuthorizing = false;
                        IsAuthorized = false;

                        AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(p.Exception));
                    },
                    TaskContinuationOptions.OnlyOnFaulted);

                // Runs only on success. It stores the new access token and keeps the earlier
                // refresh token when the reply has a blank one.
                result.ContinueWith(_ =>
                    {
                        IsAuthorizing = false;
                        IsAuthorized = true;

                        AccessToken = result.Result.AccessToken;
                        RefreshToken = string.IsNullOrWhiteSpace(result.Result.RefreshToken) ? RefreshToken : result.Result.RefreshToken;

                        AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(null));
                    },
                    TaskContinuationOptions.OnlyOnRanToCompletion);
            }
            catch (Exception ex)
            {
                // Only failures while starting the task reach this catch; errors from the request
                // itself go to the faulted continuation.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
