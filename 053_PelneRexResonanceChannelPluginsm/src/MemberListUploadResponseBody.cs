using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse
{
    /// <summary>
    /// Body of a member upsert response: the import counts and per-member results of a synchronous
    /// request, or the job of an asynchronous one (X-Ms-Async), whose outcome arrives later through the
    /// callback service as a member import status.
    /// </summary>
    public class MemberListUploadResponseBody
    {
        [JsonProperty("results")]
        public MemberListUploadStatResult? ImportResult { get; set; }

        [JsonProperty("members")]
        public List<MemberListUploadMember>? Members { get; set; }

        [JsonProperty("job")]
        public MemberListJobInfo? AsynchronousJobInfo { get; set; }
    }
}
