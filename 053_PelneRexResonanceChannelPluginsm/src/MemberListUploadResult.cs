using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Response of a member upsert (accounts/{id}/members). The service wraps everything in "body".
    /// </summary>
    public class MemberListUploadResult
    {
        [JsonProperty("body")]
        public MemberListUploadResponseBody? Result { get; set; }
    }
}
