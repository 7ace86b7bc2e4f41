/*
 * Data contract carrying only a campaign id, read from the camelCase campId field.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class Campaign
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "campId")]
        public long Id { get; set; }
    }
}
