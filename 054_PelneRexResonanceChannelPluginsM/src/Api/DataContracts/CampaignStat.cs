/*
 * Data contract for campaign statistics that maps only campId, the same wire field that
 * Campaign.Id reads.
 */
using System.Runtime.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts
{
    [DataContract]
    public class CampaignStat
    {
        [DataMember(EmitDefaultValue = false, IsRequired = false, Name = "campId")]
        public long CampaignStatId { get; set; }
    }
}
