/*
 * Holds a JSON error body whose status_code, data and status_txt fields all bind as strings,
 * status code included.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    public class AuthorizationError
    {
        [JsonProperty("status_code")]
        public string StatusCode { get; set; }

        [JsonProperty("data")]
        public string Data { get; set; }

        [JsonProperty("status_txt")]
        public string StatusText { get; set; }
    }
}
