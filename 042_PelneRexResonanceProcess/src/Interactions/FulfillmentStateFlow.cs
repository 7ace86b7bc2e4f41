using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// A named tree of fulfillment metrics and states. InitialStates are the roots; each root
    /// leads on through its FollowingStates. A surrogate parent is a flow built on the fly to
    /// group the flows of a channel or web adaptor, not one stored in FulfillmentStateFlows.
    /// </summary>
    public class FulfillmentStateFlow : SerializationCollectionItem
    {
        private ObservableCollection<IFulfillmentMetric> _initialStates;
        private bool _isSurrogateParent;

        public FulfillmentStateFlow()
        {
            this.ID = Guid.NewGuid();
            this.InitialStates = new ObservableCollection<IFulfillmentMetric>();
        }

        [SerializorProperty("iS")]
        public ObservableCollection<IFulfillmentMetric> InitialStates
        {
            get { return this._initialStates; }
            set
            {
                if (this._initialStates != null)
                {
                    this._initialStates.CollectionChanged -= this.InitialStatesChanged;
                }
                this._initialStates = value ?? new ObservableCollection<IFulfillmentMetric>();
                this._initialStates.CollectionChanged += this.InitialStatesChanged;
                foreach (var state in this._initialStates)
                {
                    this.Adopt(state);
                }
                this.RaisePropertyChanged("InitialStates");
            }
        }

        private void InitialStatesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IFulfillmentMetric state in e.NewItems)
                {
                    this.Adopt(state);
                }
            }
        }

        /// <summary>
        /// A surrogate parent groups states owned by other flows, so it does not take them over.
        /// </summary>
        private void Adopt(IFulfillmentMetric state)
        {
            if (state != null && !this._isSurrogateParent)
            {
                state.ParentFlow = this;
            }
        }

        public bool IsSurrogateParent
        {
            get { return this._isSurrogateParent; }
            set { this._isSurrogateParent = value; }
        }

        /// <summary>
        /// Every metric and state of the flow, depth first from each initial state in turn.
        /// </summary>
        public List<IFulfillmentMetric> GetAllStates()
        {
            var states = new List<IFulfillmentMetric>();
            int currentOrder = 0;
            foreach (var state in this.InitialStates)
            {
                state.GetAllStates(states, ref currentOrder);
            }
            return states;
        }

        public IFulfillmentMetric GetState(Guid id)
        {
            foreach (var state in this.InitialStates)
            {
                var found = state.GetState(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public IFulfillmentMetric GetState(string name)
        {
            foreach (var state in this.InitialStates)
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
        /// The first state of the flow recorded under the given database field name.
        /// </summary>
        public IFulfillmentState GetStateOnDBName(string dbFieldName)
        {
            foreach (var state in this.InitialStates)
            {
                if (state is IFulfillmentState fulfillmentState)
                {
                    var found = fulfillmentState.GetStateOnDBName(dbFieldName);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        public FulfillmentStateFlow Clone()
        {
            return (FulfillmentStateFlow)this.CopySerializorObject(false);
        }

        public override Type GetParentCollectionType()
        {
            return typeof(FulfillmentStateFlows);
        }

        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            return false;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                foreach (var state in this.InitialStates)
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
