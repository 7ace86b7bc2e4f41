/*
 * Gives the JSON shape of a campaign asset as it is sent to and read from the service. Null
 * properties are left out when it is written, so a new campaign goes without id or status. Type
 * defaults to the campaign asset type. Elements holds the canvas items through the ICampaignObject
 * interface.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A campaign asset: its canvas elements (segment, email, ...) and the period it runs in
    /// (Unix timestamps).
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Campaign
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "Campaign";

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("folderId")]
        public string FolderId { get; set; }

        [JsonProperty("startAt")]
        public string StartAt { get; set; }

        [JsonProperty("endAt")]
        public string EndAt { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// JSON.NET writes each element with the properties of its runtime type, not only those of
        /// the interface.
        /// </summary>
        [JsonProperty("elements")]
        public ICampaignObject[] Elements { get; set; }
    }
}
