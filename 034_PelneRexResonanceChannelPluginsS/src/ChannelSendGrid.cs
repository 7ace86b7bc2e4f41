using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.SendGrid;

using System.Web;

/// <summary>
/// The SendGrid Channel which allows communication with the Send Grid API to enable emails, creation and linking
/// of webhooks.
/// </summary>
public class ChannelSendGrid : ChannelEmailBase, ISendGridChannel, IChannelConnection, IPluginTrace
{
    #region Properties

    private string _webApiUrl = "";

    /// <summary>
    /// The base URL of the WebAPI including the trailing slash
    /// </summary>
    [SerializorProperty("wAu")]
    public string WebApiUrl
    {
        get { return _webApiUrl; }
        set
        {
            if (_webApiUrl == value)
                return;
            _webApiUrl = value;
            // This compares the incoming value, not the stored one, so only the exact relative
            // form maps to the default.
            if (string.Equals(value, "/sendgrid.com/api/", StringComparison.InvariantCultureIgnoreCase))
            {
                _webApiUrl = SendGridConstants.DefaultWebApiUrl.ToString();
            }
            // If _webApiUrl contains "sendgrid.com" as the host, reset it to the default URL
            if (Uri.TryCreate(value, UriKind.RelativeOrAbsolute, out var uri) && uri.IsAbsoluteUri &&
                string.Equals(uri.Host, "sendgrid.com", StringComparison.InvariantCultureIgnoreCase))
                _webApiUrl = SendGridConstants.DefaultWebApiUrl.ToString();
            RaisePropertyChanged(nameof(WebApiUrl));
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// The API Key used to authenticate with sendgrid.
    /// </summary>
    [SerializorProperty("aKy", Order = 2, IsEncryptionRequired = true)]
    public string ApiKeyLegacyUpgrade
    {
        set
        {
            // This is a write-only upgrade path for the older "aKy" key. It runs before or after
            // "pAKy" depending on Order: 1 loads the encryptor first, then 2 overwrites its clear
            // text if an old value exists. The getter returns null so the old form is never
            // written out again.
            if (value == null)
            {
                return;
            }

            this.APIKey.ClearTextPassword = value;
            // The upgraded value is held as clear text with encryption turned off on the
            // encryptor.
            this.APIKey.IsEncryptionRequired = false;
        }

        get
        {
            return null;
        }
    }

    /// <summary>
    /// The API Key used to authenticate with sendgrid.
    /// </summary>
    [SerializorProperty("pAKy", Order = 1)]
    public PasswordEncryptor APIKey
    {
        get
        {
            // The encryptor is created lazily with this channel as its parent, so APIKey is never
            // null when read.
            return this._apiKey ??= new PasswordEncryptor { Parent = this };
        }
        set
        {
            if (this._apiKey == value)
            {
                return;
            }

            // This detaches the outgoing encryptor from this parent before attaching the new one,
            // so only the current instance points back to this channel.
            if (this._apiKey != null)
            {
                this._apiKey.Parent = null;
            }

            this._apiKey = value;

            if (this._apiKey != null)
            {
                this._apiKey.Parent = this;
            }

            this.RaisePropertyChanged(nameof(this.APIKey));
        }
    }


    private PasswordEncryptor _apiKey;

    private string _apiKeyId;

    /// <summary>
    /// The API Key ID used to authenticate with sendgrid
    /// </summary>
    [SerializorProperty("aKi")]
    public string APIKeyID
    {
        get { return _apiKeyId; }
        set
        {
            if (value == _apiKeyId)
                return;
            _apiKeyId = value;
            RaisePropertyChanged(nameof(APIKeyID));
        }
    }

    private bool _removeDefaultTextFooter = false;

    /// <summary>
    /// Indicates whether to remove the default footer in the text-only content
    /// </summary>
    [SerializorProperty("aDTF")]
    public bool RemoveDefaultTextFooter
    {
        get { return _removeDefaultTextFooter; }
        set
        {
            if (_removeDefaultTextFooter == value)
                return;
            _removeDefaultTextFooter = value;
            RaisePropertyChanged(nameof(RemoveDefaultTextFooter));
            ValidationStateChanged();
        }
    }

    private string _callBackUrl;

    /// <summary>
    /// The Call Back URL of the service where notifications are to be sent
    /// </summary>
    [SerializorProperty("cU")]
    public string CallBackURL
    {
        get { return _callBackUrl; }
        set
        {
            if (_callBackUrl == value)
                return;
            _callBackUrl = value;
            RaisePropertyChanged(nameof(CallBackURL));
            ValidationStateChanged();
        }
    }

    private bool _isSmtpEnabled;

    /// <summary>
    /// Indicates whether SMTP is enabled or not
    /// </summary>
    [SerializorProperty("iSe")]
    public bool IsSmtpEnabled
    {
        get { return _isSmtpEnabled; }
        set
        {
            if (_isSmtpEnabled == value)
                return;
            _isSmtpEnabled = value;
            RaisePropertyChanged(nameof(IsSmtpEnabled));
        }
    }

    private string _smtpServer;

    /// <summary>
    /// The SMTP server address.
    /// </summary>
    [SerializorProperty("sSv")]
    public string SMTPServer
    {
        get { return _smtpServer; }
        set
        {
            if (_smtpServer == value)
                return;
            _smtpServer = value;
            RaisePropertyChanged(nameof(SMTPServer));
            ValidationStateChanged();
        }
    }

    private int _smtpPort;

    /// <summary>
    /// The SMTP port to connect to the SMTP API with
    /// </summary>
    [SerializorProperty("sPt")]
    public int SMTPPort
    {
        get { return _smtpPort; }
        set
        {
            if (_smtpPort == value)
                return;
            _smtpPort = value;
            RaisePropertyChanged(nameof(SMTPPort));
            ValidationStateChanged();
        }
    }

    private string _smtpUserName;

    /// <summary>
    /// Gets or sets smtp user name
    /// </summary>
    [SerializorProperty("sUn")]
    public string SmtpUserName
    {
        get { return _smtpUserName; }

        set
        {
            if (_smtpUserName == value)
            {
                return;
            }

            _smtpUserName = value;
            RaisePropertyChanged(nameof(SmtpUserName));
        }
    }

    private int _smtpTimeout;

    /// <summary>
    /// Designates the timeout (in milliseconds) when sending a message; the default value is 100 seconds.
    /// </summary>
    [SerializorProperty("sPm")]
    public int SMTPTimeout
    {
        get { return _smtpTimeout; }
        set
        {
            if (_smtpTimeout == value)
                return;
            _smtpTimeout = value;
            // Zero is replaced by the configured default. A second assignment of 0 after that is
            // not equal to the default, so it resets again rather than being stored.
            if (_smtpTimeout == 0)
            {
                _smtpTimeout = AppSettingsConfig.Plugins.SendGrid.DefaultSMTPTimeoutInMilliseconds;
            }
            RaisePropertyChanged(nameof(SMTPTimeout));
            ValidationStateChanged();
        }
    }

    private bool _useSmtpRelay;

    /// <summary>
    /// Indicates whether to use the Relay service or Web API to send emails
    /// </summary>
    [SerializorProperty("sPy")]
    public bool UseSMTPRelay
    {
        get { return _useSmtpRelay; }
        set
        {
            if (_useSmtpRelay == value)
                return;
            _useSmtpRelay = value;
            RaisePropertyChanged(nameof(UseSMTPRelay));
            ValidationStateChanged();
        }
    }

    private int _maxRecipientsPerMessage;

    /// <summary>
    /// The maximum recipients that can be included in an SMTP Relay message
    /// </summary>
    [SerializorProperty("mRpM")]
    public int MaxRecipientsPerMessage
    {
        get { return _maxRecipientsPerMessage; }
        set
        {
            if (_maxRecipientsPerMessage == value)
                return;
            _maxRecipientsPerMessage = value;
            // Zero maps to the configured recipients-per-batch default. Validation still requires
            // a final value of 1000-10000.
            if (_maxRecipientsPerMessage == 0)
            {
                _maxRecipientsPerMessage = AppSettingsConfig.Plugins.SendGrid.DefaultRecipientsPerBatch;
            }
            RaisePropertyChanged(nameof(MaxRecipientsPerMessage));
            ValidationStateChanged();
        }
    }

    private int _maxSendThresholds;

    /// <summary>
    /// Maximum number of times that import is doneb when processing send files.
    /// </summary>
    [SerializorProperty("mxT")]
    public int MaxSendThresholds
    {
        get
        {
            return _maxSendThresholds;
        }
        set
        {
            if (_maxSendThresholds == value)
            {
                return;
            }

            _maxSendThresholds = value;
            this.RaisePropertyChanged(nameof(MaxSendThresholds));
        }
    }

    private SmtpRelayAuthenticationType _relayServiceAuthenticationType;

    /// <summary>
    /// The type of authentication used to connect to the Relay Service
    /// </summary>
    [SerializorProperty("sSA")]
    public SmtpRelayAuthenticationType RelayServiceAuthenticationType
    {
        get { return _relayServiceAuthenticationType; }
        set
        {
            if (_relayServiceAuthenticationType == value)
                return;
            _relayServiceAuthenticationType = value;
            RaisePropertyChanged(nameof(RelayServiceAuthenticationType));
            ValidationStateChanged();
        }
    }

    private string _smtpRelayUsername;

    /// <summary>
    /// The username of the account used to connect to the Relay service
    /// </summary>
    [SerializorProperty("sPe")]
    public string SMTPRelayUsername
    {
        get { return _smtpRelayUsername; }
        set
        {
            if (_smtpRelayUsername == value)
                return;
            _smtpRelayUsername = value;
            RaisePropertyChanged(nameof(SMTPRelayUsername));
            ValidationStateChanged();
        }
    }


    /// <summary>
    /// Gets or sets API key for SMTP relay host.
    /// </summary>
    [SerializorProperty("sPd", Order = 2)]
    public string SmtpRelayPasswordLegacyUpgrade
    {
        set
        {
            if (value == null)
            {
                return;
            }

            // This is the legacy "sPd" upgrade, the same as ApiKeyLegacyUpgrade. Order 2 makes it
            // overwrite whatever "pSpD" loaded.
            SMTPRelayPassword.ClearTextPassword = value;
            SMTPRelayPassword.IsEncryptionRequired = false;
        }
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Password for the account used to connect to the Relay service
    /// </summary>
    [SerializorProperty("pSpD", Order = 1)]
    public PasswordEncryptor SMTPRelayPassword
    {
        get
        {
            return this._smtpRelayPassword ??= new PasswordEncryptor { Parent = this };
        }
        set
        {
            if (this._smtpRelayPassword == value)
            {
                return;
            }

            if (this._smtpRelayPassword != null)
            {
                this._smtpRelayPassword.Parent = null;
            }

            this._smtpRelayPassword = value;

            if (this._smtpRelayPassword != null)
            {
                this._smtpRelayPassword.Parent = this;
            }

            this.RaisePropertyChanged(nameof(this.SMTPRelayPassword));
            ValidationStateChanged();
        }
    }

    private PasswordEncryptor _smtpRelayPassword;

    private bool _disabledClickTrack = false;

    /// <summary>
    /// Disables the inclusion of in-line HTML content to track clicks. When this is true, click tracking is not applied.
    /// </summary>
    [SerializorProperty("dCT")]
    public bool DisabledClickTrack
    {
        get { return _disabledClickTrack; }
        set
        {
            if (_disabledClickTrack == value)
                return;
            _disabledClickTrack = value;
            RaisePropertyChanged(nameof(DisabledClickTrack));
            ValidationStateChanged();
        }
    }

    private bool _disabledOpenTrack = false;

    /// <summary>
    /// Indicates whether in-line HTML content to track opens is disabled. When this is true, open tracking is not applied.
    /// </summary>
    [SerializorProperty("dOT")]
    public bool DisabledOpenTrack
    {
        get { return _disabledOpenTrack; }
        set
        {
            if (_disabledOpenTrack == value)
                return;
            _disabledOpenTrack = value;
            RaisePropertyChanged(nameof(DisabledOpenTrack));
            ValidationStateChanged();
        }
    }

    private int _channelSyncImportFileCount;

    /// <summary>
    /// THe maximum number of event files to download from the external location and add to the download location.
    /// </summary>
    [SerializorProperty("cSIFC")]
    public int ChannelSyncImportFileCount
    {
        get { return _channelSyncImportFileCount; }
        set
        {
            if (_channelSyncImportFileCount == value)
                return;
            // A serialized zero is ignored so the configured default set in the constructor
            // survives loading. An explicit zero outside deserialization is stored and then fails
            // validation (the value must be at least 10).
            if (value == 0 && IsDeserializing)
            {
                return;
            }
            _channelSyncImportFileCount = value;
            RaisePropertyChanged(nameof(ChannelSyncImportFileCount));
            ValidationStateChanged();
        }
    }

    private int _eventImportBatchSize;

    /// <summary>
    /// Gets or sets the number of events in the batch of events that are loaded into the database and committed.
    /// </summary>
    [SerializorProperty("eIBs")]
    public int EventImportBatchSize
    {
        get { return _eventImportBatchSize; }
        set
        {
            if (_eventImportBatchSize == value)
                return;
            // A serialized zero keeps the constructor default. An explicit zero is stored and then
            // fails the 5000-20000 check.
            if (value == 0 && IsDeserializing)
            {
                return;
            }
            _eventImportBatchSize = value;
            RaisePropertyChanged(nameof(EventImportBatchSize));
            ValidationStateChanged();
        }
    }

    private bool _saveMailMerge;

    /// <summary>
    /// An existing mail merge will not be regenerated. Instead we use the one that has already been saved to disk
    /// </summary>
    [SerializorProperty("sMF")]
    public bool SaveMailMerge
    {
        get => this._saveMailMerge;
        set
        {
            if (this._saveMailMerge == value)
            {
                return;
            }

            this._saveMailMerge = value;
            RaisePropertyChanged(nameof(SaveMailMerge));
        }
    }

    private bool _useCampaignCategory;

    /// <summary>
    /// Designates whether the client program wants to include campaign categories with their messages.
    /// </summary>
    [SerializorProperty("uCC")]
    public bool UseCampaignCategory
    {
        get { return _useCampaignCategory; }
        set
        {
            if (_useCampaignCategory == value)
                return;
            _useCampaignCategory = value;
            RaisePropertyChanged(nameof(UseCampaignCategory));
        }
    }

    private CategoryNameConfiguration _currentCategoryNameConfiguration;

    /// <summary>
    /// The category name configuration that provides the inserts available to the custom format category names.
    /// </summary>
    public CategoryNameConfiguration CurrentCategoryNameConfiguration
    {
        get
        {
            // The getter creates and starts monitoring a configuration on first read, so it never
            // returns null. This relies on later reads going through the same field.
            if (_currentCategoryNameConfiguration != null) return _currentCategoryNameConfiguration;
            _currentCategoryNameConfiguration = new CategoryNameConfiguration();
            MonitorChildObjectEditStatusEvents(_currentCategoryNameConfiguration);
            MonitorChildObjectValidationStatusEvents(_currentCategoryNameConfiguration);
            return _currentCategoryNameConfiguration;
        }
        set
        {
            if (_currentCategoryNameConfiguration == value)
                return;

            // This stops listening to the old configuration before swapping it, so edit and
            // validation events come only from the current child.
            if (_currentCategoryNameConfiguration != null)
            {
                UnmonitorChildObjectEditStatusEvents(_currentCategoryNameConfiguration);
                UnmonitorChildObjectValidationStatusEvents(_currentCategoryNameConfiguration);
            }

            _currentCategoryNameConfiguration = value;

            if (_currentCategoryNameConfiguration != null)
            {
                MonitorChildObjectEditStatusEvents(_currentCategoryNameConfiguration);
                MonitorChildObjectValidationStatusEvents(_currentCategoryNameConfiguration);
            }

            RaisePropertyChanged(nameof(CurrentCategoryNameConfiguration));
        }
    }

    private ObservableCollection<TextBuilder> _customFormatCategoryNames;

    /// <summary>
    /// The custom formatted category names which will be chosen at random per message. Used the CurrentCategoryNameConfiguration
    /// to help show the inserts available to the user.
    /// </summary>
    [SerializorProperty("cFCN")]
    public ObservableCollection<TextBuilder> CustomFormatCategoryNames
    {
        get { return _customFormatCategoryNames; }
        set
        {
            if (_customFormatCategoryNames == value)
                return;
            _customFormatCategoryNames = value;

            RaisePropertyChanged(nameof(CustomFormatCategoryNames));
        }
    }

    private ContentManagementFolderSerializor _eventsExternalFolder;

    /// <summary>
    /// Contains information about the external content management integration to use for importing events from.
    /// </summary>
    [SerializorProperty("ePF")]
    public ContentManagementFolderSerializor EventsExternalFolder
    {
        get
        {
            return _eventsExternalFolder;
        }
        set
        {
            if (_eventsExternalFolder == value)
                return;
            _eventsExternalFolder = value;
            RaisePropertyChanged(nameof(EventsExternalFolder));
        }
    }

    private ContentManagementConnectorRoot _eventsExternalRootFolder;

    /// <summary>
    /// The current connector root folder in case it's is updated and then react to it.
    /// </summary>
    public ContentManagementConnectorRoot EventsExternalRootFolder
    {
        get
        {
            return _eventsExternalRootFolder;
        }
        set
        {
            if (_eventsExternalRootFolder == value)
                return;
            _eventsExternalRootFolder = value;
            // The false argument passes a flag to RaisePropertyChanged that the plain name-only
            // overload does not. This property is not serialized.
            RaisePropertyChanged(this, nameof(EventsExternalRootFolder), false);
        }
    }


    private string _eventsExternalRootFolderId;
    /// <summary>
    /// The connector root folder id.
    /// </summary>
    [SerializorProperty("ePi")]
    public string EventsExternalRootFolderId
    {
        get
        {
            return _eventsExternalRootFolderId;
        }
        set
        {
            if (_eventsExternalRootFolderId == value)
                return;
            _eventsExternalRootFolderId = value;
            RaisePropertyChanged(nameof(EventsExternalRootFolderId));
        }
    }

    private string _eventsExternalFolderFormattedName;
    /// <summary>
    /// The current connector root folder formatted name
    /// </summary>
    public string EventsExternalFolderFormattedName
    {
        get
        {
            return _eventsExternalFolderFormattedName;
        }
        set
        {
            if (_eventsExternalFolderFormattedName == value)
                return;
            _eventsExternalFolderFormattedName = value;
            RaisePropertyChanged(this, nameof(EventsExternalFolderFormattedName), false);
        }
    }

    private ContentManagementConnectorRoot _mailMergeExternalRootFolder;

    /// <summary>
    /// The current connector root folder in case it's is updated and then react to it.
    /// </summary>
    public ContentManagementConnectorRoot MailMergeExternalRootFolder
    {
        get
        {
            return this._mailMergeExternalRootFolder;
        }
        set
        {
            if (this._mailMergeExternalRootFolder == value)
                return;
            this._mailMergeExternalRootFolder = value;
            this.RaisePropertyChanged(this, nameof(MailMergeExternalRootFolder), false);
        }
    }

    private ContentManagementFolderSerializor _mailMergeExternalFolder;

    /// <summary>
    /// Contains information about the external content management integration to use for mail merge files.
    /// </summary>
    [SerializorProperty("mef")]
    public ContentManagementFolderSerializor MailMergeExternalFolder
    {
        get
        {
            return _mailMergeExternalFolder;
        }
        set
        {
            if (_mailMergeExternalFolder == value)
                return;
            _mailMergeExternalFolder = value;
            RaisePropertyChanged(nameof(MailMergeExternalFolder));
        }
    }

    private string _mailMergeExternalFolderId;
    /// <summary>
    /// The connector root folder id.
    /// </summary>
    [SerializorProperty("meI")]
    public string MailMergeExternalFolderId
    {
        get
        {
            return _mailMergeExternalFolderId;
        }
        set
        {
            if (_mailMergeExternalFolderId == value)
                return;
            _mailMergeExternalFolderId = value;
            RaisePropertyChanged(nameof(MailMergeExternalFolderId));
        }
    }

    private string _mailMergeExternalFolderFormattedName;
    /// <summary>
    /// The current connector root folder formatted name
    /// </summary>
    public string MailMergeExternalFolderFormattedName
    {
        get
        {
            return _mailMergeExternalFolderFormattedName;
        }
        set
        {
            if (_mailMergeExternalFolderFormattedName == value)
                return;
            _mailMergeExternalFolderFormattedName = value;
            RaisePropertyChanged(this, nameof(MailMergeExternalFolderFormattedName), false);
        }
    }

    private int _apiRateLimitMaximumRetry;

    /// <summary>
    /// Number of times to retry until the request succeeds or fails when API Rate limit has exceeded
    /// </summary>
    [SerializorProperty("aRLM")]
    public int ApiRateLimitMaximumRetry
    {
        get
        {
            return _apiRateLimitMaximumRetry;
        }
        set
        {
            if (_apiRateLimitMaximumRetry == value)
                return;
            _apiRateLimitMaximumRetry = value;
            RaisePropertyChanged(nameof(ApiRateLimitMaximumRetry));
        }
    }

    private string _emailUnsubscribe;

    /// <summary>
    /// An Email address in the format "email@domain.com" where the user can unsubscribe someone by sending an email to
    /// this address.
    /// </summary>
    [SerializorProperty("eUsb")]
    public string EmailUnsubscribe
    {
        get { return _emailUnsubscribe; }
        set
        {
            if (_emailUnsubscribe == value)
                return;
            _emailUnsubscribe = value;
            RaisePropertyChanged(nameof(EmailUnsubscribe));
        }
    }

    private string _emailUnsubscribeSubject;

    /// <summary>
    /// An optional subject for an email sent to the provided EmailUnsubscribe email address that would cause the contact
    /// to become unsubscribed
    /// </summary>
    [SerializorProperty("eUs")]
    public string EmailUnsubscribeSubject
    {
        get { return _emailUnsubscribeSubject; }
        set
        {
            if (_emailUnsubscribeSubject == value)
                return;
            _emailUnsubscribeSubject = value;
            RaisePropertyChanged(nameof(EmailUnsubscribeSubject));
        }
    }

    private string _webUnsubscribe;

    /// <summary>
    /// A link to a web page where a user can click to become automatically unsubscribed
    /// </summary>
    [SerializorProperty("wUsb")]
    public string WebUnsubscribe
    {
        get { return _webUnsubscribe; }
        set
        {
            if (_webUnsubscribe == value)
                return;
            _webUnsubscribe = value;
            RaisePropertyChanged(nameof(WebUnsubscribe));
        }
    }

    private bool _useSecondaryPassword;
    /// <summary>
    /// Indicates whether to use secondary password for the csv files
    /// </summary>
    [SerializorProperty("uSp")]
    public bool UseSecondaryPassword
    {
        get
        {
            return this._useSecondaryPassword;
        }
        set
        {
            if (this._useSecondaryPassword == value)
            {
                return;
            }

            this._useSecondaryPassword = value;
            this.RaisePropertyChanged(nameof(UseSecondaryPassword));
        }
    }

    /// <summary>
    /// Gets or sets secondary password for the csv files
    /// </summary>
    [SerializorProperty("sSp")]
    public PasswordEncryptor SecondaryPassword
    {
        get
        {
            return this._secondaryPassword ??= new PasswordEncryptor { Parent = this };
        }
        set
        {
            if (this._secondaryPassword == value)
            {
                return;
            }

            if (this._secondaryPassword != null)
            {
                this._secondaryPassword.Parent = null;
            }

            this._secondaryPassword = value;

            if (this._secondaryPassword != null)
            {
                this._secondaryPassword.Parent = this;
            }

            this.RaisePropertyChanged(nameof(this.SecondaryPassword));
        }
    }

    private PasswordEncryptor _secondaryPassword;

    private ObservableCollection<CustomHeader> _customHeaders;
    /// <summary>
    /// Gets or sets the list of custom headers
    /// </summary>
    [SerializorProperty("cH", PropogateSaveStatus = true)]
    public ObservableCollection<CustomHeader> CustomHeaders
    {
        get { return _customHeaders; }
        set
        {
            if (_customHeaders == value)
                return;
            // This moves the CollectionChanged handler from the old collection to the new one.
            // Items already in an assigned collection are not individually monitored; only items
            // added later are.
            if (_customHeaders != null)
            {
                _customHeaders.CollectionChanged -= CustomHeadersCollectionChanged;
            }
            _customHeaders = value;
            if (_customHeaders != null)
            {
                _customHeaders.CollectionChanged += CustomHeadersCollectionChanged;
            }
            RaisePropertyChanged(nameof(CustomHeaders));
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ChannelSendGrid"/> class.
    /// </summary>
    public ChannelSendGrid() : base()
    {
        this._removeDefaultTextFooter = false;
        var sendGridSettings = AppSettingsConfig.Plugins.SendGrid;
        _webApiUrl = SendGridConstants.DefaultWebApiUrl.ToString();
        _smtpServer = "smtp.sendgrid.net";
        _smtpPort = 587;
        _smtpUserName = "apikey";
        _smtpTimeout = sendGridSettings.DefaultSMTPTimeoutInMilliseconds;
        _maxRecipientsPerMessage = sendGridSettings.DefaultRecipientsPerBatch;
        _maxSendThresholds = 10;
        _channelSyncImportFileCount = sendGridSettings.DefaultChannelSyncImportFileCount;
        _eventImportBatchSize = sendGridSettings.DefaultEventImportBatchSize;
        _apiRateLimitMaximumRetry = 15;
        _customFormatCategoryNames = new ObservableCollection<TextBuilder>();
        RequestTimeout = sendGridSettings.DefaultRequestTimeoutInMinutes;
        // This goes through the setter, unlike the other fields, so change notification and
        // validation fire during construction.
        this.RelayServiceAuthenticationType = SmtpRelayAuthenticationType.Anonymous;
        // Assigning through the setter attaches edit and validation monitoring to the initial
        // configuration.
        this.CurrentCategoryNameConfiguration = new CategoryNameConfiguration();
        // One-click unsubscribe defaults to on for new channels. Deserialized channels take the
        // stored value.
        _useUnsubscribeOneClick = true;
    }

    #endregion

    /// <summary>
    /// Generate a list-unsubscribe header value with the given parameters
    /// The complete specification of the list-unsubscribe standard is available here: https://datatracker.ietf.org/doc/html/rfc2369
    /// </summary>
    /// <returns>A string that can be set as the List-Unsubscribe Custom Header based on predefined rules</returns>
    public string GetListUnsubscribe()
    {
        try
        {
            StringBuilder unsubscribe = new StringBuilder(128);
            bool emailUnsubscribeSupplied = !String.IsNullOrEmpty(this.EmailUnsubscribe);

            if (emailUnsubscribeSupplied)
            {
                StringBuilder emailUnsubscribe = new StringBuilder(this.EmailUnsubscribe);

                if (!String.IsNullOrEmpty(this.EmailUnsubscribeSubject))
                {
                    emailUnsubscribe.AppendFormat("?subject={0}", this.EmailUnsubscribeSubject);
                }

                //Note that this does not encapsulate the string in quote marks. The recommendation is for each FQDN is to only be provided once per list.
                //Online methods state to surround the value in quotes for better compliance with various SMTP servers.
                //Receiver support isn't great, see: https://dmarcian.com/support-for-list-unsubscribe/#list-unsubscribe-method-encapsulation
                //DKIM does not include the header values surrounded in quote marks
                unsubscribe.AppendFormat("<mailto:{0}>", emailUnsubscribe);
            }

            if (!String.IsNullOrEmpty(this.WebUnsubscribe))
            {

                if (emailUnsubscribeSupplied)
                {
                    //Multiple URIs are supported, comma separate values.
                    unsubscribe.Append(", ");
                }

                unsubscribe.AppendFormat("<{0}>", this.WebUnsubscribe);
            }
            // When neither address nor URL is set, this returns an empty string.
            return unsubscribe.ToString();
        }
       catch (Exception e)
       {
           LoggerHelper.HandleException(e);
           throw;
       }
    }

    #region SendGrid Category (Campaigns) Methods

    /// <summary>
    /// Propagate the edit satus of the CustomFormatCategoryNames ObservableCollection
    /// </summary>
    public void PropagateCustomFormatCategoryNamesEditStatus()
    {
        RaisePropertyChanged(nameof(CustomFormatCategoryNames));
    }

    /// <summary>
    /// Applies the current category name configuration as context to each custom format category name.
    /// </summary>
    public void RefreshTextBuilder()
    {
        try
        {
            // Nothing happens when there are no custom names. Exceptions are logged and swallowed
            // here, unlike the other methods, which rethrow.
            if (CurrentCategoryNameConfiguration == null || CustomFormatCategoryNames?.Any() != true)
            {
                return;
            }

            foreach (var customFormatCategoryName in CustomFormatCategoryNames)
            {
                CurrentCategoryNameConfiguration?.SetContext(customFormatCategoryName);
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e);
        }
    }


    #endregion

    void CustomHeadersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Only Add and Remove hook or unhook item edit monitoring. Replace and Reset actions still
        // propagate status but leave item subscriptions unchanged.
        if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
        {
            foreach (CustomHeader newObj in e.NewItems)
            {
                MonitorChildObjectEditStatusEvents(newObj);
            }
        }
        if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
        {
            foreach (CustomHeader oldObj in e.OldItems)
            {
                UnmonitorChildObjectEditStatusEvents(oldObj);
            }
        }

        PropogateEditStatus();
        ValidationStateChanged();
    }

    /// <summary>
    /// Creates a new instance of the action an channel will instance when an action is deployed.
    /// </summary>
    /// <returns>The action instance to use for connecting to this channel.</returns>
    public override IActionInstance GetActionInstance()
    {
        return new ActionInstanceSendGrid();
    }

    /// <summary>
    /// Indicates that this channel can be tested for seeds.
    /// </summary>
    public override bool SupportsSeeds => true;

    /// <summary>
    /// Gets the label to show for this channel.
    /// </summary>
    public override string ChannelLabel => "SendGrid";

    /// <summary>
    /// Indicates the delivery method provided by this channel. Used in determining which channels are suitable
    /// for a workflow.
    /// </summary>
    public override string DeliveryMethod => "Email";

    /// <summary>
    /// Indicates that the channel supports BCCing messages.
    /// </summary>
    public override bool IsBCCSupported => true;

    /// <summary>
    /// Indicates that it's possible to direct the database offer instance this channel uses to use the same purpose
    /// as the underlying offers.
    /// </summary>
    public override bool IsUseChannelDefaultPurposeSupported => true;

    /// <summary>
    /// Indicates whether the channel requires a template to be used.
    /// </summary>
    public override bool RequiresTemplate => true;

    /// <summary>
    /// Indicates whether the channel supports sharing email content to an external page.
    /// </summary>
    public override bool IsSharingEmailContentSupported => false;

    /// <summary>
    /// Indicates whether the channel supports forwarding a message from one contact to another.
    /// </summary>
    public override bool IsForwardToAFriendSupported => false;

    /// <summary>
    /// Indicates whether the channel supports URL dynamic attributes that can be used to hosting resources such as images
    /// on remote servers.
    /// </summary>
    public override bool IsImageHostingSupported => false;

    /// <summary>
    /// Indicates the key attribute for the external web adaptor to show the user when enabled.
    /// </summary>
    public override IAttribute ContactKey => EmailAddressField;

    /// <summary>
    /// Indicates that this channel can support dynamic sender addresses by supporting an "Email Address" attribute.
    /// </summary>
    public override bool IsDynamicSenderAddressSupported => true;

    /// <summary>
    /// Indicates whether the channel supports scheduling the delivery of offers.
    /// </summary>
    public override bool IsDeliverySchedulingSupported => false;

    /// <summary>
    /// This property indicates that these channels can be used with the HTML Web Adaptor
    /// (that can then be used as part of a landing page or microsite)
    /// </summary>
    public override bool IsWebAdaptorSupported => true;

    /// <summary>
    /// Indicates that the channel supports resubscribing contacts.
    /// </summary>
    public override bool IsResubscribeSupported => true;

    /// <summary>
    /// Indicates whether tracing is supported for the channel.
    /// </summary>
    public override bool IsEnableTraceSupported => true;

    /// <summary>
    /// Indicates whether we should support request timeout for the channel.
    /// </summary>
    public override bool IsRequestTimeoutSupported => true;

    /// <summary>
    /// Indicates whether the channel has Reply To Address field.
    /// </summary>
    public override bool IsReplyToAddressSupported => true;

    /// <summary>
    /// Indicates whether the channel has Reply To Name dynamic attribute field.
    /// </summary>
    public override bool IsDynamicReplyToNameSupported => true;

    /// <summary>
    /// Indicates whether the channel supports data transfer.
    /// </summary>
    public override bool IsDataTransferActivitySupported => true;

    /// <summary>
    /// Indicates whether a single personalize content can be generated for the batch of contacts.
    /// </summary>
    public override bool GenerateSinglePersonalizeContentForBatch => true;

    /// <summary>
    /// Indicates whether the channel generates a mail merge file. Later this file will be uploaded to SendGrid in Mail Merge scenarios.
    /// </summary>
    public override bool IsMailMergeFilesGenerationSupported => true;

    /// <summary>
    /// Indicates whether the channel will upload a personalize content to SendGrid.
    /// </summary>
    public override bool IsPersonalizeContentSendQueueSupported => true;

    /// <summary>
    /// Indicates whether to support RegionLanguageCode attribute for the channel
    /// </summary>
    public override bool IsRegionLanguageCodeAttributeSupported => true;

    /// <summary>
    /// Resubscribes contacts
    /// </summary>
    /// <param name="contactKeys">The contact keys more like email addresses</param>
    /// <returns>The number of contacts reinstated</returns>
    public override int Resubscribe(List<string> contactKeys)
    {
        try
        {
            return SendGridHelper.ResubscribeEmails(this, contactKeys);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e);
            throw;
        }
    }

    /// <summary>
    /// Fixes up any deserialization issues that might not have been resolved after object model deserialization.
    /// </summary>
    protected override void AfterObjectDeserialization()
    {
        // This clamps legacy or missing values into range: a retry count of 0 or above 15 becomes
        // 15. Values 1-4 are kept and then fail validation (5-15).
        var apiRateLimitMaximumRetry = _apiRateLimitMaximumRetry;
        if (apiRateLimitMaximumRetry > 15 || apiRateLimitMaximumRetry == 0)
        {
            _apiRateLimitMaximumRetry = 15;
        }
        // A send threshold of 0 becomes the default 10, which also sits at the validation maximum.
        if (_maxSendThresholds == 0)
        {
            _maxSendThresholds = 10;
        }
        // An empty SMTP user name falls back to "apikey", the same value the constructor sets.
        if (string.IsNullOrEmpty(_smtpUserName))
        {
            _smtpUserName = "apikey";
        }


    }

    /// <summary>
    /// Creates a new data transfer offer.
    /// </summary>
    /// <returns>The offer.</returns>
    public override IOfferTemplate CreateEmptyOfferTemplate()
    {
        return new SendGridDataTransferOffer();
    }

    /// <summary>
    /// Indicates whether the channel supports data callbacks.
    /// </summary>
    public override bool IsCallbackServiceSupported => true;

    /// <summary>
    /// Takes the raw data received from post-back services and returns an enumerable list of data to persist.
    /// </summary>
    /// <param name="source">The raw data as received from a callback service.</param>
    /// <returns>An enumerable list of objects that can be persisted to the events database.</returns>
    public override IEnumerable<IChannelCallbackServiceData> GetCallbackServiceData(string source)
    {
        try
        {
            // if the source json is empty, we don't track anything
            var result = new List<IChannelCallbackServiceData>();
            // A null or empty callback body produces an empty list rather than calling the parser.
            if (!String.IsNullOrEmpty(source))
            {
                result.AddRange(SendGridHelper.RetrieveRawEmailResults(source));
            }

            return result;
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e);
            throw;
        }
    }

    /// <summary>
    /// Returns the database table that is to be used to store callback service data into.
    /// </summary>
    /// <param name="queryGenerator">The query generator that wants to use the table.</param>
    /// <returns>The database table.</returns>
    public override DatabaseTable GetCallbackServiceDatabaseTable(IQueryGenerator queryGenerator)
    {
        return SendGridHelper.CreateSendGridEventDatabaseTable(queryGenerator, "SendGridEvents");
    }

    /// <summary>
    /// Indicates that this channel supports getting data from the client platform and downloading it to our local database.
    /// </summary>
    public override bool SupportsDataSynchronisation => true;

    /// <summary>
    /// Gets the default settings to apply to the data synchronisation schedule used to run data import jobs.
    /// </summary>
    protected override void SetDefaultScheduleDetails()
    {
        // Polling is every 600 seconds (10 minutes), and the schedule is off by default, with the
        // nominal time set to 01:00.
        _DataSynchronisationSchedule = new TaskScheduleDetails
        {
            ID = ID,
            IsScheduled = false,
            PollingIntervalSeconds = 600,
            ScheduledHour = 1,
            ScheduledMinute = 0
        };
    }
    private const int DEFAULT_PAGE_SIZE = 100;
    private const string FA_PAGE_SIZE = "faPageSize";
    private const string FA_PAGE_INDEX = "faPageIndex";

    /// <summary>
    /// Performs actual data synchronisation for this channel.
    /// </summary>
    /// <param name="dataContext">Server data context</param>
    /// <param name="connectionStrings">Client data context</param>
    /// <param name="databaseObjects">The database objects to use for custom fields, etc.</param>
    /// <param name="activeFulfillmentActivities">Active fulfillment activities in client</param>
    /// <param name="suppressionTable">Unsubscribe/suppression table</param>
    /// <param name="taskDetails">Additional details of task</param>
    public override void SynchroniseData(
        InteractionWorkflowDataContext dataContext,
        ConnectionStrings connectionStrings,
        DatabaseAdapterObjects databaseObjects,
        List<ChannelExecution> activeFulfillmentActivities,
        String suppressionTable,
        XElement taskDetails)
    {
        try
        {
            var activities = GetBatchFulfillmentActivities(activeFulfillmentActivities, taskDetails);
            SendGridHelper.ImportEmailTrackingData(dataContext, this, databaseObjects,
                 connectionStrings.OperationDatabase, suppressionTable, activities, out var exception);

            // The tracking import reports failure through an out parameter. Throwing here stops
            // the unsubscribe import from running after a failed event import.
            if (exception != null)
            {
                throw exception;
            }
            SendGridHelper.ImportUnsubscribes(this, activities, databaseObjects,
                 connectionStrings.OperationDatabase, suppressionTable, taskDetails);
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e);
            throw;
        }
    }

    /// <summary>
    /// Returns either the whole list or a page of it, depending on the stored page size and index.
    /// </summary>
    private static List<ChannelExecution> GetBatchFulfillmentActivities(List<ChannelExecution> activeFulfillmentActivities, XElement taskDetails)
    {
        try
        {
            // This picks one page of fulfillment activities per synchronisation run, keeping the
            // page size and next index as attributes on taskDetails. A null taskDetails throws
            // here.
            var faPageSizeAttr = taskDetails.Attribute(FA_PAGE_SIZE);
            var pageSize = DEFAULT_PAGE_SIZE;
            if (faPageSizeAttr != null && int.TryParse(faPageSizeAttr.Value, out var parsedPageSize))
            {
                pageSize = parsedPageSize;
            }

            if (faPageSizeAttr == null)
            {
                // The page size is written back only when the attribute is absent. A present but
                // unparsable value is left as it is, and the default of 100 is used for this run.
                taskDetails.SetAttributeValue(FA_PAGE_SIZE, pageSize);
            }

            // When the activities fit in one page, the same list instance is returned unreversed
            // and the page index is neither read nor written.
            if (activeFulfillmentActivities.Count <= pageSize)
            {
                return activeFulfillmentActivities;
            }

            // Reverses the caller's list in place, so the order seen by the caller changes and
            // alternates between calls on the same list. Paging below runs over the reversed
            // order.
            activeFulfillmentActivities.Reverse();

            XAttribute faPageIndexAttr = taskDetails.Attribute(FA_PAGE_INDEX);
            var pageIndex = 0;
            if (faPageIndexAttr != null && int.TryParse(faPageIndexAttr.Value, out var parsedPageIndex))
            {
                pageIndex = parsedPageIndex;
            }

            // The page index wraps to 0 once it reaches the list count. Example with 250
            // activities and page size 100: runs take items 0-99, 100-199, 200-249, and the fourth
            // run stores 300. The fifth run sees 300 >= 250, resets to 0 and stores 0, so that run
            // and the next one both start at 0.
            if (pageIndex >= activeFulfillmentActivities.Count)
            {
                pageIndex = 0;
                taskDetails.SetAttributeValue(FA_PAGE_INDEX, pageIndex);
            }
            else
            {
                // This stores the start of the next page in taskDetails, so the paging position
                // carries over to the next synchronisation run only if the caller persists the
                // element.
                taskDetails.SetAttributeValue(FA_PAGE_INDEX, pageIndex + pageSize);
            }

            return activeFulfillmentActivities.Skip(pageIndex).Take(pageSize).ToList();
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e);
            throw;
        }
    }

