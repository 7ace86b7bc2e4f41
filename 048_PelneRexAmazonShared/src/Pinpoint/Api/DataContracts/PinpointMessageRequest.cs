using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// A direct send: the recipients, by address or (IsEndpointUsed) by endpoint id, and the message
/// or template. PinpointMessageRequestContractResolver names the recipients "Endpoints" then.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class PinpointMessageRequest
{
    public PinpointMessageRequest(PinpointCampaignConfigurationType configurationType)
    {
        MessageConfiguration = new PinpointCampaignConfiguration(configurationType);
    }

    [JsonIgnore]
    public bool IsEndpointUsed { get; set; }

    public Dictionary<string, IPinpointRecord> Addresses { get; set; } = new();

    [JsonProperty("MessageConfiguration")]
    public PinpointCampaignConfiguration MessageConfiguration { get; set; }

    [JsonProperty("TemplateConfiguration")]
    public PinpointCampaignTemplateConfiguration? TemplateConfiguration { get; set; }

    [JsonProperty("TraceId")]
    public string? TraceId { get; set; }
}
