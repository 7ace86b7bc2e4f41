/*
 * Binds a validation error's container object: its "type" and "objectType" JSON fields.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts.Errors;

public class ObjectValidationSource
{
    [JsonProperty("type")]
    public string SourceType { get; set; }

    [JsonProperty("objectType")]
    public string Source { get; set; }
}
