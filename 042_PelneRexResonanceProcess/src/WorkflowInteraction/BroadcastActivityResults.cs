namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// What one channel execution of a broadcast activity reported: its log and its metrics.
    /// </summary>
    [DataContract]
    public class BroadcastActivityResults : IBroadcastActivityResults<BroadcastMetricResult>
    {
        /// <summary>
        /// The offer channel's sub name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int ChannelExecutionID { get; set; }

        [DataMember]
        public Guid ChannelID { get; set; }

        [DataMember]
        public string Log { get; set; }

        [DataMember]
        public List<BroadcastMetricResult> MetricResults { get; set; }
    }
}
