/*
 * Models an offer whose delivery is a data transfer, holding an ordered list of export attributes
 * and two audience-list strings on top of the template behaviour of its base class. Changes to the
 * attribute collection or to either audience-list string raise property-change, edit-status and
 * validation notifications so hosts stay in step. When the offer is used, parameters are merged
 * from each attribute that has a source attribute, and the attribute list is handed out as clones.
 * Validation flags attributes from anonymous databases and prefixes each child issue with the
 * offer's name. Data connector audience lists are fetched only through an overridable hook, gated
 * by a support flag.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Shared.Exceptions;
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class DataTransferOffer : OfferTemplateBase
    {
        /// <summary>
        /// Backing list for Attributes; the setter moves the CollectionChanged subscription from
        /// the old list to the new one, so only the current list drives notifications.
        /// </summary>
        private OrderedCollection<ExportAttribute> _attributes;
        private string _selectedAudienceList;
        private string _newAudienceList;

        public DataTransferOffer()
        {
            // Assigning through the property rather than the field attaches the collection-changed
            // handler to the initial empty list.
            Attributes = new OrderedCollection<ExportAttribute>();
            Name = "Data transfer offer";
        }

        public override string DeliveryMethod
        {
            get
            {
                return "Data Transfer";
            }
        }

        public override DeliveryTypes DeliveryType
        {
            get 
            {
                return DeliveryTypes.DirectNonFulfillment; 
            }
        }

        /// <summary>
        /// The base returns an empty label; subclasses that support data connector audience lists
        /// can override it.
        /// </summary>
        public virtual string DataConnectorAudienceListLabel
        {
            get {
                return String.Empty;
            }
        }

        [SerializorProperty("attrs", PropogateSaveStatus = true)]
        /// <summary>
        /// Gets or sets a collection of attributes that will be passed to the channel
        /// </summary>
        public OrderedCollection<ExportAttribute> Attributes
        {
            get { return _attributes; }
            set
            {
                // Assigning the same instance returns early, so no handler is detached and
                // reattached and no change is raised.
                if (_attributes == value)
                    return;

                if (_attributes != null)
                {
                    _attributes.CollectionChanged -= _Attributes_CollectionChanged;
                }

                _attributes = value;

                if (_attributes != null)
                {
                    _attributes.CollectionChanged += _Attributes_CollectionChanged;
                }

                RaisePropertyChanged("Attributes");
            }
        }

        [SerializorProperty("aAl")]
        public string SelectedAudienceList
        {
            get
            {
                return _selectedAudienceList;
            }
            set
            {
                // Equal strings return early; a real change raises both the property notification
                // and a validation-state change.
                if (_selectedAudienceList == value)
                    return;

                _selectedAudienceList = value;
                RaisePropertyChanged("SelectedAudienceList");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("nAl")]
        public string NewAudienceList
        {
            get
            {
                return _newAudienceList;
            }
            set
            {
                if (_newAudienceList == value)
                    return;

                _newAudienceList = value;
                RaisePropertyChanged("NewAudienceList");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Any change to the list marks the offer edited and revalidates it. Added attributes are
        /// then hooked so their own edit and validation events bubble up, and removed ones are
        /// unhooked; other actions such as replace or reset only raise the two notifications.
        /// </summary>
        private void _Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ExportAttribute eAttr in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(eAttr);
                    MonitorChildObjectValidationStatusEvents(eAttr);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (ExportAttribute eAttr in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(eAttr);
                    UnmonitorChildObjectValidationStatusEvents(eAttr);
                }
            }
        }

        #region Template

        public override ParameterList<IParameter> Parameters
        {
            get
            {
                // Starts from the base parameters and appends each attribute's parameters; for two
                // attributes carrying parameters P1 and P2, the result is the base list plus P1
                // and P2.
                ParameterList<IParameter> plist = base.Parameters;

                foreach (ExportAttribute eAttr in _attributes)
                {
                    if (eAttr.Attribute != null)    // Custom MergeData Attribute check
                        plist.AddRange(eAttr.Attribute.Parameters, true);
                }

                return plist;
            }
        }

        /// <summary>
        /// Returns a new collection of clones in the same order, so callers can edit the list
        /// without touching the offer's attributes; the resolution, audience definition and query
        /// generator arguments are not used.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator queryGenerator)
        {
            OrderedCollection<ExportAttribute> import = new OrderedCollection<ExportAttribute>();

            foreach (ExportAttribute eAttr in Attributes)
                import.Add(eAttr.Clone());

            return import;
        }

        #endregion Template

        #region logic

        /// <summary>
        /// Gets the list of data connector audience lists.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public List<string> GetDataConnectorAudienceLists(IChannel channel)
        {
            // When the offer does not support data connector audience lists, an empty list is
            // returned and the virtual retrieval hook is never called.
            if (!IsDataConnectorAudienceListSupported)
            {
                return new List<string>();
            }

            return RetrieveDataConnectorAudienceLists(channel);
        }

        /// <summary>
        /// The default hook yields no lists; overrides supply the channel-specific lookup.
        /// </summary>
        protected virtual List<string> RetrieveDataConnectorAudienceLists(IChannel channel)
        {
            return new List<string>();
        }

        /// <summary>
        /// Return a ExportAttribute for the given attribute, adding it to the offer
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public ExportAttribute AddAttribute(IAttribute attribute)
        {
            // Attributes whose IsSupportedInCAL is false are rejected with a user exception before
            // any export attribute is created.
            if (!attribute.IsSupportedInCAL)
            {
                throw InteractionsUserException.AttributeIsNotOfAValidTypeToAddToOffer();
            }

            // The export attribute is created by ExportTemplate.AddNewExportAttribute against
            // Attributes, then its exported name is set to the source attribute's name, so an
            // attribute named Email exports as Email.
            ExportAttribute eAttr = ExportTemplate.AddNewExportAttribute(Attributes, attribute, true);
            eAttr.ExportedAttributeName = attribute.Name;

            return eAttr;
        }

        #endregion logic

        #region Validation

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> lResults = base.ValidationIssues;
                var tempName = Name;
                // Messages are prefixed with the offer name, or with the localized
                // unnamed-template text when Name is null or empty.
                if (string.IsNullOrEmpty(Name)) { tempName = PelneRex.Shared.Globalization.Shared.UnnamedTemplate; }

                // With no attributes, only the base issues are returned.
                if (!_attributes.Any()) { return lResults; }

                foreach (ExportAttribute eAttr in _attributes)
                {

                    // The null-conditional check treats an export attribute without a source
                    // Attribute as not anonymous, so it adds no anonymous-database issue but still
                    // contributes its own issues.
                    if (eAttr.Attribute?.IsAnonymousDB ?? false)
                    {
                        lResults.Add(string.Format("[{0}] The attribute '{1}' is from an anonymous database and cannot be used in a data transfer offer", tempName, eAttr.Attribute.Name));
                    }

                    foreach (string sStr in eAttr.ValidationIssues)
                    {
                        // For an offer named Spring list and a child issue Length missing, this
                        // adds '[Spring list] Length missing'.
                        lResults.Add(string.Format("[{0}] {1}", tempName, sStr));
                    }
                }

                return lResults;
            }
        }

        #endregion Validation
    }
}
