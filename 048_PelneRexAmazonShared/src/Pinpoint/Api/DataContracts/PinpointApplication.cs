/*
 * Id and name of a Pinpoint application, mapped from same-named JSON keys.
 */
using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

public class PinpointApplication
{
    [JsonProperty("Id")]
    public string? Id { get; set; }

    [JsonProperty("Name")]
    public string? Name { get; set; }
}
