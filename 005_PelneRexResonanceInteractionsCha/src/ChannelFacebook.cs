/*
 * Configures a Facebook broadcast channel and keeps its settings, authorisation state and
 * validation rules together. Settings changes raise property-change notifications, and the four
 * OAuth settings also raise IsAuthorizationAllowed. Authorisation runs through
 * GetAuthenticationUrl, then SetAuthenticationToken, ExchangeAuthenticationCodeToAccessToken or
 * GetAccessToken, which store an access token in AuthToken. AuthToken is carried in the
 * PropertiesXML "aT" attribute rather than by a serializer attribute. Once a token is held, page
 * lookups, broadcasts and data synchronisation build connections and broadcast instances from
 * these same settings.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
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
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// A broadcast channel that publishes Facebook posts and reads reaction counts back into
    /// fulfilment metrics.
    /// </summary>
    public class ChannelFacebook : ChannelBroadcastBase, IChannelFacebook
    {
        private string _clientID = null;
        /// <summary>
        /// Held as SensitiveText rather than a plain string. The ClientSecret setter disposes the
        /// previous instance before replacing it.
        /// </summary>
        private SensitiveText _clientSecret = null;
        private string _redirectUri = null;
        private string _permissionScope = null;
        private string _accountName = null;
        private string _pageName = null;
        private List<string> _pageNames = null;
        /// <summary>
        /// Validation checks PostAction only while this is true.
        /// </summary>
        private bool _isPostActionRequired = false;
        private FacebookAction _postAction = null;
        private WebPublishSiteMap _webPublishSiteMap = null;
        private WebPublishFolder _publishFolder = null;
        private string _verificationURL = null;
        private bool _isRequestingAccessToken = false;

        /// <summary>
        /// The defaults are assigned through the property setters, so they raise change
        /// notifications during construction. PostAction starts as an empty FacebookAction, so the
        /// "no post action" validation issue only appears if it is later set to null.
        /// </summary>
        public ChannelFacebook() : base()
        {
            _isPostActionRequired = false;
            this.PostAction = new FacebookAction();
            this.PermissionScope = "public_profile,email,pages_manage_ads,pages_manage_metadata,pages_read_engagement,pages_read_user_content,pages_manage_posts,pages_manage_engagement";
            this.RedirectUri = "https://www.facebook.com/connect/login_success.html";
        }

        /// <summary>
        /// Empty or whitespace means the channel is still waiting for authorisation. It has no
        /// change notification of its own, so every writer raises IsWaitingAuthorization itself.
        /// </summary>
        internal string? AuthToken { get; private set; }

        public bool IsOfflineAuthentication { get; set; }

        [SerializorProperty("cID")]
        public string? ClientID
        {
            get => _clientID;
            // Each setter returns early on an equal value, so repeated assignments raise no
            // notifications. Any setting that IsAuthorizationAllowed reads also raises that
            // property.
            set
            {
                if (_clientID == value)
                { return; }

                _clientID = value;
                RaisePropertyChanged(nameof(ClientID));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("cSec", IsEncryptionRequired = true)]
        public string? ClientSecret
        {
            get => _clientSecret?.ToString();
            // Compares against the string form of the stored SensitiveText. Reassigning the same
            // secret therefore keeps the existing instance instead of disposing and recreating it.
            set
            {
                if (_clientSecret?.ToString() == value)
                { return; }

                _clientSecret?.Dispose();
                _clientSecret = new SensitiveText(value);
                RaisePropertyChanged(nameof(ClientSecret));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("rURI")]
        public string? RedirectUri
        {
            get => _redirectUri;
            set
            {
                if (_redirectUri == value)
                { return; }

                _redirectUri = value;
                RaisePropertyChanged(nameof(RedirectUri));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("pScope")]
        public string? PermissionScope
        {
            get => _permissionScope;
            set
            {
                if (_permissionScope == value)
                { return; }

                _permissionScope = value;
                RaisePropertyChanged(nameof(PermissionScope));
                RaisePropertyChanged(nameof(IsAuthorizationAllowed));
            }
        }

        [SerializorProperty("aN")]
        public string? AccountName
        {
            get => _accountName;
            set
            {
                if (_accountName == value)
                { return; }

                _accountName = value;
                RaisePropertyChanged(nameof(AccountName));
            }
        }

        [SerializorProperty("pgN")]
        public string? PageName
        {
            get => _pageName;
            set
            {
                if (_pageName == value)
                { return; }

                _pageName = value;
                RaisePropertyChanged(nameof(PageName));
            }
        }

        [SerializorProperty("pgNs")]
        public List<string>? PageNames
        {
            get => _pageNames;
            // Compares references only. Adding to or removing from the list already assigned
            // raises no notification; assigning a new list does.
            set
            {
                if (_pageNames == value)
                { return; }

                _pageNames = value;
                RaisePropertyChanged(nameof(PageNames));
            }
        }

        [SerializorProperty("iAR")]
        public bool IsPostActionRequired
        {
            get => _isPostActionRequired;
            set
            {
                if (_isPostActionRequired == value)
                { return; }

                _isPostActionRequired = value;
                RaisePropertyChanged(nameof(IsPostActionRequired));
            }
        }

        [SerializorProperty("act")]
        public FacebookAction PostAction
        {
            get => _postAction;
            set
            {
                if (_postAction == value)
                { return; }

                _postAction = value;
                RaisePropertyChanged(nameof(PostAction));
            }
        }

        /// <summary>
        /// May be replaced when session objects are applied. UpdateFromSessionObjects then
        /// re-resolves PublishFolder against whichever map is current.
        /// </summary>
        [SerializorProperty("wPS", IsUpdatableFromSession = true)]
        public WebPublishSiteMap WebPublishSiteMap
        {
            get => _webPublishSiteMap;
            // Also calls ValidationStateChanged, because runtime template validation depends on
            // whether a site map or folder exists.
            set
            {
                if (_webPublishSiteMap == value)
                { return; }

                _webPublishSiteMap = value;
                RaisePropertyChanged(nameof(WebPublishSiteMap));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("pF", ResetIDEnabled = false)]
        public WebPublishFolder PublishFolder
        {
            get => _publishFolder;
            set
            {
                if (_publishFolder == value)
                { return; }

                _publishFolder = value;
                RaisePropertyChanged(nameof(PublishFolder));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This property and IsRequestingAccessToken carry no SerializorProperty attribute. They
        /// hold authorisation progress while an access token is being requested, and GetAccessToken
        /// reads the URL.
        /// </summary>
        public string? VerificationURL
        {
            get => _verificationURL;
            set
            {
                if (_verificationURL == value)
                { return; }

                _verificationURL = value;
                RaisePropertyChanged(nameof(VerificationURL));
            }
        }

        public bool IsRequestingAccessToken
        {
            get => _isRequestingAccessToken;
            set
            {
                if (_isRequestingAccessToken == value)
                { return; }

                _isRequestingAccessToken = value;
                RaisePropertyChanged(nameof(IsRequestingAccessToken));
            }
        }

        /// <summary>
        /// The channel adds no fulfilment states of its own and returns an empty flow.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentStates()
        {
            return new FulfillmentStateFlow
            {
            };
        }

        /// <summary>
        /// Builds one metric for each reaction count and one for comments, seven in all. Each call
        /// creates new objects, but the hard-coded IDs are the same on every call, so rebuilt
        /// metrics keep their identity. Each metric's Channel points back to this channel, and the
        /// flow's name is the channel Name inserted into a localised format.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var like = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfLikes,
                Name = GlobalizationShared.Likes,
                ID = new Guid("ae38cf34-e9bb-4274-9e2d-ed81b67be2b2"),
            };
            like.Channel = this;
            var comments = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfComments,
                Name = GlobalizationShared.Comments,
                ID = new Guid("30f71ae3-7ae8-4945-b525-d765e9d8cf5f"),
            };
            comments.Channel = this;
            var love = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfLoves,
                Name = GlobalizationShared.Loves,
                ID = new Guid("ecdaf96c-574d-4e92-bb5d-a311242dea5e"),
            };
            love.Channel = this;
            var wow = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfWows,
                Name = GlobalizationShared.Wows,
                ID = new Guid("18187b71-c3f0-4bb7-8a46-8a7f8556019a"),
            };
            wow.Channel = this;
            var haha = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfHahas,
                Name = GlobalizationShared.Hahas,
                ID = new Guid("527830dc-5b75-4ea8-94ea-073124ae5112"),
            };
            haha.Channel = this;
            var sad = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfSads,
                Name = GlobalizationShared.Sads,
                ID = new Guid("9d12d0af-cb35-4298-9753-bfad6b1a5ff2"),
            };
            sad.Channel = this;
            var angry = new FulfillmentMetric
            {
                Description = GlobalizationShared.NumberOfAngrys,
                Name = GlobalizationShared.Angrys,
                ID = new Guid("9263f95e-4b7d-4215-8a7e-905ce3d19680"),
            };
            angry.Channel = this;
            return new FulfillmentStateFlow
            {
                Name = string.Format(GlobalizationShared.MetricsWithFormat, this.Name),
                InitialStates =
                {
                    like,
                    comments,
                    love,
                    wow,
                    haha,
                    sad,
                    angry,
                },
            };
        }

        /// <summary>
        /// Returns a new single-entry list on each read, so callers may change it without affecting
        /// later reads.
        /// </summary>
        public override List<string> InteractionResponseFeeds
        {
            get { return new List<string> { "Comments" }; }
        }

        public override string DeliveryMethod
        {
            get { return "Facebook"; }
        }

        public override bool RequiresTemplate
        {
            get { return true; }
        }

        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        public override bool IsWebAdaptorSupported
        {
            get { return true; }
        }

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterFacebook(this);
        }

        /// <summary>
        /// Extends the base XML with the access token. On read, a missing "aT" attribute yields a
        /// null AuthToken, which leaves the channel waiting for authorisation.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                // SetAttributeValue removes the attribute when AuthToken is null, so an
                // unauthorised channel writes no "aT" attribute.
                XElement incoming = base.PropertiesXML;
                incoming.SetAttributeValue("aT", AuthToken);
                return incoming;
            }

            set
            {
                base.PropertiesXML = value;
                this.AuthToken = value.Attribute("aT") != null ? value.Attribute("aT")?.Value : null;
            }
        }

        /// <summary>
        /// Adds Facebook checks to the base runtime checks. The cast throws InvalidCastException
        /// for any template that is not a FacebookPostTemplate; like any other exception, it is
        /// logged and rethrown.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                var list = new List<string>();

                var facebookTemplate = (FacebookPostTemplate)template;
                list.AddRange(base.PerformRuntimeTemplateValidation(template, channelExecution));

                if (this.IsWaitingAuthorization)
                {
                    list.Add(PluginValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount());
                }

                // Image-file pictures need somewhere to be published, so either a site map or a
                // folder is enough. The issue is added only when both are null.
                if (facebookTemplate.PictureSource == PictureSource.ImageContentFile && this.WebPublishSiteMap == null && this.PublishFolder == null)
                {
                    list.Add(GlobalizationShared.WebPublishSiteIsRequiredForFacebookBroadcastWithImageAssets);
                }

                return list;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Starts from the base list and appends issues for the app ID, the app secret, the page
        /// and, when required, the post action. Each post-action field reports at most one issue
        /// because its checks form an else-if chain.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var validations = base.ValidationIssues;

                if (string.IsNullOrWhiteSpace(_clientID))
                {
                    validations.Add(PluginValidationIssue.NoAppIdHasBeenProvided());
                }

                // Null-conditional logic: with no secret object, `_clientSecret?.IsSet` is null,
                // `!null` stays null, and `?? true` gives true, so the issue is added. With a
                // secret whose IsSet is false, the test is also true.
                if (!_clientSecret?.IsSet ?? true)
                {
                    validations.Add(PluginValidationIssue.NoAppSecretHasBeenProvided());
                }

                if (string.IsNullOrWhiteSpace(_pageName))
                {
                    validations.Add(PluginValidationIssue.NoFacebookPageHasBeenSelectedWithoutParameter());
                }

                if (this._isPostActionRequired)
                {
                    if (this.PostAction == null)
                    {
                        validations.Add(PluginValidationIssue.NoFacebookPostActionHasBeenConfigured());
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(this.PostAction.Name))
                        {
                            validations.Add(PluginValidationIssue.NoFacebookPostActionNameBeenProvided());
                        }
                        else if (this.PostAction.Name.Length > 100)
                        {
                            validations.Add(PluginValidationIssue.FacebookPostActionNameMustBeNoMoreThan100Characters());
                        }

                        if (string.IsNullOrWhiteSpace(this.PostAction.Link))
                        {
                            validations.Add(PluginValidationIssue.NoFacebookPostActionLinkBeenProvided());
                        }
                        else if (this.PostAction.Link.Length > 1000)
                        {
                            validations.Add(PluginValidationIssue.FacebookPostActionLinkMustBeNoMoreThan1000Characters());
                        }
                        else if (!Uri.IsWellFormedUriString(this._postAction.Link, UriKind.Absolute))
                        {
                            validations.Add(PluginValidationIssue.FacebookActionLinkIsNotWellFormed(this._postAction.Link));
                        }
                    }
                }

                return validations;
            }
        }

        protected override IBroadcastInstance GetNewBroadcastInstance()
        {
            return new FacebookBroadcastInstance(this);
        }

        public override bool SupportsDataSynchronisation
        {
            get { return true; }
        }

        /// <summary>
        /// Uses a new broadcast instance to refresh state counts for the active fulfilment
        /// activities from the data context. The other parameters are not read here.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            var bi = new FacebookBroadcastInstance(this);
            bi.UpdateStateCounts(this, dataContext, activeFulfillmentActivities);
        }

        /// <summary>
        /// The default synchronisation schedule is off. If it is enabled without changes, it polls
        /// every 10800 seconds (3 hours) and is set for hour 1, minute 0. It takes the channel's
        /// ID.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = this.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 10800,
                ScheduledHour = 1,
                ScheduledMinute = 0,
            };
        }

        public override string SubTypeName
        {
            get { return "Social"; }
        }

        /// <summary>
        /// Runs after the base update, which may have swapped in a new WebPublishSiteMap. Looking
        /// the folder up again by ID makes PublishFolder the matching object in the current map.
        /// The setter raises notifications only if a different instance comes back.
        /// </summary>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);
            try
            {
                if (this._webPublishSiteMap != null && this._publishFolder != null)
                {
                    this.PublishFolder = this._webPublishSiteMap.GetFolder(this._publishFolder.ID);
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// SetAuthenticationToken(null) clears AuthToken without calling Facebook. VerificationURL
        /// becomes an empty string rather than null, and both derived flags are re-announced so
        /// bound views update.
        /// </summary>
        public void ResetAuthorization()
        {
            this.SetAuthenticationToken(null);
            this.VerificationURL = string.Empty;
            this.IsRequestingAccessToken = false;
            RaisePropertyChanged(nameof(IsWaitingAuthorization));
            RaisePropertyChanged(nameof(IsAuthorizationAllowed));
        }

        public bool IsWaitingAuthorization
        {
            get
            {
                return string.IsNullOrWhiteSpace(this.AuthToken);
            }
        }

        /// <summary>
        /// True only when the app ID, secret, redirect URI and permission scope are all non-blank.
        /// The setters of those four properties raise this property.
        /// </summary>
        public bool IsAuthorizationAllowed
        {
            get
            {
                return !string.IsNullOrWhiteSpace(this.ClientID) && !string.IsNullOrWhiteSpace(this.ClientSecret) && !string.IsNullOrWhiteSpace(this.RedirectUri) && !string.IsNullOrWhiteSpace(this.PermissionScope);
            }
        }

        /// <summary>
        /// The null-forgiving operators only silence compiler warnings; the connection receives
        /// whatever values are set. IsAuthorizationAllowed is the property that checks all four.
        /// Exceptions are logged and rethrown.
        /// </summary>
        public string GetAuthenticationUrl()
        {
            try
            {
                var connection = new FacebookConnection(this.ClientID!, this.ClientSecret!, this.RedirectUri!, this.PermissionScope!);
                return connection.GetAuthenticationURL();
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Null clears the token and skips the OAuth call. A non-null value is first stored as
        /// given, then replaced by the result of AccessTokenGet using the channel's four OAuth
        /// settings.
        /// </summary>
        public void SetAuthenticationToken(string? token)
        {
            try
            {
                this.AuthToken = token;

                if (token != null)
                {
                    var oauth = new OAuthFacebook(this.ClientID!, this.ClientSecret!, this.RedirectUri!, this.PermissionScope!);
                    this.AuthToken = oauth.AccessTokenGet(token);
                }

                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Exchanges an authorisation code for an access token using the same four settings and
        /// stores the result directly in AuthToken.
        /// </summary>
        public void ExchangeAuthenticationCodeToAccessToken(string code)
        {
            try
            {
                var oauth = new OAuthFacebook(this.ClientID!, this.ClientSecret!, this.RedirectUri!, this.PermissionScope!);
                this.AuthToken = oauth.ExchangeAuthenticationCodeForAccessToken(code);

                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A connection with the stored AuthToken (authorisation must have completed first), as
        /// GetAdminPages builds it; used by the client's Facebook feed page part to read the Graph API.
        /// </summary>
        public FacebookConnection GetNewFacebookConnection()
        {
            return new FacebookConnection(this.ClientID!, this.ClientSecret!, this.AuthToken!, this.RedirectUri!, this.PermissionScope!);
        }

        /// <summary>
        /// Needs a stored AuthToken, built the same way as GetNewFacebookConnection. This version
        /// logs and rethrows failures.
        /// </summary>
        public List<FacebookPage> GetAdminPages()
        {
            try
            {
                var connection = new FacebookConnection(this.ClientID!, this.ClientSecret!, this.AuthToken!, this.RedirectUri!, this.PermissionScope!);
                return connection.GetFacebookPages();
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Passes VerificationURL and this channel to FacebookHelper. The helper reports problems
        /// through the error out parameter, while thrown exceptions are logged and rethrown.
        /// </summary>
        public void GetAccessToken(out string error)
        {
            try
            {
                FacebookHelper.GetAccessToken(this.VerificationURL!, this, out error);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }
}
