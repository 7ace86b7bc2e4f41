/*
 * Configures an API-delivered offline event template: the channel, whether to reuse an existing
 * OfflineEvent or create one named by OfflineEventName, an upload tag, and CustomerData rows
 * mapping field headers to attributes. Setters return early on an unchanged value, then notify and
 * mostly revalidate. CustomerData also moves its CollectionChanged handler from the old collection
 * to the new one, and that handler starts or stops edit-status monitoring of added or removed
 * rows. GetContentAttributeList adds the mapped attributes to the base export list, and
 * ValidationIssues appends row, event and upload-tag checks to the base messages.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [Localizable(true)]
    public class FacebookOfflineEventTemplate : OfferTemplateBase
    {
        /// <summary>
        /// SelectedChannelId is a Guid compared by value, and its setter does not revalidate.
        /// </summary>
        private Guid _selectedChannelId;

        /// <summary>
        /// The flag decides whether ValidationIssues requires a selected OfflineEvent (true) or a
        /// non-blank OfflineEventName (false).
        /// </summary>
        private bool _useExisting;

        private bool _assignToAdAccount;

        private List<OfflineEvent> _offlineEvents;

        private OfflineEvent _offlineEvent;

        private string _offlineEventDescription;

        private string _offlineEventName;

        private string _uploadTag;

        private bool _canDeleteField;

        /// <summary>
        /// The subscription to this collection's CollectionChanged event is managed only by the
        /// CustomerData setter.
        /// </summary>
        private ObservableCollection<OfflineEventData> _customerData;

        [SerializorProperty("sCid")]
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
                RaisePropertyChanged(nameof(SelectedChannelId));
            }
        }

        [SerializorProperty("uEx")]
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
                RaisePropertyChanged(nameof(UseExisting));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("aTad")]
        public bool AssignToAdAccount
        {
            get
            {
                return _assignToAdAccount;
            }
            set
            {
                if (_assignToAdAccount == value)
                {
                    return;
                }

                _assignToAdAccount = value;
                RaisePropertyChanged(nameof(AssignToAdAccount));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oLes")]
        public List<OfflineEvent> OfflineEvents
        {
            get
            {
                return _offlineEvents;
            }
            set
            {
                if (_offlineEvents == value)
                {
                    return;
                }

                _offlineEvents = value;
                RaisePropertyChanged(nameof(OfflineEvents));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oLe")]
        public OfflineEvent OfflineEvent
        {
            get
            {
                return _offlineEvent;
            }
            set
            {
                if (_offlineEvent == value)
                {
                    return;
                }

                _offlineEvent = value;
                RaisePropertyChanged(nameof(OfflineEvent));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oEd")]
        public string OfflineEventDescription
        {
            get
            {
                return _offlineEventDescription;
            }
            set
            {
                if (_offlineEventDescription == value)
                {
                    return;
                }

                _offlineEventDescription = value;
                RaisePropertyChanged(nameof(OfflineEventDescription));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("oEn")]
        public string OfflineEventName
        {
            get
            {
                return _offlineEventName;
            }
            set
            {
                if (_offlineEventName == value)
                {
                    return;
                }

                _offlineEventName = value;
                RaisePropertyChanged(nameof(OfflineEventName));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("uT")]
        public string UploadTag
        {
            get
            {
                return _uploadTag;
            }
            set
            {
                if (_uploadTag == value)
                {
                    return;
                }

                _uploadTag = value;
                RaisePropertyChanged(nameof(UploadTag));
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
                RaisePropertyChanged(nameof(CanDeleteField));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cData", PropogateSaveStatus = true)]
        public ObservableCollection<OfflineEventData> CustomerData
        {
            get
            {
                return _customerData;
            }
            set
            {
                if (_customerData == value)
                {
                    return;
                }

                // The handler is detached from the outgoing collection first; otherwise, edits to
                // a collection no longer held here would still run the handler and revalidate this
                // template.
                if (_customerData != null)
                {
                    _customerData.CollectionChanged -= CustomerData_CollectionChanged;
                }

                _customerData = value;
                // Null is accepted and leaves no collection subscribed; both ValidationIssues and
                // GetContentAttributeList handle a null CustomerData.
                if (_customerData != null)
                {
                    _customerData.CollectionChanged += CustomerData_CollectionChanged;
                }

                RaisePropertyChanged(nameof(CustomerData));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Name is set on the base class. No collection is created, so CustomerData starts null
        /// until it is assigned.
        /// </summary>
        public FacebookOfflineEventTemplate()
        {
            Name = "Facebook Offline Event template";
        }

        private void CustomerData_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove change monitoring. Replace, Move and Reset skip both loops but
            // still reach the two calls below, so every collection change propagates edit status
            // and revalidates.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (OfflineEventData entry in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(entry);
                }
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (OfflineEventData entry in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(entry);
                }
            }

            PropogateEditStatus();
            ValidationStateChanged();
        }

        public override DeliveryTypes DeliveryType => DeliveryTypes.Api;

        public override string DeliveryMethod => "Facebook Offline Event";

        /// <summary>
        /// The method starts from the base list and adds the FieldAttribute of each CustomerData
        /// row that has one, in row order. Rows without an attribute are skipped, and a null
        /// CustomerData returns the base list unchanged.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator qg)
        {
            var exports = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, qg);

            if (CustomerData != null)
            {
                var dataFieldsWithAttribute = CustomerData.Where(cdata => cdata.FieldAttribute != null).Select(cdata => cdata.FieldAttribute).ToList();
                ExportTemplate.AddNewExportAttributes(exports, dataFieldsWithAttribute);
            }

            return exports;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Each check below uses Any, so it adds at most one message however many rows
                // match. The ?. with == true pattern turns a null CustomerData into no message.
                var collection = base.ValidationIssues;

                // Headers are matched with ordinal, case-sensitive ==, so a row headed
                // "Event_Name" is not treated as this field.
                if (this.CustomerData?.Any(rec => rec.FieldHeader == "event_name" && rec.FieldAttribute == null) == true)
                {
                    collection.Add(PluginValidationIssue.PleaseProvideTheEventNameAttribute());
                }

                if (this.CustomerData?.Any(rec => rec.FieldHeader == "event_time" && rec.FieldAttribute == null) == true)
                {
                    collection.Add(PluginValidationIssue.PleaseProvideTheEventTimeAttribute());
                }

                // A mapped event_time attribute must be typed DateTime or Date; an attribute of
                // any other ColumnDataType adds this message.
                if (this.CustomerData?.Any(rec => rec.FieldHeader == "event_time"
                    && rec.FieldAttribute != null
                    && rec.FieldAttribute.DataType != ColumnDataType.DateTime
                    && rec.FieldAttribute.DataType != ColumnDataType.Date) == true)
                {
                    collection.Add(PluginValidationIssue.PleaseProvideADatetimeAttributeToEventTimeField());
                }

                // These three checks split custom rows by whether the attribute and the name are
                // present: attribute without name, name without attribute, or neither. Only a row
                // with both passes, and IsNullOrEmpty lets a name made of spaces count as given.
                if (this.CustomerData?.Any(rec => rec.IsCustomData && rec.FieldAttribute != null && string.IsNullOrEmpty(rec.FieldName)) == true)
                {
                    collection.Add(PluginValidationIssue.PleaseProvideTheFieldNameForCustomData());
                }

                if (this.CustomerData?.Any(rec => rec.IsCustomData && rec.FieldAttribute == null && !string.IsNullOrEmpty(rec.FieldName)) == true)
                {
                    collection.Add(PluginValidationIssue.PleaseProvideTheAttributeForCustomData());
                }

                if (this.CustomerData?.Any(rec => rec.IsCustomData && rec.FieldAttribute == null && string.IsNullOrEmpty(rec.FieldName)) == true)
                {
                    collection.Add(PluginValidationIssue.FieldNameAndAttributeIsMissingForACustomDataField());
                }

                // UseExisting decides which of these two applies: a new event needs a non-blank
                // name, and an existing one needs a selected OfflineEvent.
                if (this.UseExisting == false && string.IsNullOrWhiteSpace(OfflineEventName))
                {
                    collection.Add(PluginValidationIssue.PleaseProvideTheOfflineEventName());
                }

                if (this.UseExisting == true && OfflineEvent == null)
                {
                    collection.Add(PluginValidationIssue.NoOfflineEventIsSelected());
                }

                // The upload tag is required in both modes.
                if (string.IsNullOrWhiteSpace(UploadTag))
                {
                    collection.Add(PluginValidationIssue.PleaseProvideTheUploadTag());
                }

                return collection;
            }
        }
    }
}
