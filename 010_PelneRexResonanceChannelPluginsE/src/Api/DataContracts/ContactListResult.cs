/*
 * Holds a reply listing contact lists under its elements key. The list stays null when the key is
 * missing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    public class ContactListResult
    {
        [JsonProperty("elements")]
        public List<ContactList> ContactLists { get; set; }
    }
}
