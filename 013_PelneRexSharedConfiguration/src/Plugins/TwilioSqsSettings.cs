/*
 * Queue transport settings: a region, one input queue URL and four output queue URLs, all plain
 * strings without defaults.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record TwilioSqsSettings
{
    public string Region { get; init; }
    public string InputQueueUrl { get; init; }
    public string OutputDeliveryStatusQueueUrl { get; init; }
    public string OutputLinkClickQueueUrl { get; init; }
    public string OutputInboundMessageQueueUrl { get; init; }
    public string OutputSendResultQueueUrl { get; init; }
}
