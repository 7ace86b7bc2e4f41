/*
 * Groups the Event Hubs and Service Bus options, each defaulting to a new instance.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record AzureSettings
{
    public AzureEventHubsSettings EventHubs { get; init; } = new();

    public AzureServiceBusSettings ServiceBusSettings { get; init; } = new();
}
