/*
 * Binds only the JSON "error" field, exposing it as string Code.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api.DataContracts
{
    internal class Error
    {
        [JsonProperty("error")]
        public string Code { get; set; }
    }
}
