namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

using System.Runtime.Serialization;

/// <summary>
/// Event reporting that a batch file was malformed.
/// </summary>
public record MalformedBatchFileEvent
{
    /// <summary>
    /// Gets the correlation ID linking to the M2O batch that produced this file.
    /// </summary>
    [DataMember(Name = "correlation_id")]
    public string? CorrelationId { get; init; }

    /// <summary>
    /// Gets the batch file name.
    /// </summary>
    [DataMember(Name = "file_name")]
    public required string FileName { get; init; }

    /// <summary>
    /// Gets the error message describing why the file could not be processed.
    /// </summary>
    [DataMember(Name = "error_message")]
    public required string ErrorMessage { get; init; }
}
