/*
 * Configures and runs a channel that sends offline events to a Facebook ad account. Its settings
 * are serialized properties that raise change notifications: app credentials, permission scope,
 * website URL, user-ID attribute and chosen ad account. It validates those settings both at design
 * time and before a run. An OAuth flow turns a code or token into the AuthToken, which is
 * persisted through the properties XML. Credentials must be complete (IsAuthorizationAllowed)
 * before requesting an authentication URL or token, a token must exist before
 * GetNewFacebookConnection calls such as GetAdAccounts can work, and an ad account must be chosen
 * before offline events are read. Scheduled synchronisation creates the tracking tables once per
 * task and then imports send-level reporting through FacebookHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Plugins.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Specialises ChannelDataflowBase by overriding its capability flags, validation hooks, data
    /// synchronisation, fulfillment metrics and persisted XML, and adds the authorization and
    /// ad-account lookup members used while configuring the channel.
    /// </summary>
    public class ChannelFacebookOfflineEvent : ChannelDataflowBase, IChannelFacebook
    {
        private string _version;
        private IAttribute _userId;
        private string _clientId;
        /// <summary>
        /// Kept as SensitiveText rather than a plain string; the ClientSecret setter disposes the
        /// previous instance before wrapping a new value.
        /// </summary>
        private SensitiveText _clientSecret;
        private string _permissionScope;
        private string _websiteUrl;
        private string _accountName;
        private string _adAccountId;
        private AdAccountData _adAccount;
        /// <summary>
        /// Filled by GetAdAccounts from the live account list, and serialized with the channel so
        /// the choices survive a reload.
        /// </summary>
        private List<AdAccountData> _adAccounts;
        private bool _saveDataFilesEnabled;
        private string _verificationURL;
        /// <summary>
        /// Runtime UI state only; it is not serialized and is set back to false by
        /// ResetAuthorization.
        /// </summary>
        private bool _isRequestingAccessToken;

        /// <summary>
        /// These defaults go through the property setters, so change notifications fire during
        /// construction. The connections built below pass ApiVersion.V7 directly and do not read
        /// Version.
        /// </summary>
        public ChannelFacebookOfflineEvent()
        {
            this.PermissionScope = "ads_management, business_management";
            this.Version = "7.0";
        }

        /// <summary>
        /// Not marked for the serializor. It is persisted only as the "aT" attribute in
        /// PropertiesXML, and the private setter means only this class changes it.
        /// </summary>
        internal string AuthToken { get; private set; }
        
        /// <summary>
        /// Plain auto-property with no change notification; nothing in this class reads it.
        /// </summary>
        public bool IsOfflineAuthentication { set; get; }

        /// <summary>
        /// Every notifying setter here follows one pattern: compare with the stored value, assign,
        /// then raise PropertyChanged, so assigning the same value again raises nothing.
        /// </summary>
        [SerializorProperty("vRn")]
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    RaisePropertyChanged(nameof(Version));
                }
            }
        }

        /// <summary>
        /// Serialized as a dynamic attribute reference. Because ContactKey returns this value, a
        /// change also re-runs validation and reports a database status change.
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
                if (_userId != value)
                {
                    _userId = value;
                    RaisePropertyChanged(nameof(UserId));
                    ValidationStateChanged();
                    this.DatabaseStatusChanged();
                }
            }
        }

        /// <summary>
        /// Also raises IsAuthorizationAllowed, since that property is computed from this value
        /// together with ClientSecret, PermissionScope and WebsiteUrl.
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
                if (_clientId != value)
                {
                    _clientId = value;
                    RaisePropertyChanged(nameof(ClientId));
                    RaisePropertyChanged(nameof(this.IsAuthorizationAllowed));
                }
            }
        }

        /// <summary>
        /// Marked for encryption when serialized; the getter returns null when no secret has ever
        /// been set.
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
                // Compares plain-text forms, so an unset secret (null) compared with a null value
                // skips the update entirely.
                if (_clientSecret?.ToString() != value)
                {
                    // The old SensitiveText is disposed before it is replaced, so this object
                    // never holds two copies of the secret.
                    _clientSecret?.Dispose();
                    _clientSecret = new SensitiveText(value);
                    RaisePropertyChanged(nameof(ClientSecret));
                    RaisePropertyChanged(nameof(this.IsAuthorizationAllowed));
                }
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
                if (_permissionScope != value)
                {
                    _permissionScope = value;
                    RaisePropertyChanged(nameof(PermissionScope));
                    RaisePropertyChanged(nameof(this.IsAuthorizationAllowed));
                }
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
                if (_websiteUrl != value)
                {
                    _websiteUrl = value;
                    RaisePropertyChanged(nameof(WebsiteUrl));
                    RaisePropertyChanged(nameof(this.IsAuthorizationAllowed));
                }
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
                if (_accountName != value)
                {
                    _accountName = value;
                    RaisePropertyChanged(nameof(AccountName));
                }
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
                if (_adAccountId != value)
                {
                    _adAccountId = value;
                    RaisePropertyChanged(nameof(AdAccountId));
                }
            }
        }

        /// <summary>
        /// A non-null account also writes its AccountID straight into _adAccountId, bypassing the
        /// AdAccountId setter, so no AdAccountId notification is raised. Assigning null clears only
        /// the object, raises nothing and leaves _adAccountId as it was.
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
                if (_adAccount != value)
                {
                    _adAccount = value;

                    if (_adAccount != null)
                    {
                        _adAccountId = _adAccount.AccountID;

                        RaisePropertyChanged(nameof(AdAccount));
                    }
                }
            }
        }

        /// <summary>
        /// Change detection compares list references, so adding to the existing list raises
        /// nothing; GetAdAccounts raises the notification itself after a reload.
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
                if (_adAccounts != value)
                {
                    _adAccounts = value;
                    RaisePropertyChanged(nameof(AdAccounts));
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
                    RaisePropertyChanged(nameof(SaveDataFilesEnabled));
                }
            }
        }

        /// <summary>
        /// Not serialized; GetAccessToken hands this value to FacebookHelper, and
        /// ResetAuthorization sets it to an empty string.
        /// </summary>
        public string VerificationURL
        {
            get
            {
                return _verificationURL;
            }
            set
            {
                if (_verificationURL != value)
                {
                    _verificationURL = value;
                    RaisePropertyChanged(nameof(VerificationURL));
                }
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
                if (_isRequestingAccessToken != value)
                {
                    _isRequestingAccessToken = value;
                    RaisePropertyChanged(nameof(IsRequestingAccessToken));
                }
            }
        }

        /// <summary>
        /// Returns a new action instance on every call; no instance is cached on the channel.
        /// </summary>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceFacebookOfflineEvent();
        }

        /// <summary>
        /// The following overrides return fixed answers to the base class: no file export, no
        /// seeds, a fixed delivery label, and both a template and database objects required.
        /// </summary>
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
                return "Facebook Offline Event";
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

        /// <summary>
        /// Builds on the base list and appends one entry per missing setting. Whitespace-only text
        /// counts as missing, e.g. ClientId "  " adds the no-client-ID issue.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;

                if (String.IsNullOrWhiteSpace(_clientId))
                    issues.Add(PluginValidationIssue.NoClientIDHasBeenProvided());

                // IsSet is checked rather than the string, and a null _clientSecret also yields
                // the issue because null != true.
                if (_clientSecret?.IsSet != true)
                    issues.Add(PluginValidationIssue.NoClientSecretHasBeenProvided());

                if (String.IsNullOrWhiteSpace(_permissionScope))
                    issues.Add(PluginValidationIssue.NoAppPermissionHasBeenProvided());

                if (String.IsNullOrWhiteSpace(_websiteUrl))
                    issues.Add(PluginValidationIssue.NoWebsiteURLHasBeenProvided());

                // Adds at most one ad-account issue: a blank id adds it, and so does an id with no
                // AdAccount object behind it, such as an id restored without the account data.
                if (String.IsNullOrWhiteSpace(_adAccountId))
                    issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                else
                {
                    if (_adAccount == null)
                        issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                }

                return issues;
            }
        }

        /// <summary>
        /// Only offer and message-list activities are checked here; other activity types add
        /// nothing. Either the channel's UserId (its ContactKey) or a ContactKeyOverride on the
        /// template is enough.
        /// </summary>
        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
            if ((activity is OfferActivity) || (activity is MessageListActivity))
            {
                if ((UserId == null) && (template?.ContactKeyOverride == null))
                    issues.Add(PelneRex.Plugins.Globalization.Shared.NoUserIDHasBeenConfiguredForThisChannel);
            }
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            List<string> issues = new List<string>();
            // A direct cast, so a template of another type throws InvalidCastException. A null
            // template casts to null, and the ?. checks below then skip every template condition.
            FacebookOfflineEventTemplate offerTemplate = (FacebookOfflineEventTemplate)template;

            // True whenever AuthToken is null or blank, for example after ResetAuthorization or
            // when loaded XML had no "aT" attribute.
            if (this.IsWaitingAuthorization == true)
                issues.Add(PluginValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount());

            // A template reusing an existing item must point at this channel's ID; a different ID
            // is reported as a mismatch.
            if ((offerTemplate?.UseExisting == true) && (offerTemplate?.SelectedChannelId != this.ID))
                issues.Add(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());

            // This branch calls the live API with the current token and AdAccountId, so it can
            // only succeed once authorization and an ad account are in place.
            if (offerTemplate?.AssignToAdAccount == true)
            {
                try
                {
                    FacebookConnection conn = this.GetNewFacebookConnection();
                    var adAccountOE = conn.GetOfflineEventsByAddAccount(this.AdAccountId);

                    if (adAccountOE != null)
                    {
                        if (adAccountOE.Any(rec => rec.AutoTrackForAds == true))
                        {
                            // Counts events already set to auto-track on the ad account: 10 or
                            // more adds the limit issue, while 9 adds nothing.
                            if (adAccountOE.Where(rec => rec.AutoTrackForAds == true).ToArray().Length >= 10)
                            {
                                issues.Add(PelneRex.Plugins.Globalization.Shared.AdAccountHasReachTheLimitToSetOfflineEventsToAutoTrack);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure of the lookup becomes a validation issue carrying the exception
                    // message instead of propagating, so the caller still receives a list.
                    issues.Add(PelneRex.Plugins.Globalization.Shared.UnableToValidateCountOfOfflineEventsSetToAutoTrack + ex.Message);
                }
            }

            return issues;
        }

        /// <summary>
        /// Acts as a run-once step per task: the first call with details lacking "valCheck" creates
        /// both tables and records the marker. Later calls see the marker and return false, and
        /// null details return false as well.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                if (elemDetails == null || elemDetails.Element("valCheck") != null)
                {
                    return false;
                }
                else
                {
                    FacebookHelper.CreateTrackingTable(databaseObjects);
                    FacebookHelper.CreateInvalidTrackingTable(databaseObjects);
                    // The marker is added only after both tables were created, so if creation
                    // throws no marker is written and the next call tries again.
                    elemDetails.Add(new XElement("valCheck", "1"));

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged and reported as false rather than thrown to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }
        }

        /// <summary>
        /// Hands all inputs, the operation database connection string and a fresh connection built
        /// from the current token to FacebookHelper. Any exception is logged and then rethrown to
        /// the caller.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                FacebookHelper.ImportSendLevelReportingData(
                dataContext
                , this
                , databaseObjects
                , activeFulfillmentActivities
                , taskDetails
                , connectionStrings.OperationDatabase
                , suppressionTable
                , GetNewFacebookConnection());
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // The default is unscheduled, polling every 60 * 60 * 3 = 10800 seconds (three hours),
            // with a scheduled time of 01:00.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = this.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 60 * 60 * 3,
                ScheduledHour = 1,
                ScheduledMinute = 0,
            };
        }

        public override bool SupportsDataSynchronisation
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
            return new ConnectivityTesterFacebookOfflineEvent(this);
        }

        /// <summary>
        /// Adds the auth token to the base properties XML. SetAttributeValue with a null value
        /// removes the attribute, so an unauthorized channel writes no "aT" attribute at all.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                XElement ret = base.PropertiesXML;
                ret.SetAttributeValue("aT", this.AuthToken);
                return ret;
            }
            set
            {
                // The base part is applied first; a missing "aT" attribute leaves AuthToken null,
                // which makes IsWaitingAuthorization true. No change notification is raised here.
                base.PropertiesXML = value;
                this.AuthToken = value.Attribute("aT") != null ? value.Attribute("aT").Value : null;
            }
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Appends 21 metrics to the base flow: processed, matched and valid entry counts, then
            // one per event type. Names come from the globalization resources and the IDs are
            // literal GUIDs, so every call yields the same identities.
            FulfillmentStateFlow flow = base.BuildChannelFulfillmentMetrics();

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.ProcessedEntries,
                Channel = this,
                ID = new Guid("F2B1A855-A410-4B1A-B1C7-AB91366DE522")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.MatchedEntries,
                Channel = this,
                ID = new Guid("7666D51E-5817-4AC8-976F-8AF5228A94F0")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.ValidEntries,
                Channel = this,
                ID = new Guid("6C689713-EC8A-44C4-8E4B-0F3E277391CF")
            });

            // From here on, each metric corresponds to one event-type name.
            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.AddPaymentInfo,
                Channel = this,
                ID = new Guid("5D62CA27-4073-49A4-A244-05525D238A95")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.AddToCart,
                Channel = this,
                ID = new Guid("5DA40B50-9C3A-4E1D-8B09-69576F08BE91")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.AddToWishlist,
                Channel = this,
                ID = new Guid("FFF833A3-8CD3-40DA-B098-27C81CA0D498")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.CompleteRegistration,
                Channel = this,
                ID = new Guid("90A26D86-C213-4705-AF82-DBF6E8C3CB6F")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.InitiateCheckout,
                Channel = this,
                ID = new Guid("8334F62F-07F4-4C9A-BD79-401AA8C79F29")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Lead,
                Channel = this,
                ID = new Guid("55E34189-4E84-4164-89B8-86F1EF3F8926")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Other,
                Channel = this,
                ID = new Guid("0E04C209-330A-42F9-8E90-83D7999E628C")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Purchase,
                Channel = this,
                ID = new Guid("CE9040D9-6041-44D5-8DCE-6D63E023B539")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Search,
                Channel = this,
                ID = new Guid("201040D2-B7FA-425D-9902-03B764928B77")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.ViewContent,
                Channel = this,
                ID = new Guid("D6A5652A-2136-43E7-BE71-701EA2A80AE6")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Contact,
                Channel = this,
                ID = new Guid("B2A45687-8C45-45C5-B787-B3C2523559B9")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.CustomizeProduct,
                Channel = this,
                ID = new Guid("98A2B753-0E02-43B4-ABD4-841D4F4D4723")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Donate,
                Channel = this,
                ID = new Guid("B45C5FAE-9767-4273-B2D1-F7960AD47ED3")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.FindLocation,
                Channel = this,
                ID = new Guid("36C145AE-894E-4254-B937-1341703804C3")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Schedule,
                Channel = this,
                ID = new Guid("843C5799-D9D3-4C3D-B12B-A6DDEDE057B7")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.StartTrial,
                Channel = this,
                ID = new Guid("DCF5283E-4A03-4CCC-8096-B48F39D93E68")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.SubmitApplication,
                Channel = this,
                ID = new Guid("597F51A3-1B73-4726-B47B-3E156F1302CE")
            });

            flow.InitialStates.Add(new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.Subscribe,
                Channel = this,
                ID = new Guid("79256F28-3135-4CC6-AE75-456F6A6DAE2B")
            });

            return flow;
        }

        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            // One negative end state is added after the targeted state, tied to the "InvalidEvent"
            // database field and identified by a fixed GUID.
            ChannelFulfillmentState state = new ChannelFulfillmentState()
            {
                Name = PelneRex.Plugins.Globalization.Shared.InvalidEvent,
                DBFieldName = "InvalidEvent",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("6CAA89DC-42AF-433D-88DD-7645FB1421FD")
            };

            targetedState.FollowingStates.Add(state);
        }

        public override bool IsWebAdaptorSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Same attribute as UserId, which is why the runtime activity check accepts either UserId
        /// or a template override.
        /// </summary>
        public override IAttribute ContactKey
        {
            get
            {
                return this.UserId;
            }
        }

        /// <summary>
        /// Resets the Authorization
        /// </summary>
        public void ResetAuthorization()
        {
            // With null, SetAuthenticationToken only clears AuthToken and raises
            // IsWaitingAuthorization; no API call is made.
            SetAuthenticationToken(null);
            // Set to an empty string rather than null.
            this.VerificationURL = String.Empty;
            this.IsRequestingAccessToken = false;
            RaisePropertyChanged(nameof(IsWaitingAuthorization));
            RaisePropertyChanged(nameof(IsAuthorizationAllowed));
        }

        /// <summary>
        /// Based only on whether a token is present; it does not check that the token is still
        /// accepted by the API.
        /// </summary>
        public bool IsWaitingAuthorization
        {
            get
            {
                return String.IsNullOrWhiteSpace(this.AuthToken);
            }
        }

        /// <summary>
        /// Reads the ClientSecret string form, so an unset secret counts as missing. All four
        /// setters it depends on raise this property.
        /// </summary>
        public bool IsAuthorizationAllowed
        {
            get
            {
                return !String.IsNullOrWhiteSpace(this.ClientId) && !String.IsNullOrWhiteSpace(this.ClientSecret)
                    && !String.IsNullOrWhiteSpace(this.PermissionScope) && !String.IsNullOrWhiteSpace(this.WebsiteUrl);
            }
        }

        /// <summary>
        /// Built without an auth token (the constructor overload without it), because the URL is
        /// requested before authorization. Errors are logged and rethrown.
        /// </summary>
        public string GetAuthenticationUrl()
        {
            try
            {
                FacebookConnection oa = new FacebookConnection(this.ClientId, this.ClientSecret, this.WebsiteUrl
                    , this.PermissionScope, ApiVersion.V7, null, 0, null);
                return oa.GetAuthenticationURL();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The raw token is stored first and then replaced by the result of AccessTokenGet. If that
        /// call throws, AuthToken still holds the raw value when the exception is rethrown. A null
        /// token simply clears AuthToken.
        /// </summary>
        public void SetAuthenticationToken(string token)
        {
            try
            {
                this.AuthToken = token;

                if (token != null)
                {
                    OAuthFacebook oa = new OAuthFacebook(this.ClientId, this.ClientSecret, this.WebsiteUrl
                        , this.PermissionScope, null, null, 0);
                    this.AuthToken = oa.AccessTokenGet(token);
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
        /// AuthToken is assigned only after the exchange returns, so a failed exchange leaves the
        /// previous token in place before the exception is logged and rethrown.
        /// </summary>
        public void ExchangeAuthenticationCodeToAccessToken(string code)
        {
            try
            {
                OAuthFacebook oa = new OAuthFacebook(this.ClientId, this.ClientSecret, this.WebsiteUrl
                        , this.PermissionScope, null, null, 0);
                this.AuthToken = oa.ExchangeAuthenticationCodeForAccessToken(code);

                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Needs a valid AuthToken, because it goes through GetNewFacebookConnection. The explicit
        /// notification covers the case where the setter raised nothing because the same list
        /// reference was returned.
        /// </summary>
        public void GetAdAccounts()
        {
            try
            {
                var connection = GetNewFacebookConnection();

                this.AdAccounts = connection.GetAdAccounts();

                RaisePropertyChanged(nameof(AdAccounts));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the same connection as GetNewFacebookConnection but queries by the business of
        /// the selected ad account, so AdAccount and its AdBusiness must be set before calling.
        /// </summary>
        public List<OfflineEvent> GetOfflineEvents()
        {
            try
            {
                var connection = new FacebookConnection(this.ClientId, this.ClientSecret, this.AuthToken, this.WebsiteUrl
                    , this.PermissionScope, ApiVersion.V7, null, 0, null);

                return connection.GetOfflineEvents(this.AdAccount.AdBusiness.BusinessId);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A new connection per call carries the current credentials and token, so a token changed
        /// by the authorization methods is picked up on the next call.
        /// </summary>
        public FacebookConnection GetNewFacebookConnection()
        {
            return new FacebookConnection(this.ClientId, this.ClientSecret, this.AuthToken, this.WebsiteUrl
                    , this.PermissionScope, ApiVersion.V7, null, 0, null);
        }

        /// <summary>
        /// Delegates to FacebookHelper with the stored VerificationURL and this channel. Expected
        /// problems come back through the error out parameter, while exceptions are logged and
        /// rethrown.
        /// </summary>
        public void GetAccessToken(out string error)
        {
            try
            {
                FacebookHelper.GetAccessToken(this.VerificationURL, this, out error);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

    }
}
