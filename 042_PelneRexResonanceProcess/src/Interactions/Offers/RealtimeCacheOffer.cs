/*
 * A realtime-cache offer whose content is a user-chosen collection of export attributes, and whose
 * delivery type is fixed to Direct. The Attributes setter and its CollectionChanged handler keep
 * each attribute's edit and validation monitoring in step with the collection. Parameters,
 * GetContentAttributeList, GetAttributes and ValidationIssues all derive their results from that
 * same collection. AddAttribute is the guarded entry point for new attributes.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class RealtimeCacheOffer : OfferTemplateBase, ICachedAttributeContainer
    {
        #region Constructors

        /// <summary>
        /// Attributes is assigned through its setter, so the CollectionChanged handler is attached
        /// before any attribute is added.
        /// </summary>
        public RealtimeCacheOffer()
        {
            Attributes = new OrderedCollection<ExportAttribute>();
            Name = "Realtime cache offer";
        }

        #endregion

        #region DeliveryType

        public override string DeliveryMethod => "Realtime Cache";
        /// <summary>
        /// Fixed to Direct, so base validation applies the Direct delivery rules.
        /// </summary>
        public override DeliveryTypes DeliveryType => DeliveryTypes.Direct;

        #endregion

        #region Attributes

        private OrderedCollection<ExportAttribute> _attributes;
        [SerializorProperty("attr", PropogateSaveStatus = true)]
        public OrderedCollection<ExportAttribute> Attributes
        {
            set
            {
                if (_attributes == value)
                {
                    return;
                }
                if (_attributes != null)
                {
                    _attributes.CollectionChanged -= _Attributes_CollectionChanged;
                }
                _attributes = value;
                if (_attributes != null)
                {
                    _attributes.CollectionChanged += _Attributes_CollectionChanged;
                }
                RaisePropertyChanged(nameof(Attributes));
            }
            get => _attributes;
        }

        /// <summary>
        /// Edit and validation state are propagated before the monitoring is adjusted. Only Add and
        /// Remove change the monitoring, and other actions only propagate.
        /// </summary>
        private void _Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var attr in e.NewItems.Cast<ExportAttribute>())
                {
                    MonitorChildObjectEditStatusEvents(attr);
                    MonitorChildObjectValidationStatusEvents(attr);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var attr in e.OldItems.Cast<ExportAttribute>())
                {
                    UnmonitorChildObjectEditStatusEvents(attr);
                    UnmonitorChildObjectValidationStatusEvents(attr);
                }
            }
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Adds the parameters of every export entry that has an Attribute to the base list.
        /// Entries whose Attribute is null contribute nothing.
        /// </summary>
        public override ParameterList<IParameter> Parameters
        {
            get
            {
                var result = base.Parameters;

                foreach (var term in _attributes)
                {
                    if (term.Attribute != null)
                    {
                        result.AddRange(term.Attribute.Parameters, true);
                    }
                }

                return result;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a new collection holding a clone of each stored entry, in the same order, so
        /// callers never receive the instances held in Attributes. The three arguments are not
        /// used.
        /// </summary>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(
            IDatabaseResolution defaultResolutionLevel,
            IAudienceDefinition dataflowDefinition,
            IQueryGenerator QG)
        {
            var mainList = new OrderedCollection<ExportAttribute>();
            foreach (var exp in Attributes)
            {
                mainList.Add(exp.Clone());
            }
            return mainList;
        }

        /// <summary>
        /// Throws when the attribute is not supported in CAL. Otherwise it creates the export entry
        /// through ExportTemplate.AddNewExportAttribute on Attributes and sets the exported name to
        /// the attribute's own name.
        /// </summary>
        public ExportAttribute AddAttribute(Resonance.Attribute.IAttribute attribute)
        {
            if (!attribute.IsSupportedInCAL)
            {
                throw InteractionsUserException.AttributeIsNotOfAValidTypeToAddToOffer();
            }

            var exportAttribute = ExportTemplate.AddNewExportAttribute(
                Attributes, attribute, true);

            exportAttribute.ExportedAttributeName = attribute.Name;
            return exportAttribute;
        }

        /// <summary>
        /// Pairs each entry's Attribute with its ID, in collection order, producing the decision
        /// attributes.
        /// </summary>
        public OrderedCollection<DatabaseDecisionAttribute> GetAttributes()
        {
            var list = new OrderedCollection<DatabaseDecisionAttribute>();
            foreach (var attr in Attributes)
            {
                list.Add(new DatabaseDecisionAttribute
                {
                    Attribute = attr.Attribute,
                    ID = attr.ID
                });
            }
            return list;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Each issue is tagged with the template name, and an empty name falls back to the unnamed
        /// label. For example, a child issue X in a template named Offers becomes "[Offers] X". An
        /// empty collection yields only the at-least-one-attribute issue. Otherwise an attribute
        /// from an anonymous database adds its own issue, and each entry's issues are prefixed and
        /// appended.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issueList = base.ValidationIssues;
                var name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = PelneRex.Shared.Globalization.Shared.UnnamedTemplate;
                }

                if (!_attributes.Any())
                {
                    issueList.Add(PelneRex.Shared.Validation.ValidationIssue.PleaseAddAtLeastOneAttribute(name));
                }
                else
                {
                    foreach (var attribute in _attributes)
                    {
                        if (attribute.Attribute != null && attribute.Attribute.IsAnonymousDB)
                        {
                            issueList.Add(ValidationIssue
                                .AttributeIsFromAnAnonymousDatabaseAndCannotBeUsedInARealtimeCacheOfferWithFormat(name,
                                    attribute.Attribute.Name));
                        }
                        foreach (var issue in attribute.ValidationIssues)
                        {
                            issueList.Add($"[{name}] {issue}");
                        }
                    }
                }
                return issueList;
            }
        }

        #endregion
    }
}
