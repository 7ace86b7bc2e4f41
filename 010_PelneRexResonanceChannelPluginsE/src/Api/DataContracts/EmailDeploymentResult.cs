/*
 * Holds the service's reply to a deployment request. DeployTransactionalEmail treats a missing id,
 * or a status of failed in any case, as a failed send.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class EmailDeploymentResult
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
