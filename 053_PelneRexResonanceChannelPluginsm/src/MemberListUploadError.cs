using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Error code and text of a failed member; Reason names the rejected field and value.
    /// </summary>
    public class MemberListUploadError
    {
        [JsonProperty("code")]
        public string? Code { get; set; }

        [JsonProperty("message")]
        public string? Message { get; set; }

        [JsonProperty("reason")]
        public MemberListUploadErrorReason? Reason { get; set; }
    }
}
