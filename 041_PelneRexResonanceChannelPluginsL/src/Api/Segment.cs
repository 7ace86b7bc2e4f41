/*
 * One segment in a lookup or batch-create reply: its numeric id, the field it belongs to and its
 * value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    public class Segment
    {
        [JsonProperty("id")]
        public int SegmentId { get; set; }

        [JsonProperty("field")]
        public SegmentField? Field { get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }
    }
}
