/*
 * Holds one outbound delivery route of a message: the channel dataflow to send through, an
 * optional database rule filter, the seed groups, a StaticID and a position in an ordered list.
 * Changing the channel renames the route when its name still follows the old "<channel name>
 * <number>" pattern, choosing a number not already used among the parent message's offer channels.
 * GetAllStates collects the fulfillment states a workflow can track for the route from the
 * channel, its web adaptors and its custom states, each labelled with a category. Channel and
 * filter changes re-run validation, while changes to the seed group list propagate edit status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Process.Interactions.Channels;
using System.Collections.ObjectModel;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.Interactions;
using System.ComponentModel;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Messages
{
    /// <summary>
    /// A channel through which an outbound message is deployed, with its filter and seed groups.
    /// </summary>
    public class OutboundChannel : SerializorBase, PelneRex.Shared.Order.IOrderedObject, IOfferChannel
    {
        /// <summary>
        /// The seed group list is assigned through its setter, so the collection-change handler is
        /// attached from the start. Each new instance gets a fresh StaticID, which a serialized
        /// "stID" value can overwrite.
        /// </summary>
        public OutboundChannel()
        {
            this.SeedGroups = new ObservableCollection<SeedGroup>();
            this.StaticID = Guid.NewGuid();
        }

        #region Save-Data Properties

        /// <summary>
        /// The parent message of the content.
        /// </summary>
        [ParentSerializorObject]
        public MessageOutbound ParentMessage
        {
            get
            {
                return _parentMessage;
            }
            set
            {
                if (_parentMessage == value)
                {
                    return;
                }

                _parentMessage = value;
                this.RaisePropertyChanged("ParentMessage");
            }
        }
        private MessageOutbound _parentMessage;

        /// <summary>
        /// A globally unique and immutable ID representing this channel for fulfillment purposes.
        /// </summary>
        [SerializorProperty("stID")]
        public Guid StaticID
        {
            get
            {
                return _staticID;
            }
            set
            {
                if (_staticID == value)
                {
                    return;
                }

                _staticID = value;
                this.RaisePropertyChanged("StaticID");
            }
        }
        private Guid _staticID;
        
        /// <summary>
        /// The channel to run the message through.
        /// </summary>
        [SerializorProperty("ch", IsUpdatableFromSession=true, Order=1)]
        public IChannelDataflow Channel
        {
            get
            {
                return _channel;
            }
            set
            {
                if (_channel == value)
                {
                    return;
                }

                // Renaming happens only when both the old and new channels exist, their names
                // differ and the object is not being deserialized, so names read from stored data
                // stay as saved.
                if (_channel != null && value != null && !this.IsDeserializing && _channel.Name != value.Name)
                {
                    // channel has changed, and we should also update the outbound name
                    if (ParentMessage != null && !String.IsNullOrEmpty(this._Name))
                    {
                        // Example: the name "Email 2", with old channel "Email" and new channel
                        // "SMS", splits at the last space into "Email" and "2". The prefix matches
                        // case-insensitively and the suffix parses, so the name becomes "SMS 1",
                        // or "SMS 2" and upward while a sibling already uses the proposed name. A
                        // name such as "My Email route" fails the number parse and is kept.
                        int lastSpace = this._Name.LastIndexOf(' ');
                        // The bounds require at least one character before and after the space, so
                        // names like " 3" or "Email " are left alone.
                        if (lastSpace > 0 && lastSpace < this._Name.Length - 1)
                        {
                            string possiblyChannelName = this._Name.Substring(0, lastSpace);
                            int addNumber = -1;
                            if (Int32.TryParse(this._Name.Substring(lastSpace + 1), out addNumber))
                            {
                                if (possiblyChannelName.Equals(_channel.Name, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    int nextAddNum = 1;
                                    var proposedName = String.Format("{0} {1}", value.Name, nextAddNum);
                                    // Sibling names are compared with ordinal ==, unlike the
                                    // case-insensitive prefix check, so a sibling named "sms 1"
                                    // does not block "SMS 1".
                                    while (ParentMessage.OfferChannelList.Where(oc => oc.Name == proposedName).Any())
                                    {
                                        nextAddNum++;
                                        proposedName = String.Format("{0} {1}", value.Name, nextAddNum);
                                    }
                                    // The backing field is written directly, and Name is announced
                                    // afterwards through the two-argument overload.
                                    this._Name = proposedName;
                                    this.RaisePropertyChanged(this, "Name");
                                }
                            }
                        }
                    }
                }

                _channel = value;
                this.RaisePropertyChanged("Channel");

                this.ValidationStateChanged();
            }
        }
        private IChannelDataflow _channel;

        /// <summary>
        /// A decision or selection rule to run the message through.
        /// </summary>
        [SerializorProperty("f", IsDynamic=true)]
        public IDatabaseRule Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                // Assigning the same rule returns early; a different rule re-runs validation, and
                // no event subscription on the rule is kept.
                if (_filter == value)
                {
                    return;
                }

                _filter = value;
                this.RaisePropertyChanged("Filter");

                this.ValidationStateChanged();
            }
        }
        private IDatabaseRule _filter;

        /// <summary>
        /// The seed groups that as associated with this outbound activity.
        /// </summary>
        [SerializorProperty("sg", ResetIDEnabled=false)]
        public ObservableCollection<SeedGroup> SeedGroups
        {
            get
            {
                return _seedGroups;
            }
            set
            {
                if (_seedGroups == value)
                {
                    return;
                }

                // The handler moves from the old collection to the new one, so only adds and
                // removes in the current seed group list propagate edit status; a null list is
                // accepted and leaves nothing subscribed.
                if (_seedGroups != null)
                {
                    _seedGroups.CollectionChanged -= this._SeedGroups_CollectionChanged;
                }

                _seedGroups = value;

                if (_seedGroups != null)
                {
                    _seedGroups.CollectionChanged += this._SeedGroups_CollectionChanged;
                }

                this.RaisePropertyChanged("SeedGroups");
            }
        }
        private ObservableCollection<SeedGroup> _seedGroups;

        #endregion

        #region Non-Save-Data Properties

        /// <summary>
        /// This method gets the channel state configuration.
        /// </summary>
        public List<FulfillmentStateItem> GetAllStates()
        {
            // The result lists channel fulfillment states first, then each web adaptor's states
            // under that adaptor's name, then custom states under the custom state set's name;
            // with no channel, the list is empty.
            List<FulfillmentStateItem> states = new List<FulfillmentStateItem>();

            if (_channel != null)
            {
                foreach (var state in _channel.ChannelFulfillmentStates.GetAllStates())
                {
                    // Content-specific sub-states are attached only when the state supports them
                    // and the parent message's offer has a template for the channel's delivery
                    // method. Otherwise the state is added plain under the channel name, so each
                    // branch adds exactly one item per channel state.
                    if (state is IChannelFulfillmentState && ((IChannelFulfillmentState)state).IsContentSpecificEventsSupported)
                    {
                        if (ParentMessage != null && ParentMessage.Offer != null && _channel != null)
                        {
                            var template = ParentMessage.Offer.GetFirstTemplate(_channel.DeliveryMethod);
                            if (template != null)
                            {
                                states.Add(new FulfillmentStateItem()
                                {
                                    FulfillmentState = (IFulfillmentState)state,
                                    ContentSpecificSubStates = ((IChannelFulfillmentState)state).GetContentSpecificEvents(template),
                                    Category = _channel.Name
                                });
                            }
                            else
                            {
                                states.Add(new FulfillmentStateItem()
                                {
                                    FulfillmentState = (IFulfillmentState)state,
                                    Category = _channel.Name
                                });
                            }
                        }
                        else
                        {
                            states.Add(new FulfillmentStateItem()
                            {
                                FulfillmentState = (IFulfillmentState)state,
                                Category = _channel.Name
                            });
                        }
                    }
                    else
                    {
                        states.Add(new FulfillmentStateItem()
                        {
                            FulfillmentState = (IFulfillmentState)state,
                            Category = _channel.Name
                        });
                    }
                }

                if (_channel.WebAdaptors != null)
                {
                    foreach (var wa in _channel.WebAdaptors)
                    {
                        if (wa.FulfillmentStates != null)
                        {
                            // OfType skips adaptor states that are not IFulfillmentState, and
                            // adaptors with no state set are passed over.
                            foreach (var state in wa.FulfillmentStates.GetAllStates().OfType<IFulfillmentState>())
                            {
                                states.Add(new FulfillmentStateItem()
                                {
                                    FulfillmentState = state,
                                    Category = wa.Name
                                });
                            }
                        }
                    }
                }

                if (_channel.CustomStates != null)
                {
                    foreach (var state in _channel.CustomStates.GetAllStates())
                    {
                        // Custom states are filtered by type in the same way, so entries that are
                        // not fulfillment states are left out.
                        if (state is IFulfillmentState)
                        {
                            states.Add(new FulfillmentStateItem()
                            {
                                FulfillmentState = (IFulfillmentState)state,
                                Category = _channel.CustomStates.Name
                            });
                        }
                    }
                }
            }

            return states;
        }

        /// <summary>
        /// Make a copy of this outbound channel.
        /// </summary>
        /// <returns></returns>
        public OutboundChannel Copy()
        {
            try
            {
                // StaticID, Order and ParentMessage are not carried over. The copy keeps the new
                // StaticID from its constructor, has Order 0 and no parent, and shares the same
                // channel and filter instances.
                var copy = new OutboundChannel
                {
                    Name = _Name,
                    Channel = _channel,
                    Filter = _filter
                };

                // The same SeedGroup instances are placed in the copy's own collection, and each
                // add raises the copy's collection handler.
                foreach (var sg in _seedGroups)
                {
                    copy.SeedGroups.Add(sg);
                }

                return copy;
            }
            catch (Exception ex)
            {
                ex.HandleException("Business Error");
                throw;
            }
        }

        #endregion
        #region Handlers

        private void _SeedGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Any change to the seed group list is treated as an edit, not a validation change.
            this.PropogateEditStatus();
        }

        #endregion
        #region IOrderedObject

        /// <summary>
        /// If this is true, the order of this object within the parent collection
        /// should be locked. This property is true for the catch-all group which
        /// should always appear last.
        /// </summary>
        public bool IsFixedOrder
        {
            // Returns false in every case, and the setter discards its value.
            get
            {
                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// The order of this filter within its collection (starting from 1, ideally smallest if associated with a parent list).
        /// Should be set to -1 if not sure.
        /// </summary>
        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                if (_Order == value)
                {
                    return;
                }

                _Order = value;
                this.RaisePropertyChanged("Order");
            }
        }
        private int _Order;

        #endregion
        protected override void RaisePropertyChanged(string propertyName)
        {
            base.RaisePropertyChanged(propertyName);
        }
    }
}
