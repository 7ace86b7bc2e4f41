/*
 * Wraps one outbound message list as a workflow action activity. Replacing MessageList moves the
 * OnSave subscription to the new list, rebuilds the per-channel fulfillment activities and
 * refreshes validation state, and a later save of the current list triggers the same rebuild.
 * BuildActions turns the list into at most one ActionMessageList dataflow action, and
 * SetOfferContext hands the offer context to the matching channel templates before the base class
 * runs. The validation members report a missing or invalid list and per-channel runtime template
 * problems. Building actions, setting the offer context and rebuilding fulfillments log any
 * exception through LoggerHelper and then rethrow it.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Workflow
{
    /// <summary>
    /// A workflow activity that sends a message list. It builds the message list action and keeps one
    /// fulfillment activity for each outbound channel of the messages in the list.
    /// </summary>
    public class MessageListActivity : ActionActivityBase
    {
        /// <summary>
        /// The message list that we are going to process as part of the action.
        /// </summary>
        private MessageListOutbound _messageList = null;
        /// <summary>
        /// Serialized under the key "mL".
        /// </summary>
        [SerializorProperty("mL", IsDynamic = true)]
        public MessageListOutbound MessageList
        {
            get
            {
                return _messageList;
            }
            set
            {
                // Assigning the instance already held does nothing, so no change event, rebuild or
                // validation refresh happens.
                if (_messageList != value)
                {
                    if (_messageList != null)
                    {
                        // Unhooking the old list keeps its later saves from resetting this
                        // activity's fulfillments.
                        _messageList.OnSave -= _MessageList_OnSave;
                    }

                    _messageList = value;

                    if (_messageList != null)
                    {
                        _messageList.OnSave += _MessageList_OnSave;
                    }

                    RaisePropertyChanged(nameof(MessageList));

                    // The rebuild runs after the change notification; with a null list it clears
                    // every fulfillment.
                    ResetFulfillments();
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// True if contacts will be enabled for message list send methods by default; they can still be disabled in the
        /// check-list view on a contact-by-contact basis.
        /// </summary>
        private bool _autoEnableList = true;
        /// <summary>
        /// Serialized under the key "aEL"; the value is passed on as AutoEnable when the action is
        /// built.
        /// </summary>
        [SerializorProperty("aEL")]
        public bool AutoEnableMessageList
        {
            get
            {
                return _autoEnableList;
            }
            set
            {
                if (_autoEnableList != value)
                {
                    _autoEnableList = value;

                    RaisePropertyChanged(nameof(AutoEnableMessageList));
                    ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// A save can add or remove messages or channels, so fulfillments and validation are
        /// refreshed just as when the list itself is replaced.
        /// </summary>
        private void _MessageList_OnSave(object? sender, EventArgs e)
        {
            ResetFulfillments();
            ValidationStateChanged();
        }

        public override List<IActionDataflow> BuildActions()
        {
            try
            {
                var actions = new List<IActionDataflow>();

                // With no list the method returns an empty list rather than null.
                if (_messageList != null)
                {
                    // Name fills both Name and ActivityName, while the list's StaticID and ID go
                    // to MessageListStaticID and FileID.
                    actions.Add(new ActionMessageList()
                    {
                        Name = Name,
                        Description = Description,
                        MessageListStaticID = _messageList.StaticID,
                        ActivityID = ID,
                        ActivityName = Name,
                        FileID = _messageList.ID,
                        AutoEnable = _autoEnableList,
                    });
                }

                return actions;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override void SetOfferContext(OfferContext context, List<IInteractionActivity>? activities)
        {
            try
            {
                if (_messageList != null)
                {
                    // Only MessageOutbound entries with an Offer take part; for each offer
                    // channel, just the first template for that channel's delivery method gets the
                    // context, and channels without such a template are skipped.
                    foreach (var message in _messageList.Messages)
                    {
                        if (message != null)
                        {
                            var outbound = message as MessageOutbound;
                            if (outbound != null && outbound.Offer != null)
                            {
                                foreach (var channel in outbound.OfferChannelList)
                                {
                                    var template = outbound.Offer.GetFirstTemplate(channel.Channel.DeliveryMethod);
                                    if (template != null)
                                    {
                                        template.SetOfferContext(context, channel.Channel);
                                    }
                                }
                            }
                        }
                    }
                }

                // The base call comes after the templates are updated and runs even when no list
                // is set.
                base.SetOfferContext(context, activities);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Both report properties give an empty string when no list is set.
        /// </summary>
        protected override string ReportObjectName => _messageList == null ? "" : _messageList.Name;
        protected override string ReportObjectDescription => _messageList == null ? "" : _messageList.Description;

        /// <summary>
        /// Message list activities have one fulfillment activity per outbound channel of each message in the list.
        /// </summary>
        private List<OutboundChannelFullfilmentActivity> _outboundChannelFulfillments = [];
        /// <summary>
        /// Rebuilds the fulfillment list, reusing an existing entry when its MessageID equals the
        /// channel's ID and its ID equals the channel's StaticID, so fulfillment identity survives
        /// a rebuild. Channels with no match get a new fulfillment, and entries whose channel is
        /// gone are dropped because the whole list is replaced. If the list is set but its Messages
        /// is null, the current fulfillments are kept unchanged.
        /// </summary>
        private void ResetFulfillments()
        {
            try
            {
                if (_messageList == null)
                {
                    _outboundChannelFulfillments = [];
                }
                else if (_messageList.Messages != null)
                {
                    var newFulfillments = new List<OutboundChannelFullfilmentActivity>();
                    foreach (var message in _messageList.Messages)
                    {
                        if (message is MessageOutbound && (message as MessageOutbound)!.OfferChannelList != null)
                        {
                            foreach (var outboundChannel in (message as MessageOutbound)!.OfferChannelList)
                            {
                                var existing = _outboundChannelFulfillments.Where(exMsg => exMsg.MessageID == outboundChannel.ID &&
                                    exMsg.ID == outboundChannel.StaticID).FirstOrDefault();

                                // The name is "message - channel", capped at 100 characters; a
                                // 60-character message name and a 50-character channel name give
                                // 113 characters, cut to the first 100.
                                var nameProper = $"{message.Name} - {outboundChannel.Name}";
                                if (nameProper.Length > 100)
                                {
                                    nameProper = nameProper.Substring(0, 100);
                                }
                                if (existing == null)
                                {
                                    existing = new OutboundChannelFullfilmentActivity(outboundChannel, this)
                                    {
                                        Name = nameProper,
                                    };
                                    newFulfillments.Add(existing);
                                }
                                else
                                {
                                    // A reused fulfillment is pointed back at this activity and at
                                    // the current channel object, and gets the recomputed name.
                                    existing.Name = nameProper;
                                    existing.ParentActivity = this;
                                    existing.ParentOutboundChannel = outboundChannel;
                                    newFulfillments.Add(existing);
                                }
                            }
                        }
                    }

                    // The new list holds entries in message order, then channel order.
                    _outboundChannelFulfillments = newFulfillments;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Each read returns a new list, so callers that add or remove items do not change the
        /// internal list.
        /// </summary>
        public override List<IFulfillmentActivity> FulfillmentActvities => [.. _outboundChannelFulfillments];

        public override List<string> ActivityOnlyValidationIssues
        {
            get
            {
                var issues = base.ActivityOnlyValidationIssues;

                var name = Name;
                // The fallback name is used only in the issue text here; the runtime issues below
                // use Name as it is.
                if (string.IsNullOrEmpty(Name))
                {
                    name = "Unnamed activity";
                }

                // Only one issue is added: either the list is missing or it fails its own validity
                // check.
                if (_messageList == null)
                {
                    issues.Add(ValidationIssue.PleaseSpecifyTheMessageListWithFormat(name));
                }
                else if (_messageList.IsValid == false)
                {
                    issues.Add(ValidationIssue.MessageListIsNotValidWithFormat(name));
                }

                return issues;
            }
        }

        public override List<string> RuntimeSessionIssues_Internal(PelneRex.Shared.SessionStorage.SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);
            if (_messageList != null)
            {
                if (_messageList != null)
                {
                    // For each outbound message, every channel with a non-null Channel validates
                    // its runtime template against the message's Offer, and each result is
                    // prefixed with the activity name in brackets.
                    foreach (var message in _messageList.Messages)
                    {
                        if (message is MessageOutbound)
                        {
                            foreach (var channel in (message as MessageOutbound)!.OfferChannelList)
                            {
                                if (channel.Channel != null)
                                {
                                    var vals = channel.Channel.ValidateRuntimeTemplate(channel.Name, (message as MessageOutbound)!.Offer!, this);
                                    foreach (var val in vals)
                                    {
                                        issues.Add($"[{Name}] {val}");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return issues;
        }

        public override string SubTypeName
        {
            get
            {
                // Fixed label for this activity subtype.
                return "Message List";
            }
        }

        /// <summary>
        /// Both flags are constant true for this activity type.
        /// </summary>
        public override bool HasAssetOutputs => true;

        public override bool IsFulfillmentActivity => true;
    }
}
