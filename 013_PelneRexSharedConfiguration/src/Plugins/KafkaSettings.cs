using System.ComponentModel;

namespace PelneRex.Shared.Configuration.Plugins;

/// <summary>
/// Represents the configuration settings for integrating the avro encoded data files into Kafka.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public record KafkaSettings
{
    /// <summary>
    /// Represents the maximum number of attempts on a batch
    /// </summary>
    public int MaxRetryAttempt { get; init; } = 10;

    /// <summary>
    /// Represents the batch size limit in bytes
    /// </summary>
    public int BatchSize { get; init; } = 1000000;

    /// <summary>
    /// Represents the linger time
    /// </summary>
    public double LingerTime { get; init; }

    /// <summary>
    /// Represents the maximum number of character allowed for boot servers
    /// </summary>
    public int BootstrapServersMaxChars { get; init; } = 4000;

    /// <summary>
    /// Represents the maximum number of retry
    /// </summary>
    public int MaxRetryAttempts { get; init; } = 30;

    /// <summary>
    /// Represents batch size limit in bytes
    /// </summary>
    public int MaxBatchSize { get; init; } = 2000000;

    /// <summary>
    /// Represents linger time
    /// </summary>
    public int MaxLingerTime { get; init; } = 1000;

    /// <summary>
    /// Represents the maximum number of character allowed for key
    /// </summary>
    public int MaxKeyLength { get; init; } = 100;

    /// <summary>
    /// Represents the number of consumers that are used to send data files to Kafka
    /// </summary>
    public int NumberOfConsumers { get; init; } = 10;
}
