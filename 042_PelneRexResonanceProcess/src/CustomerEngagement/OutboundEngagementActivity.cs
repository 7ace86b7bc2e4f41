/*
 * Models one outbound engagement step of an EngagementGroup: it owns a workflow holding a batch
 * dataflow activity, which feeds one fulfillment activity (message list, offer or export). It also
 * mirrors its ID, name, trigger, workflow and parent into a WorkflowAssociation wrapper. Setters
 * for the fulfillment inputs call InitializeWorkflow, which finds or builds the dataflow and
 * fulfillment activities by their stored GUIDs and brings them in line with the current fields.
 * They then call ValidationStateChanged. SetWorkflow rebuilds the audience template and designer
 * diagram from the parent group's filter and the combined contact rules. ValidationIssues gathers
 * name-prefixed messages from this object and its children.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Designer;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Web;

namespace PelneRex.Resonance.Process.CustomerEngagement
{
    public class OutboundEngagementActivity : Resonance.DatabaseObjects.CommonObjectBase
    {
        /// <summary>
        /// Built at the end of the constructor, so it is still null while the constructor assigns
        /// Trigger, ContactRules and TargetFileConfiguration through their setters; that is why
        /// every setter that mirrors values into it checks for null first.
        /// </summary>
        private readonly Resonance.Interactions.WorkflowAssociation _WorkflowAssociation;

        /// <summary>
        /// Used as the workflow's Interaction when the workflow is created, as the source of the
        /// dataflow definition and group contact rules, and as the ParentGroup given to contact
        /// rules added to this activity.
        /// </summary>
        private EngagementGroup _ParentGroup;
        private OutboundEngagementType _EngagementType;
        private ITrigger _Trigger;
        private OutboundActivityType _FulfillmentActivityType;
        private MessageListOutbound _MessageList;
        private Interactions.Offers.Offer _OutboundOffer;
        private IChannelDataflow _OutboundChannel;
        private ExportTemplate _ExportTemplate;
        private ExportTargetFileConfiguration _TargetFileConfiguration;
        private Interactions.Workflow.InteractionWorkflow _Workflow;
        /// <summary>
        /// Key of the batch dataflow activity inside _Workflow. InitializeWorkflow creates an
        /// activity with this ID when the lookup finds none.
        /// </summary>
        private Guid _DataflowActivityID;
        /// <summary>
        /// Key of the fulfillment activity nested under the dataflow activity. It is reused as the
        /// ID when the fulfillment activity is rebuilt for a new type.
        /// </summary>
        private Guid _FulfillmentActivityID;
        private OrderedCollection<IContactRule> _ContactRules;

        /// <summary>
        ///     Contstructor
        /// </summary>
        public OutboundEngagementActivity()
        {
            // New activities start as on-demand message-list activities; the manual trigger
            // assigned below matches the OnDemand type.
            _EngagementType = OutboundEngagementType.OnDemand;
            _FulfillmentActivityType = OutboundActivityType.MessageList;

            // Both IDs must exist before InitializeWorkflow runs, because the activities it
            // creates take these values as their IDs.
            _DataflowActivityID = Guid.NewGuid();
            _FulfillmentActivityID = Guid.NewGuid();

            // Goes through SetTrigger, so the trigger's OnEdit event is already hooked; the
            // association is still null here and picks the trigger up from _Trigger when it is
            // built.
            Trigger = new TriggerManual();

            // Assigned through the setter so that CollectionChanged is subscribed and rules added
            // later get their parent group set.
            ContactRules = new OrderedCollection<IContactRule>();

            // Assigned through the setter so that edit and validation events of the configuration
            // are monitored from the start.
            TargetFileConfiguration = new ExportTargetFileConfiguration();

            // create default workflow
            InitializeWorkflow();

            // Create the WorkflowAssociation which wraps this OutboundEngagementActivity
            _WorkflowAssociation = new WorkflowAssociation()
            {
                ID = ID,
                Name = Name,
                Description = Description,
                Trigger = _Trigger,
                Workflow = _Workflow,
                PersistanceState = ePersistanceState.Added,
            };
        }

        [ParentSerializorObject]
        public EngagementGroup ParentGroup
        {
            get
            {
                return _ParentGroup;
            }
            set
            {
                // Only a real change updates the association's Interaction. An already created
                // _Workflow keeps the Interaction it was given when InitializeWorkflow built it.
                if (_ParentGroup != value)
                {
                    _ParentGroup = value;

                    if (_WorkflowAssociation != null)
                    {
                        _WorkflowAssociation.Interaction = value;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the name into the association. Activity names inside the workflow follow only on
        /// the next InitializeWorkflow call, which renames the audience and fulfillment activities.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;

                if (_WorkflowAssociation != null)
                {
                    _WorkflowAssociation.Name = value;
                }
            }
        }

        [SerializorProperty("eTy", Order = 1)]
        public OutboundEngagementType EngagementType
        {
            get
            {
                return _EngagementType;
            }
            set
            {
                if (_EngagementType != value)
                {
                    _EngagementType = value;
                    RaisePropertyChanged("EngagementType");

                    // Skipped while deserializing so that the trigger read from the stored data is
                    // kept rather than replaced by a fresh default trigger.
                    if (IsDeserializing == false)
                    {
                        // Maps OnDemand to TriggerManual, Scheduled to TriggerScheduleOnce and
                        // OnEvent to TriggerRecurrence. An existing trigger of the right type is
                        // kept with its settings, and any other enum value leaves the trigger
                        // alone.
                        switch (_EngagementType)
                        {
                            case OutboundEngagementType.OnDemand:
                                if (_Trigger is TriggerManual == false)
                                {
                                    // Passes false as the edit-state flag, unlike the public
                                    // Trigger setter, which passes true.
                                    SetTrigger(new TriggerManual(), false);
                                }
                                break;
                            case OutboundEngagementType.Scheduled:
                                if (_Trigger is TriggerScheduleOnce == false)
                                {
                                    SetTrigger(new TriggerScheduleOnce(), false);
                                }
                                break;
                            case OutboundEngagementType.OnEvent:
                                if (_Trigger is TriggerRecurrence == false)
                                {
                                    SetTrigger(new TriggerRecurrence(), false);
                                }
                                break;
                        }
                    }
                }
            }
        }

        [SerializorProperty("trig", Order = 2, PropogateSaveStatus = true, IsIgnoreIfPartial = true)]
        public ITrigger Trigger
        {
            get
            {
                return _Trigger;
            }
            set
            {
                if (_Trigger != value)
                {
                    SetTrigger(value, true);
                }
            }
        }

        /// <summary>
        /// Moves the OnEdit subscription from the old trigger to the new one, so edits to a
        /// replaced trigger no longer mark this activity edited. A null trigger is allowed and
        /// simply leaves nothing subscribed.
        /// </summary>
        private void SetTrigger(ITrigger trigger, bool editState)
        {
            if (_Trigger != null)
            {
                _Trigger.OnEdit -= _Trigger_OnEdit;
            }

            _Trigger = trigger;

            if (_Trigger != null)
            {
                _Trigger.OnEdit += _Trigger_OnEdit;
            }

            RaisePropertyChanged(this, "Trigger", editState);

            if (_WorkflowAssociation != null)
            {
                // Keeps the association's trigger the same object as this activity's trigger.
                _WorkflowAssociation.Trigger = _Trigger;
            }
        }

        /// <summary>
        /// Edits inside the trigger go through the PropogateEditStatus override, which marks both
        /// this activity and the association as edited.
        /// </summary>
        private void _Trigger_OnEdit(object? sender, EventArgs e)
        {
            PropogateEditStatus();
        }

        /// <summary>
        /// A change rebuilds the fulfillment activity. For example, switching from MessageList to
        /// Offer makes InitializeWorkflow delete the MessageListActivity and add an OfferActivity
        /// with the same _FulfillmentActivityID, moving its child activities across.
        /// </summary>
        [SerializorProperty("fAT", Order = 3)]
        public OutboundActivityType FulfillmentActivityType
        {
            get
            {
                return _FulfillmentActivityType;
            }
            set
            {
                if (_FulfillmentActivityType != value)
                {
                    _FulfillmentActivityType = value;
                    RaisePropertyChanged("FulfillmentActivityType");

                    // validate may have changed
                    InitializeWorkflow();

                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("ml", IsDynamic = true, Order = 4, IsIgnoreIfPartial = true)]
        public MessageListOutbound MessageList
        {
            get
            {
                return _MessageList;
            }
            set
            {
                // The OnSave handler moves from the old list to the new one, so only the current
                // list can trigger revalidation.
                if (_MessageList != value)
                {
                    if (_MessageList != null)
                    {
                        _MessageList.OnSave -= _MessageList_OnSave;
                    }

                    _MessageList = value;

                    if (_MessageList != null)
                    {
                        _MessageList.OnSave += _MessageList_OnSave;
                    }

                    RaisePropertyChanged("MessageList");

                    // validate may have changed
                    InitializeWorkflow();

                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Saving the list can change its IsValid result, which ValidationIssues reads, so
        /// validation is re-raised.
        /// </summary>
        private void _MessageList_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        [SerializorProperty("ofr", IsDynamic = true, Order = 5, IsIgnoreIfPartial = true)]
        public Interactions.Offers.Offer OutboundOffer
        {
            get
            {
                return _OutboundOffer;
            }
            set
            {
                // The OnSave subscription follows the current offer in the same way as
                // MessageList.
                if (_OutboundOffer != value)
                {
                    if (_OutboundOffer != null)
                    {
                        _OutboundOffer.OnSave -= _OutboundOffer_OnSave;
                    }

                    _OutboundOffer = value;

                    if (_OutboundOffer != null)
                    {
                        _OutboundOffer.OnSave += _OutboundOffer_OnSave;
                    }

                    RaisePropertyChanged("OutboundOffer");

                    // validate may have changed
                    InitializeWorkflow();

                    ValidationStateChanged();
                }
            }
        }

        private void _OutboundOffer_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        /// <summary>
        /// Unlike the offer, no event is subscribed on the channel; only the assignment itself
        /// triggers workflow reconciliation and revalidation.
        /// </summary>
        [SerializorProperty("ch", IsUpdatableFromSession = true, Order = 6, IsIgnoreIfPartial = true)]
        public IChannelDataflow OutboundChannel
        {
            get
            {
                return _OutboundChannel;
            }
            set
            {
                if (_OutboundChannel != value)
                {
                    _OutboundChannel = value;
                    RaisePropertyChanged("OutboundChannel");

                    // validate may have changed
                    InitializeWorkflow();

                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// This is the only fulfillment input whose serialization attribute sets no Order.
        /// </summary>
        [SerializorProperty("et", IsDynamic = true)]
        public ExportTemplate ExportTemplate
        {
            get
            {
                return _ExportTemplate;
            }
            set
            {
                // InitializeWorkflow compares templates by ID and reassigns the ExportActivity's
                // template when they differ; the export's children are not notified.
                if (_ExportTemplate != value)
                {
                    if (_ExportTemplate != null)
                    {
                        _ExportTemplate.OnSave -= _ExportTemplate_OnSave;
                    }

                    _ExportTemplate = value;

                    if (_ExportTemplate != null)
                    {
                        _ExportTemplate.OnSave += _ExportTemplate_OnSave;
                    }

                    RaisePropertyChanged("ExportTemplate");

                    // validate may have changed
                    InitializeWorkflow();

                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Saving the template can change its own ValidationIssues, which are copied into this
        /// activity's list.
        /// </summary>
        private void _ExportTemplate_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        [SerializorProperty("tFC", PropogateSaveStatus = true)]
        public ExportTargetFileConfiguration TargetFileConfiguration
        {
            // Created lazily and monitored for edit and validation events, so callers of the
            // getter never receive null.
            get
            {
                if (_TargetFileConfiguration == null)
                {
                    _TargetFileConfiguration = new ExportTargetFileConfiguration();

                    _TargetFileConfiguration = new ExportTargetFileConfiguration();
                    MonitorChildObjectEditStatusEvents(_TargetFileConfiguration);
                    MonitorChildObjectValidationStatusEvents(_TargetFileConfiguration);
                }
                return _TargetFileConfiguration;
            }
            set
            {
                // This setter does not call InitializeWorkflow, so an ExportActivity that already
                // exists keeps the configuration object it was given when it was created.
                if (_TargetFileConfiguration != value)
                {
                    // detach old
                    if (_TargetFileConfiguration != null)
                    {
                        UnmonitorChildObjectEditStatusEvents(_TargetFileConfiguration);
                        UnmonitorChildObjectValidationStatusEvents(_TargetFileConfiguration);
                    }

                    // update value
                    _TargetFileConfiguration = value;

                    // attach new
                    if (_TargetFileConfiguration != null)
                    {
                        MonitorChildObjectEditStatusEvents(_TargetFileConfiguration);
                        MonitorChildObjectValidationStatusEvents(_TargetFileConfiguration);
                    }

                    RaisePropertyChanged(nameof(TargetFileConfiguration));
                }
            }
        }

        [SerializorProperty("wflow", Order = 8, IsIgnoreIfPartial = true)]
        public Interactions.Workflow.InteractionWorkflow Workflow
        {
            get
            {
                return _Workflow;
            }
            set
            {
                // Swaps the PropertyChanged subscription to the new workflow and mirrors it into
                // the association. Setting a workflow does not run InitializeWorkflow, so the
                // stored activity IDs must already match activities in it.
                if (_Workflow != value)
                {
                    if (_Workflow != null)
                    {
                        _Workflow.PropertyChanged -= _Workflow_PropertyChanged;
                    }

                    _Workflow = value;

                    if (_Workflow != null)
                    {
                        _Workflow.PropertyChanged += _Workflow_PropertyChanged;
                    }

                    RaisePropertyChanged("Workflow");

                    if (_WorkflowAssociation != null)
                    {
                        _WorkflowAssociation.Workflow = _Workflow;
                    }
                }
            }
        }

        /// <summary>
        /// Raises this activity from Unchanged to Edited when the workflow reports it became
        /// Edited. No other state is changed, and this activity's state is never lowered here.
        /// </summary>
        private void _Workflow_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PersistanceState")
            {
                if (PersistanceState == ePersistanceState.Unchanged)
                {
                    if (_Workflow != null && _Workflow.PersistanceState is ePersistanceState.Edited)
                    {
                        PersistanceState = ePersistanceState.Edited;
                    }
                }
            }
        }

        /// <summary>
        /// Changing this ID does not move an existing activity; the next InitializeWorkflow lookup
        /// misses and a new BatchDataflowActivity is created with this ID.
        /// </summary>
        [SerializorProperty("dAID", Order = 1)]
        public Guid DataflowActivityID
        {
            get
            {
                return _DataflowActivityID;
            }
            set
            {
                if (_DataflowActivityID != value)
                {
                    _DataflowActivityID = value;
                    RaisePropertyChanged("DataflowActivityID");
                }
            }
        }

        [SerializorProperty("fAID", Order = 1)]
        public Guid FulfillmentActivityID
        {
            get
            {
                return _FulfillmentActivityID;
            }
            set
            {
                if (_FulfillmentActivityID != value)
                {
                    _FulfillmentActivityID = value;
                    RaisePropertyChanged("FulfillmentActivityID");
                }
            }
        }

        /// <summary>
        /// Returns null when there is no workflow or the lookup finds nothing. A found activity
        /// that is not an IActionActivity makes the cast throw InvalidCastException.
        /// </summary>
        public IActionActivity? FulfillmentActivity
        {
            get
            {
                if (_Workflow == null) return null;
                return (IActionActivity)_Workflow.GetActivity(_FulfillmentActivityID);
            }
        }

        /// <summary>
        /// The setter moves the CollectionChanged subscription, so only the current collection
        /// updates rule parents and edit state.
        /// </summary>
        [SerializorProperty("cF", Order = 7, PropogateSaveStatus = true, IsIgnoreIfPartial = true)]
        public OrderedCollection<IContactRule> ContactRules
        {
            get
            {
                return _ContactRules;
            }
            set
            {
                if (_ContactRules != value)
                {
                    if (_ContactRules != null)
                    {
                        _ContactRules.CollectionChanged -= _ContactFilters_CollectionChanged;
                    }

                    _ContactRules = value;

                    if (_ContactRules != null)
                    {
                        _ContactRules.CollectionChanged += _ContactFilters_CollectionChanged;
                    }

                    RaisePropertyChanged("ContactRules");
                }
            }
        }

        /// <summary>
        /// Added rules get this activity's parent group and are flagged as non-group rules; removed
        /// rules lose their parent. Other actions such as Replace or Reset only propagate edit and
        /// validation state. Any exception is logged and rethrown.
        /// </summary>
        private void _ContactFilters_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (IContactRule newFilter in e.NewItems)
                        {
                            newFilter.ParentGroup = ParentGroup;
                            newFilter.IsEngagementGroupRule = false;
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (var removedFilter in e.OldItems)
                        {
                            ((IContactRule)removedFilter).ParentGroup = null;
                        }
                        break;
                }

                PropogateEditStatus();
                ValidationStateChanged();
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        public override void ResetID()
        {
            // The activities are found by their current IDs before base.ResetID runs, because
            // afterwards the stored GUIDs might no longer match them.
            BatchDataflowActivity? oldDfa = null;
            IInteractionActivity? oldFulfillment = null;

            if (_Workflow != null)
            {
                oldDfa = (BatchDataflowActivity)_Workflow.GetActivity(_DataflowActivityID);
                oldFulfillment = oldDfa.GetActivity(_FulfillmentActivityID);
            }

            // After the reset, the association and both stored activity IDs are realigned with the
            // new IDs so that later lookups by ID still hit.
            base.ResetID();

            if (_WorkflowAssociation != null)
            {
                _WorkflowAssociation.ID = ID;
            }

            if (oldDfa != null)
            {
                _DataflowActivityID = oldDfa.ID;
            }

            if (oldFulfillment != null)
            {
                _FulfillmentActivityID = oldFulfillment.ID;
            }
        }

        private void InitializeWorkflow()
        {
            try
            {
                // Property setters run while deserializing, and this early return stops them from
                // building or altering activities from partly read state.
                if (IsDeserializing)
                {
                    return;
                }

                // Creates the workflow on first use, bound to the parent group if one is set. The
                // association is pointed at it so both refer to the same workflow.
                if (_Workflow == null)
                {
                    _Workflow = new Interactions.Workflow.InteractionWorkflow()
                    {
                        Interaction = _ParentGroup
                    };
                    _Workflow.PropertyChanged += _Workflow_PropertyChanged;

                    // update workflow association
                    if (_WorkflowAssociation != null)
                    {
                        _WorkflowAssociation.Workflow = _Workflow;
                    }
                }

                // The cast leaves a missing activity as null, which leads into the creation branch
                // below.
                var dataflowActivity = (BatchDataflowActivity)_Workflow.GetActivity(_DataflowActivityID);
                if (dataflowActivity == null)
                {
                    // The audience activity is named from the base name field. For example, name
                    // "Spring" gives "Spring Audience", and a rename later updates an existing
                    // activity to the same pattern.
                    dataflowActivity = new BatchDataflowActivity()
                    {
                        ID = _DataflowActivityID,
                        Name = $"{_Name} Audience"
                    };
                    Workflow.AddActivity(dataflowActivity);
                }
                else if (dataflowActivity.Name != $"{_Name} Audience")
                {
                    dataflowActivity.Name = $"{_Name} Audience";
                }

                // Seeds a placeholder template only once, when the parent has a dataflow
                // definition and the activity has no template yet. SetWorkflow later replaces it
                // with the full group filter.
                if (_ParentGroup?.DataflowDefinition != null && dataflowActivity.DataflowTemplate == null)
                {
                    var memDataflow = new DataflowTemplate()
                    {
                        ID = Guid.NewGuid(),
                        Name = $"{_ParentGroup.Name} - {Name}",
                        OutputDefinition = _ParentGroup.DataflowDefinition,
                    };
                    // Each required metadata item with a null or empty-string default gets a
                    // cloned override holding a placeholder value. Strings and unknown types get
                    // "Default", Integer, BigInteger and Decimal get 0, the date types get
                    // DateTime.Now and Bool gets false.
                    foreach (var metaItem in _ParentGroup.DataflowDefinition.DefaultMetadata)
                    {
                        if (metaItem.IsRequired)
                        {
                            if (metaItem.DefaultValue == null || (metaItem.DefaultValue is string metaString && string.IsNullOrEmpty(metaString.ToString())))
                            {
                                var metaOverride = (IMetaItem)metaItem.Clone();
                                metaOverride.Value = metaItem.DataType switch
                                {
                                    ColumnDataType.String => "Default",
                                    ColumnDataType.Integer => 0,
                                    ColumnDataType.Date => DateTime.Now,
                                    ColumnDataType.DateTime => DateTime.Now,
                                    ColumnDataType.DateTimeOffset => DateTime.Now,
                                    ColumnDataType.Bool => false,
                                    ColumnDataType.BigInteger => 0,
                                    ColumnDataType.Decimal => 0,
                                    _ => "Default",
                                };
                                memDataflow.MetadataOverides.Add(metaOverride);
                            }
                        }
                    }

                    // The placeholder block holds an unnamed selection rule at the definition's
                    // resolution level.
                    var processBlock = new BlockFilter($"Group filter")
                    {
                        Filter = new SelectionRules.SelectionRule(string.Empty, _ParentGroup.DataflowDefinition.ResolutionLevel)
                    };
                    memDataflow.AddInitialProcesBlock(processBlock);

                    dataflowActivity.DataflowTemplate = memDataflow;
                }

                // The fulfillment activity is looked up under the dataflow activity, not at the
                // top level of the workflow.
                var dataflowFulfillmentActivity = dataflowActivity.GetActivity(_FulfillmentActivityID);
                var tempActivities = new List<IInteractionActivity>();
                if (dataflowFulfillmentActivity != null)
                {
                    // When changing fulfillment types, we need to delete the old activity and create a new
                    // activity.  Otherwise we will cause a fatal error where we cast an activity that does
                    // not exist.  Unfortunately this means we loses the ID of the configured "Fulfillment"
                    // activity.
                    if ((_FulfillmentActivityType == OutboundActivityType.MessageList) &&
                        !(dataflowFulfillmentActivity is MessageListActivity)
                        || (_FulfillmentActivityType == OutboundActivityType.Offer) &&
                        !(dataflowFulfillmentActivity is OfferActivity)
                        || (_FulfillmentActivityType == OutboundActivityType.Export) &&
                        !(dataflowFulfillmentActivity is ExportActivity))
                    {
                        // ToList takes a snapshot because DetachActivity changes the Activities
                        // collection during the loop. The detached children are kept in
                        // tempActivities and attached to the replacement below.
                        foreach (var dataflowActvity in dataflowFulfillmentActivity.Activities.ToList())
                        {
                            dataflowFulfillmentActivity.DetachActivity(dataflowActvity);
                            tempActivities.Add(dataflowActvity);
                        }

                        dataflowActivity.DeleteActivity(dataflowFulfillmentActivity);
                        dataflowFulfillmentActivity = null;
                    }
                }

                if (dataflowFulfillmentActivity == null)
                {
                    // The new activity reuses _FulfillmentActivityID, so FulfillmentActivity and
                    // later lookups find it. A type other than the three listed creates nothing.
                    if (_FulfillmentActivityType == OutboundActivityType.MessageList)
                    {
                        var dataflowFulfillment = new MessageListActivity()
                        {
                            ID = _FulfillmentActivityID,
                            Name = _Name,
                            MessageList = _MessageList
                        };
                        dataflowActivity.AddActivity(dataflowFulfillment);
                        dataflowFulfillmentActivity = dataflowFulfillment;
                    }
                    else if (_FulfillmentActivityType == OutboundActivityType.Offer)
                    {
                        var dataflowFulfillment = new OfferActivity()
                        {
                            ID = _FulfillmentActivityID,
                            Name = _Name,
                        };
                        // The offer and channel are attached only as a pair; with either one
                        // missing the OfferActivity starts empty.
                        if (_OutboundOffer != null && _OutboundChannel != null)
                        {
                            dataflowFulfillment.Offer = _OutboundOffer;
                            dataflowFulfillment.AddOfferChannel(_OutboundChannel);
                        }
                        dataflowActivity.AddActivity(dataflowFulfillment);
                        dataflowFulfillmentActivity = dataflowFulfillment;
                    }
                    else if (_FulfillmentActivityType == OutboundActivityType.Export)
                    {
                        // The export activity and its data-extract channel, when the channel is a
                        // ChannelDataExtract, share the same target file configuration object.
                        var dataflowFulfillment = new ExportActivity()
                        {
                            ID = _FulfillmentActivityID,
                            Name = _Name,
                            TargetFileConfiguration = _TargetFileConfiguration,
                            ExportTemplate = _ExportTemplate,
                            UseDataExtractChannel = false,
                        };
                        
                        var fulfillmentChannel = dataflowFulfillment.FulfillmentChannel;
                        
                        if (fulfillmentChannel != null && fulfillmentChannel is ChannelDataExtract extractChannel)
                        {
                            extractChannel.TargetFileConfiguration = _TargetFileConfiguration;
                        }
                        
                        dataflowActivity.AddActivity(dataflowFulfillment);
                        dataflowFulfillmentActivity = dataflowFulfillment;
                    }

                    // Children detached from the old fulfillment activity are reattached in their
                    // original order under the new one.
                    foreach (var dataflowActvity in tempActivities)
                    {
                        dataflowFulfillmentActivity.AddActivity(dataflowActvity);
                    }
                }
                else
                {
                    // Update the name
                    if (dataflowFulfillmentActivity is MessageListActivity)
                    {
                        var message = (MessageListActivity)dataflowFulfillmentActivity;
                        // A change counts when exactly one side is null or both exist with
                        // different IDs. For example, replacing list A with list B swaps the list
                        // and calls OnDataInputRemoval on each child; reassigning the same ID
                        // changes nothing.
                        if ((message.MessageList == null && _MessageList != null) ||
                            (message.MessageList != null && _MessageList == null) ||
                            (message.MessageList != null && _MessageList != null && _MessageList.ID != message.MessageList.ID))
                        {
                            message.MessageList = _MessageList;
                            foreach (var dataflowActvity in message.Activities)
                            {
                                dataflowActvity.OnDataInputRemoval();
                            }
                        }
                        if (message.Name != _Name)
                        {
                            message.Name = _Name;
                        }
                    }
                    else if (dataflowFulfillmentActivity is OfferActivity)
                    {
                        var offer = (OfferActivity)dataflowFulfillmentActivity;
                        // bothMessagesNull is true only when both offers exist and share an ID.
                        // bothChannelsNull is true only when the channel list holds an entry whose
                        // channel ID equals the current channel's ID.
                        var bothMessagesNull = false;
                        if (offer.Offer != null && _OutboundOffer != null)
                        {
                            bothMessagesNull = offer.Offer.ID == _OutboundOffer.ID;
                        }

                        var bothChannelsNull = false;
                        if (offer.OfferChannelList != null && _OutboundChannel != null)
                        {
                            bothChannelsNull = offer.OfferChannelList.Where(oc => oc.Channel != null && oc.Channel.ID == _OutboundChannel.ID).Any();
                        }

                        // Rebuilds the offer setup when exactly one offer is null, or both exist
                        // but the offer or the channel differs. When both offers are null, a
                        // channel change alone is not applied.
                        if ((offer.Offer == null && _OutboundOffer != null) ||
                            (offer.Offer != null && _OutboundOffer == null) ||
                            (offer.Offer != null && _OutboundOffer != null && (!bothMessagesNull || !bothChannelsNull)))
                        {
                            // handle change
                            offer.Offer = null;
                            // The offer and its channels are cleared first and restored only when
                            // both an offer and a channel are set, then the children are told
                            // their input was removed.
                            offer.OfferChannelList.Clear();

                            if (_OutboundOffer != null && _OutboundChannel != null)
                            {
                                offer.Offer = _OutboundOffer;
                                offer.AddOfferChannel(_OutboundChannel);
                            }

                            foreach (var dataflowActvity in offer.Activities)
                            {
                                dataflowActvity.OnDataInputRemoval();
                            }
                        }
                        if (offer.Name != _Name)
                        {
                            offer.Name = _Name;
                        }
                    }
                    else if (dataflowFulfillmentActivity is ExportActivity)
                    {
                        var export = (ExportActivity)dataflowFulfillmentActivity;
                        // bothExportsNull is true only when both templates exist with the same ID.
                        // Any other difference reassigns the template, and the export's children
                        // are not notified.
                        var bothExportsNull = false;
                        if (export.ExportTemplate != null && _ExportTemplate != null)
                        {
                            bothExportsNull = export.ExportTemplate.ID == _ExportTemplate.ID;
                        }
                        if ((export.ExportTemplate == null && ExportTemplate != null) ||
                            (export.ExportTemplate != null && ExportTemplate == null) ||
                            (export.ExportTemplate != null && ExportTemplate != null && bothExportsNull == false))
                        {
                            export.ExportTemplate = _ExportTemplate;
                        }
                        if (export.Name != _Name)
                        {
                            export.Name = _Name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as business errors and rethrown, so callers still see the
                // failure.
                ex.HandleException("Business Error");
                throw;
            }
        }

        public void SetWorkflow()
        {
            // Same as passing no previous output name, which keeps the default block names.
            SetWorkflow(null);
        }

        /// <summary>
        /// Sets the workflow with a custom name for the start block to show on the client workflow designer
        /// </summary>
        public void SetWorkflow(string? previousOutputName)
        {
            try
            {
                // Runs first so that the dataflow activity exists. Without a parent group no
                // template or diagram is built.
                InitializeWorkflow();

                if (_ParentGroup == null)
                {
                    return;
                }

                if (_ParentGroup.DataflowDefinition != null)
                {
                    // A new template replaces any existing one on every call. Unlike the
                    // placeholder seeded in InitializeWorkflow, it carries no metadata overrides.
                    var memDataflow = new DataflowTemplate()
                    {
                        ID = Guid.NewGuid(),
                        Name = $"{_ParentGroup.Name} - {Name}",
                        OutputDefinition = _ParentGroup.DataflowDefinition,
                    };

                    List<IContactRule> rules = null;

                    // For OnEvent activities, only rules flagged ApplyToEventActivities are used.
                    // Group rules come first, then this activity's rules, and null entries are
                    // dropped, which fixes the order in which criteria are added.
                    if (_EngagementType == OutboundEngagementType.OnEvent)
                    {
                        // Append the group 'ApplyToEventActivities' filters to the OESA 'ApplyToEventActivities' filters
                        rules = _ParentGroup.ContactRules.Where(filter => filter != null && filter.ApplyToEventActivities == true).ToList();
                        rules.AddRange(ContactRules.Where(filter => filter != null && filter.ApplyToEventActivities == true).ToList());
                    }
                    else
                    {
                        // Append the group filters to the OESA filters
                        rules = _ParentGroup.ContactRules.Where(filter => filter != null).ToList();
                        rules.AddRange(ContactRules.Where(filter => filter != null).ToList());
                    }

                    // Trace with group "Gold": if previousOutputName is "Gold membership" and
                    // there are rules, the first block becomes "Membership Filter". With no rules,
                    // the first block takes previousOutputName. With rules and a different
                    // previous name such as "Weekly", the first block stays "Gold membership" and
                    // the child block is named "Weekly".
                    var groupName = $"{_ParentGroup.Name} membership";
                    if (!string.IsNullOrWhiteSpace(previousOutputName))
                    {
                        if (rules.Any() && groupName.Equals(previousOutputName))
                        {
                            groupName = "Membership Filter";
                        }
                        else if (!rules.Any()) 
                        { 
                            groupName = previousOutputName; 
                        }
                    }

                    // The first block always filters by the group's own selection filter; contact
                    // rules only narrow it through the child block.
                    var processBlock = new BlockFilter(groupName)
                    {
                        Filter = _ParentGroup.GetSelectionFilter()
                    };
                    memDataflow.AddInitialProcesBlock(processBlock);

                    if (rules.Any())
                    {
                        // All rules are combined into one selection rule. Invalid rules and rules
                        // that produce no filter are skipped, and each criterion takes its include
                        // or exclude setting from its rule. If every rule is skipped, the child
                        // block is still added with an empty rule.
                        var filterRule = new SelectionRule($"{_ParentGroup.Name} contact rules", _ParentGroup.DataflowDefinition.ResolutionLevel);

                        foreach (var rule in rules)
                        {
                            if (rule.IsValid)
                            {
                                var selection = rule.GetFilter(_ParentGroup.DataflowDefinition);

                                if (selection != null)
                                {
                                    filterRule.AddCriteria(selection).InclusionRule = rule.IncludeExclude;
                                }
                            }
                        }

                        var childFilterName = $"{_ParentGroup.Name} membership with contact rules";
                        if (!string.IsNullOrWhiteSpace(previousOutputName)) 
                        { 
                            childFilterName = previousOutputName; 
                        }
                        var childFilterBlock = new BlockFilter(childFilterName)
                        {
                            Filter = filterRule
                        };
                        processBlock.AddChild(childFilterBlock);
                    }

                    // The diagram is attached to the template before the template is stored. If
                    // the dataflow activity cannot be found, the template is built but not kept.
                    SetDiagramFromDataflow(memDataflow);

                    var dataflowActivity = (BatchDataflowActivity)_Workflow.GetActivity(_DataflowActivityID);
                    if (dataflowActivity != null)
                    {
                        dataflowActivity.DataflowTemplate = memDataflow;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        private void SetDiagramFromDataflow(DataflowTemplate dataflow)
        {
            try
            {
                // Lays out at most two filter panels: the initial block and its first child. Any
                // further children get no diagram element.
                var designer = new DesignerDiagram()
                {
                    ZoomLevel = 1.0
                };

                var block = dataflow.IntialProcessBlock;
                // A template without an initial block keeps whatever Diagram it had.
                if (block == null)
                {
                    return;
                }

                var secondBlock = block.Children.FirstOrDefault();
                // Both panels are 270 by 120 at top 120. The first starts at left 135 and ends at
                // 405, and the second starts at 570, leaving a 165-pixel gap for the connection
                // line.
                designer.Elements.Add(new DesignerDiagramElement()
                {
                    AssemblyName = "PelneRex.Resonance.Client",
                    ObjectTypeName = "PelneRex.Resonance.Client.DataflowDesigner.ProcessFilterPanel",
                    Left = 135,
                    Top = 120,
                    Width = 270,
                    Height = 120,
                    IsCollapsed = false,
                    ExpandedHeight = 0,
                    ZIndex = 0,
                    ImageSource = string.Empty,
                    Text = string.Empty,
                    ObjectID = block.ID,
                    ExtraData = string.Empty,
                });
                if (secondBlock != null)
                {
                    designer.Elements.Add(new DesignerDiagramElement()
                    {
                        AssemblyName = "PelneRex.Resonance.Client",
                        ObjectTypeName = "PelneRex.Resonance.Client.DataflowDesigner.ProcessFilterPanel",
                        Left = 570,
                        Top = 120,
                        Width = 270,
                        Height = 120,
                        IsCollapsed = false,
                        ExpandedHeight = 0,
                        ZIndex = 0,
                        ImageSource = string.Empty,
                        Text = string.Empty,
                        ObjectID = secondBlock.ID,
                        ExtraData = string.Empty,
                    });

                    // A single connection runs from the first block to its child, matching the
                    // parent/child link made in SetWorkflow.
                    designer.Connections.Add(new DesignerDiagramConnection()
                    {
                        SourceID = block.ID,
                        SinkID = secondBlock.ID,
                    });
                }

                dataflow.Diagram = designer;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        /// <summary>
        ///     API method to access the WorkflowAssociation object for this OutboundEngagementActivity
        /// </summary>
        public Resonance.Interactions.WorkflowAssociation WorkflowAssociation
        {
            get
            {
                // Realigns the association's ID with this activity's ID on each read. The
                // persistence state is saved and restored so that the correction itself does not
                // change the association's state.
                if (_WorkflowAssociation != null && _WorkflowAssociation.ID != base.ID)
                {
                    // Rectify error
                    ePersistanceState documentedWorkflowState = _WorkflowAssociation.PersistanceState;
                    _WorkflowAssociation.ID = base.ID;
                    _WorkflowAssociation.PersistanceState = documentedWorkflowState;
                }

                return _WorkflowAssociation;
            }
        }

        /// <summary>
        ///     Handles edit status propogation automatically
        /// </summary>
        public override void PropogateEditStatus()
        {
            // Call the inherited behaviour (which makes this property edited)
            base.PropogateEditStatus();

            // Add behaviour to propogate further to make the _WorkflowAssociation edited also
            if (_WorkflowAssociation != null)
            {
                // Marks the association Edited directly instead of calling its own
                // PropogateEditStatus.
                _WorkflowAssociation.PersistanceState = ePersistanceState.Edited;
            }
        }

        /// <summary>
        ///     Handles save status automatically
        /// </summary>
        public override void PropogateSaveStatus()
        {
            // Call the inherited behaviour (which makes this property saved)
            base.PropogateSaveStatus();

            // Add behaviour to propogate further to make the _WorkflowAssociation saved also
            if (_WorkflowAssociation != null)
            {
                // Save status is passed down through the association's own PropogateSaveStatus.
                _WorkflowAssociation.PropogateSaveStatus();
            }
        }

        /// <summary>
        /// Internal implementation of the <see cref="RuntimeSessionIssues_Internal"/> method.
        ///<para>This method returns a list of errors found within the object when preparing to execute it.</para>
        ///<para>Only business rules are checked, and only data available in settings will be checked.</para>
        ///<para>Note that this method is inheritable so should not be considered complete.  It should properly
        ///integrate all errors related to this object with all related children objects for maximum effect</para>
        /// </summary>
        /// <returns>A list of all errors or an empty list if no errors are found</returns>
        public override List<string> RuntimeSessionIssues_Internal(SessionObjects sessionObjects)
        {
            // Adds to the base list only when a parent group exists but has no outbound membership
            // filter; without a parent, no extra issue is added.
            List<string> issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            if (_ParentGroup != null && _ParentGroup.OutboundMembershipFilter == null)
            {
                issues.Add(ValidationIssue.NoOutboundMembershipFilterHasBeenConfigured());
            }

            return issues;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = new List<string>();

                // name is the label used in every message prefix below. An empty name falls back
                // to the localized unnamed label, so messages never carry an empty bracket.
                var name = Name;
                if (string.IsNullOrEmpty(Name))
                {
                    name = global::PelneRex.Shared.Globalization.Shared.UnnamedEngagementActivity;
                    issues.Add(ValidationIssue.NoNameHasBeenProvidedForTheEngagementActivity(name));
                }
                else if (Name.Length > 100)
                {
                    issues.Add(ValidationIssue.NameMustBeAMaximumOf100Characters(name));
                }

                if (Trigger != null)
                {
                    // Trigger issues get a "[name] " prefix. For example, with name "Spring", an
                    // issue X becomes "[Spring] X".
                    foreach (var issue in Trigger.ValidationIssues)
                    {
                        issues.Add($"[{name}] {issue}");
                    }
                }

                // Only the inputs of the current fulfillment type are checked, so a stale offer or
                // export template is ignored while the type is MessageList.
                if (_FulfillmentActivityType == OutboundActivityType.MessageList)
                {
                    if (_MessageList == null)
                    {
                        issues.Add(ValidationIssue.NoMessageListHasBeenConfigured(name));
                    }
                    else if (!_MessageList.IsValid)
                    {
                        issues.Add(ValidationIssue.TheMessageListIsInvalid(name));
                    }
                }
                else if (_FulfillmentActivityType == OutboundActivityType.Offer)
                {
                    // The offer checks run in order and only the first failing one is reported.
                    if (_OutboundOffer == null)
                    {
                        issues.Add(ValidationIssue.NoOfferHasBeenConfigured(name));
                    }
                    else if (_OutboundOffer.IsValid == false)
                    {
                        issues.Add(ValidationIssue.TheOfferIsInvalid(name));
                    }
                    else if (_OutboundOffer.IsFileTemplate)
                    {
                        issues.Add(ValidationIssue.OfferFormatIsATemplateAndCannotBeUsedDirectlyInAnEngagementActivity(_OutboundOffer.Name));
                    }
                    else if (!_OutboundOffer.OfferTemplateList.Where(oc => oc.DeliveryType != Interactions.Offers.DeliveryTypes.Broadcast).Any())
                    {
                        issues.Add(ValidationIssue.TheOfferOnlySupportsBroadcastChannels(name));
                    }
                    else if (_OutboundChannel == null)
                    {
                        issues.Add(ValidationIssue.NoChannelHasBeenConfigured(name));
                    }
                    else
                    {
                        // A channel that requires a template needs the offer to have a template
                        // for that channel's delivery method.
                        if (_OutboundChannel.RequiresTemplate && _OutboundOffer.GetFirstTemplate(_OutboundChannel.DeliveryMethod) == null)
                        {
                            issues.Add(ValidationIssue.OfferDoesNotSupportDeliveryMethod(name, _OutboundChannel.DeliveryMethod));
                        }
                    }
                }
                else if (_FulfillmentActivityType == OutboundActivityType.Export)
                {
                    if (_ExportTemplate == null)
                    {
                        issues.Add(ValidationIssue.ExportTemplateHasNotBeenConfigured(name));
                    }
                    else
                    {
                        issues.AddRange(_ExportTemplate.ValidationIssues);

                        // A template without a DatabaseID passes; one with a DatabaseID must match
                        // the main database ID.
                        if (_ExportTemplate.DatabaseID.HasValue &&
                            _ExportTemplate.DatabaseID != DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                        {
                            issues.Add(ValidationIssue.TheExportTemplateCannotUseAnAuxiliaryDatabaseResolutionLevelWithDetail(name));
                        }
                    }
                    // Reads the field rather than the property, so a null configuration is skipped
                    // without being lazily created.
                    if (_TargetFileConfiguration != null)
                    {
                        issues.AddRange(_TargetFileConfiguration.ValidationIssues);
                    }
                }

                if (Workflow != null)
                {
                    // A recurrence trigger cannot be combined with an interactive dataflow
                    // activity anywhere in the workflow.
                    if (Trigger != null && Trigger is TriggerRecurrence && Workflow.ContainsActivityType(typeof(InteractiveDataflowActivity)))
                    {
                        issues.Add(ValidationIssue.AnInteractiveActivityCannotBeUsedWithAnEventTypeEngagementActivity(name));
                    }

                    // At most one endpoint issue is added, however many top-level activities lack
                    // stop activities.
                    foreach (var activity in Workflow.Activities)
                    {
                        if (!activity.HasStopActivities)
                        {
                            issues.Add(ValidationIssue.WorkflowEndpointNotConfiguredCorrectly(name));
                            break;
                        }
                    }
                    // One names list is shared across all top-level activities, so names must be
                    // unique across the whole tree, not just within each branch. The check stops
                    // at the first clash.
                    var allNamesUnique = true;
                    var names = new List<string>();
                    foreach (var activity in Workflow.Activities)
                    {
                        allNamesUnique = HasUniqueNames(activity, names);
                        if (!allNamesUnique)
                        {
                            break;
                        }
                    }
                    if (!allNamesUnique)
                    {
                        issues.Add(ValidationIssue.WorkflowActivityNamesMustBeUniqueWithDetail(name));
                    }
                }

                // Issues from the fulfillment activity's children are prefixed unless they already
                // start with "[", which keeps prefixes from being added twice for nested messages.
                if (FulfillmentActivity != null)
                {
                    foreach (var activity in FulfillmentActivity.Activities)
                    {
                        foreach (var issue in activity.ValidationIssues)
                        {
                            if (issue.StartsWith('['))
                            {
                                issues.Add($"{issue}");
                            }
                            else
                            {
                                issues.Add($"[{name}] {issue}");
                            }
                        }
                    }
                }

                // Rule names are grouped by exact, case-sensitive value, and each duplicated name
                // is reported once. For example, three rules named "VIP" give one issue for "VIP".
                // This differs from the case-insensitive activity name check.
                var contactRuleNameDuplicates = _ContactRules.GroupBy(node => node.Name).Where(nodeG => nodeG.Count() > 1).Select(nodeG => nodeG.Key).ToList();
                foreach (var duplicateRule in contactRuleNameDuplicates)
                {
                    issues.Add(ValidationIssue.ThereAreMultipleRulesNamed(name, duplicateRule));
                }

                // Each rule's own issues are added with the activity name prefix, even when that
                // rule's name was already reported as a duplicate.
                foreach (var rule in _ContactRules)
                {
                    foreach (var issue in rule.ValidationIssues)
                    {
                        issues.Add($"[{name}] {issue}");
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// Walks the activity tree depth first, adding each trimmed, lower-cased name to the shared
        /// list. It returns false at the first repeat; for example, "Send " and "send" collide. The
        /// list keeps the names added before the repeat.
        /// </summary>
        private bool HasUniqueNames(IInteractionActivity activity, List<string> names)
        {
            if (names.Contains(activity.Name.Trim().ToLower()))
            {
                return false;
            }
            names.Add(activity.Name.Trim().ToLower());

            foreach (var item in activity.Activities)
            {
                if (!HasUniqueNames(item, names))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
