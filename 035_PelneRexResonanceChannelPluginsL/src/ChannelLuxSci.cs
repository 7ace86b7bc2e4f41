/*
 * Defines an email delivery channel that sends through the LuxSci REST service, with
 * rest.luxsci.com as the default host, and pulls tracking results back into Resonance. The
 * constructor takes its defaults from the LuxSci section of AppSettingsConfig. The settings are
 * change-notifying properties saved under short tag names, and ValidationIssues checks them
 * together. The heavy work goes to helpers: LuxSciHelper creates the tracking table, imports
 * tracking data, updates send-level metrics and deletes expired templates and files, and
 * UserApiWrapper handles resubscription. The fulfillment overrides at the end define the metrics
 * and state tree this channel reports, each identified by a fixed GUID.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;
using Polly;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Api;
using PelneRex.Resonance.ChannelPlugins.LuxSci.Model;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using Validation = PelneRex.Plugins.Validation;

/// <summary>
/// The LuxSci plugin for Resonance.
/// </summary>
public class ChannelLuxSci : ChannelEmailBase, IPluginTrace
{
    public bool IsImportViaFileConfigCleared { get; set; }

    #region Constructors

    /// <summary>
    /// The base constructor runs first; this one then overrides the host, turns secure messaging
    /// on, sets RequestTimeout to 60 and copies every batch size, threshold, limit and
    /// fault-injection setting from configuration, so the new channel starts from configured values
    /// rather than zeros.
    /// </summary>
    public ChannelLuxSci()
        : base()
    {
        _host = "rest.luxsci.com";
        _secureMessage = true;
        RequestTimeout = 60;

        // The LuxSci settings section is looked up once here and every default below is read from
        // it.
        var defaults = AppSettingsConfig.Plugins.LuxSci;
        _maxSendBatchSize = defaults.MessagesPerApi;
        _sendThreshold = defaults.DefaultSendThreshold;
        _maxEventsBatchSize = defaults.MaxEventsBatchSizeDefault;
        _maxMailMergeBatchSize = defaults.MaxMailMergeBatchSizeDefault;
        _templateRetentionPeriod = defaults.TemplateRetentionPeriodDefault;
        _dataSyncTimeLimit = defaults.DataSyncTimeLimitDefault;
        _importEventThreshold = defaults.ImportEventThresholdDefault;
        _asyncReportRetry = defaults.AsyncReportRetryDefault;
        DataManagementImportTableName = defaults.ImportTableName;
        _templateEditor = defaults.TemplateEditorDefault;

        // These six values carry no SerializorProperty tag, unlike the settings further down, and
        // get their values only here from configuration.
        ThrowSslError = defaults.ThrowSslError;
        ThrowCopyToStreamError = defaults.ThrowCopyToStreamError;
        SimulatePostSendFailureStatusCode = defaults.SimulatePostSendFailureStatusCode;
        SimulatePostSendConnectionReset = defaults.SimulatePostSendConnectionReset;
        MaxMailMergeBatchSizeMinimumValue = defaults.MaxMailMergeBatchSizeMinimumValue;
        MaxMailMergeBatchSizeMaximumValue = defaults.MaxMailMergeBatchSizeMaximumValue;
    }

    #endregion

    #region Public Fields

    public readonly bool ThrowSslError;
    public readonly bool ThrowCopyToStreamError;
    public readonly int SimulatePostSendFailureStatusCode;
    public readonly bool SimulatePostSendConnectionReset;
    public readonly int MaxMailMergeBatchSizeMinimumValue;
    public readonly int MaxMailMergeBatchSizeMaximumValue;

    /// <summary>
    /// This is true when either post-send fault is configured: a status code above 0, or the
    /// connection-reset flag. For example, code 0 with reset off gives false, and code 500 with
    /// reset off gives true.
    /// </summary>
    public bool IsPostSendFaultInjectionEnabled =>
        this.SimulatePostSendFailureStatusCode > 0 ||
        this.SimulatePostSendConnectionReset;
    #endregion

    #region Fields

    /// <summary>
    /// These are the backing fields for the settings below. Each setter compares with the current
    /// value and returns early, so RaisePropertyChanged fires only on a real change.
    /// </summary>
    private string _templateEditor;
    private string _host;
    private string _userName;
    private PasswordEncryptor _password;
    private PasswordEncryptor _apiToken;
    private PasswordEncryptor _secretKey;
    private bool _secureMessage;
    private bool _skipWhenMissingBodyContent;
    private int _maxSendBatchSize;
    private int _sendThreshold;
    private int _maxEventsBatchSize;
    private int _dataSyncTimeLimit;
    private int _importEventThreshold;
    private int _maxMailMergeBatchSize;
    private int _templateRetentionPeriod;
    private ObservableCollection<CustomHeader> _customHeaders;
    private int _asyncReportRetry;
    private ContentManagementConnectorRoot _recoveryRootFolder;
    private ContentManagementFolderSerializor _recoveryFolder;
    private string _recoveryFolderId;
    private bool _saveMailMerge;
    private ContentManagementConnectorRoot _mailMergeExternalRootFolder;
    private ContentManagementFolderSerializor _mailMergeExternalFolder;
    private string _mailMergeExternalFolderId;
    private bool _useFileVolume;
    private string _fileVolumeRecoveryFolderPath;
    /// <summary>
    /// This starts at the configured default. AfterObjectDeserialization restores it when it comes
    /// back as 0, and ValidationIssues uses the same configured value as its lower bound.
    /// </summary>
    private int _maxNumberOfDaysToBacktrack = AppSettingsConfig.Plugins.LuxSci.NumberOfDaysToBacktrack;
    #endregion

    #region Public Properties

    /// <summary>
    /// A new list is built on every read, so a caller that changes its copy does not affect later
    /// reads.
    /// </summary>
    public List<string> EditorType => new List<string>() { "Legacy", "Advanced", "Visual", "Source" };

    /// <summary>
    /// Each TagName is the key this setting is saved under, so changing a tag detaches already
    /// saved values from the property.
    /// </summary>
    [SerializorProperty(TagName = "tEdr")]
    public string TemplateEditor
    {
        get
        {
            // A null or empty editor is replaced by "Legacy" and stored without raising
            // PropertyChanged, so reads never return an empty value.
            if (string.IsNullOrEmpty(this._templateEditor))
            {
                this._templateEditor = "Legacy";
            }
            return _templateEditor;
        }

        set
        {
            if (this._templateEditor == value)
            {
                return;
            }

            this._templateEditor = value;
            this.RaisePropertyChanged("TemplateEditor");
        }
    }

    [SerializorProperty(TagName = "hSt")]
    public string Host
    {
        get
        {
            return this._host;
        }

        set
        {
            if (this._host == value)
            {
                return;
            }

            this._host = value;
            this.RaisePropertyChanged("Host");
        }
    }

    [SerializorProperty(TagName = "uSn")]
    public string UserName
    {
        get
        {
            return this._userName;
        }

        set
        {
            if (this._userName == value)
            {
                return;
            }

            this._userName = value;
            this.RaisePropertyChanged("UserName");
        }
    }

    [SerializorProperty(TagName = "aCtPe", Order = 1)]
    public PasswordEncryptor Password
    {
        get
        {
            // The encryptor is created on first read with this channel as Parent, so the getter
            // never returns null; ValidationIssues relies on this when it reads EncryptedPassword
            // directly.
            this._password ??= new PasswordEncryptor() { Parent = this };
            return this._password;
        }

        set
        {
            if (this._password == value)
            {
                return;
            }

            // Ownership moves with the value: the replaced encryptor is detached from this channel
            // before the new one is attached to it.
            if (this._password != null)
            {
                this._password.Parent = null;
            }

            this._password = value;

            if (this._password != null)
            {
                this._password.Parent = this;
            }

            this.RaisePropertyChanged("Password");
        }
    }

    [SerializorProperty(TagName = "aPtk", Order = 1)]
    public PasswordEncryptor ApiToken
    {
        get
        {
            // The API token follows the same lazy creation and Parent handling as Password.
            this._apiToken ??= new PasswordEncryptor() { Parent = this };
            return this._apiToken;
        }

        set
        {
            if (this._apiToken == value)
            {
                return;
            }

            if (this._apiToken != null)
            {
                this._apiToken.Parent = null;
            }

            this._apiToken = value;

            if (this._apiToken != null)
            {
                this._apiToken.Parent = this;
            }

            this.RaisePropertyChanged("ApiToken");
        }
    }

    [SerializorProperty(TagName = "aPsk", Order = 1)]
    public PasswordEncryptor SecretKey
    {
        get
        {
            // The secret key follows the same lazy creation and Parent handling as Password.
            this._secretKey ??= new PasswordEncryptor() { Parent = this };
            return this._secretKey;
        }

        set
        {
            if (this._secretKey == value)
            {
                return;
            }

            if (this._secretKey != null)
            {
                this._secretKey.Parent = null;
            }

            this._secretKey = value;

            if (this._secretKey != null)
            {
                this._secretKey.Parent = this;
            }

            this.RaisePropertyChanged("SecretKey");
        }
    }

    [SerializorProperty(TagName = "sEml")]
    public bool SecureMessage
    {
        get
        {
            return this._secureMessage;
        }

        set
        {
            if (this._secureMessage == value)
            {
                return;
            }

            this._secureMessage = value;
            this.RaisePropertyChanged("SecureMessage");
        }
    }

    [SerializorProperty(TagName = "skMbc")]
    public bool SkipWhenMissingBodyContent
    {
        get
        {
            return this._skipWhenMissingBodyContent;
        }

        set
        {
            if (this._skipWhenMissingBodyContent == value)
            {
                return;
            }

            this._skipWhenMissingBodyContent = value;
            this.RaisePropertyChanged("SkipWhenMissingBodyContent");
        }
    }

    [SerializorProperty(TagName = "mSbs")]
    public int MaxSendBatchSize
    {
        get
        {
            return this._maxSendBatchSize;
        }

        set
        {
            if (this._maxSendBatchSize == value)
            {
                return;
            }

            this._maxSendBatchSize = value;
            this.RaisePropertyChanged("MaxSendBatchSize");
        }
    }

    [SerializorProperty(TagName = "sTh")]
    public int SendThreshold
    {
        get
        {
            return this._sendThreshold;
        }

        set
        {
            if (this._sendThreshold == value)
            {
                return;
            }

            this._sendThreshold = value;
            this.RaisePropertyChanged("SendThreshold");
        }
    }

    [SerializorProperty(TagName = "mEbs")]
    public int MaxEventsBatchSize
    {
        get
        {
            return this._maxEventsBatchSize;
        }

        set
        {
            if (this._maxEventsBatchSize == value)
            {
                return;
            }

            this._maxEventsBatchSize = value;
            this.RaisePropertyChanged("MaxEventsBatchSize");
        }
    }

    [SerializorProperty(TagName = "dTtl")]
    public int DataSyncTimeLimit
    {
        get
        {
            return this._dataSyncTimeLimit;
        }

        set
        {
            if (this._dataSyncTimeLimit == value)
            {
                return;
            }

            this._dataSyncTimeLimit = value;
            this.RaisePropertyChanged("DataSyncTimeLimit");
        }
    }

    [SerializorProperty(TagName = "iEth")]
    public int ImportEventThreshold
    {
        get
        {
            return this._importEventThreshold;
        }

        set
        {
            if (this._importEventThreshold == value)
            {
                return;
            }

            this._importEventThreshold = value;
            this.RaisePropertyChanged("ImportEventThreshold");
        }
    }

    [SerializorProperty(TagName = "mMmbs")]
    public int MaxMailMergeBatchSize
    {
        get
        {
            return this._maxMailMergeBatchSize;
        }

        set
        {
            if (this._maxMailMergeBatchSize == value)
            {
                return;
            }

            this._maxMailMergeBatchSize = value;
            this.RaisePropertyChanged("MaxMailMergeBatchSize");
        }
    }

    [SerializorProperty(TagName = "tRp")]
    public int TemplateRetentionPeriod
    {
        get
        {
            return this._templateRetentionPeriod;
        }

        set
        {
            if (this._templateRetentionPeriod == value)
            {
                return;
            }

            this._templateRetentionPeriod = value;
            this.RaisePropertyChanged("TemplateRetentionPeriod");
        }
    }

    [SerializorProperty(TagName = "cH", PropogateSaveStatus = true)]
    public ObservableCollection<CustomHeader> CustomHeaders
    {
        get
        {
            // This collection can be null; ValidationIssues and GetChannelAttributeList both guard
            // with ?.Any() before using it.
            return this._customHeaders;
        }

        set
        {
            if (this._customHeaders == value)
            {
                return;
            }

            // The handler moves from the old collection to the new one, so edits to a replaced
            // list no longer reach this channel. Items already in the new collection are not
            // passed to MonitorChildObjectEditStatusEvents here; only later Add actions are.
            if (this._customHeaders != null)
            {
                this._customHeaders.CollectionChanged -= new NotifyCollectionChangedEventHandler(this.CustomHeadersCollectionChanged);
            }

            this._customHeaders = value;

            if (this._customHeaders != null)
            {
                this._customHeaders.CollectionChanged += new NotifyCollectionChangedEventHandler(this.CustomHeadersCollectionChanged);
            }

            this.RaisePropertyChanged("CustomHeaders");
        }
    }

    [SerializorProperty(TagName = "mNo")]
    public int MaxNumberOfDaysToBacktrack
    {
        get
        {
            return this._maxNumberOfDaysToBacktrack;
        }

        set
        {
            if (this._maxNumberOfDaysToBacktrack == value)
            {
                return;
            }

            this._maxNumberOfDaysToBacktrack = value;
            this.RaisePropertyChanged("MaxNumberOfDaysToBacktrack");
        }
    }

    /// <summary>
    /// Keeps edit-status monitoring in step with the collection: added headers are monitored and
    /// removed headers are unmonitored. Other actions, such as Replace or Reset, change no
    /// monitoring. Whatever the action, the edit status is propagated and validation is rerun, so
    /// the header issues in ValidationIssues refresh.
    /// </summary>
    private void CustomHeadersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
        {
            foreach (CustomHeader item in e.NewItems)
            {
                this.MonitorChildObjectEditStatusEvents(item);
            }
        }

        if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
        {
            foreach (CustomHeader item in e.OldItems)
            {
                this.UnmonitorChildObjectEditStatusEvents(item);
            }
        }

        this.PropogateEditStatus();
        this.ValidationStateChanged();
    }

    public string MailMergeExternalFolderFormattedName
    {
        get
        {
            // A null root or folder contributes an empty string. So an unset root with a folder
            // named Exports gives " - Exports", and both unset give " - ".
            return MailMergeExternalRootFolder?.Name + " - " + MailMergeExternalFolder?.Name;
        }
    }

    public string RecoveryFolderFormattedName
    {
        get
        {
            // Built the same way as the mail merge name. Both setters of its parts raise a change
            // for it, since it has no setter of its own.
            return RecoveryRootFolder?.Name + " - " + RecoveryFolder?.Name;
        }
    }

    public string WorkingDirectory
    {
        get
        {
            // Gives a per-channel folder under the user's application data; for a channel named
            // Weekly the path ends in PelneRex\LuxSciExports\Weekly. Path.Combine throws if Name
            // is null.
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"PelneRex\LuxSciExports", this.Name);
        }
    }

    [SerializorProperty(TagName = "aRr")]
    public int AsyncReportRetry
    {
        get
        {
            return this._asyncReportRetry;
        }

        set
        {
            if (this._asyncReportRetry == value)
            {
                return;
            }

            this._asyncReportRetry = value;
            this.RaisePropertyChanged("AsyncReportRetry");
        }
    }

    public bool ConvertToLocalTime { get; set; }

    public ContentManagementConnectorRoot RecoveryRootFolder
    {
        // This property is not tagged for serialization, unlike RecoveryFolder and
        // RecoveryFolderId.
        get
        {
            return this._recoveryRootFolder;
        }

        // Changing the root also notifies RecoveryFolderFormattedName, because that name is built
        // from both the root and the folder.
        set
        {
            if (this._recoveryRootFolder == value)
            {
                return;
            }

            this._recoveryRootFolder = value;
            this.RaisePropertyChanged();
            this.RaisePropertyChanged(nameof(this.RecoveryFolderFormattedName));
        }
    }

    [SerializorProperty(TagName = "rCf")]
    public ContentManagementFolderSerializor RecoveryFolder
    {
        get
        {
            return this._recoveryFolder;
        }

        set
        {
            if (this._recoveryFolder == value)
            {
                return;
            }

            this._recoveryFolder = value;
            this.RaisePropertyChanged("RecoveryFolder");
            this.RaisePropertyChanged(nameof(this.RecoveryFolderFormattedName));
        }
    }

    [SerializorProperty(TagName = "rFid")]
    public string RecoveryFolderId
    {
        get
        {
            return this._recoveryFolderId;
        }

        set
        {
            if (this._recoveryFolderId == value)
            {
                return;
            }

            this._recoveryFolderId = value;
            this.RaisePropertyChanged("RecoveryFolderId");
        }
    }

    [SerializorProperty(TagName = "sMF")]
    public bool SaveMailMerge
    {
        get
        {
            return this._saveMailMerge;
        }

        set
        {
            if (this._saveMailMerge == value)
            {
                return;
            }

            this._saveMailMerge = value;
            this.RaisePropertyChanged("SaveMailMerge");
        }
    }

    public ContentManagementConnectorRoot MailMergeExternalRootFolder
    {
        get
        {
            return this._mailMergeExternalRootFolder;
        }

        // Like the recovery root, this root is not serialized, and its setter notifies the
        // formatted name built from it.
        set
        {
            if (this._mailMergeExternalRootFolder == value)
            {
                return;
            }

            this._mailMergeExternalRootFolder = value;
            this.RaisePropertyChanged();
            this.RaisePropertyChanged(nameof(this.MailMergeExternalFolderFormattedName));
        }
    }

    [SerializorProperty(TagName = "mef")]
    public ContentManagementFolderSerializor MailMergeExternalFolder
    {
        get
        {
            return this._mailMergeExternalFolder;
        }

        set
        {
            if (this._mailMergeExternalFolder == value)
            {
                return;
            }

            this._mailMergeExternalFolder = value;
            this.RaisePropertyChanged("MailMergeExternalFolder");
            this.RaisePropertyChanged(nameof(this.MailMergeExternalFolderFormattedName));
        }
    }

    [SerializorProperty(TagName = "meI")]
    public string MailMergeExternalFolderId
    {
        get
        {
            return this._mailMergeExternalFolderId;
        }

        set
        {
            if (this._mailMergeExternalFolderId == value)
            {
                return;
            }

            this._mailMergeExternalFolderId = value;
            this.RaisePropertyChanged("MailMergeExternalFolderId");
        }
    }

    [SerializorProperty(TagName = "uFv")]
    public bool UseFileVolume
    {
        get
        {
            return this._useFileVolume;
        }

        set
        {
            if (this._useFileVolume == value)
            {
                return;
            }

            // UseFileVolume decides which recovery location ValidationIssues demands, so toggling
            // it reruns validation.
            this._useFileVolume = value;
            this.RaisePropertyChanged("UseFileVolume");
            this.ValidationStateChanged();
        }
    }

    [SerializorProperty(TagName = "fVrf")]
    public string FileVolumeRecoveryFolderPath
    {
        get
        {
            return this._fileVolumeRecoveryFolderPath;
        }

        set
        {
            if (this._fileVolumeRecoveryFolderPath == value)
            {
                return;
            }

            // The path counts only when UseFileVolume is on; changing it reruns validation so a
            // missing-path issue clears or appears.
            this._fileVolumeRecoveryFolderPath = value;
            this.RaisePropertyChanged("FileVolumeRecoveryFolderPath");
            this.ValidationStateChanged();
        }
    }
    #endregion

    protected override XElement PropertiesXML
    {
        get
        {
            return base.PropertiesXML;
        }

        set
        {
            // Before base deserialization, a value stored under iVDM is copied into dMIF,
            // overwriting any dMIF already present, so the base finds the setting under dMIF
            // either way. A null element, or one without iVDM, passes through unchanged.
            if (value != null && value.Attribute("iVDM") != null)
            {
                value.SetAttributeValue("dMIF", value.Attribute("iVDM").Value);
            }

            base.PropertiesXML = value;
        }
    }

    protected override void AfterObjectDeserialization()
    {
        // A deserialized value of 0 is replaced by the configured default. Any other value,
        // including one outside the valid range, is kept and left for ValidationIssues to report.
        if (this._maxNumberOfDaysToBacktrack == 0)
        {
            this._maxNumberOfDaysToBacktrack = AppSettingsConfig.Plugins.LuxSci.NumberOfDaysToBacktrack;
        }
    }

    #region IChannel

    /// <summary>
    /// The overrides from here to ValidationIssues return constants, so this channel's capability
    /// answers do not depend on any setting.
    /// </summary>
    public override string ChannelLabel
    {
        get
        {
            return "LuxSci";
        }
    }

    public override string DeliveryMethod
    {
        get
        {
            return "Email";
        }
    }

    public override bool IsWebAdaptorSupported
    {
        get
        {
            return true;
        }
    }

    public override bool RequiresTemplate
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

    public override bool SupportsSeeds
    {
        get
        {
            return true;
        }
    }

    public override bool IsFileExportRequired
    {
        get
        {
            return false;
        }
    }

    public override IAttribute ContactKey
    {
        get
        {
            // Contacts are keyed by the email address field; Resubscribe passes these keys to
            // DeleteUserSuppression.
            return this.EmailAddressField;
        }
    }

    public override bool IsDataManagementFileImportSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsDataManagementFileImportTableNameSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsDataManagementFileImportUseResourceMap
    {
        get
        {
            return true;
        }
    }

    public override bool IsDeliverySchedulingSupported
    {
        get
        {
            return false;
        }
    }

    public override bool IsDynamicSenderAddressSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsForwardToAFriendSupported
    {
        get
        {
            return false;
        }
    }

    public override bool IsSharingEmailContentSupported
    {
        get
        {
            return false;
        }
    }

    public override bool IsImageHostingSupported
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

    public override bool IsBCCSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsUseChannelDefaultPurposeSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsRequestTimeoutSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsApiCallRetrySupported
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

    public override bool IsReplyToAddressSupported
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

    public override bool IsCleanupProcessedFilesSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsRegionLanguageCodeAttributeSupported
    {
        get
        {
            return true;
        }
    }

    public override bool IsPersistImportStateDataSupported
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
            // Base and channel-level issues (the dataflow and email channel checks of the base
            // classes) come first, and this channel's checks are appended after them.
            var result = base.ValidationIssues;

            if (string.IsNullOrEmpty(this.Host))
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideTheHostURL());
            }
            else if (!Uri.TryCreate("https://" + this.Host.Replace("https://", string.Empty), UriKind.Absolute, out _))
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideAValidHostURL());
            }

            if (string.IsNullOrEmpty(this.UserName))
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideTheUsername());
            }

            // The getters create an encryptor when none is set, so these checks never hit null;
            // they report any credential whose EncryptedPassword is null or empty.
            if (string.IsNullOrEmpty(this.Password.EncryptedPassword))
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideThePassword());
            }

            if (string.IsNullOrEmpty(this.ApiToken.EncryptedPassword))
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideTheUserAPIToken());
            }

            if (string.IsNullOrEmpty(this.SecretKey.EncryptedPassword))
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideTheUserSecretKey());
            }

            // Ranges are inclusive at both ends: 10 and 10000 pass, while 9 and 10001 are
            // reported. The backing fields are read directly and hold the same values the
            // properties return.
            if (this._maxSendBatchSize < 10 || this._maxSendBatchSize > 10000)
            {
                result.Add("Maximum send batch size must be between 10 and 10000 only");
            }

            // For example, a threshold of 0 or 31 adds this issue, and 1 through 30 add nothing.
            if (this._sendThreshold < 1 || this._sendThreshold > 30)
            {
                result.Add("Maximum send threshold must be between 1 and 30 only");
            }

            if (this._maxEventsBatchSize < 10000 || this._maxEventsBatchSize > 20000000)
            {
                result.Add("Maximum events batch size must be between 10000 and 20000000 only");
            }

            if (this._dataSyncTimeLimit < 10 || this._dataSyncTimeLimit > 1000)
            {
                result.Add("Data sync time limit must be between 10 and 1000 only");
            }

            if (this._importEventThreshold < 1 || this._importEventThreshold > 10)
            {
                result.Add("Import event threshold must be between 1 and 10 only");
            }

            // The lower bound is read from configuration at validation time and is the same value
            // the field starts with, so a new channel sits exactly on the lower bound. The upper
            // bound is fixed at 90.
            if (this._maxNumberOfDaysToBacktrack < AppSettingsConfig.Plugins.LuxSci.NumberOfDaysToBacktrack ||
                this._maxNumberOfDaysToBacktrack > 90)
            {
                result.Add("Number of days to backtrack must be between 30 and 90 only");
            }

            // The bounds are the readonly values set in the constructor, and the message quotes
            // them; a minimum of 100 and a maximum of 5000 would give "between 100 and 5000 only".
            if ((this.MaxMailMergeBatchSize < this.MaxMailMergeBatchSizeMinimumValue) ||
                (this.MaxMailMergeBatchSize > this.MaxMailMergeBatchSizeMaximumValue))
            {
                result.Add($"Max mail merge batch size must be between {this.MaxMailMergeBatchSizeMinimumValue} and {this.MaxMailMergeBatchSizeMaximumValue} only");
            }

            if (this.TemplateRetentionPeriod < 1 || this.TemplateRetentionPeriod > 60)
            {
                result.Add("Template retention period must be between 1 and 60 only");
            }

            // Header checks run only when at least one header exists; a null or empty collection
            // adds no header issues.
            if (this.CustomHeaders?.Any() == true)
            {
                // More than two headers gives one message, for example for three headers, and the
                // per-header checks still run on all of them.
                if (this.CustomHeaders.Count > 2)
                {
                    result.Add("Only 2 custom headers can be provided");
                }

                // The flags collect problems across all headers, so each kind of issue is reported
                // once however many headers share it.
                var missingCustomHeaderName = false;
                var missingCustomHeaderValue = false;
                var invalidCustomHeaderName = false;
                // Matches any character that is not an ASCII letter, digit or underscore, so one
                // match anywhere marks the name invalid: X_Tag1 passes, and X-Tag fails on the
                // hyphen.
                var regex = new Regex(@"[^a-zA-Z1-90_]");
                foreach (var customHeader in this.CustomHeaders)
                {
                    if (string.IsNullOrEmpty(customHeader.CustomHeaderName))
                    {
                        missingCustomHeaderName = true;
                    }

                    // An empty name is reported only as missing, never also as invalid.
                    if (!string.IsNullOrEmpty(customHeader.CustomHeaderName) && regex.Match(customHeader.CustomHeaderName).Success)
                    {
                        invalidCustomHeaderName = true;
                    }

                    // A header takes its value either as fixed text or from an attribute, as
                    // UseAttribute selects. Whichever source is selected must be present, and both
                    // cases set the same missing-value flag.
                    if (!customHeader.UseAttribute && string.IsNullOrEmpty(customHeader.CustomHeaderValue))
                    {
                        missingCustomHeaderValue = true;
                    }

                    if (customHeader.UseAttribute && customHeader.CustomHeaderField == null)
                    {
                        missingCustomHeaderValue = true;
                    }
                }

                if (missingCustomHeaderName)
                {
                    result.Add(Validation.PluginValidationIssue.PleaseProvideTheMissingCustomHeaderName());
                }

                if (missingCustomHeaderValue)
                {
                    result.Add(Validation.PluginValidationIssue.PleaseProvideTheMissingCustomHeaderValue());
                }

                if (invalidCustomHeaderName)
                {
                    result.Add(Validation.PluginValidationIssue.PleaseProvideAValidCustomHeaderNameAlphanumericCharactersAnd_AreOnlyAccepted());
                }
            }

            // These import checks apply only when data management file import is on; with it off,
            // AsyncReportRetry and the import paths are not checked.
            if (this.DataManagementImportFileEnabled)
            {
                if (this._asyncReportRetry < 1 || this._asyncReportRetry > 100)
                {
                    result.Add(Validation.PluginValidationIssue.AsyncReportRetryMustBeBetween1And100Only());
                }

                if (string.IsNullOrWhiteSpace(this.StateResultsFolderPath))
                {
                    result.Add(Validation.PluginValidationIssue.PleaseProvideTheStateResultFolderPath());
                }

                if (string.IsNullOrWhiteSpace(this.DataManagementResourceMap))
                {
                    result.Add(Validation.PluginValidationIssue.PleaseProvideTheDataManagementResourceMap());
                }

                if (string.IsNullOrWhiteSpace(this.DataManagementImportTableName))
                {
                    result.Add("Please provide the import table name");
                }
            }

            // Saving mail merge files needs the external folder object; MailMergeExternalFolderId
            // is not consulted here.
            if (this._saveMailMerge && this._mailMergeExternalFolder == null)
            {
                result.Add(Validation.PluginValidationIssue.PleaseProvideMailMergeExternalFolder());
            }

            // One recovery location is required: the file volume path when UseFileVolume is on,
            // and otherwise the external content provider folder. The other one is not checked.
            if (this.UseFileVolume)
            {
                if (string.IsNullOrWhiteSpace(FileVolumeRecoveryFolderPath))
                {
                    result.Add("Please provide the file volume recovery folder");
                }
            }
            else
            {
                if (this._recoveryFolder == null)
                {
                    result.Add("Please provide the external content provider recovery folder");
                }
            }

            return result;
        }
    }

    public override IActionInstance GetActionInstance()
    {
        return new ActionInstanceLuxSci();
    }

    /// <summary>
    /// Sets up the tracking table once per set of task details. The valCheck element added here
    /// marks the setup done, so later calls with the same details return false without touching the
    /// database. Null details also give false, and any failure is logged and reported as false
    /// rather than thrown.
    /// </summary>
    public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects)
    {
        try
        {
            if (elemDetails != null)
            {
                var validation = elemDetails.Element("valCheck");
                if (validation == null)
                {
                    // The table is created before the marker is added, so if creation throws,
                    // valCheck is never written and the next call tries again.
                    LuxSciHelper.CreateTrackingTable(databaseObjects);
                    elemDetails.Add(new XElement("valCheck", "1"));
                    return true;
                }
            }

            return false;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            return false;
        }
    }

    /// <summary>
    /// Authenticates once, then removes the suppression for each key in order and counts the keys
    /// whose call returned true. An empty list gives 0, and a key listed twice is sent twice. Any
    /// exception is logged and rethrown, so the caller does not learn how many keys were already
    /// resubscribed.
    /// </summary>
    public override int Resubscribe(List<string> contactKeys)
    {
        try
        {
            var activeCount = 0;
            var userApi = new UserApiWrapper(this);
            userApi.RefreshAuthentication(false);

            foreach (var x in contactKeys)
            {
                var func = userApi.DeleteUserSuppression(x);
                // Blocks on each call in turn, so keys are processed one at a time.
                // ConfigureAwait(false) keeps the awaited task's continuation off the caller's
                // synchronization context.
                var result = func.ConfigureAwait(false).GetAwaiter().GetResult();
                if (result)
                {
                    activeCount++;
                }
            }
            return activeCount;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override void CleanupProcessedFiles(int retentionPeriod)
    {
        try
        {
            // The retention period goes straight to the helper; failures are logged and rethrown
            // to the caller.
            LuxSciHelper.DeleteExpiredImportedFiles(this, retentionPeriod);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Unlike cleanup, errors here are logged and not rethrown, so the caller sees deactivation
    /// complete even when template deletion fails. A null execution is ignored.
    /// </summary>
    public override void DeactivateChannelExecution(ChannelExecution channelExecution)
    {
        try
        {
            if (channelExecution == null)
            {
                return;
            }

            LuxSciHelper.DeleteExpiredTemplates(this, channelExecution.ChannelExecutionID);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    public override bool IsConnectivityTestSupported => true;

    public override IConnectivityTester GetConnectivityTester()
    {
        // Each call returns a new tester that is given this channel.
        return new ConnectivityTesterLuxSci(this);
    }

    /// <summary>
    /// Starts from the base attribute list and appends the field of each attribute-backed custom
    /// header, so the values those headers read are exported with the contact data. Headers that
    /// use fixed text, or whose field is unset, add nothing.
    /// </summary>
    public override OrderedCollection<Shared.ExportAttribute> GetChannelAttributeList(string opsConnection, DatabaseObjects.IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
    {
        try
        {
            var result = base.GetChannelAttributeList(
                opsConnection,
                resolutionLevel,
                contactIDAttribute,
                offerContext,
                contactKey);

            if (this.CustomHeaders?.Any() == true)
            {
                foreach (var customHeader in this.CustomHeaders)
                {
                    if (customHeader.UseAttribute && customHeader.CustomHeaderField != null)
                    {
                        Shared.ExportTemplate.AddNewExportAttribute(result, customHeader.CustomHeaderField, false);
                    }
                }
            }

            return result;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    #region Data Sync

    public override bool SupportsDataSynchronisation => true;

    /// <summary>
    /// The import fills updatedData, and the send-level update then consumes it. The two steps sit
    /// in separate try blocks, so the order matters: the update always runs after the import,
    /// whether or not the import failed.
    /// </summary>
    public override void SynchroniseData(
        InteractionWorkflowDataContext dataContext,
        ConnectionStrings connectionStrings,
        Resonance.DatabaseMapping.DatabaseAdapterObjects databaseObjects,
        List<ChannelExecution> activeFulfillmentActivities,
        string suppressionTable,
        XElement taskDetails)
    {
        // This starts as an empty dictionary so the update below always has one. Because it is
        // passed as out, after a failed import it holds whatever the helper assigned before
        // throwing, or this empty dictionary if nothing was assigned.
        var updatedData = new Dictionary<int, EmailMetric>();

        Exception importException = null;
        try
        {
            LuxSciHelper.ImportEmailTrackingData(
                this,
                databaseObjects,
                suppressionTable,
                activeFulfillmentActivities,
                taskDetails,
                connectionStrings.OperationDatabase,
                dataContext,
                out updatedData);
        }
        catch (Exception exception)
        {
            // The exception is held rather than rethrown here so that the metric update below
            // still runs.
            importException = exception;

            LuxSciHelper.LogErrorMessage(this, PelneRex.Plugins.Globalization.Shared.FailedToImportLuxSciResults);
            LoggerHelper.HandleException(exception, "Business Error");
        }

        // If we get an exception from updating metrics, it's unfortunate, but other
        // than that the last import operation is probably still successful.
        try
        {
            LuxSciHelper.UpdateSendLevelReportingData(
                dataContext,
                this,
                databaseObjects,
                activeFulfillmentActivities,
                taskDetails,
                connectionStrings.OperationDatabase,
                updatedData);
        }
        catch (Exception exception)
        {
            LuxSciHelper.LogErrorMessage(this, PelneRex.Plugins.Globalization.Shared.FailedToUpdateLuxSciEmailMetrics);
            LoggerHelper.HandleException(exception, "Business Error");
        }

        // Throw any import exception, so that eventually the upstream process with
        // the sync task will be marked as failed.
        if (importException != null)
        {
            // Rethrowing the held exception object records this method as its throw point; the
            // original trace was already logged when it was caught.
            throw importException;
        }
    }
    #endregion

    protected override void SetDefaultScheduleDetails()
    {
        // Data sync starts unscheduled, with a 600-second (10-minute) polling interval and a
        // scheduled time of hour 1, minute 0.
        this._DataSynchronisationSchedule = new TaskScheduleDetails
        {
            ID = this.ID,
            IsScheduled = false,
            PollingIntervalSeconds = 600,
            ScheduledHour = 1,
            ScheduledMinute = 0
        };
    }

    /// <summary>
    /// Adds four channel-specific metrics after whatever the base flow's initial states already
    /// hold. Each ID is a fixed GUID, so every build of the flow gives the same metric the same
    /// identity.
    /// </summary>
    protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
    {
        var result = base.BuildChannelFulfillmentMetrics();

        // For the root channel state, add channel-specific RPA states.
        result.InitialStates.Add(
            new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.AnonymousSpam,
                Channel = this,
                ID = new Guid("0374fca9-30a7-424b-be20-6da164e0f226")
            });

        result.InitialStates.Add(
            new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.InQueue,
                Channel = this,
                ID = new Guid("c03fb8d7-147c-4b83-a823-0a62cc489187")
            });

        result.InitialStates.Add(
            new FulfillmentMetric()
            {
                Name = PelneRex.Plugins.Globalization.Shared.SpecificLinkClicks,
                Channel = this,
                ID = new Guid("f79018b3-14e4-47a7-9f2d-c7de80205de7")
            });

        // This name is a literal string rather than a globalized resource, as are Duplication Time
        // Window and No Data Available below.
        result.InitialStates.Add(
            new FulfillmentMetric()
            {
                Name = "Machine Opens",
                Channel = this,
                ID = new Guid("85036a0c-dff5-4a7c-8d39-04f6b675dabe")
            });

        return result;
    }

    /// <summary>
    /// Builds the state tree under the targeted state. Nine states hang directly from it, and spam,
    /// click-through and opened-not-clicked hang under opens, so those three are reached only
    /// through opens. Every ID is a fixed GUID, so rebuilding the tree keeps each state's identity.
    /// </summary>
    protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
    {
        var sent = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.Sent,
            DBFieldName = "Sent",
            StateType = eFulfillmentStateType.Delivery,
            ID = new Guid("434355dc-4c3d-4bfa-afed-bd398819164c")
        };
        var delivered = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.Delivered,
            DBFieldName = "Delivered",
            StateType = eFulfillmentStateType.Delivery,
            ID = new Guid("2558d7f1-2041-4068-9a84-d3b45779a501")
        };
        var spam = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.Spam,
            DBFieldName = "Spam",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("f569d38d-bdfe-42f4-b6bd-42c4f86b7cb7")
        };
        var softBounce = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.SoftBounce,
            DBFieldName = "SoftBounce",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("53a5a36e-ebe1-4404-a043-f6d99f282191")
        };
        // The variable is named hardBounce, but the state's name and DBFieldName are both
        // HardFail.
        var hardBounce = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.HardFail,
            DBFieldName = "HardFail",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("f952277d-5a60-4ba0-8b5b-fd68b87de93c")
        };
        var failed = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.Failed,
            DBFieldName = "Failed",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("54cdc549-85ba-4125-9d8a-08d7a09fe2b4")
        };

        var duplicate = new ChannelFulfillmentState()
        {
            Name = "Duplication Time Window",
            DBFieldName = "Duplicate",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("b1a3c7e2-6f48-4d91-a5b0-3e9d7c2f1a84")
        };

        var noDataAvailable = new ChannelFulfillmentState()
        {
            Name = "No Data Available",
            DBFieldName = "NoDataAvailable",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("aa660786-9260-434f-9ec1-1d9877dadedf")
        };

        // Click-through alone uses ClickThroughFulfillmentState; every other state in the tree is
        // a plain ChannelFulfillmentState.
        var click = new ClickThroughFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.ClickThrough,
            DBFieldName = "ClickThrough",
            StateType = eFulfillmentStateType.Delivery,
            ID = new Guid("58473547-fdbf-4085-9f74-a7da224b2852")
        };
        var opens = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.Open,
            DBFieldName = "Open",
            StateType = eFulfillmentStateType.Open,
            ID = new Guid("aea7d7d4-c0e2-4d56-8b73-df0062a5bae3")
        };
        // This state shares the Open DBFieldName with opens and is set apart from it by
        // IsExcludeState.
        var notOpens = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.NotOpened,
            DBFieldName = "Open",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("0cf58a73-83c0-4b36-8821-f4fb894936d2"),
            IsExcludeState = true
        };

        // This state shares the ClickThrough DBFieldName with click, is marked as an exclude state
        // and sits beside click under opens.
        var notClickedThrough = new ChannelFulfillmentState()
        {
            Name = PelneRex.Plugins.Globalization.Shared.OpenedNotClickedThrough,
            DBFieldName = "ClickThrough",
            StateType = eFulfillmentStateType.NotDelivered,
            ID = new Guid("6d29ef61-48bb-4e24-a39c-1281f3e4b3c2"),
            IsExcludeState = true
        };

        // FollowingStates keeps the order they are added in, so opens comes first, and spam, click
        // and not-clicked-through follow in that order under opens.
        targetedState.FollowingStates.Add(opens);
        targetedState.FollowingStates.Add(sent);
        targetedState.FollowingStates.Add(delivered);
        targetedState.FollowingStates.Add(softBounce);
        targetedState.FollowingStates.Add(hardBounce);
        targetedState.FollowingStates.Add(failed);
        targetedState.FollowingStates.Add(notOpens);
        targetedState.FollowingStates.Add(noDataAvailable);
        targetedState.FollowingStates.Add(duplicate);
        opens.FollowingStates.Add(spam);
        opens.FollowingStates.Add(click);
        opens.FollowingStates.Add(notClickedThrough);
    }

    #endregion
}
