/*
 * Binds one field's metadata from JSON by the names given: its name, label, type, length and
 * flags. ReferenceTo has no default, so it stays null when the JSON lacks it, while Length and the
 * flags fall back to 0 and false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    public class SObjectField
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("length")]
        public int Length { get; set; }

        [JsonProperty("custom")]
        public bool Custom { get; set; }

        [JsonProperty("nillable")]
        public bool Nillable { get; set; }

        [JsonProperty("updateable")]
        public bool Updateable { get; set; }

        [JsonProperty("inlineHelpText")]
        public string InlineHelpText { get; set; }

        [JsonProperty("referenceTo")]
        public List<string> ReferenceTo { get; set; }
    }
}