    /// <summary>
    /// Indicates whether the channel supports the testing event delivery cycle.
    /// </summary>
    public override bool SupportsSpuriousDeliveryEventProcessing => true;

    /// <summary>
    /// Adds channel settings to the export settings.
    /// </summary>
    /// <param name="defaultResolutionLevel">The resolution level.</param>
    /// <returns>Resulting export settings.</returns>
    protected override ExportTemplate DefaultExportSettings(IDatabaseResolution defaultResolutionLevel)
    {
        var exportTemplate = base.DefaultExportSettings(defaultResolutionLevel);
        exportTemplate.ExportSettings.ColumnDelimiter = ColumnDelimiter.Comma;
        exportTemplate.ExportSettings.HeaderRow = true;
        exportTemplate.ExportSettings.DelimiterTextQualifier = TextQualifier.SingleQuotes;
        exportTemplate.ExportSettings.WrapAllFieldsInQuotes = true;
        exportTemplate.ExportSettings.IsDateFormatOverridden = true;
        exportTemplate.ExportSettings.DateFormatOverride = @"yyyy/MM/dd HH:mm:ss";
        return exportTemplate;
    }

    /// <summary>
    /// The field names from the query generator must be unique when this is true
    /// </summary>
    protected override bool AreUniqueExportedFieldNamesRequired => true;

