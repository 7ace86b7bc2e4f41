/*
 * Holds the settings for one Google Ads Customer Match delivery: the operation (new list, append
 * or delete), the match type, the target list and channel, an app id, the new list's name builder
 * and the mapping of list fields to attributes. Several setters skip equal values, raise a
 * property-changed event and call ValidationStateChanged so that ValidationIssues is re-read. Text
 * changes in NameTextBuilder are re-raised as CustomerMatchFormattedName changes, and items added
 * to or removed from CustomerMatchData are attached to or detached from edit-status monitoring.
 * GetContentAttributeList adds the mapped attributes to the base export list, and ValidationIssues
 * checks the operation's required values and the fields the chosen match type needs.
 */
using PelneRex.Google.Shared.GoogleAds;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.TextBuilder;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// Delivers data rather than a message: DeliveryType is Data and DeliveryMethod is a fixed
    /// label.
    /// </summary>
    [Localizable(true)]
    public class GoogleAdsCustomerMatchTemplate : OfferTemplateBase
    {
        private string _appId;
        private string _selectedUserListResourceName;
        private Guid _selectedChannelId;
        private bool _useExisting;
        /// <summary>
        /// Both constructors start this at New, which makes ValidationIssues ask for a list name
        /// rather than an existing list and channel.
        /// </summary>
        private CustomerMatchCommand _customerMatchOperation;
        private CustomerMatchType _customerMatchType;
        private UserList _userList;
        private List<UserList> _userLists;
        private bool _isDataConnector;
        private TextBuilder _nameTextBuilder;
        private ObservableCollection<CustomerMatchData> _customerMatchData;

        /// <summary>
        /// Goes through the NameTextBuilder setter rather than the field, because the setter
        /// subscribes to the builder's PropertyChanged and edit-status events. Without that, name
        /// edits would not update CustomerMatchFormattedName or validation.
        /// </summary>
        public GoogleAdsCustomerMatchTemplate()
        {
            this.Name = "Google Ads Customer Match template";
            this.CustomerMatchOperation = CustomerMatchCommand.New;
            this.NameTextBuilder = new TextBuilder();
            this.PartFactory = new TextPartFactory();
            InitializeFactory(this.PartFactory);
        }

        /// <summary>
        /// Takes only the ID from channel, so channel must not be null. Otherwise it sets up the
        /// same defaults as the parameterless constructor.
        /// </summary>
        public GoogleAdsCustomerMatchTemplate(bool isDataConnector, ChannelGoogleAdsCustomerMatch channel)
        {
            this.Name = "Google Ads Customer Match template";
            this.CustomerMatchOperation = CustomerMatchCommand.New;
            this.SelectedChannelId = channel.ID;
            this.NameTextBuilder = new TextBuilder();
            this.PartFactory = new TextPartFactory();
            this.IsDataConnector = isDataConnector;
            InitializeFactory(this.PartFactory);
        }

        /// <summary>
        /// Registers two part templates, a free string and a date part set to the current date,
        /// which the name builder's parts can be made from. Any exception is logged and not
        /// rethrown, so construction continues either way.
        /// </summary>
        private static void InitializeFactory(TextPartFactory factory)
        {
            try
            {
                var templates = new List<ITextPart>
                {
                    new TextPartString { Name = "String", StringValue = "" },
                    new TextPartDatePart { Name = "Date part", DatePart = DatePartType.Now }
                };
                factory.SetTextPartTemplates(templates);
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        /// <summary>
        /// Not re-validated on change, and checked in ValidationIssues only when the match type is
        /// MobileDeviceId.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("aPid")]
        public string AppId
        {
            get
            {
                return _appId;
            }

            set
            {
                if (_appId == value)
                {
                    return;
                }

                _appId = value;
                RaisePropertyChanged("AppId");
            }
        }

        /// <summary>
        /// Required, as a non-blank value, when the operation is Append or Delete.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("sUlrn")]
        public string SelectedUserListResourceName
        {
            get
            {
                return _selectedUserListResourceName;
            }

            set
            {
                if (_selectedUserListResourceName == value)
                {
                    return;
                }

                _selectedUserListResourceName = value;
                RaisePropertyChanged("SelectedUserListResourceName");
                // Re-runs validation because a blank name here is an issue for Append and Delete.
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Guid.Empty counts as no channel chosen for Append and Delete.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get
            {
                return _selectedChannelId;
            }

            set
            {
                if (_selectedChannelId == value)
                {
                    return;
                }

                _selectedChannelId = value;
                RaisePropertyChanged("SelectedChannelId");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Works as a one-shot trigger rather than a stored flag. Setting true switches
        /// CustomerMatchOperation to Append, which raises its own change, and then puts the field
        /// back to false. The getter reads false afterwards, so a later true passes the equality
        /// check and triggers again. Setting false while it already reads false returns early and
        /// does nothing.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("uEx")]
        public bool UseExisting
        {
            get
            {
                return _useExisting;
            }

            set
            {
                if (_useExisting == value)
                {
                    return;
                }

                _useExisting = value;
                if (_useExisting)
                {
                    CustomerMatchOperation = CustomerMatchCommand.Append;
                    // Reset so the next true is seen as a change; the UseExisting event below
                    // still fires, although the value now reads false.
                    _useExisting = false;
                }

                RaisePropertyChanged("UseExisting");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Chooses the first branch of ValidationIssues: Append and Delete need a list and a
        /// channel, and New needs a formatted name.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("cMo")]
        public CustomerMatchCommand CustomerMatchOperation
        {
            get
            {
                return _customerMatchOperation;
            }

            set
            {
                if (_customerMatchOperation == value)
                {
                    return;
                }

                _customerMatchOperation = value;
                RaisePropertyChanged("CustomerMatchOperation");
                ValidationStateChanged();
            }
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("cMt")]
        public CustomerMatchType CustomerMatchType
        {
            get
            {
                return _customerMatchType;
            }

            set
            {
                if (_customerMatchType == value)
                {
                    return;
                }

                _customerMatchType = value;
                RaisePropertyChanged("CustomerMatchType");
                ValidationStateChanged();
            }
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("uL")]
        public UserList UserList
        {
            get
            {
                return _userList;
            }

            set
            {
                if (_userList == value)
                {
                    return;
                }

                _userList = value;
                RaisePropertyChanged("UserList");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Compared by reference, so adding items to the same list instance raises no change event.
        /// Unlike most setters here it does not re-run validation.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("uLs")]
        public List<UserList> UserLists
        {
            get
            {
                return _userLists;
            }
            set
            {
                if (_userLists == value)
                {
                    return;
                }

                _userLists = value;
                RaisePropertyChanged("UserLists");
            }
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("iDcn")]
        public bool IsDataConnector
        {
            get
            {
                return _isDataConnector;
            }
            set
            {
                if (_isDataConnector == value)
                {
                    return;
                }

                _isDataConnector = value;
                RaisePropertyChanged("IsDataConnector");
            }
        }

        /// <summary>
        /// Get-only and assigned in the constructors, so every instance has a factory with the
        /// templates from InitializeFactory.
        /// </summary>
        public TextPartFactory PartFactory { get; }

        /// <summary>
        /// Read straight from the builder, so NameTextBuilder must be non-null. Change events for
        /// it come from NameTextBuilder_PropertyChanged, not from a setter.
        /// </summary>
        public string CustomerMatchFormattedName
        {
            get
            {
                return _nameTextBuilder.Text;
            }
        }

        [global::PelneRex.Shared.Serialization.SerializorProperty("fN")]
        public TextBuilder NameTextBuilder
        {
            get
            {
                return _nameTextBuilder;
            }

            set
            {
                if (_nameTextBuilder == value)
                {
                    return;
                }

                // Unhooks the old builder first, so its later text edits stop raising events on
                // this template and it leaves edit-status monitoring.
                if (_nameTextBuilder != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_nameTextBuilder);
                    _nameTextBuilder.PropertyChanged -= NameTextBuilder_PropertyChanged;
                }

                _nameTextBuilder = value;
                if (_nameTextBuilder != null)
                {
                    MonitorChildObjectEditStatusEvents(_nameTextBuilder);
                    _nameTextBuilder.PropertyChanged += NameTextBuilder_PropertyChanged;
                }

                RaisePropertyChanged(nameof(NameTextBuilder));
            }
        }

        /// <summary>
        /// Only Text changes matter, because they alter CustomerMatchFormattedName and the
        /// New-operation name check. Errors are logged and then rethrown to whatever raised the
        /// builder's event.
        /// </summary>
        private void NameTextBuilder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == nameof(TextBuilder.Text))
                {
                    RaisePropertyChanged(nameof(CustomerMatchFormattedName));
                    this.ValidationStateChanged();
                }
            }
            catch (Exception ex)
            {
                global::PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The setter only moves the CollectionChanged subscription to the new collection. Per-item
        /// edit monitoring is done in CustomerData_CollectionChanged, which handles items added or
        /// removed later.
        /// </summary>
        [global::PelneRex.Shared.Serialization.SerializorProperty("cMData", PropogateSaveStatus = true)]
        public ObservableCollection<CustomerMatchData> CustomerMatchData
        {
            get
            {
                return _customerMatchData;
            }

            set
            {
                if (_customerMatchData == value)
                {
                    return;
                }

                if (_customerMatchData != null)
                {
                    _customerMatchData.CollectionChanged -= CustomerData_CollectionChanged;
                }
                _customerMatchData = value;
                if (_customerMatchData != null)
                {
                    _customerMatchData.CollectionChanged += CustomerData_CollectionChanged;
                }

                RaisePropertyChanged("CustomerMatchData");
            }
        }

        /// <summary>
        /// Attaches monitoring for Add items and detaches it for Remove items. Other actions, such
        /// as Reset from Clear, change no monitoring but still reach the two calls at the end.
        /// </summary>
        private void CustomerData_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (CustomerMatchData item in e.NewItems)
                    {
                        MonitorChildObjectEditStatusEvents(item);
                    }
                }
            }
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (e.OldItems != null)
                {
                    foreach (CustomerMatchData item in e.OldItems)
                    {
                        UnmonitorChildObjectEditStatusEvents(item);
                    }
                }
            }
            // Runs for every action, so any change to the mapping marks the template edited and
            // re-checks validation.
            PropogateEditStatus();
            ValidationStateChanged();
        }

        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.Data;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Google Ads Customer Match";
            }
        }

        /// <summary>
        /// Starts from the base list and, when a mapping exists, appends export attributes built by
        /// ExportTemplate.AddNewExportAttributes from the mapped attributes. Rows with no
        /// FieldAttribute are skipped. For example, three rows with one unmapped give two
        /// attributes to convert. With no mapping collection the base list is returned unchanged.
        /// </summary>
        public override global::PelneRex.Shared.Order.OrderedCollection<global::PelneRex.Resonance.Shared.ExportAttribute> GetContentAttributeList(global::PelneRex.Resonance.DatabaseObjects.IDatabaseResolution defaultResolutionLevel, global::PelneRex.Resonance.Process.Dataflow.IAudienceDefinition dataflowDefinition, global::PelneRex.Resonance.QueryGenerator.IQueryGenerator qg)
        {
            var list = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, qg);
            if (this.CustomerMatchData != null)
            {
                var newList = new global::PelneRex.Shared.Order.OrderedCollection<global::PelneRex.Resonance.Shared.ExportAttribute>();
                var fields = this.CustomerMatchData.Where(cdata => cdata.FieldAttribute != null).Select(cdata => cdata.FieldAttribute).ToList();
                global::PelneRex.Resonance.Shared.ExportTemplate.AddNewExportAttributes(newList, fields);
                foreach (var attr in newList)
                {
                    list.Add(attr);
                }
            }
            return list;
        }

        /// <summary>
        /// Adds to the base issues in two independent steps: required values for the operation,
        /// then required field mappings for the match type. Both steps run, so one call can report
        /// issues from each.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                // Append and Delete target an existing list, so a blank resource name and an empty
                // channel id are each reported. New needs only a non-blank formatted name, and any
                // other operation value adds nothing here.
                if (CustomerMatchOperation == CustomerMatchCommand.Append
                    || CustomerMatchOperation == CustomerMatchCommand.Delete)
                {
                    if (string.IsNullOrWhiteSpace(SelectedUserListResourceName))
                    {
                        issues.Add(Plugins.Validation.PluginValidationIssue.PleaseSelectAnAudienceList());
                    }
                    if (SelectedChannelId == Guid.Empty)
                    {
                        issues.Add(Plugins.Validation.PluginValidationIssue.PleaseSelectAGoogleAdsCustomerMatchChannel());
                    }
                }
                else
                {
                    if (CustomerMatchOperation == CustomerMatchCommand.New)
                    {
                        if (string.IsNullOrWhiteSpace(CustomerMatchFormattedName))
                        {
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheAudienceListName());
                        }
                    }
                }

                // For each single-field type, looks for the row whose FieldHeader matches the
                // type's header, ignoring case, and reports it when no attribute is mapped. The
                // search stops at the first matching row, so later duplicates are not checked. If
                // no row has the header, nothing is reported.
                if (this.CustomerMatchData != null)
                {
                    switch (_customerMatchType)
                    {
                        case CustomerMatchType.EmailAddress:
                            {
                                foreach (var item in this.CustomerMatchData)
                                {
                                    if (string.Equals(item.FieldHeader, "EMAIL", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheEmailAddressAttribute());
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        case CustomerMatchType.MobileDeviceId:
                            {
                                foreach (var item in this.CustomerMatchData)
                                {
                                    if (string.Equals(item.FieldHeader, "MOBILEDEVICEID", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheMobileDeviceIdAttribute());
                                        }
                                        break;
                                    }
                                }

                                // Mobile device ids are the only type that also needs the app id.
                                // This check runs only when a mapping collection exists.
                                if (string.IsNullOrWhiteSpace(this.AppId))
                                {
                                    issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheAppId());
                                }
                                break;
                            }
                        case CustomerMatchType.PhoneNumber:
                            {
                                foreach (var item in this.CustomerMatchData)
                                {
                                    if (string.Equals(item.FieldHeader, "PHONENUMBER", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideThePhoneNumberAttribute());
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        // Unlike the other types, this loop does not stop at a match and checks
                        // each row against three headers. Two FIRSTNAME rows that are both
                        // unmapped therefore add the first-name issue twice. Other address
                        // columns, such as postal code, are not checked.
                        case CustomerMatchType.PhysicalAddress:
                            {
                                foreach (var item in this.CustomerMatchData)
                                {
                                    if (string.Equals(item.FieldHeader, "FIRSTNAME", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheFirstNameAttribute());
                                        }
                                    }
                                    if (string.Equals(item.FieldHeader, "LASTNAME", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheLastNameAttribute());
                                        }
                                    }
                                    if (string.Equals(item.FieldHeader, "COUNTRYCODE", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheCountryCodeAttribute());
                                        }
                                    }
                                }
                                break;
                            }
                        case CustomerMatchType.ThirdPartyId:
                            {
                                foreach (var item in this.CustomerMatchData)
                                {
                                    if (string.Equals(item.FieldHeader, "THIRDPARTYID", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        if (item.FieldAttribute == null)
                                        {
                                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheThirdPartyIdAttribute());
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                    }
                }
                else
                {
                    // With no mapping collection at all, every attribute the type needs is
                    // reported as missing: one for most types and three for a physical address.
                    // The app id is not checked on this path.
                    switch (this.CustomerMatchType)
                    {
                        case CustomerMatchType.EmailAddress:
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheEmailAddressAttribute());
                            break;
                        case CustomerMatchType.ThirdPartyId:
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheThirdPartyIdAttribute());
                            break;
                        case CustomerMatchType.MobileDeviceId:
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheMobileDeviceIdAttribute());
                            break;
                        case CustomerMatchType.PhysicalAddress:
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheFirstNameAttribute());
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheLastNameAttribute());
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideTheCountryCodeAttribute());
                            break;
                        case CustomerMatchType.PhoneNumber:
                            issues.Add(Plugins.Validation.PluginValidationIssue.PleaseProvideThePhoneNumberAttribute());
                            break;
                    }
                }

                return issues;
            }
        }
    }
}
