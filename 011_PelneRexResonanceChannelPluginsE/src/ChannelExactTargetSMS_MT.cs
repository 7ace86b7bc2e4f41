/*
 * Defines an SMS channel plugin that holds its connection settings, checks them and builds
 * per-recipient message texts for an external messaging service. Each setting is a property that
 * raises a change notification only when its value really changes, and is stored under a short
 * serializer key; passwords sit in encryptor or sensitive-text holders rather than plain fields.
 * The remaining members plug into base-class hooks: validation, default export layout, a
 * twice-daily schedule that imports unsubscribes through ExactTargetHelper, an extra opt-out
 * fulfillment state and a connectivity tester. GetMessageContent and GetSeedMessageContent both
 * return a dictionary keyed by telephone number, filling template parameters either from database
 * query rows or from seed contacts.
 */
#pragma warning disable CS1591
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget
{
    /// <summary>
    /// SMS channel whose settings double as serialized state; every property setter returns early
    /// on an unchanged value, so RaisePropertyChanged fires only for real edits.
    /// </summary>
    public class ChannelExactTargetSMS_MT : ChannelSMSBase, IExactTargetChannel, PelneRex.Shared.HealthCheck.IChannelConnection
    {
        /// <summary>
        /// Sets the defaults a new channel starts with; a deserialized instance then overwrites
        /// them with stored values, and AfterObjectDeserialization fills in the retry period if it
        /// came back as zero.
        /// </summary>
        public ChannelExactTargetSMS_MT()
        {
            // Default service and secure FTP endpoints, kept as editable properties so a stored
            // configuration can point elsewhere.
            ServiceAddress = "https://webservice.s4.exacttarget.com/Service.asmx";
            SecureFTPHost = "ftp.s4.exacttarget.com";
            MaxContactsForSerialSend = 20;
            UnsubscribersProgramExtractKey = "Extract_SMS_Unsubscribers";
            UnsubscribeFileName = "sms_unsubscribers.csv";
            MarketingHelpMessage = Plugins.Globalization.Shared.TextXXXHELPForHelpXXXSTOPToOptOutMsgDataRatesMayApply;
            UseExternalDataTransferFTP = false;
            IsSoapTracingEnabled = false;
 
            // The retry period is seeded from application configuration rather than a literal, so
            // new channels follow the configured value.
            APICallRetryPeriod = AppSettingsConfig.Plugins.ExactTarget.ApiCallRetryPeriod;
        }

        #region IChannel Implementation

        [SerializorProperty("lN")]
        public string LoginName
        {
            get => _loginName;
            set
            {
                if (_loginName == value)
                {
                    return;
                }

                _loginName = value;
                RaisePropertyChanged(nameof(LoginName));
            }
        }

        private string _loginName;

        /// <summary>
        /// Read-only path for older stored configurations that held the password as an encrypted
        /// string under "lP". It carries a higher Order than LoginPassword under "pwdl".
        /// </summary>
        [SerializorProperty("lP", IsEncryptionRequired = true, Order = 2)]
        public string LoginPassword_LegacyUpgrade
        {
            // Returns null so the old form is never handed back out; only LoginPassword carries
            // the password from here on.
            get => null;
            set
            {
                // A missing legacy value leaves the current LoginPassword untouched.
                if (value == null)
                {
                    return;
                }

                // Moves the legacy value into the encryptor, then marks it as not needing
                // encryption, since the string arrived through an encrypted serializer key.
                LoginPassword.ClearTextPassword = value;
                LoginPassword.IsEncryptionRequired = false;
            }
        }

        /// <summary>
        /// Password holder that is created on first read, so callers such as ValidationIssues can
        /// read EncryptedPassword without a null check.
        /// </summary>
        [SerializorProperty("pwdl", Order = 1)]
        public PasswordEncryptor LoginPassword
        {
            // A lazily created encryptor is given this channel as Parent, like one assigned
            // through the setter.
            get => _loginPassword ?? (_loginPassword = new PasswordEncryptor { Parent = this });
            set
            {
                if (_loginPassword == value)
                {
                    return;
                }

                // Detaches the replaced encryptor from this channel before attaching the new one,
                // so each encryptor has at most this one owner; a null value simply clears the
                // field, and the next get creates a fresh one.
                if (_loginPassword != null)
                {
                    _loginPassword.Parent = null;
                }

                _loginPassword = value;
                if (_loginPassword != null)
                {
                    _loginPassword.Parent = this;
                }

                RaisePropertyChanged(nameof(LoginPassword));
            }
        }

        private PasswordEncryptor _loginPassword;

        [SerializorProperty("lSA")]
        public string ServiceAddress
        {
            get => _serviceAddress;
            set
            {
                if (_serviceAddress == value)
                {
                    return;
                }

                _serviceAddress = value;
                RaisePropertyChanged(nameof(ServiceAddress));
            }
        }

        private string _serviceAddress;

        [SerializorProperty("sFTPH")]
        public string SecureFTPHost
        {
            get => _secureFTPHost;
            set
            {
                if (_secureFTPHost == value)
                {
                    return;
                }

                _secureFTPHost = value;
                RaisePropertyChanged(nameof(SecureFTPHost));
            }
        }

        private string _secureFTPHost;

        [SerializorProperty("sFTPU")]
        public string SecureFTPUserName
        {
            get => _secureFTPUserName;
            set
            {
                if (_secureFTPUserName == value)
                {
                    return;
                }

                _secureFTPUserName = value;
                RaisePropertyChanged(nameof(SecureFTPUserName));
            }
        }

        private string _secureFTPUserName;

        /// <summary>
        /// Display label shown for this channel type.
        /// </summary>
        public override string ChannelLabel => "Salesforce Marketing Cloud SMS";

        /// <summary>
        /// Legacy path for the secure FTP password, handled the same way as
        /// LoginPassword_LegacyUpgrade but feeding SecureFTPPassword.
        /// </summary>
        [SerializorProperty("sFTPP", IsEncryptionRequired = true, Order = 2)]
        public string SecureFTPPassword_LegacyUpgrade
        {
            get => null;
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

        [SerializorProperty("pwdsf", Order = 1)]
        public PasswordEncryptor SecureFTPPassword
        {
            // Created on demand with this channel as Parent, so the property never reads as null.
            get => _secureFTPPassword ?? (_secureFTPPassword = new PasswordEncryptor { Parent = this });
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

                RaisePropertyChanged(nameof(SecureFTPPassword));
            }
        }

        private PasswordEncryptor _secureFTPPassword;

        /// <summary>
        /// Stored under "iEF" but backed by _isExternalFTPService; the constructor sets it to
        /// false.
        /// </summary>
        [SerializorProperty("iEF")]
        public bool UseExternalDataTransferFTP
        {
            get => _isExternalFTPService;
            set
            {
                if (_isExternalFTPService == value)
                {
                    return;
                }

                _isExternalFTPService = value;
                RaisePropertyChanged(nameof(UseExternalDataTransferFTP));
            }
        }

        private bool _isExternalFTPService;

        [SerializorProperty("eFK")]
        public string ExternalDataTransferFTPKey
        {
            get => _externalDataTransferFTPKey;
            set
            {
                if (_externalDataTransferFTPKey == value)
                {
                    return;
                }

                _externalDataTransferFTPKey = value;
                RaisePropertyChanged(nameof(ExternalDataTransferFTPKey));
            }
        }

        private string _externalDataTransferFTPKey;

        [SerializorProperty("eFTPH")]
        public string ExternalDataTransferFTPHost
        {
            get => _externalDataTransferFTPHost;
            set
            {
                if (_externalDataTransferFTPHost == value)
                {
                    return;
                }

                _externalDataTransferFTPHost = value;
                RaisePropertyChanged(nameof(ExternalDataTransferFTPHost));
            }
        }

        private string _externalDataTransferFTPHost;

        [SerializorProperty("eFTPU")]
        public string ExternalDataTransferFTPUserName
        {
            get => _externalDataTransferFTPUserName;
            set
            {
                if (_externalDataTransferFTPUserName == value)
                {
                    return;
                }

                _externalDataTransferFTPUserName = value;
                RaisePropertyChanged(nameof(ExternalDataTransferFTPUserName));
            }
        }

        private string _externalDataTransferFTPUserName;

        /// <summary>
        /// Kept as a plain string for the serializer, which encrypts it under "eFTPP", while the
        /// value is held internally in a SensitiveText.
        /// </summary>
        [SerializorProperty("eFTPP", IsEncryptionRequired = true)]
        public string ExternalDataTransferFTPPassword
        {
            get => _externalDataTransferFTPPassword?.ToString();
            set
            {
                // Compares through ToString, so assigning the same text again does not recreate
                // the holder or raise a notification.
                if (_externalDataTransferFTPPassword?.ToString() == value)
                {
                    return;
                }

                // The previous holder is disposed before it is replaced, so only one SensitiveText
                // is alive per channel.
                _externalDataTransferFTPPassword?.Dispose();
                // A new holder is built even for a null value; the getter then returns whatever
                // that holder's ToString gives.
                _externalDataTransferFTPPassword = new SensitiveText(value);
                RaisePropertyChanged(nameof(ExternalDataTransferFTPPassword));
            }
        }

        private SensitiveText _externalDataTransferFTPPassword;

        [SerializorProperty("deK")]
        public string DataExtensionKey
        {
            get => _dataExtensionKey;
            set
            {
                if (_dataExtensionKey == value)
                {
                    return;
                }

                _dataExtensionKey = value;
                RaisePropertyChanged(nameof(DataExtensionKey));
            }
        }

        private string _dataExtensionKey;

        [SerializorProperty("tSK")]
        public string TriggeredSendKey
        {
            get => _triggeredSendKey;
            set
            {
                if (_triggeredSendKey == value)
                {
                    return;
                }

                _triggeredSendKey = value;
                RaisePropertyChanged(nameof(TriggeredSendKey));
            }
        }

        private string _triggeredSendKey;

        [SerializorProperty("tSDK")]
        public string TriggeredSendDefinitionKey_Batch
        {
            get => _triggeredSendDefinitionKeyBatch;
            set
            {
                if (_triggeredSendDefinitionKeyBatch == value)
                {
                    return;
                }

                _triggeredSendDefinitionKeyBatch = value;
                RaisePropertyChanged(nameof(TriggeredSendDefinitionKey_Batch));
            }
        }

        private string _triggeredSendDefinitionKeyBatch;

        [SerializorProperty("tSDKS")]
        public string TriggeredSendDefinitionKey_Single
        {
            get => _triggeredSendDefinitionKeySingle;
            set
            {
                if (_triggeredSendDefinitionKeySingle == value)
                {
                    return;
                }

                _triggeredSendDefinitionKeySingle = value;
                RaisePropertyChanged(nameof(TriggeredSendDefinitionKey_Single));
            }
        }

        private string _triggeredSendDefinitionKeySingle;

        [SerializorProperty("tSPN")]
        public string TriggeredSendPhoneNumber
        {
            get => _triggeredSendPhoneNumber;
            set
            {
                if (_triggeredSendPhoneNumber == value)
                {
                    return;
                }

                _triggeredSendPhoneNumber = value;
                RaisePropertyChanged(nameof(TriggeredSendPhoneNumber));
            }
        }

        private string _triggeredSendPhoneNumber;

        /// <summary>
        /// Checked by ValidationIssues to lie between 0 and 1000 inclusive; the constructor default
        /// is 20.
        /// </summary>
        [SerializorProperty("mCSS")]
        public int MaxContactsForSerialSend
        {
            get => _maxContactsForSerialSend;
            set
            {
                if (_maxContactsForSerialSend == value)
                {
                    return;
                }

                _maxContactsForSerialSend = value;
                RaisePropertyChanged(nameof(MaxContactsForSerialSend));
            }
        }

        private int _maxContactsForSerialSend;

        [SerializorProperty("pFN")]
        public string PhoneDataExtensionFieldName
        {
            get => _phoneDataExtensionFieldName;
            set
            {
                if (_phoneDataExtensionFieldName == value)
                {
                    return;
                }

                _phoneDataExtensionFieldName = value;
                RaisePropertyChanged(nameof(PhoneDataExtensionFieldName));
            }
        }

        private string _phoneDataExtensionFieldName;

        [SerializorProperty("sKFN")]
        public string SubscriberKeyDataExtensionFieldName
        {
            get => _subscriberKeyDataExtensionFieldName;
            set
            {
                if (_subscriberKeyDataExtensionFieldName == value)
                {
                    return;
                }

                _subscriberKeyDataExtensionFieldName = value;
                RaisePropertyChanged(nameof(SubscriberKeyDataExtensionFieldName));
            }
        }

        private string _subscriberKeyDataExtensionFieldName;

        [SerializorProperty("uPK")]
        public string UnsubscribersProgramExtractKey
        {
            get => _unsubscribersProgramExtractKey;
            set
            {
                if (_unsubscribersProgramExtractKey == value)
                {
                    return;
                }

                _unsubscribersProgramExtractKey = value;
                RaisePropertyChanged(nameof(UnsubscribersProgramExtractKey));
            }
        }

        private string _unsubscribersProgramExtractKey;

        [SerializorProperty("usFN")]
        public string UnsubscribeFileName
        {
            get => _unsubscribeFileName;
            set
            {
                if (_unsubscribeFileName == value)
                {
                    return;
                }

                _unsubscribeFileName = value;
                RaisePropertyChanged(nameof(UnsubscribeFileName));
            }
        }

        private string _unsubscribeFileName;

        [SerializorProperty("iTE")]
        public bool IsSoapTracingEnabled
        {
            get => _isSoapTracingEnabled;
            set
            {
                if (_isSoapTracingEnabled == value)
                {
                    return;
                }

                _isSoapTracingEnabled = value;
                RaisePropertyChanged(nameof(IsSoapTracingEnabled));
            }
        }

        private bool _isSoapTracingEnabled;

        /// <summary>
        /// Retry period for API calls; a stored zero is replaced with 10 after deserialization.
        /// </summary>
        [SerializorProperty("sARP")]
        public int APICallRetryPeriod
        {
            get => _apiCallRetryPeriod;
            set
            {
                if (_apiCallRetryPeriod == value)
                {
                    return;
                }

                _apiCallRetryPeriod = value;
                RaisePropertyChanged(nameof(APICallRetryPeriod));
            }
        }

        private int _apiCallRetryPeriod;

        /// <summary>
        /// Selected data folder together with its display name; the name is set separately and is
        /// not derived from the folder object here.
        /// </summary>
        [SerializorProperty("sMDeF")]
        public ISerializor SelectedDataExtensionDataFolder
        {
            get => _selectedDataExtensionDataFolder;
            set
            {
                if (_selectedDataExtensionDataFolder == value)
                    return;

                _selectedDataExtensionDataFolder = value;
                RaisePropertyChanged(nameof(SelectedDataExtensionDataFolder));
            }
        }

        [SerializorProperty("sMDFF")]
        public string SelectedDataExtensionDataFolderFormattedName
        {
            get => _selectedDataExtensionDataFolderFormattedName;
            set
            {
                if (_selectedDataExtensionDataFolderFormattedName == value)
                    return;
                _selectedDataExtensionDataFolderFormattedName = value;
                // Uses the three-argument RaisePropertyChanged overload, unlike the other setters.
                RaisePropertyChanged(this, nameof(SelectedDataExtensionDataFolderFormattedName), false);
            }
        }

        private ISerializor _selectedDataExtensionDataFolder;

        private string _selectedDataExtensionDataFolderFormattedName;

        /// <summary>
        /// These export-encryption and OAuth members are auto-properties with no change
        /// notification and no serializer attribute.
        /// </summary>
        public bool EncryptExportedFile { get; set; }

        public EncryptionFileType SelectedEncryptionFileType { get; set; }

        public string FileTransferActivityName { get; set; }

        public EncryptionKeyFile SelectedPublicKeyFile { get; set; }

        /// <summary>
        /// Capability flags read by the base channel: subscriber keys, web adaptors and
        /// URL-shortener adaptors are all reported as supported.
        /// </summary>
        public override bool IsSubscriberKeySupported => true;

        public override bool IsWebAdaptorSupported => true;

        public override bool IsURLShortenerWebAdaptorSupported => true;

        public bool RemoveDecimalTrailingZeros { get; set; }

        public bool UseOAuthAuthentication { get; set; }

        public string AccountMid { get; set; }

        public string OauthClientId { get; set; }

        public PasswordEncryptor OauthClientSecret { get; set; }

        public string OauthScope { get; set; }      

        public bool OAuthAuthenticationEnabled => false;

        /// <summary>
        /// Each call returns a new action instance of the matching SMS action type.
        /// </summary>
        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceExactTargetSMS_MT();
        }

        /// <summary>
        /// Rebuilt on every read; every check appends independently, so several problems are
        /// reported together. An empty list means the configuration passed every check below.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = new List<string>();

                // Only the first failing telephone-field rule is reported: type must be String,
                // then it must be an AttributeColumn, then its DatabaseID must be null or the main
                // database ID. No field set means none of these checks runs.
                if (TelephoneNumberField != null)
                {
                    if (TelephoneNumberField.DataType != ColumnDataType.String)
                        issues.Add(PluginValidationIssue.RecipientNumberShouldBeStringAttribute());
                    else if (!(TelephoneNumberField is AttributeColumn))
                        issues.Add(PluginValidationIssue.RecipientNumberFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn());
                    else if (TelephoneNumberField.DatabaseID != null && TelephoneNumberField.DatabaseID != PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                        issues.Add(PluginValidationIssue.RecipientNumberFieldCannotBelongToAnAuxiliaryDatabase());
                }

                // A default filter with no DatabaseID passes; one with a DatabaseID other than the
                // main database's is rejected.
                if (DefaultFilter?.DatabaseID != null && DefaultFilter.DatabaseID != PelneRex.Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                    issues.Add(PluginValidationIssue.ChannelFilterCannotUseAnAuxiliaryDatabaseResolutionLevel());

                // A null ContactKey is skipped; only a key that is known to be unsupported in
                // database queries is reported.
                if (ContactKey?.IsSupportedInDatabaseQueries == false)
                {
                    issues.Add(PluginValidationIssue.AttributeIsNotSupportedInDatabaseQueries(ContactKey.Name));
                }

                // Text settings follow one pattern: empty or null gives a "please provide" issue,
                // and otherwise a length over 100 characters gives a length issue. For example, a
                // 101-character login name yields only the length issue.
                if (string.IsNullOrEmpty(LoginName))
                    issues.Add(PluginValidationIssue.PleaseProvideTheServiceUsername());
                else if (LoginName.Length > 100)
                    issues.Add(PluginValidationIssue.ServiceUsernameShouldBeNoMoreThan100InLength());
                // Passwords are judged by their encrypted form, so an encryptor holding no
                // encrypted text counts as missing.
                if (string.IsNullOrEmpty(LoginPassword.EncryptedPassword))
                    issues.Add(PluginValidationIssue.PleaseProvideTheServicePassword());

                if (string.IsNullOrEmpty(SecureFTPUserName))
                    issues.Add(PluginValidationIssue.PleaseProvideTheSFTPUsername());
                else if (SecureFTPUserName.Length > 100)
                    issues.Add(PluginValidationIssue.SFTPUsernameShouldBeNoMoreThan100InLength());
                if (string.IsNullOrEmpty(SecureFTPPassword.EncryptedPassword))
                    issues.Add(PluginValidationIssue.PleaseProvideTheSFTPPassword());

                // Serial-send limit must fall in 0..1000; for example, -1 and 1001 each produce
                // one issue, and 0 and 1000 pass.
                if (MaxContactsForSerialSend < 0)
                    issues.Add(PluginValidationIssue.SerialSendLimitMustBeANumberGreaterThanOrEqualToZero());
                else if (MaxContactsForSerialSend > 1000)
                    issues.Add(PluginValidationIssue.SerialSendLimitMustBeANumberLessThanOrEqualTo1000());

                if (string.IsNullOrEmpty(DataExtensionKey))
                    issues.Add(PluginValidationIssue.PleaseProvideTheDataExtensionKey());
                else if (DataExtensionKey.Length > 100)
                    issues.Add(PluginValidationIssue.DataExtensionKeyShouldBeNoMoreThan100InLength());
                if (string.IsNullOrEmpty(SubscriberKeyDataExtensionFieldName))
                    issues.Add(PluginValidationIssue.PleaseProvideTheSubscriberKeyDataExtensionFieldName());
                else if (SubscriberKeyDataExtensionFieldName.Length > 100)
                    issues.Add(PluginValidationIssue.SubscriberKeyDataExtensionFieldNameShouldBeNoMoreThan100InLength());
                if (string.IsNullOrEmpty(PhoneDataExtensionFieldName))
                    issues.Add(PluginValidationIssue.PleaseProvideThePhoneDataExtensionFieldName());
                else if (PhoneDataExtensionFieldName.Length > 100)
                    issues.Add(PluginValidationIssue.PhoneDataExtensionFieldNameShouldBeNoMoreThan100InLength());

                if (string.IsNullOrEmpty(TriggeredSendDefinitionKey_Batch))
                    issues.Add(PluginValidationIssue.PleaseProvideTheTriggeredSendDefinitionKeyBatch());
                else if (TriggeredSendDefinitionKey_Batch.Length > 100)
                    issues.Add(PluginValidationIssue.TriggeredSendDefinitionKeyBatchShouldBeNoMoreThan100InLength());
                if (string.IsNullOrEmpty(TriggeredSendDefinitionKey_Single))
                    issues.Add(PluginValidationIssue.PleaseProvideTheTriggeredSendDefinitionKeySingle());
                else if (TriggeredSendDefinitionKey_Single.Length > 100)
                    issues.Add(PluginValidationIssue.TriggeredSendDefinitionKeySingleShouldBeNoMoreThan100InLength());

                if (string.IsNullOrEmpty(UnsubscribersProgramExtractKey))
                    issues.Add(PluginValidationIssue.PleaseProvideTheUnsubscribersProgramExtractKey());
                else if (UnsubscribersProgramExtractKey.Length > 100)
                    issues.Add(PluginValidationIssue.UnsubscribersProgramExtractKeyShouldBeNoMoreThan100InLength());
                // The unsubscribe file name is allowed up to 1000 characters, ten times the limit
                // used for the other names and keys.
                if (string.IsNullOrEmpty(UnsubscribeFileName))
                    issues.Add(PluginValidationIssue.PleaseProvideTheUnsubscribeFileName());
                else if (UnsubscribeFileName.Length > 1000)
                    issues.Add(PluginValidationIssue.UnsubscribeFileNameShouldBeNoMoreThan1000InLength());

                // Any adaptor that is not a URL shortener fails the channel, whatever the others
                // are.
                if (IsWebAdaptorSupported && WebAdaptors != null)
                {
                    if (WebAdaptors.Where(wa => !wa.IsURLShortener).Any())
                    {
                        issues.Add(PluginValidationIssue.OnlyURLShortenerAdaptersAreSupportedWithThisChannel());
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Runs after stored values are loaded; the field is written directly, so this default
        /// raises no change notification.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (_apiCallRetryPeriod == 0)
                _apiCallRetryPeriod = 10;
        }

        #endregion

        #region IChannelDataSynchronisation Implementation

        /// <summary>
        /// Opts the channel into scheduled data synchronisation, which runs SynchroniseData.
        /// </summary>
        public override bool SupportsDataSynchronisation => true;

        /// <summary>
        /// Schedule used when none is stored: daily at 05:00, with a 43200-second (12-hour) polling
        /// interval.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = new Guid("a0413d00-d79a-4ddc-b3a8-b69f760ae5cb"), //BE NEVER CHANGED
                IsScheduled = true,
                PollingIntervalSeconds = 43200,
                ScheduledHour = 5, 
                ScheduledMinute = 0,
            };
        }

        /// <summary>
        /// Each synchronisation run hands this channel, the main database access and query
        /// generator, the suppression table and the active fulfillment activities to
        /// ExactTargetHelper.ImportSMSUnsubscribes, along with the operation database connection
        /// string.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseMapping.DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            ExactTargetHelper.ImportSMSUnsubscribes(
                dataContext,
                this,
                databaseObjects.DatabaseAccess,
                databaseObjects.QueryGenerator,
                suppressionTable,
                activeFulfillmentActivities,
                connectionStrings.OperationDatabase);
        }

        #endregion

        #region IChannelFilteredExport Implementation

        /// <summary>
        /// Starts from the base export template and forces a comma-separated file with a header row
        /// and every field wrapped in double quotes.
        /// </summary>
        protected override ExportTemplate DefaultExportSettings(PelneRex.Resonance.DatabaseObjects.IDatabaseResolution defaultResolutionLevel)
        {
            var defaultSetting = base.DefaultExportSettings(defaultResolutionLevel);
            defaultSetting.ExportSettings.ColumnDelimiter = ColumnDelimiter.Comma;
            defaultSetting.ExportSettings.HeaderRow = true;
            defaultSetting.ExportSettings.DelimiterTextQualifier = TextQualifier.Quote;
            defaultSetting.ExportSettings.WrapAllFieldsInQuotes = true;
            defaultSetting.ExportSettings.IsDateFormatOverridden = true;
            // Dates are written in a fixed year-first format instead of the template's own format.
            defaultSetting.ExportSettings.DateFormatOverride = "yyyy/MM/dd HH:mm:ss";
            return defaultSetting;
        }

        /// <summary>
        /// Exported files must not contain two columns with the same name.
        /// </summary>
        protected override bool AreUniqueExportedFieldNamesRequired
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Channel Connectivity Test

        public override bool IsConnectivityTestSupported => true;

        /// <summary>
        /// Each call returns a new tester bound to this channel's current settings.
        /// </summary>
        public override PelneRex.Shared.HealthCheck.IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterExactTargetSMS(this);
        }

        #endregion

        #region Channel-specific states

        /// <summary>
        /// Adds an opt-out "Unsubscribed" state after the targeted state, with its own database
        /// field name and a fixed ID so stored results stay linked to it.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            var unsubscribed = new ChannelFulfillmentState
            {
                Name = Plugins.Globalization.Shared.Unsubscribed,
                DBFieldName = "Unsubscribed",
                StateType = eFulfillmentStateType.Opt_Out,
                ID = new Guid("a7aa269f-d76f-4439-b897-f01e35162170")
            };
            targetedState.FollowingStates.Add(unsubscribed);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs the action's data-sample query and returns up to 50 rows, or all rows when
        /// getAllContent is set, as phone number to fully rendered message text. invalidCount
        /// counts rows with a null phone number. Results come from the main database on one
        /// connection that is closed, and its tidy-up queries run, on both success and failure.
        /// </summary>
        public Dictionary<string, string> GetMessageContent(ChannelExactTargetSMS_MT channel, ActionChannelExecution action, PelneRex.Resonance.Process.Dataflow.ProcessInstance.IActionInstanceChannelExecution actionInstance, PelneRex.Resonance.Process.Dataflow.ProcessInstance.IProcessInstanceDataflow dataflowInstance, bool getAllContent, out long invalidCount)
        {
            // Declared outside the try block so the catch block can close the reader and
            // connection and run the tidy-up queries.
            IDbConnection queryConnection = null;
            IDataReader queryReader = null;
            var tidyUpQueries = new List<string>();
            try
            {
                // Expects an SMS template and a DataSamplerSelect; a query template of any other
                // type ends in a not-supported exception.
                var template = action.OfferTemplate as SMSTemplate;
                var textContent = template.TextContent;
                var queryTemplate = actionInstance.GetSelectAttributes() as PelneRex.Resonance.DataSampler.DataSamplerSelect;

                if (queryTemplate == null)
                    throw PelneRexException.NotSupportedException("GetMessageContent");

                // The generated queries are split into tidy-up queries, run at the end, and the
                // queries that build and read the sample.
                var queries = dataflowInstance.QueryGenerator.GetDataSampleQueries(queryTemplate);
                tidyUpQueries = dataflowInstance.MainDatabase.GetTidyUpQueries(queries);
                var nonTidyUpQueries = dataflowInstance.MainDatabase.GetNonTidyUpQueries(queries);

                var returnDict = new Dictionary<string, string>();

                // totalCount stays -1 unless a full read over a single filter asks for a count
                // first. -1 skips both the early return below and the DedupeCount update.
                invalidCount = 0;
                long totalCount = -1;
                // The pre-count is logged as the number before deduplication on contact key.
                if (getAllContent && queryTemplate.Filters.Count == 1)
                {
                    actionInstance.LogCurrentActivity(Plugins.Globalization.Shared.DeduplicatingOnContactKey);
                    totalCount = dataflowInstance.MainDatabase.GetCount(dataflowInstance.QueryGenerator.GetCountQueryString(queryTemplate.Filters[0]));
                    actionInstance.LogCurrentActivity(string.Format(Plugins.Globalization.Shared.CountBeforeDeduplication, totalCount));
                }

                // A zero pre-count returns an empty result before any connection is opened.
                if (totalCount == 0)
                {
                    return returnDict;
                }

                // Every query shares this connection, so temporary objects created by earlier
                // queries are visible to the last one.
                queryConnection = dataflowInstance.MainDatabase.GetConnection();
                foreach (var query in nonTidyUpQueries)
                {
                    // Every query but the last is executed for its side effects; the last one is
                    // opened as the reader whose rows become messages.
                    if (query != nonTidyUpQueries.Last())
                    {
                        dataflowInstance.MainDatabase.Execute(query, queryConnection);
                    }
                    else
                    {
                        var args = new DatabaseReaderArguments(query, queryConnection);
                        queryReader = dataflowInstance.MainDatabase.OpenDataReader(args);
                        // Reads the connection back from the arguments, since OpenDataReader may
                        // swap it, so the close and tidy-up below act on the connection the reader
                        // really uses.
                        queryConnection = args.Connection; // The connection may be updated to one creaetd subsequently as per
                        // IDatabaseEngine.OpenDataReader documentation - Connection IN/OUT Argument
                    }
                }

                // Counts rows read, including rows with a null phone number; this is the figure
                // used for DedupeCount.
                long currentIteration = 0;
                // Without getAllContent the loop stops after 50 rows, for a preview.
                while (queryReader.Read() && (getAllContent || currentIteration < 50))
                {
                    
                    currentIteration++;
                    // A null phone column only increments invalidCount; an empty string is skipped
                    // without being counted.
                    if (queryReader[TelephoneNumberField.DatabaseColumnName] == DBNull.Value)
                    {
                        invalidCount++;
                    }
                    else
                    {
                        var telephoneNumber = (string)queryReader[TelephoneNumberField.DatabaseColumnName];
                        // With no text content a row produces no entry, though it still counts
                        // toward currentIteration.
                        if (textContent != null && !string.IsNullOrEmpty(telephoneNumber))
                        {
                            // Fresh preview parameters are taken for each row, then filled from
                            // that row's columns.
                            var previewParameters = textContent.GetPreviewParameters();

                            foreach (var pp in previewParameters)
                            {
                                // Parameters are matched to selected attributes by database column
                                // name; a parameter with no match, or whose column is null,
                                // renders as an empty string.
                                var previewParameterAttribute = queryTemplate.Attributes.Where(attr => attr.DatabaseColumnName == pp.Attribute.DatabaseColumnName).FirstOrDefault();
                                if (previewParameterAttribute != null)
                                {
                                    string columnNameFromDatabaseResult = previewParameterAttribute.DatabaseColumnName;
                                    var queryReaderResult = queryReader[columnNameFromDatabaseResult];
                                    if (queryReaderResult != DBNull.Value)
                                    {
                                        pp.PreviewValue = queryReaderResult;
                                    }
                                    else
                                    {
                                        pp.PreviewValue = string.Empty;
                                    }

                                }
                                else
                                {
                                    pp.PreviewValue = string.Empty;
                                }
                            }

                            // Renders the message with the template's system date format.
                            var fullMessage = textContent.GetTextPreview(previewParameters, template.SystemDateFormat);

                            // Links are shortened with the template's own shortener when it is
                            // enabled; otherwise the channel's first web adaptor is used, and with
                            // no adaptors the links stay as written.
                            if (template.IsUrlShortenerEnabled)
                            {
                                foreach (var embeddedLink in textContent.EmbeddedLinks)
                                {
                                    var shortURL = template.SelectedURLShortener.ShortenURL(embeddedLink.Text);
                                    fullMessage = fullMessage.Replace(embeddedLink.OriginalAddress, shortURL);
                                }
                            }
                            else
                            {
                                //Web adaptors are set up to use a paramater link.
                                if (channel.WebAdaptors.Count > 0)
                                {
                                    //get the first url shortener to test shortening of urls.
                                    var WebAdaptor = channel.WebAdaptors.FirstOrDefault();
                                    // Each embedded link's original address in the rendered text
                                    // is replaced with the adaptor's short form of the link text.
                                    if (WebAdaptor != null)
                                    {
                                        foreach (var embeddedLink in textContent.EmbeddedLinks)
                                        {
                                            var shortURL = WebAdaptor.ShortenURL(embeddedLink.Text);
                                            fullMessage = fullMessage.Replace(embeddedLink.OriginalAddress, shortURL);
                                        }
                                    }
                                }
                            }

                            // Marketing messages get the help and opt-out text appended after link
                            // shortening, so it is never altered by the replacements.
                            if (template.SMSMessageType == Resonance.Process.Interactions.Offers.MessageType.Marketing)
                            {
                                fullMessage += MarketingHelpMessage;
                            }

                            // Keyed by phone number, so a later row with the same number
                            // overwrites the earlier message.
                            returnDict[telephoneNumber] = fullMessage;

                        }
                    }

                }
                // On success the reader is closed before the tidy-up queries run on the same
                // connection.
                queryReader.Close();

                // Tidy up
                ExactTargetHelper.TidyUp(tidyUpQueries, dataflowInstance.MainDatabase, queryConnection);
                queryConnection.Close();
                
                // Only set when a pre-count was taken. For example, 120 counted and 100 rows read
                // gives a DedupeCount of 20.
                if (totalCount > 0)
                {
                    actionInstance.DedupeCount = totalCount - currentIteration;
                }
                
                return returnDict;
            }
            catch (Exception ex)
            {
                // Cleanup errors are traced and swallowed, so the original exception is the one
                // rethrown.
                try
                {
                    queryReader.Close();
                }
                catch (Exception e)
                {
                    Trace.TraceError(typeof(ChannelExactTargetSMS_MT).FullName + System.Environment.NewLine + e);
                }
                // Tidy-up queries run on failure too, so objects created by the earlier queries
                // are removed either way.
                ExactTargetHelper.TidyUp(tidyUpQueries, dataflowInstance.MainDatabase, queryConnection);
                try
                {
                    queryConnection.Close();
                }
                catch (Exception e)
                {
                    Trace.TraceError(typeof(ChannelExactTargetSMS_MT).FullName + System.Environment.NewLine + e);
                }

                // The exception is logged as a business error, then rethrown unchanged with throw
                // to keep its stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the same phone-to-message dictionary as GetMessageContent, but from the latest
        /// seed contacts of the action's seed groups instead of a database query. seedCount is the
        /// number of seeds before processing and invalidCount is the number without a phone
        /// attribute. Every seed is processed, whatever getAllContent is.
        /// </summary>
        public Dictionary<string, string> GetSeedMessageContent(ChannelExactTargetSMS_MT channel, ActionChannelExecution action, PelneRex.Resonance.Process.Dataflow.ProcessInstance.IProcessInstanceDataflow dataflowInstance, bool getAllContent, out long invalidCount, out int seedCount)
        {
            try
            {
                var returnDict = new Dictionary<string, string>();
                // seedCount is taken immediately, because the loop below empties the list.
                var seeds = SeedsHelper.GetLatestSeeds(dataflowInstance.OperationalDatabase.ConnectionString, action.SeedGroups);
                seedCount = seeds.Count;

                invalidCount = 0;
                var template = action.OfferTemplate as SMSTemplate;
                var textContent = template.TextContent;

                // Consumes the list from the front: each pass handles seeds[0] and then removes
                // it, so the loop ends when the list is empty.
                while (seeds.Count > 0)
                {
                    var contactSeed = seeds[0];

                    // Attributes are looked up on the seed by version-control ID, name and
                    // database column name together.
                    if (contactSeed.ContainsAttribute(TelephoneNumberField.VersionControlID, TelephoneNumberField.Name, TelephoneNumberField.DatabaseColumnName) == false)
                    {
                        invalidCount++;
                    }
                    else
                    {
                        var telephoneNumber = (string)contactSeed.GetValue(TelephoneNumberField.VersionControlID, TelephoneNumberField.Name, TelephoneNumberField.DatabaseColumnName);
                        if (textContent != null && !string.IsNullOrEmpty(telephoneNumber))
                        {
                            var previewParameters = textContent.GetPreviewParameters();

                            foreach (var pp in previewParameters)
                            {
                                // A parameter the seed does not carry renders as an empty string;
                                // values it does carry are converted to text with
                                // Convert.ToString.
                                string previewValue = string.Empty;
                                string attributeName = pp.Attribute.Name;

                                if (contactSeed.ContainsAttribute(pp.Attribute.VersionControlID, attributeName, pp.Attribute.DatabaseColumnName))
                                {
                                    previewValue = Convert.ToString(contactSeed.GetValue(pp.Attribute.VersionControlID, attributeName, pp.Attribute.DatabaseColumnName));
                                }
                                pp.PreviewValue = previewValue;
                            }

                            // Unlike GetMessageContent, the template's own URL shortener setting
                            // is not consulted here; only the channel's web adaptors are.
                            var fullMessage = textContent.GetTextPreview(previewParameters, template.SystemDateFormat);

                            //Web adaptors are set up to use a paramater link.
                            if (channel.WebAdaptors.Count > 0)
                            {
                                //Need to get the embedded links and then shorten each of them.
                                var shortenedURLs = new List<ShortenedURL>();
                                // shortenedURLs collects results in link order, and index reads
                                // them back by position. For example, the second embedded link
                                // takes its short address from entry 1.
                                int index = 0;
                                foreach (var embeddedLink in textContent.EmbeddedLinks)
                                {
                                    channel.ShortenURL(embeddedLink.Text, shortenedURLs);
                                    fullMessage = fullMessage.Replace(embeddedLink.OriginalAddress, shortenedURLs[index].ShortURL);
                                    index++;
                                }
                            }

                            // Marketing messages get the help and opt-out text, as in
                            // GetMessageContent.
                            if (template.SMSMessageType == Resonance.Process.Interactions.Offers.MessageType.Marketing)
                            {
                                fullMessage += MarketingHelpMessage;
                            }

                            // A seed sharing a phone number with an earlier one replaces that
                            // seed's message.
                            returnDict[telephoneNumber] = fullMessage;
                        }
                    }

                    seeds.Remove(contactSeed);
                }
                return returnDict;
            }
            catch (Exception ex)
            {
                // Failures are logged as business errors and rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion
        /// <summary>
        ///  Explicit interface members
        /// </summary>
        FTPLocation IExactTargetChannel.DataManagementFtpLocation { get => DataManagementFtpLocation; set => DataManagementFtpLocation = value; }
        /// <summary>
        /// These explicit interface members forward to the same-named properties, exposing them
        /// through IExactTargetChannel.
        /// </summary>
        bool IExactTargetChannel.DataManagementImportFileEnabled { get => DataManagementImportFileEnabled; set => DataManagementImportFileEnabled = value; }
        string IExactTargetChannel.StateResultsFolderPath { get => StateResultsFolderPath; set => StateResultsFolderPath = value; }
    }
}
