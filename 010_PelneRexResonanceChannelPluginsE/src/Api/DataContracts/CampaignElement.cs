/*
 * Describes one item on a campaign canvas as it is written into Campaign.Elements. It implements
 * ICampaignObject so it can sit in that array. It leaves out null properties when written, and it
 * links to the items that follow through its output terminals.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A campaign canvas element: its type, id and place on the canvas.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class CampaignElement : ICampaignObject
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("position")]
        public Position CurrentPosition { get; set; }

        [JsonProperty("outputTerminals")]
        public CampaignOutputTerminal[] OutputTerminals { get; set; }
    }
}