    /// <summary>
    /// Indicates whether the channel can be tested for connectivity.
    /// </summary>
    public override bool IsConnectivityTestSupported => true;

    /// <summary>
    /// Generates a connectivity tester for this channel.
    /// </summary>
    /// <returns>The connectivity tester.</returns>
    public override IConnectivityTester GetConnectivityTester()
    {
        return new ConnectivityTesterSendGrid(this);
    }

    /// <summary>
    /// Gets issues to report on channel instance configuration.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            var reasons = base.ValidationIssues;

            if (string.IsNullOrEmpty(_webApiUrl))
            {
                reasons.Add(PluginValidationIssue.PleaseProvideTheWebAPIURL());
            }
            else if (_webApiUrl.Length > 100)
            {
                reasons.Add(PluginValidationIssue.WebApiUrlShouldBeNoMoreThan100InLength());
            }
            else if (!Uri.IsWellFormedUriString(_webApiUrl, UriKind.Absolute))
            {
                reasons.Add(PluginValidationIssue.WebApiUrlFormatIsNotValid());
            }

            // This checks the encrypted form, so a key held only as clear text, as after a legacy
            // upgrade, is reported missing until it has been encrypted.
            if (string.IsNullOrEmpty(this.APIKey.EncryptedPassword))
            {
                reasons.Add(PluginValidationIssue.PleaseProvideTheWebApiKey());
            }

