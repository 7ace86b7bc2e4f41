using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.LiveRamp.Api
{
    /// <summary>
    /// The field a segment belongs to, with its audience.
    /// </summary>
    public class SegmentField
    {
        /// <summary>
        /// The identifier for the field
        /// </summary>
        [JsonProperty("id")]
        public int FieldId { get; set; }

        /// <summary>
        /// The label given to the field. This is the name that will be used in reporting.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The identifier of the audience that the field belongs to.
        /// </summary>
        [JsonProperty("audience_id")]
        public int AudienceId { get; set; }
    }
}
