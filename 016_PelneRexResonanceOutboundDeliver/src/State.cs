/*
 * State is a data contract for one delivery state event. The short DataMember names are its
 * serialized keys. EntryDate, Event and Email have no DataMember attribute, so the data contract
 * serializer leaves them out.
 */
using PelneRex.Resonance.Process.Interactions.Channels;
using System;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.OutboundDelivery
{
    [DataContract]
    public class State : IChannelCallbackServiceData
    {
        [DataMember(Name = "cid")]
        public string ClientId { get; set; }

        [DataMember(Name = "cxid")]
        public Int32? ChannelExecutionId { get; set; }

        [DataMember(Name = "rpid")]
        public string RpContactId { get; set; }
        
        [DataMember(Name = "statename")]
        public string StateName { get; set; }
        
        [DataMember(Name = "statedetails")]
        public string StateDetails { get; set; }
        
        [DataMember(Name = "eventdate")]
        public string EventDate { get; set; }

        [DataMember(Name = "channelid")]
        public string ChannelId { get; set; }

        /// <summary>
        /// This is static and creates a new 32-hex-digit GUID without hyphens on every read, so
        /// read it once and keep the value.
        /// </summary>
        public static string EventId => Guid.NewGuid().ToString("N");

        public DateTime? EntryDate { get; set; }

        public string Event { get; set; }

        public string Email { get; set; }
    }
}
