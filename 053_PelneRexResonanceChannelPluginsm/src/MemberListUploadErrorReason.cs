using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// The field (Parameter) and value a member was rejected for, and why.
    /// </summary>
    public class MemberListUploadErrorReason
    {
        [JsonProperty("parameter")]
        public string? Parameter { get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }

        [JsonProperty("reason")]
        public string? Reason { get; set; }
    }
}
