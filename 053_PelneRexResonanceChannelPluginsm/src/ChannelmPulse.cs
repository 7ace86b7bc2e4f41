/*
 * Configures and runs one SMS delivery channel. It holds the serialized connection, batching and
 * timeout settings, reports each invalid setting as a validation issue, and repairs zero or
 * missing values after deserialization. Requests go through one HTTP client per instance, built
 * lazily from these settings and dropped when Username or Password changes. The callback side
 * turns a raw source string into typed rows and maps import destination names to row types.
 * SynchroniseData hands active executions to MPulseHelper for tracking-data import and then for
 * send-level reporting import, and setup on a sync task creates the helper's tables once, marked
 * by a valCheck element in the task details.
 */
namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    using PelneRex.Plugins.Globalization;
    using PelneRex.Plugins.Validation;
    using PelneRex.Resonance.ChannelPlugins.mPulse.Api;
    using PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData;
    using PelneRex.Resonance.DatabaseMapping;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Base.ProcessInstance;
    using PelneRex.Resonance.Process.Interactions;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Resonance.Process.Interactions.Offers;
    using PelneRex.Resonance.Process.Interactions.WebAnalytics;
    using PelneRex.Resonance.Process.WorkflowInteraction;
    using PelneRex.Resonance.QueryGenerator;
    using PelneRex.Resonance.Web.Shared.Queues;
    using PelneRex.Shared;
    using PelneRex.Shared.ClientAccess;
    using PelneRex.Shared.ContentManagement;
    using PelneRex.Shared.DataModels.Client;
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Shared.HealthCheck;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.TaskManager;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Xml.Linq;

    /// <summary>
    /// Properties marked with SerializorProperty are saved under their short keys.
    /// EventsExternalRootFolder and EventsExternalFolderFormattedName carry no key, and they raise
    /// change notification through a different base overload.
    /// </summary>
    public class ChannelmPulse : ChannelSMSBase, IMPulseChannel, IChannelConnection, IPluginTrace
    {
        #region Private Fields

        /// <summary>
        /// Starts from MPulseSettings.ServiceUrl in the constructor, so a new channel has a URL
        /// before any settings are loaded.
        /// </summary>
        private string _apiServiceURL;

        private string _accountId;

        private String _username;

        /// <summary>
        /// Held per channel instance. Setting Username or Password on this instance clears it,
        /// so the next access to HttpClientInstance builds a new client.
        /// </summary>
        private MPulseHttpClient _httpClient;

        private PasswordEncryptor _password;

        private string _audienceListId;

        private string _eventName;

        private string _contentAttribute;

        /// <summary>
        /// Defaults to MaxSendThreshold (10). ValidationIssues accepts any value from 1 to 100
        /// inclusive.
        /// </summary>
        private int _maxThreshold;

        /// <summary>
        /// The constructor sets an empty list, so a new instance never returns null here.
        /// Deserialization may replace it with whatever was saved.
        /// </summary>
        private List<string> _audienceListIdArray;

        private String _mobilePhone;

        /// <summary>
        /// Starts at 10000. The setter ignores a 0 that arrives during deserialization, so a saved
        /// zero leaves this default in place.
        /// </summary>
        private int _eventImportBatchSize;

        private String _callBackURL;

        private int _listUploadBatchSize;

        private int _eventsUploadBatchSize;

        private bool _asynchronousListUploadEnabled;

        private bool _asynchronousEventUploadEnabled;

        private string _eventUploadSendQueuePath;

        /// <summary>
        /// A new instance starts at MinListImportTimeout (60), but AfterObjectDeserialization
        /// replaces a non-positive loaded value with DefaultListImportTimeout (1440). For example,
        /// a saved 0 becomes 1440, not 60.
        /// </summary>
        private int _listImportTimeout;

        private int _requestTimeout;

        /// <summary>
        /// Serves as the default for both MaxThreshold and EventUploadStatusTimeout, and it appears
        /// in the max threshold validation message.
        /// </summary>
        private const int MaxSendThreshold = 10;

        /// <summary>
        /// Shared upper bound for ListUploadBatchSize and EventsUploadBatchSize in
        /// ValidationIssues. Both must fall in 1..2000.
        /// </summary>
        private const int MaxUploadBatchSize = 2000;

        private bool _ignoreHttp400;

        /// <summary>
        /// Null means the value is unset. Validation skips the range check for null, and
        /// AfterObjectDeserialization fills it with 10.
        /// </summary>
        private int? _eventUploadStatusTimeout;

        /// <summary>
        /// `new` hides an inherited member of the same name, so base-class code that reads its own
        /// member does not see the value stored here.
        /// </summary>
        private new int _eventUploadStatusConfirmationTimeout;
        /// <summary>
        /// Retention in days, defaulting to 30. As with the status timeout, null skips validation
        /// and is refilled after deserialization.
        /// </summary>
        private int? _smsSendRetentionPeriod;

        /// <summary>
        /// Static, so one lock is shared by every channel instance, and client creation in
        /// different instances is serialized against each other.
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// Upper bound for ListImportTimeout in ValidationIssues. The lower bound is
        /// MinListImportTimeout.
        /// </summary>
        private const int MaxListImportTimeout = 99999;

        private const int DefaultListUploadBatchSize = 50;

        private const int DefaultEventsUploadBatchSize = 2000;

        public const int MinListImportTimeout = 60;

        /// <summary>
        /// Value AfterObjectDeserialization assigns when a loaded ListImportTimeout is zero or
        /// negative.
        /// </summary>
        public const int DefaultListImportTimeout = 1440;

        public const int DefaultListImportRetryTimeout = 5000;

        /// <summary>
        /// Serialized under "ePF". The root-folder object and formatted name below are not
        /// serialized, while the root folder id is.
        /// </summary>
        private ContentManagementFolderSerializor _eventsExternalFolder;

        private ContentManagementConnectorRoot _eventsExternalRootFolder;

        private string _eventsExternalRootFolderId;

        private string _eventsExternalFolderFormattedName;
        #endregion

        /// <summary>
        /// Sets defaults for a new channel. Loaded settings overwrite these, and
        /// AfterObjectDeserialization restores values that come back zero or null.
        /// </summary>
        public ChannelmPulse()
        {
            this._apiServiceURL = MPulseSettings.ServiceUrl.ToString();
            this._maxThreshold = ChannelmPulse.MaxSendThreshold;
            this._listUploadBatchSize = ChannelmPulse.DefaultListUploadBatchSize;
            this._eventsUploadBatchSize = DefaultEventsUploadBatchSize;
            this._eventImportBatchSize = 10000;
            this._listImportTimeout = MinListImportTimeout;
            // Goes through the property setter, and since the field is still null the new list
            // differs, so a PropertyChanged notification is raised during construction.
            this.AudienceListIdArray = new List<string>();
            this._requestTimeout = 120;
            // Default status timeout is MaxSendThreshold, 10. Validation allows 0 to 30.
            this._eventUploadStatusTimeout = MaxSendThreshold;
            // 24 hours, matching the hours unit on EventUploadStatusConfirmationTimeout and the
            // value AfterObjectDeserialization restores.
            this._eventUploadStatusConfirmationTimeout = 24;
            // 30 days, the same default AfterObjectDeserialization restores when the saved value
            // is null.
            this._smsSendRetentionPeriod = 30;
        }

        #region Serializor properties
        [SerializorProperty("aSU")]
        public string ApiServiceURL
        {
            get
            {
                return this._apiServiceURL;
            }
            set
            {
                // Every setter here assigns and raises PropertyChanged only when the value
                // differs. Strings compare by value, so assigning an equal string raises nothing.
                if (this._apiServiceURL != value)
                {
                    this._apiServiceURL = value;
                    this.RaisePropertyChanged(nameof(this.ApiServiceURL));
                }
            }
        }

        [SerializorProperty("aID")]
        public string AccountID
        {
            get
            {
                return this._accountId;
            }
            set
            {
                if (this._accountId != value)
                {
                    this._accountId = value;
                    this.RaisePropertyChanged(nameof(this.AccountID));
                }
            }
        }

        [SerializorProperty("uN")]
        public String Username
        {
            get
            {
                return this._username;
            }
            set
            {
                if (this._username != value)
                {
                    this._username = value;
                    // Clearing the client makes the next request use the new username
                    // instead of a client built with the old credentials.
                    _httpClient = null;
                    this.RaisePropertyChanged(nameof(this.Username));
                }
            }
        }

        [SerializorProperty("p", Order = 1)]
        public PasswordEncryptor Password
        {
            get
            {
                // The getter never returns null: the first read creates an empty encryptor whose
                // Parent is this channel. This is why ValidationIssues can read
                // Password.EncryptedPassword without a null check.
                return _password ??= new PasswordEncryptor { Parent = this };
            }
            set
            {
                if (_password != value)
                {
                    // Detaches the outgoing encryptor so its Parent no longer points at this
                    // channel.
                    if (_password != null)
                    {
                        _password.Parent = null;
                    }

                    _password = value;
                    // Clears the client for the same reason as Username, so a changed
                    // password takes effect on the next request.
                    _httpClient = null;

                    // When null is assigned, the field stays null until the next getter read
                    // creates a fresh, empty encryptor.
                    if (_password != null)
                    {
                        _password.Parent = this;
                    }

                    this.RaisePropertyChanged(nameof(this.Password));
                }
            }
        }

        [SerializorProperty("aLId")]
        public string AudienceListId
        {
            get
            {
                return this._audienceListId;
            }
            set
            {
                if (this._audienceListId != value)
                {
                    this._audienceListId = value;
                    this.RaisePropertyChanged(nameof(this.AudienceListId));
                }
            }
        }

        [SerializorProperty("eN")]
        public string EventName
        {
            get
            {
                return this._eventName;
            }
            set
            {
                if (this._eventName != value)
                {
                    this._eventName = value;
                    this.RaisePropertyChanged(nameof(this.EventName));
                }
            }
        }

        [SerializorProperty("cA")]
        public string ContentAttribute
        {
            get
            {
                return this._contentAttribute;
            }
            set
            {
                if (this._contentAttribute != value)
                {
                    this._contentAttribute = value;
                    this.RaisePropertyChanged(nameof(this.ContentAttribute));
                }
            }
        }

        [SerializorProperty("mT")]
        public int MaxThreshold
        {
            get
            {
                return this._maxThreshold;
            }
            set
            {
                if (this._maxThreshold != value)
                {
                    this._maxThreshold = value;
                    this.RaisePropertyChanged(nameof(this.MaxThreshold));
                }
            }
        }

        /// <summary>
        /// Lazily creates this channel's client with double-checked locking. The unlocked read avoids
        /// taking the lock once the client exists.
        /// </summary>
        internal MPulseHttpClient HttpClientInstance
        {
            get
            {
                // Check first without locking.
                if (_httpClient != null)
                {
                    return _httpClient;
                }

                // Now lock.
                lock (Locker)
                {
                    // The re-check under the lock stops two threads that both saw null from each
                    // creating a client. The client is built from this instance's settings.
                    return _httpClient ??= MPulseHttpClient.Create(this);
                }
            }
        }

        [SerializorProperty("aLiA")]
        public List<string> AudienceListIdArray
        {
            get
            {
                return this._audienceListIdArray;
            }
            set
            {
                // Compared by reference, so adding or removing ids in the existing list raises no
                // notification. Only assigning a different list object does.
                if (this._audienceListIdArray != value)
                {
                    this._audienceListIdArray = value;
                    this.RaisePropertyChanged(nameof(this.AudienceListIdArray));
                }
            }
        }

        [SerializorProperty("mP")]
        public String MobilePhone
        {
            get
            {
                return this._mobilePhone;
            }
            set
            {
                if (this._mobilePhone != value)
                {
                    this._mobilePhone = value;
                    this.RaisePropertyChanged(nameof(this.MobilePhone));
                }
            }
        }

        [SerializorProperty("eIBs")]
        public int EventImportBatchSize
        {
            get => _eventImportBatchSize;
            set
            {
                if (_eventImportBatchSize != value)
                {
                    // A zero read during deserialization keeps the constructor's 10000. Outside
                    // deserialization, zero is stored like any other value.
                    if (value == 0 && IsDeserializing)
                    {
                        // Leave current value.
                        return;
                    }

                    _eventImportBatchSize = value;
                    this.RaisePropertyChanged(nameof(this.EventImportBatchSize));
                    // Only this setter also calls ValidationStateChanged. The other setters raise
                    // PropertyChanged alone.
                    this.ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("cU")]
        public string CallBackURL
        {
            get
            {
                return this._callBackURL;
            }
            set
            {
                // ValidationIssues reads the backing field directly and requires an absolute,
                // well-formed URI.
                if (this._callBackURL != value)
                {
                    this._callBackURL = value;
                    this.RaisePropertyChanged(nameof(this.CallBackURL));
                }
            }
        }

        [SerializorProperty("mLU")]
        public int ListUploadBatchSize
        {
            get
            {
                return this._listUploadBatchSize;
            }
            set
            {
                if (this._listUploadBatchSize != value)
                {
                    this._listUploadBatchSize = value;
                    this.RaisePropertyChanged(nameof(this.ListUploadBatchSize));
                }
            }
        }

        [SerializorProperty("mEu")]
        public int EventsUploadBatchSize
        {
            get => _eventsUploadBatchSize;
            set
            {
                if (_eventsUploadBatchSize != value)
                {
                    _eventsUploadBatchSize = value;
                    this.RaisePropertyChanged(nameof(this.EventsUploadBatchSize));
                }
            }
        }

        [SerializorProperty("mAl")]
        public bool AsynchronousListUploadEnabled
        {
            get
            {
                return this._asynchronousListUploadEnabled;
            }
            set
            {
                if (this._asynchronousListUploadEnabled != value)
                {
                    this._asynchronousListUploadEnabled = value;
                    this.RaisePropertyChanged(nameof(this.AsynchronousListUploadEnabled));
                }
            }
        }

        [SerializorProperty("mAu")]
        public bool AsynchronousEventUploadEnabled
        {
            get
            {
                return this._asynchronousEventUploadEnabled;
            }
            set
            {
                if (this._asynchronousEventUploadEnabled != value)
                {
                    this._asynchronousEventUploadEnabled = value;
                    this.RaisePropertyChanged(nameof(this.AsynchronousEventUploadEnabled));
                }
            }
        }

        [SerializorProperty("mUq")]
        public string EventUploadSendQueuePath
        {
            get
            {
                return this._eventUploadSendQueuePath;
            }
            set
            {
                if (this._eventUploadSendQueuePath != value)
                {
                    this._eventUploadSendQueuePath = value;
                    this.RaisePropertyChanged(nameof(this.EventUploadSendQueuePath));
                }
            }
        }

        [SerializorProperty("lIt")]
        public int ListImportTimeout
        {
            get
            {
                return this._listImportTimeout;
            }
            set
            {
                if (this._listImportTimeout != value)
                {
                    this._listImportTimeout = value;
                    this.RaisePropertyChanged(nameof(this.ListImportTimeout));
                }
            }
        }

        [SerializorProperty("rT")]
        public int RequestTimeout
        {
            get
            {
                return this._requestTimeout;
            }
            set
            {
                if (this._requestTimeout != value)
                {
                    this._requestTimeout = value;
                    this.RaisePropertyChanged(nameof(this.RequestTimeout));
                }
            }
        }

        /// <summary>
        /// Ignore HTTP 400 errors encountered in API responses
        /// </summary>
        [SerializorProperty("iH4")]
        public bool IgnoreHttp400
        {
            get
            {
                return this._ignoreHttp400;
            }
            set
            {
                if (this._ignoreHttp400 != value)
                {
                    this._ignoreHttp400 = value;
                    this.RaisePropertyChanged(nameof(this.IgnoreHttp400));
                }
            }
        }

        [SerializorProperty("eUST")]
        public Int32? EventUploadStatusTimeout
        {
            // Nullable comparison: changing between null and a number counts as a change and
            // raises the notification.
            get => _eventUploadStatusTimeout;
            set
            {
                if (_eventUploadStatusTimeout != value)
                {
                    _eventUploadStatusTimeout = value;
                    this.RaisePropertyChanged(nameof(this.EventUploadStatusTimeout));
                }
            }
        }

        /// <summary>
        /// Timeout for confirming the delivery status of uploaded events (in hours)
        /// </summary>
        [SerializorProperty("eUSCT")]
        public new int EventUploadStatusConfirmationTimeout
        {
            get => _eventUploadStatusConfirmationTimeout;
            set
            {
                if (_eventUploadStatusConfirmationTimeout != value)
                {
                    _eventUploadStatusConfirmationTimeout = value;
                    this.RaisePropertyChanged(nameof(this.EventUploadStatusConfirmationTimeout));
                }
            }
        }

        /// <summary>
        /// Retention period for SMS Send data (in days)
        /// </summary>
        [SerializorProperty("dSF")]
        public Int32? SMSSendRetentionPeriod
        {
            get => _smsSendRetentionPeriod;
            set
            {
                if (_smsSendRetentionPeriod != value)
                {
                    _smsSendRetentionPeriod = value;
                    this.RaisePropertyChanged(nameof(this.SMSSendRetentionPeriod));
                }
            }
        }

        [SerializorProperty("ePF")]
        public ContentManagementFolderSerializor EventsExternalFolder
        {
            get
            {
                return this._eventsExternalFolder;
            }
            set
            {
                if (this._eventsExternalFolder != value)
                {
                    this._eventsExternalFolder = value;
                    this.RaisePropertyChanged(nameof(this.EventsExternalFolder));
                }
            }
        }

        public ContentManagementConnectorRoot EventsExternalRootFolder
        {
            get
            {
                return this._eventsExternalRootFolder;
            }
            set
            {
                if (this._eventsExternalRootFolder != value)
                {
                    this._eventsExternalRootFolder = value;
                    // Uses the base overload that takes the sender and a false flag, unlike the
                    // serialized properties, which call the one-argument form.
                    base.RaisePropertyChanged(this, nameof(this.EventsExternalRootFolder), false);
                }
            }
        }

        [SerializorProperty("ePi")]
        public string EventsExternalRootFolderId
        {
            get
            {
                return this._eventsExternalRootFolderId;
            }
            set
            {
                if (this._eventsExternalRootFolderId != value)
                {
                    this._eventsExternalRootFolderId = value;
                    this.RaisePropertyChanged(nameof(this.EventsExternalRootFolderId));
                }
            }
        }

        public string EventsExternalFolderFormattedName
        {
            get
            {
                return this._eventsExternalFolderFormattedName;
            }
            set
            {
                if (this._eventsExternalFolderFormattedName != value)
                {
                    this._eventsExternalFolderFormattedName = value;
                    base.RaisePropertyChanged(this, nameof(this.EventsExternalFolderFormattedName), false);
                }
            }
        }

        #endregion

        #region IChannel Members

        /// <summary>
        /// Label shown for the channel. The overrides that follow declare fixed capabilities and do
        /// not depend on any setting.
        /// </summary>
        public override string ChannelLabel
        {
            get
            {
                return "mPulse";
            }
        }

        public override bool IsDeliverySchedulingSupported
        {
            get
            {
                return true;
            }
        }

        public override bool AreKeywordsSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsResubscribeSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Paired with GetCallbackServiceDatabaseTables, GetCallbackServiceData and the import
        /// destination mapping below, which supply the tables, rows and row types.
        /// </summary>
        public override bool IsCallbackServiceSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsCallbackServiceMultiImportDestinationsSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Appends four follow-on states, all negative end states. Each has a fixed Guid, so every
        /// build produces the same IDs. DBFieldName may differ from Name, as in "Mobile Originated"
        /// stored as MobileOriginated.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            targetedState.FollowingStates.Add(new ChannelFulfillmentState()
            {
                Name = StandardStrings.Unsubscribed,
                DBFieldName = StandardStrings.Unsubscribed,
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("EF3273B2-3B8D-4CF8-A7A8-EFF446E76E97")
            });
            targetedState.FollowingStates.Add(new ChannelFulfillmentState()
            {
                Name = "Help",
                DBFieldName = "Help",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("432A8ABE-0644-43F0-A75B-02428F000891")
            });
            targetedState.FollowingStates.Add(new ChannelFulfillmentState()
            {
                Name = "Start",
                DBFieldName = "Start",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("716E0C15-5443-4CEA-A6E3-054864B1052C")
            });
            targetedState.FollowingStates.Add(new ChannelFulfillmentState()
            {
                Name = "Mobile Originated",
                DBFieldName = "MobileOriginated",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("1698A642-E857-48A1-9A41-A1153788ADCE")
            });
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Keeps the base flow and appends three initial metrics, each with a fixed Guid so
            // repeated builds yield identical metric IDs.
            var flow = base.BuildChannelFulfillmentMetrics();

            flow.InitialStates.Add(new FulfillmentMetric { Name = StandardStrings.Sent, Channel = this, ID = new Guid("30AE6048-5932-418E-8E61-54A3CB864D74") });
            flow.InitialStates.Add(new FulfillmentMetric { Name = "Send Failure", Channel = this, ID = new Guid("CDC60A36-9F25-46E0-AC58-D3401029DC8A") });
            flow.InitialStates.Add(new FulfillmentMetric { Name = StandardStrings.Unsubscribed, Channel = this, ID = new Guid("73879004-6D6A-49D9-BCDC-E536F13F3C74") });

            return flow;
        }

        public override string DeliveryMethod
        {
            get
            {
                return "SMS";
            }
        }

        public override Boolean RequiresTemplate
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
            // Each call returns a new tester bound to this channel and its current settings.
            return new ConnectivityTestermPulse(this);
        }

        public override bool SupportsTestFulfillment
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Pass-through override. Reads and writes behave exactly as in the base class.
        /// </summary>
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

        public override IActionInstance GetActionInstance()
        {
            // Each call returns a new, independent action instance.
            return new ActionInstanceMPulse();
        }

        #endregion

        #region ChannelSMSBase Overrides

        /// <summary>
        /// Returns true only on the first call for a given details element. That call creates the
        /// send lookup, member upload and events tables, then adds valCheck so later calls return
        /// false. A null element returns false. An exception is logged and returns false without
        /// adding valCheck, so the next call tries all three creations again.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                if (elemDetails == null)
                {
                    return false;
                }

                if (elemDetails.Element("valCheck") == null)
                {
                    MPulseHelper.CreateSendLookupTable(databaseObjects);
                    MPulseHelper.CreateMemberUploadTable(databaseObjects);
                    MPulseHelper.CreateMPulseEventsTable(databaseObjects);
                    elemDetails.Add(new XElement("valCheck", "1"));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Five tables, in the same order as the names in CallbackServiceDocDbCollectionNames:
        /// events, subscriptions, asynchronous results, asynchronous failures and member import
        /// status.
        /// </summary>
        public override IEnumerable<DatabaseTable> GetCallbackServiceDatabaseTables(IQueryGenerator queryGenerator)
        {
            return new List<DatabaseTable>
            {
                MPulseHelper.CreateMPulseEventDatabaseTable(queryGenerator),
                MPulseHelper.CreateMPulseSubscriptionDatabaseTable(queryGenerator),
                MPulseHelper.CreateAsynchronousResultDatabaseTable(queryGenerator),
                MPulseHelper.CreateAsynchronousFailureDatabaseTable(queryGenerator),
                MPulseHelper.CreateMemberImportStatusDatabaseTable(queryGenerator)
            };
        }

        /// <summary>
        /// Parses the raw source once and flattens its five result lists into one sequence in a
        /// fixed order: events, subscriptions, async successes, async failures, then import
        /// statuses. Null or empty lists are skipped. A failed parse gives an empty list, while an
        /// exception is logged and rethrown.
        /// </summary>
        public override IEnumerable<IChannelCallbackServiceData> GetCallbackServiceData(string source)
        {
            try
            {
                var rows = new List<IChannelCallbackServiceData>();

                if (!MPulseHelper.RetrieveRawSmsResults(source, out var result))
                {
                    return rows;
                }

                if (result.EventList != null && result.EventList.Any())
                {
                    rows.AddRange(result.EventList);
                }

                if (result.SubscriptionList != null && result.SubscriptionList.Any())
                {
                    rows.AddRange(result.SubscriptionList);
                }

                if (result.SuccessMemberListAsyncUploadResult != null && result.SuccessMemberListAsyncUploadResult.Any())
                {
                    rows.AddRange(result.SuccessMemberListAsyncUploadResult);
                }

                if (result.FailureMemberListAsyncUploadResult != null && result.FailureMemberListAsyncUploadResult.Any())
                {
                    rows.AddRange(result.FailureMemberListAsyncUploadResult);
                }

                if (result.MemberImportStatusResult != null && result.MemberImportStatusResult.Any())
                {
                    rows.AddRange(result.MemberImportStatusResult);
                }

                return rows;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Names compare case-insensitively with the invariant culture, so the events collection
        /// name in lower case still maps to MPulseEvent. Blank or whitespace names give null.
        /// </summary>
        public override Type GetCallbackServiceImportDestinationType(string importDestinationName)
        {
            if (String.IsNullOrWhiteSpace(importDestinationName))
            {
                return null;
            }

            if (String.Equals(importDestinationName, "NORTALIA_MPulseEvents", StringComparison.InvariantCultureIgnoreCase))
            {
                return typeof(MPulseEvent);
            }
            else if (String.Equals(importDestinationName, "NORTALIA_MPulseSubscription", StringComparison.InvariantCultureIgnoreCase))
            {
                return typeof(MPulseSubscription);
            }
            else if (String.Equals(importDestinationName, "NORTALIA_MPulseAsynchronousResult", StringComparison.InvariantCultureIgnoreCase))
            {
                return typeof(MemberListAsynchronousResult);
            }
            else if (String.Equals(importDestinationName, "NORTALIA_MPulseAsynchronousFailure", StringComparison.InvariantCultureIgnoreCase))
            {
                return typeof(MemberListAsynchronousFailure);
            }
            else
            {
                // Reached by any non-blank name not matched above. That covers the member import
                // status collection name and also any unrecognised name.
                return typeof(MemberListImportStatus);
            }
        }

        /// <summary>
        /// Order matches the tables returned by GetCallbackServiceDatabaseTables.
        /// </summary>
        public override string[] CallbackServiceDocDbCollectionNames => new[] { "NORTALIA_MPulseEvents", "NORTALIA_MPulseSubscription", "NORTALIA_MPulseAsynchronousResult", "NORTALIA_MPulseAsynchronousFailure", "NORTALIA_MPulseMemberImportStatus" };

        public override List<String> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends this channel's checks. The
                // returned list can collect several issues at once.
                var issues = base.ValidationIssues;

                // A recipient number field must be a string. When it carries a DatabaseID, that id
                // must be the main database, and a null DatabaseID is accepted.
                if (TelephoneNumberField != null)
                {
                    if (TelephoneNumberField.DataType != ColumnDataType.String)
                    {
                        issues.Add(PluginValidationIssue.RecipientNumberShouldBeStringAttribute());
                    }
                    else if (TelephoneNumberField.DatabaseID.HasValue && TelephoneNumberField.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                    {
                        issues.Add(PluginValidationIssue.RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase());
                    }
                }

                // The pattern only matches when DefaultFilter is not null and its DatabaseID has a
                // value. A filter without a database id raises no issue.
                if (DefaultFilter?.DatabaseID is Guid defaultFilterDbId
                    && defaultFilterDbId != DatabaseAdapterFactory.MainDatabaseID)
                {
                    issues.Add(PluginValidationIssue.ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel());
                }

                if (String.IsNullOrEmpty(this.ApiServiceURL))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheAPIServiceURL());
                }

                if (String.IsNullOrEmpty(this.Username))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheUsername());
                }

                // Safe to dereference because the Password getter creates an encryptor on first
                // read. An empty encryptor still fails this check.
                if (String.IsNullOrEmpty(this.Password.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideThePassword());
                }

                if (String.IsNullOrEmpty(AccountID))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheAccountId());
                }

                if (String.IsNullOrEmpty(this.AudienceListId))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAudienceListId());
                }

                if (String.IsNullOrEmpty(EventName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideEventName());
                }

                if (String.IsNullOrEmpty(ContentAttribute))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideContentAttribute());
                }

                // A relative value such as "callback/sms" fails the absolute-URI check and adds
                // the format issue. An empty value adds only the missing-URL issue.
                if (string.IsNullOrEmpty(this._callBackURL))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheCallbackServiceURL());
                }
                else if (!Uri.IsWellFormedUriString(this._callBackURL, UriKind.Absolute))
                {
                    issues.Add(PluginValidationIssue.CallbackServiceUrlFormatIsNotValid());
                }

                if (ListUploadBatchSize < 1 || ListUploadBatchSize > MaxUploadBatchSize)
                {
                    issues.Add("List upload batch size must be between 1 and " + MaxUploadBatchSize);
                }

                if (EventsUploadBatchSize < 1 || EventsUploadBatchSize > MaxUploadBatchSize)
                {
                    issues.Add("Events upload batch size must be between 1 and " + MaxUploadBatchSize);
                }

                // Accepts 1 to 100 inclusive, so 50 passes and 0 or 101 add an issue.
                if (MaxThreshold < 1 || MaxThreshold > 100)
                {
                    issues.Add("Max send threshold must be between 1 and " + MaxSendThreshold + " only");
                }

                if (ListImportTimeout < MinListImportTimeout || ListImportTimeout > MaxListImportTimeout)
                {
                    issues.Add("List import timeout must be between " + MinListImportTimeout + " and " + MaxListImportTimeout);
                }

                // IsWebAdaptorSupported is always true here, so any configured adaptor that is not
                // a URL shortener adds an issue.
                if (this.IsWebAdaptorSupported && this.WebAdaptors != null
                    && this.WebAdaptors.Where(wA => !wA.IsURLShortener).Any())
                {
                    issues.Add(PluginValidationIssue.OnlyURLShortenerAdaptersAreSupportedWithThisChannel());
                }

                if (String.IsNullOrWhiteSpace(EventUploadSendQueuePath))
                {
                    issues.Add("Please provide event upload send queue path");
                }

                if (MPulseHelper.HasIllegalCharacters(EventUploadSendQueuePath))
                {
                    issues.Add("Event upload send queue path contains illegal characters");
                }

                // Accepts 30 to 1800 inclusive. The constructor default of 120 passes.
                if (this.RequestTimeout < 30 || this.RequestTimeout > 1800)
                {
                    issues.Add(PluginValidationIssue.RequestTimeoutMustBeBetween30And1800());
                }

                // Null is skipped, so only a set value outside 0..30 adds an issue.
                if (EventUploadStatusTimeout != null
                    && (EventUploadStatusTimeout < 0 || EventUploadStatusTimeout > 30))
                {
                    issues.Add("Event upload status timeout must be between 0 and 30");
                }

                // Hours, valid from 1 to 120. AfterObjectDeserialization lifts values below 1 back
                // to 24 before validation sees them.
                if (this.EventUploadStatusConfirmationTimeout < 1 || this.EventUploadStatusConfirmationTimeout > 120)
                {
                    issues.Add("Event upload confirmation timeout must be between 1 and 120");
                }

                // Days. Null is skipped, and set values must lie within 0..90.
                if (SMSSendRetentionPeriod != null
                    && (SMSSendRetentionPeriod < 0 || SMSSendRetentionPeriod > 90))
                {
                    issues.Add("SMS send retention period must be between 0 and 90");
                }

                return issues;
            }
        }

        public override Boolean SupportsDataSynchronisation
        {
            get { return true; }
        }

        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, String suppressionTable, XElement taskDetails)
        {
            try
            {
                // Inner try: a failure while importing tracking data is logged and swallowed so
                // the send-level reporting import below still runs. A failure in that later import
                // is logged and rethrown by the outer handler.
                try
                {
                    // Matching is an ordinal, case-sensitive comparison of the status string with
                    // the FailedToSend name. The helper is then called with the flag set to true
                    // when at least one such execution exists.
                    var failedActivities = activeFulfillmentActivities.Where(q => string.Equals(q.ExecutionStatus, ChannelExecutionStatus.FailedToSend.ToString())).ToList();

                    if (failedActivities.Any())
                    {
                        MPulseHelper.ImportSmsTrackingData(this, dataContext, databaseObjects, suppressionTable, activeFulfillmentActivities, connectionStrings.OperationDatabase, true);
                    }

                    // Every execution whose status is not exactly the FailedToSend name, including
                    // a null status, falls into this group and is imported with the flag false.
                    var processingActivities = activeFulfillmentActivities.Where(q => !string.Equals(q.ExecutionStatus, ChannelExecutionStatus.FailedToSend.ToString())).ToList();

                    if (processingActivities.Any())
                    {
                        MPulseHelper.ImportSmsTrackingData(this, dataContext, databaseObjects, suppressionTable, processingActivities, connectionStrings.OperationDatabase, false);
                    }
                }
                catch (Exception ex)
                {
                    PelneRex.Shared.LoggerHelper.HandleException(ex);
                }

                // Always receives the full list of active executions, whatever happened in the
                // tracking import above.
                MPulseHelper.ImportSendLevelReportingData(this, dataContext, activeFulfillmentActivities, databaseObjects, connectionStrings.OperationDatabase);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                // Non-SMS templates return an empty list without running the base checks. SMS
                // templates get the base results copied into a new list.
                if (!(template is SMSTemplate))
                {
                    return new List<string>();
                }

                var validationResult = new List<string>();
                validationResult.AddRange(base.PerformRuntimeTemplateValidation(template, channelExecution));
                return validationResult;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Default synchronisation schedule: not scheduled, polling interval 600, and scheduled
            // time 01:00. It is keyed by this channel's ID.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = this.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        public override bool IsWebAdaptorSupported => true;

        public override bool IsURLShortenerWebAdaptorSupported => true;

        public override bool IsEnableTraceSupported => true;

        #endregion

        #region IChannelConnection Members

        public override int Resubscribe(List<string> contactKeys)
        {
            try
            {
                return contactKeys.Count;
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Repairs settings that came back zero, negative or null, using the property setters so
        /// change notifications fire. For example, a saved RequestTimeout of 0 becomes 120, and a
        /// saved ListImportTimeout of -5 becomes 1440. EventImportBatchSize is not handled here,
        /// because its setter already ignores a deserialized zero.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (this.ListUploadBatchSize <= 0)
            {
                this.ListUploadBatchSize = DefaultListUploadBatchSize;
            }

            if (this.EventsUploadBatchSize <= 0)
            {
                this.EventsUploadBatchSize = DefaultEventsUploadBatchSize;
            }

            if (this.ListImportTimeout <= 0)
            {
                this.ListImportTimeout = DefaultListImportTimeout;
            }

            if (this.RequestTimeout <= 0)
            {
                this.RequestTimeout = 120;
            }

            // Only null is replaced. A set value outside 0..30 is left for ValidationIssues to
            // report.
            if (this.EventUploadStatusTimeout == null)
            {
                this.EventUploadStatusTimeout = MaxSendThreshold;
            }

            if (this.EventUploadStatusConfirmationTimeout < 1)
            {
                this.EventUploadStatusConfirmationTimeout = 24;
            }
            if (this.SMSSendRetentionPeriod == null)
            {
                this.SMSSendRetentionPeriod = 30;
            }
        }

        /// <summary>
        /// Plain auto-properties with no serialization key, so they are not part of the saved
        /// settings and this class never assigns them.
        /// </summary>
        public IQueueInstance ActiveSenderQueueInstance { get; set; }

        public IQueueInstance ActiveReceiverQueueInstance { get; set; }
    }
}
