using Newtonsoft.Json;

namespace PelneRex.Amazon.Shared.Pinpoint.Api.DataContracts;

/// <summary>
/// The channel a campaign or message goes out on; its upper-case name is the API's channel type.
/// </summary>
public enum PinpointCampaignConfigurationType
{
    Email,
    Sms,
    Push
}
