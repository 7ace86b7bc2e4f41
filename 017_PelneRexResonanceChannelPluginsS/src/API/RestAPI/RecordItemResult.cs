/*
 * Binds one record's result from JSON by the names given.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// One record's outcome of a create or upsert.
    /// </summary>
    public class RecordItemResult
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("created")]
        public bool Created { get; set; }

        /// <summary>
        /// Starts as an empty list, so an answer without an errors key still leaves a list to
        /// enumerate.
        /// </summary>
        [JsonProperty("errors")]
        public List<RecordItemError> Errors { get; set; } = new List<RecordItemError>();
    }
}
