/*
 * Configures a sealed dataflow channel that exports audience files to a remote email service and
 * later imports tracking results back into the fulfillment model. Most of its state is serialized,
 * change-notifying settings, and APIProxy keeps the service address and SFTP host together as a
 * recognised pair. APIProxy and UseOAuthAuthentication together decide whether OAuth or
 * username/password credentials are validated. ValidationIssues gathers configuration problems,
 * and the export overrides shape the outgoing file's column names, delimiters and date format.
 * SynchroniseData runs the periodic import through ExactTargetHelper, tracking data first and then
 * send-level reporting. The metric and state builders describe the outcomes those imports can
 * record, and both depend on DataManagementImportFileEnabled.
 */
using System;
using System.Collections.Generic;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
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
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Security;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Security;

using PelneRex.Plugins.Validation;

/// <summary>
/// Instances are passed as this into ExactTargetHelper for resubscribing, importing tracking data
/// and checking email names, so those helpers read the settings defined below. The explicit
/// IExactTargetChannel members at the end of the class forward to base-class members of the same
/// names.
/// </summary>
public sealed class ChannelEmailDataTransfer : ChannelDataflowBase, IExactTargetChannel, IChannelConnection
{
    private string _loginName;
    /// <summary>
    /// Created on first read of LoginPassword, with this channel set as its Parent, so callers
    /// never see null through the property.
    /// </summary>
    private PasswordEncryptor _loginPassword;
    private string _serviceAddress;
    private string _secureFTPHost;
    private string _secureFTPUserName;
    private PasswordEncryptor _secureFTPPassword;
    private bool _isExternalFTPService;
    private string _externalDataTransferFTPKey;
    private string _externalDataTransferFTPHost;
    private string _externalDataTransferFTPUserName;
    /// <summary>
    /// Wrapped in SensitiveText rather than kept as a plain string; the property setter disposes
    /// the previous wrapper before replacing it.
    /// </summary>
    private SensitiveText _externalDataTransferFTPPassword;
    /// <summary>
    /// Seconds-like counts are not shown in the code; the setter for each of these two timeouts
    /// maps 0 to 60, so a zero never stays stored.
    /// </summary>
    private int _exactTargetImportTimeout;
    private int _exactTargetSendTimeout;
    private bool _isSoapTracingEnabled;
    private bool _importAdditionalUnsubscribes;
    private bool _decryptImportedFile;
    private EncryptionFileType _importEncryptionType;
    private EncryptionKeyFile _importEncryptionPrivateKey;
    private PasswordEncryptor _privateKeyPassPhrase;
    private string _importTrackingExtractActivityId;
    private string _importFileTransferActivityName;
    private bool _encryptExportedFile;
    private EncryptionFileType _selectedEncryptionFileType;
    private EncryptionKeyFile _selectedPublicKeyFile;
    private string _fileTransferActivityName;
    /// <summary>
    /// Nullable so deserialized data without this setting reads as null; AfterObjectDeserialization
    /// then turns null into true, matching the constructor default.
    /// </summary>
    private bool? _useColumnNamesInDataExtension;
    private int _apiCallRetryPeriod;
    private ISerializor _selectedDataExtensionDataFolder;
    private string _dataExtensionRootFolder;
    private string _selectedDataExtensionDataFolderFormattedName;
    private bool _removeDecimalTrailingZeros;
    private bool _excludeEmailInDataExtension;
    private bool _trackEmailSend;
    private string _emailSendTrackingTableName;
    private bool _useOAuthAuthentication;
    private string _accountMid;
    private string _oauthClientId;
    private PasswordEncryptor _oauthClientSecret;
    private string _oauthScope;
    /// <summary>
    /// Also serves as the channel's ContactKey, and ValidationIssues requires it to be a string
    /// attribute backed by a main-database column.
    /// </summary>
    private IAttribute _emailAddressField;

    /// <summary>
    /// Starts on the S4 address pair, so APIProxy reports S4 for a fresh channel, and sets the same
    /// 60 and 10 defaults that the timeout setters and AfterObjectDeserialization fall back to.
    /// </summary>
    public ChannelEmailDataTransfer()
        : base()
    {
        this.ServiceAddress = "https://webservice.s4.exacttarget.com/Service.asmx";
        this.SecureFTPHost = "ftp.s4.exacttarget.com";
        this.UseExternalDataTransferFTP = false;
        this.ExactTargetImportTimeout = 60;
        this.ExactTargetSendTimeout = 60;
        this.IsSoapTracingEnabled = false;
        this.APICallRetryPeriod = 10;
        // These three are written to the fields directly, so no change notification is raised
        // during construction for them, unlike the settings assigned through properties above.
        this._importAdditionalUnsubscribes = false;
        this._removeDecimalTrailingZeros = true;
        this._useColumnNamesInDataExtension = true;
    }

    public override bool IsDataManagementFileImportSupported => true;

    public override bool IsDataManagementFileImportTableNameSupported => false;

    public override bool IsDataManagementFileImportUseResourceMap => true;

    /// <summary>
    /// Equivalent to the negation of OAuthAuthenticationEnabled, so exactly one of the two is true
    /// at any time. For example, with the S4 proxy and UseOAuthAuthentication set, OAuth is not
    /// enabled (the proxy is not Custom) and username/password stays enabled.
    /// </summary>
    public bool UsernamePasswordEnabled => !this.UseOAuthAuthentication || !this.IsAPIProxyOverridden;

    [SerializorProperty("lN")]
    public string LoginName
    {
        get
        {
            return _loginName;
        }
        set
        {
            // Each plain setter in this class follows the same rule: an equal value returns early,
            // so PropertyChanged is raised only on a real change.
            if (_loginName == value)
                return;
            _loginName = value;
            RaisePropertyChanged(nameof(LoginName));
        }
    }

    /// <summary>
    /// Upgrade path for a plain-text password stored under an older key. The getter always returns
    /// null, so this property never exposes the password.
    /// </summary>
    [SerializorProperty("lP", IsEncryptionRequired = true, Order = 2)]
    public string LoginPassword_LegacyUpgrade
    {
        get
        {
            return null;
        }
        set
        {
            // A null value leaves LoginPassword untouched; a non-null one is moved into the
            // encryptor, which the LoginPassword getter creates if it does not exist yet.
            if (value == null)
                return;
            this.LoginPassword.ClearTextPassword = value;
            // The incoming value is already plain text, so the encryptor is told it does not
            // require decryption-side handling of this value.
            this.LoginPassword.IsEncryptionRequired = false;
        }
    }

