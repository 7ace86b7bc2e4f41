/*
 * Holds the settings of a data connector and turns them into a runnable WorkflowAssociation. The
 * connector selects records through either a rule or an audience and sends them to a dataflow
 * channel, a subscription channel, an export activity or a set of per-output targets. Property
 * setters keep only one selection mode active, rewire edit and validation monitoring on child
 * objects, and call ValidationStateChanged so ValidationIssues stays current.
 * GetWorkflowAssociation calls GetAudience, which calls GetRuleAudienceDefinition, to build the
 * audience, then attaches action activities fed by that audience. Constructors run Initialize
 * before InitializeChannel or InitializeExportActivity, because Initialize creates the IDs,
 * triggers and collections that later steps dereference.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
namespace PelneRex.Resonance.Process.Interactions.Lists
{
    /// <summary>
    /// Acts as its own IWorkflowContainer with a single workflow association whose ID is
    /// WorkflowAssociationID; both GetWorkflowAssociation overloads and
    /// WorkflowAssociationsCollection build that association on demand from the current settings.
    /// </summary>
    public class ListSynchDefinition : SerializorBase, IWorkflowContainer
    {
        /// <summary>
        /// Trigger choices offered alongside TriggerSettings. PopulateAvailableTriggers fills the
        /// list and puts the current TriggerSettings instance in it.
        /// </summary>
        private ObservableCollection<ITrigger>? _AvailableTriggers = null;
        private ITrigger? _TriggerSettings = null;
        private TriggerManual? _SubscriptionTrigger = null;
        private IChannel? _Channel = null;
        private ExportActivity? _ExportActivity = null;
        /// <summary>
        /// Decides whether _Rule or _Audience feeds the audience. Outside deserialization,
        /// switching the mode clears the field that belongs to the other mode.
        /// </summary>
        private ListAudienceSelectionMode _SelectionMode = ListAudienceSelectionMode.Rule;
        /// <summary>
        /// Shared placeholder with an empty ID that stands for "no audience definition" in
        /// bindings; UIAudienceDefinition turns it back into null before storing.
        /// </summary>
        private static DataflowTemplateDefinition _nullDefinition;
        private IAudienceDefinition? _AudienceDefinition = null;
        private IDatabaseRule? _Rule = null;
        private IAudience? _Audience = null;
        private bool _UseOfferFile = false;
        private ActivityType _ActivityType = ActivityType.Channel;
        private IOfferTemplate? _OfferSettings = null;
        private Offer? _OfferFile = null;
        private ObservableCollection<ChannelOutput>? _ChannelOutputs = null;
        private ISubscriptionGroup? _SubscriptionSettings = null;
        /// <summary>
        /// Initialize generates these four IDs and ResetID regenerates them. GetWorkflowAssociation
        /// uses the first three as the IDs of the workflow, the batch audience activity and the
        /// single fulfillment or subscription activity.
        /// </summary>
        private Guid _WorkflowAssociationID;
        private Guid _AudienceActivityID;
        private Guid _FufillmentActivityID;
        private Guid _OfferID;
        private bool _WriteOfferHistory = false;
        private bool _SpecifyChannelsOutput = false;
        /// <summary>
        /// Stays empty until InitializeCustomAudienceDefinition first needs a custom offer-history
        /// definition. After that it is kept, even when the custom attributes are cleared.
        /// </summary>
        private Guid _CustomAudienceDefinitionID = Guid.Empty;
        private string? _CustomOfferHistoryTableName;
        /// <summary>
        /// Extra key attributes for the custom audience definition, beyond the resolution key.
        /// AddKeyAttribute and KeyAttributeExists expect this collection to be non-null, and
        /// Initialize supplies an empty one.
        /// </summary>
        private ObservableCollection<IAttribute>? _customAudienceDefinitionAttributes;
        /// <summary>
        /// Custom definition cached by GetRuleAudienceDefinition so repeated calls return the same
        /// instance and ID. Its key attributes and table names are rebuilt on every call.
        /// </summary>
        private DataflowTemplateDefinition? _customDef;
        /// <summary>
        /// Initialize always sets this to an empty collection, which GetWorkflowAssociation relies
        /// on when it calls Any() with a null-forgiving operator.
        /// </summary>
        private MetaItems? _MetadataOverides = null;
        private MetaItems? _RuleMetadataOverrides = null;

        /// <summary>
        /// Builds the NullDefinition placeholder once for all instances. Its Guid.Empty ID is what
        /// UIAudienceDefinition tests when it maps a selection back to "none".
        /// </summary>
        static ListSynchDefinition()
        {
            _nullDefinition = new DataflowTemplateDefinition()
            {
                Name = "Don't use a configured Audience Definition",
                ID = Guid.Empty
            };
        }

        /// <summary>
        /// Creates a definition with fresh IDs and defaults but no target. ActivityType keeps its
        /// field default, Channel, until InitializeChannel or InitializeExportActivity runs.
        /// </summary>
        public ListSynchDefinition()
        {
            this.Initialize();
        }

        public ListSynchDefinition(ExportActivity exportActivity)
        {
            // Initialize has to run first: it resets ActivityType-independent state such as
            // triggers and collections, and InitializeExportActivity then sets the activity type
            // on top of it.
            this.Initialize();
            this.InitializeExportActivity(exportActivity);
        }

        public ListSynchDefinition(IChannel channel)
        {
            // Same order as the export constructor, so the offer template or subscription group
            // that InitializeChannel creates is not overwritten by defaults.
            this.Initialize();
            this.InitializeChannel(channel);
        }

        /// <summary>
        /// Assigns the channel field directly, so no Channel change notification or revalidation is
        /// raised here. Only dataflow and subscription channels get a blank settings object; any
        /// other channel type leaves OfferSettings and SubscriptionSettings untouched.
        /// </summary>
        public void InitializeChannel(IChannel channel)
        {
            this._Channel = channel;
            this._ActivityType = ActivityType.Channel;
            if (channel is IChannelDataflow chd)
            {
                // Goes through the OfferSettings property rather than the field, so the new
                // template gets edit and validation monitoring. The flag is set only when the
                // channel actually returned a template.
                this.OfferSettings = chd.CreateEmptyOfferTemplate();
                if (this._OfferSettings != null)
                {
                    this._OfferSettings.IsDataConnectorOffer = true;
                }
            }
            else if (channel is IChannelSubscription chs)
            {
                this._SubscriptionSettings = chs.CreateEmptySubscriptionGroup();
            }
        }

        public void InitializeExportActivity(ExportActivity exportActivity)
        {
            // Uses the property so the activity is monitored and named consistently with the
            // property setter's behaviour; ActivityType is set directly without a change
            // notification.
            this.ExportActivity = exportActivity;
            this._ActivityType = ActivityType.ExportActivity;
        }

        /// <summary>
        /// Order matters here: TriggerSettings must be assigned before PopulateAvailableTriggers so
        /// that the trigger list contains this same recurrence instance. The property setters also
        /// hook up monitoring for the new child objects.
        /// </summary>
        private void Initialize()
        {
            this._WorkflowAssociationID = Guid.NewGuid();
            this._AudienceActivityID = Guid.NewGuid();
            this._FufillmentActivityID = Guid.NewGuid();
            this._OfferID = Guid.NewGuid();
            this._SelectionMode = ListAudienceSelectionMode.Rule;
            this.MetadataOverides = new MetaItems();
            this.TriggerSettings = new TriggerRecurrence()
            {
                IsInstanceMaintainedOnNewWave = true
            };
            this.SubscriptionTrigger = new TriggerManual();
            this.ChannelOutputs = new ObservableCollection<ChannelOutput>();

            this.CustomAudienceDefinitionAttributes = new ObservableCollection<IAttribute>();
            this.PopulateAvailableTriggers();
        }

        /// <summary>
        /// Storage file type that identifies a serialized connector, taken from StorageDataContext.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return StorageDataContext.FileType_DataConnector;
            }
        }

        /// <summary>
        /// True only when a dataflow channel is combined with Audience mode. A subscription
        /// channel, no channel, or Rule mode each return false.
        /// </summary>
        public bool IsAudienceInstanceViewerSupported
        {
            get
            {
                return this._Channel is IChannelDataflow && this._SelectionMode == ListAudienceSelectionMode.Audience;
            }
        }

        [SerializorProperty("avTrs", PropogateSaveStatus = true)]
        public ObservableCollection<ITrigger>? AvailableTriggers
        {
            get
            {
                return this._AvailableTriggers;
            }
            set
            {
                // The early return on the same reference stops a re-assignment from raising a
                // change notification that would mark the object as edited.
                if (this._AvailableTriggers == value)
                {
                    return;
                }

                this._AvailableTriggers = value;
                base.RaisePropertyChanged(this, nameof(AvailableTriggers), false);
            }
        }

        [SerializorProperty("trRec", PropogateSaveStatus = true)]
        public ITrigger? TriggerSettings
        {
            get
            {
                return this._TriggerSettings;
            }
            set
            {
                if (this._TriggerSettings == value)
                {
                    return;
                }

                // Unhooks the old trigger before replacing it, so that later edits to a discarded
                // trigger no longer propagate edit or validation state to this connector.
                if (this._TriggerSettings != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._TriggerSettings);
                    this.UnmonitorChildObjectValidationStatusEvents(this._TriggerSettings);
                }
                this._TriggerSettings = value;
                if (this._TriggerSettings != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._TriggerSettings);
                    this.MonitorChildObjectValidationStatusEvents(this._TriggerSettings);
                }
                this.RaisePropertyChanged(nameof(TriggerSettings));
            }
        }

        [SerializorProperty("sT")]
        public TriggerManual? SubscriptionTrigger
        {
            get
            {
                return this._SubscriptionTrigger;
            }
            set
            {
                if (this._SubscriptionTrigger == value)
                {
                    return;
                }

                this._SubscriptionTrigger = value;
                this.RaisePropertyChanged(nameof(SubscriptionTrigger));
            }
        }

        [SerializorProperty("ch", IsUpdatableFromSession = true)]
        public IChannel? Channel
        {
            get
            {
                return this._Channel;
            }
            // Plain assignment without calling InitializeChannel, so ActivityType, OfferSettings
            // and SubscriptionSettings keep the values they had for the previous channel.
            set
            {
                if (this._Channel == value)
                {
                    return;
                }

                this._Channel = value;
                this.RaisePropertyChanged(nameof(Channel));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("exAt", PropogateSaveStatus = true)]
        public ExportActivity? ExportActivity
        {
            get
            {
                return this._ExportActivity;
            }
            set
            {
                if (this._ExportActivity == value)
                {
                    return;
                }
                // Same unmonitor-then-monitor swap as TriggerSettings, so that only the current
                // export activity reports edits and validation changes to this object.
                if (this._ExportActivity != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._ExportActivity);
                    this.UnmonitorChildObjectValidationStatusEvents(this._ExportActivity);
                }
                this._ExportActivity = value;
                if (this._ExportActivity != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._ExportActivity);
                    this.MonitorChildObjectValidationStatusEvents(this._ExportActivity);
                }
                this.RaisePropertyChanged(nameof(ExportActivity));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Any channel that is not a subscription channel, including no channel, is reported as an
        /// outgoing data transfer.
        /// </summary>
        public ListType ListSynchType
        {
            get
            {
                if (this._Channel is IChannelSubscription)
                {
                    return ListType.SubscriptionGroup;
                }
                return ListType.DataTransferOut;
            }
        }

        [SerializorProperty("sMde", Order = 1)]
        public ListAudienceSelectionMode SelectionMode
        {
            get
            {
                return this._SelectionMode;
            }
            set
            {
                if (this._SelectionMode == value)
                {
                    return;
                }

                this._SelectionMode = value;

                // Fields are cleared directly, so Rule and Audience raise no change events. During
                // deserialization both stored values are kept, so loading does not drop the source
                // that is read after the mode.
                if (base.IsDeserializing == false)
                {
                    switch (this._SelectionMode)
                    {
                        case ListAudienceSelectionMode.Rule:
                            this._Audience = null;
                            break;
                        case ListAudienceSelectionMode.Audience:
                            this._Rule = null;
                            break;
                    }

                    // Called after the mode is stored because InitializeCustomAudienceDefinition
                    // reads SelectionMode. Switching to Audience therefore clears the custom key
                    // attributes.
                    InitializeCustomAudienceDefinition();
                }

                this.RaisePropertyChanged(nameof(SelectionMode));
                this.ValidationStateChanged();
            }
        }

        public static DataflowTemplateDefinition NullDefinition
        {
            get
            {
                return _nullDefinition;
            }
        }

        /// <summary>
        /// UI-facing view of AudienceDefinition that never yields null: when no definition is set,
        /// the getter returns the shared NullDefinition so a bound list can show "none".
        /// </summary>
        public IAudienceDefinition UIAudienceDefinition
        {
            get
            {
                if (this._AudienceDefinition != null)
                {
                    return this._AudienceDefinition;
                }
                else
                {
                    return NullDefinition;
                }
            }
            set
            {
                // Null, the placeholder, and any definition with an empty ID all count as "none".
                // For example, choosing NullDefinition (ID Guid.Empty) stores null in
                // AudienceDefinition.
                if (value == null || value == NullDefinition || value.ID == Guid.Empty)
                {
                    this.AudienceDefinition = null;
                }
                else
                {
                    this.AudienceDefinition = value;
                }
                base.RaisePropertyChanged(this, nameof(UIAudienceDefinition), false);
            }
        }

        [SerializorProperty("audDef", IsUpdatableFromSession = true, Order = 4)]
        public IAudienceDefinition? AudienceDefinition
        {
            get
            {
                return this._AudienceDefinition;
            }
            set
            {
                if (this._AudienceDefinition == value)
                {
                    return;
                }

                // Calling InitializeCustomAudienceDefinition last means that choosing a real
                // definition clears the custom key attributes, while clearing it while writing
                // offer history in Rule mode assigns a custom definition ID if none exists yet.
                this._AudienceDefinition = value;
                this.RaisePropertyChanged(nameof(AudienceDefinition));
                this.ValidationStateChanged();
                this.InitializeCustomAudienceDefinition();
            }
        }

        [SerializorProperty("rule", IsDynamic = true, Order = 2)]
        public IDatabaseRule? Rule
        {
            get
            {
                return this._Rule;
            }
            set
            {
                if (this._Rule == value)
                {
                    return;
                }

                this._Rule = value;
                this.RaisePropertyChanged(nameof(Rule));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("aud", IsDynamic = true, Order = 3)]
        public IAudience? Audience
        {
            get
            {
                return this._Audience;
            }
            set
            {
                if (this._Audience == value)
                {
                    return;
                }

                this._Audience = value;
                this.RaisePropertyChanged(nameof(Audience));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// ID of the file behind the active selection mode. In Audience mode this is the audience's
        /// ID; in every other mode it is the rule's ID. The result is null when that source is
        /// unset.
        /// </summary>
        public Guid? AudienceFileID
        {
            get
            {
                if (this._SelectionMode == ListAudienceSelectionMode.Audience)
                {
                    return this._Audience?.ID;
                }
                else
                {
                    return this._Rule?.ID;
                }
            }
        }

        /// <summary>
        /// Chooses where GetOfferSettings looks: true uses the template from OfferFile that matches
        /// the channel's delivery method, false uses OfferSettings.
        /// </summary>
        [SerializorProperty("uOF", Order = 5)]
        public bool UseOfferFile
        {
            get
            {
                return this._UseOfferFile;
            }
            set
            {
                if (this._UseOfferFile == value)
                {
                    return;
                }

                this._UseOfferFile = value;
                this.RaisePropertyChanged(nameof(UseOfferFile));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("acTy")]
        public ActivityType ActivityType
        {
            get
            {
                return this._ActivityType;
            }
            // Changing the activity type raises no revalidation here, unlike Channel and
            // ExportActivity.
            set
            {
                if (this._ActivityType == value)
                {
                    return;
                }

                this._ActivityType = value;
                this.RaisePropertyChanged(nameof(ActivityType));
            }
        }

        [SerializorProperty("ofSet", PropogateSaveStatus = true, Order = 6)]
        public IOfferTemplate? OfferSettings
        {
            get
            {
                return this._OfferSettings;
            }
            set
            {
                if (this._OfferSettings == value)
                {
                    return;
                }

                // Swaps edit and validation monitoring from the old template to the new one, so
                // only the current template reports changes to this connector.
                if (this._OfferSettings != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._OfferSettings);
                    this.UnmonitorChildObjectValidationStatusEvents(this._OfferSettings);
                }
                this._OfferSettings = value;
                if (this._OfferSettings != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._OfferSettings);
                    this.MonitorChildObjectValidationStatusEvents(this._OfferSettings);
                }
                this.RaisePropertyChanged(nameof(OfferSettings));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("oF", IsDynamic = true, Order = 7)]
        public Offer? OfferFile
        {
            get
            {
                return this._OfferFile;
            }
            set
            {
                if (this._OfferFile == value)
                {
                    return;
                }

                this._OfferFile = value;
                this.RaisePropertyChanged(nameof(OfferFile));
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// With UseOfferFile set, returns the offer file's first template for the channel's
        /// delivery method, or null when there is no offer file or no match. Otherwise returns
        /// OfferSettings as stored.
        /// </summary>
        public IOfferTemplate? GetOfferSettings()
        {
            if (this._UseOfferFile)
            {
                return this._OfferFile?.GetFirstTemplate(this._Channel?.DeliveryMethod!);
            }
            else
            {
                return this._OfferSettings;
            }
        }

        [SerializorProperty("chOut", PropogateSaveStatus = true)]
        public ObservableCollection<ChannelOutput>? ChannelOutputs
        {
            get
            {
                return this._ChannelOutputs;
            }
            set
            {
                if (this._ChannelOutputs == value)
                {
                    return;
                }

                // Detaches the old outputs by clearing their Parent and unsubscribing, then sets
                // Parent on every output in the new collection so each one points back to this
                // connector.
                if (this._ChannelOutputs != null)
                {
                    foreach (var output in this._ChannelOutputs)
                    {
                        output.Parent = null;
                    }
                    this._ChannelOutputs.CollectionChanged -= this._ChannelOutputs_CollectionChanged;
                }
                this._ChannelOutputs = value;
                if (this._ChannelOutputs != null)
                {
                    foreach (var output in this._ChannelOutputs)
                    {
                        output.Parent = this;
                    }
                    this._ChannelOutputs.CollectionChanged += this._ChannelOutputs_CollectionChanged;
                }
                this.RaisePropertyChanged(nameof(ChannelOutputs));
                this.ValidationStateChanged();
            }
        }

        private void _ChannelOutputs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Outputs added to the collection later get their Parent set here, matching what the
            // ChannelOutputs setter does for the initial items.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems!)
                {
                    ((ChannelOutput)item).Parent = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (var item in e.NewItems!)
                {
                    ((ChannelOutput)item).Parent = null;
                }
            }
            // Every collection change triggers revalidation, because the per-output checks in
            // ValidationIssues depend on which outputs exist.
            this.ValidationStateChanged();
        }

        [SerializorProperty("sgSet", IsUpdatableFromSession = true)]
        public ISubscriptionGroup? SubscriptionSettings
        {
            get
            {
                return this._SubscriptionSettings;
            }
            set
            {
                // Has no validation hook; GetWorkflowAssociation is what rejects a missing group
                // for a subscription channel.
                if (this._SubscriptionSettings == value)
                {
                    return;
                }

                this._SubscriptionSettings = value;
                this.RaisePropertyChanged(nameof(SubscriptionSettings));
            }
        }

        [SerializorProperty("wAID")]
        public Guid WorkflowAssociationID
        {
            get
            {
                return this._WorkflowAssociationID;
            }
            set
            {
                if (this._WorkflowAssociationID == value)
                {
                    return;
                }

                this._WorkflowAssociationID = value;
                this.RaisePropertyChanged(nameof(WorkflowAssociationID));
            }
        }

        [SerializorProperty("aAID")]
        public Guid AudienceActivityID
        {
            get
            {
                return this._AudienceActivityID;
            }
            set
            {
                if (this._AudienceActivityID == value)
                {
                    return;
                }

                this._AudienceActivityID = value;
                this.RaisePropertyChanged(nameof(AudienceActivityID));
            }
        }

        [SerializorProperty("oAID")]
        public Guid FulfillmentActivityID
        {
            get
            {
                return this._FufillmentActivityID;
            }
            set
            {
                if (this._FufillmentActivityID == value)
                {
                    return;
                }

                this._FufillmentActivityID = value;
                this.RaisePropertyChanged(nameof(FulfillmentActivityID));
            }
        }

        /// <summary>
        /// Regenerated by Initialize and ResetID together with the other activity IDs.
        /// </summary>
        [SerializorProperty("oID")]
        public Guid OfferID
        {
            get
            {
                return this._OfferID;
            }
            set
            {
                if (this._OfferID == value)
                {
                    return;
                }

                this._OfferID = value;
                this.RaisePropertyChanged(nameof(OfferID));
            }
        }

        [SerializorProperty("wOH", Order = 3)]
        public bool WriteOfferHistory
        {
            get
            {
                return this._WriteOfferHistory;
            }
            set
            {
                if (this._WriteOfferHistory == value)
                {
                    return;
                }

                this._WriteOfferHistory = value;
                this.RaisePropertyChanged(nameof(WriteOfferHistory));
                this.ValidationStateChanged();
                // Turning offer history on in Rule mode without an audience definition assigns a
                // custom definition ID if none exists; turning it off clears the custom key
                // attributes.
                this.InitializeCustomAudienceDefinition();
            }
        }

        [SerializorProperty("sCO")]
        public bool SpecifyChannelsOutput
        {
            get
            {
                return this._SpecifyChannelsOutput;
            }
            set
            {
                if (this._SpecifyChannelsOutput == value)
                {
                    return;
                }

                this._SpecifyChannelsOutput = value;
                this.RaisePropertyChanged(nameof(SpecifyChannelsOutput));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("cADI", Order=9)]
        public Guid CustomAudienceDefinitionID
        {
            get
            {
                return this._CustomAudienceDefinitionID;
            }
            set
            {
                if (this._CustomAudienceDefinitionID == value)
                {
                    return;
                }

                this._CustomAudienceDefinitionID = value;
                this.RaisePropertyChanged(nameof(CustomAudienceDefinitionID));
            }
        }

        /// <summary>
        /// Base name for the custom offer-history tables. GetRuleAudienceDefinition adds a "DC_"
        /// prefix to it, and ValidationIssues limits it to 30 characters.
        /// </summary>
        [SerializorProperty("cAOHN", Order=9)]
        public string? CustomOfferHistoryTableName
        {
            get
            {
                return this._CustomOfferHistoryTableName;
            }
            set
            {
                if (this._CustomOfferHistoryTableName == value)
                {
                    return;
                }

                this._CustomOfferHistoryTableName = value;
                this.RaisePropertyChanged(nameof(CustomOfferHistoryTableName));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("cAA", IsDynamic = true, Order=9)]
        public ObservableCollection<IAttribute>? CustomAudienceDefinitionAttributes
        {
            get
            {
                return this._customAudienceDefinitionAttributes;
            }
            set
            {
                if (this._customAudienceDefinitionAttributes == value)
                {
                    return;
                }

                // Moves the change handler from the old collection to the new one, so additions
                // and removals mark the connector as edited and revalidate it.
                if (this._customAudienceDefinitionAttributes != null)
                {
                    this._customAudienceDefinitionAttributes.CollectionChanged -= this.KeyAttributes_CollectionChanged;
                }

                this._customAudienceDefinitionAttributes = value;

                if (this._customAudienceDefinitionAttributes != null)
                {
                    this._customAudienceDefinitionAttributes.CollectionChanged += this.KeyAttributes_CollectionChanged;
                }

                this.RaisePropertyChanged(nameof(CustomAudienceDefinitionAttributes));
            }
        }

        /// <summary>
        /// Rejects a second attribute with the same Name by throwing, so each name appears at most
        /// once through this path. Attributes added directly to the collection skip this check.
        /// </summary>
        public void AddKeyAttribute(IAttribute attribute)
        {
            if (KeyAttributeExists(attribute.Name))
            {
                throw DataflowUserException.AttributeAlreadyExists();
            }

            this._customAudienceDefinitionAttributes!.Add(attribute);
        }

        /// <summary>
        /// Name comparison uses string equality, so it is case-sensitive and ordinal; for example
        /// "Age" and "age" are treated as different names.
        /// </summary>
        public bool KeyAttributeExists(string name)
        {
            return this._customAudienceDefinitionAttributes!.Cast<IAttribute>().Where(attr => attr.Name == name).Any();
        }

        /// <summary>
        /// A custom definition is needed only when offer history is written in Rule mode without an
        /// explicit audience definition. In that case an ID is assigned once and kept. In every
        /// other case the ID is left alone but the custom key attributes are cleared.
        /// </summary>
        private void InitializeCustomAudienceDefinition()
        {
            if (this.WriteOfferHistory && this.SelectionMode == ListAudienceSelectionMode.Rule && this._AudienceDefinition == null)
            {
                if (this._CustomAudienceDefinitionID == Guid.Empty)
                {
                    this._CustomAudienceDefinitionID = Guid.NewGuid();
                }
            }
            else
            {
                this._customAudienceDefinitionAttributes?.Clear();
            }
        }

        /// <summary>
        /// Adding or removing a custom key attribute marks the connector as edited and re-runs
        /// validation, which checks the attributes for duplicates and permitted types.
        /// </summary>
        private void KeyAttributes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Renaming also renames the export activity, if there is one, so the export keeps the
        /// connector's name.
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
                this.UpdateExportActivityName();
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Only dataflow channels consume an audience; subscription channels and export-only setups
        /// report false.
        /// </summary>
        public bool RequiresAudience
        {
            get
            {
                return this._Channel is IChannelDataflow;
            }
        }

        /// <summary>
        /// Builds a fresh workflow from the current settings on every call. The outer branch picks
        /// a dataflow path (a batch audience activity followed by action activities) or a
        /// subscription path. Failures are logged and rethrown with `throw;`, so callers see the
        /// original exception and stack.
        /// </summary>
        public WorkflowAssociation GetWorkflowAssociation()
        {
            try
            {
                // A missing channel is an error only in single-target Channel mode. Export
                // activities and per-output setups carry their targets elsewhere.
                if (this._Channel == null && this.ActivityType == ActivityType.Channel && this.SpecifyChannelsOutput == false)
                {
                    throw PelneRexException.WithMessage("Data connector channel not provided");
                }

                // The workflow starts with TriggerSettings as its trigger. The subscription branch
                // below replaces it with SubscriptionTrigger.
                var workflow = new WorkflowAssociation()
                {
                    ID = this.WorkflowAssociationID,
                    IsTest = true,
                    Trigger = this._TriggerSettings,
                    Name = this.Name
                };

                // The dataflow path covers dataflow channels, any connector that has an export
                // activity, and per-output setups. A channel that is neither dataflow nor
                // subscription, with no export activity, matches neither branch and yields a
                // workflow with no activities.
                if (this._Channel is IChannelDataflow || this._ExportActivity != null || this.SpecifyChannelsOutput == true)
                {
                    if (this._TriggerSettings == null)
                    {
                        throw PelneRexException.WithMessage("Data connector recurrences settings not provided");
                    }

                    workflow.Trigger = this._TriggerSettings;

                    // GetAudience may throw here when the rule or audience is missing or no
                    // definition can be inferred, and that aborts the whole build.
                    var bdActivity = new BatchDataflowActivity()
                    {
                        ID = this._AudienceActivityID,
                        Name = $"Audience selection for connector '{this._Name}'",
                        DataflowTemplate = this.GetAudience(),
                        IsTest = true,
                        TerminateOnError = true
                    };
                    workflow.Workflow.AddActivity(bdActivity);
                    // Overrides are attached only when they contain items, so empty collections
                    // leave the batch activity's own defaults in place.
                    if (this._MetadataOverides!.Any())
                    {
                        bdActivity.MetadataOverides = this._MetadataOverides;
                    }
                    if (this.HasRuleMetaData && this.RuleMetadataOverrides!.Any())
                    {
                        bdActivity.RuleMetadataOverrides = this.RuleMetadataOverrides;
                    }

                    // Per-output mode: each ChannelOutput becomes its own action activity, fed by
                    // the audience output whose SampleName equals the ChannelOutput's OutputName.
                    if (this.SpecifyChannelsOutput == true)
                    {
                        var outputs = bdActivity.DataflowTemplate.ProcessOutputs;
                        foreach (var channelOutput in this.ChannelOutputs!)
                        {
                            IActionActivity? activity = null;
                            // An output that lacks a channel or offer settings in Channel mode, or
                            // an export template in ExportActivity mode, is skipped silently and
                            // adds no activity.
                            if (this.ActivityType == ActivityType.Channel && channelOutput.Channel != null && channelOutput.GetOfferSettings() != null)
                            {
                                activity = this.CreateActionActivity(channelOutput);
                                bdActivity.AddActivity(activity);
                            }
                            else if (this.ActivityType == ActivityType.ExportActivity)
                            {
                                var act = channelOutput.ExportActivity;
                                if (act != null && act.ExportTemplate != null)
                                {
                                    // Copies the connector's WriteOfferHistory setting onto the
                                    // output's export activity through the silent setter before
                                    // adding it.
                                    channelOutput.ExportActivity!.SilentSetWriteOfferHistory(this.WriteOfferHistory);
                                    activity = channelOutput.ExportActivity;
                                    bdActivity.AddActivity(activity);
                                }
                            }

                            if (activity != null)
                            {
                                // Links an activity to an audience output by name. For example, an
                                // output named "Segment A" needs an audience output with
                                // SampleName "Segment A"; if no audience output has that name, the
                                // build throws.
                                var matchingOutput = outputs.FirstOrDefault(a => a.SampleName == channelOutput.OutputName);
                                if (matchingOutput == null)
                                {
                                    throw new Exception("Audience output not found!");
                                }

                                activity.InputSamples!.Add(new DataflowInput()
                                {
                                    InputID = matchingOutput.OutputID,
                                    InputName = matchingOutput.SampleName
                                });
                            }
                        }
                    }
                    else
                    {
                        // Single-target mode: either the one export activity, with the
                        // offer-history flag copied in, or one action activity for the dataflow
                        // channel under the fulfillment activity ID.
                        if (this.ActivityType == ActivityType.ExportActivity)
                        {
                            this._ExportActivity?.SilentSetWriteOfferHistory(this.WriteOfferHistory);
                            bdActivity.AddActivity(this._ExportActivity!);
                        }
                        else if (this._Channel is IChannelDataflow chDflow)
                        {
                            // GetOfferSettings is evaluated twice here; with UseOfferFile set,
                            // both calls look up the offer file template for the channel's
                            // delivery method.
                            if (this.GetOfferSettings() == null)
                            {
                                throw PelneRexException.WithMessage("List offer settings not provided");
                            }

                            var activity = this.CreateActionActivity(chDflow, this._FufillmentActivityID, this._Name, this.GetOfferSettings()!);
                            bdActivity.AddActivity(activity);
                        }
                    }
                }
                else if (this._Channel is IChannelSubscription)
                {
                    // Subscription channels need no audience. The workflow runs on the manual
                    // SubscriptionTrigger, and a single SubscriptionGroupActivity wraps the
                    // channel and its group settings.
                    if (this._SubscriptionSettings == null)
                    {
                        throw PelneRexException.WithMessage("Connector subscription settings not provided");
                    }

                    workflow.Trigger = this._SubscriptionTrigger;

                    var channels = new Channels.Channels();
                    channels.Add(this._Channel);

                    var activity = new SubscriptionGroupActivity(channels, this._SubscriptionSettings)
                    {
                        ID = this._FufillmentActivityID,
                        TerminateOnError = true
                    };
                    workflow.Workflow.AddActivity(activity);
                }

                // The trigger takes the connector's name. In the subscription branch, that trigger
                // is SubscriptionTrigger.
                if (workflow.Trigger != null)
                {
                    workflow.Trigger.Name = this.Name;
                }

                // Set on every workflow this method builds, whatever branch produced it.
                workflow.Workflow.CompleteOnActivityFaiure = true;
                return workflow;
            }
            catch (Exception e)
            {
                // Logs the failure and rethrows it unchanged, so the caller still has to handle
                // it.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Wraps the offer template in a new Offer named after the activity. When offer history is
        /// written the result is an OfferActivity with the channel added; otherwise it is a
        /// DataTransferActivity bound to the channel. Both use the given ID.
        /// </summary>
        private IActionActivity CreateActionActivity(IChannelDataflow chDflow, Guid activityID, string activityName, IOfferTemplate offerTemplate)
        {
            try
            {
                var newOffer = new Offer()
                {
                    Name = activityName
                };
                newOffer.AddOfferTemplate(offerTemplate);

                ActionActivityBase actionActivity;
                // WriteOfferHistory is read from the connector, so every output of a per-output
                // setup gets the same activity type.
                if (this.WriteOfferHistory == true)
                {
                    actionActivity = new OfferActivity()
                    {
                        ID = activityID,
                        Name = activityName,
                        Offer = newOffer,
                        TerminateOnError = true
                    };
                    ((OfferActivity)actionActivity).AddOfferChannel(chDflow);
                }
                else
                {
                    actionActivity = new DataTransferActivity()
                    {
                        ID = activityID,
                        Name = activityName,
                        Channel = chDflow,
                        Offer = newOffer,
                        TerminateOnError = true
                    };
                }
                return actionActivity;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        private IActionActivity CreateActionActivity(ChannelOutput channelOutput)
        {
            // Callers check Channel and GetOfferSettings for null first, which the null-forgiving
            // operators rely on. The activity takes the output's own ID and name, and the output's
            // metadata overrides are copied onto it.
            IActionActivity actionActivity = this.CreateActionActivity(channelOutput.Channel!, channelOutput.ID, channelOutput.OutputName!, channelOutput.GetOfferSettings()!);
            actionActivity.MetadataOverides = channelOutput.MetadataOverrides;

            return actionActivity;
        }

        /// <summary>
        /// Yields a definition only in Rule mode. An explicit AudienceDefinition wins. Otherwise a
        /// custom definition is built when offer history is written, the rule is a SQL rule on the
        /// main database, and a custom table name is set. In all other cases the result is null.
        /// </summary>
        private IAudienceDefinition? GetRuleAudienceDefinition()
        {
            if (this._SelectionMode == ListAudienceSelectionMode.Rule)
            {
                if (this._AudienceDefinition != null)
                {
                    return this._AudienceDefinition;
                }
                else if (this.WriteOfferHistory == true && 
                        this._Rule?.IsSQLRule == true &&
                        this._Rule.DatabaseID.HasValue == true &&
                        this._Rule.DatabaseID.Value == DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID &&
                        !string.IsNullOrEmpty(this._CustomOfferHistoryTableName))
                {
                    // The cached definition keeps the name and ID it was created with, so later
                    // calls reuse the same definition identity.
                    if (this._customDef == null)
                    {
                        this._customDef = new DataflowTemplateDefinition(this._Name)
                        {
                            ID = this._CustomAudienceDefinitionID
                        };
                    }

                    // Key attributes are rebuilt on each call. The resolution key column is always
                    // first, taken from the rule's current resolution level, so edits to the rule
                    // or to the custom attributes show up.
                    this._customDef.ResolutionLevel = this._Rule.GetSelectionRule().ResolutionLevel;
                    this._customDef.KeyAttributes.Clear();
                    this._customDef.AddKeyAttribute(new AttributeColumn(this._customDef.ResolutionLevel.ResolutionKey));

                    // A custom attribute is skipped when an earlier key already has its name or
                    // database column, so, for example, an attribute on the resolution key column
                    // is not added twice.
                    foreach (var a in this._customAudienceDefinitionAttributes!)
                    {
                        if (!this._customDef.KeyAttributes.Any(attr => attr.Name == a.Name ||
                                                                        attr.DatabaseColumnName == a.DatabaseColumnName))
                        {
                            this._customDef.AddKeyAttribute(a);
                        }
                    }

                    // Prefixes the table names, so a custom name "Promo" gives offer table
                    // "DC_Promo" and meta table "DC_Promo_Meta".
                    this._customDef.OfferTableName = "DC_" + this._CustomOfferHistoryTableName;
                    this._customDef.MetaTableName = "DC_" + this._CustomOfferHistoryTableName + "_Meta";

                    this._customDef.IsCustomAudienceDefinition = true;

                    return this._customDef;
                }
            }

            return null;
        }

        /// <summary>
        /// In Audience mode, returns the selected audience. In Rule mode, wraps the rule as a
        /// filter block in a new template or document audience that carries this connector's ID.
        /// The rule's definition is used when there is one; otherwise one is inferred from the
        /// channel or the rule.
        /// </summary>
        public IAudience GetAudience()
        {
            try
            {
                if (this._SelectionMode == ListAudienceSelectionMode.Audience)
                {
                    if (this._Audience == null)
                    {
                        throw PelneRexException.WithMessage("No audience provided");
                    }

                    return this._Audience;
                }
                else
                {
                    if (this._Rule == null)
                    {
                        throw PelneRexException.WithMessage("No rule provided");
                    }

                    // When no definition is found, the resolution is taken first from the dataflow
                    // channel. Only if the channel gives none does the code fall back to the
                    // rule's own resolution or document definition.
                    var ruleAudienceDef = this.GetRuleAudienceDefinition();
                    if (ruleAudienceDef == null)
                    {
                        IDatabaseResolution? resolution = null;
                        if (this._Channel is IChannelDataflow chd)
                        {
                            resolution = chd.GetListSynchResolution();
                        }
                        if (resolution == null)
                        {
                            // For a document rule, an offer-history document definition becomes
                            // the audience definition, while a plain document database definition
                            // is only used as a resolution.
                            if (this._Rule.IsSQLRule)
                            {
                                resolution = this._Rule.GetSelectionRule().ResolutionLevel;
                            }
                            else if (this._Rule is DocumentDatabaseDecision document)
                            {
                                if (document.DocumentDefinition is DocumentOfferHistoryDefinition doh)
                                {
                                    ruleAudienceDef = doh;
                                }
                                else if (document.DocumentDefinition is DocumentDatabaseDefinition docDbDef)
                                {
                                    resolution = docDbDef;
                                }
                            }
                        }

                        // Builds an embedded audience that exists only to run this rule. A
                        // resolution of any type other than ResolutionLevel or
                        // DocumentDatabaseDefinition falls through to the "Unable to infer" error
                        // below.
                        if (ruleAudienceDef == null && resolution != null)
                        {
                            if (resolution is ResolutionLevel resLevel)
                            {
                                var embeddedTemplate = new DataflowTemplate()
                                {
                                    ID = this.ID,
                                    Name = this._Rule.Name,
                                    IsEmbeddedAudienceOnly = true,
                                    EmbeddedAudienceResolution = resLevel
                                };
                                embeddedTemplate.AddInitialProcesBlock(new BlockFilter(this._Rule, this._Rule.Name));
                                return embeddedTemplate;
                            }
                            else if (resolution is DocumentDatabaseDefinition docdef)
                            {
                                // A document resolution works only with a document rule from the
                                // same database. For example, a rule on another database ID throws
                                // instead of building the audience.
                                if (this._Rule is DocumentDatabaseDecision dec && dec.DatabaseID == docdef.DatabaseID)
                                {
                                    var embeddedAudience = new DocumentAudience
                                    {
                                        ID = this.ID,
                                        Name = this._Rule.Name,
                                        IsEmbeddedAudienceOnly = true,
                                        EmbeddedAudienceDocDefinition = docdef
                                    };
                                    embeddedAudience.AddInitialProcesBlock(new BlockDocFilter
                                    {
                                        Name = this._Rule.Name,
                                        Filter = dec
                                    });
                                    return embeddedAudience;
                                }
                                else
                                {
                                    throw PelneRexException.WithMessage("The data connector's rule does not match the channels database definiton");
                                }
                            }
                        }
                    }

                    if (ruleAudienceDef == null)
                    {
                        throw PelneRexException.WithMessage("Unable to infer audience definition for list synch");
                    }

                    // A definition found either earlier or above is used as a full, non-embedded
                    // audience. A dataflow definition gets a BlockFilter for the rule.
                    if (ruleAudienceDef is DataflowTemplateDefinition ddef)
                    {
                        var template = new DataflowTemplate(this._Rule.Name, ddef)
                        {
                            ID = this.ID
                        };
                        template.AddInitialProcesBlock(new BlockFilter(this._Rule, this._Rule.Name));
                        return template;
                    }
                    else if (ruleAudienceDef is DocumentOfferHistoryDefinition docOH)
                    {
                        // An offer-history document definition needs a document rule. That rule
                        // must have no database ID, or the same database ID as the definition; any
                        // other rule throws.
                        if (this._Rule is not DocumentDatabaseDecision doc ||
                            (doc.DatabaseID.HasValue == true && doc.DatabaseID.Value != docOH.DatabaseID))
                        {
                            throw PelneRexException.WithMessage("Expected a document database decision from the audience definition's database");
                        }

                        var docAudience = new DocumentAudience
                        {
                            ID = this.ID,
                            Name = this._Rule.Name,
                        };
                        docAudience.SetAudienceDefinition(docOH);
                        docAudience.AddInitialProcesBlock(new BlockDocFilter
                        {
                            Name = this._Rule.Name,
                            Filter = doc
                        });
                        return docAudience;
                    }

                    throw PelneRexException.WithMessage("Unexpected audience definition type");
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Fills AvailableTriggers with the current trigger plus one of the other kind. It returns
        /// early once two entries exist, so repeated calls keep the same list.
        /// </summary>
        public void PopulateAvailableTriggers()
        {
            // Example: after Initialize the list holds the recurrence and a schedule-once trigger,
            // so a second call returns here. A list with only one entry is rebuilt.
            if (this.AvailableTriggers != null && this.AvailableTriggers.Count == 2)
            {
                return;
            }

            ObservableCollection<ITrigger>? triggers;
            // The current instance goes first so that choosing it leaves the settings untouched. A
            // trigger that is neither recurrence nor schedule-once gets no companion entry, which
            // leaves a one-entry list.
            if (this.TriggerSettings != null)
            {
                triggers = new ObservableCollection<ITrigger>();
                triggers.Add(this.TriggerSettings);

                if (this.TriggerSettings is TriggerRecurrence)
                {
                    triggers.Add(new TriggerScheduleOnce()
                    {
                        ExecutionTimeUTC = DateTime.UtcNow
                    });
                }
                else if (this.TriggerSettings is TriggerScheduleOnce)
                {
                    triggers.Add(new TriggerRecurrence());
                }
            }
            else
            {
                // With no current trigger, both kinds are created fresh; the schedule-once trigger
                // starts at the current UTC time.
                triggers = new ObservableCollection<ITrigger>()
                {
                    new TriggerRecurrence(),
                    new TriggerScheduleOnce()
                    {
                        ExecutionTimeUTC = DateTime.UtcNow
                    }
                };
            }
            this.AvailableTriggers = triggers;
        }

        /// <summary>
        /// Called from the Name setter so the export activity takes on the connector's name.
        /// </summary>
        private void UpdateExportActivityName()
        {
            if (this._ExportActivity != null)
            {
                this._ExportActivity.Name = this.Name!;
            }
        }

        /// <summary>
        /// Regenerates the workflow, fulfillment, audience-activity and offer IDs together with the
        /// base ID, so a copied connector does not share activity IDs with its source.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            this._WorkflowAssociationID = Guid.NewGuid();
            this._FufillmentActivityID = Guid.NewGuid();
            this._AudienceActivityID = Guid.NewGuid();
            this._OfferID = Guid.NewGuid();
        }

        /// <summary>
        /// Effective metadata of the active source, merged with MetadataOverides through
        /// AddOverrides. Rule mode without an audience definition, Audience mode without an
        /// audience, and any other mode each return a new empty collection.
        /// </summary>
        public MetaItems MetaData
        {
            get
            {
                // Errors from building the merged metadata are logged and rethrown, just as in the
                // workflow builders.
                try
                {
                    switch (this._SelectionMode)
                    {
                        case ListAudienceSelectionMode.Rule:
                            if (this._AudienceDefinition == null)
                            {
                                return new MetaItems();
                            }
                            else
                            {
                                return this._AudienceDefinition.DefaultMetadata.AddOverrides(this.MetadataOverides);
                            }
                        case ListAudienceSelectionMode.Audience:
                            if (this._Audience == null)
                            {
                                return new MetaItems();
                            }
                            else
                            {
                                return this._Audience.MetaData.AddOverrides(this.MetadataOverides);
                            }
                        default:
                            return new MetaItems();
                    }
                }   
                catch (Exception ex)
                {
                    LoggerHelper.HandleException(ex, "Business Error");
                    throw;
                }
            }
        }

        [SerializorProperty("mO")]
        public MetaItems? MetadataOverides
        {
            get
            {
                return this._MetadataOverides;
            }
            // Moves both change handlers from the old collection to the new one. Any change to the
            // collection or a value marks the connector as edited and revalidates it.
            set
            {
                if (value == this._MetadataOverides)
                {
                    return;
                }

                if (this._MetadataOverides != null)
                {
                    this._MetadataOverides.CollectionChanged -= this._MetadataOverides_CollectionChanged;
                    this._MetadataOverides.OnValueChange -= this._MetadataOverides_OnValueChange;
                }

                this._MetadataOverides = value;

                if (this._MetadataOverides != null)
                {
                    // Undo and redo recording is set up on each new collection before the handlers
                    // are attached.
                    this._MetadataOverides.InitializeUndoRedo(this, "metatdata", recordMove: true, recordOnCollectionChanged: true);
                    this._MetadataOverides.CollectionChanged += this._MetadataOverides_CollectionChanged;
                    this._MetadataOverides.OnValueChange += this._MetadataOverides_OnValueChange;
                }

                this.RaisePropertyChanged(nameof(MetadataOverides));
            }
        }

        private void _MetadataOverides_OnValueChange(object? sender, EventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        private void _MetadataOverides_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Rule mode checks for any rule metadata items and Audience mode asks the audience.
        /// GetWorkflowAssociation attaches RuleMetadataOverrides only when this is true.
        /// </summary>
        public bool HasRuleMetaData
        {
            get
            {
                if (this._SelectionMode == ListAudienceSelectionMode.Rule)
                {
                    return this._Rule?.RuleMetaItems?.Any() == true;
                }
                else if (this._SelectionMode == ListAudienceSelectionMode.Audience)
                {
                    return this._Audience?.HasRuleMetaData == true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Rule mode builds a new collection matched on ID from every IMetaItem of the rule.
        /// Audience mode returns whatever the audience exposes, which can be null when no audience
        /// is set.
        /// </summary>
        public MetaItems BaseRuleMetadata
        {
            get
            {
                switch (this._SelectionMode)
                {
                    case ListAudienceSelectionMode.Rule:
                        // MatchOverridesOnID is set so overrides are matched to these items by ID.
                        var metaItems = new MetaItems()
                        {
                            MatchOverridesOnID = true
                        };

                        if (this._Rule != null)
                        {
                            foreach (var item in this._Rule.RuleMetaItems)
                            {
                                if (item is IMetaItem metaItem)
                                {
                                    metaItems.Add(metaItem, true);
                                }
                            }
                        }

                        return metaItems;
                    case ListAudienceSelectionMode.Audience:
                        return this._Audience?.RuleMetaData;
                    default:
                        return new MetaItems()
                        {
                            MatchOverridesOnID = true
                        };
                }
            }
        }

        /// <summary>
        /// Same as BaseRuleMetadata, except that in Rule mode items of type
        /// MetaItemWorkflowStartTime are left out, so the editable list never offers them.
        /// </summary>
        public MetaItems BaseRuleMetadataEditable
        {
            get
            {
                switch (this._SelectionMode)
                {
                    case ListAudienceSelectionMode.Rule:
                        var metaItems = new MetaItems()
                        {
                            MatchOverridesOnID = true
                        };

                        if (this._Rule != null)
                        {
                            foreach (var item in this._Rule.RuleMetaItems)
                            {
                                if (item is IMetaItem metaItem && item is not MetaItemWorkflowStartTime)
                                {
                                    metaItems.Add(metaItem, true);
                                }
                            }
                        }

                        return metaItems;
                    case ListAudienceSelectionMode.Audience:
                        return this._Audience?.RuleMetaData;
                    default:
                        return new MetaItems()
                        {
                            MatchOverridesOnID = true
                        };
                }
            }
        }

        [SerializorProperty("rMDO", PropogateSaveStatus = true)]
        public MetaItems? RuleMetadataOverrides
        {
            get
            {
                return this._RuleMetadataOverrides;
            }
            // Besides edit and validation monitoring, the collection handler revalidates when
            // items are added or removed.
            set
            {
                if (this._RuleMetadataOverrides == value)
                {
                    return;
                }

                if (this._RuleMetadataOverrides != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._RuleMetadataOverrides);
                    this.UnmonitorChildObjectValidationStatusEvents(this._RuleMetadataOverrides);
                    this._RuleMetadataOverrides.CollectionChanged -= this._RuleMetadataOverrides_CollectionChanged;
                }

                this._RuleMetadataOverrides = value;

                if (this._RuleMetadataOverrides != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._RuleMetadataOverrides);
                    this.MonitorChildObjectValidationStatusEvents(this._RuleMetadataOverrides);
                    this._RuleMetadataOverrides.CollectionChanged += this._RuleMetadataOverrides_CollectionChanged;
                }

                this.RaisePropertyChanged(nameof(RuleMetadataOverrides));
            }
        }

        /// <summary>
        /// Builds a new one-element list on each read by calling GetWorkflowAssociation, so reading
        /// this property can throw the same exceptions.
        /// </summary>
        public List<WorkflowAssociation> WorkflowAssociationsCollection
        {
            get
            {
                return new List<WorkflowAssociation>()
                {
                    this.GetWorkflowAssociation()
                };
            }
        }

        private void _RuleMetadataOverrides_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Does the same rewiring as the RuleMetadataOverrides setter, but with the base
        /// notification overload and no same-reference check. Passing the current instance unhooks
        /// and re-hooks it, so handlers are not attached twice.
        /// </summary>
        public void SilentSetRuleMetadataOverrides(MetaItems? overrides)
        {
            if (this._RuleMetadataOverrides != null)
            {
                this.UnmonitorChildObjectEditStatusEvents(this._RuleMetadataOverrides);
                this.UnmonitorChildObjectValidationStatusEvents(this._RuleMetadataOverrides);
                this._RuleMetadataOverrides.CollectionChanged -= this._RuleMetadataOverrides_CollectionChanged;
            }

            this._RuleMetadataOverrides = overrides;

            if (this._RuleMetadataOverrides != null)
            {
                this.MonitorChildObjectEditStatusEvents(this._RuleMetadataOverrides);
                this.MonitorChildObjectValidationStatusEvents(this._RuleMetadataOverrides);
                this._RuleMetadataOverrides.CollectionChanged += this._RuleMetadataOverrides_CollectionChanged;
            }

            base.RaisePropertyChanged(this, nameof(RuleMetadataOverrides), false);
        }

        public void AddOrphanedActivity(IInteractionActivity activity)
        {
        }

        public void RemoveOrphanedActivity(IInteractionActivity activity)
        {
        }

        /// <summary>
        /// Matches only this connector's own workflow association ID and returns null for any other
        /// ID.
        /// </summary>
        public WorkflowAssociation GetWorkflowAssociation(Guid workflowAssociationID)
        {
            if (workflowAssociationID == this._WorkflowAssociationID)
            {
                return this.GetWorkflowAssociation();
            }

            return null!;
        }

        /// <summary>
        /// Adds to the base issues in fixed groups: name, targets (per-output or single), dataflow
        /// source checks, then offer checks. Most checks add messages without stopping, so several
        /// issues can be reported together.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                List<string> validation = base.ValidationIssues;

                if (string.IsNullOrWhiteSpace(this._Name))
                {
                    validation.Add("Please provide a name for the data connector");
                }

                // Per-output mode needs at least one usable output. Issues are collected per
                // output, prefixed with the output name, while scanning for one that has a channel
                // or an export template.
                if (this.SpecifyChannelsOutput == true)
                {
                    if (this.ActivityType == ActivityType.Channel)
                    {
                        bool hasChannel = false;
                        foreach (var channelOutput in this.ChannelOutputs!)
                        {
                            foreach (var validationIssue in channelOutput.ValidationIssues)
                            {
                                validation.Add($"[{channelOutput.OutputName} Output] {validationIssue}");
                            }
                            if (channelOutput.Channel != null)
                            {
                                hasChannel = true;
                                break;
                            }
                        }

                        if (hasChannel == false)
                        {
                            validation.Add("Please choose at least one output channel");
                        }
                    }
                    else if (this.ActivityType == ActivityType.ExportActivity)
                    {
                        bool hasExportTemplate = false;
                        foreach (var channelOutput in this.ChannelOutputs!)
                        {
                            foreach (var validationIssue in channelOutput.ValidationIssues)
                            {
                                validation.Add($"[{channelOutput.OutputName} Output] {validationIssue}");
                            }
                            var act = channelOutput.ExportActivity;
                            if (act != null && act.ExportTemplate != null)
                            {
                                hasExportTemplate = true;
                                break;
                            }
                        }

                        if (hasExportTemplate == false)
                        {
                            validation.Add("Please choose at least one output export template");
                        }
                    }
                }
                else
                {
                    // Single-target mode: Channel mode needs a channel, and ExportActivity mode
                    // adds the export activity's connector-specific issues.
                    if (this._Channel == null && this.ActivityType == ActivityType.Channel)
                    {
                        validation.Add("Please choose a channel for the data connector");
                    }

                    if (this.ActivityType == ActivityType.ExportActivity)
                    {
                        validation.AddRange(this.ExportActivity.DataConnectorOnlyValidationIssues!);
                    }
                }

                // Trigger, rule and audience checks run only for dataflow channels.
                if (this._Channel is IChannelDataflow)
                {
                    if (this._TriggerSettings != null)
                    {
                        validation.AddRange(this._TriggerSettings.ValidationIssues);
                    }

                    switch (this._SelectionMode)
                    {
                        case ListAudienceSelectionMode.Rule:
                            if (this._Rule == null)
                            {
                                validation.Add("Please choose a selection rule");
                                break;
                            }

                            // A non-SQL rule needs an explicit audience definition only when offer
                            // history is written.
                            if (this._Rule.IsSQLRule == false)
                            {
                                if (this._WriteOfferHistory == false || this._AudienceDefinition != null)
                                {
                                    break;
                                }

                                validation.Add("Please choose an audience definition when writing to offer history");
                                break;
                            }

                            // A SQL rule without an explicit definition, with offer history on,
                            // falls through to the custom definition checks below.
                            if (this._WriteOfferHistory == false || this._AudienceDefinition != null)
                            {
                                break;
                            }

                            // The table-name checks are exclusive, so only the first failure is
                            // reported. For example, a 31-character name yields only the length
                            // issue, and "9Offers" yields only the numeric-start issue.
                            if (string.IsNullOrEmpty(this._CustomOfferHistoryTableName))
                            {
                                validation.Add((string)ValidationIssue.OfferHistoryTableNameIsBlank());
                            }
                            else if (this._CustomOfferHistoryTableName.Length > 30)
                            {
                                validation.Add((string)ValidationIssue.OfferHistoryTableMustBeCharactersOrLess(30));
                            }
                            else if (QueryGeneratorHelper.HasIllegalCharacters(this._CustomOfferHistoryTableName))
                            {
                                validation.Add((string)ValidationIssue.OfferHistoryTableContainsIllegalCharacters());
                            }
                            else if (QueryGeneratorHelper.StartsWithNumeric(this._CustomOfferHistoryTableName))
                            {
                                validation.Add((string)ValidationIssue.OfferHistoryTableStartsWithANumericValue());
                            }

                            var ruleRes = this._Rule.GetSelectionRule().ResolutionLevel;
                            // A rule on a database other than the main one ends the Rule checks
                            // here, so the resolution-key and attribute checks are skipped.
                            if (this._Rule.DatabaseID.HasValue == true &&
                                this._Rule.DatabaseID.Value != DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                            {
                                validation.Add((string)ValidationIssue.AuxiliaryDatabaseResolutionLevelsCannotBeUsedInAnAudienceDefinition());
                                break;
                            }
                            if (ruleRes.ResolutionKey == null)
                            {
                                validation.Add((string)ValidationIssue.TheResolutionLevelResolutionKeyIsMissing());
                            }

                            // Checks each custom attribute. An attribute from an anonymous
                            // database gets that issue instead of the JSON, query-support and
                            // sampler checks; AttributeModelProject attributes are exempt from the
                            // query-support test only.
                            foreach (var a in this._customAudienceDefinitionAttributes!)
                            {
                                if (a.IsAuxExportDisabled)
                                {
                                    validation.Add((string)ValidationIssue.AttributeIsSourcedFromADatabaseThatDoesNotPermitExportsToTheDataWarehouseWithFormat(a.Name));
                                }
                                if (a.IsAnonymousDB)
                                {
                                    validation.Add((string)ValidationIssue.AttributesFromAnonymousDatabasesCannotBeUsedInAudienceDefinitions());
                                }
                                else if (a.DataType == DatabaseObjects.ColumnDataType.JsonStore ||
                                    (a.IsSupportedInDatabaseQueries == false && !(a is AttributeModelProject)) ||
                                    a.IsSupportedInDataSampler == false)
                                {
                                    validation.Add((string)ValidationIssue.TheAttributeIsNotPermittedInAnAudienceDefinition(a.Name));
                                }
                            }

                            // Groups column attributes by column name and reports each name used
                            // more than once. For example, two attributes both on column "Age"
                            // yield one issue naming "Age".
                            foreach (var colName in this._customAudienceDefinitionAttributes!
                                .Where(attr => attr is AttributeColumn && (attr as AttributeColumn)!.Column != null)
                                .GroupBy(attr => ((attr as AttributeColumn)!.Column)!.Name)
                                .Where(colG => colG.Count() > 1)
                                .Select(colG => colG.Key)
                                .ToList())
                            {
                                validation.Add((string)ValidationIssue.TheDatabaseColumnHasBeenAddedMoreThanOnce(colName));
                            }
                            break;
                        // An embedded audience and an invalid one can both be reported for the
                        // same selection.
                        case ListAudienceSelectionMode.Audience:
                            if (this._Audience == null)
                            {
                                validation.Add("Please choose an audience");
                            }
                            else if (this._Audience.IsEmbeddedAudienceOnly)
                            {
                                validation.Add("The selected audience cannot be used in this context as it is configured as an embedded audience");
                            }

                            if (this._Audience != null && this._Audience.IsValid == false)
                            {
                                validation.Add("Please choose a valid audience");
                            }

                            break;
                    }
                }

                // With an offer file, a missing file, a file that has no template for the
                // channel's delivery method, and the issues of the matched template are each
                // reported. Without one, the OfferSettings issues are used.
                if (this._UseOfferFile)
                {
                    if (this._OfferFile == null)
                    {
                        validation.Add("Please choose an offer");
                    }
                    else
                    {
                        // The missing-template message appears only when a channel is set; without
                        // a channel a null lookup adds nothing.
                        var existingOffer = this._OfferFile.GetFirstTemplate(this._Channel?.DeliveryMethod!);
                        if (existingOffer == null && this._Channel != null)
                        {
                            validation.Add($"The offer '{this._OfferFile.Name}' does not support the '{this._Channel.DeliveryMethod}' delivery method");
                        }
                        else if (existingOffer != null)
                        {
                            validation.AddRange(existingOffer.ValidationIssues);
                        }
                    }
                }
                else
                {
                    if (this._OfferSettings != null)
                    {
                        validation.AddRange(this._OfferSettings.ValidationIssues);
                    }
                }

                return validation;
            }
        }
    }
}
