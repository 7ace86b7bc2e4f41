/*
 * Holds one interaction's value and cumulative value within an aggregated state result, with
 * per-activity fulfillment results below it. Like its parent, it keeps each child's
 * InteractionResult pointing back at itself through the collection setter and an Add handler. This
 * forms a three-level tree whose upward links are not serialized.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class InteractionStateResult
    {
        /// <summary>
        /// Set by the parent's collection setter or Add handler. It is not a data member, so the
        /// upward link is rebuilt rather than serialized.
        /// </summary>
        public AggregatedStateResult AggregatedResult { get; set; }

        [DataMember]
        public Guid InteractionID { get; set; }

        [DataMember]
        public string InteractionName { get; set; }

        [DataMember]
        public decimal Value { get; set; }

        [DataMember]
        public decimal CumulativeValue { get; set; }

        private ObservableCollection<PlanFulfillmentStateResult> _fulfillmentItemResults;

        [DataMember]
        public ObservableCollection<PlanFulfillmentStateResult> FulfillmentItemResults
        {
            get
            {
                return _fulfillmentItemResults;
            }
            set
            {
                // Same instance returns early, so the handler is never attached twice to one
                // collection.
                if (_fulfillmentItemResults == value)
                {
                    return;
                }

                if (_fulfillmentItemResults != null)
                {
                    _fulfillmentItemResults.CollectionChanged -= _FulfillmentItemResults_CollectionChanged;
                }

                _fulfillmentItemResults = value;

                if (_fulfillmentItemResults != null)
                {
                    // Items already in the assigned collection get their parent here, because the
                    // handler only sees later additions.
                    foreach (PlanFulfillmentStateResult res in value)
                    {
                        res.InteractionResult = this;
                    }

                    _fulfillmentItemResults.CollectionChanged += _FulfillmentItemResults_CollectionChanged;
                }
            }
        }

        public InteractionStateResult()
        {
            // Assigns through the setter so the handler is attached before any item is added.
            this.FulfillmentItemResults = new ObservableCollection<PlanFulfillmentStateResult>();
        }

        private void _FulfillmentItemResults_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add actions set the parent; the cast holds because of the collection's element
            // type.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems)
                    {
                        ((PlanFulfillmentStateResult)item).InteractionResult = this;
                    }
                }
            }
        }
    }
}