            if (string.IsNullOrEmpty(_apiKeyId))
            {
                reasons.Add(PluginValidationIssue.PleaseProvideTheWebAPIKeyID());
            }

            // The SMTP checks, including relay credentials and the single-BCC rule, apply only
            // when SMTP is enabled.
            if (this._isSmtpEnabled)
            {
                if (string.IsNullOrEmpty(_smtpServer))
                {
                    reasons.Add(PluginValidationIssue.PleaseProvideTheSMTPServerAddress());
                }
                else if (_smtpServer.Length > 100)
                {
                    reasons.Add(PluginValidationIssue.SmtpServerShouldBeNoMoreThan100InLength());
                }

                // Valid TCP port range: 1-65535.
                if (_smtpPort is < 1 or > 65535)
                {
                    reasons.Add(PluginValidationIssue.SmtpPortNumberMustBeBetween165535Only());
                }

                if (this.SMTPTimeout is < 1 or > 999999999)
                {
                    reasons.Add("SMTP timeout must be between 1 and 999999999 only");
                }

                if (string.IsNullOrEmpty(_smtpUserName))
                {
                    reasons.Add("Please provide SMTP username");
                }

                if (this._useSmtpRelay && this._relayServiceAuthenticationType is SmtpRelayAuthenticationType.Credentials)
                {
                    if (string.IsNullOrEmpty(this._smtpRelayUsername))
                    {
                        reasons.Add(PluginValidationIssue.PleaseProvideTheSMTPRelayUsername());
                    }

                    if (string.IsNullOrEmpty(this.SMTPRelayPassword.EncryptedPassword))
                    {
                        reasons.Add(PluginValidationIssue.PleaseProvideTheSmtpRelayPassword());
                    }
                }

                if (!string.IsNullOrEmpty(BCCEmail) && BCCEmail.Contains(';'))
                {
                    reasons.Add(PluginValidationIssue.MultipleBccEmailAddressesAreNotSupportedUsingSmtpApi());
                }
            }

