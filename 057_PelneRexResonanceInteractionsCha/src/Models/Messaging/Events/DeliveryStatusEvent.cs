using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

/// <summary>
/// Concrete event payload representing an SMS/MMS (or channel-level) delivery state change.
/// </summary>
/// <remarks>
/// Member names used for serialization are given by <see cref="DataMemberAttribute"/> attributes.
/// </remarks>
public record DeliveryStatusEvent
{
    /// <summary>
    /// Twilio MessageSid. Canonical carrier correlation id to find the message and its status timeline.
    /// </summary>
    [DataMember(Name = "message_sid")]
    public required string MessageSid { get; init; }

    /// <summary>
    /// Twilio MessageStatus (e.g. queued, sending, sent, delivered, undelivered, failed, read, etc.).
    /// </summary>
    [DataMember(Name = "message_status")]
    public required string MessageStatus { get; init; }

    /// <summary>
    /// Optional Twilio API version string as reported in the webhook.
    /// </summary>
    [DataMember(Name = "api_version")]
    public string? ApiVersion { get; init; }

    /// <summary>
    /// Destination address as reported by Twilio (typically E.164 for SMS).
    /// </summary>
    [DataMember(Name = "to")]
    public required string To { get; init; }

    /// <summary>
    /// Originating address as reported by Twilio.
    /// </summary>
    [DataMember(Name = "from")]
    public required string From { get; init; }

    /// <summary>
    /// Twilio Account SID attached to this webhook callback. Useful for tenant routing and diagnostics.
    /// </summary>
    [DataMember(Name = "account_sid")]
    public required string AccountSid { get; init; }

    /// <summary>
    /// Optional Twilio Messaging Service SID associated with the message.
    /// </summary>
    [DataMember(Name = "messaging_service_sid")]
    public string? MessagingServiceSid { get; init; }

    /// <summary>
    /// Optional Twilio error code when delivery fails or is rejected.
    /// </summary>
    [DataMember(Name = "error_code")]
    public string? ErrorCode { get; init; }

    /// <summary>
    /// Optional Twilio error message corresponding to <see cref="ErrorCode"/>.
    /// </summary>
    [DataMember(Name = "error_message")]
    public string? ErrorMessage { get; init; }

    /// <summary>
    /// Optional environment/channel prefix reported by Twilio (for multi-environment routing).
    /// </summary>
    [DataMember(Name = "channel_prefix")]
    public string? ChannelPrefix { get; init; }

    /// <summary>
    /// Optional environment/channel install SID reported by Twilio.
    /// </summary>
    [DataMember(Name = "channel_install_sid")]
    public string? ChannelInstallSid { get; init; }

    /// <summary>
    /// Optional human/diagnostic status message reported by Twilio.
    /// </summary>
    [DataMember(Name = "channel_status_message")]
    public string? ChannelStatusMessage { get; init; }

    /// <summary>
    /// Timestamp representing when this event was received; defaults to the current UTC time.
    /// </summary>
    [DataMember(Name = "received")]
    public DateTimeOffset Received { get; init; } = DateTimeOffset.UtcNow;

    /// <summary>
    /// Correlation ID for distributed tracing.
    /// </summary>
    [DataMember(Name = "correlation_id")]
    public string? CorrelationId { get; init; }

    /// <summary>
    /// Idempotency key for periodic publishing, to deduplicate events if the same event is sent multiple times.
    /// </summary>
    [DataMember(Name = "idempotency_key")]
    public string? IdempotencyKey { get; init; }
}
