using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// An image asset; FullImageUrl is its path on the service host.
    /// </summary>
    public class ImageContent
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("fullImageUrl")]
        public string FullImageUrl { get; set; }
    }
}