            if (string.IsNullOrEmpty(_callBackUrl))
            {
                reasons.Add(PluginValidationIssue.PleaseProvideTheCallbackServiceURL());
            }
            else if (_callBackUrl.Length > 4000)
            {
                reasons.Add("Callback service URL must not exceed 4000 characters");
            }
            else if (!Uri.IsWellFormedUriString(_callBackUrl, UriKind.Absolute))
            {
                reasons.Add(PluginValidationIssue.CallbackServiceUrlFormatIsNotValid());
            }

            // The constructor and setter defaults come from configuration and must themselves fall
            // in this range, or a new channel fails validation.
            if (MaxRecipientsPerMessage is < 1000 or > 10000)
            {
                reasons.Add(PluginValidationIssue.MaximumRecipientsPerMessageMustBeBetween100010000Only());
            }
            if (this.ChannelSyncImportFileCount <= 9)
            {
                reasons.Add(PluginValidationIssue.MaxImportFileCountGreaterThanOrEqualTo10());
            }

            if (this.EventImportBatchSize is < 5000 or > 20000)
            {
                reasons.Add(PluginValidationIssue.EventImportBatchSizeMustBeBetween500020000());
            }

            if (this._useCampaignCategory)
            {
                // A null collection passes both checks, because the null-conditional comparisons
                // are false.
                if (this._customFormatCategoryNames?.Count == 0)
                {
                    reasons.Add(PluginValidationIssue.PleaseProvideAtLeastOneOrMoreCustomFormatCategoryNames());
                }
                if (this._customFormatCategoryNames?.Count > 10)
                {
                    reasons.Add(PluginValidationIssue.PleaseProvideCategoryNamesNotMoreThan10());
                }
            }
            if (this.ApiRateLimitMaximumRetry is < 5 or > 15)
            {
                reasons.Add(PluginValidationIssue.RateLimitMaxRetryMustBeBetweenMinAndMax(5, 15));
            }

