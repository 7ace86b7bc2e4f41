/*
 * Holds a reply listing email groups under elements. The list starts empty, so a reply without the
 * key gives no groups.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class EmailGroupResult
    {
        [JsonProperty("elements")]
        public List<EmailGroup> Items { get; set; } = new List<EmailGroup>();
    }
}
