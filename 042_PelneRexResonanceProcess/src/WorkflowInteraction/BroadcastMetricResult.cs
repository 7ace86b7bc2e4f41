namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// One result state (metric) that a broadcast's channel execution reported, with its value.
    /// </summary>
    [DataContract]
    public class BroadcastMetricResult : IBroadcastMetricResult
    {
        [DataMember]
        public Guid StateID { get; set; }

        [DataMember]
        public string StateName { get; set; }

        [DataMember]
        public string Category { get; set; }

        /// <summary>
        /// Set when the state is one of the channel's interaction response feeds and has a value.
        /// </summary>
        [DataMember]
        public bool HasFeed { get; set; }

        /// <summary>
        /// Set when the state is one of the channel's own fulfillment metrics or states.
        /// </summary>
        [DataMember]
        public bool IsNativeChannelMetric { get; set; }

        [DataMember]
        public decimal Value { get; set; }
    }
}
