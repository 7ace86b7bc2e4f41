/*
 * Defines a state record serialized under short data-contract names, so the wire form carries cid,
 * cxid, rpid, statename, statedetails and eventdate rather than the property names.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.OutboundDelivery
{
    [DataContract]
    public class State
    {
        [DataMember(Name = "cid")]
        public string ClientId { get; set; }

        [DataMember(Name = "cxid")]
        public int ChannelExecutionId { get; set; }

        [DataMember(Name = "rpid")]
        public int RpContactId { get; set; }

        [DataMember(Name = "statename")]
        public string StateName { get; set; }

        [DataMember(Name = "statedetails")]
        public string StateDetails { get; set; }

        /// <summary>
        /// EventDate stays a string, so no date parsing or format check happens during
        /// deserialization.
        /// </summary>
        [DataMember(Name = "eventdate")]
        public string EventDate { get; set; }
    }
}
