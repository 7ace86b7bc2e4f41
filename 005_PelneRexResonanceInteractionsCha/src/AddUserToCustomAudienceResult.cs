/*
 * Holds two counts read by Newtonsoft from a custom-audience upload response: num_received and
 * num_invalid_entries.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class AddUserToCustomAudienceResult
    {
        [JsonProperty("num_received")]
        public int NumberReceived
        {
            get;
            set;
        }

        [JsonProperty("num_invalid_entries")]
        public int InvalidEntries
        {
            get;
            set;
        }
    }
}
