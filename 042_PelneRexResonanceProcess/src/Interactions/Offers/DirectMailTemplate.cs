/*
 * Models a direct mail offer template that holds digital content items and an ordered list of
 * export attributes. Changes to either collection mark the template edited. Attribute-list changes
 * also trigger revalidation, as do Gap or Length edits on attributes created through AddAttribute.
 * Non-dynamic content items are exposed as object attachments, callers receive the live attribute
 * collection, and validation gathers each attribute's issues prefixed with the template name.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Process.Dataflow;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Parameter;
using System.Collections.Specialized;
using System.ComponentModel;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Globalization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class DirectMailTemplate : OfferTemplateBase
    {
        /// <summary>
        /// Holds the content items; the Content setter keeps the collection-changed subscription on
        /// whichever collection is current.
        /// </summary>
        private ObservableCollection<IDigitalContentWithAttrbutes> _content;
        private OrderedCollection<ExportAttribute> _attributes;

        public DirectMailTemplate()
        {
            Attributes = new OrderedCollection<ExportAttribute>();
            // Both collections are assigned through their properties, so the constructor's empty
            // collections get the change handlers.
            Content = new ObservableCollection<IDigitalContentWithAttrbutes>();
            Name = "Direct mail template";
        }

        /// <summary>
        /// Gets the delivery type of the offer
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get { return DeliveryTypes.Direct; }
        }

        [SerializorProperty("cn", IsDynamic = true)]
        public ObservableCollection<IDigitalContentWithAttrbutes> Content
        {
            get { return _content; }
            set
            {
                if (_content == value)
                    return;

                if (_content != null)
                {
                    _content.CollectionChanged -= _Content_CollectionChanged;
                }

                _content = value;

                if (_content != null)
                {
                    _content.CollectionChanged += _Content_CollectionChanged;
                }

                RaisePropertyChanged("Content");
            }
        }

        #region Template

        /// <summary>
        /// Gets a list of attachments to this serializor
        /// </summary>
        public override List<ISerializor> ObjectAttachments
        {
            // Dynamic content items are left out, so content A non-dynamic, B dynamic, C
            // non-dynamic yields A and C.
            get
            {
                List<ISerializor> output = new List<ISerializor>();

                foreach (var attachment in _content)
                {
                    if (!attachment.IsDynamic)
                    {
                        output.Add(attachment);
                    }
                }

                return output;
            }
        }

        
        /// <summary>
        /// Content changes only mark the template edited; unlike attribute changes, they do not
        /// re-run validation.
        /// </summary>
        void _Content_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
        }

        [SerializorProperty("attr", PropogateSaveStatus = true)]
        public OrderedCollection<ExportAttribute> Attributes
        {
            get { return _attributes; }
            set
            {
                if (_attributes == value)
                    return;

                if (_attributes != null)
                {
                    _attributes.CollectionChanged -= new NotifyCollectionChangedEventHandler(_Attributes_CollectionChanged);
                }

                _attributes = value;

                if (_attributes != null)
                {
                    _attributes.CollectionChanged += new NotifyCollectionChangedEventHandler(_Attributes_CollectionChanged);
                }

                RaisePropertyChanged("Attributes");
            }
        }

        void _Attributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Gets a collection of attributes that will be passed to an executor.
        /// </summary>
        /// <param name="defaultResolutionLevel"></param>
        /// <param name="dataflowDefinition"></param>
        /// <param name="QG"></param>
        /// <returns></returns>
        public override OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator QG)
        {
            // Returns the template's own collection rather than a copy, so any change a caller
            // makes to it changes the template and fires its collection handler; the arguments are
            // not used.
            return Attributes;
        }

        /// <summary>
        /// Return an ExportAttribute based on a given attribute
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public ExportAttribute AddAttribute(IAttribute attribute)
        {
            // Attributes is passed to ExportTemplate.AddNewExportAttribute and its result is
            // returned; the property handler below is attached only to attributes created through
            // this method.
            ExportAttribute eAttr = ExportTemplate.AddNewExportAttribute(Attributes, attribute, false);

            eAttr.PropertyChanged += eAttr_PropertyChanged;

            return eAttr;
        }

        /// <summary>
        /// Only Gap and Length changes revalidate the template; every other property change is
        /// ignored here.
        /// </summary>
        void eAttr_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Gap":
                case "Length":
                    ValidationStateChanged();
                    break;

                default: break;
            }
        }

        #endregion Template

        #region Generate Offer

        public override string DeliveryMethod
        {
            get { return "Direct Mail"; }
        }

        #endregion Generate Offer

        #region Validation

        /// <summary>
        /// All Validation issues bubble up and group together here
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> lResults = base.ValidationIssues;
                var tempName = Name;
                // Falls back to the localized unnamed direct mail template text when Name is null
                // or empty, so each message still carries a bracketed prefix, such as '[Direct
                // mail template] ...' for the default name.
                if(string.IsNullOrEmpty(Name)) { tempName = PelneRex.Shared.Globalization.Shared.UnnamedDirectMailTemplate; }

                // No anonymous-database check is made here; only each attribute's own issues are
                // added.
                foreach (ExportAttribute eAttr in _attributes)
                {
                    foreach (string sStr in eAttr.ValidationIssues)
                    {
                        lResults.Add(string.Format("[{0}] {1}", tempName, sStr));
                    }
                }

                return lResults;
            }
        }


        #endregion Validation
    }
}
