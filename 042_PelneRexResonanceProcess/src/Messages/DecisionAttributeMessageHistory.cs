/*
 * Holds a "message history" decision criterion: whether a recipient did or did not receive any
 * message, or specific messages, from a message list within the last N days, with an optional
 * impressions-count comparison. The selected messages are resolved against one of two list
 * sources, chosen by IsUsingCurrentList: the inherited list or an explicitly chosen one. Their
 * Guids are stored in SystemMessages and turned into IMessage instances by SetMessageList whenever
 * the source changes. Before caching, SetMessageHistoryIDs maps those messages to integer IDs from
 * the latest activated list's XML details. AddCacheXML then writes those IDs, with the other
 * settings, into the attribute element.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Messages
{
    #region DecisionAttributeMessageHistory
    /// <summary>
    /// This is the Multiple Criterion for the 'Message History' Decision Rule
    /// </summary>
    public class DecisionAttributeMessageHistory : DecisionAttributeBase
    {
        #region Members

        /// <summary>
        /// _isInlineMessageList
        /// </summary>
        private bool _isInlineMessageList;
        /// <summary>
        /// _isUsingCurrentList
        /// </summary>
        private bool _isUsingCurrentList;
        /// <summary>
        /// _inheritedMessageList
        /// </summary>
        private MessageListInbound _inheritedMessageList;
        /// <summary>
        /// _messageList
        /// </summary>
        private MessageListInbound _messageList;
        /// <summary>
        /// _systemMessages
        /// </summary>
        private List<Guid> _systemMessages;
        /// <summary>
        /// _messages
        /// </summary>
        private ObservableCollection<IMessage> _messages;
        /// <summary>
        /// _messageListMasterID
        /// </summary>
        private int _messageListMasterID;
        /// <summary>
        /// _messageIDs
        /// </summary>
        private List<int> _messageIDs;
        /// <summary>
        /// _received
        /// </summary>
        private InclusionRule _received;
        /// <summary>
        /// _anyMessage
        /// </summary>
        private bool _anyMessage;
        /// <summary>
        /// _inLastNDays
        /// </summary>
        private int _inLastNDays;
        /// <summary>
        /// _enableImpressionsOperator
        /// </summary>
        private bool _enableImpressionsOperator;
        /// <summary>
        /// _impressionsOperator
        /// </summary>
        private DecisionAttributeNumericOperator _impressionsOperator;
        /// <summary>
        /// _numberOfImpressions
        /// </summary>
        private int _numberOfImpressions;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DecisionAttributeMessageHistory() : base()
        {
            // Defaults are Include, any message and a 7-day window; the impressions operator
            // defaults to IsGreaterThan but stays disabled until EnableImpressionsOperator is set.
            _received = InclusionRule.Include;
            _anyMessage = true;
            _inLastNDays = 7;

            this.MessageIDs = new List<int>();
            _systemMessages = new List<Guid>();
            // Assigning through the property rather than the field also subscribes
            // _Messages_CollectionChanged to the new collection.
            this.SelectedMessages = new ObservableCollection<IMessage>();
            _isInlineMessageList = false;
            _isUsingCurrentList = false;

            _impressionsOperator = DecisionAttributeNumericOperator.IsGreaterThan;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Whether an inline message list is used
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("iILML")]
        public bool IsInlineMessageList
        {
            get { return _isInlineMessageList; }
            set
            {
                if (_isInlineMessageList == value)
                    return;
                _isInlineMessageList = value;
                this.RaisePropertyChanged("IsInlineMessageList");
            }
        }

        /// <summary>
        /// Whether this decision uses the current message list
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("iCL", Order = 2)]
        public bool IsUsingCurrentList
        {
            get { return _isUsingCurrentList; }
            set
            {
                if (_isUsingCurrentList == value)
                    return;
                _isUsingCurrentList = value;
                this.RaisePropertyChanged("IsUsingCurrentList");

                // Switching modes re-resolves the stored message Guids against the newly active
                // list, but only when that list exists; otherwise the current selection is left
                // untouched.
                if (_isUsingCurrentList && this.InheritedMessageList != null)
                {
                    this.SetMessageList(this.InheritedMessageList);
                }
                else if (!_isUsingCurrentList && _messageList != null)
                {
                    this.SetMessageList(_messageList);
                }
                base.RaisePropertyChanged(this, "SourceMessageList");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// The currently inherited Advanced Smart Asset
        /// </summary>
        public MessageListInbound InheritedMessageList
        {
            get { return _inheritedMessageList; }
            set
            {
                if (_inheritedMessageList == value)
                    return;

                // The handler is moved from the old list to the new one, so only the list
                // currently held here can raise SourceMessageList notifications.
                if (_inheritedMessageList != null)
                {
                    _inheritedMessageList.OnMessageCollectionChange -= _InheritedMessageList_OnMessageCollectionChange;
                }

                _inheritedMessageList = value;

                if (_inheritedMessageList != null)
                {
                    _inheritedMessageList.OnMessageCollectionChange += _InheritedMessageList_OnMessageCollectionChange;
                }

                // The selection is rebuilt only in current-list mode; in explicit-list mode a new
                // inherited list changes nothing visible.
                if (_isUsingCurrentList)
                {
                    this.SetMessageList(_inheritedMessageList);
                    base.RaisePropertyChanged(this, "SelectedMessages");
                    base.RaisePropertyChanged(this, "SourceMessageList");
                }

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Raised when message collections on the message list change
        /// </summary>
        private void _InheritedMessageList_OnMessageCollectionChange(object? sender, EventArgs e)
        {
            base.RaisePropertyChanged(this, "SourceMessageList");
        }

        /// <summary>
        /// Gets/sets the messageList
        /// </summary>
        [SerializorProperty("mL", IsDynamic = true, IsLoadDynamicDependenciesDisabled = true, Order = 3)]
        public MessageListInbound MessageList
        {
            get { return _messageList; }
            set
            {
                if (_messageList == value)
                    return;
                _messageList = value;
                this.RaisePropertyChanged("MessageList");

                // A new explicit list drives the selection only when the inherited list is not in
                // use.
                if (!_isUsingCurrentList)
                {
                    this.SetMessageList(_messageList);
                    base.RaisePropertyChanged(this, "SelectedMessages");
                    base.RaisePropertyChanged(this, "SourceMessageList");
                }

                this.ValidationStateChanged();
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Clears the message list without firing changes
        /// </summary>
        public void SilentSetMessageList(MessageListInbound? messageList)
        {
            // The backing field is cleared directly, so no change notification, re-resolution or
            // validation runs.
            _messageList = null;
        }

        /// <summary>
        /// Gets the currently in use source message list
        /// </summary>
        public MessageListInbound SourceMessageList
        {
            get
            {
                // Precedence: current-list mode returns the inherited list, even when it is null.
                // Otherwise the explicit list is used, and when that is null the parent rule's
                // FileAsset is tried, provided the parent is an OrchestrationDecisionRule whose
                // asset is a MessageListInbound.
                if (_isUsingCurrentList)
                {
                    return _inheritedMessageList;
                }
                if (_messageList == null)
                {
                    if (this.ParentRule is OrchestrationDecisionRule)
                    {
                        var tempList = (this.ParentRule as OrchestrationDecisionRule).FileAsset as MessageListInbound;
                        if (tempList != null)
                        {
                            return tempList;
                        }
                    }
                }
                return _messageList;
            }
        }

        /// <summary>
        /// Called once deserialization completes
        /// </summary>
        public void PostDeserializationInitialization()
        {
            // Covers the current-list case; in explicit-list mode the MessageList setter already
            // resolves the selection when the list is assigned.
            if (_isUsingCurrentList && _inheritedMessageList != null)
            {
                this.SetMessageList(_inheritedMessageList);
            }
        }

        /// <summary>
        /// Rebuilds the selection from _systemMessages, not from the existing selection. For
        /// example, stored Guids {A, B} against a list that holds only A give a selection of [A],
        /// and B is silently dropped.
        /// </summary>
        internal void SetMessageList(MessageListInbound? list)
        {
            // A null collection is replaced through SelectedMessages so the handler is attached;
            // an existing one is cleared in place, which raises CollectionChanged and so marks
            // edits and revalidates.
            if (_messages == null)
            {
                this.SelectedMessages = new ObservableCollection<IMessage>();
            }
            else
            {
                _messages.Clear();
            }

            if (list != null)
            {
                if (_systemMessages != null && _systemMessages.Any())
                {
                    foreach (var id in _systemMessages)
                    {
                        // Each stored Guid takes the first message in the list with that ID, so a
                        // Guid with no match adds nothing.
                        var message = list.Messages.Where(msg => msg.ID == id).FirstOrDefault();
                        if (message != null)
                        {
                            _messages?.Add(message);
                        }
                    }
                }
            }

            base.RaisePropertyChanged(this, "SelectedMessages");
        }

        /// <summary>
        /// Gets/sets the messages
        /// </summary>
        [PelneRex.Shared.Serialization.SerializorProperty("sMsg", Order = 1)]
        public List<Guid> SystemMessages
        {
            // The getter reports the IDs of the currently selected messages, while the setter only
            // stores raw Guids in _systemMessages for SetMessageList to resolve later. The two can
            // therefore differ until a list is applied.
            get
            {
                if (_messages == null)
                {
                    return new List<Guid>();
                }

                return _messages.Select(m => m.ID).ToList();
            }
            set
            {
                if (_systemMessages == value)
                    return;
                _systemMessages = value;
            }
        }

        /// <summary>
        /// Gets/sets the messages
        /// </summary>
        public ObservableCollection<IMessage> SelectedMessages
        {
            get { return _messages; }
            set
            {
                if (_messages == value)
                    return;

                // Detects whether the content really differs, so the notification below can carry
                // that flag even when a different collection instance is assigned.
                bool messagesChanged = false;

                try
                {
                    if (_messages == null || value == null)
                    {
                        messagesChanged = true;
                    }
                    else if (_messages.Count != value.Count)
                    {
                        messagesChanged = true;
                    }
                    else if (_messages.Count > 0)
                    {
                        // Elements are compared by reference and position. For example, old [A, B]
                        // against new [A, C] stops at index 1 as changed, while the same instances
                        // in the same order count as unchanged.
                        for (int messageIndex = 0; messageIndex < _messages.Count; messageIndex++)
                        {
                            if (_messages[messageIndex] != value[messageIndex])
                            {
                                messagesChanged = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure during the comparison is treated as a change rather than being
                    // passed on.
                    messagesChanged = true;
                }

                // The collection handler is moved to the new collection so that edits to a
                // replaced collection no longer affect this attribute.
                if (_messages != null)
                {
                    _messages.CollectionChanged -= _Messages_CollectionChanged;
                }

                _messages = value;

                if (_messages != null)
                {
                    _messages.CollectionChanged += _Messages_CollectionChanged;
                }

                base.RaisePropertyChanged(this, "SelectedMessages", messagesChanged);
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Every add, remove or clear on the selection marks the edit status, revalidates and
        /// refreshes the description text.
        /// </summary>
        private void _Messages_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            this.PropogateEditStatus();
            this.ValidationStateChanged();
            base.RaisePropertyChanged(this, "CriterionDescription");
        }

        /// <summary>
        /// Gets/sets the messageListMasterID
        /// </summary>
        [SerializorProperty("mlMID")]
        public int MessageListMasterID
        {
            // Filled in by internalSetMessageHistoryIDs from the resolved list and written by
            // AddCacheXML as the "xvalue" attribute.
            get { return _messageListMasterID; }
            set
            {
                if (_messageListMasterID == value)
                    return;
                _messageListMasterID = value;
                this.RaisePropertyChanged("MessageListMasterID");
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Gets/sets the messageIDs
        /// </summary>
        [SerializorProperty("msgIDs", Order = 1)]
        public List<int> MessageIDs
        {
            // Holds the integer message IDs mapped from the selected messages; AddCacheXML emits
            // them as Val elements.
            get { return _messageIDs; }
            set
            {
                if (_messageIDs == value)
                    return;
                _messageIDs = value;
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Sets the message history IDs
        /// </summary>
        public void SetMessageHistoryIDs(ClientOpsContext opsContext, MessageList parentListDetails)
        {
            // In current-list mode the caller's parentListDetails is used as given. Otherwise the
            // latest activated version of the source list is fetched by its StaticID through a
            // data context that is disposed right after the lookup.
            try
            {
                var currentParentList = parentListDetails;
                if (!_isUsingCurrentList)
                {
                    var srcList = this.SourceMessageList;
                    if (srcList != null)
                    {
                        using (var messagingDataContext = new MessagesDataContext(opsContext))
                        {
                            currentParentList = messagingDataContext.GetLatestActivatedMessageList(srcList.StaticID);
                        }
                    }
                    else
                    {
                        // Without a source list nothing can be mapped, so the second half receives
                        // null and leaves the IDs unchanged.
                        currentParentList = null;
                    }
                }
                this.internalSetMessageHistoryIDs(currentParentList);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Sets the message history IDs (second half)
        /// </summary>
        internal void internalSetMessageHistoryIDs(MessageList? currentParentList)
        {
            try
            {
                if (currentParentList != null)
                {
                    // MessageDetails holds the list's message associations as XML, and the lookup
                    // below reads its "Assoc" children.
                    var attribs = ContextHelper.ConvertStringtoXML(currentParentList.MessageDetails);
                    //convert the attribute to an Xml element as it would be easier to work with.
                    //  variable passed to this function checks for null

                    if (attribs != null)
                    {
                        //if it came here that means that the List was changed
                        this.MessageListMasterID = currentParentList.MasterID;

                        //we want to populate the messageIDs only if the rule is not for "any message"
                        if (!_anyMessage)
                        {
                            // The IDs are built into a new list and assigned in one step at the
                            // end, so a run that finds nothing leaves the previous MessageIDs in
                            // place.
                            var messageIDs = new List<int>();

                            //loop through all Messages that are in the rule.
                            foreach (IMessage msg in _messages)
                            {
                                //get the message then the corresponding ID that we would be putting in 
                                var msgAssocDet = attribs.Elements("Assoc").Where(msgDet => msgDet.Attribute("AId") != null &&
                                                                                                                                   msgDet.Attribute("AId").Value.Equals(msg.ID.ToString(),
                                                                                                                                                                               StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                                //just a bit of code to safeguard code from mofifying any message ids.
                                int id;
                                // A match needs an Assoc element whose AId equals the message
                                // Guid's string form, ignoring case, with an MId that parses as an
                                // int. For example, <Assoc AId="{guid}" MId="42"/> yields 42,
                                // while a missing or non-numeric MId skips that message.
                                if (msgAssocDet != null && msgAssocDet.Attribute("MId") != null && int.TryParse(msgAssocDet.Attribute("MId").Value, out id))
                                {
                                    messageIDs.Add(id);
                                }
                            }

                            //Only change the messageList details if there is something
                            if (!messageIDs.Any())
                            {
                                return;
                            }

                            this.MessageIDs = messageIDs;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, as in SetMessageHistoryIDs.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets/sets the Received
        /// </summary>
        [SerializorProperty("rc")]
        public InclusionRule Received
        {
            get { return _received; }
            set
            {
                // Every setter from here on returns early on an unchanged value, so no
                // notifications fire for repeated assignments.
                if (_received == value)
                    return;
                _received = value;
                this.RaisePropertyChanged("Received");
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Gets/sets whether any message matches
        /// </summary>
        [SerializorProperty("aMsg")]
        public bool AnyMessage
        {
            get { return _anyMessage; }
            set
            {
                if (_anyMessage == value)
                    return;
                _anyMessage = value;
                this.RaisePropertyChanged("AnyMessage");
                base.RaisePropertyChanged(this, "CriterionDescription");
                // Validation depends on this flag, because specific messages are required only
                // when it is false.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets/sets the inLastNDays
        /// </summary>
        [SerializorProperty("iLND")]
        public int InLastNDays
        {
            get { return _inLastNDays; }
            set
            {
                if (_inLastNDays == value)
                    return;
                _inLastNDays = value;
                this.RaisePropertyChanged("InLastNDays");
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Gets/sets the enabled / disable of impressions count
        /// </summary>
        [SerializorProperty("eIP")]
        public bool EnableImpressionsOperator
        {
            get { return _enableImpressionsOperator; }
            set
            {
                if (_enableImpressionsOperator == value)
                    return;
                // Only the flag changes here; CriterionDescription and AddCacheXML include the
                // impressions clause only while it is true.
                _enableImpressionsOperator = value;
                this.RaisePropertyChanged("EnableImpressionsOperator");
            }
        }

        /// <summary>
        /// Gets/sets the impressions attribute operator
        /// </summary>
        [SerializorProperty("iOP")]
        public DecisionAttributeNumericOperator ImpressionsOperator
        {
            get { return _impressionsOperator; }
            set
            {
                if (_impressionsOperator == value)
                    return;
                _impressionsOperator = value;
                this.RaisePropertyChanged("ImpressionsOperator");
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Gets/sets the impressions value
        /// </summary>
        [SerializorProperty("nOI")]
        public int ImpressionsValue
        {
            get { return _numberOfImpressions; }
            set
            {
                if (_numberOfImpressions == value)
                    return;
                _numberOfImpressions = value;
                this.RaisePropertyChanged("ImpressionsValue");
                base.RaisePropertyChanged(this, "CriterionDescription");
            }
        }

        /// <summary>
        /// Gets a string description of this attribute
        /// </summary>
        public override string CriterionDescription
        {
            // Builds the text in fixed order: verb, message phrase, source phrase, day window,
            // then the optional impressions clause. For example, Include, one selected message
            // named "Welcome", an explicit list "Spring" and 1 day give "Received the message
            // 'Welcome' from Advanced Smart Asset 'Spring' in the last 1 day".
            get
            {
                var sb = new StringBuilder(128);

                // "Received (any/1..n messages )( from Advanced Smart Asset X)( in the last X days) and( the impression count <operator> X)"
                if (_received == InclusionRule.Include)
                {
                    sb.Append("Received");
                }
                else
                {
                    sb.Append("Did not receive");
                }

                if (_anyMessage)
                {
                    sb.Append(" any message");
                }
                else if (this.SelectedMessages.Count == 1)
                {
                    sb.Append($" the message '{SelectedMessages[0]?.Name}'");
                }
                else if (this.SelectedMessages.Count > 1)
                {
                    sb.Append($" the {this.SelectedMessages.Count} selected messages");
                }
                else
                {
                    sb.Append(" the selected messages");
                }

                // In explicit mode with no resolvable source, the "from" clause is omitted
                // entirely.
                if (!_isUsingCurrentList && this.SourceMessageList != null)
                {
                    sb.Append($" from Advanced Smart Asset '{this.SourceMessageList.Name}'");
                }
                else if (_isUsingCurrentList)
                {
                    sb.Append(" from this Advanced Smart Asset");
                }

                // Only exactly 1 drops the plural "s"; 0 gives "0 days".
                sb.Append($" in the last {_inLastNDays} day{(_inLastNDays == 1 ? string.Empty : "s")}");

                if (_enableImpressionsOperator)
                {
                    // The impressions wording is delegated to a temporary numeric attribute, so
                    // its operator phrasing matches that type's own description.
                    sb.Append(new DecisionAttributeNumeric
                    {
                        Name = " and the impression count",
                        Operator = _impressionsOperator,
                        Value = _numberOfImpressions
                    }.CriterionDescription);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Gets validation information for the attribute
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Issues are added to the base class's list, and at most one of the two checks
                // below reports, with the missing source taking precedence.
                var results = base.ValidationIssues;
                var name = this.Name;
                if (string.IsNullOrEmpty(name))
                {
                    // A missing name is replaced with the shared "Unnamed" text so every message
                    // still carries a label.
                    name = PelneRex.Shared.Globalization.Shared.Unnamed;
                }
                if (!_isUsingCurrentList && this.SourceMessageList == null)
                {
                    results.Add("[" + name + "] Please select an Advanced Smart Asset");
                }
                else if (!_anyMessage && !_messages.Any())
                {
                    results.Add("[" + name + "] Please choose one or more specific messages");
                }
                return results;
            }
        }

        /// <summary>
        /// The "op" attribute takes the InclusionRule enum name, "xvalue" the list master ID and
        /// "value" the day window.
        /// </summary>
        protected override void AddCacheXML(XElement attributeElement)
        {
            // <attribName op="Received" xvalue="3" value="7">
            //     <Val>1</Val> <!--this is the message id-->
            //     <Val>2</Val> <!--this is the message id-->
            // </attribName>
            attributeElement.SetAttributeValue("op", _received.ToString());
            attributeElement.SetAttributeValue("xvalue", _messageListMasterID.ToString());
            attributeElement.SetAttributeValue("value", _inLastNDays.ToString());

            // Specific message IDs are written only when the rule is not "any message", using the
            // integer IDs from internalSetMessageHistoryIDs rather than the Guids.
            if (!this.AnyMessage)
            {
                foreach (var messageID in _messageIDs)
                {
                    attributeElement.Add(new XElement("Val", messageID.ToString()));
                }
            }

            if (_enableImpressionsOperator)
            {
                // The impressions comparison is nested as TypeDetails/impCount, tagged with the
                // Numeric item type alongside its operator and value.
                var objTypeDetails = new XElement("TypeDetails");
                var objRNumeric = new XElement("impCount");
                objRNumeric.SetAttributeValue("type", FactoryItemType.Numeric.ToString());
                objRNumeric.SetAttributeValue("op", _impressionsOperator.ToString());
                objRNumeric.SetAttributeValue("value", _numberOfImpressions.ToString());
                objTypeDetails.Add(objRNumeric);
                attributeElement.Add(objTypeDetails);
            }
        }

        /// <summary>
        /// Creates the clone of this instance whilst copying the details (except GUID)
        /// </summary>
        /// <returns>IDecisionAttribute</returns>
        protected override IDecisionAttribute CreateClone()
        {
            // The copy goes through the property setters, and SystemMessages is set before any
            // list, so the clone's list setters below resolve the copied Guids into its own
            // selection.
            var tempAttrib = new DecisionAttributeMessageHistory()
            {
                AnyMessage = _anyMessage,
                InLastNDays = _inLastNDays,
                Received = _received,
                ParameterID = this.ParameterID,
                EnableImpressionsOperator = _enableImpressionsOperator,
                ImpressionsOperator = _impressionsOperator,
                ImpressionsValue = _numberOfImpressions,
                IsUsingCurrentList = _isUsingCurrentList,
                SystemMessages = this.SystemMessages,
            };
            // The inherited and explicit lists are both copied; the fallback source list is used
            // only when neither exists.
            if (_inheritedMessageList != null)
            {
                tempAttrib.InheritedMessageList = _inheritedMessageList;
            }
            if (this.MessageList != null)
            {
                tempAttrib.MessageList = _messageList;
            }
            else if (_inheritedMessageList == null && this.SourceMessageList != null)
            {
                // When only the parent rule's fallback asset is available, it becomes the clone's
                // explicit list.
                tempAttrib.MessageList = this.SourceMessageList;
                this.SilentSetMessageList(null);
            }
            return tempAttrib;
        }

        /// <summary>
        /// Identifies this criterion as MessageHistory to the factory that builds decision
        /// attributes.
        /// </summary>
        public override FactoryItemType ItemType
        {
            get { return FactoryItemType.MessageHistory; }
        }

        #endregion
    }
    #endregion
}
