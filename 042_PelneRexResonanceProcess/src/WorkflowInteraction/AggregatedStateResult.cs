/*
 * Holds one named state's result with its own value and cumulative value, plus a collection of
 * per-interaction results. Each of those results is kept pointing back at this object. The
 * timestamp is stored in UTC and handed out in local time, and only members marked for the data
 * contract are serialized.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class AggregatedStateResult : IStateResult
    {
        public AggregatedStateResult()
        {
            // Assigns through the property setter so the empty collection gets its change handler
            // attached from the start, and items added later receive their back-reference.
            this.InteractionResults = new ObservableCollection<InteractionStateResult>();
        }

        [DataMember]
        public string StateName { get; set; }

        /// <summary>
        /// Carries the timestamp under the contract name "_ResultTimestamp". The public property
        /// has no contract attribute, so this UTC field is what gets written and read.
        /// </summary>
        [DataMember(Name = "_ResultTimestamp")]
        private DateTime _resultTimestamp;

        public DateTime ResultTimestamp
        {
            get
            {
                return _resultTimestamp.ToLocalTime();
            }
            set
            {
                // A Local or Unspecified value is converted as local time: in a UTC+2 zone, 14:00
                // is stored as 12:00.
                _resultTimestamp = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// Not a data member, so it is not carried through serialization.
        /// </summary>
        public DateTime SystemTimestamp { get; set; }

        [DataMember]
        public decimal Value { get; set; }

        [DataMember]
        public decimal CumulativeValue { get; set; }

        private ObservableCollection<InteractionStateResult> _interactionResults;

        [DataMember]
        public ObservableCollection<InteractionStateResult> InteractionResults
        {
            get
            {
                return _interactionResults;
            }
            set
            {
                // Assigning the same instance again returns early, so the handler is never
                // attached twice to one collection.
                if (_interactionResults == value)
                {
                    return;
                }

                if (_interactionResults != null)
                {
                    // Detaches from the old collection so its later additions no longer set their
                    // parent to this object.
                    _interactionResults.CollectionChanged -= _InteractionResults_CollectionChanged;
                }

                _interactionResults = value;

                if (_interactionResults != null)
                {
                    // Items already in an assigned collection, such as one filled by a serializer,
                    // get their back-reference here, because the handler only sees later
                    // additions.
                    foreach (InteractionStateResult res in value)
                    {
                        res.AggregatedResult = this;
                    }

                    _interactionResults.CollectionChanged += _InteractionResults_CollectionChanged;
                }
            }
        }

        private void _InteractionResults_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add actions are handled; the cast holds because the collection's element type
            // is InteractionStateResult.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems)
                    {
                        ((InteractionStateResult)item).AggregatedResult = this;
                    }
                }
            }
        }
    }
}
