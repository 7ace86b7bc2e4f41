using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// The account behind an access token (the login service's /id answer): its site, user and the
    /// base URL of its data center (its pod).
    /// </summary>
    public class UserAccount
    {
        [JsonProperty("site")]
        public UserAccountItem Site { get; set; }

        [JsonProperty("user")]
        public UserAccountItem User { get; set; }

        [JsonProperty("urls")]
        public DataCenterUrls DataCenter { get; set; }
    }

    public class UserAccountItem
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    public class DataCenterUrls
    {
        [JsonProperty("base")]
        public string BaseUrl { get; set; }
    }
}
