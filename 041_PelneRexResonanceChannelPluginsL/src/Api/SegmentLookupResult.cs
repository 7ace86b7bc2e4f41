/*
 * Paged segment lookup reply. The list starts empty, so a reply with no "segments" key
 * deserializes to an empty list.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    public class SegmentLookupResult : ApiResultBase
    {
        [JsonProperty("segments")]
#pragma warning disable CA1002 // Do not expose generic lists
        public List<Segment> Segments { get; set; } = new List<Segment>();
#pragma warning restore CA1002 // Do not expose generic lists
    }
}
