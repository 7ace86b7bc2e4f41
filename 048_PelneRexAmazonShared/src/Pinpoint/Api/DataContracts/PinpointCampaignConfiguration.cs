/*
 * Carries one channel's message part for a campaign or a direct send. The constructor fills
 * exactly one part by channel type and leaves the other two null, and the JsonObject setting
 * leaves null properties out of the JSON.
 */
using Newtonsoft.Json;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Email;
using PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts.Sms;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// The message a campaign or a direct send carries, with the part for its channel made ready.
/// </summary>
[JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
public class PinpointCampaignConfiguration
{
    public PinpointCampaignConfiguration(PinpointCampaignConfigurationType configurationType)
    {
        switch (configurationType)
        {
            case PinpointCampaignConfigurationType.Email:
                EmailMessage = new EmailMessage();
                break;
            case PinpointCampaignConfigurationType.Sms:
                SmsMessage = new SmsMessage();
                break;
            // Any type other than Email and Sms falls back to the plain default body.
            default:
                DefaultMessage = new DefaultCampaignMessage();
                break;
        }
    }

    [JsonProperty("DefaultMessage")]
    public DefaultCampaignMessage? DefaultMessage { get; set; }

    [JsonProperty("EmailMessage")]
    public EmailMessage? EmailMessage { get; set; }

    /// <summary>
    /// The JSON name SMSMessage differs in case from the property name.
    /// </summary>
    [JsonProperty("SMSMessage")]
    public SmsMessage? SmsMessage { get; set; }
}
