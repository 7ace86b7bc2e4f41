namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

/// <summary>
/// Init-only settings are fixed once the options are built. The two failed-fulfillment settings use
/// set and can still change afterwards.
/// </summary>
public record ChannelSendQueueReaderOptions
{
    /// <summary>
    /// The number of queue readers used for read process. The default value is 10
    /// </summary>
    public int QueueReadersCount { get; init; } = 10;

    /// <summary>
    /// The max message read size. The default value is 200
    /// </summary>
    public int MaxQueueReadMessageSize { get; init; } = 200;

    /// <summary>
    /// The max read retry attempt. The default value is 10
    /// </summary>
    public int MaxReadQueueRetryAttempt { get; init; } = 10;

    /// <summary>
    /// The max message expiry. The default value is 30
    /// </summary>
    public int MaxQueueMessageExpiry { get; init; } = 30;

    /// <summary>
    /// The max paralle degree for single record personalization. The default value is 20
    /// </summary>
    public int MaxParallelDegreeForSingleRecordPersonalization { get; init; } = 20;

    /// <summary>
    /// The number of attempt to process the failed fulfilment
    /// </summary>
    public int FulfillmentFailedAttempt { get; set; } = 0;

    /// <summary>
    /// Should process the failed fulfillment. 
    /// </summary>
    public bool ProcessFailedFulfillment { get; set; }
}
