/*
 * Holds the settings of an email channel that sends through ExactTarget, and supplies the
 * channel's validation rules, export defaults and tracking model to the shared email channel base.
 * Settings are change-notifying properties saved under short serializer keys. Secrets are kept in
 * PasswordEncryptor objects parented to this channel, or in a disposable SensitiveText. The
 * service address and secure FTP host together decide the API proxy, and the proxy decides whether
 * OAuth or user name and password credentials are validated. Runtime work such as clean-up,
 * resubscribing, tracking import and connectivity testing is passed to ExactTargetHelper and
 * companion classes, with this channel as the source of settings.
 */
using PelneRex.Shared;
using PelneRex.Plugins.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.ClientAccess;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Security;
using PelneRex.Plugins.Globalization;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.TaskManager;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Shared.Order;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// Besides the email base behaviour, it implements IExactTargetChannel by forwarding three
    /// data-management members to the base class, and IChannelConnection through its connectivity
    /// tester. Nearly every setter returns early when the new value equals the current one, so
    /// change notifications fire only on real changes; the exceptions are noted on the individual
    /// properties.
    /// </summary>
    public sealed class ChannelExactTargetEmail : ChannelEmailBase, IExactTargetChannel, IChannelConnection
    {
        /// <summary>
        /// Lower bound for MaxContactsForAPIUpload: validation rejects anything below it, and the
        /// setter clamps negative values loaded in the Unchanged state to it. It is not the
        /// constructor's starting value, which is 20.
        /// </summary>
        public const int DefaultMaxContactsForAPIUpload = 0;

        private string _loginName; //Username is the UUID of the user

        private PasswordEncryptor? _loginPassword; //passwords - this should also be pretty obvious. This is the WSDL password that can be retrieved from the ExactTarget  Partners tab (with API User permissions). NOT THE UI PASSWORD!

        private string _serviceAddress; //WSDL URL - https://<stack>.exacttarget.com/Service.asmx
        private string _secureFTPHost; //SFTP server URL - this is the same server as enterpriseid.StackName.exacttarget.com, but you can also get it from the ETFTP section you need to create under Email > Administration > EmailStudio Setup > FTP Accounts

        private string _secureFTPUserName; //Username you need to create under Email > Administration > EmailStudio Setup > FTP Accounts
        private PasswordEncryptor? _secureFTPPassword; //Password you need to create under Email > Administration > EmailStudio Setup > FTP Accounts

        private bool _isExternalFTPService; //FTP service - if you're ODBC'ing your data
        private string _externalDataTransferFTPKey; //FTP Key from the connection query string
        private string _externalDataTransferFTPHost; //FTP Host server from the connection query string
        private string _externalDataTransferFTPUserName; //FTP username from the connection query string
        private SensitiveText _externalDataTransferFTPPassword; //FTP password from the connection query string

        private string _marketingSendClassification; //Name of the Profile for marketing Send Classification
        private string _operationalSendClassification; //Name of the Profile for operational Send Classification

        private bool _removeDefaultTextFooter; //Specifies whether to removes standard ExactTarget footer from text version of email

        private bool _disableExportQuoteWrapping; //Prevent wrapping ambiguous export fields (first name, last name, email) in quotes to prevent import errors
        private int _exactTargetImportTimeout; //The amount of time (in seconds) allowed for ExactTarget to process the imported file
        private int _exactTargetSendTimeout; //The amount of time (in seconds) allowed for ExactTarget to send the email

        private bool _decryptImportedFile = false; //if a file was encrypted using pgp before it was sent
        private EncryptionFileType _importEncryptionType; //If the file was encrypted before using pgp/file protection what encryption type was used to decrypt
        private EncryptionKeyFile _importEncryptionPrivateKey = null; //The selected private key for the import
        private PasswordEncryptor? _privateKeyPassPhrase = null; // Private key pass phrase
        private string _importTrackingExtractActivityId = null; // Import tracking extact activity ID
        private string _importFileTransferActivityName = null; // Import File Transfer Activity name

        /// <summary>
        /// Trace Message activity is invoked, sent to XML file log on Azure, Local, or Temp folder
        /// </summary>
        private bool _isSoapTracingEnabled;

        /// <summary>
        /// Number of seconds to wait between calls to ExactTarget when a request is made.
        /// </summary>
        private int _apiCallRetryPeriod;

        private int _maxContactsForAPIUpload; //Maximum number of contacts when uploading contacts to the DataExtension via API messages
        private string? _contentCharacterSet; //Specifies the character set of the email alias format. Examples can be found in the documentation (such as GB2312 for Simplified Chinese). The default value is UTF-8.

        private bool _disableContactKeyDeduplication; //Disable client side deduplication of contacts based on their ExactTarget ContactKey attribute, to process contacts based on their email address.
        private bool _dedupeByEmail; //if set to false, the job will use the contactkey field to assess duplicates. if set to true, will use the email field

        /// <summary>
        /// Backing field for EnableAsynchronousProcessing; the constructor never sets it, so a new
        /// channel starts with false.
        /// </summary>
        private bool _enableAsynchronousProcessing;
        private int _asynchronousCallPollingTimeout; //Asynchronous call timeout in seconds. The api call will time out period if it is not finished after this timeout.

        private bool _importAdditionalUnsubscribes;

        /// <summary>
        /// When true, validation requires SendLogDataExtensionTemplateName to be filled in.
        /// </summary>
        private bool _isSendLoggingEnabled;

        /// <summary>
        /// Of the two send log template names, only the data extension one is checked by
        /// validation, and only while send logging is on.
        /// </summary>
        private string? _sendLogDataExtensionTemplateName;

        /// <summary>
        /// Each folder selection is held as a serializable object, paired with a formatted name
        /// string stored under its own key; the two are set independently of each other.
        /// </summary>
        private ISerializor? _selectedDataExtensionDataFolder;
        private string? _selectedDataExtensionDataFolderFormattedName;

        private string? _sendLogSendDefinitionTemplateName;

        private ISerializor? _selectedSendDefinitionDataFolder;
        private string? _selectedSendDefinitionDataFolderFormattedName;

        private bool _encryptExportedFile = false; //To encrypt the exported file before sending it

        private EncryptionFileType _selectedEncryptionFileType; //PGP or file protection mechanism

        /// <summary>
        /// Required by validation whenever EncryptExportedFile is true, together with
        /// _fileTransferActivityName.
        /// </summary>
        private EncryptionKeyFile? _selectedPublicKeyFile = null;

        private string _fileTransferActivityName = null;

        /// <summary>
        /// Copied into the export settings by DefaultExportSettings; the constructor turns it on.
        /// </summary>
        private bool _removeDecimalTrailingZeros;

        /// <summary>
        /// When true, validation requires a subscriber key to be configured.
        /// </summary>
        private bool _excludeEmailInDataExtension;

        /// <summary>
        /// Retention settings are checked by validation only while _useDataRetention is true. The
        /// constructor starts them at 48 days, reset on import, not row based and not deleted at
        /// the end of the period.
        /// </summary>
        private bool _useDataRetention;
        private int _dataRetentionPeriodLength;
        private DateTimeUnitOfMeasure _dataRetentionPeriodUnit;
        private bool _dataRetentionRowBased;
        private bool _dataRetentionResetOnImport;
        private bool _dataRetentionDeleteAtEnd;

        /// <summary>
        /// The OAuth fields are validated only when the proxy is Custom and _useOAuthAuthentication
        /// is true; in every other case the login name and password are validated instead.
        /// </summary>
        private bool _useOAuthAuthentication;
        private string _accountMid;
        private string _oauthClientId;
        private PasswordEncryptor? _oauthClientSecret;
        private string _oauthScope;

        /// <summary>
        /// Sets most defaults through the public properties, so each one raises its change
        /// notification. The service address and FTP host get the S4 pair, so a new channel reports
        /// APIProxy as S4, IsAPIProxyOverridden as false and UsernamePasswordEnabled as true.
        /// </summary>
        public ChannelExactTargetEmail()
            : base()
        {
            ServiceAddress = "https://webservice.s4.exacttarget.com/Service.asmx";

            SecureFTPHost = "ftp.s4.exacttarget.com";

            MarketingSendClassification = "Default Commercial";
            OperationalSendClassification = "Default Transactional";

            RemoveDefaultTextFooter = false;

            UseExternalDataTransferFTP = false;

            // Both timeouts start at 60 seconds, and their setters turn any later 0 into 60, so
            // neither is ever stored as 0.
            ExactTargetImportTimeout = 60;
            ExactTargetSendTimeout = 60;

            IsSoapTracingEnabled = false;

            DisableContactKeyDeduplication = false;

            // Starts at 20 contacts, while the allowed floor is DefaultMaxContactsForAPIUpload,
            // which is 0.
            MaxContactsForAPIUpload = 20;

            // AfterObjectDeserialization restores this same 10 when a loaded channel carries 0.
            APICallRetryPeriod = 10;

            AsynchronousCallPollingTimeout = 60;

            // These are assigned to the fields directly, so no change notifications are raised for
            // them during construction.
            _disableExportQuoteWrapping = false;

            _importAdditionalUnsubscribes = false;

            _removeDecimalTrailingZeros = true;

            _dataRetentionResetOnImport = true;
            _dataRetentionDeleteAtEnd = false;
            _dataRetentionRowBased = false;
            // With the unit set to Days, a length of 48 gives a 48-day retention window.
            _dataRetentionPeriodLength = 48;
            _dataRetentionPeriodUnit = DateTimeUnitOfMeasure.Days;
        }

        /// <summary>
        /// Should be true if the plugin will ever be able to use data management file imports, regardless of if it's enabled
        /// in the channel config.
        /// </summary>
        public override bool IsDataManagementFileImportSupported
        {
            get
            {
                // all Exact Target can support data management file imports.
                return true;
            }
        }

        /// <summary>
        /// If true, the web adaptor allows setting a target table name.
        /// </summary>
        public override bool IsDataManagementFileImportTableNameSupported => false;


        /// <summary>
        /// Constant true for every instance. The table-name option above is false, but this
        /// resource-map option is enabled.
        /// </summary>
        public override bool IsDataManagementFileImportUseResourceMap => true;

        #region Web Specific

        /// <summary>
        /// Always the exact opposite of OAuthAuthenticationEnabled, because !UseOAuth ||
        /// !IsAPIProxyOverridden equals !(IsAPIProxyOverridden &amp;&amp; UseOAuth). So user name
        /// and password stay enabled on the Standard, S4 and S6 proxies even when
        /// UseOAuthAuthentication is true. For example, S4 with OAuth on gives true here and false
        /// there.
        /// </summary>
        public bool UsernamePasswordEnabled => !UseOAuthAuthentication || !IsAPIProxyOverridden;

        /// <summary>
        /// Username is the UUID of the user
        /// </summary>
        [SerializorProperty("lN")]
        public string LoginName
        {
            // Validation requires a login name of at most 100 characters whenever OAuth is not in
            // effect.
            get
            {
                return _loginName;
            }
            set
            {
                if (_loginName == value)
                {
                    return;
                }
                _loginName = value;
                RaisePropertyChanged("LoginName");
            }
        }

        /// <summary>
        /// The getter always returns null, so this property exposes no value. When older data is
        /// loaded, a non-null string found under this key is moved into LoginPassword as clear text
        /// through the LoginPassword getter, which creates the encryptor if needed. A null value is
        /// ignored, so a missing key cannot wipe the current password.
        /// </summary>
        [SerializorProperty("lP", Order = 2, IsEncryptionRequired = true)]
        public string? LoginPassword_LegacyUpgrade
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
                LoginPassword.ClearTextPassword = value;
                LoginPassword.IsEncryptionRequired = false;
            }
        }

        /// <summary>
        /// passwords - this should also be pretty obvious. This is the WSDL password that can be retrieved from the ExactTarget  Partners tab (with API User permissions). NOT THE UI PASSWORD!
        /// </summary>
        [SerializorProperty("pwdl", Order = 1)]
        public PasswordEncryptor LoginPassword
        {
            get
            {
                // Creates an empty encryptor owned by this channel on first read, so the getter
                // never returns null, and ValidationIssues can read EncryptedPassword without
                // checking for null.
                return _loginPassword ?? (_loginPassword = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (_loginPassword == value)
                {
                    return;
                }
                // Detaches the old encryptor before attaching the new one, so only one encryptor
                // in this slot has this channel as Parent. Assigning null leaves the slot empty
                // until the next read creates a fresh, empty encryptor.
                if (_loginPassword != null)
                {
                    _loginPassword.Parent = null;
                }
                _loginPassword = value;
                if (_loginPassword != null)
                {
                    _loginPassword.Parent = this;
                }
                RaisePropertyChanged("LoginPassword");
            }
        }

        /// <summary>
        /// WSDL URL - https://<stack>.exacttarget.com/Service.asmx
        /// </summary>
        [SerializorProperty("lSA")]
        public string ServiceAddress
        {
            get
            {
                return _serviceAddress;
            }
            // Changing the address can move APIProxy to a different case, since the APIProxy
            // getter compares this field; this setter raises only the ServiceAddress notification.
            set
            {
                if (_serviceAddress == value)
                {
                    return;
                }
                _serviceAddress = value;
                RaisePropertyChanged("ServiceAddress");
            }
        }

        /// <summary>
        /// SFTP server URL - this is the same server as enterpriseid.StackName.exacttarget.com, but you can also get it from the ETFTP section you need to create under Email > Administration > EmailStudio Setup > FTP Accounts
        /// </summary>
        [SerializorProperty("sFTPH")]
        public string SecureFTPHost
        {
            get
            {
                return _secureFTPHost;
            }
            // Paired with ServiceAddress in the APIProxy getter: a known proxy is reported only
            // when both fields match that proxy's pair.
            set
            {
                if (_secureFTPHost == value)
                {
                    return;
                }
                _secureFTPHost = value;
                RaisePropertyChanged("SecureFTPHost");
            }
        }

        /// <summary>
        /// Username you need to create under Email > Administration > EmailStudio Setup > FTP Accounts
        /// </summary>
        [SerializorProperty("sFTPU")]
        public string SecureFTPUserName
        {
            get
            {
                return _secureFTPUserName;
            }
            set
            {
                if (_secureFTPUserName == value)
                {
                    return;
                }
                _secureFTPUserName = value;
                RaisePropertyChanged("SecureFTPUserName");
            }
        }

        /// <summary>
        /// Works the same one-way migration as LoginPassword_LegacyUpgrade, feeding
        /// SecureFTPPassword instead; a null value is ignored.
        /// </summary>
        [SerializorProperty("sFTPP", Order = 2, IsEncryptionRequired = true)]
        public string? SecureFTPPassword_LegacyUpgrade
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
                SecureFTPPassword.ClearTextPassword = value;
                SecureFTPPassword.IsEncryptionRequired = false;
            }
        }

        /// <summary>
        /// Password you need to create under Email > Administration > EmailStudio Setup > FTP Accounts
        /// </summary>
        [SerializorProperty("pwdsf", Order = 1)]
        public PasswordEncryptor SecureFTPPassword
        {
            get
            {
                // Created lazily and owned by this channel, like LoginPassword. ValidationIssues
                // reads EncryptedPassword from it unconditionally, which relies on the getter
                // never returning null.
                return _secureFTPPassword ?? (_secureFTPPassword = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (_secureFTPPassword == value)
                {
                    return;
                }
                if (_secureFTPPassword != null)
                {
                    _secureFTPPassword.Parent = null;
                }
                _secureFTPPassword = value;
                if (_secureFTPPassword != null)
                {
                    _secureFTPPassword.Parent = this;
                }
                RaisePropertyChanged("SecureFTPPassword");
            }
        }

        /// <summary>
        /// Display name for the channel type; the same name appears in the error logged when a
        /// tracking import fails.
        /// </summary>
        public override string ChannelLabel => "Salesforce Marketing Cloud Email";

        #endregion

        #region External FTP Service

        /// <summary>
        /// FTP service - if you're ODBC'ing your data
        /// </summary>
        [SerializorProperty("iEF")]
        public bool UseExternalDataTransferFTP
        {
            get
            {
                return _isExternalFTPService;
            }
            set
            {
                if (_isExternalFTPService == value)
                {
                    return;
                }
                _isExternalFTPService = value;
                RaisePropertyChanged("UseExternalDataTransferFTP");
            }
        }

        /// <summary>
        /// FTP Key from the connection query string
        /// </summary>
        [SerializorProperty("eFK")]
        public string ExternalDataTransferFTPKey
        {
            get
            {
                return _externalDataTransferFTPKey;
            }
            set
            {
                if (_externalDataTransferFTPKey == value)
                {
                    return;
                }
                _externalDataTransferFTPKey = value;
                RaisePropertyChanged("ExternalDataTransferFTPKey");
            }
        }

        /// <summary>
        /// FTP Host server from the connection query string
        /// </summary>
        [SerializorProperty("eFTPH")]
        public string ExternalDataTransferFTPHost
        {
            get
            {
                return _externalDataTransferFTPHost;
            }
            set
            {
                if (_externalDataTransferFTPHost == value)
                {
                    return;
                }
                _externalDataTransferFTPHost = value;
                RaisePropertyChanged("ExternalDataTransferFTPHost");
            }
        }

        /// <summary>
        /// FTP username from the connection query string
        /// </summary>
        [SerializorProperty("eFTPU")]
        public string ExternalDataTransferFTPUserName
        {
            get
            {
                return _externalDataTransferFTPUserName;
            }
            set
            {
                if (_externalDataTransferFTPUserName == value)
                {
                    return;
                }
                _externalDataTransferFTPUserName = value;
                RaisePropertyChanged("ExternalDataTransferFTPUserName");
            }
        }

        /// <summary>
        /// FTP password from the connection query string
        /// </summary>
        [SerializorProperty("eFTPP", IsEncryptionRequired = true)]
        public string ExternalDataTransferFTPPassword
        {
            // Returns the text held by the SensitiveText wrapper, or null while no password has
            // been set, because the field starts as null.
            get
            {
                return _externalDataTransferFTPPassword?.ToString();
            }
            // Compares the new value against the wrapped text, then disposes the previous wrapper
            // before replacing it, so only one wrapper is held at a time. Every real change
            // allocates a new wrapper.
            set
            {
                if (_externalDataTransferFTPPassword?.ToString() == value)
                {
                    return;
                }
                _externalDataTransferFTPPassword?.Dispose();
                _externalDataTransferFTPPassword = new SensitiveText(value);
                RaisePropertyChanged("ExternalDataTransferFTPPassword");
            }
        }

        #endregion

        #region Send Classification

        /// <summary>
        /// Name of the Profile for marketing Send Classification
        /// </summary>
        [SerializorProperty("mSC")]
        public string MarketingSendClassification
        {
            // Validation requires a non-empty name of at most 100 characters; the constructor
            // supplies a default commercial profile name.
            get
            {
                return _marketingSendClassification;
            }
            set
            {
                if (_marketingSendClassification == value)
                {
                    return;
                }
                _marketingSendClassification = value;
                RaisePropertyChanged("MarketingSendClassification");
            }
        }

        /// <summary>
        /// Name of the Profile for operational Send Classification
        /// </summary>
        [SerializorProperty("oSC")]
        public string OperationalSendClassification
        {
            // Has the same rules as the marketing classification: non-empty and at most 100
            // characters, with a transactional default set by the constructor.
            get
            {
                return _operationalSendClassification;
            }
            set
            {
                if (_operationalSendClassification == value)
                {
                    return;
                }
                _operationalSendClassification = value;
                RaisePropertyChanged("OperationalSendClassification");
            }
        }

        /// <summary>
        /// Specifies whether to removes standard ExactTarget footer from text version of email
        /// </summary>
        [SerializorProperty("aDTF")]
        public bool RemoveDefaultTextFooter
        {
            get
            {
                return _removeDefaultTextFooter;
            }
            set
            {
                if (_removeDefaultTextFooter == value)
                {
                    return;
                }
                _removeDefaultTextFooter = value;
                RaisePropertyChanged("RemoveDefaultTextFooter");
            }
        }

        #endregion

        /// <summary>
        /// Prevent wrapping ambiguous export fields (first name, last name, email) in quotes to prevent import errors
        /// </summary>
        [SerializorProperty("dEQW")]
        public bool DisableExportQuoteWrapping
        {
            get
            {
                return _disableExportQuoteWrapping;
            }
            set
            {
                if (_disableExportQuoteWrapping == value)
                {
                    return;
                }
                _disableExportQuoteWrapping = value;
                RaisePropertyChanged("DisableExportQuoteWrapping");
            }
        }

        /// <summary>
        /// The amount of time (in seconds) allowed for ExactTarget to process the imported file
        /// </summary>
        [SerializorProperty("eJT")]
        public int ExactTargetImportTimeout
        {
            get
            {
                return _exactTargetImportTimeout;
            }
            set
            {
                // A 0 is treated as unset and replaced by 60 before the equality test, so
                // assigning 0 when the value is already 60 returns without a notification.
                // Negative values are stored as given.
                if (value == 0)
                {
                    value = 60;
                }
                if (_exactTargetImportTimeout == value)
                {
                    return;
                }
                _exactTargetImportTimeout = value;
                RaisePropertyChanged("ExactTargetImportTimeout");
            }
        }

        /// <summary>
        /// The amount of time (in seconds) allowed for ExactTarget to send the email
        /// </summary>
        [SerializorProperty("eTST")]
        public int ExactTargetSendTimeout
        {
            get
            {
                return _exactTargetSendTimeout;
            }
            set
            {
                // Applies the same 0-to-60 substitution as the import timeout, also before the
                // equality test.
                if (value == 0)
                {
                    value = 60;
                }
                if (_exactTargetSendTimeout == value)
                {
                    return;
                }
                _exactTargetSendTimeout = value;
                RaisePropertyChanged("ExactTargetSendTimeout");
            }
        }

        /// <summary>
        /// When true, validation requires a private key, an import tracking extract activity ID and
        /// an import file transfer activity name. Data management import is always supported here,
        /// so these checks always apply.
        /// </summary>
        [SerializorProperty("dmIf")]
        public bool DecryptImportedFile
        {
            get
            {
                return _decryptImportedFile;
            }
            set
            {
                if (_decryptImportedFile == value)
                {
                    return;
                }
                _decryptImportedFile = value;
                RaisePropertyChanged("DecryptImportedFile");
            }
        }

        [SerializorProperty("dmEt")]
        public EncryptionFileType ImportEncryptionType
        {
            get
            {
                return _importEncryptionType;
            }
            set
            {
                if (_importEncryptionType == value)
                {
                    return;
                }
                _importEncryptionType = value;
                RaisePropertyChanged("ImportEncryptionType");
            }
        }

        [SerializorProperty("dmKf")]
        public EncryptionKeyFile? ImportEncryptionPrivateKey
        {
            get
            {
                return _importEncryptionPrivateKey;
            }
            set
            {
                if (_importEncryptionPrivateKey == value)
                {
                    return;
                }
                _importEncryptionPrivateKey = value;
                RaisePropertyChanged("ImportEncryptionPrivateKey");
            }
        }

        [SerializorProperty("dmPp")]
        public PasswordEncryptor? PrivateKeyPassPhrase
        {
            get
            {
                // Although typed as nullable, the getter behaves like LoginPassword's: it creates
                // and parents an empty encryptor on first read, so it never returns null.
                return _privateKeyPassPhrase ?? (_privateKeyPassPhrase = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (_privateKeyPassPhrase == value)
                {
                    return;
                }
                if (_privateKeyPassPhrase != null)
                {
                    _privateKeyPassPhrase.Parent = null;
                }
                _privateKeyPassPhrase = value;
                if (_privateKeyPassPhrase != null)
                {
                    _privateKeyPassPhrase.Parent = this;
                }
                RaisePropertyChanged("PrivateKeyPassPhrase");
            }
        }

        [SerializorProperty("dmEa")]
        public string? ImportTrackingExtractActivityId
        {
            get
            {
                return _importTrackingExtractActivityId;
            }
            set
            {
                if (_importTrackingExtractActivityId == value)
                {
                    return;
                }
                _importTrackingExtractActivityId = value;
                RaisePropertyChanged("ImportTrackingExtractActivityId");
            }
        }

        [SerializorProperty("dmTa")]
        public string? ImportFileTransferActivityName
        {
            get
            {
                return _importFileTransferActivityName;
            }
            set
            {
                if (_importFileTransferActivityName == value)
                {
                    return;
                }
                _importFileTransferActivityName = value;
                RaisePropertyChanged("ImportFileTransferActivityName");
            }
        }


        /// <summary>
        /// Trace Message activity is invoked, sent to XML file log on Azure, Local, or Temp folder
        /// </summary>
        [SerializorProperty("iTE")]
        public bool IsSoapTracingEnabled
        {
            get
            {
                return _isSoapTracingEnabled;
            }
            set
            {
                if (_isSoapTracingEnabled == value)
                {
                    return;
                }
                _isSoapTracingEnabled = value;
                RaisePropertyChanged("IsSoapTracingEnabled");
            }
        }

        /// <summary>
        /// Number of seconds to wait between calls to ExactTarget when an Async call is made.
        /// </summary>
        [SerializorProperty("cARP")]
        public int APICallRetryPeriod
        {
            // The setter stores 0 and negative values as given; only AfterObjectDeserialization
            // turns a loaded 0 back into 10.
            get
            {
                return _apiCallRetryPeriod;
            }
            set
            {
                if (_apiCallRetryPeriod == value)
                {
                    return;
                }
                _apiCallRetryPeriod = value;
                RaisePropertyChanged("APICallRetryPeriod");
            }
        }

        /// <summary>
        /// Recomputed from the two address fields on every read. It is true whenever the service
        /// address or the FTP host fails to match a known pair, for example when a custom address
        /// is typed in after choosing S6.
        /// </summary>
        public bool IsAPIProxyOverridden => APIProxy == ExactTargetAPIProxy.Custom;

        /// <summary>
        /// Maximum number of contacts when uploading contacts to the DataExtension via API messages
        /// </summary>
        [SerializorProperty("mCAU")]
        public int MaxContactsForAPIUpload
        {
            get
            {
                return _maxContactsForAPIUpload;
            }
            set
            {
                // The equality check runs before any clamping. For example, loading -5 in the
                // Unchanged state stores 0, while setting -5 in any other state stores -5, which
                // ValidationIssues then reports as below 0.
                if (_maxContactsForAPIUpload == value)
                {
                    return;
                }

                // Negative values are clamped to 0 only when the object is Unchanged (as loaded). In other
                // persistence states a negative value is kept so validation can report it.
                if (value < 0 && PersistanceState == ePersistanceState.Unchanged)
                {
                    _maxContactsForAPIUpload = DefaultMaxContactsForAPIUpload;
                }
                else
                {
                    _maxContactsForAPIUpload = value;
                }

                RaisePropertyChanged("MaxContactsForAPIUpload");
            }
        }

        /// <summary>
        /// Specifies the character set of the email alias format. The default value is UTF-8.
        /// </summary>
        [SerializorProperty("cCS")]
        public string? ContentCharacterSet
        {
            get
            {
                return _contentCharacterSet;
            }
            set
            {
                if (_contentCharacterSet == value)
                {
                    return;
                }
                _contentCharacterSet = value;
                RaisePropertyChanged("ContentCharacterSet");
            }
        }

        #region API Proxies

        public ExactTargetAPIProxy APIProxy
        {
            get
            {
                // Maps the two address fields to a proxy by exact, case-sensitive comparison of
                // both strings. A match on only one field, or a difference only in casing, falls
                // through to Custom.
                if (_serviceAddress == "https://webservice.exacttarget.com/Service.asmx" &&
                    _secureFTPHost == "ftp1.exacttarget.com")
                {
                    return ExactTargetAPIProxy.Standard;
                }
                else if (_serviceAddress == "https://webservice.s4.exacttarget.com/Service.asmx" &&
                         _secureFTPHost == "ftp.s4.exacttarget.com")
                {
                    return ExactTargetAPIProxy.S4;
                }
                else if (_serviceAddress == "https://webservice.s6.exacttarget.com/Service.asmx" &&
                         _secureFTPHost == "ftp.s6.exacttarget.com")
                {
                    return ExactTargetAPIProxy.S6;
                }
                else
                {
                    return ExactTargetAPIProxy.Custom;
                }
            }
            set
            {
                // Returns early when the requested proxy is already the one the fields describe.
                // Otherwise the fields are written directly, without going through the
                // ServiceAddress and SecureFTPHost setters, so each case raises both notifications
                // by hand.
                if (value == APIProxy)
                {
                    return;
                }

                switch (value)
                {
                    case ExactTargetAPIProxy.Standard:
                        {
                            _serviceAddress = "https://webservice.exacttarget.com/Service.asmx";
                            _secureFTPHost = "ftp1.exacttarget.com";
                            RaisePropertyChanged("ServiceAddress");
                            RaisePropertyChanged("SecureFTPHost");
                            break;
                        }
                    case ExactTargetAPIProxy.S4:
                        {
                            _serviceAddress = "https://webservice.s4.exacttarget.com/Service.asmx";
                            _secureFTPHost = "ftp.s4.exacttarget.com";
                            RaisePropertyChanged("ServiceAddress");
                            RaisePropertyChanged("SecureFTPHost");
                            break;
                        }
                    case ExactTargetAPIProxy.S6:
                        {
                            _serviceAddress = "https://webservice.s6.exacttarget.com/Service.asmx";
                            _secureFTPHost = "ftp.s6.exacttarget.com";
                            RaisePropertyChanged("ServiceAddress");
                            RaisePropertyChanged("SecureFTPHost");
                            break;
                        }
                    // Writes a pair that matches none of the three known pairs, so the getter
                    // reports Custom afterwards and both addresses can then be edited.
                    case ExactTargetAPIProxy.Custom:
                        {
                            _serviceAddress = "https://webservice.xxx.exacttarget.com/Service.asmx";
                            _secureFTPHost = "ftp.xxx.exacttarget.com";
                            RaisePropertyChanged("ServiceAddress");
                            RaisePropertyChanged("SecureFTPHost");
                            break;
                        }
                }
                // Also refreshes the derived flags: IsAPIProxyOverridden, and through it
                // OAuthAuthenticationEnabled and UsernamePasswordEnabled, which decide which
                // credentials ValidationIssues checks.
                RaisePropertyChanged("APIProxy");
                RaisePropertyChanged(nameof(IsAPIProxyOverridden));
                RaisePropertyChanged(nameof(OAuthAuthenticationEnabled));
                RaisePropertyChanged(nameof(UsernamePasswordEnabled));
            }
        }

        #endregion

        /// <summary>
        /// Disable client side deduplication of contacts based on their ExactTarget ContactKey attribute, to process contacts based on their email address.
        /// </summary>
        [SerializorProperty("dcK")]
        public bool DisableContactKeyDeduplication
        {
            // Exposed to the base class as DisableContactKeyDedupe; when true, validation requires
            // a subscriber key.
            get
            {
                return _disableContactKeyDeduplication;
            }
            set
            {
                if (_disableContactKeyDeduplication == value)
                {
                    return;
                }
                _disableContactKeyDeduplication = value;
                RaisePropertyChanged("DisableContactKeyDeduplication");
            }
        }

        /// <summary>
        /// Use email address as the deduplication key.
        /// </summary>
        [SerializorProperty("dBE")]
        public bool DedupeByEmail
        {
            get
            {
                return _dedupeByEmail;
            }
            set
            {
                if (_dedupeByEmail == value)
                {
                    return;
                }
                _dedupeByEmail = value;
                RaisePropertyChanged("DedupeByEmail");
            }
        }

        [SerializorProperty("eAP")]
        public bool EnableAsynchronousProcessing
        {
            get { return _enableAsynchronousProcessing; }
            set
            {
                if (_enableAsynchronousProcessing == value)
                {
                    return;
                }
                _enableAsynchronousProcessing = value;
                RaisePropertyChanged("EnableAsynchronousProcessing");
            }
        }

        [SerializorProperty("aCp")]
        public int AsynchronousCallPollingTimeout
        {
            get
            {
                return _asynchronousCallPollingTimeout;
            }
            // Unlike the two timeouts above, 0 is replaced by 60 after the equality test. If the
            // value is 60 and 0 is assigned, 0 differs from 60, so the field is stored as 60 again
            // and a change notification is still raised.
            set
            {
                if (_asynchronousCallPollingTimeout == value)
                {
                    return;
                }
                _asynchronousCallPollingTimeout = value == 0 ? 60 : value;
                RaisePropertyChanged("AsynchronousCallPollingTimeout");
            }
        }

        [SerializorProperty("iAU")]
        public bool ImportAdditionalUnsubscribes
        {
            get
            {
                return _importAdditionalUnsubscribes;
            }
            set
            {
                if (_importAdditionalUnsubscribes == value)
                {
                    return;
                }
                _importAdditionalUnsubscribes = value;
                RaisePropertyChanged("ImportAdditionalUnsubscribes");
            }
        }

        /// <summary>
        /// When true, validation requires SendLogDataExtensionTemplateName. The send definition
        /// template name and the folder selections are not checked.
        /// </summary>
        [SerializorProperty("iSLE")]
        public bool IsSendLoggingEnabled
        {
            get
            {
                return _isSendLoggingEnabled;
            }
            set
            {
                if (_isSendLoggingEnabled == value)
                {
                    return;
                }
                _isSendLoggingEnabled = value;
                RaisePropertyChanged("IsSendLoggingEnabled");
            }
        }

        [SerializorProperty("sLDT")]
        public string? SendLogDataExtensionTemplateName
        {
            get
            {
                return _sendLogDataExtensionTemplateName;
            }
            set
            {
                if (_sendLogDataExtensionTemplateName == value)
                {
                    return;
                }
                _sendLogDataExtensionTemplateName = value;
                RaisePropertyChanged("SendLogDataExtensionTemplateName");
            }
        }

        [SerializorProperty("sDeF")]
        public ISerializor? SelectedDataExtensionDataFolder
        {
            get
            {
                return _selectedDataExtensionDataFolder;
            }
            set
            {
                if (_selectedDataExtensionDataFolder == value)
                {
                    return;
                }
                _selectedDataExtensionDataFolder = value;
                RaisePropertyChanged("SelectedDataExtensionDataFolder");
            }
        }

        [SerializorProperty("sDFF")]
        public string SelectedDataExtensionDataFolderFormattedName
        {
            get
            {
                return _selectedDataExtensionDataFolderFormattedName;
            }
            // Notifies through the three-argument RaisePropertyChanged overload, passing itself
            // and false, instead of the single-name form that most setters use.
            set
            {
                if (_selectedDataExtensionDataFolderFormattedName == value)
                {
                    return;
                }
                _selectedDataExtensionDataFolderFormattedName = value;
                RaisePropertyChanged(this, nameof(SelectedDataExtensionDataFolderFormattedName), false);
            }
        }

        [SerializorProperty("sLST")]
        public string? SendLogSendDefinitionTemplateName
        {
            get
            {
                return _sendLogSendDefinitionTemplateName;
            }
            set
            {
                if (_sendLogSendDefinitionTemplateName == value)
                {
                    return;
                }
                _sendLogSendDefinitionTemplateName = value;
                RaisePropertyChanged("SendLogSendDefinitionTemplateName");
            }
        }

        [SerializorProperty("sSdF")]
        public ISerializor? SelectedSendDefinitionDataFolder
        {
            get
            {
                return _selectedSendDefinitionDataFolder;
            }
            set
            {
                if (_selectedSendDefinitionDataFolder == value)
                {
                    return;
                }
                _selectedSendDefinitionDataFolder = value;
                RaisePropertyChanged("SelectedSendDefinitionDataFolder");
            }
        }

        [SerializorProperty("ssFF")]
        public string SelectedSendDefinitionDataFolderFormattedName
        {
            get
            {
                return _selectedSendDefinitionDataFolderFormattedName;
            }
            set
            {
                if (_selectedSendDefinitionDataFolderFormattedName == value)
                {
                    return;
                }
                _selectedSendDefinitionDataFolderFormattedName = value;
                RaisePropertyChanged(this, nameof(SelectedSendDefinitionDataFolderFormattedName), false);
            }
        }

        /// <summary>
        /// When true, validation requires both SelectedPublicKeyFile and FileTransferActivityName;
        /// SelectedEncryptionFileType is not checked.
        /// </summary>
        [SerializorProperty("eEFm")]
        public bool EncryptExportedFile
        {
            get
            {
                return _encryptExportedFile;
            }
            set
            {
                if (_encryptExportedFile == value)
                {
                    return;
                }
                _encryptExportedFile = value;
                RaisePropertyChanged("EncryptExportedFile");
            }
        }

        [SerializorProperty("sEFm")]
        public EncryptionFileType SelectedEncryptionFileType
        {
            get
            {
                return _selectedEncryptionFileType;
            }
            set
            {
                if (_selectedEncryptionFileType == value)
                {
                    return;
                }
                _selectedEncryptionFileType = value;
                RaisePropertyChanged("SelectedEncryptionFileType");
            }
        }

        [SerializorProperty("sPKm")]
        public EncryptionKeyFile? SelectedPublicKeyFile
        {
            get
            {
                return _selectedPublicKeyFile;
            }
            set
            {
                if (_selectedPublicKeyFile == value)
                {
                    return;
                }
                _selectedPublicKeyFile = value;
                RaisePropertyChanged("SelectedPublicKeyFile");
            }
        }

        [SerializorProperty("fTAm")]
        public string? FileTransferActivityName
        {
            get
            {
                return _fileTransferActivityName;
            }
            set
            {
                if (_fileTransferActivityName == value)
                {
                    return;
                }
                _fileTransferActivityName = value;
                RaisePropertyChanged("FileTransferActivityName");
            }
        }

        /// <summary>
        /// Automatically remove trailing zeros in exported decimal values, to prevent data mapping errors with ExactTarget.
        /// </summary>
        [SerializorProperty("rdT")]
        public bool RemoveDecimalTrailingZeros
        {
            // Defaults to true in the constructor and is copied into each default export template
            // built by DefaultExportSettings.
            get
            {
                return _removeDecimalTrailingZeros;
            }
            set
            {
                if (_removeDecimalTrailingZeros == value)
                {
                    return;
                }
                _removeDecimalTrailingZeros = value;
                RaisePropertyChanged("RemoveDecimalTrailingZeros");
            }
        }

        /// <summary>
        /// Exclude email address from the data extension, and instead use contactkey.
        /// </summary>
        [SerializorProperty("xeDE")]
        public bool ExcludeEmailInDataExtension
        {
            // When true, validation requires a subscriber key to be configured.
            get
            {
                return _excludeEmailInDataExtension;
            }
            set
            {
                if (_excludeEmailInDataExtension == value)
                {
                    return;
                }
                _excludeEmailInDataExtension = value;
                RaisePropertyChanged("ExcludeEmailInDataExtension");
            }
        }

        /// <summary>
        /// Use data retention to retain or delete data in the data extensions after a certain period.
        /// </summary>
        [SerializorProperty("dr")]
        public bool UseDataRetention
        {
            // Gates the retention checks in ValidationIssues; while this is false, the other
            // retention values are kept but not checked.
            get
            {
                return _useDataRetention;
            }
            set
            {
                if (_useDataRetention == value)
                {
                    return;
                }
                _useDataRetention = value;
                RaisePropertyChanged("UseDataRetention");
            }
        }

        [SerializorProperty("drPl")]
        public int DataRetentionPeriodLength
        {
            // Must be greater than zero while retention is on. The unit comes from
            // DataRetentionPeriodUnit, so the default 48 with Days means 48 days.
            get
            {
                return _dataRetentionPeriodLength;
            }
            set
            {
                if (_dataRetentionPeriodLength == value)
                {
                    return;
                }
                _dataRetentionPeriodLength = value;
                RaisePropertyChanged("DataRetentionPeriodLength");
            }
        }

        [SerializorProperty("drPu")]
        public DateTimeUnitOfMeasure DataRetentionPeriodUnit
        {
            get
            {
                return _dataRetentionPeriodUnit;
            }
            set
            {
                if (_dataRetentionPeriodUnit == value)
                {
                    return;
                }
                _dataRetentionPeriodUnit = value;
                RaisePropertyChanged("DataRetentionPeriodUnit");
            }
        }

        /// <summary>
        /// Retention is managed automatically for each unique email address, depending on the time they entered the Data Retention Policy.
        /// </summary>
        [SerializorProperty("drRb")]
        public bool DataRetentionRowBased
        {
            // Cannot be combined with DataRetentionDeleteAtEnd or DataRetentionResetOnImport while
            // retention is on. Reset-on-import defaults to true, so turning on row-based retention
            // without clearing that flag produces a validation issue.
            get
            {
                return _dataRetentionRowBased;
            }
            set
            {
                if (_dataRetentionRowBased == value)
                {
                    return;
                }
                _dataRetentionRowBased = value;
                RaisePropertyChanged("DataRetentionRowBased");
            }
        }

        /// <summary>
        /// Resets the retention period in ET whenever an email is imported.
        /// </summary>
        [SerializorProperty("drRoi")]
        public bool DataRetentionResetOnImport
        {
            get
            {
                return _dataRetentionResetOnImport;
            }
            set
            {
                if (_dataRetentionResetOnImport == value)
                {
                    return;
                }
                _dataRetentionResetOnImport = value;
                RaisePropertyChanged("DataRetentionResetOnImport");
            }
        }

        /// <summary>
        /// The data is retained for the period specified, and then deleted.
        /// </summary>
        [SerializorProperty("drDae")]
        public bool DataRetentionDeleteAtEnd
        {
            get
            {
                return _dataRetentionDeleteAtEnd;
            }
            set
            {
                if (_dataRetentionDeleteAtEnd == value)
                {
                    return;
                }
                _dataRetentionDeleteAtEnd = value;
                RaisePropertyChanged("DataRetentionDeleteAtEnd");
            }
        }

        [SerializorProperty("uOa")]
        public bool UseOAuthAuthentication
        {
            get
            {
                return _useOAuthAuthentication;
            }
            // Also notifies the two derived credential flags, because both are computed from this
            // value and the proxy.
            set
            {
                if (_useOAuthAuthentication == value)
                {
                    return;
                }
                _useOAuthAuthentication = value;
                RaisePropertyChanged("UseOAuthAuthentication");
                RaisePropertyChanged(nameof(OAuthAuthenticationEnabled));
                RaisePropertyChanged(nameof(UsernamePasswordEnabled));
            }
        }

        /// <summary>
        /// True only for the Custom proxy with OAuth selected. In that case ValidationIssues checks
        /// the client ID, client secret and account MID instead of the login name and password.
        /// </summary>
        public bool OAuthAuthenticationEnabled => IsAPIProxyOverridden && UseOAuthAuthentication;

        [SerializorProperty("acM")]
        public string AccountMid
        {
            get
            {
                return _accountMid;
            }
            set
            {
                if (_accountMid == value)
                {
                    return;
                }
                _accountMid = value;
                RaisePropertyChanged("AccountMid");
            }
        }

        [SerializorProperty("oCi")]
        public string OauthClientId
        {
            get
            {
                return _oauthClientId;
            }
            set
            {
                if (_oauthClientId == value)
                {
                    return;
                }
                _oauthClientId = value;
                RaisePropertyChanged("OauthClientId");
            }
        }

        /// <summary>
        /// Created lazily and owned by this channel, like the other passwords, so validation can
        /// read EncryptedPassword directly.
        /// </summary>
        [SerializorProperty("oCs")]
        public PasswordEncryptor OauthClientSecret
        {
            get
            {
                return _oauthClientSecret ?? (_oauthClientSecret = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (_oauthClientSecret == value)
                {
                    return;
                }
                if (_oauthClientSecret != null)
                {
                    _oauthClientSecret.Parent = null;
                }
                _oauthClientSecret = value;
                if (_oauthClientSecret != null)
                {
                    _oauthClientSecret.Parent = this;
                }
                RaisePropertyChanged("OauthClientSecret");
            }
        }

        [SerializorProperty("oAs")]
        public string OauthScope
        {
            get
            {
                return _oauthScope;
            }
            set
            {
                if (_oauthScope == value)
                {
                    return;
                }
                _oauthScope = value;
                RaisePropertyChanged("OauthScope");
            }
        }

        /// <summary>
        /// Each call returns a new action instance, so no action state is shared between callers.
        /// </summary>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceExactTargetEmail();
        }

        /// <summary>
        /// Capability flags reported to the base email channel; each one is a constant true for
        /// this channel.
        /// </summary>
        public override bool IsDeliverySchedulingSupported => true;

        public override bool IsSharingEmailContentSupported => true;

        public override bool IsForwardToAFriendSupported => true;

        public override bool IsImageHostingSupported => true;

        public override bool IsDynamicSenderAddressSupported => true;

        public override bool IsBCCSupported => true;

        /// <summary>
        /// Whether this plugin supports using the managed email templates settings from the general settings screen (as opposed to managed by the plugin itself)
        /// </summary>
        public override bool IsUseChannelDefaultPurposeSupported => true;

        public override bool IsWebAdaptorSupported => true;

        public override bool IsRegionLanguageCodeAttributeSupported => true;

        /// <summary>
        /// Failures are logged and swallowed, so deactivation never throws to the caller.
        /// </summary>
        public override void DeactivateChannelExecution(ChannelExecution channelExecution)
        {
            try
            {
                ExactTargetHelper.DeactivateChannelExecution(this, channelExecution);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Cleans up the channel's assets for the first child element of the execution details,
        /// using a client built from this channel's settings. It returns whether the clean-up
        /// flagged an activity for deletion. Details with no child elements make First() throw;
        /// that error and any clean-up error are logged and rethrown.
        /// </summary>
        public override bool PreUpdateExecutionStatus(XElement channelExecutionDetails)
        {
            try
            {
                ExactTargetHelper.CleanUpAssets(
                    ExactTargetHelper.GetExactTargetClient(this),
                    channelExecutionDetails.Elements().First(),
                    out var isDeleteActivity);
                return isDeleteActivity;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Constant true, matching the Resubscribe override below.
        /// </summary>
        public override bool IsResubscribeSupported
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Publishes the DisableContactKeyDeduplication setting to the base class under the base
        /// class's member name.
        /// </summary>
        public override bool DisableContactKeyDedupe
        {
            get
            {
                return DisableContactKeyDeduplication;
            }
        }
        /// <summary>
        /// Constant true. The SubscriberKey it allows is checked in ValidationIssues and appended
        /// to the exported attributes.
        /// </summary>
        public override bool IsSubscriberKeySupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reactivate the contacts identified by the contact key in your unsubscribe channel execution, and reactivate their email address.
        /// </summary>
        /// <param name="contactKeys">Contact key of email addresses to resubscribe.</param>
        /// <returns></returns>
        public override int Resubscribe(List<string> contactKeys)
        {
            // Delegates the work and the returned int to ExactTargetHelper, passing this channel
            // as the source of its connection settings.
            return ExactTargetHelper.ResubscribeEmailAddress(this, contactKeys);
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's list and appends each failing check in a fixed
                // order. The result is empty only if neither the base nor any check here found a
                // problem.
                var issues = base.ValidationIssues;

                if (string.IsNullOrEmpty(_serviceAddress))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAPIServiceAddress());
                }

                if (string.IsNullOrEmpty(_secureFTPHost))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheFTPServerAddress());
                }

                // Only one credential set is validated: the OAuth client ID, secret and MID for a
                // Custom proxy with OAuth on, otherwise the login name and password. The FTP user
                // name and password are checked in both cases.
                if (OAuthAuthenticationEnabled)
                {
                    if (string.IsNullOrWhiteSpace(OauthClientId))
                    {
                        issues.Add("Please provide Oauth client id");
                    }
                    if (string.IsNullOrWhiteSpace(OauthClientSecret.EncryptedPassword))
                    {
                        issues.Add("Please provide Oauth client secret");
                    }
                    if (string.IsNullOrWhiteSpace(AccountMid))
                    {
                        issues.Add("Please provide account MID");
                    }
                }
                else
                {
                    // Length limits are tested only on non-empty values, so an empty login name
                    // gives one issue, not two, and a 101-character name gives the length issue.
                    if (string.IsNullOrEmpty(LoginName))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideTheServiceUsername());
                    }
                    else if (LoginName.Length > 100)
                    {
                        issues.Add(PluginValidationIssue.ServiceUsernameShouldBeNoMoreThan100InLength());
                    }

                    if (string.IsNullOrEmpty(LoginPassword.EncryptedPassword))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideTheServicePassword());
                    }
                }

                if (string.IsNullOrEmpty(SecureFTPUserName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheSFTPUsername());
                }
                else if (SecureFTPUserName.Length > 100)
                {
                    issues.Add(PluginValidationIssue.SFTPUsernameShouldBeNoMoreThan100InLength());
                }

                if (string.IsNullOrEmpty(SecureFTPPassword.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheSFTPPassword());
                }

                if (string.IsNullOrEmpty(MarketingSendClassification))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheNameOfTheMarketingSendProfile());
                }
                else if (MarketingSendClassification.Length > 100)
                {
                    issues.Add(PluginValidationIssue.MarketingSendProfileShouldBeNoMoreThan100InLength());
                }

                if (string.IsNullOrEmpty(OperationalSendClassification))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheNameOfTheOperationalSendProfile());
                }
                else if (OperationalSendClassification.Length > 100)
                {
                    issues.Add(PluginValidationIssue.OperationalSendProfileShouldBeNoMoreThan100InLength());
                }

                // Catches negative limits that the setter keeps outside the Unchanged state; 0
                // itself is accepted.
                if (MaxContactsForAPIUpload < DefaultMaxContactsForAPIUpload)
                {
                    issues.Add(PluginValidationIssue.APIUploadLimitMustBeGreaterThanOrEqualTo(DefaultMaxContactsForAPIUpload));
                }

                // IsDataManagementFileImportSupported is always true here, so this block runs even
                // when imports are not enabled.
                if (IsDataManagementFileImportSupported)
                {
                    // An empty suffix is allowed. Otherwise illegal characters are reported first,
                    // and the 16-character limit is checked only for a suffix without them; for
                    // example, a clean 20-character suffix gives the length issue.
                    if (!string.IsNullOrEmpty(DataManagementImportTableSuffix))
                    {
                        if (QueryGeneratorHelper.HasIllegalCharacters(DataManagementImportTableSuffix))
                        {
                            issues.Add(PluginValidationIssue.ImportTableSuffixContainsIllegalCharacters());
                        }
                        else if (DataManagementImportTableSuffix.Length > 16)
                        {
                            issues.Add(PluginValidationIssue.ImportTableSuffixCanBeNoMoreThan16CharactersInLength());
                        }
                    }

                    if (DecryptImportedFile)
                    {
                        if (ImportEncryptionPrivateKey == null)
                        {
                            issues.Add(PluginValidationIssue.PleaseProvideEncryptionPrivateKey());
                        }

                        if (string.IsNullOrWhiteSpace(ImportTrackingExtractActivityId))
                        {
                            issues.Add(PluginValidationIssue.PleaseProvideImportTrackingExtractActivityID());
                        }

                        if (string.IsNullOrWhiteSpace(ImportFileTransferActivityName))
                        {
                            issues.Add(PluginValidationIssue.PleaseProvideImportFileTransferActivityName());
                        }
                    }
                }

                // A subscriber key that cannot be used in database queries is reported unless it
                // is an AttributeParameter. Parameters are checked later, at run time, in
                // AddRuntimeValidationForActivity.
                if (SubscriberKey?.IsSupportedInDatabaseQueries == false && !(SubscriberKey is AttributeParameter))
                {
                    issues.Add(PluginValidationIssue.AttributeIsNotSupportedInDatabaseQueries(SubscriberKey.Name));
                }

                // Any key that is neither an AttributeColumn nor an AttributeParameter is reported
                // here, so such a key can raise this issue as well as the one above.
                if (SubscriberKey != null && !(SubscriberKey is AttributeColumn) && !(SubscriberKey is AttributeParameter))
                {
                    issues.Add(PluginValidationIssue.SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter());
                }

                // A key with no DatabaseID passes; a key tied to any database other than the main
                // one is rejected.
                if (SubscriberKey?.DatabaseID != null && SubscriberKey.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    issues.Add(PluginValidationIssue.SubscriberKeyWithAttributeNameIsFromAnAuxiliaryDatabaseAndSoCannotBeUsedAsASubscriberKey(SubscriberKey.Name));
                }

                // Disabling ContactKey deduplication and excluding email from the data extension
                // each require a subscriber key, and the two are checked separately.
                if (DisableContactKeyDeduplication && SubscriberKey == null)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideSubscriberKeyAttributeColumnWhenRecipientEmailDeduplicationIsDisabled());
                }

                if (IsSendLoggingEnabled && string.IsNullOrWhiteSpace(SendLogDataExtensionTemplateName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideSendDataExtensionTemplateName());
                }

                if (ExcludeEmailInDataExtension && SubscriberKey == null)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideASubscriberKeyIfExcludeEmailAddressIsEnabled());
                }

                if (UseDataRetention)
                {
                    if (DataRetentionRowBased && DataRetentionDeleteAtEnd)
                    {
                        issues.Add("Please check either Row based retention or Delete at end of retention period, but not both");
                    }

                    if (DataRetentionRowBased && DataRetentionResetOnImport)
                    {
                        issues.Add("Please check either Row based retention or Reset retention period on import, but not both");
                    }

                    // Zero and negative lengths are both reported; the unit itself is not checked.
                    if (DataRetentionPeriodLength <= 0)
                    {
                        issues.Add("Data retention period length must be greater than zero");
                    }
                }

                if (EncryptExportedFile)
                {
                    if (SelectedPublicKeyFile == null)
                    {
                        issues.Add(PluginValidationIssue.PleaseProvidePublicKeyFile());
                    }

                    if (string.IsNullOrWhiteSpace(FileTransferActivityName))
                    {
                        issues.Add(PluginValidationIssue.PleaseProvideFileTransferActivityName());
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Each call returns a new, empty data transfer offer template for this channel.
        /// </summary>
        public override IOfferTemplate CreateEmptyOfferTemplate()
        {
            return new ExactTargetDataTransferOffer();
        }

        /// <summary>
        /// Appends the subscriber key, when one is configured, to the attribute list built by the
        /// base class, so it is exported alongside the base columns. Errors are logged and
        /// rethrown.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(
            string opsConnection, IDatabaseResolution resolutionLevel, IAttribute? contactIDAttribute, 
            OfferContext offerContext, IAttribute? contactKey)
        {
            try
            {
                OrderedCollection<ExportAttribute> attributes =
                    base.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);

                if (SubscriberKey != null)
                {
                    Resonance.Shared.ExportTemplate.AddNewExportAttribute(
                        attributes,
                        SubscriberKey,
                        false);
                }

                return attributes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the base checks first. Then, for offer activities only, a subscriber key given as
        /// an AttributeParameter must have a DocumentDefinitionID. Errors are logged and rethrown,
        /// so the caller still sees the failure.
        /// </summary>
        protected override void AddRuntimeValidationForActivity(
            List<string> issues,
            IInteractionActivity activity,
            IOfferTemplate? template)
        {
            try
            {
                base.AddRuntimeValidationForActivity(issues, activity, template);

                if (activity is OfferActivity)
                {
                    if (SubscriberKey is AttributeParameter param)
                    {
                        if (param.DocumentDefinitionID == null)
                        {
                            issues.Add(PluginValidationIssue.AttributeParameterIsNotSupportedInDatabaseQueries());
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

        /// <summary>
        /// A retry period that loads as 0 is replaced by the constructor's default of 10 seconds;
        /// any other value, including a negative one, is kept.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (_apiCallRetryPeriod == 0)
            {
                _apiCallRetryPeriod = 10;
            }
        }

        public override bool SupportsDataSynchronisation => true;

        /// <summary>
        /// Derives the synchronisation schedule's ID from the channel ID by replacing its first
        /// character with '1'. For example, a channel ID whose string begins 7f3e gives a schedule
        /// ID beginning 1f3e, so the same channel always gets the same schedule ID. The schedule
        /// starts unscheduled, polls every 600 seconds (10 minutes) and has 01:00 as its scheduled
        /// time.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            var idString = ID.ToString();
            var newIDString = "1" + idString.Substring(1);
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = new Guid(newIDString),
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            };
        }

        /// <summary>
        /// Create the tracking tables, if they haven't been created properly before.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // Uses a valCheck child element as a run-once marker. On the first call the
                // tracking table is created (except in document-database mode), the marker is
                // added and true is returned. Later calls with the same details, and calls with
                // null details, return false.
                if (elemDetails != null &&
                    elemDetails.Element("valCheck") == null)
                {
                    if (!databaseObjects.IsDocumentDatabaseMode)
                    {
                        ExactTargetHelper.CreateTrackingTable(databaseObjects);
                    }

                    // The marker is added only after table creation succeeds, so a failed creation
                    // leaves no marker and the next call tries again. Errors are logged and
                    // reported as false.
                    elemDetails.Add(new XElement("valCheck", "1"));

                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                return false;
            }
        }

        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            // Holds a tracking-import failure so that the send-level import below still runs
            // before the failure is rethrown.
            Exception? exceptionSetDownload = null;
            // Starts as an empty list, so the send-level import still gets a usable list if
            // GetSendIDs throws.
            List<ExactTargetHelper.ExactTargetSendJob>? flexList = new List<ExactTargetHelper.ExactTargetSendJob>();

            try
            {
                // Get list of SendIDs for this plugin instance. For import fallback code path compatibility
                // with older versions of the plugin.
                flexList = ExactTargetHelper.GetSendIDs(
                    connectionStrings.OperationDatabase, this, databaseObjects, activeFulfillmentActivities, taskDetails);

                // If the admin has enabled data management imports, use them to import the tracking data.
                if (DataManagementImportFileEnabled)
                {
                    // With data management imports enabled, tracking data comes from imported
                    // files and the send ID list is not passed. The other path uses the send IDs
                    // fetched above.
                    ExactTargetHelper.ImportEmailTrackingDataViaDM(
                        connectionStrings.OperationDatabase,
                        this,
                        taskDetails,
                        activeFulfillmentActivities,
                        databaseObjects,
                        suppressionTable);
                }
                else
                {
                    ExactTargetHelper.ImportEmailTrackingData(
                        this,
                        databaseObjects,
                        suppressionTable,
                        activeFulfillmentActivities,
                        taskDetails,
                        connectionStrings.OperationDatabase,
                        flexList);
                }
            }
            catch (Exception ex)
            {
                exceptionSetDownload = ex;

                ExactTargetHelper.LogErrorMessage(this, "Failed to import the Salesforce Marketing Cloud tracking results");
                LoggerHelper.HandleException(ex);
            }

            // Runs whether or not the tracking import failed. If this step also fails, its
            // exception is rethrown here and the earlier one is only logged.
            try
            {
                ExactTargetHelper.ImportSendLevelReportingData(
                   dataContext,
                   this,
                   activeFulfillmentActivities,
                   databaseObjects.DatabaseAccess,
                   taskDetails,
                   databaseObjects,
                   connectionStrings.OperationDatabase,
                   flexList);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }

            // Reached only when the send-level import succeeded; a captured tracking failure is
            // then raised to the caller.
            if (exceptionSetDownload != null)
            {
                throw exceptionSetDownload;
            }
        }

        /// <summary>
        /// Starts from the base export template and sets a fixed format: comma delimited, a header
        /// row, and spaces replaced in header names.
        /// </summary>
        protected override ExportTemplate DefaultExportSettings(IDatabaseResolution defaultResolutionLevel)
        {
            var export = base.DefaultExportSettings(defaultResolutionLevel);

            export.ReplaceSpacesInHeader = true;
            export.ExportSettings.ColumnDelimiter = ColumnDelimiter.Comma;
            export.ExportSettings.HeaderRow = true;

            // With quote wrapping disabled, the Quote qualifier is chosen and fields are not all
            // wrapped. Otherwise every field is wrapped, using the DBQuote qualifier.
            if (_disableExportQuoteWrapping)
            {
                export.ExportSettings.DelimiterTextQualifier = TextQualifier.Quote;
                export.ExportSettings.WrapAllFieldsInQuotes = false;
            }
            else
            {
                export.ExportSettings.DelimiterTextQualifier = TextQualifier.DBQuote;
                export.ExportSettings.WrapAllFieldsInQuotes = true;
            }

            // The date override is always applied, so each exported date is written as
            // year/month/day with 24-hour time.
            export.ExportSettings.IsDateFormatOverridden = true;
            export.ExportSettings.DateFormatOverride = "yyyy/MM/dd HH:mm:ss"; // fixed ET format

            // Copies the boolean at the time the template is built; later changes to the property
            // do not alter templates already created.
            export.ExportSettings.RemoveDecimalTrailingZeros = RemoveDecimalTrailingZeros;

            return export;
        }

        public override bool IsDataTransferActivitySupported => true;

        /// <summary>
        /// If true, sets RemoveDuplicateFieldNames = true and AppendNumberToFieldNames = false.
        /// </summary>
        protected override bool AreUniqueExportedFieldNamesRequired => true;

        public override bool IsConnectivityTestSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Each call returns a new tester constructed with this channel.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterExactTarget(this);
        }

        /// <summary>
        /// Extends the base flow with seven initial metrics for this channel, plus Forwarded when
        /// data management imports are enabled. Each metric has a fixed GUID, so it gets the same
        /// ID every time the flow is built.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            FulfillmentStateFlow toReturn = base.BuildChannelFulfillmentMetrics();
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = Sent,
                Channel = this,
                ID = new Guid("733DC04F-7401-463A-9D27-C517FEF8F45E")
            });
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = Delivered,
                Channel = this,
                ID = new Guid("D489864F-15C1-494B-8B35-0D7A067B28E7")
            });
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = InvalidAddresses,
                Channel = this,
                ID = new Guid("bf729aaf-1afb-4aa2-be33-fe376cc117e7")
            });
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = TotalErrors,
                Channel = this,
                ID = new Guid("008bdad9-28f3-4985-b993-142c9e5dec20")
            });
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = SFMCExistingUnsubscribes,
                Channel = this,
                ID = new Guid("23db500e-6d4d-4c00-ba33-cda6679f6a11")
            });
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = SFMCExistingUndeliverables,
                Channel = this,
                ID = new Guid("5ef4eecb-45c6-46ab-acd9-c168dc30eaa2")
            });
            toReturn.InitialStates.Add(new FulfillmentMetric
            {
                Name = SpecificLinkClicks,
                Channel = this,
                ID = new Guid("A2BB282A-8191-4CDA-BA9B-9939F3769440")
            });
            // The Forwarded metric uses the same ID as the forwarded state in
            // AddChannelSpecificStates, which adds that state only when imports are disabled, so
            // the ID appears in exactly one place either way.
            if (DataManagementImportFileEnabled)
            {
                toReturn.InitialStates.Add(new FulfillmentMetric
                {
                    Name = Forwarded,
                    Channel = this,
                    ID = new Guid("fd2d6792-f8db-4d1b-80f1-a7bd4a5049dd")
                });
            }

            return toReturn;
        }

        /// <summary>
        /// Builds the states that follow a targeted contact. Targeted leads to opened, three kinds
        /// of bounce and not-opened. Opened leads to unsubscribed, click-through,
        /// forward-to-social, opened-not-clicked and, without data management imports, forwarded.
        /// New state objects are created on every call.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            var opened = new ChannelFulfillmentState
            {
                Name = Opened,
                DBFieldName = "Opened",
                StateType = eFulfillmentStateType.FromContact,
                ID = new Guid("64F8DA6C-0A3D-4A7B-831F-A3130E693D3D")
            };
            var hardBounce = new ChannelFulfillmentState
            {
                Name = HardBounce,
                DBFieldName = "HardBounced",
                StateType = eFulfillmentStateType.FromChannel,
                ID = new Guid("E36575C3-BAE4-4F54-A0A8-4FA46CD59FC8")
            };
            var softBounce = new ChannelFulfillmentState
            {
                Name = SoftBounce,
                DBFieldName = "SoftBounced",
                StateType = eFulfillmentStateType.FromChannel,
                ID = new Guid("39839E99-201D-4D08-A60E-F36C0E9F360B")
            };
            var otherBounce = new ChannelFulfillmentState
            {
                Name = OtherBounce,
                DBFieldName = "OtherBounces",
                StateType = eFulfillmentStateType.FromChannel,
                ID = new Guid("5b1b7b0b-b8f1-421f-884e-9b291c5b6651")
            };
            ChannelFulfillmentState? clickThrough = new ClickThroughFulfillmentState
            {
                Name = ClickThrough,
                DBFieldName = "ClickThrough",
                StateType = eFulfillmentStateType.FromContactLink,
                ID = new Guid("5FB4FE71-093A-4ABC-9C5F-66FE5C593DC9")
            };
            var unsubscribed = new ChannelFulfillmentState
            {
                Name = Unsubscribed,
                DBFieldName = "Unsubscribed",
                StateType = eFulfillmentStateType.FromChannel,
                ID = new Guid("EAA6D3C3-E025-4D8A-B465-BB301A9D20B7")
            };
            var forwarded = new ChannelFulfillmentState()
            {
                Name = Forwarded,
                DBFieldName = "Forwarded",
                StateType = eFulfillmentStateType.FromContact,
                ID = new Guid("fd2d6792-f8db-4d1b-80f1-a7bd4a5049dd")
            };
            // Not-opened and opened-not-clicked reuse the Opened and ClickThrough database fields
            // and are the only states here that set IsExcludeState.
            var notOpened = new ChannelFulfillmentState
            {
                Name = NotOpened,
                DBFieldName = "Opened",
                StateType = eFulfillmentStateType.FromChannel,
                ID = new Guid("df601ae8-8d5c-4d50-bc91-2609420e4e53"),
                IsExcludeState = true
            };
            var notClicked = new ChannelFulfillmentState
            {
                Name = OpenedNotClickedThrough,
                DBFieldName = "ClickThrough",
                StateType = eFulfillmentStateType.FromChannel,
                ID = new Guid("c5fd04d8-0eb1-44fe-97ef-0446e8ee1298"),
                IsExcludeState = true
            };
            var forwardToSocial = new ForwardToSocialFulfillmentState()
            {
                Name = ForwardToSocial,
                DBFieldName = "ForwardToSocial",
                StateType = eFulfillmentStateType.FromContactLink,
                ID = new Guid("7eb69d09-fc7e-4a18-83c1-701e0c0ddd41")
            };

            // links to new state
            targetedState.FollowingStates.Add(opened);
            targetedState.FollowingStates.Add(hardBounce);
            targetedState.FollowingStates.Add(softBounce);
            targetedState.FollowingStates.Add(otherBounce);
            targetedState.FollowingStates.Add(notOpened);

            // links from new state
            opened.FollowingStates.Add(unsubscribed);
            opened.FollowingStates.Add(clickThrough);
            opened.FollowingStates.Add(forwardToSocial);
            opened.FollowingStates.Add(notClicked);

            if (!DataManagementImportFileEnabled)
            {
                // this state is redirected to the initial metrics when using data management file imports.
                opened.FollowingStates.Add(forwarded);
            }
        }

        /// <summary>
        /// Explicit interface implementations expose three base-class members through
        /// IExactTargetChannel, reading and writing the base values directly.
        /// </summary>
        PelneRex.Resonance.Shared.FTPLocation IExactTargetChannel.DataManagementFtpLocation 
        {
            get => base.DataManagementFtpLocation; 
            set => base.DataManagementFtpLocation = value;
        }
        bool IExactTargetChannel.DataManagementImportFileEnabled 
        {
            get => base.DataManagementImportFileEnabled; 
            set => base.DataManagementImportFileEnabled = value;
        }
        string IExactTargetChannel.StateResultsFolderPath 
        {
            get => base.StateResultsFolderPath; 
            set => base.StateResultsFolderPath = value;
        }
    }
}
