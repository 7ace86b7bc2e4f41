/*
 * Holds one page of field merges. TotalRecords counts all pages, so a caller can compare it with
 * what it has read to know when to stop.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class FieldMergeResult
    {
        [JsonProperty("elements")]
        public List<FieldMerge> FieldMerges { get; set; } = new List<FieldMerge>();

        [JsonProperty("total")]
        public int TotalRecords { get; set; }
    }
}
