/*
 * Holds a reply listing custom object definitions under elements. The list stays null when the key
 * is missing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class CustomObjectResult
    {
        [JsonProperty("elements")]
        public List<CustomObject> CustomObjects { get; set; }
    }
}
