using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The output of a campaign step and the step it leads to; by default the email step (-4)
    /// that the new campaign places after its segment.
    /// </summary>
    public class CampaignOutputTerminal
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "CampaignOutputTerminal";

        [JsonProperty("id")]
        public string Id { get; set; } = "-500";

        [JsonProperty("connectedId")]
        public string ConnectedId { get; set; } = "-4";

        [JsonProperty("connectedType")]
        public string ConnectedType { get; set; } = "CampaignEmail";

        [JsonProperty("terminalType")]
        public string TerminalType { get; set; } = "out";
    }
}
