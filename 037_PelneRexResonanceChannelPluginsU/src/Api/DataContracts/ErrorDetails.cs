/*
 * Carries the nested details object of an Airship error body, which HandleError reads for its
 * details line.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{
    public class ErrorDetails
    {
        public ErrorDetails()
        {

        }

        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