            if (this.MaxSendThresholds is < 1 or > 10)
            {
                reasons.Add(PluginValidationIssue.SendThresholdMustBeBetween1And10());
            }

            if (!string.IsNullOrEmpty(this.EmailUnsubscribe) &&
                !IsEmailAddressValid(this.EmailUnsubscribe))
            {
                reasons.Add(PluginValidationIssue.PleaseProvideAValidEmailUnsubscribeAddress());
            }

            if (string.IsNullOrEmpty(this.EmailUnsubscribe) && !string.IsNullOrEmpty(this.EmailUnsubscribeSubject))
            {
                reasons.Add(PluginValidationIssue.EmailUnsubscribeSubjectRequiresAValidEmailUnsubscribeAddress());
            }

            if (!string.IsNullOrEmpty(this.WebUnsubscribe))
            {
                if (!Uri.TryCreate(this.WebUnsubscribe, UriKind.Absolute, out _))
                {
                    reasons.Add(PluginValidationIssue.PleaseProvideAValidWebUnsubscribeURL());
                }

                // If only the WebUnsubscribe is set, and the EmailUnsubscribe is not,
                // The List-Unsubscribe Header will be malformed
                if (string.IsNullOrEmpty(this.EmailUnsubscribe))
                {
                    reasons.Add(PluginValidationIssue.PleaseProvideTheEmailUnsubscribe());
                }
            }

