using System;
using System.Collections.Generic;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Shared.Globalization;
using PelneRex.Resonance.Process.Interactions.Offers;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Base for delivery templates; every hook here returns an empty or null result until a
    /// template type overrides it.
    /// </summary>
    public abstract class OfferTemplateBase : CommonObjectBase, IOfferTemplate
    {
        private Offer _associatedOffer;
        private bool _isActive;
        private bool _isDataConnectorOffer;

        /// <summary>
        /// Constructor
        /// </summary>
        protected OfferTemplateBase()
        {
            // New templates start active, so they are validated and returned by GetFirstTemplate.
            IsActive = true;
        }

        /// <summary>
        /// Returns the offer this offer template was loaded into.
        /// </summary>
        [ParentSerializorObject]
        public Offer AssociatedOffer
        {
            get
            {
                return _associatedOffer;
            }
            set
            {
                if (_associatedOffer == value) return;
                _associatedOffer = value;
                RaisePropertyChanged("AssociatedOffer");
            }
        }

        /// <summary>
        /// Returns the delivery type of this offer.
        /// </summary>
        public abstract DeliveryTypes DeliveryType { get; }

        /// <summary>
        /// Returns the delivery method type of this offer.
        /// </summary>
        public abstract string DeliveryMethod { get; }

        /// <summary>
        /// TRUE if this offer template is active; set via the serialization process
        /// </summary>
        [SerializorProperty("iA")]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                if (_isActive == value) return;
                _isActive = value;
                RaisePropertyChanged("IsActive");
                // Activation changes which validation issues apply, so validation reruns.
                ValidationStateChanged();
            }
        }

        public virtual string ContentDateFormat
        {
            get
            {
                // The standard .NET short date format string.
                return "d";
            }
        }

        /// <summary>
        /// TRUE if this offer is allowed to use data connector mode.
        /// </summary>
        [SerializorProperty("iDC")]
        public bool IsDataConnectorOffer
        {
            get
            {
                return _isDataConnectorOffer;
            }
            set
            {
                if (_isDataConnectorOffer == value) return;
                _isDataConnectorOffer = value;
                RaisePropertyChanged("IsDataConnectorOffer");
            }
        }

        /// <summary>
        /// Get a list of attributes and relationships used by this offer.
        /// </summary>
        /// <param name="dataflowDefinition"></param>
        /// <returns></returns>
        public virtual OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator qg)
        {
            return new OrderedCollection<ExportAttribute>();
        }

        public virtual List<IWebDynamicContent> GetRealtimeActiveDynamicContent()
        {
            return new List<IWebDynamicContent>();
        }

        public virtual List<DynamicContent> GetOutboundActiveDynamicContent()
        {
            return new List<DynamicContent>();
        }

        public virtual void SetTestSendDetails(TestSendDefinition testSendConfiguration, bool setDefaultSubjectParameters)
        {
        }

        public virtual bool IsDynamicContentSupport
        {
            get
            {
                return false;
            }
        }

        public virtual List<DynamicContentInstance> GetDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            isLimitedByMax = false;
            return new List<DynamicContentInstance>();
        }

        public virtual DynamicContentInstance GetDynamicContentSearchInstance()
        {
            return null;
        }

        public virtual void SetTemplateSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
        }

        public virtual List<ITextContent> TextContentList
        {
            get
            {
                return new List<ITextContent>();
            }
        }

        /// <summary>
        /// Gets the ITextContent item that should be displayed on the SmartAsset preview screen
        /// </summary>
        /// <returns></returns>
        public virtual ITextContent GetSmartAssetPreviewContent()
        {
            return null;
        }

        /// <summary>
        /// Sets any OfferContext property values specific to this OfferTemplate type
        /// </summary>
        public virtual void SetOfferContext(Workflow.OfferContext context, IChannel channel)
        {
        }
        /// <summary>
        /// Sets any OfferContext property values that are only known at runtime.
        /// </summary>
        public virtual void SetRuntimeOfferContext(Workflow.OfferContext context, IChannel channel)
        {
        }

        /// <summary>
        /// Gets the default channel for direct mail templates.
        /// </summary>
        public virtual Guid? DefaultChannelID
        {
            get
            {
                return null;
            }
        }

        public virtual List<PreviewParameter> GetNonContentPreviewParameters()
        {
            return new List<PreviewParameter>();
        }

        public virtual IAttribute ContactKeyOverride
        {
            get
            {
                return null;
            }
        }

        public virtual List<ActionChannelExecution> GetEmbeddedExecutionObjects()
        {
            return new List<ActionChannelExecution>();
        }

        /// <summary>
        /// Returns all applicable validation issues
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var ret = new List<string>();

                // Inactive templates report no issues at all, even a missing name.
                if (IsActive == false)
                {
                    return ret;
                }

                string name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    // A placeholder name is used so the message can still name the template.
                    name = PelneRex.Shared.Globalization.Shared.UnnamedTemplate;
                    ret.Add(ValidationIssue.NoNameProvidedForTemplate(name));
                }
                else if (Name.Length > 100)
                {
                    ret.Add(ValidationIssue.NameMustBeAMaximumOf100Characters(name));
                }

                return ret;
            }
        }

        /// <summary>
        /// Return a list of external content containers this template consumes.
        /// </summary>
        /// <returns>The list of content containers this template uses.</returns>
        public virtual List<IContentContainer> GetExternalContentContainers()
        {
            return new List<IContentContainer>();
        }

        /// <summary>
        /// This method is called related to personalize content insert. Given an instance of our execution object, fill in values that we need for processing.
        /// </summary>
        /// <param name="testSendDefinition"></param>
        /// <param name="processInstance"></param>
        public virtual void ProcessPersonalizeContentInsert(TestSendDefinition testSendDefinition, IProcessInstance processInstance)
        {
        }

        /// <summary>
        /// This method is called related to personalize content insert. Given the seed and other information, we return a list of calculated attributes based on the execution object details.
        /// </summary>
        /// <param name="actionInstance"></param>
        public virtual Dictionary<string, string> ProcessPersonalizeContentInsert(Seed seed, List<IAttribute> exportedAttributes, IActionInstanceChannelExecution actionInstance)
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// This method is called related to personalize content insert. Given the an offer filter and other information, we return a list of calculated attributes based on the execution object details.
        /// </summary>
        /// <param name="actionInstance"></param>
        public virtual List<IAttribute> ProcessPersonalizeContentInsert(SelectionRule offerFilter, IActionInstanceChannelExecution actionInstance)
        {
            return new List<IAttribute>();
        }

        /// <summary>
        /// Returns true if we support calculating personalize fields using the execution path (used for test send).
        /// </summary>
        public virtual bool HasPersonalizeContentInsert
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The list of parameters for the offer template.
        /// From 7.7 onwards, this is the preferred mechanism for parameters.
        /// </summary>
        public virtual ParameterList<IParameter> Parameters
        {
            get
            {
                // Base templates have no parameters; a new detached empty list is returned on each
                // call.
                return ParameterList<IParameter>.CreateDetached();
            }
        }

        /// <summary>
        /// Gets a value that indicates whether the Offer Template supports Data Connector audience list mode.
        /// </summary>
        public virtual bool IsDataConnectorAudienceListSupported
        {
            get
            {
                return false;
            }
        }
    }
}
