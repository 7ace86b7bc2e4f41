/*
 * Holds one validation error read from JSON: its type, offending property, value and message, plus
 * nested container and requirement objects, each bound to a JSON field name by a Newtonsoft
 * JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts.Errors;

public class ObjectValidation
{
    [JsonProperty("type")]
    public string ErrorType { get; set; }

    [JsonProperty("container")]
    public ObjectValidationSource Container { get; set; }

    [JsonProperty("property")]
    public string ErrorProperty { get; set; }

    [JsonProperty("requirement")]
    public ObjectValidationRequirement ValidationRequirement { get; set; }

    [JsonProperty("value")]
    public string ErrorValue { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }
}
