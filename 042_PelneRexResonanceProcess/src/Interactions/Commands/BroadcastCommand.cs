using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Resonance.Execution;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Interactions.Commands
{
    /// <summary>
    /// The command of a BroadcastActivity: sends one offer over each broadcast channel of the
    /// activity's list, in list order, with the offer's template for that channel. Test runs
    /// complete at once without touching the channels.
    /// </summary>
    public class BroadcastCommand : CommandObjectBase
    {
        private Guid _interactionID;
        private Guid _offerID;
        private string _broadcastChannelList;

        [SerializorProperty("iID")]
        public Guid InteractionID
        {
            get { return _interactionID; }
            set
            {
                if (_interactionID == value)
                {
                    return;
                }
                _interactionID = value;
                RaisePropertyChanged(nameof(InteractionID));
            }
        }

        [SerializorProperty("oID")]
        public Guid OfferID
        {
            get { return _offerID; }
            set
            {
                if (_offerID == value)
                {
                    return;
                }
                _offerID = value;
                RaisePropertyChanged(nameof(OfferID));
            }
        }

        /// <summary>
        /// The channels to broadcast on, as BroadcastActivity writes them ("det" with one "c" a
        /// channel: cID, n), kept as text.
        /// </summary>
        [SerializorProperty("bcl")]
        public string BroadcastChannelList
        {
            get { return _broadcastChannelList; }
            set
            {
                if (_broadcastChannelList == value)
                {
                    return;
                }
                _broadcastChannelList = value;
                RaisePropertyChanged(nameof(BroadcastChannelList));
            }
        }

        public XElement BroadcastChannelListXML
        {
            get { return string.IsNullOrEmpty(_broadcastChannelList) ? null : XElement.Parse(_broadcastChannelList); }
            set { BroadcastChannelList = value?.ToString(SaveOptions.DisableFormatting); }
        }

        public override bool SupportsResume => true;

        public override string TypeName => "Broadcast";

        /// <summary>
        /// Loads the offer, then for each listed channel finds the channel in the session and the
        /// offer's template for it (the active template naming the channel as its default, else
        /// the first active one of its delivery method) and starts the broadcast. A missing offer
        /// or channel, or a failing broadcast, fails the step; a channel the offer has no template
        /// for is skipped and logged.
        /// </summary>
        public override CommandResponse Execute(ExecutionArguments args)
        {
            BroadcastCommandState state = null;
            try
            {
                if (args.ExecutionState != null)
                {
                    state = Deserializor.Deserialize<BroadcastCommandState>(args.ExecutionState);
                }
                state ??= new BroadcastCommandState();

                if (!state.IsTest)
                {
                    ConnectionStrings connectionStrings = args.Session.ConnectionStrings;
                    Offer offer;
                    using (var storage = new StorageDataContext(connectionStrings.OperationDatabase))
                    {
                        offer = storage.GetSerializationObject(OfferID, true, null, false, null) as Offer;
                    }
                    if (offer == null)
                    {
                        throw InteractionsException.OfferNotFound(OfferID);
                    }

                    var channels = (Channels.Channels)args.Session.GetSessionObjects().GetSerializationCollection(typeof(Channels.Channels));
                    var details = BroadcastChannelListXML;
                    var channelItems = details == null ? new List<BroadcastChannelSummaryItem>() : BroadcastActivity.ParseBroadcastChannelDetails(details);
                    foreach (var item in channelItems)
                    {
                        var channel = channels.GetObject(item.ChannelID) as IChannelBroadcast;
                        if (channel == null)
                        {
                            throw InteractionsException.BroadcastChannelNotFoundID(item.ChannelID);
                        }

                        var template = offer.OfferTemplateList.FirstOrDefault(t => t.IsActive && t.DefaultChannelID == item.ChannelID)
                            ?? offer.GetFirstTemplate(channel.DeliveryMethod);
                        if (template == null)
                        {
                            LoggerHelper.Log(string.Format("Offer {0} has no template for the {1} channel {2}; not broadcast", offer.Name, channel.DeliveryMethod, item.Name), TraceEventType.Warning, "Business Error");
                            continue;
                        }

                        var broadcast = channel.InialiseBroadcastInstance(template, connectionStrings, OfferID, offer.Name, ActivityID, Name,
                            item.Name, state.WorkflowAssociationInstanceID, InteractionID, state.UserName, false, args.ClientID.Value);
                        if (broadcast == null)
                        {
                            continue;
                        }
                        broadcast.OnCommandRequest += Broadcast_OnCommandRequest;
                        try
                        {
                            broadcast.StartBroadcast();
                        }
                        finally
                        {
                            broadcast.OnCommandRequest -= Broadcast_OnCommandRequest;
                        }
                    }
                }

                return new CommandResponse()
                {
                    CommandState = state,
                    ResponseStatus = ExecutionStatus.Completed,
                };
            }
            catch (Exception ex)
            {
                LoggerHelper.Log(string.Format("Error broadcasting, {0}", ex.Message), TraceEventType.Error, "Business Error");
                LoggerHelper.HandleException(ex, "Business Error");
            }
            return new CommandResponse()
            {
                CommandState = state,
                ResponseStatus = ExecutionStatus.Failed,
            };
        }

        /// <summary>
        /// Passes a channel's command requests (during its broadcast) on to the executing service.
        /// </summary>
        private void Broadcast_OnCommandRequest(object source, WorkflowCommandArgs args)
        {
            RequestCommand(args);
        }

        /// <summary>
        /// Copies test mode, association instance and user from a WorkflowPlanState; any other plan
        /// state gives defaults, with IsTest false.
        /// </summary>
        public override ISerializor GetInitialState(ISerializor customPlanState)
        {
            var state = new BroadcastCommandState();
            if (customPlanState is WorkflowPlanState planState)
            {
                state.IsTest = planState.IsTest;
                state.WorkflowAssociationInstanceID = planState.WorkflowAssociationInstanceID;
                state.UserName = planState.UserName;
            }
            return state;
        }
    }
}
