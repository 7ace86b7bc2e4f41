/*
 * Two serializable templates describe how audience data is sent to a Facebook audience channel.
 * The first is an offline-event settings object that holds the event name, description, upload
 * tag, dataset id and a list of field-mapping rows. The second is an offer template that owns one
 * custom-audience template and one offline-event template and uses only the one selected by
 * AudienceActionType. The parent subscribes to each child's PropertyChanged when the child is
 * assigned, so any child edit re-raises a parent property change and revalidation. Content
 * attributes and validation messages come from the selected child, and the messages get an
 * offer-name prefix unless the template is a data connector.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;
using PelneRex.Resonance.Interactions.Channels;
using System.ComponentModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Configuration;
using PelneRex.Plugins;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Plugins.Validation;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Holds the offline-event settings and field mappings. Every setter returns early on an
    /// unchanged value; otherwise it raises the property change and calls ValidationStateChanged so
    /// that the ValidationIssues list below is re-read.
    /// </summary>
    [Localizable(true)]
    public class FacebookAudienceOfflineEventTemplate : SerializorBase {

        #region Member Variable

        /// <summary>
        /// These fields stay null until assigned. The getters use the null-forgiving operator, so
        /// callers can receive null despite the non-nullable property types, and the validation
        /// checks below allow for that with IsNullOrWhiteSpace.
        /// </summary>
        private string? _offlineEventDescription;
        private string? _offlineEventName;
        private string? _uploadTag;
        private bool _canDeleteField = false;
        private string? _datasetId;

        [SerializorProperty("oEd")]
        public string OfflineEventDescription
        {
            get
            {
                return _offlineEventDescription!;
            }
            set
            {
                // A plain string equality check, so assigning an equal string raises no
                // notification and no revalidation.
                if (_offlineEventDescription == value)
                {
                    return;
                }
                _offlineEventDescription = value;
                RaisePropertyChanged("OfflineEventDescription");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oEn")]
        public string OfflineEventName
        {
            get
            {
                return _offlineEventName!;
            }
            set
            {
                if (_offlineEventName == value)
                {
                    return;
                }
                _offlineEventName = value;
                RaisePropertyChanged("OfflineEventName");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("uT")]
        public string UploadTag
        {
            get
            {
                return _uploadTag!;
            }
            set
            {
                if (_uploadTag == value)
                {
                    return;
                }
                _uploadTag = value;
                RaisePropertyChanged("UploadTag");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cDf")]
        public bool CanDeleteField
        {
            get
            {
                return _canDeleteField;
            }
            set
            {
                if (_canDeleteField == value)
                {
                    return;
                }
                _canDeleteField = value;
                RaisePropertyChanged("CanDeleteField");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("dsId")]
        public string DatasetId
        {
            get
            {
                return _datasetId!;
            }
            set
            {
                if (_datasetId == value)
                {
                    return;
                }
                _datasetId = value;
                RaisePropertyChanged("DatasetId");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Field-mapping rows. The code below reads each row's FieldHeader, FieldAttribute (null
        /// when unmapped), FieldName and IsCustomData.
        /// </summary>
        private ObservableCollection<OfflineEventData>? _customerData;

        [SerializorProperty("cData", PropogateSaveStatus = true)]
        public ObservableCollection<OfflineEventData>? CustomerData
        {
            get
            {
                return _customerData;
            }
            set
            {
                // A reference comparison, so reassigning the same collection instance does not
                // detach and re-attach the handler. The old collection is detached before the new
                // one is attached, which stops the old list's edits from reaching this object and
                // keeps the handler from being attached twice.
                if (ReferenceEquals(_customerData, value))
                {
                    return;
                }
                if (_customerData != null)
                {
                    _customerData.CollectionChanged -= CustomerData_CollectionChanged;
                }
                _customerData = value;
                if (_customerData != null)
                {
                    _customerData.CollectionChanged += CustomerData_CollectionChanged;
                }
                RaisePropertyChanged("CustomerData");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Add events start edit-status monitoring for each new row, and Remove events stop it for
        /// each removed row. Every other action, such as Reset, Replace or Move, changes no
        /// monitoring but still falls through to the edit-status propagation and revalidation at
        /// the end.
        /// </summary>
        private void CustomerData_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (OfflineEventData added in e.NewItems!)
                {
                    MonitorChildObjectEditStatusEvents(added);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (OfflineEventData removed in e.OldItems!)
                {
                    UnmonitorChildObjectEditStatusEvents(removed);
                }
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }
        #endregion

        /// <summary>
        /// Collects the FieldAttribute of every mapped row, in list order, skipping rows whose
        /// attribute is null, and passes them to ExportTemplate.AddNewExportAttributes on a new
        /// collection. A null CustomerData yields an empty collection rather than null.
        /// </summary>
        public OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator qg)
        {
            OrderedCollection<ExportAttribute> attributeList = new OrderedCollection<ExportAttribute>();

            if (CustomerData != null)
            {
                var attributes = from cdata in CustomerData
                                 where cdata.FieldAttribute != null
                                 select cdata.FieldAttribute;
                ExportTemplate.AddNewExportAttributes(attributeList, attributes.ToList());
            }
            return attributeList;
        }

        #region Validation
        /// <summary>
        /// Starts from the base issues and appends one message per broken rule. Each Any-based rule
        /// adds its message at most once, however many rows fail it: two custom rows both lacking a
        /// name give a single message. When CustomerData is null, `?.Any(...) == true` is false, so
        /// every row rule is skipped.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> baseList = base.ValidationIssues;
                // Fires only when an "event_name" row exists but has no attribute. If no row has
                // that header at all, no message is added.
                if (CustomerData?.Any(rec => rec.FieldHeader == "event_name" && rec.FieldAttribute == null) == true)
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheEventNameAttribute());
                }
                if (CustomerData?.Any(rec => rec.FieldHeader == "event_time" && rec.FieldAttribute == null) == true)
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheEventTimeAttribute());
                }
                // Flags an "event_time" row that is mapped but whose attribute's DataType is not
                // DateTime. An unmapped event_time row is reported by the previous rule instead.
                if (CustomerData?.Any(rec => rec.FieldHeader == "event_time" && rec.FieldAttribute != null && rec.FieldAttribute.DataType != ColumnDataType.DateTime && rec.FieldAttribute.DataType != ColumnDataType.DateTime) == true)
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideADatetimeAttributeToEventTimeField());
                }
                // The three custom-data rules cover disjoint cases: an attribute without a name, a
                // name without an attribute, and neither. A custom row that has both a name and an
                // attribute passes all three.
                if (CustomerData?.Any(rec => rec.IsCustomData && rec.FieldAttribute != null && string.IsNullOrEmpty(rec.FieldName)) == true)
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheFieldNameForCustomData());
                }
                if (CustomerData?.Any(rec => rec.IsCustomData && rec.FieldAttribute == null && !string.IsNullOrEmpty(rec.FieldName)) == true)
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheAttributeForCustomData());
                }
                if (CustomerData?.Any(rec => rec.IsCustomData && rec.FieldAttribute == null && string.IsNullOrEmpty(rec.FieldName)) == true)
                {
                    baseList.Add(PluginValidationIssue.FieldNameAndAttributeIsMissingForACustomDataField());
                }
                // IsNullOrWhiteSpace treats both an unset (null) name and a name of only spaces as
                // missing.
                if (string.IsNullOrWhiteSpace(OfflineEventName))
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheOfflineEventName());
                }
                if (string.IsNullOrWhiteSpace(UploadTag))
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheUploadTag());
                }
                if (string.IsNullOrWhiteSpace(DatasetId))
                {
                    baseList.Add(PluginValidationIssue.PleaseProvideTheDatasetID());
                }
                if (CustomerData != null)
                {
                    // Only the first row with each header is checked. Mapping either "st" or "ldu"
                    // requires the other to be mapped too. For example, if st is mapped and there
                    // is no ldu row at all, limitedDataUse is null and the limited-data-use
                    // message is added.
                    OfflineEventData? usStates = CustomerData.FirstOrDefault(rec => rec.FieldHeader == "st");
                    OfflineEventData? limitedDataUse = CustomerData.FirstOrDefault(rec => rec.FieldHeader == "ldu");
                    if (usStates?.FieldAttribute != null)
                    {
                        if (limitedDataUse?.FieldAttribute == null)
                        {
                            baseList.Add(PluginValidationIssue.PleaseProvideTheLimitedDataUseField());
                        }
                    }
                    if (limitedDataUse?.FieldAttribute != null)
                    {
                        if (usStates?.FieldAttribute == null)
                        {
                            baseList.Add(PluginValidationIssue.PleaseProvideTheUSStatesField());
                        }
                        // limitedDataUse cannot be null here, because the enclosing check already
                        // confirmed that its FieldAttribute is non-null. The mapped attribute must
                        // also be Bool-typed.
                        if (limitedDataUse.FieldAttribute.DataType != ColumnDataType.Bool)
                        {
                            baseList.Add(PluginValidationIssue.PleaseProvideABooleanAttributeForLimitedDataUseField());
                        }
                    }
                }
                return baseList;
            }
        }

        /// <summary>
        /// After the base post-deserialization step, appends an unmapped "ldu" row with the
        /// localized name when the stored list has none. A null CustomerData makes `?.Any(...) ==
        /// false` evaluate false, so nothing is added in that case.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            base.AfterObjectDeserialization();
            if (CustomerData?.Any(rec => rec.FieldHeader.Equals("ldu")) == false)
            {
                // The added row has no FieldAttribute, so on its own it triggers no validation
                // message. Only mapping it later brings in the st and Bool checks.
                CustomerData.Add(new OfflineEventData
                {
                    FieldName = global::PelneRex.Plugins.Globalization.Shared.LimitedDataUse,
                    FieldHeader = "ldu"
                });
            }
        }
        #endregion
    }


    /// <summary>
    /// An offer template that delivers through CSV or the filesystem. Both child templates always
    /// exist after construction, and AudienceActionType decides which one feeds the content
    /// attributes and validation.
    /// </summary>
    [Localizable(true)]
    public class FacebookAudienceTemplate : OfferTemplateBase
    {
        #region Member Variable

        private FacebookAudienceActionType _audienceActionType;
        /// <summary>
        /// The default! initializers are replaced in Initialize, which both constructors call
        /// before anything else reads these fields.
        /// </summary>
        private FacebookAudienceCustomAudienceTemplate _customAudienceTemplate = default!;
        private FacebookAudienceOfflineEventTemplate _offlineEventTemplate = default!;
        private ChannelFacebookAudience? _facebookChannel;
        private bool _isDataConnector;


        public FacebookAudienceTemplate()
        {
            Initialize();
        }

        /// <summary>
        /// Initialize must run first so that CustomAudienceTemplate exists before the channel's ID
        /// and Name are copied into it. The channel is dereferenced directly, so passing null
        /// throws.
        /// </summary>
        public FacebookAudienceTemplate(bool isDataConnector, ChannelFacebookAudience channel)
        {
            Initialize();
            IsDataConnector = isDataConnector;
            FacebookChannel = channel;
            CustomAudienceTemplate.SelectedChannelId = channel.ID;
            CustomAudienceTemplate.SelectedChannelName = channel.Name;
        }

        [SerializorProperty("aAt")]
        public FacebookAudienceActionType AudienceActionType
        {
            get
            {
                return _audienceActionType;
            }
            set
            {
                if (_audienceActionType == value)
                {
                    return;
                }
                _audienceActionType = value;
                RaisePropertyChanged("AudienceActionType");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cAtp")]
        public FacebookAudienceCustomAudienceTemplate CustomAudienceTemplate
        {
            get
            {
                return _customAudienceTemplate;
            }
            set
            {
                // Follows the same detach-then-attach pattern as CustomerData. While attached, any
                // property change in the child is forwarded as a change of this property.
                if (ReferenceEquals(_customAudienceTemplate, value))
                {
                    return;
                }
                if (_customAudienceTemplate != null)
                {
                    _customAudienceTemplate.PropertyChanged -= CustomAudienceTemplateChanged;
                }
                _customAudienceTemplate = value;
                if (_customAudienceTemplate != null)
                {
                    _customAudienceTemplate.PropertyChanged += CustomAudienceTemplateChanged;
                }
                RaisePropertyChanged("CustomAudienceTemplate");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("mTp")]
        public FacebookAudienceOfflineEventTemplate OfflineEventTemplate
        {
            get
            {
                return _offlineEventTemplate;
            }
            set
            {
                if (ReferenceEquals(_offlineEventTemplate, value))
                {
                    return;
                }
                if (_offlineEventTemplate != null)
                {
                    _offlineEventTemplate.PropertyChanged -= OfflineEventTemplateChanged;
                }
                _offlineEventTemplate = value;
                if (_offlineEventTemplate != null)
                {
                    _offlineEventTemplate.PropertyChanged += OfflineEventTemplateChanged;
                }
                RaisePropertyChanged("OfflineEventTemplate");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("fBc")]
        public ChannelFacebookAudience? FacebookChannel
        {
            get
            {
                return _facebookChannel;
            }
            set
            {
                // No events are subscribed here. Revalidation is still raised because
                // ValidationIssues reads the channel's IsCustomAudienceAction.
                if (ReferenceEquals(_facebookChannel, value))
                {
                    return;
                }
                _facebookChannel = value;
                RaisePropertyChanged("FacebookChannel");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("iDcn")]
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
        /// Fixed for this template type, whatever the selected action or channel.
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.CSVOrFilesystem;
            }
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Facebook Audience";
            }
        }
        #endregion

        #region Content Attributes
        /// <summary>
        /// Returns the content attributes of this audience delivery template.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataflowDefinition,
            IQueryGenerator qg)
        {
            // All attributes.
            OrderedCollection<ExportAttribute> attributeList = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, qg);

            // Custom Audience card
            if (AudienceActionType == FacebookAudienceActionType.CustomAudience
                && CustomAudienceTemplate.CustomerData != null)
            {
                // Only the child that matches the current action type contributes its attributes,
                // appended after the base attributes. For example, after switching to OfflineEvent
                // the custom-audience rows stay stored but are left out of the returned list.
                foreach (ExportAttribute att in CustomAudienceTemplate.GetContentAttributeList(defaultResolutionLevel,
                    dataflowDefinition, qg))
                {
                    attributeList.Add(att);
                }
            }

            // Offline Event card
            if (AudienceActionType == FacebookAudienceActionType.OfflineEvent && OfflineEventTemplate.CustomerData != null)
            {
                foreach (ExportAttribute att in OfflineEventTemplate.GetContentAttributeList(defaultResolutionLevel,
                    dataflowDefinition, qg))
                {
                    attributeList.Add(att);
                }
            }

            return attributeList;
        }
        #endregion

        #region Validation

        /// <summary>
        /// Merges the base issues with the issues of the selected action. For CustomAudience, the
        /// child's issues are added, plus a channel-support message when a channel is set, the
        /// operation is not New, and the channel does not allow the custom-audience action; with a
        /// null channel that check is skipped. An action value matched by neither case adds nothing
        /// beyond the base issues.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> baseList = base.ValidationIssues;
                List<string> returnList = new List<string>();

                switch (AudienceActionType)
                {
                    case FacebookAudienceActionType.CustomAudience:
                        baseList.AddRange(CustomAudienceTemplate.ValidationIssues);
                        if (FacebookChannel != null && CustomAudienceTemplate.CustomAudienceOperation != CustomAudienceMode.New &&
                            FacebookChannel.IsCustomAudienceAction == false)
                        {
                            baseList.Add(PluginValidationIssue.SelectedFacebookAudienceChannelDoesnTSupportTheSelectedFacebookAction());
                        }
                        break;
                    case FacebookAudienceActionType.OfflineEvent:
                        // As a data connector, the offline-event child's own issues are replaced
                        // by a single "not supported" message.
                        if (IsDataConnector == false)
                        {
                            baseList.AddRange(OfflineEventTemplate.ValidationIssues);
                        }
                        else
                        {
                            baseList.Add(PluginValidationIssue.OfflineEventIsNotSupportedAsDataConnector());
                        }
                        break;
                }
                // Outside data-connector mode, each message is copied with an offer-name prefix,
                // so "X" becomes "[Spring Sale] X". AssociatedOffer is dereferenced only inside
                // the loop, so an empty list returns without touching it.
                if (IsDataConnector == false)
                {
                    foreach (var item in baseList)
                    {
                        returnList.Add("[" + AssociatedOffer!.Name + "] " + item);
                    }
                    return returnList;
                }
                else
                {
                    return baseList;
                }
            }
        }

        #endregion

        /// <summary>
        /// Children are assigned through their setters rather than their fields, so the forwarding
        /// handlers get attached. The operation is set to New only after the custom-audience
        /// template exists.
        /// </summary>
        private void Initialize()
        {
            Name = "Facebook Audience template";
            AudienceActionType = FacebookAudienceActionType.CustomAudience;
            CustomAudienceTemplate = new FacebookAudienceCustomAudienceTemplate();
            OfflineEventTemplate = new FacebookAudienceOfflineEventTemplate();

            CustomAudienceTemplate.CustomAudienceOperation = CustomAudienceMode.New;
        }

        /// <summary>
        /// Ignores which child property changed and reports any change as a change of the whole
        /// child template, then revalidates. OfflineEventTemplateChanged below does the same for
        /// the other child.
        /// </summary>
        private void CustomAudienceTemplateChanged(object? sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged("CustomAudienceTemplate");
            ValidationStateChanged();
        }

        private void OfflineEventTemplateChanged(object? sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged("OfflineEventTemplate");
            ValidationStateChanged();
        }
    }
}
