using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// The job of an asynchronous member upload; its ID comes back as the request_id of the import status.
    /// </summary>
    public class MemberListJobInfo
    {
        [JsonProperty("request_id")]
        public string? JobID { get; set; }
    }
}
