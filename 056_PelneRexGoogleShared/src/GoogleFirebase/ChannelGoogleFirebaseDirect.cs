using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
#if IS_MAUI
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.TaskManager;
#else
using Microsoft.Win32;
using System.Web;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;
using PelneRex.Shared.TaskManager;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.HealthCheck;
#endif
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Plugins.Exceptions;
using Newtonsoft.Json.Linq;

namespace PelneRex.Google.Shared.GoogleFirebase
{
    public class ChannelGoogleFirebaseDirect : ChannelPushNotificationBase, IChannelGoogleFirebase
    {
        public ChannelGoogleFirebaseDirect() : base()
        {
            this.ExternalService.ExternalServiceType = ServiceType.Direct;
        }

        public event EventHandler<AuthorizationInfoEventArgs> AuthorizationCompleted;

        private string _clientId;

        [SerializorProperty("cId")]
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
                this.RaisePropertyChanged("ClientId");
                this.ResetAuthorization();
            }
        }

        private PasswordEncryptor _clientSecret = null;

        // Provides legacy upgrade.
        [SerializorProperty("cS", Order = 2)]
        public string ClientSecret_LegacyUpgrade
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

                this.ClientSecret.ClearTextPassword = value;
                this.ClientSecret.IsEncryptionRequired = false;
            }
        }

        [SerializorProperty("pcS", Order = 1)]
        public PasswordEncryptor ClientSecret
        {
            get
            {
                return _clientSecret ??= new PasswordEncryptor { Parent = this };
            }
            set
            {
                if (_clientSecret == value)
                {
                    return;
                }

                if (_clientSecret != null)
                {
                    _clientSecret.Parent = null;
                }

                _clientSecret = value;

                if (_clientSecret != null)
                {
                    _clientSecret.Parent = this;
                }

                this.RaisePropertyChanged("ClientSecret");
                this.ResetAuthorization();
            }
        }

        private string _redirectUri;

        [SerializorProperty("rU")]
        public string RedirectUri
        {
            get
            {
                return _redirectUri;
            }
            set
            {
                if (_redirectUri == value)
                    return;
                _redirectUri = value;
                this.RaisePropertyChanged("RedirectUri");
                this.ResetAuthorization();
            }
        }

        private PasswordEncryptor _webApiKey = null;

        // Provides legacy upgrade.
        [SerializorProperty("wAK")]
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

                this.WebApiKey.ClearTextPassword = value;
                this.WebApiKey.IsEncryptionRequired = false;
            }
        }

        [SerializorProperty("pwAK", Order = 1)]
        public PasswordEncryptor WebApiKey
        {
            get
            {
                return _webApiKey ??= new PasswordEncryptor { Parent = this };
            }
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

                this.RaisePropertyChanged("WebApiKey");
                this.ResetAuthorization();
            }
        }

        private string _projectId;

        [SerializorProperty("pId")]
        public string ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                if (_projectId == value)
                    return;

                _projectId = value;
                this.RaisePropertyChanged("ProjectId");
                this.ResetAuthorization();
            }
        }

        private bool _isCollapsible;

        [SerializorProperty("iC")]
        public bool IsCollapsible
        {
            get
            {
                return _isCollapsible;
            }
            set
            {
                if (_isCollapsible == value)
                    return;

                _isCollapsible = value;
                this.RaisePropertyChanged("IsCollapsible");
            }
        }

        private string _accessCode = null;

        public string AccessCode
        {
            get
            {
                return _accessCode;
            }
            set
            {
                if (_accessCode == value)
                {
                    return;
                }

                _accessCode = value;
                this.RaisePropertyChanged("AccessCode");
            }
        }

        private string _accessToken = null;

        [SerializorProperty("aTK")]
        public string AccessToken
        {
            get
            {
                return _accessToken;
            }
            set
            {
                if (_accessToken == value)
                {
                    return;
                }

                _accessToken = value;
                this.RaisePropertyChanged("AccessToken");
            }
        }

        private string _refreshToken = null;

        [SerializorProperty("rTK")]
        public string RefreshToken
        {
            get
            {
                return _refreshToken;
            }
            set
            {
                if (_refreshToken == value)
                {
                    return;
                }

                _refreshToken = value;
                this.RaisePropertyChanged("RefreshToken");
            }
        }

        private bool _isAuthorized = false;

        [SerializorProperty("iA")]
        public bool IsAuthorized
        {
            get
            {
                return _isAuthorized;
            }
            set
            {
                if (_isAuthorized == value)
                {
                    return;
                }

                _isAuthorized = value;
                this.RaisePropertyChanged("IsAuthorized");
            }
        }

        private bool _isAuthorizing = false;

        public bool IsAuthorizing
        {
            get
            {
                return _isAuthorizing;
            }
            set
            {
                if (_isAuthorizing == value)
                    return;

                _isAuthorizing = value;
                this.RaisePropertyChanged("IsAuthorizing");
            }
        }

        private bool _failIfNoMailMergeFilesGenerated;

        [SerializorProperty("ffN")]
        public bool FailIfNoMailMergeFilesGenerated
        {
            get
            {
                return _failIfNoMailMergeFilesGenerated;
            }
            set
            {
                if (_failIfNoMailMergeFilesGenerated == value)
                    return;

                _failIfNoMailMergeFilesGenerated = value;
                this.RaisePropertyChanged("FailIfNoMailMergeFilesGenerated");
            }
        }

        public bool CanAuthorizeOrReset
        {
            get
            {
                return true;
            }
        }

        public string VerificationURL { get; set; }

        public override string ChannelLabel
        {
            get
            {
                return "Google Firebase Direct";
            }
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var sentMetric = new FulfillmentMetric
            {
                Description = Plugins.Globalization.Shared.Sent,
                Name = "Sent",
                ID = new Guid("cd520818-02f5-469e-8d08-1e063952604e")
            };
            sentMetric.Channel = this;
            var failedMetric = new FulfillmentMetric
            {
                Description = Plugins.Globalization.Shared.Failed,
                Name = "Failed",
                ID = new Guid("79cc52b6-b27c-4b44-8b50-830b79b9b5bc")
            };
            failedMetric.Channel = this;

            return new FulfillmentStateFlow
            {
                Name = String.Format(Plugins.Globalization.Shared.MetricsWithFormat, Name),
                InitialStates = {
                    sentMetric,
                    failedMetric
                }
            };
        }

        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        public override bool SupportsSeeds
        {
            get
            {
                return false;
            }
        }

        public override bool IsFileExportRequired
        {
            get
            {
                return false;
            }
        }

        public override bool IsSubscriberKeySupported
        {
            get
            {
                return true;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Push Notification Direct";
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

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterGoogleFirebaseDirect(this);
        }

        public override bool SupportsTestFulfillment
        {
            get
            {
                return true;
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                base.PropertiesXML = value;
            }
        }

        public override PelneRex.Resonance.Process.Base.ProcessInstance.IActionInstance GetActionInstance()
        {
            return new ActionInstanceGoogleFirebase();
        }

        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
        {
            try
            {
                var export = base.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);
                if (this.SubscriberKey != null)
                {
                    ExportTemplate.AddNewExportAttribute(export, this.SubscriberKey, false);
                }

                return export;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = this.ID,
                IsScheduled = false,
                PollingIntervalSeconds = (int)TimeSpan.FromMinutes(10).TotalSeconds,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }
        public override bool IsWebAdaptorSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsURLShortenerWebAdaptorSupported
        {
            get
            {
                return true;
            }
        }

        public override bool RequiresSelectAttributes
        {
            get
            {
                return true;
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Mobile";
            }
        }

        public override bool IsEnableTraceSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsMailMergeFilesGenerationSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsPersonalizeContentSendQueueSupported
        {
            get
            {
                return true;
            }
        }
        public override bool SupportsDataSynchronisation
        {
            get
            {
                return false;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> result = base.ValidationIssues;

                if (string.IsNullOrWhiteSpace(this.ProjectId))
                    result.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideProjectId());
                if (string.IsNullOrWhiteSpace(this.ClientId))
                    result.Add(Plugins.Validation.PluginValidationIssue.NoClientIDHasBeenProvided());
                if (string.IsNullOrWhiteSpace(this.ClientSecret.EncryptedPassword))
                    result.Add(Plugins.Validation.PluginValidationIssue.NoClientSecretHasBeenProvided());
                if (string.IsNullOrWhiteSpace(this.WebApiKey.EncryptedPassword))
                    result.Add(Plugins.Validation.PluginValidationIssue.NoAPIKeyHasBeenProvided());
                if (string.IsNullOrWhiteSpace(this.RedirectUri))
                    result.Add(Plugins.Validation.PluginValidationIssue.NoRedirectURIHasBeenProvided());
                if (this.TimeToLiveValue < 0 || this.TimeToLiveValue > 3)
                    result.Add("Notification lifetime must be between 0 and 3 only");

                return result;
            }
        }

        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
            try
            {
                base.AddRuntimeValidationForActivity(issues, activity, template);

                if (!this.IsAuthorized)
                {
                    issues.Add(Plugins.Validation.PluginValidationIssue.GoogleFirebaseDirectChannelRequiresAuthorizationToAccessFirebaseCloudMessaging());
                }
                if (activity is OfferActivity)
                {
                    var pushOffer = template as PushNotificationDirectTemplate;
                    if (pushOffer != null)
                    {
                        if (!String.IsNullOrWhiteSpace(pushOffer.Message?.Content))
                        {
                            // See https://firebase.google.com/docs/reference/fcm/rest/v1/projects.messages for usage
                            if (pushOffer.Message.Content.Length > 2000)
                                issues.Add(Plugins.Validation.PluginValidationIssue.IssuesMayOccurAtExecutionIfMessageContentExceeds2000Characters());
                        }

                        if (this.SendMessageAsJsonPayload)
                        {
                            try
                            {
                                if (string.IsNullOrWhiteSpace(pushOffer.Message?.Content))
                                    throw new GoogleFirebasePelneRexException($"Please specify valid JSON content");

                                // Validate for JSON parse
                                Newtonsoft.Json.Linq.JObject.Parse(pushOffer.Message.Content);
                            }
                            catch (Exception x)
                            {
                                issues.Add(x.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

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
                this.IsAuthorizing = true;

                var authUrl = GoogleFirebaseServiceProvider.Create(this).CreateAuthorizationUrl();

                return authUrl;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public void Authorize()
        {
            try
            {
                this.IsAuthorizing = true;

                var userAuthTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    AccessTokenInfo info;
                    GoogleFirebaseServiceProvider.Create(this).RequestAccessToken(this.AccessCode, out info);
                    return info;
                });

                var t1 = userAuthTask.ContinueWith(p =>
                {
                    this.IsAuthorizing = false;
                    this.IsAuthorized = false;

                    this.AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(p.Exception));
                }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);

                var t2 = userAuthTask.ContinueWith(_ =>
                {
                    this.IsAuthorizing = false;
                    this.IsAuthorized = true;
                    this.AccessToken = userAuthTask.Result.AccessToken;
                    this.RefreshToken = string.IsNullOrWhiteSpace(userAuthTask.Result.RefreshToken) ? this.RefreshToken : userAuthTask.Result.RefreshToken;

                    this.AuthorizationCompleted?.Invoke(this, new AuthorizationInfoEventArgs(null));
                }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion);

            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }
}
