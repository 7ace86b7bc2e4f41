/*
 * Describes one apid entry in the listing reply: its id, alias, active flag and tags.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{
    public class ApidProperty
    {
        public ApidProperty()
        {

        }

        [JsonProperty("apid")]
        public string Apid { get; set; }

        [JsonProperty("alias")]
        public string Alias { get; set; }

        /// <summary>
        /// Typed as a string rather than a bool, so the flag is not converted to a boolean.
        /// </summary>
        [JsonProperty("active")]
        public string Active { get; set; }

        [JsonProperty("tags")]
        public string[] Tags { get; set; }
    }
}
