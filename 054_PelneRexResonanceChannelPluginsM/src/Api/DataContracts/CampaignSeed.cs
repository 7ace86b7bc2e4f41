/*
 * Data contract for a campaign seed entry with an id and a name. A zero id or a null name is
 * omitted when serialized.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class CampaignSeed
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "id")]
        public long Id { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "name")]
        public string Name { get; set; }
    }
}
