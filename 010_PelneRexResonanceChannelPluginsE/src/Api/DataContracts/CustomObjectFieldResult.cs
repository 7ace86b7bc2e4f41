/*
 * Holds one page of custom object fields. HasMoreRecords signals another page. The list starts
 * empty, so a reply without items adds nothing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class CustomObjectFieldResult
    {
        [JsonProperty("items")]
        public List<CustomObjectField> CustomObjectFields { get; set; } = new List<CustomObjectField>();

        [JsonProperty("hasMore")]
        public bool HasMoreRecords { get; set; }
    }
}
