namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;
using System.Runtime.Serialization;

/// <summary>
/// Outcome of an SMS send operation.
/// </summary>
public record SmsSendResultEvent
{
    /// <summary>
    /// Gets the idempotency key matching the original send request.
    /// </summary>
    [DataMember(Name = "idempotency_key")]
    public required string IdempotencyKey { get; init; }

    /// <summary>
    /// Gets the correlation ID matching the original send request.
    /// </summary>
    [DataMember(Name = "correlation_id")]
    public string? CorrelationId { get; init; }

    /// <summary>
    /// Gets the send outcome: "sent", "retryable", "permanently_failed", or "blocked_by_guardrail".
    /// </summary>
    [DataMember(Name = "outcome")]
    public required string Outcome { get; init; }

    /// <summary>
    /// Gets the Twilio message SID on success.
    /// </summary>
    [DataMember(Name = "message_sid")]
    public string? MessageSid { get; init; }

    /// <summary>
    /// Gets the messaging service SID used.
    /// </summary>
    [DataMember(Name = "messaging_service_sid")]
    public required string MessagingServiceSid { get; init; }

    /// <summary>
    /// Gets the destination phone number.
    /// </summary>
    [DataMember(Name = "to")]
    public required string To { get; init; }

    /// <summary>
    /// Gets the Twilio error code, if any.
    /// </summary>
    [DataMember(Name = "error_code")]
    public int? ErrorCode { get; init; }

    /// <summary>
    /// Gets the error message, if any.
    /// </summary>
    [DataMember(Name = "error_message")]
    public string? ErrorMessage { get; init; }
}
