/*
 * Implements a message rule that filters on recorded message history: which messages of a message
 * list, within how many days, and optionally which outbound fulfillment states. The list is either
 * the parent list of the rule's own Message or an explicitly chosen MessageList, as set by
 * IsUsingCurrentList. Selected messages are persisted as GUIDs through SystemMessages and turned
 * back into IMessage objects by SetMessageList, which runs from the IsUsingCurrentList and
 * MessageList setters, PostDeserializationInitialization and UpdatePartialDependencies.
 * GetOutboundFilter builds query criteria against the message history table, and GetInboundFilter
 * builds a decision attribute; both map GUIDs to integer message IDs through the latest activated
 * list's "Assoc" XML. Setters and collection handlers call ValidationStateChanged, and
 * ValidationIssues reports a missing list, messages or states.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// The selection lives in _Messages, while _SystemMessages only holds IDs until a list is
    /// available to resolve them against.
    /// </summary>
    public class MessageRuleMessageHistory : MessageRuleBase
    {
        /// <summary>
        /// True means the list comes from Message.ParentList and _messageList is not used for
        /// resolving or filtering; the constructor sets it to true.
        /// </summary>
        private bool _isUsingCurrentList;
        /// <summary>
        /// Used only when _isUsingCurrentList is false; UpdatePartialDependencies may swap it for
        /// the dependency with the same StaticID.
        /// </summary>
        private IMessageList _messageList;
        /// <summary>
        /// When true, no message-ID condition is produced and an empty selection passes validation.
        /// </summary>
        private bool _AnyMessage;
        /// <summary>
        /// IDs received through the SystemMessages setter; only SetMessageList reads them, matching
        /// each against a list's Messages.
        /// </summary>
        private List<Guid> _SystemMessages;
        /// <summary>
        /// Backing field of SelectedMessages; the setter attaches _Messages_CollectionChanged to
        /// whichever collection is assigned here.
        /// </summary>
        private ObservableCollection<IMessage> _Messages;
        /// <summary>
        /// Day window for MESSAGE_DATE; only values above 0 add a date condition in
        /// GetOutboundFilter, so 0 or less means any time.
        /// </summary>
        private int _InLastNDays;
        private bool _SelectSpecificEvents;
        /// <summary>
        /// Backing field of OutboundEvents, read directly by GetOutboundFilter, ValidationIssues
        /// and UpdateFromSessionObjects.
        /// </summary>
        private ObservableCollection<FulfillmentStateItem> _OutboundStates;

        /// <summary>
        /// The collections are assigned through their properties rather than their fields, so their
        /// CollectionChanged handlers are attached from the start.
        /// </summary>
        public MessageRuleMessageHistory()
        {
            _AnyMessage = true;
            _SystemMessages = new List<Guid>();
            SelectedMessages = new ObservableCollection<IMessage>();
            OutboundEvents = new ObservableCollection<FulfillmentStateItem>();
            _SelectSpecificEvents = false;
            _InLastNDays = 7;
            _isUsingCurrentList = true;
        }

        #region Properties

        /// <summary>
        /// This flag is used to track whether this sub-rule is using the currently configured list or allow a specific list to be selected
        /// </summary>
        [SerializorProperty("iCL", Order = 2)]
        public bool IsUsingCurrentList
        {
            get { return _isUsingCurrentList; }
            set
            {
                // Returning early on an unchanged value avoids a redundant notification and a
                // rebuild of the selection from the saved IDs.
                if (_isUsingCurrentList == value)
                {
                    return;
                }
                _isUsingCurrentList = value;
                RaisePropertyChanged("IsUsingCurrentList");
                // The first branch rebuilds the selection from Message.ParentList. When switching away
                // from the current list, the selection is rebuilt from MessageList, and a null
                // MessageList leaves an empty selection.
                if (_isUsingCurrentList && Message != null && Message.ParentList != null)
                {
                    SetMessageList(Message.ParentList);
                }
                else if (!_isUsingCurrentList && Message != null)
                {
                    SetMessageList(_messageList);
                }
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This list reference will only be used if the IsUsingCurrentList flag is set to false
        /// </summary>
        [SerializorProperty("mL", IsDynamic = true, IsLoadDynamicDependenciesDisabled = true, Order = 3)]
        public IMessageList MessageList
        {
            get { return _messageList; }
            set
            {
                if (_messageList == value)
                {
                    return;
                }
                _messageList = value;
                RaisePropertyChanged("MessageList");
                // In current-list mode the new reference is only stored; the selection stays as it
                // is until the mode switches.
                if (!_isUsingCurrentList)
                {
                    SetMessageList(_messageList);
                    // SetMessageList usually clears and refills the existing collection without
                    // replacing it, so the SelectedMessages setter would not notify; this raises
                    // the notification explicitly.
                    RaisePropertyChanged(this, "SelectedMessages");
                }
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This method is executed after the Message has been deserialized
        /// </summary>
        public override void PostDeserializationInitialization()
        {
            // Deserialization fills _SystemMessages through the SystemMessages setter without
            // resolving them; this resolves them for current-list mode. In explicit-list mode the
            // MessageList setter and UpdatePartialDependencies do the resolving.
            if (_isUsingCurrentList && Message != null && Message.ParentList != null)
            {
                SetMessageList(Message.ParentList);
            }
        }

        /// <summary>
        /// Rebuilds the selection from _SystemMessages in their order, dropping IDs the list does
        /// not contain. For example, saved IDs {A, B, C} against a list holding A and C give [A,
        /// C]. The selection is always emptied first, so a null list or no saved IDs leaves it
        /// empty. Because it reads _SystemMessages rather than the current selection, messages
        /// picked after the IDs were last assigned are not carried over.
        /// </summary>
        private void SetMessageList(IMessageList list)
        {
            // A new collection is created only when none exists, and it goes through the setter so
            // its handler is attached; otherwise the existing instance is cleared in place and
            // subscribers keep it.
            if (_Messages == null)
            {
                SelectedMessages = new ObservableCollection<IMessage>();
            }
            else
            {
                _Messages.Clear();
            }
            if (list != null && _SystemMessages != null && _SystemMessages.Any())
            {
                foreach (var id in _SystemMessages)
                {
                    // A linear search per ID; a duplicate ID in _SystemMessages adds the same
                    // message twice. Each Add raises CollectionChanged, so edit status and
                    // validation run once per added message.
                    var msg = list.Messages.Where(msg => msg.ID == id).FirstOrDefault();
                    if (msg != null)
                    {
                        _Messages.Add(msg);
                    }
                }
            }
        }

        /// <summary>
        /// This flag indicates whether to check for Any Message for the rule
        /// </summary>
        [SerializorProperty("aMsg")]
        public bool AnyMessage
        {
            get { return _AnyMessage; }
            set
            {
                // This setter validates but does not rebuild anything; the flag is read when
                // filters and validation issues are produced.
                if (_AnyMessage == value)
                {
                    return;
                }
                _AnyMessage = value;
                RaisePropertyChanged("AnyMessage");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This Collection stores the list of IDs of Messages the Rule applies to. This property
        /// will be serialized as part of the Rules serialization
        /// </summary>
        [SerializorProperty("sMsg", Order = 1)]
        public List<Guid> SystemMessages
        {
            get
            {
                // The getter derives IDs from the current selection, not from _SystemMessages, so
                // serialization writes what is selected now. A null selection yields an empty
                // list.
                if (_Messages == null)
                {
                    return new List<Guid>();
                }
                return _Messages.Select(m => m.ID).ToList();
            }
            set
            {
                // The setter only stores the reference; the IDs become messages only when
                // SetMessageList runs. A null value is stored, and SetMessageList then skips the
                // lookup.
                if (_SystemMessages == value)
                {
                    return;
                }
                _SystemMessages = value;
            }
        }

        /// <summary>
        /// This collection contains the list of select messages this rule applies to. This collection is currently
        /// visible only from within the code and is automatically set when user selects to Other Message. Then the
        /// Individual Selected Messages are added to this collection on behave of the user. At the design time
        /// the messages are set on this property, while when the rule is released a list of Message IDs are stored
        /// internally at the time of serialization and while loading messages are picked up from there
        /// </summary>
        public ObservableCollection<IMessage> SelectedMessages
        {
            get { return _Messages; }
            set
            {
                if (_Messages == value)
                {
                    return;
                }
                // The handler is detached from the old collection so that edits to a replaced
                // collection no longer mark this rule edited or revalidate it.
                if (_Messages != null)
                {
                    _Messages.CollectionChanged -= _Messages_CollectionChanged;
                }
                _Messages = value;
                if (_Messages != null)
                {
                    _Messages.CollectionChanged += _Messages_CollectionChanged;
                }
                RaisePropertyChanged("SelectedMessages");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Every add, remove or clear marks the rule edited and revalidates it; a SetMessageList
        /// rebuild fires this once for the clear and once per message.
        /// </summary>
        private void _Messages_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// This property controls the number of messages to be checked. For example if 5 is the value of this property then only last 5 days messages will be checked.
        /// A value of 0 will be interpreted as Any time.
        /// </summary>
        [SerializorProperty("iLND")]
        public int InLastNDays
        {
            get { return _InLastNDays; }
            set
            {
                // Unlike the other setters this raises no ValidationStateChanged, since
                // ValidationIssues does not check the day window.
                if (_InLastNDays == value)
                {
                    return;
                }
                _InLastNDays = value;
                RaisePropertyChanged("InLastNDays");
            }
        }

        /// <summary>
        /// This property indicates whether the rule should apply only to the selected outbound events
        /// </summary>
        [SerializorProperty("sSpS")]
        public bool SelectSpecificOutboundEvents
        {
            get { return _SelectSpecificEvents; }
            set
            {
                if (_SelectSpecificEvents == value)
                {
                    return;
                }
                // Turning this on without any OutboundEvents produces a validation issue, and
                // turning it off makes GetOutboundFilter skip the states filter.
                _SelectSpecificEvents = value;
                RaisePropertyChanged("SelectSpecificOutboundEvents");
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// This collection stores the list of outbound events this rule should apply to when specific, else all
        /// </summary>
        [SerializorProperty("oSts")]
        public ObservableCollection<FulfillmentStateItem> OutboundEvents
        {
            get { return _OutboundStates; }
            set
            {
                if (_OutboundStates == value)
                {
                    return;
                }
                // As with SelectedMessages, the handler moves from the old collection to the new
                // one, and null is accepted.
                if (_OutboundStates != null)
                {
                    _OutboundStates.CollectionChanged -= _OutboundStates_CollectionChanged;
                }
                _OutboundStates = value;
                if (_OutboundStates != null)
                {
                    _OutboundStates.CollectionChanged += _OutboundStates_CollectionChanged;
                }
                RaisePropertyChanged("OutboundEvents");
                ValidationStateChanged();
            }
        }

        private void _OutboundStates_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Returns the union of fulfillment states offered by the outbound messages of the
        /// effective list. States sharing a FulfillmentState.ID are merged into one entry by
        /// combining their content-specific sub-states. For example, one channel giving state 5
        /// with {a} and another giving state 5 with {a, b} yields one state 5 entry with {a, b}.
        /// Merging mutates the first entry found for an ID.
        /// </summary>
        public List<FulfillmentStateItem> GetAvailableOutboundEvents()
        {
            try
            {
                var list = default(MessageListOutbound);
                List<FulfillmentStateItem> _AvailableStates = new List<FulfillmentStateItem>();
                // A rule attached to an inbound message gets an empty list.
                if (Message is MessageInbound)
                {
                    return _AvailableStates;
                }
                // Current-list mode needs both the rule's message and its parent list to be
                // outbound; explicit mode only needs the chosen list to be a MessageListOutbound.
                // Any other combination leaves list null and returns an empty list.
                if (_isUsingCurrentList && Message is MessageOutbound && Message.ParentList is MessageListOutbound)
                {
                    list = (MessageListOutbound)Message.ParentList;
                }
                else if (!_isUsingCurrentList && MessageList is MessageListOutbound)
                {
                    list = (MessageListOutbound)MessageList;
                }
                if (list != null)
                {
                    foreach (IMessage msg in list.Messages)
                    {
                        // Messages without an offer or without offer channels contribute no
                        // states.
                        if (msg is MessageOutbound && (msg as MessageOutbound).Offer != null && (msg as MessageOutbound).OfferChannelList.Any())
                        {
                            foreach (var fulfillmentChannel in (msg as MessageOutbound).OfferChannelList)
                            {
                                foreach(var fs in fulfillmentChannel.GetAllStates())
                                {
                                    var existingFs = _AvailableStates.Where(fsAll => fsAll.FulfillmentState.ID == fs.FulfillmentState.ID).FirstOrDefault();
                                    if(existingFs != null)
                                    {
                                        foreach(var cfs in fs.ContentSpecificSubStates)
                                        {
                                            // Duplicate sub-states are detected with Contains,
                                            // which uses the sub-state type's own equality.
                                            if (!existingFs.ContentSpecificSubStates.Contains(cfs))
                                            {
                                                existingFs.ContentSpecificSubStates.Add(cfs);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        _AvailableStates.Add(fs);
                                    }
                                }
                            }
                        }
                    }
                }
                return _AvailableStates;
            }
            catch (Exception e)
            {
                // The exception is logged and then rethrown with throw, which keeps the original
                // stack trace; the other methods here follow the same pattern.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        public override IMessageRule Copy()
        {
            try
            {
                // OutboundEvents is assigned by reference here, so the copy and the source share
                // that collection. SelectedMessages is copied into a new collection, and the saved
                // IDs are passed on before MessageList. IsUsingCurrentList is assigned before
                // MessageList, so the MessageList setter already sees the copied flag.
                var rule = new MessageRuleMessageHistory
                {
                    IsUsingCurrentList = _isUsingCurrentList,
                    AnyMessage = _AnyMessage,
                    InLastNDays = _InLastNDays,
                    SelectSpecificOutboundEvents = _SelectSpecificEvents,
                    OutboundEvents = _OutboundStates,
                    SelectedMessages = SelectedMessages != null ? new ObservableCollection<IMessage>(SelectedMessages) : null,
                    SystemMessages = SystemMessages,
                    MessageList = _messageList
                };
                // Base-class fields are copied onto the new rule after the initializer has set
                // this class's own properties.
                SetCopyBaseProperties(rule);
                return rule;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// When the explicit list was loaded without its dependencies, it is replaced by the fully
        /// loaded list from dependencies with the same StaticID. In explicit mode the selection is
        /// then rebuilt against that list. If no match is found, the partially loaded list stays in
        /// place.
        /// </summary>
        public override void UpdatePartialDependencies(List<ISerializor> dependencies)
        {
            try
            {
                base.UpdatePartialDependencies(dependencies);
                if (_messageList != null && _messageList.IsDependencyDisabledLoad)
                {
                    var messageList = dependencies.Where(dep => dep is IMessageList && ((IMessageList)dep).StaticID == _messageList.StaticID).Select(dep => (IMessageList)dep).FirstOrDefault();
                    if (messageList != null)
                    {
                        // The field is assigned directly, so no MessageList change notification or
                        // validation is raised here.
                        _messageList = messageList;
                        if (!_isUsingCurrentList)
                        {
                            SetMessageList(_messageList);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
        #endregion Properties

        #region ISelectionRule Implementation

        /// <summary>
        /// This property indicates that Message Observation rule is valid for Inbound selection process
        /// as well
        /// </summary>
        public override bool IsInboundRule
        {
            get { return true; }
        }

        /// <summary>
        /// This property indicates that Message Observation rule is valid for Outbound selection process
        /// as well
        /// </summary>
        public override bool IsOutboundRule
        {
            get { return true; }
        }

        /// <summary>
        /// The overridden Filter Clause generator which will generate an active list of messages applicable for
        /// outbound inbound this rule applies to
        /// </summary>
        /// <param name="clusterConnection">The connection string to update for messages</param>
        /// <param name="queryGenerator">The query generator to translate on the selection criteria</param>
        /// <param name="resolutionLevel">The resolution level at which the criteria are being translated</param>
        /// <returns>The where clause after the filter criteria gets executed, NULL if no where clause created</returns>
        public override SelectionRule GetOutboundFilter(string clusterConnection, string opsConnection, IQueryGenerator queryGenerator, ResolutionLevel resolutionLevel, DataflowTemplateDefinition dataflowDefinition, bool isSandbox)
        {
            try
            {
                // A single clause is returned; criteria are added only under the top list, or as
                // the always-false query when no activated list is found.
                var clause = new SelectionRule("", resolutionLevel);
                var list = _messageList;
                // Current-list mode ignores _messageList and throws if the rule's message has no
                // parent list; explicit mode with a null list throws below instead.
                if (_isUsingCurrentList)
                {
                    if (Message == null || Message.ParentList == null)
                    {
                        throw MessagesException.CurrentListIsNull();
                    }
                    else
                    {
                        list = Message.ParentList;
                    }
                }
                if (list != null)
                {
                    // The top criteria list targets the message history table. The association
                    // returned by AddCriteria carries the inclusion rule, so Exclude turns
                    // matching history into an exclusion.
                    var messageHistory = MessageHelper.GetMessageHistoryTable(queryGenerator);
                    var top = new CriteriaList("", messageHistory);
                    var accociation = clause.AddCriteria(top);
                    if (IncludeExclude == InclusionRule.Exclude)
                    {
                        accociation.InclusionRule = InclusionRule.Exclude;
                    }
                    using (MessagesDataContext dc = new MessagesDataContext(opsConnection))
                    {
                        // The latest activated version of the list is read by StaticID from the
                        // ops database, not from the design-time object. Its MessageDetails XML
                        // maps message GUIDs to the integer IDs stored in history.
                        var msg = dc.GetLatestActivatedMessageList(list.StaticID);
                        var messageDetails = msg != null ? ContextHelper.ConvertStringtoXML(msg.MessageDetails) : null;
                        if (msg != null && messageDetails != null)
                        {
                            // Restricts history rows to the MasterID of that activated list
                            // version.
                            var mListCommp = new CriterionAttributeComparison(new AttributeColumn(messageHistory.GetColumn("LIST_MASTER_ID")), new AttributeConstant(msg.MasterID, ColumnDataType.Integer), CriterionOperator.EqualTo);
                            top.Add(mListCommp);
                            if (!_AnyMessage)
                            {
                                var messageIds = new List<int>();
                                foreach (var message in _Messages)
                                {
                                    // Takes the first Assoc element whose AId equals the message
                                    // GUID, case-insensitively, and parses its MId. For example,
                                    // <Assoc AId="g" MId="42"/> turns message g into 42, while a
                                    // missing element or non-numeric MId drops the message
                                    // silently.
                                    var msgDetails = messageDetails.Elements("Assoc").Where(msgDet => msgDet.Attribute("AId") != null && msgDet.Attribute("AId").Value.Equals(message.ID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                    // Get message ID for this message
                                    int msgId;
                                    if (msgDetails != null && msgDetails.Attribute("MId") != null && int.TryParse(msgDetails.Attribute("MId").Value, out msgId))
                                    {
                                        messageIds.Add(msgId);
                                    }
                                }
                                // If no selected message maps to an ID, no MESSAGE_ID condition is
                                // added and the filter covers every message of the list, whereas
                                // GetInboundFilter returns null in that case.
                                if (messageIds.Any())
                                {
                                    var mIDCommp = new CriterionAttributeInList(new AttributeColumn(messageHistory.GetColumn("MESSAGE_ID")));
                                    foreach (var msgId in messageIds)
                                    {
                                        mIDCommp.AddConstant(new AttributeConstant(msgId, ColumnDataType.Integer));
                                    }
                                    top.Add(mIDCommp);
                                }
                            }
                            // For example, a value of 7 adds "MESSAGE_DATE is within 7 days",
                            // while 0 adds nothing.
                            if (_InLastNDays > 0)
                            {
                                //got the message list, merge the condition as well
                                var daysCriteria = new CriterionDateComparison(new AttributeColumn(messageHistory.GetColumn("MESSAGE_DATE")))
                                {
                                    Operator = CriterionOperator.IsWithin,
                                    TimeInterval = DatePart.Days,
                                    NoOfIntervals = _InLastNDays
                                };
                                top.Add(daysCriteria);
                            }
                            // The states filter is nested as its own criteria list under top. It
                            // joins to the individual table at default resolution, found by the
                            // column name given here.
                            if (_SelectSpecificEvents && _OutboundStates.Any())
                            {
                                var filterCrit = new CriteriaList("filters", messageHistory);
                                var defaultIndividualTable = messageHistory.GetAsDefaultResolutionLevel("NORTALIA_INDIVIDUAL_ID");
                                top.AddCriteria(filterCrit);
                                Resonance.Process.Dataflow.DataflowTemplateDefinition definition = dataflowDefinition;
                                // For sandbox runs the definition is converted back with
                                // RevertFromSandBoxDefinition before the states filter is built
                                // from it.
                                if (isSandbox)
                                {
                                    definition = Resonance.Process.Dataflow.CampaignOutputHelper.RevertFromSandBoxDefinition(dataflowDefinition);
                                }
                                CampaignOutputHelper.AddStatesFilter(definition, queryGenerator, defaultIndividualTable, filterCrit, _OutboundStates.ToList(), opsConnection, null);
                            }
                        }
                        else
                        {
                            //this is a probable failure case, if message list does not exist, return false here
                            clause.Add(new CriterionFreeQuery
                            {
                                QueryTable = resolutionLevel.DefaultTable,
                                Query = "1 = 2"
                            });
                        }
                    }
                }
                else
                {
                    throw MessagesException.MessageListIsNull();
                }
                return clause;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method should be overridden to return a valid <see cref="IDecisionRule"/> that can added to the workflow decision
        /// processor chain.
        /// </summary>
        /// <returns>
        /// The overridden Filter Clause generator which will generate an active list of messages applicable for
        /// inbound this rule applies to
        /// </returns>
        public override IDecisionRule GetInboundFilter(ClientOpsContext opsContext, MessageList parentListDetails)
        {
            try
            {
                // A rule holding one DecisionAttributeMessageHistory item is built; IncludeExclude
                // becomes its Received value.
                var rule = new MessageHistoryDecisionRule();
                var decisionAttr = new DecisionAttributeMessageHistory
                {
                    AnyMessage = _AnyMessage,
                    InLastNDays = _InLastNDays,
                    Received = IncludeExclude,
                    ParameterID = new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628"),
                    IsUserDefined = false
                };
                var msg = parentListDetails;
                // Current-list mode uses the parentListDetails passed in. Explicit mode reloads
                // the latest activated version by StaticID, and a null explicit list leads to a
                // null result below.
                if (!_isUsingCurrentList)
                {
                    if (_messageList != null)
                    {
                        using (MessagesDataContext dc = new MessagesDataContext(opsContext))
                        {
                            msg = dc.GetLatestActivatedMessageList(_messageList.StaticID);
                        }
                    }
                    else
                    {
                        msg = null;
                    }
                }
                var messageDetails = msg != null ? ContextHelper.ConvertStringtoXML(msg.MessageDetails) : null;
                // Without an activated list or readable MessageDetails, the method returns null
                // instead of a rule.
                if (msg != null && messageDetails != null)
                {
                    decisionAttr.MessageListMasterID = msg.MasterID;
                    if (!_AnyMessage)
                    {
                        var messageIds = new List<int>();
                        foreach (var message in _Messages)
                        {
                            // The GUID-to-MId mapping is the same as in GetOutboundFilter:
                            // case-insensitive match on AId and an integer parse of MId.
                            var msgDetails = messageDetails.Elements("Assoc").Where(msgDet => msgDet.Attribute("AId") != null && msgDet.Attribute("AId").Value.Equals(message.ID.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                            // Get message ID for this message
                            int msgId;
                            if (msgDetails != null && msgDetails.Attribute("MId") != null && int.TryParse(msgDetails.Attribute("MId").Value, out msgId))
                            {
                                messageIds.Add(msgId);
                            }
                        }
                        // A rule restricted to specific messages returns null when none of them
                        // resolve, so it never becomes a rule matching any message.
                        if (!messageIds.Any())
                        {
                            return null;
                        }
                        decisionAttr.MessageIDs = messageIds;
                    }
                }
                else
                {
                    return null;
                }
                rule.DecisionItems.Add(decisionAttr);
                return rule;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        #endregion ISelectionRule Implementation

        #region IValidatable Implementation
        public override string TypeName => "Message History";

        /// <summary>
        /// This property Returns the validation Issues related to a rule selection criteria
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Issues from the base class come first, and this rule's checks are appended to
                // the same list.
                List<string> localIssues = base.ValidationIssues;
                // The label used in messages is the rule name; names over 30 characters are cut to
                // their first 30 followed by "...". A 45-character name therefore shows 30
                // characters plus the ellipsis. An unnamed rule uses the parent's name with the
                // Rule resource, or the UnnamedRule resource.
                string validationCommon = _Name;
                if (String.IsNullOrEmpty(_Name))
                {
                    if (Parent != null && !String.IsNullOrEmpty(Parent.Name))
                    {
                        validationCommon = Parent.Name + PelneRex.Shared.Globalization.Shared.Rule;
                    }
                    else
                    {
                        validationCommon = PelneRex.Shared.Globalization.Shared.UnnamedRule;
                    }
                }
                else
                {
                    if (_Name.Length > 30)
                    {
                        validationCommon = validationCommon.Substring(0, 30) + "...";
                    }
                }
                // Explicit mode requires a list, and that list must differ by ID from the parent
                // list of the rule's own message.
                if (!_isUsingCurrentList)
                {
                    if (_messageList == null)
                    {
                        localIssues.Add(ValidationIssue.PleaseSpecifyTheMessageListToUse(validationCommon));
                    }
                    else if (Message != null && Message.ParentList != null && Message.ParentList.ID == _messageList.ID)
                    {
                        localIssues.Add(ValidationIssue.PleaseSpecifyADifferentMessageListThanTheOneCurrentlyBeingConfigured(validationCommon));
                    }
                }

                // Specific-message mode needs at least one resolved message in the selection.
                if (!AnyMessage && !_Messages.Any())
                {
                    localIssues.Add(ValidationIssue.PleaseSpecifyTheMessagesTheRuleAppliesTo(validationCommon));
                }

                // Specific-events mode needs at least one selected state.
                if (_SelectSpecificEvents && !_OutboundStates.Any())
                {
                    localIssues.Add(ValidationIssue.PleaseSpecifyTheOutboundStatesTheRuleAppliesTo(validationCommon));
                }
                return localIssues;
            }
        }

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);

			// Refreshes the saved outbound states against the states currently available; with no
			// saved states there is nothing to refresh.
			if(_OutboundStates != null && _OutboundStates.Any())
			{
				try
				{
					// In explicit mode with a partially loaded list, the refresh is skipped and
					// the saved states are left as they are.
					if (!_isUsingCurrentList && _messageList != null && _messageList.IsDependencyDisabledLoad)
					{
						return;
					}
					List<FulfillmentStateItem> _AvailableStates = GetAvailableOutboundEvents();
					var newList = new List<FulfillmentStateItem>();
					foreach (var oldState in _OutboundStates)
					{
						// Each saved state is replaced by the available state with the same
						// FulfillmentState.ID, and the saved sub-states are merged into it. For
						// example, saved state 5 {x} and available state 5 {y} give available
						// state 5 {y, x}. States that are no longer available are kept unchanged.
						var newState = _AvailableStates.Where(state => state.FulfillmentState != null && oldState.FulfillmentState!= null && state.FulfillmentState.ID == oldState.FulfillmentState.ID).FirstOrDefault();
						if (newState != null)
						{
							foreach (var cfs in oldState.ContentSpecificSubStates)
							{
								if (!newState.ContentSpecificSubStates.Contains(cfs))
								{
									newState.ContentSpecificSubStates.Add(cfs);
								}
							}
							newList.Add(newState);
						}
						else
						{
							newList.Add(oldState);
						}
					}
					// newList holds one entry per saved state, so it is non-empty whenever there
					// were saved states. The collection is cleared and refilled in place, keeping
					// the same instance and its handler; each change fires the handler.
					if (newList.Any())
					{
						_OutboundStates.Clear();
						foreach (var t in newList)
						{
							_OutboundStates.Add(t);
						}
					}
				}
				catch (Exception e)
				{
					// Unlike the other methods, this logs the error without rethrowing, so the
					// method returns normally.
					LoggerHelper.HandleException(e, "Business Error");
				}
			}
        }
        #endregion IValidatable Implementation
	}
}
