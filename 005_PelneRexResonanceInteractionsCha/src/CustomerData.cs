/*
 * Shapes a Json.NET payload with schema and data lists, plus optional app and page id lists that
 * are left out of the output while null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class CustomerData
    {
        /// <summary>
        /// Schema and Data start as empty lists, so they serialize as [] rather than null.
        /// </summary>
        [JsonProperty("schema")]
        public List<string> Schema
        {
            set;
            get;
        } = new List<string>();

        [JsonProperty("data")]
        public List<object> Data
        {
            set;
            get;
        } = new List<object>();

        [JsonProperty("app_ids")]
        public List<string> AppIds
        {
            set;
            get;
        }
        /// <summary>
        /// Json.NET finds this through its ShouldSerialize naming pattern, and false drops
        /// "app_ids" from the JSON.
        /// </summary>
        public bool ShouldSerializeAppIds()
        {
            return (AppIds != null);
        }

        [JsonProperty("page_ids")]
        public List<string> PageIds
        {
            set;
            get;
        }
        public bool ShouldSerializePageIds()
        {
            return (PageIds != null);
        }

    }

}
