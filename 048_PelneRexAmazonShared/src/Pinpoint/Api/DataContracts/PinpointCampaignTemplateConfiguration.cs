/*
 * Names the template a campaign uses in the JSON slot for its channel. All three slots share one
 * template reference type, and slots left null are omitted from the JSON.
 */
using Newtonsoft.Json;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// The message template a campaign uses, named in the part for its channel.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class PinpointCampaignTemplateConfiguration
{
    public static PinpointCampaignTemplateConfiguration Create(PinpointCampaignConfigurationType configurationType)
    {
        // Email fills EmailTemplate, Sms fills SmsTemplate, and every other type fills
        // PushTemplate, so the result never has more than one slot set.
        return configurationType switch
        {
            PinpointCampaignConfigurationType.Email => new PinpointCampaignTemplateConfiguration { EmailTemplate = new PinpointSmsTemplate() },
            PinpointCampaignConfigurationType.Sms => new PinpointCampaignTemplateConfiguration { SmsTemplate = new PinpointSmsTemplate() },
            _ => new PinpointCampaignTemplateConfiguration { PushTemplate = new PinpointSmsTemplate() }
        };
    }

    /// <summary>A template reference: only its name.</summary>
    [JsonProperty("EmailTemplate")]
    public PinpointSmsTemplate? EmailTemplate { get; set; }

    [JsonProperty("SMSTemplate")]
    public PinpointSmsTemplate? SmsTemplate { get; set; }

    [JsonProperty("PushTemplate")]
    public PinpointSmsTemplate? PushTemplate { get; set; }
}
