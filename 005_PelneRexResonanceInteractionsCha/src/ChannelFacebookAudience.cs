/*
 * Defines a channel that either builds Facebook custom audiences or imports offline-event
 * reporting, depending on two action flags that may both be on. Settings are change-notifying
 * properties with short serializer keys. The setters for the action flags and the API version
 * rebuild the OAuth permission scope and clear the token. Changing the app ID, secret, scope or
 * account name also clears the token, so the channel has to be authorised again. A token comes
 * from GetAuthenticationUrl, then SetAuthenticationToken or
 * ExchangeAuthenticationCodeToAccessToken, and is stored in AuthToken, which feeds the connections
 * built by GetNewFacebookConnection. Validation, fulfillment metrics, data synchronisation and
 * offline configuration all branch on the same two flags.
 */
using Newtonsoft.Json;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using System.Xml.Linq;
using PelneRex.Shared.Configuration;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Overrides the dataflow channel base for Facebook. The action instance, offer template,
    /// connectivity tester and offline-configuration results are all built from this channel's own
    /// settings.
    /// </summary>
    public class ChannelFacebookAudience : ChannelDataflowBase, IChannelFacebook
    {
        /// <summary>
        /// Setting IsCustomAudienceAction and ApiVersion here runs their setters, which call
        /// SetAppPermission and ResetAuthorization, so a new channel starts with no token.
        /// PermissionScope is also assigned directly in between. The later ApiVersion assignment
        /// rebuilds the scope from that value, and the result is the same two permissions. Timeout,
        /// retry limit and list limit come from application configuration.
        /// AfterObjectDeserialization reapplies these defaults when a loaded channel holds zeros.
        /// </summary>
        public ChannelFacebookAudience()
        {
            IsCustomAudienceAction = true;
            PermissionScope = "ads_management,business_management";
            CustomAudienceListLimit = AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit;
            ApiCallRequestTimeout = AppSettingsConfig.Plugins.Facebook.WebTimeout;
            APICallRetryPeriod = AppSettingsConfig.Plugins.Facebook.RetryLimit;
            ApiVersion = ApiVersion.V24;
            LimitedDataUseUsStates = GetDefaultLimitedDataUseUsStates();
            IsUsingDeprecatedApi = false;
        }

        /// <summary>
        /// Read only by runtime template validation. It decides which age-range warning a new
        /// custom audience gets when its name uses the AGERANGE context value.
        /// </summary>
        private bool _isPreHashedData;
        [SerializorProperty("iPd")]
        public bool IsPreHashedData
        {
            get
            {
                return _isPreHashedData;
            }
            set
            {
                if (_isPreHashedData != value)
                {
                    _isPreHashedData = value;
                    RaisePropertyChanged(nameof(IsPreHashedData));
                }
            }
        }
        /// <summary>
        /// Each change reruns validation and calls SetAppPermission, which rewrites PermissionScope
        /// and always clears the token. Switching actions therefore needs a fresh authorisation.
        /// This flag also gates the list-limit check, the custom-audience metrics and data-transfer
        /// support.
        /// </summary>
        private bool _isCustomAudienceAction;
        [SerializorProperty("iCa")]
        public bool IsCustomAudienceAction
        {
            get
            {
                return _isCustomAudienceAction;
            }
            set
            {
                if (_isCustomAudienceAction != value)
                {
                    _isCustomAudienceAction = value;
                    RaisePropertyChanged(nameof(IsCustomAudienceAction));
                    ValidationStateChanged();
                    SetAppPermission();
                }
            }
        }
        /// <summary>
        /// Has the same side effects as IsCustomAudienceAction. When set, it also enables data
        /// synchronisation, tracking-table creation in ValidateChannelOnSynchTask and the
        /// offline-event metrics.
        /// </summary>
        private bool _isOfflineEventAction;
        [SerializorProperty("iMa")]
        public bool IsOfflineEventAction
        {
            get
            {
                return _isOfflineEventAction;
            }
            set
            {
                if (_isOfflineEventAction != value)
                {
                    _isOfflineEventAction = value;
                    RaisePropertyChanged(nameof(IsOfflineEventAction));
                    ValidationStateChanged();
                    SetAppPermission();
                }
            }
        }
      

        private CustomerFileSource _customAudienceFileSource;
        [SerializorProperty("cFs")]
        public CustomerFileSource CustomAudienceFileSource
        {
            get
            {
                return _customAudienceFileSource;
            }
            set
            {
                if (_customAudienceFileSource != value)
                {
                    _customAudienceFileSource = value;
                    RaisePropertyChanged(nameof(CustomAudienceFileSource));
                }
            }
        }

        /// <summary>
        /// Also serves as ContactKey. A change triggers revalidation and DatabaseStatusChanged.
        /// With offline events, validation accepts only string, decimal or GUID attributes, and a
        /// null attribute passes.
        /// </summary>
        private IAttribute _userId;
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
                    DatabaseStatusChanged();
                }
            }
        }

        /// <summary>
        /// A change re-evaluates IsAuthorizationAllowed and clears the token, so a token obtained
        /// under the previous app ID is not kept.
        /// </summary>
        private string _clientId;
        [SerializorProperty("appID")]
        public string ClientId
        {
            get { return _clientId; }
            set
            {
                if (_clientId != value)
                {
                    _clientId = value;
                    RaisePropertyChanged(nameof(ClientId));
                    RaisePropertyChanged(nameof(IsAuthorizationAllowed));
                    ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// Carries values stored under the older key. The getter always returns null. A non-null
        /// value read in is copied into ClientSecret as clear text with IsEncryptionRequired turned
        /// off.
        /// </summary>
        [SerializorProperty("appSec")]
        public string? ClientSecret_LegacyUpgrade
        {
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    ClientSecret.ClearTextPassword = value;
                    ClientSecret.IsEncryptionRequired = false;
                }
            }
        }

        // returned default to be overwritten, if any, by legacy upgrade
        private PasswordEncryptor? _clientSecret;
        /// <summary>
        /// The getter creates an empty encryptor on first read, so IsAuthorizationAllowed and the
        /// connection builders never get null. The setter detaches Parent from the old encryptor,
        /// attaches it to the new one and clears the token. Assigning null just leaves the next
        /// read to create a fresh encryptor.
        /// </summary>
        [SerializorProperty("pAppSec", Order = 1)]
        public PasswordEncryptor ClientSecret
        {
            get
            {
                return _clientSecret ??= new PasswordEncryptor
                {
                    Parent = this
                };
            }
            set
            {
                if (_clientSecret != value)
                {

                    if (_clientSecret != null)
                    {
                        _clientSecret.Parent = null;
                    }
                    _clientSecret = value;
                    if (_clientSecret != null)
                    {
                        _clientSecret.Parent = this;
                    }
                    RaisePropertyChanged(nameof(ClientSecret));
                    RaisePropertyChanged(nameof(IsAuthorizationAllowed));
                    ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// A comma-separated permission list that SetAppPermission splits, trims and rejoins. A
        /// change clears the token, and IsAuthorizationAllowed needs the value to be non-blank.
        /// </summary>
        private string _permissionScope;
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
                    RaisePropertyChanged(nameof(IsAuthorizationAllowed));
                    ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// Used as the redirect URI for OAuth and every connection. A change here only re-evaluates
        /// IsAuthorizationAllowed and leaves the token in place, unlike ClientId, ClientSecret and
        /// PermissionScope.
        /// </summary>
        private string _websiteUrl;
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
                    RaisePropertyChanged(nameof(IsAuthorizationAllowed));
                }
            }
        }

        /// <summary>
        /// Validation requires a non-empty value, and any change clears the token.
        /// </summary>
        private string _accountName;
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
                    ResetAuthorization();
                }
            }
        }

        /// <summary>
        /// Audiences are queried by this ID in GetCustomAudiences. The AdAccount setter also writes
        /// the backing field directly, and that path raises no notification for this property.
        /// </summary>
        private string _adAccountId;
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
        /// A non-null account copies its AccountID into AdAccountId's backing field. Setting null
        /// leaves the previous ID in place. Once a token exists, validation needs the account and
        /// its AdBusiness, because GetOfflineEvents reads AdAccount.AdBusiness.BusinessId.
        /// </summary>
        private AdAccountData _adAccount;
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
                    }
                    RaisePropertyChanged(nameof(AdAccount));
                }
            }
        }

        /// <summary>
        /// Filled by GetAdAccounts. The GetAdAccounts offline operation returns this list
        /// serialized as JSON.
        /// </summary>
        private List<AdAccountData> _adAccounts;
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

        /// <summary>
        /// Validation accepts 25 through 10000 inclusive when custom audiences are enabled. A zero
        /// is replaced by the configured default after deserialization and again inside
        /// GetCustomAudiences.
        /// </summary>
        private int _customAudienceListLimit;
        [SerializorProperty("cALl")]
        public int CustomAudienceListLimit
        {
            get
            {
                return _customAudienceListLimit;
            }
            set
            {
                if (_customAudienceListLimit != value)
                {
                    _customAudienceListLimit = value;
                    RaisePropertyChanged(nameof(CustomAudienceListLimit));
                }
            }
        }

        /// <summary>
        /// With offline events on, enabling this makes validation require DataFileExternalFolder.
        /// </summary>
        private bool _saveDataFilesEnabled;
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

        public bool RequiresSaveChannel { get; set; } = default!;

        /// <summary>
        /// Passed to FacebookHelper.GetAccessToken. ResetAuthorization sets it to an empty string,
        /// not null.
        /// </summary>
        public string? VerificationURL { get; set; }

        /// <summary>
        /// Has no serializer key and is persisted instead as the "iR" attribute in PropertiesXML. A
        /// change also notifies IsWaitingAuthorization.
        /// </summary>
        private bool _isRequestingAccessToken = false;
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
                    RaisePropertyChanged(nameof(IsWaitingAuthorization));
                }
            }
        }

        /// <summary>
        /// Nullable. Validation uses lifted comparisons, so null fails neither bound and raises no
        /// issue, while 0 or 1000001 does. It is passed to every FacebookConnection and
        /// OAuthFacebook created in this class.
        /// </summary>
        private int? _apiCallRequestTimeout;
        [SerializorProperty("aCrt")]
        public int? ApiCallRequestTimeout
        {
            get
            {
                return _apiCallRequestTimeout;
            }
            set
            {
                if (_apiCallRequestTimeout != value)
                {
                    _apiCallRequestTimeout = value;
                    RaisePropertyChanged(nameof(ApiCallRequestTimeout));
                }
            }
        }

        /// <summary>
        /// Validation accepts 1 through 10000. A zero after deserialization takes the configured
        /// retry limit. It is passed to FacebookConnection but not to OAuthFacebook.
        /// </summary>
        private int _apiCallRetryPeriod;
        [SerializorProperty("cARP")]
        public int APICallRetryPeriod
        {
            get
            {
                return _apiCallRetryPeriod;
            }
            set
            {
                if (_apiCallRetryPeriod != value)
                {
                    _apiCallRetryPeriod = value;
                    RaisePropertyChanged(nameof(APICallRetryPeriod));
                }
            }
        }

        /// <summary>
        /// A change rebuilds the permission scope and clears the token. AfterObjectDeserialization
        /// treats any version other than V22, V23 or V24 as deprecated and moves the channel to
        /// V24.
        /// </summary>
        private ApiVersion _apiVersion;
        [SerializorProperty("aV")]
        public ApiVersion ApiVersion
        {
            get
            {
                return _apiVersion;
            }
            set
            {
                if (_apiVersion != value)
                {
                    _apiVersion = value;
                    RaisePropertyChanged(nameof(ApiVersion));
                    ValidationStateChanged();
                    SetAppPermission();
                }
            }
        }

        /// <summary>
        /// The setter moves the CollectionChanged subscription from the old collection to the new
        /// one. Edits made to a replaced collection therefore no longer reach
        /// UsStatesCollectionChanged. Validation flags any entry whose UsState is empty.
        /// </summary>
        private ObservableCollection<LimitedDataUseUsState>? _limitedDataUseUsStates;
        [SerializorProperty("lDus", PropogateSaveStatus = true)]
        public ObservableCollection<LimitedDataUseUsState>? LimitedDataUseUsStates
        {
            get
            {
                return _limitedDataUseUsStates;
            }
            set
            {
                if (_limitedDataUseUsStates != value)
                {
                    if (_limitedDataUseUsStates != null) _limitedDataUseUsStates.CollectionChanged -= UsStatesCollectionChanged;
                    _limitedDataUseUsStates = value;
                    if (_limitedDataUseUsStates != null) _limitedDataUseUsStates.CollectionChanged += UsStatesCollectionChanged;
                    RaisePropertyChanged(nameof(LimitedDataUseUsStates));
                }
            }
        }

        /// <summary>
        /// Set by AfterObjectDeserialization when an unsupported API version is loaded. It is
        /// cleared by SetLongTermToken and by the GetLongTermToken offline operation, but not by
        /// SetAuthenticationToken.
        /// </summary>
        private bool _isUsingDeprecatedApi;
        [SerializorProperty("iUDA")]
        public bool IsUsingDeprecatedApi
        {
            get
            {
                return _isUsingDeprecatedApi;
            }
            set
            {
                if (_isUsingDeprecatedApi != value)
                {
                    _isUsingDeprecatedApi = value;
                    RaisePropertyChanged(nameof(IsUsingDeprecatedApi));
                }
            }
        }

        /// <summary>
        /// Has no serializer attribute, unlike DataFileExternalFolder. It raises its notification
        /// through the overload that takes the sender.
        /// </summary>
        private ContentManagementConnectorRoot _dataFileExternalRootFolder;
        public ContentManagementConnectorRoot DataFileExternalRootFolder
        {
            get
            {
                return _dataFileExternalRootFolder;
            }
            set
            {
                if (_dataFileExternalRootFolder != value)
                {
                    _dataFileExternalRootFolder = value;
                    RaisePropertyChanged(this, nameof(DataFileExternalRootFolder));
                }
            }
        }

        /// <summary>
        /// Validation requires this folder when offline events and SaveDataFilesEnabled are both
        /// on.
        /// </summary>
        private ContentManagementFolderSerializor? _dataFileExternalFolder;
        [SerializorProperty("dFef")]
        public ContentManagementFolderSerializor? DataFileExternalFolder
        {
            get
            {
                return _dataFileExternalFolder;
            }
            set
            {
                if (_dataFileExternalFolder != value)
                {
                    _dataFileExternalFolder = value;
                    RaisePropertyChanged(nameof(DataFileExternalFolder));
                }
            }
        }

        private string? _dataFileExternalFolderId;
        [SerializorProperty("dFI")]
        public string? DataFileExternalFolderId
        {
            get
            {
                return _dataFileExternalFolderId;
            }
            set
            {
                if (_dataFileExternalFolderId != value)
                {
                    _dataFileExternalFolderId = value;
                    RaisePropertyChanged(nameof(DataFileExternalFolderId));
                }
            }
        }

        private string? _dataFileExternalFolderFormattedName;
        public string? DataFileExternalFolderFormattedName
        {
            get
            {
                return _dataFileExternalFolderFormattedName;
            }
            set
            {
                if (_dataFileExternalFolderFormattedName != value)
                {
                    _dataFileExternalFolderFormattedName = value;
                    RaisePropertyChanged(this, nameof(DataFileExternalFolderFormattedName));
                }
            }
        }



        /// <summary>
        /// A blank value means the channel is waiting for authorisation, and non-blank means
        /// authorized. It can only be set inside this class and is persisted as the "aT" attribute
        /// of PropertiesXML.
        /// </summary>
        internal string? AuthToken { get; private set; }

        /// <summary>
        /// Added entries are hooked into child edit-status monitoring and removed entries are
        /// unhooked. Other actions, such as Replace or Reset, skip both loops but still propagate
        /// the edit status and revalidate.
        /// </summary>
        private void UsStatesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach(LimitedDataUseUsState usStates in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(usStates);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (LimitedDataUseUsState usStates in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(usStates);
                }
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// When set, runtime validation of offline-event templates adds a notice that the count of
        /// auto-tracked offline events cannot be validated.
        /// </summary>
        private bool _isOfflineAuthentication;
        [SerializorProperty("iOa")]
        public bool IsOfflineAuthentication
        {
            get
            {
                return _isOfflineAuthentication;
            }
            set
            {
                if (_isOfflineAuthentication != value)
                {
                    _isOfflineAuthentication = value;
                    RaisePropertyChanged(nameof(IsOfflineAuthentication));
                }
            }
        }


        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceFacebookAudience();
        }

        public override bool IsFileExportRequired
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Seed records are not supported for this channel.
        /// </summary>
        public override bool SupportsSeeds => false;

        /// <summary>
        /// Also returned by DefaultDataTransferDeliveryMethod, so both report the same text.
        /// </summary>
        public override string DeliveryMethod
        {
            get
            {
                return "Facebook Audience";
            }
        }

        public override bool RequiresTemplate => true;

        public override bool RequiresDatabaseObjects => true;

        /// <summary>
        /// Starts from the base list and appends the credential issues. It then checks that an
        /// action is selected, the account name is present, an ad account with a business is chosen
        /// once authorized, the custom-audience list limit is in range, no US state is empty, and
        /// the offline-event folder and user-ID type are valid. Last come the timeout and retry
        /// ranges. Every failing check appends its own issue, so several can be reported together.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                var credentialIssues = CredentialValidationIssues();
                issues.AddRange(credentialIssues);
                if (!IsCustomAudienceAction && !IsOfflineEventAction)
                {
                    issues.Add(PluginValidationIssue.PleaseSelectTheSupportedFacebookAction());
                }
                if (string.IsNullOrEmpty(_accountName))
                {
                    issues.Add(PluginValidationIssue.EmptyAccountName());
                }
                // Runs only when AuthToken is non-blank. A selected account whose AdBusiness is
                // null gets only the second issue, because the first needs a blank ID or a null
                // account.
                if (IsAuthorized)
                {
                    if (string.IsNullOrWhiteSpace(_adAccountId) || _adAccount == null)
                    {
                        issues.Add(PluginValidationIssue.NoAdAccountHasBeenProvided());
                    }
                    if (_adAccount != null && _adAccount.AdBusiness == null)
                    {
                        issues.Add(PluginValidationIssue.SelectedAdAccountMustBeAddedToABusinessFirst());
                    }
                }
                if (IsCustomAudienceAction)
                {
                    var limit = CustomAudienceListLimit;

                    // Both bounds are inclusive: 25 and 10000 pass, while 24 and 10001 are
                    // reported.
                    if (limit < 25 || limit > 10000)
                    {
                        issues.Add(PluginValidationIssue.CustomAudienceListLimitMustBeBetween25And10000());
                    }
                }

                if (LimitedDataUseUsStates?.Any(rec => string.IsNullOrEmpty(rec.UsState)) == true)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheMissingUSState());
                }

                if (IsOfflineEventAction)
                {
                    if(SaveDataFilesEnabled && _dataFileExternalFolder == null)
                    {
                        issues.Add("Please provide data files external folder");
                    }
                    // A null UserId skips this check entirely. Only a set attribute of some other
                    // data type is reported.
                    if (UserId != null && 
                        UserId.DataType != ColumnDataType.String &&
                        UserId.DataType != ColumnDataType.Decimal &&
                        UserId.DataType != ColumnDataType.GUID &&
                        UserId.DataType != ColumnDataType.String)
                    {
                        issues.Add("User ID must be a string, number or GUID type attribute");
                    }
                }

                var apiCallRequestTimeout = ApiCallRequestTimeout;
                // A null timeout makes both lifted comparisons false, so nothing is added. Values
                // such as 0 or 1000001 are reported.
                if (apiCallRequestTimeout < 1 || apiCallRequestTimeout > 1000000)
                {
                    issues.Add("API call request timeout must be between 1 and 1000000 only");
                }

                var apiCallRetryPeriod = APICallRetryPeriod;
                // Unlike the timeout, this value is a plain int. A zero stored after
                // deserialization has already been replaced by the configured limit.
                if (apiCallRetryPeriod < 1 || apiCallRetryPeriod > 10000)
                {
                    issues.Add("API call retry period must be between 1 and 10000 only");
                }
                return issues;
            }
        }

        public override IOfferTemplate CreateEmptyOfferTemplate()
        {
            return new FacebookAudienceTemplate(true, this);
        }

        /// <summary>
        /// Builds on the base issues by adding an authorisation notice, then warnings specific to
        /// custom-audience and offline-event templates, then an activity-name length check. Any
        /// exception is logged and rethrown rather than turned into an issue.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                var issues = new List<string>();
                issues.AddRange(base.PerformRuntimeTemplateValidation(template, channelExecution));
                // A missing token takes precedence. The deprecated-API notice therefore appears
                // only once a token exists.
                if (IsWaitingAuthorization) issues.Add(PluginValidationIssue.FacebookChannelRequiresAuthorizationToAccessAFacebookAccount());
                else if (IsUsingDeprecatedApi) issues.Add(PluginValidationIssue.ThisChannelWasAuthorizedWithADeprecatedVersionOfTheFacebookApiResetTheAuthenticationToken());

                // Templates of any other type return here, which also skips the activity-name
                // length check at the end.
                if (template is not FacebookAudienceTemplate facebookAudienceMetaDataTemplate) return issues;

                if (facebookAudienceMetaDataTemplate.AudienceActionType == FacebookAudienceActionType.CustomAudience)
                {
                    var customAudienceTemplate = facebookAudienceMetaDataTemplate.CustomAudienceTemplate;

                    if (customAudienceTemplate != null)
                    {
                        // Delete operations skip both the channel-match check and the age-range
                        // warnings.
                        if (customAudienceTemplate.CustomAudienceOperation != CustomAudienceMode.Delete)
                        {
                            if (customAudienceTemplate.SelectedChannelId != ID)
                            {
                                issues.Add(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                            }

                            if (customAudienceTemplate.CustomAudienceOperation == CustomAudienceMode.New)
                            {
                                if (customAudienceTemplate.NameTextBuilder?.TextParts?.Any() == true && customAudienceTemplate.CustomerData != null)
                                {
                                    // The warning applies only to new audiences that have customer
                                    // data and whose name builder contains the AGERANGE context
                                    // key, compared case-insensitively. Pre-hashed data gets the
                                    // warning that the age range cannot be determined; otherwise
                                    // the warning is about the year-of-birth format.
                                    if (customAudienceTemplate.NameTextBuilder.TextParts.Any(rec => rec is TextPartContextValue contextValue && contextValue.ContextKey.Equals(nameof(CampaignDataContexts.AGERANGE), StringComparison.InvariantCultureIgnoreCase)))
                                    {
                                        if (IsPreHashedData)
                                        {
                                            issues.Add(PelneRex.Plugins.Validation.PluginValidationIssue.UnableToDetermineTheAgeRangeWhenUsingAPreHashedData());
                                        }
                                        else
                                        {
                                            issues.Add(PelneRex.Plugins.Validation.PluginValidationIssue.MayNotBeAbleToDetermineTheAgeRangeIfYearOfBirthIsNotInCorrectFormat());
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

                if (facebookAudienceMetaDataTemplate.AudienceActionType == FacebookAudienceActionType.OfflineEvent)
                {
                    var offlineEventTemplate = facebookAudienceMetaDataTemplate.OfflineEventTemplate;

                    if (offlineEventTemplate != null)
                    {
                        // The inner catch turns a failure here into an issue that carries the
                        // exception message, so validation continues.
                        try
                        {
                            if (IsOfflineAuthentication)
                            {
                                issues.Add(PelneRex.Plugins.Globalization.Shared.ChannelIsAuthenticatedUsingOfflineMode + PelneRex.Plugins.Globalization.Shared.UnableToValidateCountOfOfflineEventsSetToAutoTrack);
                            }
                        }
                        catch (Exception ex)
                        {
                            issues.Add(PelneRex.Plugins.Globalization.Shared.UnableToValidateCountOfOfflineEventsSetToAutoTrack + ex.Message);
                        }
                    }
                }

                // The two name lengths are summed and compared with a configured limit. For
                // example, names of 40 and 30 characters against a limit of 64 give 70, which adds
                // the warning.
                if (channelExecution.OfferActivityName.Length + channelExecution.OfferChannelSubName.Length > AppSettingsConfig.Plugins.Facebook.OfferActivityNamesLengthLimit)
                {
                    issues.Add(PluginValidationIssue.CreatingExportDirectoryMayFailConsiderUsingShorterOfferActivityNames());
                }
                return issues;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override bool IsOfflineConfigurationSupported => true;

        /// <summary>
        /// Runs a named operation and returns its result as a string, usually JSON. Enum.TryParse
        /// is called without ignoreCase, so the name must match a RequestActionType member in exact
        /// case. An unparsable name throws; a parsed value with no case below returns the empty
        /// string.
        /// </summary>
        public override string PerformOfflineConfiguration(string opsConnectionString, string operationType, string? arguments)
        {
            try
            {
                if (!Enum.TryParse<RequestActionType>(operationType, out var requestType))
                {
                    throw FacebookPelneRexException.InvalidOfflineOperationType();
                }
                var json = string.Empty;
                switch (requestType)
                {
                    // Returns the long-lived token string itself rather than JSON, and does not
                    // store it in AuthToken. SetLongTermToken is the member that stores a token.
                    case RequestActionType.GetLongTermToken:
                        {
                            json = GetLongTermToken(arguments);
                            IsUsingDeprecatedApi = false;
                            break;
                        }
                    case RequestActionType.GetAdAccounts:
                        {
                            // The arguments replace AuthToken unconditionally, even when null,
                            // before the accounts are fetched. The list is stored in AdAccounts
                            // and also serialized into the reply.
                            AuthToken = arguments;
                            GetAdAccounts();
                            json = JsonConvert.SerializeObject(AdAccounts);
                            break;
                        }
                    // These two operations use whatever AuthToken the channel already holds.
                    case RequestActionType.GetCustomAudiences:
                        {
                            json = JsonConvert.SerializeObject(GetCustomAudiences());
                            break;
                        }
                    case RequestActionType.GetOfflineEvents:
                        {
                            json = JsonConvert.SerializeObject(GetOfflineEvents());
                            break;
                        }
                    case RequestActionType.GetFacebookPages:
                        {
                            // Only non-null arguments replace the token here. Otherwise the
                            // existing AuthToken is used.
                            if (arguments != null)
                            {
                                AuthToken = arguments;
                            }
                            json = JsonConvert.SerializeObject(GetAdminPages());
                            break;
                        }
                }
                return json;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns true only on the first call for a given details element. After the tracking and
        /// invalid-tracking tables are created, a "valCheck" child is added, and later calls that
        /// see it return false. Non-offline channels, null details and any exception all yield
        /// false, and exceptions are logged rather than rethrown.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                if (IsOfflineEventAction)
                {
                    if (elemDetails == null || elemDetails.Element("valCheck") != null)
                    {
                        return false;
                    }
                    FacebookHelper.CreateTrackingTable(databaseObjects);
                    FacebookHelper.CreateInvalidTrackingTable(databaseObjects);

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

        /// <summary>
        /// Only offline-event channels import anything; custom-audience channels return without
        /// work. The helper gets a fresh connection carrying the current token, and failures are
        /// logged and rethrown.
        /// </summary>
        public override void SynchroniseData(
        InteractionWorkflowDataContext dataContext,
        ConnectionStrings connectionStrings,
        DatabaseAdapterObjects databaseObjects,
        List<ChannelExecution> activeFulfillmentActivities, string suppressionTable,
        XElement? taskDetails)
        {
            try
            {
                if (IsOfflineEventAction)
                {
                    FacebookHelper.ImportSendLevelReportingData(dataContext, this,
                  databaseObjects, activeFulfillmentActivities, taskDetails,
                  connectionStrings.OperationDatabase, suppressionTable, this.GetNewFacebookConnection());
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The default schedule is off, polls every 10800 seconds (three hours), and has a
        /// scheduled time of 01:00.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            _DataSynchronisationSchedule = new TaskScheduleDetails
            {
                ID = ID,
                IsScheduled = false,
                PollingIntervalSeconds = 10800,
                ScheduledHour = 1,
                ScheduledMinute = 00
            };
        }

        /// <summary>
        /// Data synchronisation follows the offline-event flag alone.
        /// </summary>
        public override bool SupportsDataSynchronisation => IsOfflineEventAction;

        public override bool IsConnectivityTestSupported => true;

        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTesterFacebookAudience(this);
        }

        /// <summary>
        /// Adds the auth token and the request flag, which have no serializer keys, on top of the
        /// base XML. On read, the base is applied first. A missing "aT" clears the token, while a
        /// missing or unparsable "iR" leaves IsRequestingAccessToken as it was.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                var XML = base.PropertiesXML;
                XML.SetAttributeValue("aT", AuthToken);
                XML.SetAttributeValue("iR", IsRequestingAccessToken);
                return XML;
            }
            set
            {
                base.PropertiesXML = value;
                AuthToken = value.Attribute("aT") != null ? value.Attribute("aT")!.Value : null;
                if (value.Attribute("iR") != null)
                {
                    if (bool.TryParse(value.Attribute("iR")!.Value, out bool val))
                    {
                        IsRequestingAccessToken = val;
                    }
                }
            }
        }

        /// <summary>
        /// Adds metrics to the base set for each enabled action. Custom audiences add two: received
        /// and invalid entries. Offline events add twenty-one: processed, matched and valid entries
        /// plus one per event type. With both flags on, all twenty-three are added. Each metric
        /// uses a hard-coded GUID, so every build gives the same IDs.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var export = base.BuildChannelFulfillmentMetrics();
            if (IsCustomAudienceAction)
            {
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("F194C8FA-9AB4-4FF4-801E-5779E6D02A19"),
                    Name = PelneRex.Plugins.Globalization.Shared.Received,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("BEE5745E-D3B5-44C3-9ED9-67BB3CA538CB"),
                    Name = PelneRex.Plugins.Globalization.Shared.InvalidEntries,
                    Channel = this,
                });
            }
            if (IsOfflineEventAction)
            {
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("F2B1A855-A410-4B1A-B1C7-AB91366DE522"),
                    Name = PelneRex.Plugins.Globalization.Shared.ProcessedEntries,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("7666D51E-5817-4AC8-976F-8AF5228A94F0"),
                    Name = PelneRex.Plugins.Globalization.Shared.MatchedEntries,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("6C689713-EC8A-44C4-8E4B-0F3E277391CF"),
                    Name = PelneRex.Plugins.Globalization.Shared.ValidEntries,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("5D62CA27-4073-49A4-A244-05525D238A95"),
                    Name = PelneRex.Plugins.Globalization.Shared.AddPaymentInfo,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("5DA40B50-9C3A-4E1D-8B09-69576F08BE91"),
                    Name = PelneRex.Plugins.Globalization.Shared.AddToCart,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("FFF833A3-8CD3-40DA-B098-27C81CA0D498"),
                    Name = PelneRex.Plugins.Globalization.Shared.AddToWishlist,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("90A26D86-C213-4705-AF82-DBF6E8C3CB6F"),
                    Name = PelneRex.Plugins.Globalization.Shared.CompleteRegistration,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("8334F62F-07F4-4C9A-BD79-401AA8C79F29"),
                    Name = PelneRex.Plugins.Globalization.Shared.InitiateCheckout,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("55E34189-4E84-4164-89B8-86F1EF3F8926"),
                    Name = PelneRex.Plugins.Globalization.Shared.Lead,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("0E04C209-330A-42F9-8E90-83D7999E628C"),
                    Name = PelneRex.Plugins.Globalization.Shared.Other,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("CE9040D9-6041-44D5-8DCE-6D63E023B539"),
                    Name = PelneRex.Plugins.Globalization.Shared.Purchase,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("201040D2-B7FA-425D-9902-03B764928B77"),
                    Name = PelneRex.Plugins.Globalization.Shared.Search,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("D6A5652A-2136-43E7-BE71-701EA2A80AE6"),
                    Name = PelneRex.Plugins.Globalization.Shared.ViewContent,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("B2A45687-8C45-45C5-B787-B3C2523559B9"),
                    Name = PelneRex.Plugins.Globalization.Shared.Contact,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("98A2B753-0E02-43B4-ABD4-841D4F4D4723"),
                    Name = PelneRex.Plugins.Globalization.Shared.CustomizeProduct,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("B45C5FAE-9767-4273-B2D1-F7960AD47ED3"),
                    Name = PelneRex.Plugins.Globalization.Shared.Donate,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("36C145AE-894E-4254-B937-1341703804C3"),
                    Name = PelneRex.Plugins.Globalization.Shared.FindLocation,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("843C5799-D9D3-4C3D-B12B-A6DDEDE057B7"),
                    Name = PelneRex.Plugins.Globalization.Shared.Schedule,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("DCF5283E-4A03-4CCC-8096-B48F39D93E68"),
                    Name = PelneRex.Plugins.Globalization.Shared.StartTrial,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("597F51A3-1B73-4726-B47B-3E156F1302CE"),
                    Name = PelneRex.Plugins.Globalization.Shared.SubmitApplication,
                    Channel = this,
                });
                export.InitialStates.Add(new FulfillmentMetric
                {
                    ID = Guid.Parse("79256F28-3135-4CC6-AE75-456F6A6DAE2B"),
                    Name = PelneRex.Plugins.Globalization.Shared.Subscribe,
                    Channel = this,
                });
            }
            return export;
        }

        /// <summary>
        /// Adds nothing whenever custom audiences are enabled, including when offline events are
        /// also on. Otherwise it appends an InvalidEvent negative end state, with a fixed GUID and
        /// field name, to the targeted state's following states.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            if (IsCustomAudienceAction) return;
            var InvalidEventState = new ChannelFulfillmentState
            {
                Name = PelneRex.Plugins.Globalization.Shared.InvalidEvent,
                DBFieldName = "InvalidEvent",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = Guid.Parse("6CAA89DC-42AF-433D-88DD-7645FB1421FD")
            };

            targetedState.FollowingStates.Add(InvalidEventState);
        }

        public override bool IsWebAdaptorSupported => false;

        /// <summary>
        /// The contact key is whatever attribute UserId holds, and may be null.
        /// </summary>
        public override IAttribute ContactKey => UserId;

        /// <summary>
        /// Fills in values a loaded channel may lack by writing backing fields, so no setter side
        /// effects run except for the API version. A zero list limit or retry period takes its
        /// configured default. The timeout takes its default when it is zero, or when it is null
        /// and the retry period was also stored as zero. For example, a null timeout with a retry
        /// period of 5 stays null.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();
            var channelSettings = AppSettingsConfig.Plugins.Facebook;
            if (_customAudienceListLimit == 0)
            {
                _customAudienceListLimit = channelSettings.CustomAudienceListLimit;
            }
            if ((!_apiCallRequestTimeout.HasValue && _apiCallRetryPeriod == 0) || _apiCallRequestTimeout == 0)
            {
                _apiCallRequestTimeout = channelSettings.WebTimeout;
            }
            if (_apiCallRetryPeriod == 0)
            {
                _apiCallRetryPeriod = channelSettings.RetryLimit;
            }
            // An empty or missing list is replaced by the single default entry.
            if (_limitedDataUseUsStates == null || !_limitedDataUseUsStates.Any())
            {
                _limitedDataUseUsStates = GetDefaultLimitedDataUseUsStates();
            }
            // Any version other than V22, V23 or V24 sets the deprecated flag and moves the
            // channel to V24 through the property. That setter rebuilds the scope and clears the
            // token, and ResetAuthorization then runs once more. Runtime validation reports the
            // deprecated API once a new token exists, until SetLongTermToken or the
            // GetLongTermToken operation clears the flag.
            if (_apiVersion != ApiVersion.V22 && _apiVersion != ApiVersion.V23 && _apiVersion != ApiVersion.V24)
            {
                _isUsingDeprecatedApi = true;
                ApiVersion = ApiVersion.V24;
                ResetAuthorization();
            }
        }

        public override bool RequiresSelectAttributes
        {
            get
            {
                return true;
            }
        }

        public override bool IsEnableTraceSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Data-transfer activities follow the custom-audience flag alone.
        /// </summary>
        public override bool IsDataTransferActivitySupported
        {
            get
            {
                return IsCustomAudienceAction;
            }
        }

        public override string DefaultDataTransferDeliveryMethod
        {
            get
            {
                return DeliveryMethod;
            }
        }

        /// <summary>
        /// Clears the token through SetAuthenticationToken(null), which skips the long-term
        /// exchange. It then empties the verification URL, drops the request flag and notifies both
        /// authorisation properties. Many setters call this method, including those run by the
        /// constructor.
        /// </summary>
        public void ResetAuthorization()
        {
            SetAuthenticationToken(null);
            VerificationURL = string.Empty;
            IsRequestingAccessToken = false;
            RaisePropertyChanged(nameof(IsWaitingAuthorization));
            RaisePropertyChanged(nameof(IsAuthorizationAllowed));
        }

        public bool IsWaitingAuthorization => string.IsNullOrWhiteSpace(AuthToken);

        /// <summary>
        /// All four must be non-blank: app ID, encrypted secret, scope and redirect URI. Reading
        /// ClientSecret here creates an encryptor if none exists, so the check never meets a null
        /// secret.
        /// </summary>
        public bool IsAuthorizationAllowed
        {
            get => !string.IsNullOrWhiteSpace(ClientId) &&
                !string.IsNullOrWhiteSpace(ClientSecret.EncryptedPassword) &&
                !string.IsNullOrWhiteSpace(PermissionScope) &&
                !string.IsNullOrWhiteSpace(WebsiteUrl);
        }

        public bool IsAuthorized => !string.IsNullOrWhiteSpace(AuthToken);

        /// <summary>
        /// Uses the FacebookConnection constructor that takes no token, passing the decrypted
        /// secret, redirect URI, scope, version, timeout and retry settings. It returns the URL
        /// that connection builds. Failures are logged and rethrown.
        /// </summary>
        public string GetAuthenticationUrl()
        {
            try
            {
                var client = new FacebookConnection(ClientId, ClientSecret.GetDecryptedPassword(), WebsiteUrl, PermissionScope, ApiVersion, ApiCallRequestTimeout, APICallRetryPeriod, this);
                return client.GetAuthenticationURL();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A non-null token is stored first and then replaced by the long-lived token from
        /// GetLongTermToken. If that exchange throws, the exception is logged and rethrown, and
        /// AuthToken keeps the short-lived value. Null simply clears the token. This method does
        /// not touch IsUsingDeprecatedApi.
        /// </summary>
        public void SetAuthenticationToken(string? token)
        {
            try
            {
                AuthToken = token;
                if (token != null)
                {
                    AuthToken = GetLongTermToken(token);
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
        /// Exchanges the given token through OAuthFacebook using the app ID, decrypted secret,
        /// redirect URI, scope and timeout. It only returns the result; storing it is up to the
        /// caller.
        /// </summary>
        public string GetLongTermToken(string token)
        {
            try
            {
                var oauthFs = new OAuthFacebook(ClientId, ClientSecret.GetDecryptedPassword(), this.WebsiteUrl, PermissionScope, this.ApiCallRequestTimeout, this);
                return oauthFs.AccessTokenGet(token);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Stores a token without any exchange and clears the deprecated flag. It raises no
        /// IsWaitingAuthorization notification itself.
        /// </summary>
        public void SetLongTermToken(string token)
        {
            AuthToken = token;
            IsUsingDeprecatedApi = false;
        }

        /// <summary>
        /// Exchanges an authorisation code for an access token and stores it directly, with no
        /// further long-term exchange.
        /// </summary>
        public void ExchangeAuthenticationCodeToAccessToken(string code)
        {
            try
            {
                var oauthFs = new OAuthFacebook(ClientId, ClientSecret.GetDecryptedPassword(), this.WebsiteUrl, PermissionScope, this.ApiCallRequestTimeout, this);
                AuthToken = oauthFs.ExchangeAuthenticationCodeForAccessToken(code);
                RaisePropertyChanged(nameof(IsWaitingAuthorization));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// AuthToken must be set first, because GetNewFacebookConnection reads it. The setter
        /// notifies only when the list instance changes; the explicit notification also covers the
        /// case where the returned list is the same instance.
        /// </summary>
        public void GetAdAccounts()
        {
            try
            {
                var client = GetNewFacebookConnection();
                AdAccounts = client.GetAdAccounts();
                RaisePropertyChanged(nameof(AdAccounts));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns the pages read through a connection using the current token. Nothing is stored
        /// on the channel.
        /// </summary>
        public List<FacebookPage> GetAdminPages()
        {
            try
            {
                var client = GetNewFacebookConnection();
                return client.GetFacebookPages();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A zero limit falls back to the configured default; any other value, such as 500, is
        /// passed through unchanged. Audiences are read for the current AdAccountId.
        /// </summary>
        public List<CustomAudience>? GetCustomAudiences()
        {
            try
            {
                var client = GetNewFacebookConnection();
                int limit = CustomAudienceListLimit == 0 ? AppSettingsConfig.Plugins.Facebook.CustomAudienceListLimit : CustomAudienceListLimit;
                return client.GetAdCustomAudiences(AdAccountId, limit, true);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads events for the business that owns the selected ad account, so AdAccount and its
        /// AdBusiness must both be set. A null there throws, and the exception is logged and
        /// rethrown.
        /// </summary>
        public List<OfflineEvent> GetOfflineEvents()
        {
            try
            {
                var client = GetNewFacebookConnection();
                return client.GetOfflineEvents(AdAccount.AdBusiness.BusinessId);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new connection on each call from the current credentials, token, version and
        /// limits. A change to any of them takes effect on the next call.
        /// </summary>
        public FacebookConnection GetNewFacebookConnection()
        {
            try
            {
                return new FacebookConnection(ClientId, ClientSecret.GetDecryptedPassword(), AuthToken, WebsiteUrl, PermissionScope, ApiVersion, ApiCallRequestTimeout, APICallRetryPeriod, this);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Delegates to FacebookHelper with the verification URL and this channel. Problems the
        /// helper reports come back through error; exceptions it throws are logged and rethrown.
        /// </summary>
        public void GetAccessToken(out string? error)
        {
            try
            {
                FacebookHelper.GetAccessToken(VerificationURL, this, out error);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads backing fields directly. The secret is checked only after its encryptor exists, so
        /// a channel whose ClientSecret was never read reports no secret issue. The redirect URI
        /// must parse as absolute, and Uri's string form must equal the input exactly. A bare host
        /// without a trailing slash, or an uppercase host, changes under normalisation and is
        /// reported.
        /// </summary>
        public List<string> CredentialValidationIssues()
        {
            try
            {
                var issues = new List<string>();
                if (string.IsNullOrWhiteSpace(_clientId))
                {
                    issues.Add(PluginValidationIssue.NoAppIdHasBeenProvided());
                }
                if (_clientSecret != null && string.IsNullOrWhiteSpace(_clientSecret.EncryptedPassword))
                {
                    issues.Add(PluginValidationIssue.NoAppSecretHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_permissionScope))
                {
                    issues.Add(PluginValidationIssue.NoAppPermissionHasBeenProvided());
                }
                if (string.IsNullOrWhiteSpace(_websiteUrl))
                {
                    issues.Add(PluginValidationIssue.NoRedirectURIHasBeenProvided());
                }
                else if (Uri.TryCreate(_websiteUrl, UriKind.Absolute, out Uri? result) == false)
                {
                    issues.Add("Please provide a valid Redirect URI");
                }
                else if (result.ToString() != _websiteUrl)
                {
                    issues.Add("Please provide a valid Redirect URI");
                }
                return issues;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Joins the credential issues one per line, each followed by a newline. Returns an empty
        /// string when there are none.
        /// </summary>
        public string CredentialIssue()
        {
            try
            {
                var issues = CredentialValidationIssues();
                var sb = new StringBuilder(128);
                foreach (var iss in issues)
                {
                    sb.AppendLine(iss);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Determine the permission scope of application
        /// ads_management = Creates and distributes Facebook advertisements. Creates custom audiences.
        /// business_management = Allows Access To Facebook Business Manager APIs
        /// </summary>
        private void SetAppPermission()
        {
            try
            {
                // Splits the current scope into trimmed entries. It removes the permissions of
                // each disabled action, then adds those of each enabled action, and keeps any
                // other permissions. Both actions use the same two permissions, so with only
                // custom audiences enabled the scope ends as "ads_management,business_management".
                // With neither action enabled the scope ends empty, and IsAuthorizationAllowed
                // turns false.
                var oldPermission = new List<string>();
                if (!string.IsNullOrEmpty(PermissionScope))
                {
                    oldPermission = PermissionScope.Split(',').Select(rec => rec.Trim()).ToList();
                }
                var checkCustomAudiencePermission = "ads_management,business_management".Split(',');
                var checkOfflineEventPermission = "ads_management, business_management".Split(',');

                if (!IsCustomAudienceAction)
                {
                    UpdatePermission(oldPermission, null, checkCustomAudiencePermission); //remove the permission of facebook action customAudience in the list
                }
                if (!IsOfflineEventAction)
                {
                    UpdatePermission(oldPermission, null, checkOfflineEventPermission); //remove the permission of facebook action offlinevent
                }

                if (_isCustomAudienceAction) UpdatePermission(oldPermission, checkCustomAudiencePermission, null);
                if (_isOfflineEventAction) UpdatePermission(oldPermission, checkOfflineEventPermission, null);
                // Assigning through the property clears the token only if the string changed.
                // ResetAuthorization then clears it regardless.
                PermissionScope = string.Join(",", oldPermission);
                ResetAuthorization();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Edits the list in place, with removals before additions. Removals and the presence check
        /// compare trimmed text, and an addition is skipped when its trimmed form is already
        /// present, so no duplicate is added.
        /// </summary>
        private void UpdatePermission(List<string> oldPermission, string[]? addPermission, string[]? removePermission)
        {
            try
            {
                if(removePermission != null)
                {
                    foreach (var permission in removePermission)
                    {
                        oldPermission.Remove(permission.Trim());
                    }
                }
                if(addPermission != null)
                {
                    foreach (var permission in addPermission)
                    {
                        if (!oldPermission.Contains(permission.Trim()))
                        {
                            oldPermission.Add(permission);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates a new one-entry collection on each call, so channels never share the default
        /// list instance.
        /// </summary>
        private ObservableCollection<LimitedDataUseUsState> GetDefaultLimitedDataUseUsStates()
        {
            return new ObservableCollection<LimitedDataUseUsState>
            {
                new LimitedDataUseUsState{UsState = "CA", DataProcessingCode = 1000}
            };
        }
    }
}
