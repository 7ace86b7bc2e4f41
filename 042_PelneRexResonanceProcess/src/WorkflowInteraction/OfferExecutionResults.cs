/*
 * Data contract that bundles an offer's total count with per-instance results, a map of string
 * keys to counts, and per-state results.
 */
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Interactions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class OfferExecutionResults
    {
        [DataMember]
        public long TotalCount { get; set; }

        /// <summary>
        /// The collections start empty rather than null, so callers can add to them directly.
        /// </summary>
        [DataMember]
        public List<OfferInstanceResult> InstanceResults { get; set; } = new List<OfferInstanceResult>();

        [DataMember]
        public Dictionary<string, int> CombinedStateResults { get; set; } = new Dictionary<string, int>();

        [DataMember]
        public List<FulfillmentStateResults> StateResults { get; set; } = new List<FulfillmentStateResults>();
    }
}
