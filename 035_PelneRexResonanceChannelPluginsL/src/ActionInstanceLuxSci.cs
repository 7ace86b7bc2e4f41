/*
 * Declares the state half of a partial action class derived from
 * ActionInstanceChannelExecutionBase: public properties tagged with SerializorProperty under short
 * keys, plus private runtime fields. Each property setter returns early when the incoming value
 * equals the stored one. Otherwise it stores the value and calls RaisePropertyChanged with the
 * property's name, so notifications fire only on an actual change. The constructor and inline
 * initializers give the non-nullable collections empty instances. The nullable fields, counters,
 * semaphores and lock objects are declared here for use by the rest of the class.
 */
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System.Collections.Concurrent;
using System.Threading.Channels;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci;

public partial class ActionInstanceLuxSci : ActionInstanceChannelExecutionBase
{
    /// <summary>
    /// Creates the six collections backed by fields without inline initializers, so
    /// DynamicContentList, FailedRecoveryDelete and the private lists and dictionaries start empty
    /// rather than null; FieldDataFormats and MessageIdList are not created here and stay null
    /// until assigned.
    /// </summary>
    public ActionInstanceLuxSci()
    {
        _personalizeLinkParameters = new Dictionary<string, object?>();
        _dynamicContentList = new List<RecipientDynamicData>();
        _seedContacts = new List<string>();
        _skipSeedContacts = new List<string>();
        _personalizedLinks = new Dictionary<string, string>();
        _failedRecoveryDelete = new List<string>();
    }

    /// <summary>
    /// The short string passed to SerializorProperty is the key this value is stored under, and
    /// every property below follows the same pattern with its own key, so each key must stay unique
    /// within the class.
    /// </summary>
    [SerializorProperty("dCL")]
    public List<RecipientDynamicData> DynamicContentList
    {
        get => _dynamicContentList;
        set
        {
            // For lists this == is reference equality, so assigning a new list with identical
            // items still raises a notification, while adding to or removing from the current list
            // raises none.
            if (_dynamicContentList == value)
            {
                return;
            }
            _dynamicContentList = value;
            RaisePropertyChanged(nameof(DynamicContentList));
        }
    }

