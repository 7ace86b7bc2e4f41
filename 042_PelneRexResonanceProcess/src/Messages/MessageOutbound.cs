/*
 * Holds one Offer and an ordered list of OutboundChannel entries for an outbound message, and
 * keeps edit and validation status in step with both. The Offer setter moves the OnSave
 * subscription to the new offer and, outside deserialization, empties the channel list. SetOffer
 * and UpdateChannelDefaults then refill the list with default channels that the offer has active
 * templates for. Every change to the channel list goes through OfferChannelList_CollectionChanged,
 * which sets each added channel's parent and starts or stops watching child events.
 * ValidationIssues adds offer, channel-name, channel-configuration and filter checks to the base
 * issues.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// Represents an outbound engagement message.
    /// </summary>
    public class MessageOutbound : MessageBase
    {
        /// <summary>
        /// The offer this message subscribes to for OnSave. In this class it is only changed
        /// through the Offer setter, so the subscription always follows the current value.
        /// </summary>
        private Offer _offer;
        /// <summary>
        /// Backing list for OfferChannelList. Copy, UpdateChannelDefaults and GetUniqueName
        /// enumerate it without a null check, so they expect the list the constructor assigns.
        /// </summary>
        private OrderedCollection<OutboundChannel> _offerChannelList;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MessageOutbound()
        {
            // Assigning through the property rather than the field attaches the CollectionChanged
            // handler, so channels added later get ParentMessage set and are monitored.
            OfferChannelList = new OrderedCollection<OutboundChannel>();
        }

        /// <summary>
        /// Gets the message type (ie Outbound or Inbound)
        /// </summary>
        public override string SubTypeName
        {
            get { return "Outbound"; }
        }

        /// <summary>
        /// Gets an instance of the Offer associated with this MessageOutbound instance.
        /// </summary>
        [SerializorProperty("of", IsDynamic = true, Order = 9)]
        public Offer Offer
        {
            get
            {
                return _offer;
            }

            set
            {
                // Reassigning the same instance returns here, so the channel list is not cleared
                // and no notifications are raised.
                if (_offer == value)
                {
                    return;
                }

                if (_offer != null)
                {
                    // Detach from the old offer so its later saves no longer revalidate this
                    // message.
                    _offer.OnSave -= _Offer_OnSave;
                }

                _offer = value;

                if (_offer != null)
                {
                    _offer.OnSave += _Offer_OnSave;
                }

                RaisePropertyChanged("Offer");

                // A new offer outside deserialization empties the chosen channels, which SetOffer
                // relies on before it adds defaults. While deserializing, the channel list read
                // back from storage is kept.
                if (!IsDeserializing)
                {
                    // Reset the OfferChannelList.
                    if (_offerChannelList != null)
                    {
                        _offerChannelList.Clear();
                    }
                }

                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Saving the offer can change _offer.IsValid, which ValidationIssues reads, so this
        /// message's validation state is refreshed.
        /// </summary>
        private void _Offer_OnSave(object? sender, EventArgs e)
        {
            ValidationStateChanged();
        }

        /// <summary>
        /// Gets a list of OfferChannel instances associated with this MessageOutbound.
        /// </summary>
        [SerializorProperty("ocl", PropogateSaveStatus = true, Order = 10)]
        public OrderedCollection<OutboundChannel> OfferChannelList
        {
            get
            {
                return _offerChannelList;
            }

            set
            {
                // Assigning the list already in use is a no-op, so the handler is never attached
                // twice.
                if (_offerChannelList == value)
                {
                    return;
                }

                if (_offerChannelList != null)
                {
                    // The getter still returns the old list at this point, because the field is
                    // replaced only below, so the handler is removed from the outgoing collection.
                    OfferChannelList.CollectionChanged -= OfferChannelList_CollectionChanged;
                }

                _offerChannelList = value;

                RaisePropertyChanged("OfferChannelList");

                // Validation:.
                // Need to ensure that each item in the collection has a valid reference to its parent
                // as the UI relies on this. I was initially initialising the collection AFTER the message
                // had been deserialized, thus the references to parent were never set.
                if (_offerChannelList != null)
                {
                    // Only items added after this point reach the handler. Items already in the
                    // assigned collection are not visited here.
                    OfferChannelList.CollectionChanged += OfferChannelList_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Every change first propagates edit status and revalidates. Add then links and monitors
        /// the new channels, and Remove stops monitoring the removed ones. Other actions get only
        /// the first two steps.
        /// </summary>
        private void OfferChannelList_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (object newItem in e.NewItems)
                    {
                        if (newItem is OutboundChannel)
                        {
                            OutboundChannel? newOfferChannel = newItem as OutboundChannel;
                            if (newOfferChannel == null) continue;

                            // The parent back-reference is set here, including for channels added
                            // by Copy and AddOfferChannel.
                            newOfferChannel.ParentMessage = this;
                            MonitorChildObjectEditStatusEvents(newOfferChannel);
                            MonitorChildObjectValidationStatusEvents(newOfferChannel);
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (e.OldItems != null)
                {
                    foreach (object oldItem in e.OldItems)
                    {
                        if (oldItem is OutboundChannel)
                        {
                            OutboundChannel? oldOfferChannel = oldItem as OutboundChannel;
                            if (oldOfferChannel == null) continue;

                            UnmonitorChildObjectEditStatusEvents(oldOfferChannel);
                            UnmonitorChildObjectValidationStatusEvents(oldOfferChannel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a copy of the current instance. 
        /// </summary>
        /// <returns></returns>
        public override IMessage Copy()
        {
            try {
                // The copy shares this Offer instance and subscribes to its OnSave through the
                // setter. The offer is set before any channel is added, because the setter would
                // clear channels that were added first.
                MessageOutbound messageCopy = new MessageOutbound() { Offer = _offer };

                foreach (OutboundChannel channel in _offerChannelList)
                {
                    // Each channel is copied via channel.Copy(). Adding through the list runs the
                    // handler, so each copy's ParentMessage becomes messageCopy.
                    messageCopy.OfferChannelList.Add(channel.Copy());
                }

                SetCopyBaseProperties(messageCopy);

                return messageCopy;
            } catch (Exception ex) {
                // The exception is logged and then rethrown with its original stack, so callers
                // still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called when the MessageList associated with this Message has changed.
        /// Updates various items within this Message that are dependent on the MessageList.
        /// </summary>
        /// <param name="offer"></param>
        /// <param name="channels"></param>
        public void SetOffer(Offer offer, Channels channels)
        {
            // Returns early when the current offer has the same ID, even if it is a different
            // instance. The existing channels are then left untouched.
            if (Offer != null && Offer.ID == offer.ID)
            {
                return;
            }

            // Setting Offer empties the channel list outside deserialization, so
            // UpdateChannelDefaults sees an empty list and adds defaults.
            Offer = offer;
            UpdateChannelDefaults(channels);
        }

        /// <summary>
        /// Assigns the default values to the OfferChannel instances.
        /// </summary>
        public void UpdateChannelDefaults(Channels channels)
        {
            try
            {
                if (_offer == null)
                {
                    return;
                }

                // Defaults are only added to an empty list, so channels the user has already
                // chosen are never extended or replaced here.
                if (_offerChannelList.Any())
                {
                    // only add a new Offer Channel if there isn't one already.
                    return;
                }

                // Add in the default channels.
                foreach (IChannel channel in channels.Where(channel => channel.IsDefault && channel.IsBroadcastChannel == false).OrderBy(channel => channel.Name))
                {
                    // A default, non-broadcast channel is added when two things hold: the offer
                    // has an active template for its delivery method, and no listed channel
                    // already has its name or its delivery method. For example, with defaults
                    // "Email A" and "Email B" both using Email and an active Email template,
                    // "Email A" is added first in name order and "Email B" is skipped.
                    if (_offer.OfferTemplateList.Where(ot => ot.IsActive && ot.DeliveryMethod == channel.DeliveryMethod).Any()
                        && !_offerChannelList.Where(oCH => oCH.Channel != null && (oCH.Channel.Name == channel.Name || oCH.Channel.DeliveryMethod == channel.DeliveryMethod)).Any())
                    {
                        // The channel's own name is used as is, not made unique through
                        // GetUniqueName. The cast throws InvalidCastException for a channel that
                        // is not an IChannelDataflow.
                        OutboundChannel offerChannel = new OutboundChannel() { Name = channel.Name, ParentMessage = this, Channel = (IChannelDataflow)channel };
                        _offerChannelList.Add(offerChannel);
                    }
                }

                // Raised even when no channel was added.
                RaisePropertyChanged("OfferChannelList");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds an OfferChannel to the collection.
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public OutboundChannel AddOfferChannel(IChannelDataflow channel)
        {
            // With a null channel, the name is built from the seed "Channel", giving "Channel 1".
            string channelNameSeed = "Channel";
            if (channel != null)
            {
                channelNameSeed = channel.Name;
            }
            // A number is always appended, so the first channel added from "Email" becomes "Email
            // 1".
            string newChannelName = GetUniqueName(channelNameSeed);

            OutboundChannel offerChannel = new OutboundChannel() { Name = newChannelName, ParentMessage = this, Channel = channel };
            // Adding through the list runs the handler, which sets the parent and starts
            // monitoring.
            OfferChannelList.Add(offerChannel);
            return offerChannel;
        }

        /// <summary>
        /// Removes the Offer Channel that has the Name specified.
        /// </summary>
        /// <param name="name"></param>
        public void RemoveOfferChannel(string name)
        {
            // Names are compared exactly, including case, and only the first match is removed.
            OutboundChannel? offerChannel = OfferChannelList.Where(oc => oc.Name == name).FirstOrDefault();
            if (offerChannel != null)
            {
                OfferChannelList.Remove(offerChannel);
            }
        }

        /// <summary>
        /// Removes the Offer Channel specified.
        /// </summary>
        /// <param name="offerChannel"></param>
        public void RemoveOfferChannel(OutboundChannel offerChannel)
        {
            OfferChannelList.Remove(offerChannel);
        }

        /// <summary>
        /// Counts up from 1 until no channel has that exact, case-sensitive name. For example, with
        /// "SMS 1" and "SMS 2" already present, it returns "SMS 3".
        /// </summary>
        private string GetUniqueName(string channelName)
        {
            int counter = 1;
            string nextName = string.Format("{0} {1}", channelName, counter);
            while (OfferChannelList.Where(oc => oc.Name == nextName).Any())
            {
                counter++;
                nextName = string.Format("{0} {1}", channelName, counter);
            }

            return nextName;
        }

        public override List<string> ValidationIssues
        {
            get
            {

                List<string> validationIssues = base.ValidationIssues;

                // The name used in messages is cut to 30 characters plus "...". A 45-character
                // name shows its first 30 characters followed by "...".
                string strLogName = _Name;
                if (string.IsNullOrEmpty(_Name))
                {
                    strLogName = PelneRex.Shared.Globalization.Shared.UnnamedMessage;
                }
                else
                {
                    if (_Name.Length > 30)
                    {
                        strLogName = strLogName.Substring(0, 30) + "...";
                    }
                }

                if (_offer == null)
                {
                    validationIssues.Add(ValidationIssue.PleaseSpecifyTheOffer(strLogName));
                }
                else
                {
                    // A template offer is reported before IsValid is checked, so at most one offer
                    // issue is added.
                    if (_offer.IsFileTemplate)
                    {
                        validationIssues.Add(ValidationIssue.OfferIsATemplateAndCannotBeUsedDirectlyWithinAMessageListWithFormat(strLogName, _offer.Name));
                    }
                    else if (!_offer.IsValid)
                    {
                        validationIssues.Add(ValidationIssue.TheSpecifiedOfferIsNotValid(strLogName));
                    }
                }

                // A null or empty list gives one issue and skips all the per-channel checks.
                if (OfferChannelList == null || OfferChannelList.Count == 0)
                {
                    // No channels configured. 
                    validationIssues.Add(ValidationIssue.NoChannelsHaveBeenConfigured(strLogName));
                }
                else
                {
                    List<string> processedNames = new List<string>();

                    // channelNameBad collects over-long names, which are reported once after the
                    // loop. channelNameBlank is shared by the blank-name and duplicate-name
                    // checks, so whichever fires first is reported once and suppresses the other.
                    bool channelNameBad = false;
                    bool channelNameBlank = false;
                    foreach (OutboundChannel component in OfferChannelList)
                    {
                        string strChannelLogName = component.Name;
                        if (string.IsNullOrEmpty(component.Name))
                        {
                            if (!channelNameBlank)
                            {
                                validationIssues.Add(ValidationIssue.NotAllChannelsHaveAName(strLogName));
                                // Only the first blank-named channel gets the unnamed label. Later
                                // blank channels keep an empty name in their messages.
                                strChannelLogName = PelneRex.Shared.Globalization.Shared.UnnamedChannel;
                                channelNameBlank = true;
                            }
                        }
                        else
                        {
                            // Duplicates are found case-insensitively, so "Email 1" and "email 1"
                            // clash. The 100-character limit is checked only on the first
                            // occurrence of each name.
                            if (processedNames.Contains(component.Name.ToLower()))
                            {
                                // Duplicate channel name.
                                if (!channelNameBlank)
                                {
                                    validationIssues.Add(ValidationIssue.NotAllChannelNamesAreUnique(strLogName));
                                    channelNameBlank = true;
                                }
                            }
                            else
                            {
                                processedNames.Add(component.Name.ToLower());

                                if (component.Name.Length > 100)
                                {
                                    channelNameBad = true;
                                }
                            }
                        }

                        // Reported once for each channel that has no channel configured.
                        if (component.Channel == null)
                        {
                            // Channel not specified.
                            validationIssues.Add(ValidationIssue.ChannelHasNotBeenConfiguredFor(strLogName, strChannelLogName));
                        }
                        else
                        {
                            // Only channels that need a template are checked against the offer,
                            // and only when an offer is set.
                            if (Offer != null && component.Channel.RequiresTemplate && Offer.GetFirstTemplate(component.Channel.DeliveryMethod) == null)
                            {
                                validationIssues.Add(ValidationIssue.OfferDoesNotSupportDeliveryMethod(strLogName, component.Channel.DeliveryMethod));
                            }
                        }

                        // A filter whose DatabaseID is set to anything other than the main
                        // database is reported. A filter with no DatabaseID passes.
                        if (component.Filter != null && component.Filter.DatabaseID.HasValue && component.Filter.DatabaseID != Resonance.DatabaseMapping.DatabaseAdapterFactory.MainDatabaseID)
                        {
                            validationIssues.Add(ValidationIssue.TheChannelIsUsingAFilterWithAnAuxiliaryDatabaseResolutionLevel(strLogName, strChannelLogName));
                        }
                    }

                    // One issue covers every over-long name.
                    if (channelNameBad)
                    {
                        validationIssues.Add(ValidationIssue.ChannelNamesMustNotExceedAMaximumOf100Characters(strLogName));
                    }
                }


                return validationIssues;

            }
        }
    }
}
