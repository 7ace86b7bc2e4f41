using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// One error of a failed member.
    /// </summary>
    public class MemberListUploadMemberError
    {
        [JsonProperty("error")]
        public MemberListUploadError? Error { get; set; }
    }
}