    [SerializorProperty("fDf")]
    public List<DataFormat>? FieldDataFormats
    {
        get => _fieldDataFormats;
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

    [SerializorProperty("pIL")]
    public List<string>? MessageIdList
    {
        get => _messageIdList;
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

    [SerializorProperty("aID")]
    public string? OfferContentId
    {
        get => _offerContentId;
        set
        {
            if (_offerContentId == value)
            {
                return;
            }
            _offerContentId = value;
            RaisePropertyChanged(nameof(OfferContentId));
        }
    }

    [SerializorProperty("lCi")]
    public string? LastContactId
    {
        get => _lastContactId;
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
    /// TemplateId compares by value and defaults to 0, so assigning 0 to a fresh instance changes
    /// nothing and raises no notification.
    /// </summary>
    [SerializorProperty("tpL")]
    public int TemplateId
    {
        get => _templateId;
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

    [SerializorProperty("lUf")]
    public string? LastUploadFile
    {
        get => _lastUploadFile;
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

    [SerializorProperty("lSf")]
    public string? LastSentFile
    {
        get => _lastSentFile;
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
    /// DateTime equality compares ticks only and ignores Kind, so replacing a Local value with a
    /// Utc value of the same ticks counts as no change and raises no notification.
    /// </summary>
    [SerializorProperty("sDt")]
    public DateTime SendDateTime
    {
        get => _sendDateTime;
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

    [SerializorProperty("bSc")]
    public int BatchSuccessCount
    {
        get => _batchSuccessCount;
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
    /// With Guid?, null equals null and a null never equals a set Guid, so switching between null
    /// and any Guid always notifies.
    /// </summary>
    [SerializorProperty("cTg")]
    public Guid? ContentTemplateGroupId
    {
        get => _contentTemplateGroupId;
        set
        {
            if (_contentTemplateGroupId == value)
            {
                return;
            }
            _contentTemplateGroupId = value;
            RaisePropertyChanged(nameof(ContentTemplateGroupId));
        }
    }

    /// <summary>
    /// The field starts as an empty list, but the setter accepts null, so readers of
    /// FailedRecoveryDelete cannot assume it is non-null.
    /// </summary>
    [SerializorProperty("fRdl")]
    public List<string>? FailedRecoveryDelete
    {
        get => _failedRecoveryDelete;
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

    /// <summary>
    /// Both begin markers share the single AssetEndTag below as their closing marker.
    /// </summary>
    private const string DynamicAssetBeginTag = "<![DYNAMIC_ASSET_CONTENT[";
    private const string TableAssetBeginTag = "<![TABLE_ASSET_CONTENT[";
    private const string AssetEndTag = "]]>";

    private bool _logSampleData;
    private bool _noEmailToSend;
    private bool _isCustomTableTaggingEnabled;
    private bool _isInsideDynamicContent;
    private string? _customTableRowSetVar;
    private bool _addToTracking;
    private bool _isOpsExecution;
    /// <summary>
    /// Collection expressions create these two fields empty at construction, and readonly keeps the
    /// same instances for the object's whole lifetime.
    /// </summary>
    private readonly Dictionary<Guid, KeyValuePair<Guid, string>> _dynamicContentAttributeSwitches = [];
    private readonly Dictionary<string, object?> _personalizeLinkParameters;
    private readonly List<Guid> _nestedAssets = [];
    private readonly Dictionary<string, string> _personalizedLinks;

    private List<RecipientDynamicData> _dynamicContentList;
    /// <summary>
    /// Nullable, so it stays null until some code assigns a channel to it.
    /// </summary>
    private Channel<MailMergeWriteArgs>? _mergeChannel;
    /// <summary>
    /// Fixed at 128 items, and kept beside the merge channel field.
    /// </summary>
    private const int MergeChannelCapacity = 128;
    private ConcurrentQueue<SendArgument>? _sendConcurrentQueue;
    /// <summary>
    /// Both semaphores are nullable and start null, and are declared next to the send queue.
    /// </summary>
    private SemaphoreSlim? _sendItemAvailable;
    private SemaphoreSlim? _sendSpaceAvailable;
    private List<string> _seedContacts;
    private List<string> _skipSeedContacts;
    private IAttribute[]? _exportedAttributes;
    /// <summary>
    /// These retry and task counters start at zero for each new instance.
    /// </summary>
    private int _processTaskCount = 0;
    private int _processTaskCountError = 0;
    private int _batchGeneratedCounter;
    private int _sendRetryLogEntries = 0;
    private int _sendRetryAttempts = 0;
    private int _sendRetriedCalls = 0;
    private string? _lastSendRetryReason = null;

    private List<Contact>? _contactLists;
    private int _batchCompleted = 0;
    private int _batchFailed = 0;
    private int _skippedNoBody = 0;
    private int _batchCounter = 0;
    private bool _isCancelSend;
    private string? _cancelSendMessage;
    private List<DataFormat>? _fieldDataFormats;
    private List<string>? _messageIdList;
    private string? _offerContentId;
    private string? _lastContactId;
    private int _templateId;
    private string? _lastUploadFile;
    private string? _lastSentFile;
    private DateTime _sendDateTime;
    private int _batchSuccessCount;
    private Guid? _contentTemplateGroupId;
    private List<string> _failedRecoveryDelete;
    private IContentManagementConnector? _mailMergeContentManagementConnector;
    private IContentManagementConnector? _recoveryContentManagementConnector;
    private int? _currentBatchSize;
    /// <summary>
    /// These objects serve only as lock targets, and readonly guarantees that every lock on them
    /// uses the same instance.
    /// </summary>
    private readonly object _inFlightLock = new();
    /// <summary>
    /// Created empty at construction, and its readonly reference never changes.
    /// </summary>
    private readonly ConcurrentDictionary<int, int> _inflightBatchNumbers = new();
    private readonly object _cacheKeyLock = new object();
    private readonly object _saveLock = new object();

    /// <summary>
    /// Always returns true, with no dependence on instance state.
    /// </summary>
    public override bool IsSelectedCountRequired => true;
}
