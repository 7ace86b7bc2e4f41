/*
 * Maps a JSON data array to a list of OfflineEvent objects; the list starts empty rather than
 * null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PelneRex.Resonance.Interactions.Channels.Facebook;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class OfflineEventDataSetDetails
    {
        [JsonProperty("data")]
        public List<OfflineEvent> OfflineEvents { get; set; } = new List<OfflineEvent>();
    }
}
