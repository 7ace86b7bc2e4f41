/*
 * Paging fields shared by list responses: the current page, the per-page count (PrePage) and the
 * total, read from the JSON body.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    public abstract class ApiResultBase
    {
        [JsonProperty("page")]
        public int Page
        {
            get; set;
        }

        [JsonProperty("per_page")]
        public int PrePage
        {
            get; set;
        }

        [JsonProperty("total")]
        public int Total
        {
            get; set;
        }
    }
}
