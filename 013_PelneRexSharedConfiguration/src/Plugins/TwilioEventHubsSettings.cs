/*
 * Immutable settings records for an event-hub transport: a namespace, one input hub, one output
 * hub with four consumer-group names, and blob storage for checkpoints, all set through init-only
 * properties.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record TwilioEventHubsSettings
{
    public string FullyQualifiedNamespace { get; init; }
    /// <summary>
    /// None of these nested records has initializers, so any property not set at initialization
    /// stays null.
    /// </summary>
    public TwilioInputHubSettings InputHub { get; init; }
    public TwilioOutputHubSettings OutputHub { get; init; }
    public TwilioCheckpointingSettings Checkpointing { get; init; }
}

public record TwilioInputHubSettings
{
    public string Name { get; init; }
}

public record TwilioOutputHubSettings
{
    public string Name { get; init; }
    public string DeliveryStatusConsumerGroup { get; init; }
    public string SendResultConsumerGroup { get; init; }
    public string LinkClickConsumerGroup { get; init; }
    public string InboundMessageConsumerGroup { get; init; }
}

public record TwilioCheckpointingSettings
{
    /// <summary>
    /// Holds the blob service address and container name as plain strings.
    /// </summary>
    public string BlobServiceUri { get; init; }
    public string BlobContainerName { get; init; }
}
