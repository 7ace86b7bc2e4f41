/*
 * Holds one page of email activities from an activity export. HasMore signals another page. The
 * list starts empty, so a reply without items gives an empty page.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class EmailActivityResult
    {
        [JsonProperty("items")]
        public List<EmailActivity> EmailActivities { get; set; } = new List<EmailActivity>();

        [JsonProperty("hasMore")]
        public bool HasMore { get; set; }
    }
}
