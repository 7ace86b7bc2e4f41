/*
 * Carries a pair of IDs, an activity and a channel, as a data contract for serialized exchange.
 */
using System;
using System.Runtime.Serialization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    [DataContract]
    public class ChannelLockedOfferChannel
    {
        [DataMember]
        public Guid ActivityID { get; set; }
        
        [DataMember]
        public Guid ChannelID { get; set; }
    }
}
