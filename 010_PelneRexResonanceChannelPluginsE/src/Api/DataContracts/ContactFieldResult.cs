/*
 * Holds one page of contact fields. HasMoreRecords tells the caller another page follows. The list
 * starts empty, so a reply without items gives no null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class ContactFieldResult
    {
        [JsonProperty("items")]
        public List<ContactField> ContactDataFields { get; set; } = new List<ContactField>();

        [JsonProperty("hasMore")]
        public bool HasMoreRecords { get; set; }
    }
}