            if (this._saveMailMerge && this._mailMergeExternalFolder == null)
            {
                reasons.Add("Please provide mail merge external folder");
            }

            // This checks clear text, unlike the API key and relay password checks, which look at
            // the encrypted value.
            if (this._useSecondaryPassword && string.IsNullOrWhiteSpace(this.SecondaryPassword.ClearTextPassword))
            {
                reasons.Add(PluginValidationIssue.PleaseProvideSecondaryPassword());
            }

            // Custom headers validation
            if (CustomHeaders is null or { Count: <= 0 })
            {
                return reasons;
            }

            // Each flag is reported once, however many headers share the same gap.
            bool nameIsEmpty = false;
            bool valueIsEmpty = false;
            foreach (var customHeader in CustomHeaders)
            {
                if (string.IsNullOrEmpty(customHeader.CustomHeaderName))
                {
                    nameIsEmpty = true;
                }

                if (string.IsNullOrEmpty(customHeader.CustomHeaderValue))
                {
                    valueIsEmpty = true;
                }
            }

            if (nameIsEmpty)
            {
                reasons.Add(PluginValidationIssue.PleaseProvideTheMissingCustomHeaderName());
            }

            if (valueIsEmpty)
            {
                reasons.Add(PluginValidationIssue.PleaseProvideTheMissingCustomHeaderValue());
            }

