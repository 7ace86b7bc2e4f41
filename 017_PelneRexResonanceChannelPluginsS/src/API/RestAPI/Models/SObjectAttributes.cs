using Newtonsoft.Json;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models
{
    /// <summary>
    /// Object that holds the metadata for a object returend in a query result.
    /// </summary>
    public class SObjectAttributes
    {
        /// <summary>
        /// Set by the SObject constructor from the subclass name; null unless that name starts with
        /// "Salesforce".
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("referenceId")]
        public string ReferenceId { get; set; }
    }
}
