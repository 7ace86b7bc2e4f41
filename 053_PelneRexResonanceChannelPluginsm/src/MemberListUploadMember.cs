using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// One entry of the per-member results.
    /// </summary>
    public class MemberListUploadMember
    {
        [JsonProperty("member")]
        public MemberListUploadMemberDetails? Details { get; set; }
    }
}
