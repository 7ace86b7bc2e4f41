namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The status of a broadcast or subscription group activity, with the subscriber count its
    /// channel executions reported.
    /// </summary>
    [DataContract]
    public class ActivityInfoBroadcast : ActivityInfo
    {
        [DataMember]
        public bool HasResults { get; set; }

        [DataMember]
        public bool IsChannelSubscriptionGroup { get; set; }

        /// <summary>
        /// The channel result state that holds the subscriber count ("Subscribers" unless the
        /// channel names another).
        /// </summary>
        [DataMember]
        public string SubscriberMetricName { get; set; }

        [DataMember]
        public bool HasSubscriberCount { get; set; }

        [DataMember]
        public int SubscriberCount { get; set; }
    }
}
