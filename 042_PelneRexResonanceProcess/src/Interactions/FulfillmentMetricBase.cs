/*
 * Base node of a fulfillment flow tree. Each node holds an observable list of following nodes. Any
 * node that enters that list, either by replacing the list or by being added, is adopted: it gets
 * this node as its PreviousState, the same ParentFlow, and this node's channel if it has none of
 * its own. Depth-first walks over the tree number the nodes, find a node by name or id, and gather
 * validation issues from the whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A node of a fulfillment flow: a counted metric that may be followed by further metrics or
    /// states. The flow's tree is walked through FollowingStates; each node knows its parent.
    /// </summary>
    public abstract class FulfillmentMetricBase : SerializorBase, IFulfillmentMetric
    {
        /// <summary>
        /// This field is never null once the constructor has run, because the setter replaces null
        /// with an empty collection.
        /// </summary>
        private ObservableCollection<IFulfillmentMetric> _followingStates;
        private IChannel _channel;
        /// <summary>
        /// This field keeps the channel id when only the id is known, for example after
        /// deserializing ChannelID. A non-null Channel overwrites it.
        /// </summary>
        private Guid? _channelID;
        private int _order;
        private bool _isFixedOrder;

        protected FulfillmentMetricBase()
        {
            // Each new node gets a fresh id. Deserialized nodes take the stored id only if ID is
            // set again afterwards.
            this.ID = Guid.NewGuid();
            // Going through the setter subscribes to collection changes from the start.
            this.FollowingStates = new ObservableCollection<IFulfillmentMetric>();
        }

        public FulfillmentStateFlow ParentFlow { get; set; }

        public IFulfillmentMetric PreviousState { get; set; }

        [SerializorProperty("fS")]
        public ObservableCollection<IFulfillmentMetric> FollowingStates
        {
            get { return this._followingStates; }
            set
            {
                // The handler is unhooked from the old collection so it no longer adopts items
                // added there.
                if (this._followingStates != null)
                {
                    this._followingStates.CollectionChanged -= this.FollowingStatesChanged;
                }
                this._followingStates = value ?? new ObservableCollection<IFulfillmentMetric>();
                this._followingStates.CollectionChanged += this.FollowingStatesChanged;
                // Items already in the new collection are adopted at once, because
                // CollectionChanged fires only for later additions.
                foreach (var state in this._followingStates)
                {
                    this.Adopt(state);
                }
                this.RaisePropertyChanged("FollowingStates");
            }
        }

        /// <summary>
        /// Only added items are adopted. Removed items keep their PreviousState and ParentFlow.
        /// </summary>
        private void FollowingStatesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IFulfillmentMetric state in e.NewItems)
                {
                    this.Adopt(state);
                }
            }
        }

        private void Adopt(IFulfillmentMetric state)
        {
            if (state == null)
            {
                return;
            }
            state.PreviousState = this;
            // ParentFlow is copied as it is at adoption time. Setting this node's ParentFlow later
            // does not update children already adopted.
            state.ParentFlow = this.ParentFlow;
            // A child's own channel is kept. The parent's channel is only copied into a child that
            // has none.
            if (state.Channel == null && this.Channel != null)
            {
                state.Channel = this.Channel;
            }
        }

        /// <summary>
        /// Adds this node and then its following states, depth first, numbering them in that order.
        /// </summary>
        public void GetAllStates(List<IFulfillmentMetric> states, ref int currentOrder)
        {
            // The order number is assigned before the children are visited, which gives preorder
            // numbering. Starting from 0 on a root with children A (which has child A1) and B: the
            // root gets 0, A gets 1, A1 gets 2, B gets 3, and currentOrder ends at 4.
            this.Order = currentOrder++;
            states.Add(this);
            foreach (var state in this.FollowingStates)
            {
                state.GetAllStates(states, ref currentOrder);
            }
        }

        /// <summary>
        /// This is a preorder search with a case-sensitive name comparison. When several nodes
        /// share a name, the first one reached depth first is returned.
        /// </summary>
        public IFulfillmentMetric GetState(string name)
        {
            if (this.Name == name)
            {
                return this;
            }
            foreach (var state in this.FollowingStates)
            {
                var found = state.GetState(name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// This search works like the name lookup but matches on ID.
        /// </summary>
        public IFulfillmentMetric GetState(Guid id)
        {
            if (this.ID == id)
            {
                return this;
            }
            foreach (var state in this.FollowingStates)
            {
                var found = state.GetState(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public IChannel Channel
        {
            get { return this._channel; }
            // Setting Channel to null clears the reference but keeps the last known id in
            // _channelID.
            set
            {
                this._channel = value;
                if (value != null)
                {
                    this._channelID = value.ID;
                }
            }
        }

        [SerializorProperty("cID")]
        public Guid? ChannelID
        {
            // While a channel is attached, its ID takes priority. A value given to this setter is
            // seen only once Channel is null.
            get { return this._channel != null ? this._channel.ID : this._channelID; }
            set { this._channelID = value; }
        }

        public virtual bool IsState
        {
            get { return false; }
        }

        /// <summary>
        /// The display order is always the preorder number that GetAllStates last assigned.
        /// </summary>
        public int DisplayOrder
        {
            get { return this.Order; }
        }

        /// <summary>
        /// The report metric that stands for this node in channel reports, under the node's ID, name and
        /// channel.
        /// </summary>
        public virtual ReportMetric ReportingMetric
        {
            get { return new ReportMetric { ID = this.ID, Name = this.Name, ChannelID = this.ChannelID, IsFulfilmentMetric = true }; }
        }

        [SerializorProperty("o")]
        public int Order
        {
            get { return this._order; }
            set
            {
                // The change notification fires only when the value actually changes.
                if (this._order == value)
                {
                    return;
                }
                this._order = value;
                this.RaisePropertyChanged("Order");
            }
        }

        public bool IsFixedOrder
        {
            get { return this._isFixedOrder; }
            set { this._isFixedOrder = value; }
        }

        /// <summary>
        /// The subtree's issues are added to the list that the base class returns. Children that
        /// are not SerializorBase add nothing.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                foreach (var state in this.FollowingStates)
                {
                    if (state is SerializorBase serializor)
                    {
                        issues.AddRange(serializor.ValidationIssues);
                    }
                }
                return issues;
            }
        }
    }
}
