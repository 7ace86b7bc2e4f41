/*
 * Event Hubs plugin options; trace logging is off, and the receive wait defaults to 5.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record AzureEventHubsSettings
{
    public bool LogTraceInformation { get; init; }

    public int ReceiveMessageMaximumWaitTime { get; init; } = 5;
}
