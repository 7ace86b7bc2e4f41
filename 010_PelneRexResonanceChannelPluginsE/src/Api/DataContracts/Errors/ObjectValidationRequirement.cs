/*
 * Binds the "type" field of a validation error's nested requirement object.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts.Errors;

public class ObjectValidationRequirement
{
    [JsonProperty("type")]
    public string Requirement { get; set; }
}
