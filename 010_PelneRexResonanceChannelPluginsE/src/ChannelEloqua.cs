/*
 * Configures and runs an email channel backed by the Eloqua service. It holds connection settings
 * (service and login URLs, client ID and secret, redirect URL, refresh and access tokens, email
 * group, data field mappings, folder selections and export limits) and raises property-change
 * notifications for each. Changing the client ID, client secret or redirect URL discards the
 * refresh token, which turns IsAuthorized off until a new token is stored. Offline configuration
 * requests are parsed from JSON and forwarded to EloquaHelper, which also does template checks,
 * tracking import and send-level reporting. The class also sets the channel's capability flags,
 * export format, fulfillment state tree, validation rules and default synchronisation schedule.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api;
using PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Eloqua.DataFieldMapping;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua
{
    public class ChannelEloqua : ChannelEmailBase,
        IEloquaChannel, IChannelConnection, IPluginTrace
    {
        /// <summary>
        /// Built on first read of HttpClientInstance and reused by every later call on this
        /// channel.
        /// </summary>
        private EloquaHttpClient _httpClient;

        private string _serviceUrl;

        private string _loginUrl;

        private string _clientId;

        /// <summary>
        /// Backing field for ClientSecret; the getter fills it on demand, so reads through the
        /// property never return null.
        /// </summary>
        private PasswordEncryptor _clientSecret;

        private string _redirectUrl;

        private string _emailGroupId;

        private List<EmailGroup> _emailGroups;

        /// <summary>
        /// Mappings between data field types and attributes; GetChannelAttributeList and
        /// AddRuntimeValidationForActivity both read them, and a null list counts as no mappings.
        /// </summary>
        private List<FieldMap> _dataFields;

        private string _replyToName;

        /// <summary>
        /// IsAuthorized tests this for a non-blank value. It is cleared whenever ClientId,
        /// RedirectUrl or the secret changes.
        /// </summary>
        private string _refreshToken;

        private string _accessTokenDetails;

        /// <summary>
        /// True while a token request is under way; ValidationIssues reports an issue for as long
        /// as it stays true.
        /// </summary>
        private bool _isRequestingAccessToken;

        /// <summary>
        /// The default of 1000 lies inside the 10 to 25000 range that ValidationIssues enforces.
        /// </summary>
        private int _maxExportBatchSize = 1000;

        /// <summary>
        /// ISO 8601 duration; the default P7D means seven days.
        /// </summary>
        private string _importDefinitionRetentionPeriod = "P7D";

        /// <summary>
        /// Each selected folder below is paired with a formatted-name string. The setters of a pair
        /// are independent, so assigning one never updates the other.
        /// </summary>
        private ISerializor _selectedEmailDataFolder;

        private string _emailDataFolderFormattedName;

        private ISerializor _selectedCampaignDataFolder;

        private string _campaignDataFolderFormattedName;

        private ISerializor _selectedDynamicContentFolder;

        private string _dynamicContentFolderFormattedName;

        /// <summary>
        /// Only the login URL and the request timeout get defaults here. The timeout of 60 is in
        /// whatever units the base RequestTimeout uses; all other settings start null or at their
        /// field initialisers.
        /// </summary>
        public ChannelEloqua()
        {
            LoginUrl = "https://login.eloqua.com";
            RequestTimeout = 60;
        }

        [SerializorProperty("eSu")]
        public string ServiceUrl
        {
            get
            {
                return _serviceUrl;
            }
            set
            {
                // Every setter in this class that has this guard returns early on an equal value,
                // so PropertyChanged is raised only for a real change.
                if (_serviceUrl == value)
                {
                    return;
                }
                _serviceUrl = value;
                RaisePropertyChanged("ServiceUrl");
            }
        }

        [SerializorProperty("eLu")]
        public string LoginUrl
        {
            get
            {
                return _loginUrl;
            }
            set
            {
                if (_loginUrl == value)
                {
                    return;
                }
                _loginUrl = value;
                RaisePropertyChanged("LoginUrl");
            }
        }

        [SerializorProperty("eCi")]
        public string ClientId
        {
            get
            {
                return _clientId;
            }
            set
            {
                if (_clientId == value)
                {
                    return;
                }
                // A new client ID makes any token issued under the old one meaningless. The
                // refresh token is therefore dropped, and listeners are told that RefreshToken and
                // IsAuthorized changed too.
                _clientId = value;
                _refreshToken = null;
                RaisePropertyChanged("RefreshToken");
                RaisePropertyChanged("IsAuthorized");
                RaisePropertyChanged("ClientId");
            }
        }

        [SerializorProperty("eCs")]
        public PasswordEncryptor ClientSecret
        {
            get
            {
                if (_clientSecret != null)
                {
                    // Removing the handler before adding it keeps exactly one subscription to the
                    // secret's changes, no matter how often this getter runs.
                    _clientSecret.PropertyChanged -= ClientSecretOnPropertyChanged;
                    _clientSecret.PropertyChanged += ClientSecretOnPropertyChanged;
                    return _clientSecret;
                }
                // Created on demand with this channel as parent. ValidationIssues can therefore
                // read ClearTextPassword without a null check.
                _clientSecret = new PasswordEncryptor { Parent = this };
                return _clientSecret;
            }
            set
            {
                if (_clientSecret == value)
                {
                    return;
                }
                // The outgoing encryptor is detached and the incoming one attached, so only the
                // current secret points back to this channel.
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = null;
                }
                _clientSecret = value;
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = this;
                }
                RaisePropertyChanged("ClientSecret");
            }
        }

        /// <summary>
        /// Any change inside the secret object, such as a new password, drops the refresh token the
        /// same way a new ClientId or RedirectUrl does.
        /// </summary>
        private void ClientSecretOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _refreshToken = null;
            RaisePropertyChanged("RefreshToken");
            RaisePropertyChanged("IsAuthorized");
        }

        [SerializorProperty("eRu")]
        public string RedirectUrl
        {
            get
            {
                return _redirectUrl;
            }
            set
            {
                if (_redirectUrl == value)
                {
                    return;
                }
                _redirectUrl = value;
                // As with ClientId, a changed redirect URL clears the refresh token, so the
                // channel must be authorized again.
                _refreshToken = null;
                RaisePropertyChanged("RefreshToken");
                RaisePropertyChanged("IsAuthorized");
                RaisePropertyChanged("RedirectUrl");
            }
        }

        [SerializorProperty("eBs")]
        public int MaxExportBatchSize
        {
            get
            {
                return _maxExportBatchSize;
            }
            set
            {
                if (_maxExportBatchSize == value)
                {
                    return;
                }
                // Not range-checked here; ValidationIssues reports values outside 10 to 25000.
                _maxExportBatchSize = value;
                RaisePropertyChanged("MaxExportBatchSize");
            }
        }

        [SerializorProperty("eDr")]
        public string ImportDefinitionRetentionPeriod
        {
            get
            {
                return _importDefinitionRetentionPeriod;
            }
            set
            {
                if (_importDefinitionRetentionPeriod == value)
                {
                    return;
                }
                _importDefinitionRetentionPeriod = value;
                RaisePropertyChanged("ImportDefinitionRetentionPeriod");
            }
        }

        [SerializorProperty("eGi")]
        public string EmailGroupId
        {
            get
            {
                return _emailGroupId;
            }
            set
            {
                if (_emailGroupId == value)
                {
                    return;
                }
                _emailGroupId = value;
                RaisePropertyChanged("EmailGroupId");
            }
        }

        [SerializorProperty("eEg")]
        public List<EmailGroup> EmailGroups
        {
            get
            {
                return _emailGroups;
            }
            set
            {
                if (_emailGroups == value)
                {
                    return;
                }
                _emailGroups = value;
                RaisePropertyChanged("EmailGroups");
            }
        }

        [SerializorProperty("eDf")]
        public List<FieldMap> DataFields
        {
            get
            {
                return _dataFields;
            }
            set
            {
                if (_dataFields == value)
                {
                    return;
                }
                _dataFields = value;
                RaisePropertyChanged("DataFields");
            }
        }

        [SerializorProperty("eTn")]
        public string ReplyToName
        {
            get
            {
                return _replyToName;
            }
            set
            {
                if (_replyToName == value)
                {
                    return;
                }
                _replyToName = value;
                RaisePropertyChanged("ReplyToName");
            }
        }

        internal EloquaHttpClient HttpClientInstance
        {
            get
            {
                // The client is created from this channel on the first read; every later read
                // returns that same instance.
                return _httpClient ?? (_httpClient = EloquaHttpClient.Create(this));
            }
        }

        [SerializorProperty("eRt")]
        public string RefreshToken
        {
            get
            {
                return _refreshToken;
            }
            set
            {
                if (_refreshToken == value)
                {
                    return;
                }
                _refreshToken = value;
                RaisePropertyChanged("RefreshToken");
            }
        }

        [SerializorProperty("eTd")]
        public string AccessTokenDetails
        {
            get
            {
                return _accessTokenDetails;
            }
            set
            {
                if (_accessTokenDetails == value)
                {
                    return;
                }
                _accessTokenDetails = value;
                RaisePropertyChanged("AccessTokenDetails");
            }
        }

        public bool IsAuthorized
        {
            get
            {
                // Any non-blank refresh token counts as authorized, while null, empty or
                // whitespace-only does not. Token validity and expiry are not checked here.
                return !string.IsNullOrWhiteSpace(_refreshToken);
            }
        }

        public bool IsRequestingAccessToken
        {
            get
            {
                return _isRequestingAccessToken;
            }
            set
            {
                // There is no equality check, so every assignment raises both notifications, even
                // when the value is unchanged.
                _isRequestingAccessToken = value;
                RaisePropertyChanged("IsRequestingAccessToken");
                RaisePropertyChanged("IsAuthorized");
            }
        }

        /// <summary>
        /// The built-in image hosting is used only when no external folder is set.
        /// </summary>
        public override bool UseBuiltInImageHosting => ExternalFolder == null;

        public override bool IsSharingEmailContentSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsForwardToAFriendSupported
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

        public override bool IsDeliverySchedulingSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsDynamicSenderAddressSupported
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

        public override bool IsBCCSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsUseChannelDefaultPurposeSupported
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

        public override bool IsWebAdaptorSupported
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

        public override bool IsEnableTraceSupported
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

        public override bool IsReplyToAddressSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsDynamicReplyToNameSupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsDataTransferActivitySupported
        {
            get
            {
                return false;
            }
        }

        public override bool IsRegionLanguageCodeAttributeSupported
        {
            get
            {
                return true;
            }
        }

        public override string ChannelLabel
        {
            get
            {
                return "Eloqua";
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Email";
            }
        }

        public override IAttribute ContactKey
        {
            get
            {
                // Contacts are keyed by the email address attribute inherited from the base class.
                // AddRuntimeValidationForActivity compares the same attribute with the data field
                // mapping.
                return base.EmailAddressField;
            }
        }

        public override IActionInstance GetActionInstance()
        {
            // Each call returns a new ActionInstanceEloqua.
            return new ActionInstanceEloqua();
        }

        /// <summary>
        /// Extends the base template checks. Only an EmailTemplate gets the extra EloquaHelper
        /// checks, and their issues are appended after the base issues; other template types get
        /// the base list back unchanged.
        /// </summary>
        protected override List<string> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                var list = base.PerformRuntimeTemplateValidation(template, channelExecution);
                if (!(template is EmailTemplate channelTemplate))
                {
                    return list;
                }
                EloquaHelper.ValidateEmailTemplate(channelTemplate, false, out var templateIssues);
                if (!templateIssues.Any())
                {
                    return list;
                }
                list.AddRange(templateIssues);
                return list;
            }
            catch (Exception ex)
            {
                // The exception is passed to HandleException and then rethrown with throw, so
                // callers still see the original failure. The same pattern recurs throughout this
                // class.
                ex.HandleException("Business Error");
                throw;
            }
        }

        public override bool IsOfflineConfigurationSupported
        {
            get
            {
                return true;
            }
        }

        public override string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments)
        {
            // Dispatches on operation type. The auth operation asks EloquaHelper for a refresh
            // token; the other three fetch contact fields, email groups or folders and return them
            // as JSON. An unknown operation type returns an empty string rather than throwing.
            switch (operationType)
            {
                case "OfflineChannelAuthConfiguration":
                    return EloquaHelper.RequestRefreshToken(this, arguments);
                case "OfflineChannelFieldMappingConfiguration":
                    return RetrieveContactFields(arguments);
                case "OfflineChannelEmailGroupsConfiguration":
                    return RetrieveEmailGroups(arguments);
                case "OfflineChannelFoldersConfiguration":
                    return RetrieveFolders(arguments);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Expects a JSON object with integer limit and offset, for example
        /// {"limit":100,"offset":200} for the third page of 100 fields. Bad JSON, a missing key or
        /// a non-integer value all surface as one EloquaPelneRexException that names the operation.
        /// </summary>
        private string RetrieveContactFields(string arguments)
        {
            int limit;
            int offset;
            try
            {
                var json = JObject.Parse(arguments);
                if (!json.ContainsKey("limit"))
                {
                    // Throwing inside the try sends every argument problem to the catch below,
                    // which replaces it with a message naming the operation.
                    throw PelneRexException.ArgumentException("limit");
                }
                if (!json.ContainsKey("offset"))
                {
                    throw PelneRexException.ArgumentException("offset");
                }
                // The null fallback only covers a missing key, which ContainsKey has already ruled
                // out above.
                limit = Newtonsoft.Json.Linq.Extensions.Value<int>(json["limit"] ?? new JValue(0));
                offset = Newtonsoft.Json.Linq.Extensions.Value<int>(json["offset"] ?? new JValue(0));
            }
            catch (Exception)
            {
                throw new EloquaPelneRexException($"The parameters of '{"OfflineChannelFieldMappingConfiguration"}' channel offline operation are not valid");
            }
            var hasMoreData = false;
            var contactFields = EloquaHelper.GetContactFields(this, limit, offset, out hasMoreData);
            return JsonConvert.SerializeObject(contactFields);
        }

        /// <summary>
        /// Same pattern as RetrieveContactFields, using page and count keys, for example
        /// {"page":1,"count":50}. The groups returned by the helper are serialized to JSON.
        /// </summary>
        private string RetrieveEmailGroups(string arguments)
        {
            int page;
            int count;
            try
            {
                var json = JObject.Parse(arguments);
                if (!json.ContainsKey("page"))
                {
                    throw PelneRexException.ArgumentException("page");
                }
                if (!json.ContainsKey("count"))
                {
                    throw PelneRexException.ArgumentException("count");
                }
                page = Newtonsoft.Json.Linq.Extensions.Value<int>(json["page"] ?? new JValue(0));
                count = Newtonsoft.Json.Linq.Extensions.Value<int>(json["count"] ?? new JValue(0));
            }
            catch (Exception)
            {
                throw new EloquaPelneRexException($"The parameters of '{"OfflineChannelEmailGroupsConfiguration"}' channel offline operation are not valid");
            }
            var emailGroups = EloquaHelper.GetEmailGroups(this, page, count);
            return JsonConvert.SerializeObject(emailGroups);
        }

        /// <summary>
        /// Needs page, count and a non-blank type. A blank type is rejected inside the try, so it
        /// yields the generic invalid-parameters error.
        /// </summary>
        private string RetrieveFolders(string arguments)
        {
            int page;
            int count;
            string type;
            try
            {
                var json = JObject.Parse(arguments);
                if (!json.ContainsKey("page"))
                {
                    throw PelneRexException.ArgumentException("page");
                }
                if (!json.ContainsKey("count"))
                {
                    throw PelneRexException.ArgumentException("count");
                }
                if (!json.ContainsKey("type"))
                {
                    throw PelneRexException.ArgumentException("type");
                }
                page = Newtonsoft.Json.Linq.Extensions.Value<int>(json["page"] ?? new JValue(0));
                count = Newtonsoft.Json.Linq.Extensions.Value<int>(json["count"] ?? new JValue(0));
                type = Newtonsoft.Json.Linq.Extensions.Value<string>(json["type"] ?? new JValue(string.Empty));
                if (string.IsNullOrWhiteSpace(type))
                {
                    throw PelneRexException.ArgumentException("type");
                }
            }
            catch (Exception)
            {
                throw new EloquaPelneRexException($"The parameters of '{"OfflineChannelFoldersConfiguration"}' channel offline operation are not valid");
            }
            // Matching is case-sensitive, so only email, campaign and dynamicContent are accepted.
            // Any other value, such as Email, throws "Folder type not supported"; that throw is
            // outside the try and keeps its own message.
            switch (type)
            {
                case "email":
                    return JsonConvert.SerializeObject(EloquaHelper.GetEmailFolders(this, page, count));
                case "campaign":
                    return JsonConvert.SerializeObject(EloquaHelper.GetCampaignFolders(this, page, count));
                case "dynamicContent":
                    return JsonConvert.SerializeObject(EloquaHelper.GetDynamicContentFolders(this, page, count));
                default:
                    throw new EloquaPelneRexException("Folder type not supported");
            }
        }

        /// <summary>
        /// Starts from the base attribute list. For each mapping with a CurrentAttribute, it
        /// appends that attribute unless some export attribute's reformatted name equals the
        /// mapping's AttributeName, ignoring case. With no mappings, the base list is returned as
        /// is.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
        {
            try
            {
                var attributes = base.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);
                if (DataFields == null || !DataFields.Any())
                {
                    return attributes;
                }
                // Example: if the export list holds an attribute whose reformatted name is email,
                // a mapping with AttributeName EMAIL is skipped. A mapping named Phone with no
                // match adds its CurrentAttribute.
                var prefillerFields = from a in (from dataField in DataFields
                                                 where dataField.CurrentAttribute != null
                                                 select dataField).Select(dataField => new
                                                 {
                                                     dataField,
                                                     attr = attributes.Where(ea => string.Equals(EloquaHelper.ReformatAttributeName(ea.Attribute), dataField.AttributeName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()
                                                 })
                                      where a.attr == null
                                      select a.dataField;
                foreach (var prefiler in prefillerFields)
                {
                    // Added to the same collection that is returned, so every unmatched mapped
                    // attribute appears in the export even when the base list lacked it.
                    ExportTemplate.AddNewExportAttribute(attributes, prefiler.CurrentAttribute, false);
                }
                return attributes;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        protected override ExportTemplate DefaultExportSettings(IDatabaseResolution defaultResolutionLevel)
        {
            // Export format: header row, automatic column delimiter and every field wrapped in
            // double quotes. Dates are written as yyyy/MM/dd HH:mm:ss on a 24-hour clock in place
            // of the default date format.
            var exportTemplate = base.DefaultExportSettings(defaultResolutionLevel);
            exportTemplate.ExportSettings.ColumnDelimiter = ColumnDelimiter.Auto;
            exportTemplate.ExportSettings.HeaderRow = true;
            exportTemplate.ExportSettings.DelimiterTextQualifier = TextQualifier.DoubleQuote;
            exportTemplate.ExportSettings.WrapAllFieldsInQuotes = true;
            exportTemplate.ExportSettings.IsDateFormatOverridden = true;
            exportTemplate.ExportSettings.DateFormatOverride = "yyyy/MM/dd HH:mm:ss";
            return exportTemplate;
        }

        protected override bool AreUniqueExportedFieldNamesRequired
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
            return new ConnectivityTesterEloqua(this);
        }

        /// <summary>
        /// Adds configuration problems to the base list. The URLs must be absolute, the client ID
        /// and clear-text secret must be non-blank, and no token request may be in progress. An
        /// email group ID is required only once the channel is authorized.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var list = base.ValidationIssues;
                // UriKind.Absolute rejects relative values, so a path or host given without a
                // scheme adds the issue.
                if (string.IsNullOrWhiteSpace(ServiceUrl) || !Uri.TryCreate(ServiceUrl, UriKind.Absolute, out var _))
                {
                    list.Add("Please provide valid service URL");
                }
                if (string.IsNullOrWhiteSpace(LoginUrl) || !Uri.TryCreate(LoginUrl, UriKind.Absolute, out _))
                {
                    list.Add("Please provide valid login URL");
                }
                if (string.IsNullOrWhiteSpace(ClientId))
                {
                    list.Add((string)PluginValidationIssue.PleaseProvideClientID());
                }
                // Reading ClientSecret creates an empty encryptor if none exists, so an unset
                // secret reports this issue instead of throwing.
                if (string.IsNullOrWhiteSpace(ClientSecret.ClearTextPassword))
                {
                    list.Add((string)PluginValidationIssue.PleaseProvideClientSecret());
                }
                if (string.IsNullOrWhiteSpace(RedirectUrl) || !Uri.TryCreate(RedirectUrl, UriKind.Absolute, out _))
                {
                    list.Add((string)PluginValidationIssue.PleaseProvideValidRedirectURL());
                }
                // An issue is reported here until the token request finishes.
                if (IsRequestingAccessToken)
                {
                    list.Add("Please authorize this channel before saving");
                }
                if (IsAuthorized && string.IsNullOrWhiteSpace(EmailGroupId))
                {
                    list.Add("Please provide email group id");
                }
                var maxExportBatchSize = MaxExportBatchSize;
                // The bounds are inclusive: 10 and 25000 pass, while 9 or 25001 add the issue.
                if (maxExportBatchSize < 10 || maxExportBatchSize > 25000)
                {
                    list.Add("Max. export batch size must be between 10 and 25000");
                }
                return list;
            }
        }

        /// <summary>
        /// Finds the first data field mapped as emailAddress that has an attribute. If both it and
        /// the base email field exist, their reformatted names must match ignoring case. If neither
        /// exists, an issue says the mapping is required; when only one exists, nothing is added.
        /// </summary>
        protected override void AddRuntimeValidationForActivity(List<string> issues, IInteractionActivity activity, IOfferTemplate template)
        {
            try
            {
                FieldMap dataFieldMap = null;
                if (DataFields?.Any() == true)
                {
                    dataFieldMap = (from df in DataFields
                                    where df.DataFieldType == "emailAddress" && df.CurrentAttribute != null
                                    select df).FirstOrDefault();
                }
                if (dataFieldMap != null && base.EmailAddressField != null)
                {
                    var configuredEmailAttribute = EloquaHelper.ReformatAttributeName(base.EmailAddressField);
                    var mappedEmailAttribute = EloquaHelper.ReformatAttributeName(dataFieldMap.CurrentAttribute);
                    if (!string.Equals(configuredEmailAttribute, mappedEmailAttribute, StringComparison.InvariantCultureIgnoreCase))
                    {
                        issues.Add("Recipient address attribute does not match the Email address attribute configured in data field mapping");
                    }
                }
                if (dataFieldMap == null && base.EmailAddressField == null)
                {
                    issues.Add("Email address attribute in data field mapping is required");
                }
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds the channel's states under the targeted state. Sent, Opened, Bounced and Not
        /// Opened follow it directly; Unsubscribed, Click Through and Opened Not Clicked Through
        /// follow Opened.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            // All state IDs are constant GUIDs, so every call builds states with the same
            // identifiers.
            var sentState = new ChannelFulfillmentState
            {
                Name = GlobalizationShared.Sent,
                DBFieldName = "Sent",
                StateType = eFulfillmentStateType.TransitionalState,
                ID = new Guid("BE4316E1-52DC-4DA8-8333-FE8DC9A86BF0")
            };
            var openState = new ChannelFulfillmentState
            {
                Name = GlobalizationShared.Opened,
                DBFieldName = "Opened",
                StateType = eFulfillmentStateType.TransitionalState,
                ID = new Guid("228ED21D-BD86-4C80-AD44-8CD45C91B58E")
            };
            var clickThroughState = new ClickThroughFulfillmentState
            {
                Name = GlobalizationShared.ClickThrough,
                DBFieldName = "ClickThrough",
                StateType = eFulfillmentStateType.PositiveEndState,
                ID = new Guid("ED97057E-7735-428C-9E31-86B9C8619CA9")
            };
            var bouncedState = new ChannelFulfillmentState
            {
                Name = GlobalizationShared.Bounced,
                DBFieldName = "Bounced",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("4FBB7A63-EF90-49BB-B493-A52725F22409")
            };
            var unsubscribeState = new ChannelFulfillmentState
            {
                Name = GlobalizationShared.Unsubscribed,
                DBFieldName = "Unsubscribed",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("3A1AF0AE-05F6-4E23-9BC3-64E622F1BC7F")
            };
            // Shares the Opened field with openState and is flagged IsExcludeState.
            // openedNotClickedThrough is paired with the ClickThrough field in the same way.
            var notOpenedMetric = new ChannelFulfillmentState
            {
                Name = GlobalizationShared.NotOpened,
                DBFieldName = "Opened",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("EAE8B990-9AA2-46AF-8485-734AB09E4360"),
                IsExcludeState = true
            };
            var openedNotClickedThrough = new ChannelFulfillmentState
            {
                Name = GlobalizationShared.OpenedNotClickedThrough,
                DBFieldName = "ClickThrough",
                StateType = eFulfillmentStateType.NegativeEndState,
                ID = new Guid("B2184B0D-E352-4FD2-A1B2-CF22E17DF79F"),
                IsExcludeState = true
            };
            // Each exclude state is attached beside the state whose field it shares: Not Opened
            // next to Opened, and Opened Not Clicked Through next to Click Through under Opened.
            targetedState.FollowingStates.Add(sentState);
            targetedState.FollowingStates.Add(openState);
            targetedState.FollowingStates.Add(bouncedState);
            targetedState.FollowingStates.Add(notOpenedMetric);
            openState.FollowingStates.Add(unsubscribeState);
            openState.FollowingStates.Add(clickThroughState);
            openState.FollowingStates.Add(openedNotClickedThrough);
        }

        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            // Adds a specific-link-clicks metric to the base flow's initial states, with a fixed
            // ID and this channel as its Channel.
            var channelFulfillmentMetrics = base.BuildChannelFulfillmentMetrics();
            var specificLinks = new FulfillmentMetric
            {
                Name = GlobalizationShared.SpecificLinkClicks,
                Channel = this,
                ID = new Guid("5C042347-957A-470D-BE79-A88B80A6C07E")
            };
            channelFulfillmentMetrics.InitialStates.Add(specificLinks);
            return channelFulfillmentMetrics;
        }

        public override bool SupportsDataSynchronisation => true;

        /// <summary>
        /// One-time setup for the synchronisation task. When the details lack a valCheck element,
        /// it creates the email send lookup table, adds valCheck so later runs skip this step, and
        /// returns true. Document database mode, null details, an existing marker or any handled
        /// error return false.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                if (elemDetails != null && elemDetails.Element("valCheck") == null)
                {
                    if (databaseObjects.IsDocumentDatabaseMode)
                    {
                        return false;
                    }
                    // The table is created before the marker is added. If creation throws,
                    // valCheck stays absent and the next run tries again.
                    EloquaHelper.CreateEmailSendLookupTable(databaseObjects);
                    elemDetails.Add(new XElement("valCheck", "1"));
                    return true;
                }
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
            }
            return false;
        }

        /// <summary>
        /// Runs three stages in order: give the HTTP client a client ID if it has none, import
        /// tracking data for a batch of activities, then import send-level reporting for all active
        /// activities. A tracking failure is held so reporting still runs, and it is rethrown only
        /// after reporting succeeds.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                Exception sendTrackingException = null;
                try
                {
                    // A failure while setting the client ID is handled here and does not stop the
                    // imports below.
                    if (!HttpClientInstance.ClientID.HasValue)
                    {
                        HttpClientInstance.SetClientId(databaseObjects.ClientID);
                    }
                }
                catch (Exception ex)
                {
                    ex.HandleException("Business Error");
                }
                try
                {
                    // Tracking works on the batch EloquaHelper selects from the active activities
                    // and task details, copied into a new list. Reporting below gets the full
                    // activeFulfillmentActivities list.
                    var batch = EloquaHelper.GetBatchFulfillmentActivities(this, activeFulfillmentActivities, taskDetails);
                    var trackingDataParameter = new EmailTrackingDataParameter
                    {
                        ActiveFulfillmentActivities = new List<ChannelExecution>(batch),
                        ConnectionString = connectionStrings.OperationDatabase,
                        DatabaseObjects = databaseObjects,
                        Details = taskDetails,
                        SuppressionTableName = suppressionTable
                    };
                    EloquaHelper.ImportEmailTrackingData(this, trackingDataParameter);
                }
                catch (Exception ex)
                {
                    sendTrackingException = ex;
                    // The failure is logged and handled but kept rather than rethrown, so
                    // reporting still gets its turn.
                    EloquaHelper.LogErrorMessage(this, "Failed to import the Eloqua tracking results");
                    ex.HandleException("Business Error");
                }
                try
                {
                    var reportingParameter = new SendLevelReportingParameter
                    {
                        DataContext = dataContext,
                        ActiveFulfillmentActivities = activeFulfillmentActivities,
                        Details = taskDetails,
                        DatabaseObjects = databaseObjects,
                        ConnectionString = connectionStrings.OperationDatabase
                    };
                    EloquaHelper.ImportSendLevelReportingData(this, reportingParameter);
                }
                catch (Exception ex)
                {
                    ex.HandleException("Business Error");
                    // A reporting failure propagates at once. If tracking also failed, the saved
                    // tracking exception is never thrown and callers see this one.
                    throw;
                }
                if (sendTrackingException != null)
                {
                    // Reached only when reporting succeeded; the saved tracking failure now
                    // propagates.
                    throw sendTrackingException;
                }
            }
            catch (Exception ex)
            {
                // Every exception leaving this method goes through HandleException here, in
                // addition to the inner catch that first saw it.
                ex.HandleException("Business Error");
                throw;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Default synchronisation schedule: not scheduled, polling every 600 seconds (ten
            // minutes), with 01:00 as the scheduled time.
            _DataSynchronisationSchedule = (new TaskScheduleDetails
            {
                ID = base.ID,
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0
            });
        }

        [SerializorProperty("eEf")]
        public ISerializor SelectedEmailDataFolder
        {
            get
            {
                return _selectedEmailDataFolder;
            }
            set
            {
                if (_selectedEmailDataFolder == value)
                {
                    return;
                }
                _selectedEmailDataFolder = value;
                RaisePropertyChanged("SelectedEmailDataFolder");
            }
        }

        [SerializorProperty("eFn")]
        public string EmailDataFolderFormattedName
        {
            get
            {
                return _emailDataFolderFormattedName;
            }
            set
            {
                if (_emailDataFolderFormattedName == value)
                {
                    return;
                }
                _emailDataFolderFormattedName = value;
                RaisePropertyChanged("EmailDataFolderFormattedName");
            }
        }

        /// <summary>
        /// Campaign folder pair; the selection and its formatted name below are set independently.
        /// </summary>
        [SerializorProperty("eCf")]
        public ISerializor SelectedCampaignDataFolder
        {
            get
            {
                return _selectedCampaignDataFolder;
            }
            set
            {
                if (_selectedCampaignDataFolder == value)
                {
                    return;
                }
                _selectedCampaignDataFolder = value;
                RaisePropertyChanged("SelectedCampaignDataFolder");
            }
        }

        [SerializorProperty("eFf")]
        public string CampaignDataFolderFormattedName
        {
            get
            {
                return _campaignDataFolderFormattedName;
            }
            set
            {
                if (_campaignDataFolderFormattedName == value)
                {
                    return;
                }
                _campaignDataFolderFormattedName = value;
                RaisePropertyChanged("CampaignDataFolderFormattedName");
            }
        }

        /// <summary>
        /// Dynamic content folder pair; like the other pairs, the selection and its formatted name
        /// are set independently.
        /// </summary>
        [SerializorProperty("eCo")]
        public ISerializor SelectedDynamicContentFolder
        {
            get
            {
                return _selectedDynamicContentFolder;
            }
            set
            {
                if (_selectedDynamicContentFolder == value)
                {
                    return;
                }
                _selectedDynamicContentFolder = value;
                RaisePropertyChanged("SelectedDynamicContentFolder");
            }
        }

        [SerializorProperty("eCn")]
        public string DynamicContentFolderFormattedName
        {
            get
            {
                return _dynamicContentFolderFormattedName;
            }
            set
            {
                if (_dynamicContentFolderFormattedName == value)
                {
                    return;
                }
                _dynamicContentFolderFormattedName = value;
                RaisePropertyChanged("DynamicContentFolderFormattedName");
            }
        }
    }
}
