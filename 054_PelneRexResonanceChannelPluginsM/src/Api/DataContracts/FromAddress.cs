/*
 * Data contract for a sender from-address: its id, the sender profile name reported with it, and
 * the address text.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    [Localizable(false)]
    public class FromAddress
    {
        /// <summary>
        /// Id is read from from_address_id, not from obj_id as in most contracts here.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "from_address_id")]
        public long Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "sender_profile_name")]
        public string SenderProfileName { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "from_address")]
        public string Address { get; set; }
    }
}
