/*
 * Top-level record combining two flags, a messaging service address and three transport sections;
 * each section is created by default, so it is non-null unless replaced.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record TwilioSettings
{
    public bool SkipConnectivity { get; init; }
    public bool DisableSendSMSCampaign { get; init; } =false;
    public string MessagingProvider { get; init; }
    /// <summary>
    /// Unlike MessagingProvider, both path settings have defaults that apply unless overridden.
    /// </summary>
    public string TmsBaseUrl { get; init; } = "http://twilio-messaging-service";
    public string MessagingServicesPath { get; init; } = "api/v1/messagingService";

    public TwilioEventHubsSettings EventHubs { get; init; } = new TwilioEventHubsSettings();
    public TwilioSqsSettings Sqs { get; init; } = new TwilioSqsSettings();
    public TwilioPubSubSettings PubSub { get; init; } = new TwilioPubSubSettings();
}
