/*
 * Represents a queue listener trigger that never schedules or polls and instead holds the settings
 * it listens with, along with tools to explain and check them. Most configuration setters follow
 * one pattern: skip equal values, record an undo entry through AddUndoRedoAction, store the field,
 * raise a change notification and, for settings that affect validity, call ValidationStateChanged.
 * The selected realtime event is stored only as an ID and a name, and it is resolved on demand
 * against the web adaptor's states and metrics. GetHelperText walks the attached workflow's
 * activities to build an example queue message. ValidationIssues checks the same workflow together
 * with the realtime, send lock and cached list settings.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Queues;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.Triggers
{
    public class TriggerOperational : TriggerBase
    {
        /// <summary>
        /// Identifies this trigger in queue messages; GetHelperText writes it into the sample
        /// package, and ResetID replaces it.
        /// </summary>
        private Guid _triggerKey;
        /// <summary>
        /// Alias written next to the key in the sample package; UpdateTriggerCriteria copies it
        /// across.
        /// </summary>
        private string _triggerAlias;
        private IWebAdaptor _webAdaptor;
        /// <summary>
        /// Gates the realtime checks in ValidationIssues: adaptor, event, metadata and send lock
        /// are validated only while this is true.
        /// </summary>
        private bool _listenForRealtimeEvent;
        /// <summary>
        /// Validation requires _selectedCAL only while this flag is true; clearing the flag leaves
        /// the selection stored.
        /// </summary>
        private bool _useCachedAttributeList;
        private Guid? _selectedCAL;
        /// <summary>
        /// Cleared whenever the listener event is cleared or changed from one event to another, but
        /// kept through the first selection from an empty ID.
        /// </summary>
        private string _eventDetail;
        private string _eventProfile;
        /// <summary>
        /// Together with _sendLockTimeSpan; validation rejects a zero span only while the lock is
        /// applied and realtime listening is on.
        /// </summary>
        private bool _applySendLock;
        private TimeSpan _sendLockTimeSpan;
        /// <summary>
        /// Holds the metric's Name, or its ParameterName for web analytics metrics and
        /// parameterized states, as set by SetMetricName.
        /// </summary>
        private string _internalMetricName;
        /// <summary>
        /// To query the selected event.
        /// </summary>
        private Guid _internalMetricID;
        /// <summary>
        /// The EventMetadata setter keeps the CollectionChanged handler attached to whichever
        /// instance is current.
        /// </summary>
        private UndoRedoCollection<EventMetadataTrigger> _eventMetadata;

        /// <summary>
        /// Starts with a fresh key, realtime listening and the cached list off, the send lock off
        /// with a one hour span, and an empty metadata collection assigned through the
        /// EventMetadata setter so that its change handler is hooked.
        /// </summary>
        public TriggerOperational()
        {
            _triggerKey = Guid.NewGuid();
            _listenForRealtimeEvent = false;
            _useCachedAttributeList = false;
            EventMetadata = new UndoRedoCollection<EventMetadataTrigger>();
            _sendLockTimeSpan = new TimeSpan(1, 0, 0);
            _applySendLock = false;
        }

        /// <summary>
        /// Sets only a fresh key and the metadata collection; the other fields keep their type
        /// defaults, so here SendLockTimeSpan starts at zero rather than one hour.
        /// </summary>
        public TriggerOperational(int sleepInterval)
            : base(sleepInterval)
        {
            _triggerKey = Guid.NewGuid();
            EventMetadata = new UndoRedoCollection<EventMetadataTrigger>();
        }

        /// <summary>
        /// No schedule exists, so no next fire time is reported.
        /// </summary>
        public override DateTime? NextScheduledTrigger
        {
            get
            {
                return null;
            }
        }

        public override bool IsFiredOnce
        {
            get
            {
                return false;
            }
        }

        public override bool IsListenerTrigger
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// CanExecute and CanExecuteInPollingMode both always return false, while IsListenerTrigger
        /// returns true.
        /// </summary>
        protected override bool CanExecute()
        {
            return false;
        }

        public override bool CanExecuteInPollingMode()
        {
            return false;
        }

        /// <summary>
        /// Always true; assignments are ignored, so callers cannot switch this off.
        /// </summary>
        public override bool IsInstanceMaintainedOnNewWave
        {
            get
            {
                return true;
            }
            set
            {
                // noop
            }
        }

        public override string SubTypeName
        {
            get { return "Queue Listener"; }
        }

        protected override int DefaultSleepInterval
        {
            get { return -1; }
        }

        /// <summary>
        /// The key and alias setters notify but record no undo entries and do not revalidate,
        /// unlike the configuration setters below.
        /// </summary>
        [SerializorProperty("trKey")]
        public Guid TriggerKey
        {
            get { return _triggerKey; }
            set
            {
                if (_triggerKey == value)
                {
                    return;
                }

                _triggerKey = value;
                RaisePropertyChanged("TriggerKey");
            }
        }

        [SerializorProperty("trAlias")]
        public string TriggerAlias
        {
            get { return _triggerAlias; }
            set
            {
                if (_triggerAlias == value)
                {
                    return;
                }

                _triggerAlias = value;
                RaisePropertyChanged("TriggerAlias");
            }
        }

        /// <summary>
        /// The undo entry is recorded before assigning because it takes the old value from the
        /// field. Its lambda replays through this setter, so an undo also re-raises notifications
        /// and revalidates.
        /// </summary>
        [SerializorProperty("wA", IsUpdatableFromSession = true)]
        public IWebAdaptor WebAdaptor
        {
            get { return _webAdaptor; }
            set
            {
                if (_webAdaptor == value)
                {
                    return;
                }

                AddUndoRedoAction<IWebAdaptor>("web events adapter", x => WebAdaptor = x, _webAdaptor, value);
                _webAdaptor = value;
                RaisePropertyChanged("WebAdaptor");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("lRE")]
        public bool ListenForRealtimeEvent
        {
            get
            {
                return _listenForRealtimeEvent;
            }
            set
            {
                if (_listenForRealtimeEvent == value)
                {
                    return;
                }

                AddUndoRedoAction<bool>("listen for realtime", x => ListenForRealtimeEvent = x, _listenForRealtimeEvent, value);
                _listenForRealtimeEvent = value;
                RaisePropertyChanged("ListenForRealtimeEvent");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("uCAL")]
        public bool UseCachedAttributeList
        {
            get
            {
                return _useCachedAttributeList;
            }
            set
            {
                if (_useCachedAttributeList == value)
                {
                    return;
                }

                AddUndoRedoAction<bool>("use cached attribute list", x => UseCachedAttributeList = x, _useCachedAttributeList, value);
                _useCachedAttributeList = value;
                RaisePropertyChanged("UseCachedAttributeList");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sCAL")]
        public Guid? SelectedCAL
        {
            get
            {
                return _selectedCAL;
            }
            set
            {
                if (_selectedCAL == value)
                {
                    return;
                }

                AddUndoRedoAction<Guid?>("selected CAL", x => SelectedCAL = x, _selectedCAL, value);
                _selectedCAL = value;
                RaisePropertyChanged("SelectedCAL");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Has no SerializorProperty; the selection lives in _internalMetricID, which
        /// InternalMetricID exposes with one, and it is resolved on every read.
        /// </summary>
        public IFulfillmentMetric ListenerEvent
        {
            get
            {
                // Without an adaptor the ID cannot be resolved, so even a stored ID reads as no
                // event.
                if (_webAdaptor == null)
                {
                    return null;
                }
                // States are searched before metrics; the metric lookup runs only when the state
                // lookup returns null.
                return _webAdaptor.FulfillmentStates.GetState(_internalMetricID) ?? _webAdaptor.FulfillmentMetrics.GetState(_internalMetricID);
            }
            set
            {
                // Clearing records the current event for undo, then resets ID, detail and name
                // together.
                if (value == null)
                {
                    AddUndoRedoAction<IFulfillmentMetric>("event", x => ListenerEvent = x, ListenerEvent, value);
                    _internalMetricID = Guid.Empty;
                    _eventDetail = string.Empty;
                    _internalMetricName = null;
                    RaisePropertyChanged(this, "EventDetail", false);
                    RaisePropertyChanged("ListenerEvent");
                }
                else if (value.ID != _internalMetricID)
                {
                    // The undo entry captures the currently resolved event as the old value, which
                    // must be read before _internalMetricID changes.
                    AddUndoRedoAction<IFulfillmentMetric>("event", x => ListenerEvent = x, ListenerEvent, value);
                    var previousID = _internalMetricID;
                    _internalMetricID = value.ID;
                    // Detail is cleared only when an existing selection is replaced; on a first
                    // selection (previous ID empty), a detail set before any event was chosen is
                    // kept.
                    if (previousID != Guid.Empty)
                    {
                        _eventDetail = string.Empty;
                    }
                    SetMetricName(value);
                    RaisePropertyChanged(this, "EventDetail", false);
                    RaisePropertyChanged("ListenerEvent");
                }
                // Runs on every assignment, including one with the already selected ID, which
                // otherwise changes nothing.
                ValidationStateChanged();
            }
        }

        [SerializorProperty("gDtl")]
        public string EventDetail
        {
            get { return _eventDetail; }
            set
            {
                if (_eventDetail == value)
                {
                    return;
                }

                AddUndoRedoAction<string>("event detail", x => EventDetail = x, _eventDetail, value);
                _eventDetail = value;
                RaisePropertyChanged("EventDetail");
            }
        }

        /// <summary>
        /// Backed by _eventProfile; no validation check reads it, so changing it does not
        /// revalidate.
        /// </summary>
        [SerializorProperty("ePF")]
        public string RealtimeQueueProfile
        {
            get { return _eventProfile; }
            set
            {
                if (_eventProfile == value)
                {
                    return;
                }

                AddUndoRedoAction<string>("realtime queue profile", x => RealtimeQueueProfile = x, _eventProfile, value);
                _eventProfile = value;
                RaisePropertyChanged("RealtimeQueueProfile");
            }
        }

        [SerializorProperty("aSL")]
        public bool ApplySendLock
        {
            get { return _applySendLock; }
            set
            {
                if (_applySendLock == value)
                {
                    return;
                }

                AddUndoRedoAction<bool>("repeat sent prevention behavior", x => ApplySendLock = x, _applySendLock, value);
                _applySendLock = value;
                RaisePropertyChanged("ApplySendLock");
                ValidationStateChanged();
            }
        }

        [SerializorProperty("slTS")]
        public TimeSpan SendLockTimeSpan
        {
            get { return _sendLockTimeSpan; }
            set
            {
                if (_sendLockTimeSpan == value)
                {
                    return;
                }

                AddUndoRedoAction<TimeSpan>("repeat send prevention timespan", x => SendLockTimeSpan = x, _sendLockTimeSpan, value);
                _sendLockTimeSpan = value;
                RaisePropertyChanged("SendLockTimeSpan");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Called only with a non-null metric from the ListenerEvent setter; its null branch stores
        /// an empty string, whereas clearing the event stores null.
        /// </summary>
        private void SetMetricName(IFulfillmentMetric metric)
        {
            if (metric == null)
            {
                _internalMetricName = string.Empty;
                return;
            }
            var name = metric.Name;
            // Web analytics metrics and parameterized states are named by ParameterName; any other
            // metric keeps its Name.
            if (metric is WebAnayticsFulfillmentMetric wafm)
            {
                name = wafm.ParameterName;
            }
            else if (metric is ParameterizedWebFulfillmentState pwfs)
            {
                name = pwfs.ParameterName;
            }
            _internalMetricName = name;
        }

        /// <summary>
        /// Raw storage used by the serializer and UpdateTriggerCriteria, with no undo entry or
        /// validation.
        /// </summary>
        [SerializorProperty("iMN")]
        public string InternalMetricName
        {
            get { return _internalMetricName; }
            set
            {
                if (_internalMetricName == value)
                {
                    return;
                }

                _internalMetricName = value;
                RaisePropertyChanged("InternalMetricName");
            }
        }

        /// <summary>
        /// Setting the ID directly bypasses SetMetricName and the detail reset done by
        /// ListenerEvent; ListenerEvent resolves against this value on each read.
        /// </summary>
        [SerializorProperty("metID")]
        public Guid InternalMetricID
        {
            get { return _internalMetricID; }
            set
            {
                if (_internalMetricID == value)
                {
                    return;
                }

                _internalMetricID = value;
                RaisePropertyChanged("InternalMetricID");
            }
        }

        /// <summary>
        /// Swapping collections detaches the handler from the old instance first, so edits to a
        /// collection no longer held here stop reaching this trigger. The new instance is
        /// initialized with this trigger before its handler is attached.
        /// </summary>
        [SerializorProperty("eMD", PropogateSaveStatus = true)]
        public UndoRedoCollection<EventMetadataTrigger> EventMetadata
        {
            get { return _eventMetadata; }
            set
            {
                if (_eventMetadata == value)
                {
                    return;
                }

                if (_eventMetadata != null)
                {
                    _eventMetadata.CollectionChanged -= _EventMetadata_CollectionChanged;
                }

                _eventMetadata = value;

                if (_eventMetadata != null)
                {
                    _eventMetadata.Initialize(this, "event metadata");
                    _eventMetadata.CollectionChanged += _EventMetadata_CollectionChanged;
                }

                RaisePropertyChanged("EventMetadata");
            }
        }

        /// <summary>
        /// Keeps each entry's ParentTrigger in step with membership: added entries point here and
        /// removed ones are detached. Other actions such as Reset or Replace leave ParentTrigger as
        /// it was, but they still propagate edit status and revalidate.
        /// </summary>
        void _EventMetadata_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((EventMetadataTrigger)item).ParentTrigger = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (EventMetadataTrigger item in e.OldItems)
                {
                    item.ParentTrigger = null;
                }
            }

            PropogateEditStatus();

            ValidationStateChanged();
        }

        /// <summary>
        /// Base criteria are applied first, and nothing more happens unless the update is also a
        /// TriggerOperational.
        /// </summary>
        public override void UpdateTriggerCriteria(ITrigger triggerUpdate)
        {
            base.UpdateTriggerCriteria(triggerUpdate);

            var typed = triggerUpdate as TriggerOperational;
            if (typed == null)
            {
                return;
            }

            // Goes through the public setters, so each differing value raises notifications and,
            // for most, an undo entry and revalidation. InternalMetricName is copied, but
            // InternalMetricID, WebAdaptor and TriggerKey are not among the copied values.
            // EventMetadata takes over the other trigger's collection, which the setter
            // reinitializes against this trigger.
            TriggerAlias = typed.TriggerAlias;
            UseCachedAttributeList = typed.UseCachedAttributeList;
            SelectedCAL = typed.SelectedCAL;
            ListenForRealtimeEvent = typed.ListenForRealtimeEvent;
            InternalMetricName = typed.InternalMetricName;
            ApplySendLock = typed.ApplySendLock;
            SendLockTimeSpan = typed.SendLockTimeSpan;
            EventDetail = typed.EventDetail;
            RealtimeQueueProfile = typed.RealtimeQueueProfile;
            EventMetadata = typed.EventMetadata;
        }

        /// <summary>
        /// Builds plain text on how external systems can send to this listener: an intro counting
        /// the routes, one section per route, then two renderings of an example message built from
        /// the workflow. Any exception is logged and rethrown with its stack intact.
        /// </summary>
        public string GetHelperText(string serviceHostName, string realtimeAPIAddress)
        {
            try
            {
                var helper = new StringBuilder(128);
                // Direct-to-queue is always available, and each non-blank address adds one route.
                // Example: a host set with a blank realtime address gives "two ways".
                if (string.IsNullOrWhiteSpace(realtimeAPIAddress) && string.IsNullOrWhiteSpace(serviceHostName))
                {
                    helper.AppendLine("There is only one method available for external systems to integrate with this queue listener.");
                }
                else if (string.IsNullOrWhiteSpace(realtimeAPIAddress) || string.IsNullOrWhiteSpace(serviceHostName))
                {
                    helper.AppendLine("There are two ways for external systems to integrate with this queue listener.");
                }
                else
                {
                    helper.AppendLine("There are three ways for external systems to integrate with this queue listener.");
                }
                helper.AppendLine(string.Empty);
                var integrationNumber = 1;
                // Numbering starts at 1 and advances per web route, so the queue route takes the
                // next number; with both addresses blank the counter stays at 1 and no numbered
                // list is written.
                if (!string.IsNullOrWhiteSpace(serviceHostName))
                {
                    helper.AppendLine($"{integrationNumber}) Via the Interaction API web service");
                    integrationNumber++;
                }
                if (!string.IsNullOrWhiteSpace(realtimeAPIAddress))
                {
                    helper.AppendLine($"{integrationNumber}) Via the Interaction Realtime API web service");
                    integrationNumber++;
                }
                if (integrationNumber > 1)
                {
                    helper.AppendLine($"{integrationNumber}) By placing messages directly onto the queue");
                    helper.AppendLine(string.Empty);
                }
                if (serviceHostName == null)
                {
                    serviceHostName = string.Empty;
                }
                if (realtimeAPIAddress == null)
                {
                    realtimeAPIAddress = string.Empty;
                }
                else
                {
                    realtimeAPIAddress = realtimeAPIAddress.TrimEnd('/').ToLower();
                }
                // The host name is used bare, with the scheme and path added here, while the
                // realtime address is used as given after trimming.
                if (!string.IsNullOrWhiteSpace(serviceHostName))
                {
                    helper.AppendLine("INTERACTION API WEB SERVICE");
                    helper.AppendLine($"Endpoint     : https://{serviceHostName}/interaction/api/triggers/queue");
                    helper.AppendLine("NB. The message header must contain a valid bearer token");
                    helper.AppendLine(string.Empty);
                }
                if (!string.IsNullOrWhiteSpace(realtimeAPIAddress))
                {
                    helper.AppendLine("INTERACTION REALTIME API WEB SERVICE");
                    helper.AppendLine($"Endpoint     : {realtimeAPIAddress}/api/v2/events/queue");
                    helper.AppendLine("NB. The message header must contain the NORTALIAAuthKey setting configured for this service.");
                    helper.AppendLine(string.Empty);
                }
                helper.AppendLine("DIRECT TO QUEUE");
                helper.AppendLine("The queue type and path are configured in the Execution Service app settings");
                helper.AppendLine(string.Empty);

                // The sample package carries this trigger's own key and alias; SendAddress is a
                // literal hint.
                var queuePackage = new QueuePackage()
                {
                    TriggerKey = _triggerKey,
                    TriggerAlias = _triggerAlias,
                    SendAddress = "e.g. email address",
                };

                // Parameters come from each OperationalTriggerActivity in activity order, and
                // names already present are skipped, so the first activity to supply a name
                // decides its sample value. Example: if two activities supply CustomerId, the
                // first with 42 and a later one blank, the package shows 42.
                if (WorkflowAssociation?.Workflow != null)
                {
                    foreach (var item in WorkflowAssociation.Workflow.Activities)
                    {
                        if (item is OperationalTriggerActivity activationActivity)
                        {
                            // Template audiences contribute operational attributes by Name, with
                            // names kept as written; a null or blank value becomes the _example_
                            // placeholder, and anything else becomes its ToString text.
                            if (activationActivity.DataflowDefinition != null && activationActivity.DataflowDefinition is DataflowTemplateDefinition generateAudience)
                            {
                                foreach (var attr in generateAudience.OperationalAttributes)
                                {
                                    if (queuePackage.Parameters.All(p => p.Name != attr.Name))
                                    {
                                        var param = new QueuePackageParameter()
                                        {
                                            Name = attr.Name
                                        };

                                        if (attr.Value == null || (attr.Value is string stringValue && string.IsNullOrWhiteSpace(stringValue)))
                                        {
                                            param.Value = "_example_";
                                        }
                                        else
                                        {
                                            param.Value = attr.Value.ToString();
                                        }

                                        queuePackage.Parameters.Add(param);
                                    }
                                }

                                // Repeater parameters are wrapped in an AttributeXML so that
                                // AddAttributeToParameters routes them into the package's repeater
                                // section instead of the flat list.
                                if (generateAudience.ListenerRepeaterParameters.Any())
                                {
                                    AddAttributeToParameters(queuePackage, new AttributeXML()
                                    {
                                        Name = "AudienceDefinitionRP",
                                        Attributes = new System.Collections.ObjectModel.ObservableCollection<IAttribute>(generateAudience.ListenerRepeaterParameters)
                                    });
                                }
                            }
                            else if (activationActivity.DataflowDefinition != null && activationActivity.DataflowDefinition is DocumentOfferHistoryDefinition offerHistory)
                            {
                                // Offer history definitions contribute their attributes by the
                                // same rules.
                                foreach (var attr in offerHistory.Attributes)
                                {
                                    if (queuePackage.Parameters.Any(p => p.Name == attr.Name) == false)
                                    {
                                        var param = new QueuePackageParameter()
                                        {
                                            Name = attr.Name
                                        };

                                        if (attr.Value == null || (attr.Value is string stringValue && string.IsNullOrWhiteSpace(stringValue)))
                                        {
                                            param.Value = "_example_";

                                        }
                                        else
                                        {
                                            param.Value = attr.Value.ToString();
                                        }

                                        queuePackage.Parameters.Add(param);
                                    }
                                }
                            }

                            if (activationActivity.Channel != null)
                            {
                                // The override is added as a string parameter whose value is the
                                // literal _SendAddress_, which is non-blank and so kept instead of
                                // _example_.
                                if (!string.IsNullOrWhiteSpace(activationActivity.SendAddressParameterOverride))
                                {
                                    AddAttributeToParameters(queuePackage, new AttributeParameter()
                                    {
                                        Name = activationActivity.SendAddressParameterOverride,
                                        ConstantDataType = ColumnDataType.String,
                                        Value = "_SendAddress_"
                                    });
                                }
                                // Resolution for the template's content attribute lookup: the
                                // template audience's resolution level or the offer history's
                                // document definition; for any other definition, or none, it stays
                                // null.
                                IDatabaseResolution resolution = null;
                                if (activationActivity.DataflowDefinition != null && activationActivity.DataflowDefinition is DataflowTemplateDefinition templateAudience)
                                {
                                    resolution = templateAudience.ResolutionLevel;
                                }
                                else if (activationActivity.DataflowDefinition != null && activationActivity.DataflowDefinition is DocumentOfferHistoryDefinition offerHistory)
                                {
                                    resolution = offerHistory.DocumentDefinition;
                                }
                                // Channel listener attributes and template content attributes are
                                // added only when both a channel and an offer are set.
                                if (activationActivity.Channel != null && activationActivity.Offer != null)
                                {
                                    foreach (var attr in activationActivity.Channel.GetChannelListenerAttributes())
                                    {
                                        AddAttributeToParameters(queuePackage, attr);
                                    }

                                    // Only the offer's first template for the channel's delivery
                                    // method is inspected; if there is none, no content attributes
                                    // are added.
                                    var template = activationActivity.Offer.GetFirstTemplate(activationActivity.Channel.DeliveryMethod);
                                    if (template != null)
                                    {
                                        var attributes = template.GetContentAttributeList(resolution, activationActivity.DataflowDefinition,
                                            null);
                                        foreach (var attr in attributes)
                                        {
                                            AddAttributeToParameters(queuePackage, attr.Attribute);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // With no workflow or no contributing activity, the sample still shows three
                // placeholder fields so that the message shape is visible.
                if (!queuePackage.Parameters.Any())
                {
                    queuePackage.Parameters.Add(new QueuePackageParameter() { Name = "Field1", Value = "_example_" });
                    queuePackage.Parameters.Add(new QueuePackageParameter() { Name = "Field2", Value = "_example_" });
                    queuePackage.Parameters.Add(new QueuePackageParameter() { Name = "Field3", Value = "_example_" });
                }

                // The same package is written twice under the same heading, once from GetJson and
                // once from GetAliasJson.
                helper.AppendLine("MESSAGE BODY");
                helper.AppendLine(queuePackage.GetJson());
                helper.AppendLine(string.Empty);

                helper.AppendLine("MESSAGE BODY");
                helper.AppendLine(queuePackage.GetAliasJson());

                return helper.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds one attribute to the sample package in one of three ways: a named
        /// AttributeParameter with its value, an AttributeXML as rows in the first repeater entry,
        /// or anything else by DatabaseColumnName with a placeholder. Null attributes are ignored,
        /// and exceptions are logged and rethrown.
        /// </summary>
        private void AddAttributeToParameters(QueuePackage queuePackage, IAttribute? attribute)
        {
            try
            {
                if (attribute != null)
                {
                    var attrName = attribute.DatabaseColumnName;
                    // Names are compared as given and stored with spaces removed: "First Name" is
                    // checked against existing names as "First Name" and then added as
                    // "FirstName".
                    if (attribute is AttributeParameter && queuePackage.Parameters.All(p => p.Name != attribute.Name))
                    {
                        var attrParam = attribute as AttributeParameter;
                        var acqParam = new QueuePackageParameter()
                        {
                            Name = attrParam.Name,
                        };
                        if (attrParam.Value == null || (attrParam.Value is string stringValue && string.IsNullOrWhiteSpace(stringValue)))
                        {
                            acqParam.Value = "_example_";
                        }
                        else
                        {
                            acqParam.Value = attrParam.Value.ToString();
                        }
                        if (acqParam.Name != null)
                        {
                            acqParam.Name = acqParam.Name.Replace(" ", "");
                        }
                        queuePackage.Parameters.Add(acqParam);
                    }
                    else if (attribute is AttributeXML && queuePackage.Parameters.All(p => p.Name != attrName))
                    {
                        var attrXml = attribute as AttributeXML;
                        // All repeater rows go into a single RepeaterParameters entry, created on
                        // first use and always addressed with First().
                        if (queuePackage.RepeaterParameters == null || !queuePackage.RepeaterParameters.Any())
                        {
                            queuePackage.RepeaterParameters = new List<RepeaterParameters>()
                            {
                                new RepeaterParameters()
                            };
                        }
                        foreach (var attrTbl in attrXml.Attributes)
                        {
                            // Child parameters keep their values, with spaces removed from names.
                            // Any other child, or a parameter whose name is already present, is
                            // added by DatabaseColumnName with _example_ unless that column name
                            // is present.
                            if (attrTbl is AttributeParameter && queuePackage.RepeaterParameters.First().Parameters.Any(p => p.Name == attrTbl.Name) == false)
                            {
                                var attrParam = attrTbl as AttributeParameter;
                                var acqParam = new QueuePackageParameter()
                                {
                                    Name = attrParam.Name,
                                };
                                if (attrParam.Value == null || (attrParam.Value is string stringValue && string.IsNullOrWhiteSpace(stringValue)))
                                {
                                    acqParam.Value = "_example_";
                                }
                                else
                                {
                                    acqParam.Value = attrParam.Value.ToString();
                                }
                                if (acqParam.Name != null)
                                {
                                    acqParam.Name = acqParam.Name.Replace(" ", "");
                                }
                                queuePackage.RepeaterParameters.First().Parameters.Add(acqParam);
                            }
                            else if (queuePackage.RepeaterParameters.First().Parameters.All(p => p.Name != attrTbl.DatabaseColumnName))
                            {
                                queuePackage.RepeaterParameters.First().Parameters.Add(new QueuePackageParameter()
                                {
                                    Name = attrTbl.DatabaseColumnName,
                                    Value = "_example_"
                                });
                            }
                        }
                    }
                    else if (queuePackage.Parameters.All(p => p.Name != attribute.DatabaseColumnName))
                    {
                        queuePackage.Parameters.Add(new QueuePackageParameter()
                        {
                            Name = attribute.DatabaseColumnName,
                            Value = "_example_"
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Both overloads return a new empty list on every call, whatever the arguments.
        /// </summary>
        public override System.Collections.Generic.List<TriggerPlannedSchedule> GetNextScheduleFireTimes(int numberOfSchedules, DateTime? currentSchedule)
        {
            return new List<TriggerPlannedSchedule>();
        }

        public override System.Collections.Generic.List<TriggerPlannedSchedule> GetNextScheduleFireTimes(DateTime startdate, DateTime enddate, int maxrows)
        {
            return new List<TriggerPlannedSchedule>();
        }

        /// <summary>
        /// The base reset runs first, then a new TriggerKey is drawn, so the trigger no longer
        /// matches its former key.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();

            _triggerKey = Guid.NewGuid();
        }

        /// <summary>
        /// Adds to the list returned by the base class. Example: with realtime listening on, no
        /// adaptor, and one metadata entry that has a value but no name, the list gains the adapter
        /// message and the name message; the event check is skipped because it sits in an else
        /// branch.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (this.WorkflowAssociation != null &&
                    this.WorkflowAssociation.Workflow != null)
                {
                    // verify that only one of this trigger's activities use an offer history
                    // batch (document audience)

                    IAudienceDefinition? firstOfferHistory = null;
                    // Activities are compared by dataflow definition ID, so repeated use of one
                    // definition passes; the first differing ID adds one issue and stops the scan.
                    // Example: A and B share a definition and C uses another, so the issue is
                    // added at C.
                    foreach (var activity in WorkflowAssociation.Workflow.Activities)
                    {
                        if (activity is OperationalTriggerActivity oac &&
                            oac.DataflowDefinition != null &&
                            oac.IsOfferHistoryEnabled)
                        {
                            if (firstOfferHistory == null)
                            {
                                firstOfferHistory = oac.DataflowDefinition;
                            }
                            else if (firstOfferHistory.ID != oac.DataflowDefinition.ID)
                            {
                                issues.Add(ValidationIssue.IfMultipleQueueActivitiesAreAddedToASingleQueueListener());
                                break;
                            }
                        }
                    }
                }

                // Realtime checks run only while listening is on, and that includes the send lock
                // check at the end.
                if (this._listenForRealtimeEvent)
                {
                    if (_webAdaptor == null)
                    {
                        issues.Add("Please select a web events adapter");
                    }
                    else if (ListenerEvent == null)
                    {
                        issues.Add("Please select an event");
                    }

                    if (_eventMetadata.Any(e => string.IsNullOrWhiteSpace(e.Name)))
                    {
                        issues.Add("Please ensure all event metadata has been configured with a name");
                    }

                    if (_eventMetadata.Any(e => string.IsNullOrWhiteSpace(e.Value)))
                    {
                        issues.Add("Please ensure all event metadata has been configured with a value");
                    }

                    // Duplicates are counted among named entries that do not use a parameter,
                    // grouped with the default case-sensitive string comparison, so "Region" and
                    // "region" differ. Each duplicated name yields one issue, however often it
                    // repeats.
                    var duplicated = _eventMetadata.Where(e => string.IsNullOrWhiteSpace(e.Name) == false && e.IsUsingParameter == false);
                    var duplicated2 = duplicated.GroupBy(e => e.Name);
                    var duplicated3 = duplicated2.Where(g => g.Count() > 1);
                    var duplicated4 = duplicated3.Select(g => g.Key);
                    foreach (var val in duplicated4)
                    {
                        issues.Add($"The event metadata name '{val}' has been added more than once");;
                    }

                    // Only an exact zero span fails: 30 minutes gives TotalHours 0.5 and passes.
                    if (_applySendLock && _sendLockTimeSpan.TotalHours == 0)
                    {
                        issues.Add($"Please set the time limit to prevent repeat sends to the same recipient");
                    }
                }

                // Checked whether or not realtime listening is on.
                if (this._useCachedAttributeList)
                {
                    if (this._selectedCAL == null)
                    {
                        issues.Add("Please select a cached attribute list");
                    }
                }

                return issues;
            }
        }
    }
}
