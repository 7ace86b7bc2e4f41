/*
 * Holds a reply listing email assets under elements. The list stays null when the key is absent.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class EmailAssetResult
    {
        [JsonProperty("elements")]
        public List<Email> EmailAssets { get; set; }
    }
}
