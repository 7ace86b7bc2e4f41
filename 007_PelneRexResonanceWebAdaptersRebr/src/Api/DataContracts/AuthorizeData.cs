/*
 * Maps the token endpoint's JSON reply to typed properties.
 */
using Newtonsoft.Json;
using System;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    public class AuthorizeData
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        /// <summary>
        /// Computed from the clock on every read, not at parse time: ExpiresIn 3600 read at 10:00
        /// gives 11:00, read at 10:01 gives 11:01.
        /// </summary>
        public DateTime DateExpires => DateTime.Now.AddSeconds(ExpiresIn);
    }
}
