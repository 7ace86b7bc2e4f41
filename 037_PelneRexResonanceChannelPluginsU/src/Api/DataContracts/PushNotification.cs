/*
 * Request body for a push, written as JSON: optional app and page id lists plus schema and data
 * lists.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship.Api.DataContracts
{
    public class PushNotification
    {
        public PushNotification()
        {
        }

        [JsonProperty("app_ids")]
        public List<string>? AppIds { get; set; } = null!;

        [JsonProperty("page_ids")]
        public List<string>? PageIds { get; set; } = null!;

        /// <summary>
        /// Json.NET calls ShouldSerialize methods by name, and a false result leaves the property
        /// out, so a null list is omitted rather than written as null.
        /// </summary>
        public bool ShouldSerializeAppIds()
        {
            return AppIds != null;
        }

        public bool ShouldSerializePageIds()
        {
            return PageIds != null;
        }

        /// <summary>
        /// Starts empty, so schema and data are always written as arrays even when nothing is
        /// added.
        /// </summary>
        [JsonProperty("schema")]
        public List<string> Schema { get; set; } = new List<string>();

        [JsonProperty("data")]
        public List<object> Data { get; set; } = new List<object>();
    }
}
