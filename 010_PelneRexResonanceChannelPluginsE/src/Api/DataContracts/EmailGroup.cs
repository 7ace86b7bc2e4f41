using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// An email group (the subscription group an email belongs to); kept in the channel's
    /// settings, read from the service's JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class EmailGroup : SerializorBase
    {
        private string _id;

        [SerializorProperty("eGi")]
        [JsonProperty("id")]
        public string Id
        {
            get => _id;
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(Id));
                }
            }
        }

        [JsonProperty("name")]
        private string GroupName
        {
            get => Name;
            set => Name = value;
        }
    }
}
