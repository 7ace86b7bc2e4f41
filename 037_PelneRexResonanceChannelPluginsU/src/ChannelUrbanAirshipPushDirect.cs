/*
 * Configures an Airship push notification channel and defines a cached-record type that pairs an
 * audience id and a contact id with cached personalized content fields. Each setting is a
 * serializable property whose setter ignores unchanged values and raises a change notification.
 * Most setters also call ValidationStateChanged, so ValidationIssues is rebuilt from the base list
 * plus Airship checks on URL, app key, master secret, lifetime and device targets. At send time
 * PerformRuntimeTemplateValidation adds checks that depend on the template. The synchronisation
 * task creates a tracking table once per task-details element, then imports send-level reporting
 * through AirshipHelper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration.Plugins;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    /// <summary>
    /// Cached personalization record that carries the audience id and contact id alongside the
    /// cached fields, which go to the base class.
    /// </summary>
    public sealed class AirshipPersonalizeContentCachedRecord : PersonalizeContentCachedRecord
    {
        public AirshipPersonalizeContentCachedRecord(string audienceId, string rpContactId, IEnumerable<PersonalizeContentCacheField> cachedFields)
            : base(cachedFields)
        {
            AudienceId = audienceId;
            RpContactId = rpContactId;
        }

        public string AudienceId { get; }
        public string RpContactId { get; }
    }

    public class ChannelUrbanAirshipPushDirect : ChannelPushNotificationBase, IAirshipChannel
    {
        /// <summary>
        /// Backing fields for the serialized settings, each exposed through a property below with
        /// change notification.
        /// </summary>
        private IAttribute _audienceId;
        private string _baseUrl;
        private string _versionSyntax;
        private string _appKey;
        private string _audience;
        private AudienceSelectorEnum _selectedAudience;
        private PasswordEncryptor _appMasterSecret;
        private bool _targetAll;
        private bool _targetIos;
        private bool _targetAndroid;
        private bool _targetWeb;
        private bool _targetWindows;
        private bool _targetAmazon;

        /// <summary>
        /// Only BaseUrl and VersionSyntax are seeded from the UrbanAirship plugin settings. AppKey
        /// stays null and all target flags stay false, so a new instance reports validation issues
        /// for those until they are set.
        /// </summary>
        public ChannelUrbanAirshipPushDirect()
        {
            UrbanAirshipSettings channel = AppSettingsConfig.Plugins.UrbanAirship;
            _baseUrl = AirshipHelper.GetApiBaseUrl(channel);
            _versionSyntax = channel.ApiVersion;
        }

        /// <summary>
        /// Used as the channel's ContactKey. == on the interface compares references, so assigning
        /// the same attribute object is ignored. This is the only setter that also calls
        /// DatabaseStatusChanged.
        /// </summary>
        [SerializorProperty("aId", IsDynamic = true)]
        public IAttribute AudienceId
        {
            get { return _audienceId; }
            set
            {
                if (_audienceId == value)
                {
                    return;
                }
                _audienceId = value;
                RaisePropertyChanged("AudienceId");
                ValidationStateChanged();
                DatabaseStatusChanged();
            }
        }

        /// <summary>
        /// Validated in ValidationIssues as an absolute URI, so a relative value such as "api/v3"
        /// or null is reported.
        /// </summary>
        [SerializorProperty("bUrl")]
        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                if (_baseUrl == value)
                {
                    return;
                }
                _baseUrl = value;
                RaisePropertyChanged("BaseUrl");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("vSt")]
        public string VersionSyntax
        {
            get { return _versionSyntax; }
            set
            {
                if (_versionSyntax == value)
                {
                    return;
                }
                _versionSyntax = value;
                RaisePropertyChanged("VersionSyntax");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("aKy")]
        public string AppKey
        {
            get { return _appKey; }
            set
            {
                if (_appKey == value)
                {
                    return;
                }
                _appKey = value;
                RaisePropertyChanged("AppKey");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Unlike most setters in this class, Audience and SelectedAudience raise only a property
        /// change and do not call ValidationStateChanged.
        /// </summary>
        [SerializorProperty("aUd")]
        public string Audience
        {
            get { return _audience; }
            set
            {
                if (_audience == value)
                {
                    return;
                }
                _audience = value;
                RaisePropertyChanged("Audience");
            }
        }

        [SerializorProperty("sAud")]
        public AudienceSelectorEnum SelectedAudience
        {
            get { return _selectedAudience; }
            set
            {
                if (_selectedAudience == value)
                {
                    return;
                }
                _selectedAudience = value;
                RaisePropertyChanged("SelectedAudience");
            }
        }

        /// <summary>
        /// The getter lazily creates an encryptor parented to this channel, so it never returns
        /// null; ValidationIssues relies on this when it reads EncryptedPassword. The setter clears
        /// Parent on the old encryptor and sets it on the new one. Assigning null makes the next
        /// read create a fresh encryptor. Order = 1 is passed to the serializer attribute.
        /// </summary>
        [SerializorProperty("aMsPwdL", Order = 1)]
        public PasswordEncryptor AppMasterSecret
        {
            get
            {
                if (_appMasterSecret == null)
                {
                    _appMasterSecret = new PasswordEncryptor { Parent = this };
                }
                return _appMasterSecret;
            }
            set
            {
                if (ReferenceEquals(_appMasterSecret, value))
                {
                    return;
                }
                if (_appMasterSecret != null)
                {
                    _appMasterSecret.Parent = null;
                }
                _appMasterSecret = value;
                if (_appMasterSecret != null)
                {
                    _appMasterSecret.Parent = this;
                }
                RaisePropertyChanged("AppMasterSecret");
            }
        }

        /// <summary>
        /// At least one of TargetAll and the five platform flags must be true; both
        /// ValidationIssues and PerformRuntimeTemplateValidation report the case where none is set.
        /// </summary>
        [SerializorProperty("tAll")]
        public bool TargetAll
        {
            get { return _targetAll; }
            set
            {
                if (_targetAll == value)
                {
                    return;
                }
                _targetAll = value;
                RaisePropertyChanged("TargetAll");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tIos")]
        public bool TargetIos
        {
            get { return _targetIos; }
            set
            {
                if (_targetIos == value)
                {
                    return;
                }
                _targetIos = value;
                RaisePropertyChanged("TargetIos");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tAnd")]
        public bool TargetAndroid
        {
            get { return _targetAndroid; }
            set
            {
                if (_targetAndroid == value)
                {
                    return;
                }
                _targetAndroid = value;
                RaisePropertyChanged("TargetAndroid");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tWeb")]
        public bool TargetWeb
        {
            get { return _targetWeb; }
            set
            {
                if (_targetWeb == value)
                {
                    return;
                }
                _targetWeb = value;
                RaisePropertyChanged("TargetWeb");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tWin")]
        public bool TargetWindows
        {
            get { return _targetWindows; }
            set
            {
                if (_targetWindows == value)
                {
                    return;
                }
                _targetWindows = value;
                RaisePropertyChanged("TargetWindows");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tAma")]
        public bool TargetAmazon
        {
            get { return _targetAmazon; }
            set
            {
                if (_targetAmazon == value)
                {
                    return;
                }
                _targetAmazon = value;
                RaisePropertyChanged("TargetAmazon");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Fixed capability flags for this channel type. ContactKey forwards to AudienceId, so
        /// changing AudienceId changes the key used to identify contacts.
        /// </summary>
        public override string ChannelLabel => "Airship Push Direct";
        public override string DeliveryMethod => "Push Notification Direct";
        public override bool IsWebAdaptorSupported => false;
        public override bool RequiresTemplate => true;
        public override bool IsResubscribeSupported => false;
        public override bool SupportsSeeds => true;
        public override bool IsFileExportRequired => false;
        public override IAttribute ContactKey => AudienceId;
        public override bool IsEnableTraceSupported => true;
        public override bool IsApiCallRetrySupported => true;
        public override bool IsAndroidMessagingOverrideSupported => false;
        public override bool IsIosMessagingOverrideSupported => false;
        public override bool IsSmsMessagingOverrideSupported => false;
        public override bool IsFacebookMessagingOverrideSupported => false;
        public override bool IsRetargetingTagsSupported => true;
        public override bool IsMessageActionsSupported => true;
        public override bool IsMailMergeFilesGenerationSupported => true;
        public override bool IsPersonalizeContentSendQueueSupported => true;
        public override bool GenerateSinglePersonalizeContentForBatch => false;

        /// <summary>
        /// Starts from the base class issues and appends Airship checks to that same list. Each
        /// failed check adds one message, and no check stops the others.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> list = base.ValidationIssues;
                // TryCreate with UriKind.Absolute fails for null, empty or relative strings, and
                // each of these adds the base URL issue.
                if (!Uri.TryCreate(BaseUrl, UriKind.Absolute, out var _))
                {
                    list.Add(PluginValidationIssue.UrbanAirshipPleaseProvideValidBaseURL());
                }
                if (string.IsNullOrWhiteSpace(AppKey))
                {
                    list.Add(PluginValidationIssue.UrbanAirshipPleaseProvideAppKey());
                }
                // Safe to dereference because the AppMasterSecret getter never returns null.
                if (string.IsNullOrWhiteSpace(AppMasterSecret.EncryptedPassword))
                {
                    list.Add(PluginValidationIssue.UrbanAirshipPleaseProvideAppMasterSecret());
                }
                // Accepts 1 to 999 inclusive. For example, 0 and 1000 each add the lifetime
                // message, while 1 and 999 pass.
                if (TimeToLiveValue < 1 || TimeToLiveValue > 999)
                {
                    list.Add("Notification lifetime must be between 0 and 999 only");
                }
                if (!TargetAll && !TargetAmazon && !TargetIos && !TargetAndroid && !TargetWindows && !TargetWeb)
                {
                    list.Add(PluginValidationIssue.UrbanAirshipNoTargetedDeviceHasBeenProvided());
                }
                return list;
            }
        }

        public override bool RequiresSelectAttributes => true;

        /// <summary>
        /// Returns a new action instance on every call; no instance is shared between executions.
        /// </summary>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceUrbanAirshipPushDirect();
        }

        /// <summary>
        /// Uses a "valCheck" child element as a marker. The first call on a details element without
        /// it creates the tracking table, adds the marker and returns true. Later calls on the same
        /// element return false, as does a null element. The marker is added only after table
        /// creation succeeds, so if creation throws, the method logs, returns false and the next
        /// call tries again.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                if (elemDetails != null && elemDetails.Element("valCheck") == null)
                {
                    AirshipHelper.CreateTrackingTable(databaseObjects);
                    elemDetails.Add(new XElement("valCheck", "1"));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return false;
            }
        }

        public override bool IsConnectivityTestSupported => true;

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterUrbanAirship(this);
        }

        protected override bool AreUniqueExportedFieldNamesRequired => true;

        public override bool SupportsDataSynchronisation => true;

        /// <summary>
        /// Delegates the import of send-level reporting to AirshipHelper. Failures are logged both
        /// to the channel and to the exception handler and are not rethrown, so the calling sync
        /// task carries on.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                AirshipHelper.ImportSendLevelReportingData(connectionStrings.OperationDatabase, dataContext, this, databaseObjects, activeFulfillmentActivities, taskDetails);
            }
            catch (Exception ex)
            {
                AirshipHelper.LogErrorMessage(this, FailedToImportTheAirshipPushResults);
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // The default schedule is off, with a 600-second (10-minute) polling interval and a
            // scheduled time of 01:00.
            _DataSynchronisationSchedule = new TaskScheduleDetails { ID = ID, IsScheduled = false, PollingIntervalSeconds = 600, ScheduledHour = 1, ScheduledMinute = 0 };
        }

        /// <summary>
        /// Adds Sends and DirectResponses as initial states with fixed GUIDs, so every build of the
        /// flow gives these metrics the same IDs.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            FulfillmentStateFlow stateFlow = base.BuildChannelFulfillmentMetrics();
            stateFlow.InitialStates.Add(new FulfillmentMetric { Name = Sends, Channel = this, ID = new Guid("f0cba8f3-e168-4013-af29-c1ed9676eef9") });
            stateFlow.InitialStates.Add(new FulfillmentMetric { Name = DirectResponses, Channel = this, ID = new Guid("ecd59b78-f7b0-4626-a45f-ca22fd8855d9") });
            return stateFlow;
        }

        /// <summary>
        /// Intentionally adds no states beyond those of the base flow.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        /// <summary>
        /// Logs any failure from the base validation, then rethrows it with "throw;" so the caller
        /// still sees the original exception and stack.
        /// </summary>
        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
            try
            {
                base.AddRuntimeValidationForActivity(issues, activity, template);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Templates other than PushNotificationDirectTemplate get only the base issues. Push
        /// templates also have their device, length, share-text and JSON rules checked.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            List<string> issues = base.PerformRuntimeTemplateValidation(template, channelExecution);
            if (template is PushNotificationDirectTemplate push)
            {
                // Windows with ChannelID is reported only when another platform flag is also set.
                // For example, Windows alone with ChannelID passes, but Windows plus iOS fails.
                // TargetAll does not count here. Windows with NamedUser is always reported.
                if (TargetWindows && SelectedAudience == AudienceSelectorEnum.ChannelID && (TargetAmazon || TargetAndroid || TargetWeb || TargetIos))
                {
                    issues.Add(PluginValidationIssue.UrbanAirshipWindowsDeviceNotSupportedUsingChannelID());
                }
                if (TargetWindows && SelectedAudience == AudienceSelectorEnum.NamedUser)
                {
                    issues.Add(PluginValidationIssue.UrbanAirshipWindowsDeviceNotSupportedUsingNamedUser());
                }
                // The combined length may be at most 4000; exactly 4000 passes and 4001 is
                // reported.
                if (AirshipHelper.GetTotalLength(push, true) > 4000)
                {
                    issues.Add(PluginValidationIssue.UrbanAirshipNotificationExceedsMaxCharacters());
                }
                if (!TargetAll && !TargetAmazon && !TargetIos && !TargetAndroid && !TargetWindows && !TargetWeb)
                {
                    issues.Add(PluginValidationIssue.UrbanAirshipNoTargetedDeviceHasBeenProvided());
                }
                if (push.NotifyAction == MessageActionEnum.Share && string.IsNullOrEmpty(push.ShareText))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideThePushNotificationShareTextContent());
                }

                // In JSON payload mode the message content must parse to an object with a
                // top-level "notification" key. A null parse result is treated like a missing key.
                // Any parse exception, including one for null content, is swallowed and reported
                // as an invalid-format issue instead.
                if (SendMessageAsJsonPayload)
                {
                    try
                    {
                        JObject message = JsonConvert.DeserializeObject<JObject>(push.Message.Content);
                        if (message?["notification"] == null)
                        {
                            issues.Add(PluginValidationIssue.SendingMessageAsJSONPayloadRequiresTheNotificationKeyAsPartOfTheJSONPayload());
                        }
                    }
                    catch
                    {
                        issues.Add(PluginValidationIssue.SendingMessageAsJSONPayloadRequiresTheContentToBeAValidJSONFormat());
                    }
                }
            }
            return issues;
        }
    }
}
