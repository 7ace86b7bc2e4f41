/*
 * Holds the settings for a channel that exchanges data with Salesforce, checks them, and runs the
 * channel's scheduled synchronisation. Each serializable property raises a change notification
 * only when its value really changes. The field-mapping collection is watched so that edit status
 * and validation follow items as they are added or removed. Field definitions are loaded on a task
 * from an API client built over a copy of the channel, and the results are written back on the
 * caller's synchronization context. Synchronisation authenticates one client and passes it to
 * SalesforceHelper for several steps, each wrapped so that one failure does not stop the later
 * steps.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Collections.Specialized;
using PelneRex.Shared.TaskManager;
using PelneRex.Shared.DataModels;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    using Client = API.Client;
    /// <summary>
    /// Builds on ChannelDataflowBase: validation issues, the export attribute list and fulfillment
    /// metrics all start from the base results and add channel-specific entries.
    /// </summary>
    public class ChannelSalesforce : ChannelDataflowBase, ISalesForceChannel, IChannelConnection
    {
        /// <summary>
        /// Fields are assigned directly rather than through the setters, so construction raises no
        /// change notifications. The address and API version fields start from the constants below.
        /// </summary>
        public ChannelSalesforce()
        {
            _serviceAddress = SalesforceDefaultServiceAddress;
            _serviceAddressMeta = SalesforceMetadataServiceAddress;
            _salesforceApiVersion = SalesforceDefaultApiVersion;
            _refreshLeadStatus = 60;
            _publishContactHistory = 1140;
        }
        #region Salesforce Constants
        /// <summary>
        /// These constants serve here only as constructor defaults for ServiceAddressMeta,
        /// ServiceAddress and SalesforceApiVersion.
        /// </summary>
        public const string SalesforceMetadataServiceAddress = "https://login.salesforce.com/services/Soap/m/52.0/";
        public const string SalesforceDefaultServiceAddress = "https://login.salesforce.com/";
        public const string SalesforceDefaultApiVersion = "52.0";
        #endregion

        #region SERIALIZABLE PROPERTIES
        private string _loginName;
        /// <summary>
        /// As in the other settings, the setter returns early on an equal value, so
        /// RaisePropertyChanged fires only on a real change.
        /// </summary>
        [SerializorProperty("lN")]
        public string LoginName
        {
            get
            {
                return _loginName;
            }
            set
            {
                if (_loginName == value) return;
                _loginName = value;
                RaisePropertyChanged("LoginName");
            }
        }


        /// <summary>
        /// The getter always returns null, so this property never exposes a password. A non-null
        /// value is moved into LoginPassword as clear text, with IsEncryptionRequired cleared. A
        /// null value is ignored.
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
                if (value == null)
                {
                    return;
                }
                else
                {
                    LoginPassword.ClearTextPassword = value;
                    LoginPassword.IsEncryptionRequired = false;
                }
            }
        }

        private PasswordEncryptor _loginPassword;
        /// <summary>
        /// The encryptor keeps this channel as its Parent. ValidationIssues reads its
        /// EncryptedPassword.
        /// </summary>
        [SerializorProperty("plP", Order = 1)]
        public PasswordEncryptor LoginPassword
        {
            get
            {
                // The encryptor is created on first read, so callers such as the legacy setter and
                // ValidationIssues never see null.
                return this._loginPassword ?? (this._loginPassword = new PasswordEncryptor { Parent = this });
            }
            set
            {
                if (_loginPassword == value) return;
                // Clearing the outgoing encryptor's Parent means that only the current encryptor
                // points back at this channel.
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

        private string _securityToken;
        [SerializorProperty("lST")]
        public string SecurityToken
        {
            get
            {
                return _securityToken;
            }
            set
            {
                if (_securityToken == value) return;
                _securityToken = value;
                RaisePropertyChanged("SecurityToken");
            }
        }
        private int _refreshLeadStatus;
        /// <summary>
        /// This value is only stored and serialized here. The constructor sets its default.
        /// </summary>
        [SerializorProperty("lRLS")]
        public int RefreshLeadStatus
        {
            get
            {
                return _refreshLeadStatus;
            }

            set
            {
                if (_refreshLeadStatus == value) return;
                _refreshLeadStatus = value;
                RaisePropertyChanged("RefreshLeadStatus");
            }
        }
        private int _publishContactHistory;
        [SerializorProperty("lPCH")]
        public int PublishContactHistory
        {
            get
            {
                return _publishContactHistory;
            }

            set
            {
                if (_publishContactHistory == value) return;
                _publishContactHistory = value;
                RaisePropertyChanged("PublishContactHistory");
            }
        }
        private bool _allowUpdate;
        /// <summary>
        /// This value is stored and serialized here and is not read anywhere else in this class.
        /// </summary>
        [SerializorProperty("lAU")]
        public bool AllowUpdate
        {
            get
            {
                return _allowUpdate;
            }

            set
            {
                if (_allowUpdate == value) return;
                _allowUpdate = value;
                RaisePropertyChanged("AllowUpdate");
            }
        }
        private string _serviceAddress;
        [SerializorProperty("lSA")]
        public string ServiceAddress
        {
            get
            {
                return _serviceAddress;
            }

            set
            {
                if (_serviceAddress == value) return;
                _serviceAddress = value;
                RaisePropertyChanged("ServiceAddress");
            }
        }
        private string _serviceAddressMeta;
        [SerializorProperty("lSM")]
        public string ServiceAddressMeta
        {
            get
            {
                return _serviceAddressMeta;
            }

            set
            {
                if (_serviceAddressMeta == value) return;
                _serviceAddressMeta = value;
                RaisePropertyChanged("ServiceAddressMeta");
            }
        }
        private ObservableCollection<SalesforceFieldMapping> _salesforceFieldMappings;
        /// <summary>
        /// Assigning a new collection moves the CollectionChanged subscription from the old
        /// collection to the new one.
        /// </summary>
        [SerializorProperty("sFM", PropogateSaveStatus = true)]
        public ObservableCollection<SalesforceFieldMapping> SalesforceFieldMappings
        {
            get
            {
                return _salesforceFieldMappings;
            }
            set
            {
                if (_salesforceFieldMappings == value) return;
                if (_salesforceFieldMappings != null)
                {
                    // Unsubscribing stops edits to the outgoing collection from reaching this
                    // channel. Items already in a newly assigned collection raise no Add event, so
                    // only later additions are monitored by the handler.
                    _salesforceFieldMappings.CollectionChanged -= new NotifyCollectionChangedEventHandler(SalesforceFieldMappings_CollectionChanged);
                }
                _salesforceFieldMappings = value;
                if (_salesforceFieldMappings != null)
                {
                    _salesforceFieldMappings.CollectionChanged += new NotifyCollectionChangedEventHandler(SalesforceFieldMappings_CollectionChanged);
                }
                RaisePropertyChanged("SalesforceFieldMappings");
            }
        }
        private int _salesForceObjectID;
        /// <summary>
        /// This ID is one of the values listed in SalesforceObjects. 0 causes
        /// AddChannelSpecificStates to add the lead status state and makes runtime validation use
        /// the "Leads" label. Every other value is reported as "Contacts" there.
        /// </summary>
        [SerializorProperty("sfI")]
        public int SalesForceObjectID
        {
            get
            {
                return _salesForceObjectID;
            }
            set
            {
                if (_salesForceObjectID == value) return;
                _salesForceObjectID = value;
                RaisePropertyChanged("SalesForceObjectID");
            }
        }

        private string _salesForceTableName;
        /// <summary>
        /// ValidationIssues requires this name and rejects illegal characters, although spaces are
        /// allowed.
        /// </summary>
        [SerializorProperty("sft")]
        public string SalesForceTableName
        {
            get
            {
                return _salesForceTableName;
            }

            set
            {
                if (_salesForceTableName == value) return;
                _salesForceTableName = value;
                RaisePropertyChanged("SalesForceTableName");
            }
        }

        private UpdateBehaviorType _updateBehavior;
        [SerializorProperty("uBh")]
        public UpdateBehaviorType UpdateBehavior
        {
            get
            {
                return _updateBehavior;
            }

            set
            {
                if (_updateBehavior == value) return;
                _updateBehavior = value;
                RaisePropertyChanged("UpdateBehavior");
            }
        }

        private String _clientId;
        [SerializorProperty("eCi")]
        public String ClientId
        {
            get
            {
                return _clientId;
            }

            set
            {
                if (_clientId == value) return;
                _clientId = value;
                RaisePropertyChanged("ClientId");
            }
        }

        private PasswordEncryptor _clientSecret;
        [SerializorProperty("eCs")]
        public PasswordEncryptor ClientSecret
        {
            // The secret is lazily created with this channel as Parent, just like LoginPassword.
            // Validation checks its ClearTextPassword.
            get
            {
                if (this._clientSecret != null)
                    return this._clientSecret;
                this._clientSecret = new PasswordEncryptor { Parent = this };
                return this._clientSecret;
            }

            set
            {
                if (_clientSecret == value) return;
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

        private void ClientSecretOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("RefreshToken");
        }

        private string _redirectUrl;
        [SerializorProperty("eRu")]
        public string RedirectUrl
        {
            get
            {
                return _redirectUrl;
            }

            set
            {
                if (_redirectUrl == value) return;
                _redirectUrl = value;
                RaisePropertyChanged("RedirectUrl");
            }
        }
        private string _salesforceApiVersion;
        [SerializorProperty("sfAv")]
        public string SalesforceApiVersion
        {
            get
            {
                return _salesforceApiVersion;
            }

            set
            {
                if (_salesforceApiVersion == value) return;
                _salesforceApiVersion = value;
            }
        }
        #endregion

        #region NON-SERIALIZED PROPERTIES

        private bool _isBusy;
        /// <summary>
        /// This flag is not serialized. LoadSalesforceDataFieldsAsync sets it for the length of the
        /// background field request.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                if (_isBusy == value) return;
                _isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }
        #endregion

        #region SALESFORCE RELATED METHODS
        #region SALESFORCE DATAFIELDS
        /// <summary>
        /// A new list is built on every read, so changes made to the returned list are not kept.
        /// The IDs are the values stored in SalesForceObjectID.
        /// </summary>
        public List<Resonance.ChannelPlugins.Salesforce.API.SalesforceObject> SalesforceObjects
        {
            get
            {
                return new List<ChannelPlugins.Salesforce.API.SalesforceObject>
                {
                  new ChannelPlugins.Salesforce.API.SalesforceObject{ ID = 0, Name = "Leads"},
                  new ChannelPlugins.Salesforce.API.SalesforceObject{ ID = 1, Name = "Contacts"},
                  new ChannelPlugins.Salesforce.API.SalesforceObject{ ID = 3, Name = "Accounts"}
                };
            }
        }
        /// <summary>
        /// This event is raised on the continuation's scheduler when loading the field definitions
        /// fails. It carries the error that GetSalesforceDataFields wrapped.
        /// </summary>
        public event EventHandler<DataFieldsRetrievalEventArgs> OnErrorDataFieldsRetrieval;
        /// <summary>
        /// The method returns at once. The field list arrives later through the
        /// SalesforceFieldMappings setter, and a failure arrives through
        /// OnErrorDataFieldsRetrieval.
        /// </summary>
        public void LoadSalesforceDataFieldsAsync()
        {
            IsBusy = true;
            var backgroundScheduler = TaskScheduler.Default;
            // The calling thread must have a current synchronization context, such as a UI thread.
            // Otherwise TaskScheduler.FromCurrentSynchronizationContext throws
            // InvalidOperationException.
            var primaryScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // The task works on a copy of the channel, so the request does not read this instance
            // while it is being edited.
            var channel = (ChannelSalesforce)CopySerializorObject(false);
            Task.Factory.StartNew(t =>
            {
                // The task waits one second before it calls the service.
                System.Threading.Thread.Sleep(1000);
                return GetSalesforceDataFields(channel);
            }, backgroundScheduler)
            .ContinueWith(t =>
            {
                // IsBusy is cleared before the result is inspected, so it resets on both success
                // and failure.
                IsBusy = false;
                if (t.Result == null) return;
                if (t.Result.Error == null)
                {
                    // The assignment goes through the setter, which resubscribes the handler and
                    // raises the property change.
                    SalesforceFieldMappings = t.Result.DataFields;
                    return;
                }
                OnErrorDataFieldsRetrieval?.Invoke(this, new DataFieldsRetrievalEventArgs(t.Result.Error));
            }, primaryScheduler);
        }

        /// <summary>
        /// Exceptions from SalesforceHelper are passed to HandleException instead of being rethrown
        /// here. If the helper fails, the list comes back without its results.
        /// </summary>
        public List<SalesforceCampaignMapping> GetChannelSpecificCampaign()
        {
            var salesforceCampaignList = new List<SalesforceCampaignMapping>();
            try
            {
                salesforceCampaignList.AddRange(SalesforceHelper.Instance.GetChannelSpecificCampaign(this));
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
            return salesforceCampaignList;
        }

        /// <summary>
        /// This method follows the same pattern as GetChannelSpecificCampaign: failures are passed
        /// to HandleException, and a list is still returned.
        /// </summary>
        public List<SalesforceLeadStatusMapping> GetChannelSpecificLeadStatus()
        {
            var salesforceLeadStatusList = new List<SalesforceLeadStatusMapping>();
            try
            {
                salesforceLeadStatusList.AddRange(SalesforceHelper.Instance.GetChannelSpecificLeadStatus(this));
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
            return salesforceLeadStatusList;
        }

        /// <summary>
        /// This method runs on the task and does not throw. Success fills DataFields, and any
        /// exception is wrapped by DataFieldsCouldNotBeLoaded into Error.
        /// </summary>
        private SalesforceResult GetSalesforceDataFields(ChannelSalesforce channel)
        {
            try
            {
                var mappings = new ObservableCollection<SalesforceFieldMapping>();
                var client = new Resonance.ChannelPlugins.Salesforce.API.Client(channel);
                // The client authenticates before it asks for the field list.
                client.Authenticate();
                var source = new List<SalesforceFieldMapping>(client.GetSalesForceDataFields());
                // The fields are copied into an ObservableCollection so that the result can be
                // assigned directly to SalesforceFieldMappings.
                source.ForEach(df =>
                {
                    mappings.Add(df);
                });
                return new SalesforceResult()
                {
                    DataFields = mappings
                };
            }
            catch (Exception ex)
            {
                return new SalesforceResult()
                {
                    Error = SalesforcePelneRexException.DataFieldsCouldNotBeLoaded(ex)
                };
            }
        }
        #endregion
        /// <summary>
        /// The handler keeps edit-status monitoring in step with the collection: added mappings are
        /// monitored and removed mappings are released.
        /// </summary>
        private void SalesforceFieldMappings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (SalesforceFieldMapping item in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(item);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (SalesforceFieldMapping item in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(item);
                }
            }
            // Edit status and validation are refreshed for every action, including Replace, Move
            // and Reset, which monitor or release no items here.
            PropogateEditStatus();
            ValidationStateChanged();
        }
        #endregion

        /// <summary>
        /// The returned ActionInstanceSalesforce is the instance the process framework uses for
        /// this channel's actions.
        /// </summary>
        public override Process.Base.ProcessInstance.IActionInstance GetActionInstance()
        {
            return new ActionInstanceSalesforce();
        }

        #region CHANNEL PROPERTIES
        /// <summary>
        /// These overrides report the channel's capabilities to the base class. This channel needs
        /// no file export and no seeds, but needs a template and selected attributes.
        /// </summary>
        public override bool IsFileExportRequired
        {
            get
            {
                return false;
            }
        }
        public override bool SupportsSeeds
        {
            get
            {
                return false;
            }
        }
        public override string DeliveryMethod
        {
            get
            {
                return "Salesforce.com";
            }
        }
        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }
        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        public override bool IsConnectivityTestSupported
        {
            get { return true; }
        }

        public override bool RequiresSelectAttributes
        {
            get { return true; }
        }

        public override bool IsEnableTraceSupported
        {
            get
            {
                return true;
            }
        }
        #endregion CHANNEL PROPERTIES

        public override bool IsDataTransferActivitySupported => true;
        public override bool IsDataTransferSynchronizationSupported => true;

        /// <summary>
        /// The data-transfer delivery method reuses DeliveryMethod, so the two strings stay the
        /// same.
        /// </summary>
        public override string DefaultDataTransferDeliveryMethod => DeliveryMethod;

        #region VALIDATION

        /// <summary>
        /// Issues are appended to the base list in a fixed order: service and credential settings
        /// first, then the table name, then the field mappings.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var results = base.ValidationIssues;
                if (String.IsNullOrWhiteSpace(ServiceAddress))
                {
                    results.Add(PluginValidationIssue.PleaseProvideAPIServiceAddress());
                }

                // The length limit is checked only for a name that is not blank, so a blank name
                // produces just one issue.
                if (String.IsNullOrWhiteSpace(LoginName))
                {
                    results.Add(PluginValidationIssue.PleaseProvideTheServiceUsername());
                }
                else // 176064 QA-Smoketest_Salesforce channel - New - Channel - Agent User Name is allowed beyond specifid Characters set
                if (LoginName.Length > 100)
                {
                    results.Add(PluginValidationIssue.ServiceUsernameShouldBeNoMoreThan100InLength());
                }

                // The login password is judged by its encrypted form, while the client secret
                // below is judged by its clear text.
                if (String.IsNullOrWhiteSpace(LoginPassword.EncryptedPassword))
                {
                    results.Add(PluginValidationIssue.PleaseProvideTheServicePassword());
                }

                if (String.IsNullOrWhiteSpace(SecurityToken))
                {
                    results.Add(PluginValidationIssue.PleaseProvideTheSecurityToken());
                }
                if (String.IsNullOrWhiteSpace(ClientId))
                {
                    results.Add(PluginValidationIssue.PleaseProvideClientID());
                }
                if (String.IsNullOrWhiteSpace(ClientSecret.ClearTextPassword))
                {
                    results.Add(PluginValidationIssue.PleaseProvideClientSecret());
                }
                if (String.IsNullOrWhiteSpace(RedirectUrl))
                {
                    results.Add(PluginValidationIssue.PleaseProvideRedirectUri());
                }
                // A blank name and a name with illegal characters are reported exclusively, never
                // both together.
                if (String.IsNullOrWhiteSpace(_salesForceTableName))
                {
                    results.Add(PluginValidationIssue.PleaseProvideTableNameToWhichSalesforceDataToBeImported());
                }// 154081  QA-Smoketest_audit-remediation Inputs are allowed to have special characters
                else if (_salesForceTableName.HasIllegalCharactersExSpace())
                {
                    results.Add(PluginValidationIssue.TableNameCannotContainIllegalCharactersSuchAs(new String(QueryGeneratorHelper.IllegalCharactersExSpace())));
                }
                
                // Every mapping check is skipped when there are no mappings, and only the single
                // "not set" issue is reported.
                if (_salesforceFieldMappings != null && _salesforceFieldMappings.Any())
                {
                    // Mappings are grouped by attribute name, and each repeated name yields one
                    // issue. For example, three mappings to "Email" give a single issue for
                    // "Email".
                    var duplicateMappingAttributes = (from sysm in _salesforceFieldMappings
                                                      where sysm.Attribute != null
                                                      group sysm by sysm.Attribute.Name into groupedMapping
                                                      where groupedMapping.Count() > 1
                                                      select groupedMapping.Key).ToList();
                    foreach (var duplicateMappingAttribute in duplicateMappingAttributes)
                    {
                        results.Add(PluginValidationIssue.AttributeCannotBeUsedMoreThanOnce(duplicateMappingAttribute));
                    }
                    // 157079 QA-Smoketest_salesforce - configuration_error was thrown while iterating through the New Channel
                    if (_salesforceFieldMappings.Where(sff => sff.Attribute != null).Any(sff => sff.Attribute.GetType() != typeof(AttributeColumn)))
                    {
                        // The type is compared exactly, so an attribute whose type derives from
                        // AttributeColumn is also reported.
                        results.Add(PluginValidationIssue.OnlyDatabaseColumnAttributesAreAllowedForMapping());
                    }
                    // Required fields without an attribute are reported, except a field named
                    // "status" in any letter case.
                    var salesforceMandatoryFields = _salesforceFieldMappings.Where(ssf => ssf.IsMandatory && ssf.Attribute == null);
                    foreach (var mandatoryField in salesforceMandatoryFields)
                    {
                        // This check is written as "status".Equals(...) so that a null FieldName
                        // compares as false instead of throwing.
                        if (!("status".Equals(mandatoryField.FieldName, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            results.Add(PluginValidationIssue.FieldIsRequiredForMapping(mandatoryField.DisplayName));
                        }
                    }
                    // When the attribute is null, the ?. and ?? operators yield false, so unmapped
                    // fields are never counted as primary keys.
                    var salesforcePkFields = _salesforceFieldMappings.Where(ssf => ssf.Attribute?.DatabaseTable.IsPrimaryKey(ssf.Attribute.DatabaseColumnName) ?? false).Select(ssf => ssf.Attribute.Name);
                    foreach (var salesforcePkField in salesforcePkFields)
                    {
                        results.Add(PluginValidationIssue.AttributeNameIsPrimaryKeyAndIsNotAllowedForMapping(salesforcePkField));
                    }
                    // The mapping's data type must equal its attribute's data type. Each mismatch
                    // names the attribute.
                    foreach (var @field in _salesforceFieldMappings.Where(ssf => ssf.Attribute != null && !(ssf.DataType == ssf.Attribute.DataType)))
                    {
                        results.Add(PluginValidationIssue.AttributeMappingIsNotValidForSalesforceDataType(@field.Attribute.Name));
                    }

                    // Only column attributes are checked for their database and their query
                    // support.
                    var checkAuxiliaryDatabaseAttributes = _salesforceFieldMappings.Where(a => a.Attribute is AttributeColumn);
                    foreach (var mapping in checkAuxiliaryDatabaseAttributes)
                    {
                        // A DatabaseID that differs from the main database's ID is reported. A
                        // null DatabaseID is not.
                        if (mapping.Attribute?.DatabaseID != null && mapping.Attribute.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                        {
                            results.Add(PluginValidationIssue.Attribute0IsFromAnAuxiliaryDatabaseAndSoCannotBeUsedForDataFieldParameterMapping(mapping.Attribute.Name));
                        }
                        // The comparison with false means that a null result from the
                        // null-conditional access is not reported.
                        if (mapping.Attribute?.IsSupportedInDatabaseQueries == false)
                        {
                            results.Add(PluginValidationIssue.AttributeIsNotSupportedInDatabaseQueries(mapping.Attribute.Name));
                        }
                    }
                }
                else
                {
                    // A null or empty mapping collection is reported once.
                    results.Add(PluginValidationIssue.SalesforceDataFieldMappingWasNotSet());
                }
                return results;
            }
        }
        #endregion

        #region Instance Methods

        /// <summary>
        /// The base template gets one export attribute for each mapping that has an attribute.
        /// Unmapped fields are skipped.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetChannelAttributeList(string opsConnection, IDatabaseResolution resolutionLevel, IAttribute contactIDAttribute, OfferContext offerContext, IAttribute contactKey)
        {
            try
            {
                //Adding Salesforce attributes
                var template = base.GetChannelAttributeList(opsConnection, resolutionLevel, contactIDAttribute, offerContext, contactKey);
                // A null SalesforceFieldMappings makes this loop throw. That exception, like any
                // other here, is handled and then rethrown.
                foreach (var item in SalesforceFieldMappings)
                {
                    if (item.Attribute != null)
                    {
                        template.AddNewExportAttribute(item.Attribute, false);
                    }
                }

                return template;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// The method returns issues for the current execution. Any exception is handled and then
        /// rethrown.
        /// </summary>
        protected override List<String> PerformRuntimeTemplateValidation(IOfferTemplate template, ChannelExecution channelExecution)
        {
            try
            {
                var results = new List<String>();
                var salesforceTemplate = template as SalesforceTemplate;
                // Templates of other types produce no issues. SalesforceTemplate is the type
                // CreateEmptyOfferTemplate creates.
                if (salesforceTemplate == null)
                {
                    return results;
                }

                // The template must belong to the channel being executed.
                if (salesforceTemplate.ChannelID != channelExecution.ChannelID)
                {
                    results.Add(PluginValidationIssue.OfferActivityIsConfiguredWithAMismatchedChannel());
                }

                // Check if Email field is selected for mapping
                if (SalesforceFieldMappings.Any(rec => rec.DisplayName.Equals("Email", StringComparison.InvariantCultureIgnoreCase) && rec.Attribute != null))
                {
                    // Object ID 0 gives "Leads", and every other ID gives "Contacts".
                    var resultObject = SalesForceObjectID == 0 ? "Leads" : "Contacts";
                    results.Add(PluginValidationIssue.Uploading0DataWithEmailAddressMayNotBeProcessed(resultObject));
                }
                return results;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }
        #endregion
        #region SYNCHRONISATION METHODS
        /// <summary>
        /// The schedule ID is derived from the channel ID, so it stays the same for the same
        /// channel. The schedule starts unscheduled.
        /// </summary>
        protected override void SetDefaultScheduleDetails()
        {
            var idAsString = ID.ToString();
            // The first character of the ID string is replaced with '1'. For example,
            // "3f2504e0-4f89-..." becomes "1f2504e0-4f89-...". ID's string form must parse as a
            // Guid, or the constructor below throws.
            var notifyIDAsString = '1' + idAsString.Substring(1);
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = new Guid(notifyIDAsString),
                IsScheduled = false,
                PollingIntervalSeconds = 600,
                ScheduledHour = 1,
                ScheduledMinute = 0,
            };
        }
        /// <summary>
        /// All steps share one authenticated client. The data-transfer pass runs first, then the
        /// fulfillment-activity pass, then three reporting and sync steps. Exceptions escaping the
        /// inner handlers, including those from client construction, are handled and rethrown.
        /// </summary>
        public override void SynchroniseData(InteractionWorkflowDataContext dataContext, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects, List<ChannelExecution> activeFulfillmentActivities, string suppressionTable, XElement taskDetails)
        {
            try
            {
                var client = new Resonance.ChannelPlugins.Salesforce.API.Client(this);
                // If authentication returns anything other than "ok", the method ends without work
                // or error.
                if (client.Authenticate() != "ok")
                {
                    return;
                }

                var alSqlCmds = new List<String>();
                try
                {
                    try
                    {
                        // This pass runs only when SalesforceHelper returns data-transfer
                        // execution records.
                        List<ExecutionRecord> finalDataTransferExecutionRecords = SalesforceHelper.Instance.GetDataTransferExecutionRecords(this, databaseObjects, connectionStrings.OperationDatabase);

                        if (finalDataTransferExecutionRecords.Any())
                        {
                            // The lookup step names a member table that the update and import
                            // steps use afterwards. It also returns SQL commands, which the
                            // finally block runs.
                            SalesforceHelper.Instance.BuildCampaignMembersLookUpTableDataTransfer(this, databaseObjects, client, finalDataTransferExecutionRecords, out String salesForceMemberTableDataTransfer, out alSqlCmds);
                            SalesforceHelper.Instance.UpdateSalesforceDataTransfer(this, client, salesForceMemberTableDataTransfer, taskDetails, databaseObjects, finalDataTransferExecutionRecords);
                            SalesforceHelper.Instance.ImportSalesforceDataTransfer(this, client, databaseObjects, taskDetails, salesForceMemberTableDataTransfer, finalDataTransferExecutionRecords, connectionStrings.OperationDatabase, out List<Exception> errorExceptions);
                            // The import step collects its failures in a list. Only the first is
                            // thrown, so the catch below handles and logs once for this pass.
                            if (errorExceptions != null && errorExceptions.Any())
                            {
                                var firstError = errorExceptions.FirstOrDefault();
                                if (firstError != null)
                                {
                                    throw firstError;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged, and synchronisation continues with the
                        // fulfillment-activity pass.
                        ex.HandleException();
                        LoggerHelper.Log(Plugins.Globalization.Shared.ErrorGettingSalesforceStatusResults, TraceEventType.Error);
                    }
                }
                finally
                {
                    try
                    {
                        // The commands built by this pass run even when the update or import step
                        // failed.
                        if (alSqlCmds != null && alSqlCmds.Any())
                        {
                            databaseObjects.DatabaseAccess.Execute(alSqlCmds);
                        }
                    }
                    catch (Exception exceptionInFinally)
                    {
                        exceptionInFinally.HandleException();
                    }
                }
                // The fulfillment-activity pass runs second and reuses alSqlCmds. The list is
                // reset first, because the first finally block has already run the commands
                // from the data-transfer pass.
                alSqlCmds = new List<String>();
                try
                {
                    try
                    {
                        if (activeFulfillmentActivities.Any())
                        {
                            // This overwrites alSqlCmds with this pass's own commands. If the pass
                            // throws before this line, the list stays empty and the finally block
                            // below runs nothing.
                            SalesforceHelper.Instance.BuildCampaignMembersLookUpTable(this, databaseObjects, activeFulfillmentActivities, client, out String salesForceMemberTable, out alSqlCmds);
                            SalesforceHelper.Instance.UpdateSalesforceData(this, client, salesForceMemberTable, activeFulfillmentActivities, taskDetails, databaseObjects, connectionStrings.OperationDatabase);
                            SalesforceHelper.Instance.ImportSalesforceData(this, client, databaseObjects, connectionStrings.OperationDatabase, databaseObjects.QueryGenerator, activeFulfillmentActivities, taskDetails, salesForceMemberTable, out List<Exception> errorExceptions);
                            if (errorExceptions != null && errorExceptions.Any())
                            {
                                var firstError = errorExceptions.FirstOrDefault();
                                if (firstError != null)
                                {
                                    throw firstError;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.HandleException();
                        LoggerHelper.Log(Plugins.Globalization.Shared.ErrorGettingSalesforceStatusResults, TraceEventType.Error);
                    }
                }
                finally
                {
                    try
                    {
                        if (alSqlCmds != null && alSqlCmds.Any())
                        {
                            databaseObjects.DatabaseAccess.Execute(alSqlCmds);
                        }
                    }
                    catch (Exception exceptionInFinally)
                    {
                        exceptionInFinally.HandleException();
                    }
                }
                                               
                // The reporting, history and sync steps need active fulfillment activities.
                // Without any, the method ends here.
                if (!activeFulfillmentActivities.Any())
                    return;

                try
                {
                    // Each of the next three steps has its own handler, so one failure does not
                    // skip the others.
                    SalesforceHelper.Instance.ImportSendLevelReportingData(dataContext, this, client, databaseObjects, activeFulfillmentActivities, taskDetails);
                }
                catch (Exception ex)
                {
                    ex.HandleException();
                    LoggerHelper.Log(Plugins.Globalization.Shared.ErrorGettingSalesforceLeadMetricResults, TraceEventType.Error);
                }
                try
                {                                     
                    SalesforceHelper.Instance.UploadLeadActivityHistory(dataContext, client, databaseObjects, connectionStrings.OperationDatabase, activeFulfillmentActivities, taskDetails, this);
                }
                catch (Exception ex)
                {
                    ex.HandleException();
                    LoggerHelper.Log(Plugins.Globalization.Shared.ErrorUploadingLeadActivityHistory, TraceEventType.Error);
                }
                
                try
                {
                    // A failure in this last step is only passed to HandleException, with no log
                    // entry of its own.
                    SalesforceHelper.Instance.SynchronizeSalesforceData(this, client, databaseObjects);
                }
                catch (Exception ex)
                {
                    ex.HandleException();
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// A "valCheck" element with the value "2" in the task details marks that the tables were
        /// created. The first call creates them, adds the marker and returns true. Later calls on
        /// the same details return false.
        /// </summary>
        public override bool ValidateChannelOnSynchTask(XElement elemDetails, ConnectionStrings connectionStrings, DatabaseAdapterObjects databaseObjects)
        {
            try
            {
                // Null details also return false, and then no tables are created.
                if (elemDetails == null || elemDetails.Element("valCheck")?.Value?.Equals("2") == true)
                    return false;

                SalesforceHelper.CreateExecutionRecordTable(databaseObjects);
                SalesforceHelper.CreateTrackingTable(databaseObjects);

                // The marker is added only after both tables were created, so a failure leaves it
                // unset.
                elemDetails.Add(new XElement("valCheck", "2"));
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is handled and reported as false instead of being rethrown.
                ex.HandleException();
                return false;
            }

        }
        #endregion

        /// <summary>
        /// The connectivity test receives this channel, since IsConnectivityTestSupported is true.
        /// </summary>
        public override IConnectivityTester GetConnectivityTester()
        {
            return new ConnectivityTest(this);
        }

        /// <summary>
        /// Four initial metrics are added to the base state flow. Each has a constant Guid, so
        /// every call produces the same IDs for the same metrics.
        /// </summary>
        protected override FulfillmentStateFlow BuildChannelFulfillmentMetrics()
        {
            var stateFlow = base.BuildChannelFulfillmentMetrics();
            stateFlow.InitialStates.Add(new FulfillmentMetric
            {
                ID = new Guid("733DC04F-7401-463A-9D27-C517FEF8F45F"),
                Channel = this,
                Name = Plugins.Globalization.Shared.Processed,
            });
            stateFlow.InitialStates.Add(new FulfillmentMetric
            {
                ID = new Guid("D489864F-15C1-494B-8B35-0D7A067B28E6"),
                Channel = this,
                Name = Plugins.Globalization.Shared.Uploaded,
            });
            stateFlow.InitialStates.Add(new FulfillmentMetric
            {
                ID = new Guid("bf729aaf-1afb-4aa2-be33-fe376cc117e5"),
                Channel = this,
                Name = Plugins.Globalization.Shared.InvalidLeads,
            });
            stateFlow.InitialStates.Add(new FulfillmentMetric
            {
                ID = new Guid("008bdad9-28f3-4985-b993-142c9e5dec19"),
                Channel = this,
                Name = Plugins.Globalization.Shared.TotalErrors,
            });

            return stateFlow;
        }

        /// <summary>
        /// The state is added to the targeted state's FollowingStates.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
            //only adding lead status if I choose leads as opposed to contacts
            if (this._salesForceObjectID == 0)
            {
                // The state has a fixed ID, and DBFieldName names the field it is stored under. It
                // is typed FromContact.
                var leadStatus = new SalesforceLeadStatusFulfillmentState
                {
                    ID = new Guid("1E9E1B08-4115-11E1-BE22-5AC04724019B"),
                    Name = Plugins.Globalization.Shared.LeadStatus,
                    DBFieldName = "LeadStatus",
                    StateType = PelneRex.Resonance.Process.Interactions.eFulfillmentStateType.FromContact
                };

                targetedState.FollowingStates.Add(leadStatus);
            }
        }

        /// <summary>
        /// The template created here is the type that PerformRuntimeTemplateValidation checks.
        /// </summary>
        public override IOfferTemplate CreateEmptyOfferTemplate()
        {
            return new SalesforceTemplate();
        }

    }
}
