/*
 * Holds the settings for an operational fulfillment step that ends a workflow: an audience
 * (dataflow) definition, a delivery channel, an offer, a realtime rule, metadata overrides and a
 * send-address override. Most setters record an undo/redo entry, raise property-change
 * notification and re-run validation, so changes through the properties stay undoable and keep
 * validation current. ActivityOnlyValidationIssues checks how these settings combine, and
 * RuntimeSessionIssues_Internal adds checks against the live channel. Metadata overrides are saved
 * as "m" elements in PropertiesXML. On load they are rebuilt from the current dataflow
 * definition's default metadata, so an override whose name is not in that metadata is dropped.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    public class OperationalTriggerActivity : InteractionActivityBase, IFulfillmentActivityContainer, IFulfillmentActivity
    {
        #region Constructor

        /// <summary>
        /// Both assignments go through their property setters. Offer history changes from false to
        /// true, so that setter runs its full path. The overrides collection gets its event
        /// handlers and undo/redo hooked from the start.
        /// </summary>
        public OperationalTriggerActivity()
        {
            this.IsOfferHistoryEnabled = true;
            this.MetadataOverides = new MetaItems();
        }

        #endregion

        #region Implements IWorfklowActivity

        /// <summary>
        /// These three overrides are fixed: this activity is always a valid end of a workflow,
        /// always an end activity, and always reports asset outputs.
        /// </summary>
        public override bool IsValidEndActivity
        {
            get
            {
                return true;
            }
        }

        public override bool IsEndActivity
        {
            get
            {
                return true;
            }
        }

        public override bool HasAssetOutputs
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region IsSupressOfferHistory (Persistance Layer)

        bool _isOfferHistoryEnabled;

        [SerializorProperty("iOHE")]
        public bool IsOfferHistoryEnabled
        {
            get
            {
                return _isOfferHistoryEnabled;
            }
            set
            {
                // The guard means assigning the current value does nothing: no undo entry, no
                // notification and no revalidation.
                if (_isOfferHistoryEnabled != value)
                {
                    // The undo lambda writes back through this same setter, so an undo or redo
                    // replays the notification and revalidation below.
                    AddUndoRedoAction(
                        "mode",
                        x => IsOfferHistoryEnabled = x,
                        _isOfferHistoryEnabled,
                        value);
                    _isOfferHistoryEnabled = value;
                    RaisePropertyChanged("IsOfferHistoryEnabled");
                    ValidationStateChanged();

                    // Other workflows of the same interaction whose InputAssociation is this
                    // workflow's Association have every activity revalidated, so a change to this
                    // flag shows up in those workflows too. The ToList snapshot means the loop
                    // walks a fixed list even if the association collection changes during the
                    // callbacks.
                    if (Workflow != null && 
                        Workflow.Interaction != null &&
                        Workflow.Association != null)
                    {
                        foreach (var wflow in Workflow.Interaction.WorkflowAssociationsCollection.Where(wflow => wflow.InputAssociation == Workflow.Association).ToList())
                        {
                            if (wflow.Workflow != null)
                            {
                                foreach (var activity in wflow.Workflow.Activities)
                                {
                                    activity.ValidationStateChanged();
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region DataflowDefinition (Persistance Layer)

        IAudienceDefinition _DataflowDefinition;

        [SerializorProperty("dfD", IsUpdatableFromSession = true)]
        public IAudienceDefinition DataflowDefinition
        {
            get
            {
                return this._DataflowDefinition;
            }
            set
            {
                // The property type is an interface, so != is a reference comparison. Reassigning
                // a different object with equal content still counts as a change.
                if (this._DataflowDefinition != value)
                {
                    AddUndoRedoAction(
                        "audience definition",
                        x => DataflowDefinition = x,
                        _DataflowDefinition,
                        value);
                    this._DataflowDefinition = value;
                    RaisePropertyChanged("DataflowDefinition");
                    ValidationStateChanged();
                }
            }
        }

        #endregion

        #region ChannelID (Persistance Layer)

        IChannelDataflow _Channel;

        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public IChannelDataflow Channel
        {
            get
            {
                return this._Channel;
            }
            set
            {
                if (this._Channel != value)
                {
                    // A detach notice is sent only when the activity belongs to a workflow and is
                    // not being deserialized. It is sent when the channel is cleared, or when an
                    // existing channel is replaced by one with a different ID. Example: null to
                    // channel A sends nothing, A to a new object with A's ID sends nothing, A to B
                    // sends the notice. The notice goes out before the field changes, so the
                    // workflow still sees the old channel.
                    if (this.Workflow != null &&
                        !this.IsDeserializing)
                    {
                        if (value == null || ((_Channel != null) && (value != null) && (!IsDeserializing) && _Channel.ID != value.ID))
                        {
                            this.Workflow.OnActivityDetached(this);
                        }
                    }

                    AddUndoRedoAction(
                        "channel",
                        x => Channel = x,
                        _Channel,
                        value);
                    this._Channel = value;
                    RaisePropertyChanged("Channel");
                    ValidationStateChanged();
                }
            }
        }

        #endregion

        #region Offer (Persistance Layer)

        Offer _Offer;

        [SerializorProperty("ofr", IsDynamic = true)]
        public Offer Offer
        {
            get
            {
                return this._Offer;
            }
            set
            {
                if (this._Offer != value)
                {
                    // The OnSave handler moves with the offer. The old offer is unhooked before
                    // the swap and the new one hooked after, so only the current offer's saves
                    // trigger revalidation here.
                    if (this._Offer != null)
                    {
                        this._Offer.OnSave -= _Offer_OnSave;
                    }

                    AddUndoRedoAction(
                        "offer",
                        x => Offer = x,
                        _Offer,
                        value);
                    this._Offer = value;

                    if (this._Offer != null)
                    {
                        this._Offer.OnSave += _Offer_OnSave;
                    }

                    RaisePropertyChanged("Offer");
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Offer validity and its templates are read by ActivityOnlyValidationIssues, so saving the
        /// offer refreshes this activity's validation state.
        /// </summary>
        private void _Offer_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        #endregion

        #region Xml

        /// <summary>
        /// Returning null for both the namespace and the node name leaves XML naming to the base
        /// class. SubTypeName is also reported as the Type in GetActivityInfo.
        /// </summary>
        protected override XNamespace DefaultNamespace
        {
            get
            {
                return null;
            }
        }

        protected override string NodeName
        {
            get
            {
                return null;
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "Operational";
            }
        }

        #endregion

        #region AND/NOT Webwidget Criteria (Persistance Layer)

        IRule _RealtimeRule;

        [SerializorProperty("rR", IsDynamic = true)]
        public IRule RealtimeRule
        {
            get
            {
                return this._RealtimeRule;
            }
            set
            {
                // Unlike the other settings, changing the rule does not call
                // ValidationStateChanged, because none of the validation below reads it.
                if (this._RealtimeRule != value)
                {
                    AddUndoRedoAction(
                        "qualification rule",
                        x => RealtimeRule = x,
                        _RealtimeRule,
                        value);
                    this._RealtimeRule = value;
                    RaisePropertyChanged("RealtimeRule");
                }
            }
        }

        #endregion

        #region MetaData (In-memory Layer)

        /// <summary>
        /// This is null whenever no dataflow definition is set.
        /// </summary>
        public MetaItems? DefaultMetaData
        {
            get
            {
                return _DataflowDefinition?.DefaultMetadata;
            }
        }

        protected MetaItems _MetadataOverides;
        public MetaItems MetadataOverides
        {
            get
            {
                return _MetadataOverides;
            }

            set
            {
                // The old collection is unhooked before the new one is hooked, so a replaced
                // collection can no longer mark this activity edited or trigger revalidation.
                // Swapping the whole collection adds no undo entry. Edits inside it are tracked
                // through InitializeUndoRedo. Assigning null leaves no handlers attached.
                if (value != _MetadataOverides)
                {
                    if (_MetadataOverides != null)
                    {
                        _MetadataOverides.CollectionChanged -= MetadataOverides_CollectionChanged;
                        _MetadataOverides.OnEdit -= MetadataOverides_OnEdit;
                        _MetadataOverides.PropertyChanged -= MetadataOverides_PropertyChanged;
                    }

                    _MetadataOverides = value;

                    if (_MetadataOverides != null)
                    {
                        _MetadataOverides.InitializeUndoRedo(this, "metadata overrides", true, true);
                        _MetadataOverides.CollectionChanged += MetadataOverides_CollectionChanged;
                        _MetadataOverides.OnEdit += MetadataOverides_OnEdit;
                        _MetadataOverides.PropertyChanged += MetadataOverides_PropertyChanged;
                    }

                    RaisePropertyChanged("MetadataOverides");
                }
            }
        }

        public MetaItems? MetaData
        {
            get
            {
                // A new result is built on every read: the definition's DefaultMetadata is passed
                // through Copy, then AddOverrides applies the overrides collection. It is null
                // without a definition. Any exception is passed to HandleException and then
                // rethrown.
                try
                {
                    if (this._DataflowDefinition == null) return null;
                    return this._DataflowDefinition.DefaultMetadata.Copy().AddOverrides(this._MetadataOverides);
                }
                catch (Exception ex)
                {
                    ex.HandleException();
                    throw;
                }
            }
        }

        /// <summary>
        /// Adding or removing an override both marks the activity edited and revalidates it,
        /// because required-value checks depend on the set of items.
        /// </summary>
        private void MetadataOverides_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();
        }

        private void MetadataOverides_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only changes to ValidationIssues matter here, since those issues are copied into
            // this activity's own list. Other property changes on the collection are ignored.
            if (e.PropertyName == "ValidationIssues")
            {
                ValidationStateChanged();
            }
        }

        private void MetadataOverides_OnEdit(object? sender, EventArgs e)
        {
            // An edit inside an item marks the activity edited but does not revalidate.
            // Revalidation comes through CollectionChanged or the ValidationIssues property
            // change.
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Save status is pushed down to the overrides collection as well, so its edit state is
        /// cleared together with the activity's.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            if (_MetadataOverides != null)
            {
                _MetadataOverides.PropogateSaveStatus();
            }
        }

        #endregion

        #region Offers (In-memory Layer)

        public bool IsCurrentChannelSupportedByOffer(Offer? offer)
        {
            // This is true only when both the offer and the channel are set and the offer supports
            // the channel's delivery method. Example: offer supports Email and SMS with an SMS
            // channel gives true. With no channel it gives false.
            return ((offer != null) && (_Channel != null) && (offer.GetSupportedDeliveryMethods().Contains(_Channel.DeliveryMethod)));
        }

        /// <summary>
        /// Walks through all Offer Templates, and looks for the Delivery Channel with the same type that's
        /// also marked as 'Default' - this sets the channel dataflow as a default based on this lookup.
        /// </summary>
        public void UpdateChannelDefaults(Channels.Channels channels)
        {
            try
            {
                if (_Offer == null) return;

                // Templates are checked in list order. For each template, a default channel with
                // the same delivery method is preferred, otherwise the first channel with that
                // method is used. The first template with any match decides, and the loop stops.
                // Example: templates [Email, SMS], with no Email channel and SMS channels S1 and
                // S2 where S2 is default, selects S2. If nothing matches, Channel is left
                // unchanged.
                foreach (var offer in _Offer.OfferTemplateList)
                {
                    var match = channels.Where(ch => ch.DeliveryMethod == offer.DeliveryMethod && ch.IsDefault && ch is IChannelDataflow).Select(ch => (IChannelDataflow)ch).FirstOrDefault();
                    if (match == null)
                    {
                        match = channels.Where(ch => ch.DeliveryMethod == offer.DeliveryMethod && ch is IChannelDataflow).Select(ch => (IChannelDataflow)ch).FirstOrDefault();
                    }
                    if (match != null)
                    {
                        // Assigning through the property, not the field, means a channel switch
                        // may send the workflow detach notice and is recorded for undo.
                        this.Channel = match;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        #endregion

        #region Implement GetActivityInfo

        protected override IActivityInfo GetActivityInfo(WorkflowInstanceStatus defaultStatus, int workflowAssociationInstanceID)
        {
            // This activity is reported as a non-interactive fulfillment with no log or results,
            // and it is never a child action.
            return new ActivityInfoInteraction
            {
                ActivityID = this.ID,
                Status = defaultStatus,
                Name = this.Name,
                WorkflowAssociationInstanceID = workflowAssociationInstanceID,
                IsInteractive = false,
                HasLog = false,
                HasResults = false,
                Type = this.SubTypeName,
                IsChildAction = false,
                IsFulfillment = true,
                AssemblyQualifiedName = this.GetType().AssemblyQualifiedName,
            };
        }

        #endregion
        #region IFulfillmentActivityContainer Members

        public List<IFulfillmentActivity> FulfillmentActvities
        {
            get
            {
                // A new one-item list holding this activity is returned on every read, so changes
                // made by callers are not kept.
                return new List<IFulfillmentActivity>()
                {
                    this
                };
            }
        }

        public void BuildParentChainedFulfilmentActivities(List<IFulfillmentActivityContainer> activities, bool inputWorkflowsOnly)
        {
            // Nothing here.  Though we DO have an fulfillment, we don't support parent chaining.
            // The point is, you can only bubble up to a master-slave workflow IF this activity
            // is set to an audience definition that allows it.
        }

        public List<FulfillmentStateItem> GetAllStates()
        {
            // States are collected from three sources in a fixed order. First come the channel's
            // fulfillment states, with the channel name as category. Next come each web adaptor's
            // states, with the adaptor name. Last come the custom states, with the custom state
            // set's name. With no channel the list is empty.
            List<FulfillmentStateItem> bla = new List<FulfillmentStateItem>();

            if (this._Channel != null)
            {
                foreach (var ws in this._Channel.ChannelFulfillmentStates.GetAllStates())
                {
                    var ws2 = ws as IFulfillmentState;
                    if (ws2 != null)
                    {
                        bla.Add(new FulfillmentStateItem
                        {
                            FulfillmentState = ws2,
                            Category = this._Channel.Name
                        });
                    }
                }

                if (this._Channel.WebAdaptors != null)
                {
                    foreach (var wa in this._Channel.WebAdaptors)
                    {
                        if (wa.FulfillmentStates != null)
                        {
                            // Here the foreach casts each state to IFulfillmentState. A state of
                            // another type raises InvalidCastException, while the other two loops
                            // skip it with an "as" check.
                            foreach (IFulfillmentState ws in wa.FulfillmentStates.GetAllStates())
                            {
                                bla.Add(new FulfillmentStateItem
                                {
                                    FulfillmentState = ws,
                                    Category = wa.Name
                                });
                            }
                        }
                    }
                }

                if (this._Channel.CustomStates != null)
                {
                    foreach (var ws in this._Channel.CustomStates.GetAllStates())
                    {
                        var ws2 = ws as IFulfillmentState;
                        if (ws2 != null)
                        {
                            bla.Add(new FulfillmentStateItem
                            {
                                FulfillmentState = ws2,
                                Category = this._Channel.CustomStates.Name
                            });
                        }
                    }
                }
            }

            return bla;
        }

        /// <summary>
        /// This intentionally does nothing: no offer context is passed on from this activity.
        /// </summary>
        public void PassOfferContext(OfferContext context, List<IInteractionActivity> activities)
        {
        }

        #endregion

        #region Implement ValidationIssues (In-memory Layer)

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                // Offer history must have a schema selected
                if (this._isOfferHistoryEnabled && this._DataflowDefinition == null)
                {
                    issues.Add(ValidationIssue.PleaseSelectAnAudienceDefinition());
                }
                else if (this._isOfferHistoryEnabled && !this._DataflowDefinition.IsOperationalDataflowDefinition)
                {
                    issues.Add(ValidationIssue.AudienceDefinitionIsNotValidForQueueListenerWorkflows());
                }

                // Offer history must have a channel.
                if (this._Channel == null)
                {
                    issues.Add(ValidationIssue.PleaseConfigureAChannel());
                }
                else if (!this._Channel.IsListenerActivitySupported)
                {
                    issues.Add(ValidationIssue.SelectedChannelDoesNotSupportQueueActivities());
                }
                else if (this._Channel.RequiresTemplate && this._Offer == null)
                {
                    issues.Add(ValidationIssue.PleaseConfigureAnOfferThatSupportsTheSelectedChannel());
                }
                else if (this._Offer != null && this._Offer.IsFileTemplate)
                {
                    issues.Add(ValidationIssue.OfferFormatIsATemplateAndCannotBeUsedDirectlyInAQueueListenerActivity(this.Offer.Name));
                }
                else if (this._Offer != null && !this._Offer.IsValid)
                {
                    issues.Add(ValidationIssue.ConfiguredOfferHasValidationIssues());
                }
                else if (this._Offer != null && this._Offer.GetFirstTemplate(this._Channel.DeliveryMethod) == null)
                {
                    issues.Add(ValidationIssue.ConfiguredOfferDoesNotSupportTheSelectedChannel());
                }

                // Required-value checks on metadata run only with offer history enabled.
                if (this._isOfferHistoryEnabled)
                {
                    // Offer History Metadata Values should use required metadata validation rules.
                    if (this._MetadataOverides != null)
                    {
                        issues.AddRange(this._MetadataOverides.ValidationIssues);
                    }
                    if (this.MetaData != null)
                    {
                        foreach (var item in this.MetaData)
                        {
                            // A required string fails when it is null, empty or whitespace. Any
                            // other required value fails only when it is null. Example: a required
                            // string "  " gives an error, while a required number 0 gives none.
                            if (item.IsRequired && item.Value is string && string.IsNullOrWhiteSpace((string)item.Value)) // Show Error only when its string and null or empty
                            {
                                issues.Add("The metadata field '" + item.Name + "' must be provided with a value");
                            }
                            else if (item.IsRequired && item.Value == null) // In case of int show error only when its null
                            {
                                issues.Add("The metadata field '" + item.Name + "' must be provided with a value");
                            }
                        }
                    }
                }

                return issues;
            }
        }

        #endregion

        #region Implement Update of Audience Definitions

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                // The base class is updated first, then the overrides are refreshed against the
                // same session objects.
                base.UpdateFromSessionObjects(cloud);

                if (this._MetadataOverides != null)
                {
                    this._MetadataOverides.UpdateFromSessionObjects(cloud);
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }


        #endregion

        #region FulfillmentItem (Persistance Layer)

        /// <summary>
        /// Unlike the other persisted settings, this setter adds no undo entry. It still notifies
        /// and revalidates.
        /// </summary>
        PlanFulfillmentItem _FulfillmentItem;

        [SerializorProperty("pFI", IsPrimaryReference = false)]
        public PlanFulfillmentItem FulfillmentItem
        {
            get
            {
                return this._FulfillmentItem;
            }
            set
            {
                if (this._FulfillmentItem != value)
                {
                    this._FulfillmentItem = value;
                    RaisePropertyChanged("FulfillmentItem");
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// This exposes the same channel as Channel, typed as IChannel for fulfillment callers.
        /// </summary>
        public IChannel? FulfillmentChannel
        {
            get
            {
                return _Channel;
            }
        }

        #endregion

        #region ISmartMailActivity Members

        /// <summary>
        /// Both IDs resolve to this activity's own ID, and ActivityName and Label below both return
        /// Name.
        /// </summary>
        public Guid WorkflowActivityID
        {
            get
            {
                return ID;
            }
        }

        public Guid ActualActivityID
        {
            get
            {
                return ID;
            }
        }

        public string ActivityName
        {
            get
            {
                return Name;
            }
        }

        public string Label
        {
            get
            {
                return Name;
            }
        }

        #endregion

        #region Implements Run-time checks (in session objects)

        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            try
            {
                List<string> issues = base.RuntimeSessionIssues_Internal(sessionObjects);

                // This check runs against the channel's current state. It is separate from the
                // design-time checks in ActivityOnlyValidationIssues.
                if (this.Channel?.IsDisabled == true)
                {
                    issues.Add("The channel " + this.Channel.Name + " is no longer enabled");
                }

                if (_Channel != null && this._Offer != null)
                {
                    var template = this._Offer.GetFirstTemplate(_Channel.DeliveryMethod);
                    // Each message from the channel's runtime template validation is prefixed with
                    // the activity name. Example: activity "Send" and message "x" give "[Send] x".
                    // Both checks can add issues in the same call.
                    foreach (var it in this._Channel.ValidateRuntimeTemplate(this.Name, this.Offer, this))
                    {
                        issues.Add(string.Format("[{0}] {1}", this.Name, it));
                    }
                }

                return issues;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        #endregion

        #region SendAddressParameterOverride (Persistance Layer)

        /// <summary>
        /// The setter records undo and notifies but does not revalidate, since validation does not
        /// read this value.
        /// </summary>
        string _SendAddressParameterOverride;

        /// <summary>
        /// Asset channel message deliveries allow data-bound send addresses.  This allows the workflow replace
        /// that send address with a dynamic address.
        /// </summary>
        [SerializorProperty("sAO")]
        public string SendAddressParameterOverride
        {
            get
            {
                return this._SendAddressParameterOverride;
            }
            set
            {
                if (this._SendAddressParameterOverride != value)
                {
                    AddUndoRedoAction(
                        "send address override",
                        x => SendAddressParameterOverride = x,
                        _SendAddressParameterOverride,
                        value);
                    this._SendAddressParameterOverride = value;
                    RaisePropertyChanged("SendAddressParameterOverride");
                }
            }
        }

        #endregion

        protected override XElement PropertiesXML
        {
            get
            {
                var actProps = base.PropertiesXML;

                // Each override becomes an "m" element with its name in "n". The value goes in "v"
                // unless it is an empty string. A null value is not a string, so it is still
                // passed to SerializeValue. The value type comes from the item's DataType.
                foreach (var item in this.MetadataOverides)
                {
                    var node = new XElement("m");
                    node.SetAttributeValue("n", item.Name);
                    try
                    {
                        if (!(item.Value is string) ||
                            !string.IsNullOrEmpty((string)item.Value))
                        {
                            SerializationHelper.SerializeValue(
                                node,
                                item.Value,
                                DataflowTemplate.GetMetaPropertyType(item.DataType)!,
                                "v");
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.HandleException();
                    }
                    actProps.Add(node);
                }

                return actProps;
            }
            set
            {
                // The base properties are restored first. The overrides are then cleared and
                // rebuilt only from elements whose "n" names an item in the dataflow definition's
                // DefaultMetadata. With no definition set, every override is dropped.
                base.PropertiesXML = value;

                MetadataOverides.Clear();
                foreach (var ele in value.Elements("m"))
                {
                    if (_DataflowDefinition?.DefaultMetadata.Item(ele.Attribute("n").Value) != null)
                    {
                        // Each override starts from the definition's item passed through Copy.
                        // Only its Value is replaced, so the item's other properties come from the
                        // current definition, not from the XML.
                        var item = _DataflowDefinition.DefaultMetadata.Item(ele.Attribute("n").Value).Copy();
                        try
                        {
                            // A missing "v" matches the getter skipping empty strings. Such items
                            // get GetMetaOverrideBlankValue for their type, so an empty override
                            // round-trips to a blank value.
                            if (ele.Attribute("v") == null)
                            {
                                item.Value = DataflowTemplate.GetMetaOverrideBlankValue(item);
                            }
                            else
                            {
                                item.Value = SerializationHelper.DeserializeValue(ele, DataflowTemplate.GetMetaPropertyType(item.DataType), "v");
                            }
                        }
                        catch (Exception ex)
                        {
                            // If reading the value fails, the error is reported and the item is
                            // still added, keeping the value it had after Copy.
                            ex.HandleException();
                        }

                        MetadataOverides.Add(item);
                    }
                }
            }
        }
    }
}
