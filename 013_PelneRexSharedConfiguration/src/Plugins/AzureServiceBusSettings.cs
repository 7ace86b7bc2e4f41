namespace PelneRex.Shared.Configuration.Plugins;

public record AzureServiceBusSettings
{
    /// <summary>
    /// Each property keeps its own default, so configuring only some values leaves the rest
    /// unchanged.
    /// </summary>
    public int RetryDelay { get; init; } = 10;

    public int RetryMaxDelay { get; init; } = 60;

    public int NetworkTimeout { get; init; } = 30;

    /// <summary>
    /// Greather than 0 activates prefetch with a window of n. Note that the fetched messages are
    /// transfered and cached before the call to ReceiveAsync(). Setting to 1 or higher will
    /// prefetch messages and improve performance. Setting to 0 turns off prefetch.
    /// Default Prefetch Count value
    /// </summary>
    public int DefaultPrefetchCount { get; init; } = 200;

    /// <summary>
    /// Compression stays off unless explicitly enabled.
    /// </summary>
    public bool MessageCompressionEnabled { get; init; }
}
