/*
 * Declares the type, id and name shared by campaign objects; Newtonsoft handles this interface's
 * JSON through CampaignObjectConverter.
 */
using Newtonsoft.Json;
using System;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    [JsonConverter(typeof(CampaignObjectConverter))]
    public interface ICampaignObject
    {
        string Type { get; set; }
        string Id { get; set; }
        string Name { get; set; }
    }
}
