using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Result of one member: "success" or "failure", with the errors of a failure.
    /// </summary>
    public class MemberListUploadMemberDetails
    {
        [JsonProperty("id")]
        public JObject? Id { get; set; }

        [JsonProperty("result")]
        public string? ImportResult { get; set; }

        [JsonProperty("errors")]
        public List<MemberListUploadMemberError>? Errors { get; set; }
    }
}
