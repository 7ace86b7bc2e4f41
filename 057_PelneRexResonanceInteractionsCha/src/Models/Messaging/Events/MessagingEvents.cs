using System.Runtime.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

/// <summary>
/// Represents an inbound SMS or MMS message from Twilio, delivered via queue or webhook.
/// </summary>
public record InboundMessageEvent
{
    /// <summary>
    /// Unique message identifier from Twilio.
    /// </summary>
    [DataMember(Name = "message_sid")]
    public required string MessageSid { get; init; }

    /// <summary>
    /// The account SID that received the message.
    /// </summary>
    [DataMember(Name = "account_sid")]
    public required string AccountSid { get; init; }

    /// <summary>
    /// The messaging service SID, if sent via a Twilio Messaging Service.
    /// </summary>
    [DataMember(Name = "messaging_service_sid")]
    public string? MessagingServiceSid { get; init; }

    /// <summary>
    /// Sender's phone number in E.164 format.
    /// </summary>
    [DataMember(Name = "from")]
    public required string From { get; init; }

    /// <summary>
    /// Recipient's phone number (Twilio number or service).
    /// </summary>
    [DataMember(Name = "to")]
    public required string To { get; init; }

    /// <summary>
    /// Message text content.
    /// </summary>
    [DataMember(Name = "body")]
    public string? Body { get; init; }

    /// <summary>
    /// Number of media items attached (0 for SMS, 1+ for MMS).
    /// </summary>
    [DataMember(Name = "num_media")]
    public int NumMedia { get; init; }

    /// <summary>
    /// Number of message segments.
    /// </summary>
    [DataMember(Name = "num_segments")]
    public int NumSegments { get; init; }

    /// <summary>
    /// Attached media items (empty for SMS, populated for MMS).
    /// </summary>
    [DataMember(Name = "media")]
    public IReadOnlyList<InboundMediaItem> Media { get; init; }

    /// <summary>
    /// Twilio API version used.
    /// </summary>
    [DataMember(Name = "api_version")]
    public string? ApiVersion { get; init; }

    /// <summary>
    /// City of the sender's phone number.
    /// </summary>
    [DataMember(Name = "from_city")]
    public string? FromCity { get; init; }

    /// <summary>
    /// State/province of the sender's phone number.
    /// </summary>
    [DataMember(Name = "from_state")]
    public string? FromState { get; init; }

    /// <summary>
    /// Postal code of the sender's phone number.
    /// </summary>
    [DataMember(Name = "from_zip")]
    public string? FromZip { get; init; }

    /// <summary>
    /// Country of the sender's phone number.
    /// </summary>
    [DataMember(Name = "from_country")]
    public string? FromCountry { get; init; }

    /// <summary>
    /// City of the recipient's phone number.
    /// </summary>
    [DataMember(Name = "to_city")]
    public string? ToCity { get; init; }

    /// <summary>
    /// State/province of the recipient's phone number.
    /// </summary>
    [DataMember(Name = "to_state")]
    public string? ToState { get; init; }

    /// <summary>
    /// Postal code of the recipient's phone number.
    /// </summary>
    [DataMember(Name = "to_zip")]
    public string? ToZip { get; init; }

    /// <summary>
    /// Country of the recipient's phone number.
    /// </summary>
    [DataMember(Name = "to_country")]
    public string? ToCountry { get; init; }

    /// <summary>
    /// Resonance correlation ID.
    /// </summary>
    [DataMember(Name = "correlation_id")]
    public string? CorrelationId { get; init; }

    /// <summary>
    /// Resonance idempotency key.
    /// </summary>
    [DataMember(Name = "idempotency_key")]
    public string? IdempotencyKey { get; init; }

    /// <summary>
    /// Payload ID of the interactive button the recipient tapped.
    /// Present when an Interactive WhatsApp message is replied to with a button.
    /// </summary>
    [DataMember(Name = "button_payload")]
    public string? ButtonPayload { get; init; }

    /// <summary>
    /// Text of the interactive button the recipient tapped.
    /// Present when an Interactive WhatsApp message is replied to with a button.
    /// </summary>
    [DataMember(Name = "button_text")]
    public string? ButtonText { get; init; }

    /// <summary>
    /// Type of the interactive element tapped. For Twilio WhatsApp this is
    /// typically <c>reply</c> (for reply buttons).
    /// </summary>
    [DataMember(Name = "button_type")]
    public string? ButtonType { get; init; }

    /// <summary>
    /// Latitude of a location shared by the recipient.
    /// Present when a WhatsApp location message is received.
    /// </summary>
    [DataMember(Name = "latitude")]
    public string? Latitude { get; init; }

    /// <summary>
    /// Longitude of a location shared by the recipient.
    /// Present when a WhatsApp location message is received.
    /// </summary>
    [DataMember(Name = "longitude")]
    public string? Longitude { get; init; }

    /// <summary>
    /// Address of a location shared by the recipient.
    /// Present when a WhatsApp location message is received.
    /// </summary>
    [DataMember(Name = "address")]
    public string? Address { get; init; }

    /// <summary>
    /// Label/place name of a location shared by the recipient.
    /// Present when a WhatsApp location message is received.
    /// </summary>
    [DataMember(Name = "label")]
    public string? Label { get; init; }
}

/// <summary>
/// Represents a media item attached to an inbound message.
/// </summary>
public record InboundMediaItem
{
    /// <summary>
    /// The URL of the media item.
    /// </summary>
    [DataMember(Name = "url")]
    public required string Url { get; init; }

    /// <summary>
    /// The MIME content type of the media item.
    /// </summary>
    [DataMember(Name = "content_type")]
    public required string ContentType { get; init; }
}

/// <summary>
/// Represents a link click event from Twilio Link Shortening.
/// </summary>
public record LinkClickEvent
{
    /// <summary>
    /// Event type, always "link.clicked".
    /// </summary>
    [DataMember(Name = "event_type")]
    public required string EventType { get; init; }

    /// <summary>
    /// Twilio SID of the outbound message that contained the clicked link.
    /// </summary>
    [DataMember(Name = "sms_sid")]
    public required string SmsSid { get; init; }

    /// <summary>
    /// The recipient phone number that received the message.
    /// </summary>
    [DataMember(Name = "to")]
    public required string To { get; init; }

    /// <summary>
    /// The sender phone number (or messaging service) of the message.
    /// </summary>
    [DataMember(Name = "from")]
    public required string From { get; init; }

    /// <summary>
    /// The original (un-shortened) destination URL that was clicked.
    /// </summary>
    [DataMember(Name = "link")]
    public required string Link { get; init; }

    /// <summary>
    /// RFC 2822 formatted timestamp of when the link was clicked.
    /// </summary>
    [DataMember(Name = "click_time")]
    public required string ClickTime { get; init; }

    /// <summary>
    /// The messaging service SID used to send the original message.
    /// </summary>
    [DataMember(Name = "messaging_service_sid")]
    public required string MessagingServiceSid { get; init; }

    /// <summary>
    /// The account SID that sent the original message.
    /// </summary>
    [DataMember(Name = "account_sid")]
    public required string AccountSid { get; init; }

    /// <summary>
    /// User agent of the device that clicked the link. May be null.
    /// </summary>
    [DataMember(Name = "user_agent")]
    public string? UserAgent { get; init; }

    /// <summary>
    /// Resonance correlation ID.
    /// </summary>
    [DataMember(Name = "correlation_id")]
    public string? CorrelationId { get; init; }

    /// <summary>
    /// Resonance idempotency key.
    /// </summary>
    [DataMember(Name = "idempotency_key")]
    public string? IdempotencyKey { get; init; }
}
