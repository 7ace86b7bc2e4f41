/*
 * Declares the state of a channel action instance that derives from
 * ActionInstanceChannelExecutionBase. Public properties tagged with SerializorProperty under short
 * keys hold values meant to be persisted, and each setter raises RaisePropertyChanged only when
 * the new value differs from the stored one. Private fields hold runtime state: lock objects, a
 * bounded-channel type and a concurrent queue, semaphores, and batch and retry counters. The
 * constructor's only work is to create the two link-personalization dictionaries.
 */
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Web;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Text.Json.Nodes;
using PelneRex.Resonance.Attribute;
using Polly;
using Polly.Retry;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
    {
        /// <summary>
        /// The two begin markers share the single end marker below, so text wrapped by either kind
        /// of tag ends with the same "]]&gt;" sequence.
        /// </summary>
        private const string DynamicAssetBeginTag = "<![DYNAMIC_ASSET_CONTENT[";
        private const string TableAssetBeginTag = "<![TABLE_ASSET_CONTENT[";
        private const string AssetEndTag = "]]>";

        private bool _logSampleData = false;

        private bool _noEmailToSend = false;

        /// <summary>
        /// Three separate lock objects mean code holding one of them does not block code holding
        /// another; being readonly, each lock's identity cannot be swapped while a thread holds it.
        /// </summary>
        private readonly object _inFlightLock = new object();
        private readonly object _cacheKeyLock = new object();
        private readonly object _saveLock = new object();
        private bool _isCustomTableTaggingEnabled = false;
        private bool _isInsideDynamicContent = false;
        private string _customTableRowSetVar;
        private bool _addToTracking = false;
        private bool _isOpsExecution = false;
        /// <summary>
        /// Both dictionaries are readonly and have no initializer, so the constructor is where they
        /// get their instances.
        /// </summary>
        private readonly Dictionary<string, object> _personalizeLinkParameters;
        private readonly Dictionary<string, string> _personalizedLinks;
        
        /// <summary>
        /// Starts as an empty list rather than null, so the getter returns a usable list until a
        /// caller assigns something else, including null.
        /// </summary>
        private List<RecipientDynamicData> _dynamicContentList = new List<RecipientDynamicData>();
        [SerializorProperty("dCL")]
        public List<RecipientDynamicData> DynamicContentList
        {
            get
            {
                return _dynamicContentList;
            }
            set
            {
                // For a List this == is reference equality: assigning the same instance raises no
                // notification, and changing the list's items never raises one either.
                if (_dynamicContentList == value)
                {
                    return;
                }
                _dynamicContentList = value;
                RaisePropertyChanged(nameof(DynamicContentList));
            }
        }

        /// <summary>
        /// Declared but not created here, so it stays null until assigned.
        /// </summary>
        private Channel<MailMergeWriteArgs> _mergeChannel;
        /// <summary>
        /// A constant of 128 named as the merge channel's capacity.
        /// </summary>
        private const int MergeChannelCapacity = 128;
        private ConcurrentQueue<SendArgument> _sendConcurrentQueue;
        /// <summary>
        /// Created at declaration and readonly, so the same concurrent map instance lasts for the
        /// object's lifetime.
        /// </summary>
        private readonly ConcurrentDictionary<int, int> _inflightBatchNumbers = new();
        private readonly AttributeSwitchNames _attributeSwitchNames = new AttributeSwitchNames();
        /// <summary>
        /// Both semaphores start as null here; they must be created before anything waits on or
        /// releases them.
        /// </summary>
        private SemaphoreSlim _sendItemAvailable;
        private SemaphoreSlim _sendSpaceAvailable;
        private List<string> _seedContacts = new List<string>();
        private List<string> _skipSeedContacts = new List<string>();
        private IAttribute[] _exportedAttributes;
        /// <summary>
        /// Counters start at zero; plain int fields like these carry no thread-safety of their own.
        /// </summary>
        private int _processTaskCount = 0;
        private int _processTaskCountError = 0;
        private int _batchGeneratedCounter;
        private int _sendRetryLogEntries;
        private int _sendRetryAttempts;
        private int _sendRetriedCalls;
        private string _lastSendRetryReason;
        private List<Contact> _contactLists;
        private int _batchCompleted = 0;
        private int _batchFailed = 0;
        private int _skippedNoBody = 0;
        private int _batchCounter = 0;
        private bool _isCancelSend = false;
        private string _cancelSendMessage;
        /// <summary>
        /// Unlike DynamicContentList, this backing field and _messageIdList have no initializer, so
        /// their getters return null until a value is assigned.
        /// </summary>
        private List<DataFormat> _fieldDataFormats;
        [SerializorProperty("fDf")]
        public List<DataFormat> FieldDataFormats
        {
            get
            {
                return _fieldDataFormats;
            }

            set
            {
                if (_fieldDataFormats == value)
                {
                    return;
                }
                _fieldDataFormats = value;
                RaisePropertyChanged(nameof(FieldDataFormats));
            }
        }

        private List<string> _messageIdList;
        [SerializorProperty("pIL")]
        public List<string> MessageIdList
        {
            get
            {
                return _messageIdList;
            }

            set
            {
                if (_messageIdList == value)
                {
                    return;
                }
                _messageIdList = value;
                RaisePropertyChanged(nameof(MessageIdList));
            }
        }

        private string _offerContentId;
        [SerializorProperty("aID")]
        public string OfferContentId
        {
            get
            {
                return _offerContentId;
            }

            set
            {
                // String == compares contents, so assigning an equal string held in a different
                // instance raises no notification.
                if (_offerContentId == value)
                {
                    return;
                }
                _offerContentId = value;
                RaisePropertyChanged(nameof(OfferContentId));
            }
        }

        private string _lastContactId;
        [SerializorProperty("lCi")]
        public string LastContactId
        {
            get
            {
                return _lastContactId;
            }

            set
            {
                if (_lastContactId == value)
                {
                    return;
                }
                _lastContactId = value;
                RaisePropertyChanged(nameof(LastContactId));
            }
        }

        /// <summary>
        /// Defaults to 0 until assigned; assigning 0 first therefore raises no notification because
        /// it equals the default.
        /// </summary>
        private int _templateId;
        [SerializorProperty("tpL")]
        public int TemplateId
        {
            get
            {
                return _templateId;
            }
            set
            {
                if (_templateId == value)
                {
                    return;
                }
                _templateId = value;
                RaisePropertyChanged(nameof(TemplateId));
            }
        }

        private string _lastUploadFile;
        [SerializorProperty("lUf")]
        public string LastUploadFile
        {
            get
            {
                return _lastUploadFile;
            }

            set
            {
                if (_lastUploadFile == value)
                {
                    return;
                }
                _lastUploadFile = value;
                RaisePropertyChanged(nameof(LastUploadFile));
            }
        }

        private string _lastSentFile;
        [SerializorProperty("lSf")]
        public string LastSentFile
        {
            get
            {
                return _lastSentFile;
            }

            set
            {
                if (_lastSentFile == value)
                {
                    return;
                }
                _lastSentFile = value;
                RaisePropertyChanged(nameof(LastSentFile));
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue; DateTime equality compares ticks only, so a value that
        /// differs from the stored one only in its Kind is treated as unchanged and raises nothing.
        /// </summary>
        private DateTime _sendDateTime;
        [SerializorProperty("sDt")]
        public DateTime SendDateTime
        {
            get
            {
                return _sendDateTime;
            }

            set
            {
                if (_sendDateTime == value)
                {
                    return;
                }
                _sendDateTime = value;
                RaisePropertyChanged(nameof(SendDateTime));
            }
        }

        /// <summary>
        /// Same change-only rule as the other properties: setting the count to its current value,
        /// for example 5 to 5, raises no notification.
        /// </summary>
        private int _batchSuccessCount = 0;
        [SerializorProperty("bSc")]
        public int BatchSuccessCount
        {
            get
            {
                return _batchSuccessCount;
            }

            set
            {
                if (_batchSuccessCount == value)
                {
                    return;
                }
                _batchSuccessCount = value;
                RaisePropertyChanged(nameof(BatchSuccessCount));
            }
        }
        
        /// <summary>
        /// Nullable equality treats two nulls as equal and a null against a Guid as different, so
        /// clearing an already-null id raises nothing, while setting a first id does.
        /// </summary>
        private Guid? _contentTemplateGroupId;
        [SerializorProperty("cTg")]
        public Guid? ContentTemplateGroupId
        {
            get { return _contentTemplateGroupId; }
            set
            {
                if (_contentTemplateGroupId == value)
                    return;
                _contentTemplateGroupId = value;
                RaisePropertyChanged(nameof(ContentTemplateGroupId));
            }
        }

        /// <summary>
        /// Starts as an empty list; like the other list properties, additions to it raise no change
        /// notification.
        /// </summary>
        private List<string> _failedRecoveryDelete = new();
        [SerializorProperty("fRdl")]
        public List<string> FailedRecoveryDelete
        {
            get
            {
                return _failedRecoveryDelete;
            }

            set
            {
                if (_failedRecoveryDelete == value)
                {
                    return;
                }
                _failedRecoveryDelete = value;
                RaisePropertyChanged(nameof(FailedRecoveryDelete));
            }
        }
        private IContentManagementConnector _mailMergeContentManagementConnector;
        private IContentManagementConnector _recoveryContentManagementConnector;
        /// <summary>
        /// Null here means no batch size has been set yet, which is distinct from a size of 0.
        /// </summary>
        private int? _currentBatchSize = null;

        /// <summary>
        /// Always true for this action type, whatever the instance's state.
        /// </summary>
        public override bool IsSelectedCountRequired => true;

        public ActionInstanceLuxSci()
        {
            // Runs after the field initializers above, so the readonly dictionaries are in place
            // before any other code can use the instance.
            _personalizeLinkParameters = new Dictionary<string, object>();
            _personalizedLinks = new Dictionary<string, string>();
        }
    }
}
