using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// A bulk sync: its id is the last segment of its uri (/syncs/42); its status runs pending,
    /// active, then success, warning or error.
    /// </summary>
    public class DataSyncJob
    {
        [JsonProperty("uri")]
        public string Uri { get; set; }

        [JsonIgnore]
        public string SyncId => Uri?.Split('/').LastOrDefault();

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("syncedInstanceUri")]
        public string SyncedInstanceUri { get; set; }
    }
}
