/*
 * Names one input topic and four output subscriptions for pub/sub; each string stays null unless
 * set at initialization.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record TwilioPubSubSettings
{
    public string InputTopic { get; init; }
    public string OutputDeliveryStatusSubscription { get; init; }
    public string OutputLinkClickSubscription { get; init; }
    public string OutputInboundMessageSubscription { get; init; }
    public string OutputSendResultSubscription { get; init; }
}
