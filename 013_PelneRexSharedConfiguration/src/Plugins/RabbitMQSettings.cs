namespace PelneRex.Shared.Configuration.Plugins;

/// <summary>
/// Settings are init-only; UsePublisherConfirmations stays true unless a value is supplied.
/// </summary>
public record RabbitMQSettings
{
    /// <summary>
    /// If true, messages are published to RabbitMQ in a "fire and forget" basis. If false, the channel and connection will
    /// be opened with the RPublish handler and then WaitForConfirmOrDie will be used, which means the call to RPublish will
    /// not return a value until RabbitMQ confirms delivery of the message.
    /// </summary>
    public bool UsePublisherConfirmations { get; init; } = true;
}