    [SerializorProperty("pwdl", Order = 1)]
    public PasswordEncryptor LoginPassword
    {
        get
        {
            // Lazily creates the encryptor with this channel as Parent; the same pattern is used
            // for SecureFTPPassword, PrivateKeyPassPhrase and OauthClientSecret.
            return this._loginPassword ??= new PasswordEncryptor() { Parent = this };
        }
        set
        {
            if (this._loginPassword == value)
                return;

            // Ownership invariant: only the encryptor currently held has Parent set to this
            // channel. The outgoing one is detached before the new one is attached, and a null
            // value simply clears the field.
            if (this._loginPassword != null)
                this._loginPassword.Parent = null;
            this._loginPassword = value;
            if (this._loginPassword != null)
                this._loginPassword.Parent = this;

            RaisePropertyChanged(nameof(LoginPassword));
        }
    }

    [SerializorProperty("lSA")]
    public string ServiceAddress
    {
        get
        {
            return _serviceAddress;
        }
        set
        {
            if (_serviceAddress == value)
                return;
            _serviceAddress = value;
            RaisePropertyChanged(nameof(ServiceAddress));
        }
    }

    [SerializorProperty("sFTPH")]
    public string SecureFTPHost
    {
        get
        {
            return _secureFTPHost;
        }
        set
        {
            if (_secureFTPHost == value)
                return;
            _secureFTPHost = value;
            RaisePropertyChanged(nameof(SecureFTPHost));
        }
    }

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
                return;
            _secureFTPUserName = value;
            RaisePropertyChanged(nameof(SecureFTPUserName));
        }
    }

    /// <summary>
    /// Same upgrade path as LoginPassword_LegacyUpgrade, but feeding SecureFTPPassword.
    /// </summary>
    [SerializorProperty("sFTPP", IsEncryptionRequired = true, Order = 2)]
    public string SecureFTPPassword_LegacyUpgrade
    {
        get
        {
            return null;
        }
        set
        {
            if (value == null)
                return;
            this.SecureFTPPassword.ClearTextPassword = value;
            this.SecureFTPPassword.IsEncryptionRequired = false;
        }
    }

    [SerializorProperty("pwdsf", Order = 1)]
    public PasswordEncryptor SecureFTPPassword
    {
        get
        {
            return this._secureFTPPassword ??= new PasswordEncryptor() { Parent = this };
        }
        set
        {
            if (this._secureFTPPassword == value)
                return;

            if (this._secureFTPPassword != null)
                this._secureFTPPassword.Parent = null;
            this._secureFTPPassword = value;
            if (this._secureFTPPassword != null)
                this._secureFTPPassword.Parent = this;

            RaisePropertyChanged(nameof(SecureFTPPassword));
        }
    }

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
                return;
            _isExternalFTPService = value;
            RaisePropertyChanged(nameof(UseExternalDataTransferFTP));
        }
    }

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
                return;
            _externalDataTransferFTPKey = value;
            RaisePropertyChanged(nameof(ExternalDataTransferFTPKey));
        }
    }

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
                return;
            _externalDataTransferFTPHost = value;
            RaisePropertyChanged(nameof(ExternalDataTransferFTPHost));
        }
    }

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
                return;
            _externalDataTransferFTPUserName = value;
            RaisePropertyChanged(nameof(ExternalDataTransferFTPUserName));
        }
    }

    [SerializorProperty("eFTPP", IsEncryptionRequired = true)]
    public string ExternalDataTransferFTPPassword
    {
        get
        {
            return _externalDataTransferFTPPassword?.ToString();
        }
        set
        {
            // Compares the text form of the current value, so setting the same password again
            // neither disposes the wrapper nor raises a change.
            if (_externalDataTransferFTPPassword?.ToString() == value)
                return;
            // The old wrapper is disposed before a new SensitiveText is created from the incoming
            // value.
            _externalDataTransferFTPPassword?.Dispose();
            _externalDataTransferFTPPassword = new SensitiveText(value);
            RaisePropertyChanged(nameof(ExternalDataTransferFTPPassword));
        }
    }
    [SerializorProperty("eJT")]
    public int ExactTargetImportTimeout
    {
        get
        {
            return _exactTargetImportTimeout;
        }
        set
        {
            // Zero means "use the default": the field becomes 60 and a change is raised even when
            // it already held 60. Any other value, including a negative one, is stored as given.
            if (value == 0)
            {
                _exactTargetImportTimeout = 60;
                RaisePropertyChanged(nameof(ExactTargetImportTimeout));
                return;
            }
            if (_exactTargetImportTimeout == value)
                return;
            _exactTargetImportTimeout = value;
            RaisePropertyChanged(nameof(ExactTargetImportTimeout));
        }
    }

    [SerializorProperty("eSdT")]
    public int ExactTargetSendTimeout
    {
        get
        {
            return _exactTargetSendTimeout;
        }
        set
        {
            // Same zero-to-60 rule as ExactTargetImportTimeout, applied to the send timeout.
            if (value == 0)
            {
                _exactTargetSendTimeout = 60;
                RaisePropertyChanged(nameof(ExactTargetSendTimeout));
                return;
            }
            if (_exactTargetSendTimeout == value)
                return;
            _exactTargetSendTimeout = value;
            RaisePropertyChanged(nameof(ExactTargetSendTimeout));
        }
    }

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
                return;
            _isSoapTracingEnabled = value;
            RaisePropertyChanged(nameof(IsSoapTracingEnabled));
        }
    }

    [SerializorProperty("iAUd")]
    public bool ImportAdditionalUnsubscribes
    {
        get
        {
            return _importAdditionalUnsubscribes;
        }
        set
        {
            if (_importAdditionalUnsubscribes == value)
                return;
            _importAdditionalUnsubscribes = value;
            RaisePropertyChanged(nameof(ImportAdditionalUnsubscribes));
        }
    }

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
                return;
            _decryptImportedFile = value;
            RaisePropertyChanged(nameof(DecryptImportedFile));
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
                return;
            _importEncryptionType = value;
            RaisePropertyChanged(nameof(ImportEncryptionType));
        }
    }

    [SerializorProperty("dmKf")]
    public EncryptionKeyFile ImportEncryptionPrivateKey
    {
        get
        {
            return _importEncryptionPrivateKey;
        }
        set
        {
            if (_importEncryptionPrivateKey == value)
                return;
            _importEncryptionPrivateKey = value;
            RaisePropertyChanged(nameof(ImportEncryptionPrivateKey));
        }
    }


    [SerializorProperty("dmPp")]
    public PasswordEncryptor PrivateKeyPassPhrase
    {
        get
        {
            return this._privateKeyPassPhrase ??= new PasswordEncryptor() { Parent = this };
        }
        set
        {
            if (this._privateKeyPassPhrase == value)
                return;

            if (this._privateKeyPassPhrase != null)
                this._privateKeyPassPhrase.Parent = null;
            this._privateKeyPassPhrase = value;
            if (this._privateKeyPassPhrase != null)
                this._privateKeyPassPhrase.Parent = this;

            RaisePropertyChanged(nameof(PrivateKeyPassPhrase));
        }
    }

    [SerializorProperty("dmEa")]
    public string ImportTrackingExtractActivityId
    {
        get
        {
            return _importTrackingExtractActivityId;
        }
        set
        {
            if (_importTrackingExtractActivityId == value)
                return;
            _importTrackingExtractActivityId = value;
            RaisePropertyChanged(nameof(ImportTrackingExtractActivityId));
        }
    }

    [SerializorProperty("dmTa")]
    public string ImportFileTransferActivityName
    {
        get
        {
            return _importFileTransferActivityName;
        }
        set
        {
            if (_importFileTransferActivityName == value)
                return;
            _importFileTransferActivityName = value;
            RaisePropertyChanged(nameof(ImportFileTransferActivityName));
        }
    }

    [SerializorProperty("eEF")]
    public bool EncryptExportedFile
    {
        get
        {
            return _encryptExportedFile;
        }
        set
        {
            if (_encryptExportedFile == value)
                return;
            _encryptExportedFile = value;
            RaisePropertyChanged(nameof(EncryptExportedFile));
        }
    }

    [SerializorProperty("sEF")]
    public EncryptionFileType SelectedEncryptionFileType
    {
        get
        {
            return _selectedEncryptionFileType;
        }
        set
        {
            if (_selectedEncryptionFileType == value)
                return;
            _selectedEncryptionFileType = value;
            RaisePropertyChanged(nameof(SelectedEncryptionFileType));
        }
    }

    [SerializorProperty("sPKF")]
    public EncryptionKeyFile SelectedPublicKeyFile
    {
        get
        {
            return _selectedPublicKeyFile;
        }
        set
        {
            if (_selectedPublicKeyFile == value)
                return;
            _selectedPublicKeyFile = value;
            RaisePropertyChanged(nameof(SelectedPublicKeyFile));
        }
    }

    [SerializorProperty("fTAN")]
    public string FileTransferActivityName
    {
        get
        {
            return _fileTransferActivityName;
        }
        set
        {
            if (_fileTransferActivityName == value)
                return;
            _fileTransferActivityName = value;
            RaisePropertyChanged(nameof(FileTransferActivityName));
        }
    }

    [SerializorProperty("cNDE")]
    public bool? UseColumnNamesInDataExtension
    {
        get
        {
            return _useColumnNamesInDataExtension;
        }
        set
        {
            if (_useColumnNamesInDataExtension == value)
                return;
            _useColumnNamesInDataExtension = value;
            RaisePropertyChanged(nameof(UseColumnNamesInDataExtension));
        }
    }

    /// <summary>
    /// True only when the address pair does not match one of the three recognised pairs; OAuth is
    /// offered only in that case.
    /// </summary>
    public bool IsAPIProxyOverridden => this.APIProxy == ExactTargetAPIProxy.Custom;

    public ExactTargetAPIProxy APIProxy
    {
        get
        {
            // A recognised service address counts only when the SFTP host matches its partner. For
            // example, the S4 service address with the S6 SFTP host yields Custom, and a null or
            // unknown service address also falls to Custom.
            switch (_serviceAddress)
            {
                case "https://webservice.exacttarget.com/Service.asmx":
                    if (_secureFTPHost == "ftp1.exacttarget.com")
                        return ExactTargetAPIProxy.Standard;
                    else
                        return ExactTargetAPIProxy.Custom;

                case "https://webservice.s4.exacttarget.com/Service.asmx":
                    if (_secureFTPHost == "ftp.s4.exacttarget.com")
                        return ExactTargetAPIProxy.S4;
                    else
                        return ExactTargetAPIProxy.Custom;

                case "https://webservice.s6.exacttarget.com/Service.asmx":
                    if (_secureFTPHost == "ftp.s6.exacttarget.com")
                        return ExactTargetAPIProxy.S6;
                    else
                        return ExactTargetAPIProxy.Custom;

                default:
                    return ExactTargetAPIProxy.Custom;
            }
        }
        set
        {
            // Compared with the derived value, so choosing Custom while the pair is already
            // unrecognised returns early and keeps the user's own addresses.
            if (value == this.APIProxy)
                return;

            // Writes the backing fields directly, bypassing the ServiceAddress and SecureFTPHost
            // setters, so each case raises their change notifications itself.
            switch (value)
            {
                case ExactTargetAPIProxy.Standard:
                    _serviceAddress = "https://webservice.exacttarget.com/Service.asmx";
                    _secureFTPHost = "ftp1.exacttarget.com";
                    RaisePropertyChanged(nameof(ServiceAddress));
                    RaisePropertyChanged(nameof(SecureFTPHost));
                    break;

                case ExactTargetAPIProxy.S4:
                    _serviceAddress = "https://webservice.s4.exacttarget.com/Service.asmx";
                    _secureFTPHost = "ftp.s4.exacttarget.com";
                    RaisePropertyChanged(nameof(ServiceAddress));
                    RaisePropertyChanged(nameof(SecureFTPHost));
                    break;

                case ExactTargetAPIProxy.S6:
                    _serviceAddress = "https://webservice.s6.exacttarget.com/Service.asmx";
                    _secureFTPHost = "ftp.s6.exacttarget.com";
                    RaisePropertyChanged(nameof(ServiceAddress));
                    RaisePropertyChanged(nameof(SecureFTPHost));
                    break;

                case ExactTargetAPIProxy.Custom:
                    // This fixed pair matches none of the recognised cases, so the getter reads it
                    // back as Custom.
                    _serviceAddress = "https://webservice.xxx.exacttarget.com/Service.asmx";
                    _secureFTPHost = "ftp.xxx.exacttarget.com";
                    RaisePropertyChanged(nameof(ServiceAddress));
                    RaisePropertyChanged(nameof(SecureFTPHost));
                    break;
            }

            // APIProxy has no backing field, so its dependants are notified here:
            // IsAPIProxyOverridden, and through it both OAuthAuthenticationEnabled and
            // UsernamePasswordEnabled, can flip with the proxy.
            RaisePropertyChanged(nameof(APIProxy));
            RaisePropertyChanged(nameof(IsAPIProxyOverridden));
            RaisePropertyChanged(nameof(OAuthAuthenticationEnabled));
            RaisePropertyChanged(nameof(UsernamePasswordEnabled));
        }
    }

    [SerializorProperty("dARP")]
    public int APICallRetryPeriod
    {
        get
        {
            return _apiCallRetryPeriod;
        }
        set
        {
            if (_apiCallRetryPeriod == value)
                return;
            _apiCallRetryPeriod = value;
            RaisePropertyChanged(nameof(APICallRetryPeriod));
        }
    }

    [SerializorProperty("sDDeF")]
    public ISerializor SelectedDataExtensionDataFolder
    {
        get
        {
            return _selectedDataExtensionDataFolder;
        }
        set
        {
            if (_selectedDataExtensionDataFolder == value)
                return;
            _selectedDataExtensionDataFolder = value;
            RaisePropertyChanged(nameof(SelectedDataExtensionDataFolder));
        }
    }

    [SerializorProperty("deRfo")]
    public string DataExtensionRootFolder
    {
        get
        {
            return _dataExtensionRootFolder;
        }
        set
        {
            if (_dataExtensionRootFolder == value)
                return;
            _dataExtensionRootFolder = value;
            RaisePropertyChanged(nameof(DataExtensionRootFolder));
        }
    }

    [SerializorProperty("sDDFF")]
    public string SelectedDataExtensionDataFolderFormattedName
    {
        get
        {
            return _selectedDataExtensionDataFolderFormattedName;
        }
        set
        {
            if (_selectedDataExtensionDataFolderFormattedName == value)
                return;
            _selectedDataExtensionDataFolderFormattedName = value;
            // Uses a different base overload from the other setters, passing this channel and a
            // false flag explicitly.
            base.RaisePropertyChanged(this, nameof(SelectedDataExtensionDataFolderFormattedName), false);
        }
    }

    [SerializorProperty("rdT")]
    public bool RemoveDecimalTrailingZeros
    {
        get
        {
            return _removeDecimalTrailingZeros;
        }
        set
        {
            if (_removeDecimalTrailingZeros == value)
                return;
            _removeDecimalTrailingZeros = value;
            RaisePropertyChanged(nameof(RemoveDecimalTrailingZeros));
        }
    }

    [SerializorProperty("xDeDE")]
    public bool ExcludeEmailInDataExtension
    {
        get
        {
            return _excludeEmailInDataExtension;
        }
        set
        {
            if (_excludeEmailInDataExtension == value)
                return;
            _excludeEmailInDataExtension = value;
            RaisePropertyChanged(nameof(ExcludeEmailInDataExtension));
        }
    }

    [SerializorProperty("tEs")]
    public bool TrackEmailSend
    {
        get
        {
            return _trackEmailSend;
        }
        set
        {
            if (_trackEmailSend == value)
                return;
            _trackEmailSend = value;
            RaisePropertyChanged(nameof(TrackEmailSend));
        }
    }

    [SerializorProperty("eSTn")]
    public string EmailSendTrackingTableName
    {
        get
        {
            return _emailSendTrackingTableName;
        }
        set
        {
            if (_emailSendTrackingTableName == value)
                return;
            _emailSendTrackingTableName = value;
            RaisePropertyChanged(nameof(EmailSendTrackingTableName));
        }
    }

    [SerializorProperty("uOa")]
    public bool UseOAuthAuthentication
    {
        get
        {
            return _useOAuthAuthentication;
        }
        set
        {
            if (_useOAuthAuthentication == value)
                return;
            
            // OAuthAuthenticationEnabled and UsernamePasswordEnabled are computed from this value,
            // so both are notified alongside it.
            _useOAuthAuthentication = value;
            RaisePropertyChanged(nameof(UseOAuthAuthentication));
            RaisePropertyChanged(nameof(OAuthAuthenticationEnabled));
            RaisePropertyChanged(nameof(UsernamePasswordEnabled));
        }
    }

    /// <summary>
    /// Requires both a Custom address pair and the OAuth flag; with any recognised proxy, setting
    /// UseOAuthAuthentication alone has no effect on validation.
    /// </summary>
    public bool OAuthAuthenticationEnabled => this.IsAPIProxyOverridden && this.UseOAuthAuthentication;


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
                return;
            _accountMid = value;
            RaisePropertyChanged(nameof(AccountMid));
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
                return;
            _oauthClientId = value;
            RaisePropertyChanged(nameof(OauthClientId));
        }
    }

    [SerializorProperty("oCs")]
    public PasswordEncryptor OauthClientSecret
    {
        get
        {
            return this._oauthClientSecret ??= new PasswordEncryptor() { Parent = this };
        }
        set
        {
            if (this._oauthClientSecret == value)
                return;

            if (this._oauthClientSecret != null)
                this._oauthClientSecret.Parent = null;
            this._oauthClientSecret = value;
            if (this._oauthClientSecret != null)
                this._oauthClientSecret.Parent = this;

            RaisePropertyChanged(nameof(OauthClientSecret));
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
                return;
            _oauthScope = value;
            RaisePropertyChanged(nameof(OauthScope));
        }
    }

    [SerializorProperty("eAF", IsDynamic = true)]
    public IAttribute EmailAddressField
    {
        get
        {
            return _emailAddressField;
        }
        set
        {
            if (_emailAddressField == value)
                return;

            // Besides the usual notification, the email field affects validation and which
            // database objects the channel needs, so both of those states are signalled to the
            // base class.
            _emailAddressField = value;

            RaisePropertyChanged(nameof(EmailAddressField));
            this.ValidationStateChanged();
            base.DatabaseStatusChanged();
        }
    }

    /// <summary>
    /// Each call returns a new action instance for running this channel's interactions.
    /// </summary>
    public override IActionInstance GetActionInstance()
    {
        return new ActionInstanceEmailDataTransfer();
    }

    public override bool IsDeliverySchedulingSupported => true;

    public override bool IsWebAdaptorSupported => false;

    public override bool IsResubscribeSupported => true;

    /// <summary>
    /// Delegates to ExactTargetHelper with this channel's settings and returns the helper's integer
    /// result unchanged.
    /// </summary>
    public override int Resubscribe(List<string> contactKeys)
    {
        return ExactTargetHelper.ResubscribeEmailAddress(this, contactKeys);
    }


    public override string ChannelLabel => "Salesforce Marketing Cloud Data Transfer";

    public override List<string> ValidationIssues
    {
        get
        {
            // Starts from the base class's issues and appends channel-specific ones; the getter
            // adds messages only and never throws for missing settings.
            var issues = base.ValidationIssues;

            // The email field checks form one chain, so at most one of them is reported: missing
            // first, then wrong data type, then the database binding.
            if (_emailAddressField == null)
            {
                issues.Add(PluginValidationIssue.NoAttributeHasBeenConfiguredForTheEmailAddress());
            }
            else if (this._emailAddressField.DataType != ColumnDataType.String)
            {
                issues.Add(PluginValidationIssue.EmailAddressFieldShouldContainStringValues());
            }
            else
            {
                // Passes only for an AttributeColumn, or an AttributeParameter that has a
                // DocumentAttributeID, and whose underlying column lives in the main database. For
                // example, an AttributeParameter with no DocumentAttributeID, or a column from
                // another database, adds this issue.
                if ((!(this._emailAddressField is AttributeColumn)
                    && !(this._emailAddressField is AttributeParameter p && p.DocumentAttributeID.HasValue))
                    || (this._emailAddressField as AttributeColumn ?? (this._emailAddressField as AttributeParameter)?.DatabaseColumn)?.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    issues.Add(PluginValidationIssue.EmailAddressFieldShouldBeSetToAnAttributeBasedOnADatabaseColumn());
                }
                else if (this._emailAddressField?.DatabaseID != null &&
                    this._emailAddressField?.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    issues.Add(PluginValidationIssue.RecipientEmailFieldCannotBelongToAnAuxiliaryDatabase());
                }
            }

            // Service Address must be configured
            if (String.IsNullOrEmpty(_serviceAddress))
            {
                issues.Add(PluginValidationIssue.PleaseProvideTheSalesforceMarketingCloudAPIServiceAddress());
            }

            // FTP address must be configured
            if (String.IsNullOrEmpty(_secureFTPHost))
            {
                issues.Add(PluginValidationIssue.PleaseProvideTheSalesforceMarketingCloudFTPServerAddress());
            }

            // Either username/password or oauth must be configured!
            if (this.OAuthAuthenticationEnabled)
            {
                if (string.IsNullOrWhiteSpace(this.OauthClientId))
                {
                    issues.Add("Please provide Oauth client id");
                }
                // Checks the stored encrypted text, so a secret that has been set only as plain
                // text but not yet encrypted would read as missing here.
                if (string.IsNullOrWhiteSpace(this.OauthClientSecret.EncryptedPassword))
                {
                    issues.Add("Please provide Oauth client secret");
                }
                if (string.IsNullOrWhiteSpace(this.AccountMid))
                {
                    issues.Add("Please provide account MID");
                }
            }
            else
            {
                // Login credentials must be configured
                if (String.IsNullOrEmpty(this.LoginName))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheServiceUsername());
                }
                else if (this.LoginName.Length > 100)
                {
                    issues.Add(PluginValidationIssue.ServiceUsernameShouldBeNoMoreThan100InLength());
                }
                if (String.IsNullOrEmpty(this.LoginPassword.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheServicePassword());
                }
            }

            // FTP login credentials must be set
            if (String.IsNullOrEmpty(this.SecureFTPUserName))
            {
                issues.Add(PluginValidationIssue.PleaseProvideTheSFTPUsername());
            }
            else if (this.SecureFTPUserName.Length > 100)
            {
                issues.Add(PluginValidationIssue.SFTPUsernameShouldBeNoMoreThan100InLength());
            }
            if (String.IsNullOrEmpty(this.SecureFTPPassword.EncryptedPassword))
            {
                issues.Add(PluginValidationIssue.PleaseProvideTheSFTPPassword());
            }

            if (base.DataManagementImportFileEnabled)
            {
                // An empty or null suffix is allowed; a non-empty one must have no illegal
                // characters and at most 16 characters, so 17 characters is reported.
                if (!string.IsNullOrEmpty(base.DataManagementImportTableSuffix))
                {
                    if (QueryGeneratorHelper.HasIllegalCharacters(base.DataManagementImportTableSuffix))
                    {
                        issues.Add(PluginValidationIssue.ImportTableSuffixContainsIllegalCharacters());
                    }
                    else if (base.DataManagementImportTableSuffix.Length > 16)
                    {
                        issues.Add(PluginValidationIssue.ImportTableSuffixCanBeNoMoreThan16CharactersInLength());
                    }
                }

                // Decrypting imported files needs a private key plus both activity settings, and
                // each missing item is reported separately.
                if (this.DecryptImportedFile)
                {
                    if (this.ImportEncryptionPrivateKey == null)
                        issues.Add(PluginValidationIssue.PleaseProvideEncryptionPrivateKey());

                    if (string.IsNullOrWhiteSpace(this.ImportTrackingExtractActivityId))
                        issues.Add(PluginValidationIssue.PleaseProvideImportTrackingExtractActivityID());

                    if (string.IsNullOrWhiteSpace(this.ImportFileTransferActivityName))
                        issues.Add(PluginValidationIssue.PleaseProvideImportFileTransferActivityName());
                }
            }

            // Reported only when the key explicitly reports itself unsupported; a null key or an
            // AttributeParameter skips this check.
            if (this.SubscriberKey?.IsSupportedInDatabaseQueries == false && !(this.SubscriberKey is AttributeParameter))
            {
                issues.Add(PluginValidationIssue.AttributeIsNotSupportedInDatabaseQueries(this.SubscriberKey.Name));
            }

            // Independent of the previous check, so a key that is neither a column nor a parameter
            // and is unsupported in queries adds both messages.
            if (this.SubscriberKey != null && !(this.SubscriberKey is AttributeColumn) && !(this.SubscriberKey is AttributeParameter))
            {
                issues.Add(PluginValidationIssue.SubscriberKeyShouldBeAnAttributeColumnOrAttributeParameter());
            }

            // Excluding the email address from the data extension leaves the subscriber key to
            // identify the recipient, so the key becomes mandatory.
            if (this.ExcludeEmailInDataExtension && this.SubscriberKey == null)
            {
                issues.Add("Please provide a Subscriber key if Exclude email address is enabled");
            }

            if (this.TrackEmailSend)
            {
                if (string.IsNullOrWhiteSpace(this.EmailSendTrackingTableName))
                {
                    issues.Add("Please provide email send tracking table name");
                }
                else
                {
                    // Illegal characters are reported before the leading-digit rule, so a name
                    // failing both gets only the first message.
                    if (QueryGeneratorHelper.HasIllegalCharacters(this.EmailSendTrackingTableName))
                    {
                        issues.Add("The email send tracking table name contains illegal characters");
                    }
                    else if (QueryGeneratorHelper.StartsWithNumeric(this.EmailSendTrackingTableName))
                    {
                        issues.Add("The email send tracking table name starts with a numeric value");
                    }
                }
            }

            // The export-encryption checks are the last ones, so returning early here when
            // encryption is off skips only them.
            if (!this.EncryptExportedFile)
                return issues;

            if (this.SelectedPublicKeyFile == null)
                issues.Add(PluginValidationIssue.PleaseProvidePublicKeyFile());

            if (string.IsNullOrWhiteSpace(this.FileTransferActivityName))
                issues.Add(PluginValidationIssue.PleaseProvideFileTransferActivityName());

            return issues;
        }
    }



    public override string DeliveryMethod => "Salesforce Marketing Cloud Data Transfer";

    public override bool RequiresDatabaseObjects => true;

    public override bool SupportsSeeds => true;

    public override bool SupportsDynamicContent => true;

    public override bool RequiresTemplate => true;

    public override bool IsFileExportRequired => true;

    public override bool SupportsTestFulfillment => true;

    public override bool IsSubscriberKeySupported => true;

    /// <summary>
    /// The contact key used by the base class is the configured email field, so a null
    /// EmailAddressField means a null contact key.
    /// </summary>
    public override IAttribute ContactKey => this.EmailAddressField;

    protected override void AfterObjectDeserialization()
    {
        // Restores defaults for deserialized data that lacks these values: a zero retry period
        // becomes 10, and a null column-name flag becomes true. The flag goes through its property
        // setter and raises a change; the retry period is written silently.
        if (this._apiCallRetryPeriod == 0)
            this._apiCallRetryPeriod = 10;
        if (this.UseColumnNamesInDataExtension == null)
        {
            this.UseColumnNamesInDataExtension = true;
        }
    }

    protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
    {
        try
        {
            // Base validation runs first; this channel adds one rule for offer activities whose
            // subscriber key is an AttributeParameter.
            base.AddRuntimeValidationForActivity(issues, activity, template);
            if (activity is OfferActivity && this.SubscriberKey is AttributeParameter)
            {
                issues.Add(PluginValidationIssue.AttributeParameterIsNotSupportedInDatabaseQueries());
            }
        }
        catch (Exception ex)
        {
            // Logged as a business error and rethrown with the original stack trace, so callers
            // still see the failure; the same pattern appears in the other overrides below.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    public override OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
    {
        try
        {
            var existingList = base.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);
            // The subscriber key is appended to the base export columns so the exported file
            // carries it alongside the contact data.
            if (this.SubscriberKey != null)
            {
                ExportTemplate.AddNewExportAttribute(existingList, this.SubscriberKey, false);
            }

            return existingList;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override ExportTemplate GetFileExportTemplate(string opsConnection, IAudienceDefinition audienceDefinition, TableJoinList joins, OrderedCollection<ExportAttribute> contentAttributes, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey, bool isInTestMode)
    {
        try
        {
            var exportTemplate = base.GetFileExportTemplate(opsConnection, audienceDefinition, joins, contentAttributes, contactIDAttribute, offerContext, contactKey, isInTestMode);
            // Renames every exported column after the base template is built. When the flag is
            // true the database column name is used, and when it is false or null the attribute's
            // display Name is used; for example, an attribute with a different display name and
            // column name is exported under the column name by default.
            foreach (var exportAttribute in exportTemplate.Attributes)
            {
                exportAttribute.ExportedAttributeName = this.UseColumnNamesInDataExtension.GetValueOrDefault()
                    ? exportAttribute.Attribute?.DatabaseColumnName
                    : exportAttribute.Attribute.Name;
            }
            return exportTemplate;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override string SuppressionTableConfigName => "EmailUnsubscribersTable";

    public override List<ContactColumn> UnsubscribersTableColumns
    {
        get
        {
            // A new list is built on each read: the key column (named by SuppressionTableKey, up
            // to 100 characters), the unsubscribe time and a method text of up to 30 characters.
            return new List<ContactColumn> {
                new ContactColumn
                {
                    ColumnName = this.SuppressionTableKey,
                    Datatype = ColumnDataType.String,
                    Length = 100
                },
                new ContactColumn
                {
                    ColumnName = "DateUnsubscribed",
                    Datatype = ColumnDataType.DateTime,
                    Length = 0
                },
                new ContactColumn
                {
                    ColumnName = "UnsubscribedMethod",
                    Datatype = ColumnDataType.String,
                    Length = 30
                }
            };
        }
    }

    public override string SuppressionTableKey => "EmailAddress";

    public override bool SupportsDataSynchronisation => true;

    protected override void SetDefaultScheduleDetails()
    {
        // The schedule ID is the channel ID with its first hex digit replaced by 1; for example,
        // an ID text starting with 9f2c becomes one starting with 1f2c, with the remaining 35
        // characters kept, so it still parses as a Guid.
        string channelId = this.ID.ToString();
        string scheduleId = $"1{channelId.Substring(1)}";
        // Written to the base field directly: not scheduled by default, polling every 600 seconds,
        // with a scheduled time of 01:00.
        this._DataSynchronisationSchedule = new TaskScheduleDetails
        {
            ID = new Guid(scheduleId),
            IsScheduled = false,
            PollingIntervalSeconds = 600,
            ScheduledHour = 1,
            ScheduledMinute = 0
        };
    }


    public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, System.Xml.Linq.XElement taskDetails)
    {
        // One builder collects log lines from both import steps below and is flushed to the
        // verbose trace after the second step, whether it succeeds or fails.
        var loggingBuilder = new System.Text.StringBuilder(128);

        loggingBuilder.AddSyncLog($"Starting channel sync task. {PelneRex.Plugins.Globalization.Shared.ChannelName} {this.Name}. {PelneRex.Plugins.Globalization.Shared.ChannelID} {this.ID}");

        // Holds a failure from the tracking import so the send-level reporting step still runs
        // before that error is raised.
        Exception importException = null;

        try
        {
            // The tracking import path depends on the data-management setting; both paths receive
            // the same suppression table, active activities and task details.
            if (base.DataManagementImportFileEnabled)
            {
                ExactTargetHelper.ImportEmailTrackingDataViaDM(connectionStrings.OperationDatabase, this, taskDetails, activeFulfillmentActivities, databaseObjects, suppressionTable, loggingBuilder);
            }
            else
            {
                ExactTargetHelper.ImportEmailTrackingData(this, databaseObjects, suppressionTable, activeFulfillmentActivities, taskDetails, connectionStrings.OperationDatabase, loggingBuilder);
            }
        }
        catch (Exception ex)
        {
            // The error is recorded, logged to the channel and the sync log, and handled, but not
            // rethrown yet.
            importException = ex;
            ExactTargetHelper.LogErrorMessage(this, PelneRex.Plugins.Globalization.Shared.FailedToImportTheSalesforceMarketingCloudTrackingResults);
            loggingBuilder.AddSyncLog("Error processing import email tracking data. " + ex.Message);

            LoggerHelper.HandleException(ex);
        }

        try
        {
            // Runs even when the tracking import failed. If this step throws, its exception
            // propagates and any stored tracking-import error is not raised.
            ExactTargetHelper.ImportSendLevelReportingData(dataContext, this, activeFulfillmentActivities, taskDetails, databaseObjects, connectionStrings.OperationDatabase, loggingBuilder);
            PluginLoggerHelper.TraceVerboseInformation(this, loggingBuilder);
        }
        catch (Exception ex)
        {
            loggingBuilder.AddSyncLog("Error processing import send level reporting data. " + ex.Message);
            PluginLoggerHelper.TraceVerboseInformation(this, loggingBuilder);

            LoggerHelper.HandleException(ex);
            throw;
        }

        // Reached only when send-level reporting succeeded; the earlier tracking-import failure is
        // raised last so the task still reports it.
        if (importException != null)
            throw importException;
    }


    protected override List<String> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
    {
        try
        {
            // Copies the base errors into a new list, so entries added here do not change the base
            // result.
            var errors = new List<string>(base.PerformRuntimeTemplateValidation(template, channelExecution));


            // Direct cast: a template of any other type throws InvalidCastException, which is
            // logged and rethrown by the handler below.
            var emailDataTransferTemplate = (EmailDataTransferTemplate)template;

            Exception verificationException;

            // Asks the remote account whether an email with this formatted name already exists;
            // account read failures are requested as exceptions and come back through the out
            // parameter.
            var bonafideEmailVerificationResult = ExactTargetHelper.IsEmailNameExist(this, emailDataTransferTemplate.EmailNameFormattedName, out verificationException, throwExceptionOnAccountReadFailure: true);

            // When the check itself fails, only the failure message is added and the method
            // returns, because the existence result is not meaningful.
            if (verificationException != null)
            {
                errors.Add(String.Format("Failed to validate Email name '{0}'. Please verify if Salesforce Marketing Cloud Services are available. Error Reason: '{1}'", emailDataTransferTemplate.EmailNameFormattedName, verificationException.Message));
                return errors;
            }

            // Only a true result adds the message; an existing name is reported because earlier
            // executions would merge into the event counts.
            if (bonafideEmailVerificationResult == true)
            {
                errors.Add(String.Format("Email name {0} already exists. Email event counts may not produce exact results as it is already used in previous executions", emailDataTransferTemplate.EmailNameFormattedName));
            }

            return errors;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }


    public override bool ValidateChannelOnSynchTask(System.Xml.Linq.XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
    {
        try
        {
            // The valCheck element marks task details that have already been validated, so the
            // tracking table is created at most once per task details. Null details or an existing
            // marker return false without doing anything.
            if (elemDetails == null || elemDetails.Element("valCheck") != null)
                return false;

            ExactTargetHelper.CreateDataTransferTrackingTable(databaseObjects);

            // Added only after table creation succeeds; if creation throws, the marker is absent
            // and a later call tries again.
            elemDetails.Add(new System.Xml.Linq.XElement("valCheck", "1"));

            return true;
        }
        catch (Exception ex)
        {
            // Unlike the other overrides, failures are logged and turned into false instead of
            // being rethrown.
            LoggerHelper.HandleException(ex, "Business Error");
            return false;
        }
    }

    protected override ExportTemplate DefaultExportSettings(IDatabaseResolution defaultResolutionLevel)
    {
        var settings = base.DefaultExportSettings(defaultResolutionLevel);
        // Comma-separated with a header row and every field wrapped in double quotes.
        settings.ExportSettings.ColumnDelimiter = ColumnDelimiter.Comma;
        settings.ExportSettings.HeaderRow = true;
        settings.ExportSettings.DelimiterTextQualifier = TextQualifier.DoubleQuote;
        settings.ExportSettings.WrapAllFieldsInQuotes = true;
        settings.ExportSettings.IsDateFormatOverridden = true;
        // Dates are written as four-digit year, month and day separated by slashes, followed by
        // 24-hour time with seconds.
        settings.ExportSettings.DateFormatOverride = "yyyy/MM/dd HH:mm:ss";
        // Takes the channel setting at the time defaults are built, so later changes to
        // RemoveDecimalTrailingZeros do not alter templates already created.
        settings.ExportSettings.RemoveDecimalTrailingZeros = this.RemoveDecimalTrailingZeros;
        return settings;
    }

    /// <summary>
    /// Exported column names must be unique; with column names in use, two attributes on the same
    /// database column name would clash.
    /// </summary>
    protected override bool AreUniqueExportedFieldNamesRequired { get => true; }


    public override bool IsConnectivityTestSupported => true;

    public override IConnectivityTester GetConnectivityTester()
    {
        return new ConnectivityTesterExactTarget(this);
    }

    protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
    {
        // Adds seven metrics in every mode; fixed GUID literals give each metric the same ID on
        // every build.
        var flow = base.BuildChannelFulfillmentMetrics();

        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.Sent, Channel = this, ID = new Guid("782CE957-CF14-4187-B351-61CE75BC4EAE") });
        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.Delivered, Channel = this, ID = new Guid("4982C329-1C7C-411C-AED5-AD12AB8C331B") });
        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.InvalidAddresses, Channel = this, ID = new Guid("7E45D5FA-E4B3-4D3A-858B-E1E7E984E6AF") });
        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.TotalErrors, Channel = this, ID = new Guid("D5D11E73-B135-44BA-9B6C-DFE9C365ED6B") });
        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.SpecificLinkClicks, Channel = this, ID = new Guid("B62AA480-FD12-4331-84BB-75439B7C2DF5") });
        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.SFMCExistingUnsubscribes, Channel = this, ID = new Guid("82F944C5-CC23-4E6B-B174-C6C7BFEF7BF2") });
        flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.SFMCExistingUndeliverables, Channel = this, ID = new Guid("68656376-83F2-4993-81DC-62C723D8C2A2") });

        // The Forwarded metric exists only with data-management import, while
        // AddChannelSpecificStates adds a Forwarded state only without it, so each mode records
        // forwards in one form.
        if (base.DataManagementImportFileEnabled)
        {
            flow.InitialStates.Add(new FulfillmentMetric { Name = PelneRex.Plugins.Globalization.Shared.Forwarded, Channel = this, ID = new Guid("978DBA2B-FE4C-445B-9F4E-03D4D89D2220") });
        }

        return flow;
    }

    protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
    {

        // NotOpened and OpenedNotClickedThrough reuse the Opened and ClickThrough database fields,
        // marked as exclude states, so they read the same columns as their positive counterparts.
        var opened = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.Opened, DBFieldName = "Opened", StateType = eFulfillmentStateType.Unique, ID = new Guid("66C550F7-EFF1-49CD-AC4C-95BA71EA796B") };
        var hard = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.HardBounce, DBFieldName = "HardBounced", StateType = eFulfillmentStateType.NonMutable, ID = new Guid("1C26450A-56D8-4252-8BB4-A7DAA70331CB") };
        var soft = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.SoftBounce, DBFieldName = "SoftBounced", StateType = eFulfillmentStateType.NonMutable, ID = new Guid("877CBEE9-920D-4587-ADF8-E4C09376F6D5") };
        var other = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.OtherBounce, DBFieldName = "OtherBounces", StateType = eFulfillmentStateType.NonMutable, ID = new Guid("B8287356-9B04-49CF-916F-C7B386D7C933") };
        var clicked = new ClickThroughFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.ClickThrough, DBFieldName = "ClickThrough", StateType = eFulfillmentStateType.Mutable, ID = new Guid("753D8DB3-2E94-453D-810A-24D24A6B7612") };
        var unsubscribed = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.Unsubscribed, DBFieldName = "Unsubscribed", StateType = eFulfillmentStateType.NonMutable, ID = new Guid("A19F944D-5BE2-40FA-B99B-3D19F644F39D") };
        var forwarded = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.Forwarded, DBFieldName = "Forwarded", StateType = eFulfillmentStateType.Unique, ID = new Guid("18529594-6A55-40B7-A3E0-6B0179A7BB8C") };
        var notOpened = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.NotOpened, DBFieldName = "Opened", StateType = eFulfillmentStateType.NonMutable, IsExcludeState = true, ID = new Guid("692F0FC6-7B89-4054-B37F-A615D33B0E73") };
        var nonClickthrouigh = new ChannelFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.OpenedNotClickedThrough, DBFieldName = "ClickThrough", StateType = eFulfillmentStateType.NonMutable, IsExcludeState = true, ID = new Guid("43F0F25E-3B34-4794-9439-A6E74555EDC5") };
        var socialforwarded = new ForwardToSocialFulfillmentState { Name = PelneRex.Plugins.Globalization.Shared.ForwardToSocial, DBFieldName = "ForwardToSocial", StateType = eFulfillmentStateType.Mutable, ID = new Guid("470C3ED8-AAC7-485C-9ABF-E3C583DF13A0") };

        // Opened, the three bounce kinds and NotOpened follow directly from the targeted state.
        targetedState.FollowingStates.Add(opened);
        targetedState.FollowingStates.Add(hard);
        targetedState.FollowingStates.Add(soft);
        targetedState.FollowingStates.Add(other);
        targetedState.FollowingStates.Add(notOpened);

        // Unsubscribe, click-through, social forward and not-clicked are reachable only after an
        // open.
        opened.FollowingStates.Add(unsubscribed);
        opened.FollowingStates.Add(clicked);
        opened.FollowingStates.Add(socialforwarded);
        opened.FollowingStates.Add(nonClickthrouigh);
        if (!base.DataManagementImportFileEnabled)
        {
            opened.FollowingStates.Add(forwarded);
        }
    }

    /// <summary>
    /// Explicit interface members forward to the base-class members of the same names, so reads and
    /// writes through IExactTargetChannel change the same state.
    /// </summary>
    PelneRex.Resonance.Shared.FTPLocation IExactTargetChannel.DataManagementFtpLocation { get => this.DataManagementFtpLocation; set => this.DataManagementFtpLocation = value; }
    bool IExactTargetChannel.DataManagementImportFileEnabled { get => this.DataManagementImportFileEnabled; set => this.DataManagementImportFileEnabled = value; }
    string IExactTargetChannel.StateResultsFolderPath { get => this.StateResultsFolderPath; set => this.StateResultsFolderPath = value; }
}