            return reasons;
        }
    }

    /// <summary>
    /// Indicates whether older event files should be processed first.
    /// </summary>
    [SerializorProperty("oEvf")]
    public bool ProcessOldEventFilesFirst
    {
        get
        {
            return _processOldEventFilesFirst;
        }
        set
        {
            if (value == _processOldEventFilesFirst)
                return;
            _processOldEventFilesFirst = value;
            this.RaisePropertyChanged(nameof(ProcessOldEventFilesFirst));
        }
    }

    private bool _processOldEventFilesFirst;

    /// <summary>
    /// Adds validation for a specific activity. Subclasses should override this to add handling for their channels to the validation process.
    /// </summary>
    /// <param name="issues">A collection of issues to add to.</param>
    /// <param name="activity">The activity this validation is for.</param>
    /// <param name="template">The template being executed.</param>
    protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
    {
        try
        {
            var emailTemplate = template as EmailTemplate;

            // There are no runtime checks for non-email templates or empty HTML. Note that the
            // base runtime validation is also skipped on these paths.
            if (emailTemplate?.HTMLContent == null || string.IsNullOrEmpty(emailTemplate.HTMLContent.Content))
                return;

            if (emailTemplate.IsBCCOverridden && emailTemplate.UseDynamicBccDetails)
            {
                var bccEmailAddressAttr = emailTemplate.BccEmailAddressAttribute;

                if (bccEmailAddressAttr == null || bccEmailAddressAttr.DataType != BuildInAttributes.TEXT_DATATYPE_EMAILADDRESS)
                {
                    issues.Add(PluginValidationIssue.InvalidBccEmailAddressAttributeDataType());
                }
            }

            // Returning here skips the base validation when the pixel is off, so the base checks
            // run only for open-track pixel templates.
            if (this.UseOpenTrackPixel is false)
            {
                return;
            }

            base.AddRuntimeValidationForActivity(issues, activity, template);

            if (emailTemplate.ContentMode == MultiPartMode.TextOnly)
            {
                issues.Add(PluginValidationIssue.TextOnlyContentIsNotApplicableForUseOpenTrackPixel());
            }

            // Placeholders are checked on the rendered preview text rather than the raw content.
            string content = emailTemplate.HTMLContent.GetTextPreview(emailTemplate.HTMLContent.GetPreviewParameters());

            // Splitting on '%' isolates each token between percent signs. Example:
            // "a%open-track%b%open-track%" yields two "open-track" pieces, which is reported as a
            // duplicate.
            string[] keywords = content.Split('%');

            if (!content.Contains("%open-track%"))
            {
                issues.Add(PluginValidationIssue.OpenTrackIsRequiredButNotPresentInTheHTMLContent());
            }
            else if (keywords.Count(x => x.Equals("open-track")) > 1)
            {
                issues.Add(PluginValidationIssue.OnlyOneOpenTrackPixelIsAllowedInHTMLContent());
            }
        }
        catch (Exception e)
        {
            LoggerHelper.HandleException(e);
            throw;
        }
    }

    /// <summary>
    /// Indicates whether to use an (empty) Open Track Pixel value in HTML Contents.
    /// </summary>
    [SerializorProperty("uOTP")]
    public bool UseOpenTrackPixel
    {
        get
        {
            return this._useOpenTrackPixel;
        }
        set
        {
            if (this._useOpenTrackPixel == value)
            {
                return;
            }

            this._useOpenTrackPixel = value;
            this.RaisePropertyChanged(nameof(UseOpenTrackPixel));
        }
    }

    /// <summary>
    /// Indicates whether channel should apply one click unsubscribe behavior
    /// </summary>
    [SerializorProperty("uUOC")]
    public bool UseUnsubscribeOneClick
    {
        get
        {
            return _useUnsubscribeOneClick;
        }
        set
        {
            if (_useUnsubscribeOneClick == value)
            {
                return;
            }
            _useUnsubscribeOneClick = value;
            RaisePropertyChanged(nameof(UseUnsubscribeOneClick));
        }
    }

    private bool _useOpenTrackPixel;

    private bool _useUnsubscribeOneClick;

    #region Fulfillment Metrics for Channel

    /// <summary>
    /// Provides a list of states which are valid for this channel.
    /// </summary>
    /// <param name="targetedState"></param>
    protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
    {
        // These GUIDs identify the states in stored reporting data, so they must stay fixed.
        var delivered = new ChannelFulfillmentState
        {
            ID = new Guid("ae837c42-8487-4e1c-a299-e71b1484b27d"),
            Name = Plugins.Globalization.Shared.Delivered,
            DBFieldName = "Delivered",
            StateType = eFulfillmentStateType.IncludeState
        };
        var processed = new ChannelFulfillmentState
        {
            ID = new Guid("8efdad28-f503-4c7e-9c0b-08dd9a08aa18"),
            Name = Plugins.Globalization.Shared.Processed,
            DBFieldName = "Processed",
            StateType = eFulfillmentStateType.IncludeState
        };
        var dropped = new ChannelFulfillmentState
        {
            ID = new Guid("85e61d42-514c-4c0c-a417-8121824851de"),
            Name = Plugins.Globalization.Shared.Dropped,
            DBFieldName = "Dropped",
            StateType = eFulfillmentStateType.IncludeState
        };
        var bounced = new ChannelFulfillmentState
        {
            ID = new Guid("4b99346f-0a80-48aa-9367-6b4e00eef25a"),
            Name = Plugins.Globalization.Shared.Bounced,
            DBFieldName = "Bounced",
            StateType = eFulfillmentStateType.ExcludeState
        };
        var softBounced = new ChannelFulfillmentState
        {
            ID = new Guid("08ECDDEA-21CC-4A4A-9180-A3A5807AA45D"),
            Name = Plugins.Globalization.Shared.SoftBounce,
            DBFieldName = "SoftBounced",
            StateType = eFulfillmentStateType.ExcludeState
        };
        var deferred = new ChannelFulfillmentState
        {
            ID = new Guid("bca23be0-961d-4848-975c-de2f951d72e5"),
            Name = Plugins.Globalization.Shared.Deferred,
            DBFieldName = "Deferred",
            StateType = eFulfillmentStateType.ExcludeState
        };
        var opened = new ChannelFulfillmentState
        {
            ID = new Guid("065f420c-ad1c-42af-a9c8-888e450aaf51"),
            Name = Plugins.Globalization.Shared.Opened,
            DBFieldName = "Opened",
            StateType = eFulfillmentStateType.IncludeState
        };
        var clickThrough = new ClickThroughFulfillmentState
        {
            ID = new Guid("927277ce-1478-4bea-a75f-b849bea1d625"),
            Name = Plugins.Globalization.Shared.ClickThrough,
            DBFieldName = "ClickThrough",
            StateType = eFulfillmentStateType.ClickThroughState
        };
        var unsubscribed = new ChannelFulfillmentState
        {
            ID = new Guid("681537a0-6f30-4976-a71b-bdfb9939ed37"),
            Name = Plugins.Globalization.Shared.Unsubscribed,
            DBFieldName = "Unsubscribed",
            StateType = eFulfillmentStateType.ExcludeState
        };
        var reportedAsSpam = new ChannelFulfillmentState
        {
            ID = new Guid("e7ef4c05-3016-4dd6-9bdb-dab68882a0c0"),
            Name = Plugins.Globalization.Shared.ReportedAsSpam,
            DBFieldName = "ReportedAsSpam",
            StateType = eFulfillmentStateType.ExcludeState
        };
        // "Not opened" reuses the Opened field with IsExcludeState set, so it counts contacts
        // without an open.
        var notOpened = new ChannelFulfillmentState
        {
            ID = new Guid("7f9ecb65-371b-45eb-bc22-209f69f330b3"),
            Name = Plugins.Globalization.Shared.NotOpened,
            DBFieldName = "Opened",
            StateType = eFulfillmentStateType.ExcludeState,
            IsExcludeState = true
        };
        // This reuses the ClickThrough field as an exclusion under Delivered, giving opened but
        // not clicked.
        var openedButNotClicked = new ChannelFulfillmentState
        {
            ID = new Guid("1ab260a3-4ba2-4b98-935a-196ecf22fcc3"),
            Name = Plugins.Globalization.Shared.OpenedNotClickedThrough,
            DBFieldName = "ClickThrough",
            StateType = eFulfillmentStateType.ExcludeState,
            IsExcludeState = true
        };

        // Top-level outcomes follow the targeted state. Engagement states appear only under
        // Delivered.
        targetedState.FollowingStates.Add(delivered);
        targetedState.FollowingStates.Add(processed);
        targetedState.FollowingStates.Add(dropped);
        targetedState.FollowingStates.Add(bounced);
        targetedState.FollowingStates.Add(softBounced);
        targetedState.FollowingStates.Add(deferred);
        targetedState.FollowingStates.Add(notOpened);

        delivered.FollowingStates.Add(opened);
        delivered.FollowingStates.Add(clickThrough);
        delivered.FollowingStates.Add(unsubscribed);
        delivered.FollowingStates.Add(reportedAsSpam);
        delivered.FollowingStates.Add(openedButNotClicked);
    }

    /// <summary>
    /// Builds the list of fulfillment metrics this channel provides.
    /// </summary>
    protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
    {
        var metrics = base.BuildChannelFulfillmentMetrics();
        metrics.InitialStates.Add(new FulfillmentMetric
        {
            ID = new Guid("fa7bb541-64fe-451b-ab2b-c638a63f39a5"),
            Name = Plugins.Globalization.Shared.InvalidAddresses,
            Channel = this,
        });

        metrics.InitialStates.Add(new FulfillmentMetric
        {
            ID = new Guid("b263dfa4-bf49-416a-abdd-7d2fb572e20b"),
            Name = Plugins.Globalization.Shared.InvalidSenderAddresses,
            Channel = this
        });

        metrics.InitialStates.Add(new FulfillmentMetric
        {
            ID = new Guid("4c3d8976-c863-4df9-9078-bade83312cae"),
            Name = Plugins.Globalization.Shared.SpecificLinkClicks,
            Channel = this
        });

        return metrics;
    }
    #endregion
}
