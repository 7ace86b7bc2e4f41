using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.EventHandling
{
    /// <summary>
    /// Immutable carrier for one messaging-provider event. Every provider field is declared
    /// required yet nullable, so each construction site must name all of them, even if only with
    /// null; a field added later breaks every object initializer until it is set there as well.
    /// </summary>
    public sealed record NortaliaTwilioEvent
    {
        /// <summary>
        /// Only for inbound_message and outbound_message
        /// </summary>
        public required string? MessagingServiceSid { get; init; }

        /// <summary>
        /// Only for inbound_message and outbound_message
        /// </summary>
        public required string? ApiVersion { get; init; }

        /// <summary>
        /// Valid values: accepted, sending, sent, received, delivered, undelivered, failed, read, partially_delivered, queued, canceled, scheduled, receiving
        /// - Only for outbound_message
        /// - Enum values: accepted(Indicates you have sent a request to Twilio's platform to deliver this message.), 
        /// queued(Indicates the message is held in the outgoing queue to ensure that throughput to carrier networks adheres to local and regional regulation. The message will advance to sending shortly.), 
        /// sending(Indicates Twilio is handing off the message to the downstream partner to be routed to the carrier network for delivery. This status only applies to outbound messages sent using a Messaging Service.), 
        /// sent(Indicates the message was successfully handed off from Twilio's platform to the carrier network using a Messaging Service Sender. Twilio has matched a Sender (phone number, alphanumeric sender ID or WhatsApp sender) to a destination phone number. If you receive this status before you receive a Delivered status, the carrier is likely unable to provide a delivery receipt. This hand-off status has no guarantee that the message was actually delivered however no news is generally good news in this case.), 
        /// delivered(Indicates that the carrier has confirmed the message as delivered to the recipient.), 
        /// undelivered(Indicates that the carrier was unable to confirm the message was delivered because of the reason described in the ErrorCode property.), 
        /// scheduled(Indicates a message is being held and scheduled for a future delivery time.), 
        /// receiving(Indicates delivery receipts are not enabled for this message.), 
        /// read(Indicates this message has been viewed as seen by the reader.), 
        /// partially_delivered(Indicates the message has been successfully delivered to one or more, but not all, targets.), 
        /// failed(Indicates you have sent a request to Twilio's platform to deliver this message, but Twilio was unable to deliver to the carrier network because of the reason described in the ErrorCode property.), 
        /// and canceled(Indicates this message has been canceled before it could be sent).
        /// </summary>
        public required string? MessageStatus { get; init; } // sharing this field with callback

        /// <summary>
        /// Set by the provider on both status callbacks and inbound messages; when tracing one
        /// message, compare it with MessageSid and SmsMessageSid rather than assuming only one of
        /// them is filled.
        /// </summary>
        public required string? SmsSid { get; init; }

        /// <summary>
        /// - Only for outbound_message
        /// - SMS status. Can be: accepted, scheduled, queued, sending, sent, failed, delivered, undelivered, receiving, received, or read.
        /// </summary>
        public required string? SmsStatus { get; init; }

        /// <summary>
        /// Kept as the raw string the provider sends; nothing in this record validates or
        /// normalizes the number format, so comparisons against stored contact numbers must agree
        /// on format first.
        /// </summary>
        public required string? To { get; init; }

        /// <summary>
        /// On an inbound message this is the contact's number and To is the platform's sender, the
        /// reverse of an outbound status callback; code that maps an event to a contact has to pick
        /// the side by EventType.
        /// </summary>
        public required string? From { get; init; }

        /// <summary>
        /// - Only for SmsStatusCallback
        /// </summary>
        public required string? MessageSid { get; init; }

        /// <summary>
        /// - The unique SID of the Account that processed the event.
        /// </summary>
        public required string? AccountSid { get; init; }

        /// <summary>
        /// https://www.twilio.com/docs/api/errors - visit this to view the error code description
        /// - Only for outbound_message
        /// - PSTN/send_message "Incoming event: Lost Event"
        /// </summary>
        public required string? ErrorMessage { get; init; }

        /// <summary>
        /// - Only for SmsStatusCallback
        /// </summary>
        public required string? ErrorCode { get; init; }

        /// <summary>
        /// - Only for inbound_message and outbound_message
        /// - The type of event. Can be: outbound_message, link_clicked, inbound_message, or request_inbox for WhatsApp.
        /// </summary>
        public required string? EventType { get; init; }

        /// <summary>
        /// - Only for outbound_message
        /// - The SID of the Messaging Service for the event.
        /// </summary>
        public required string? MessagingServiceSidFromEvent { get; init; }

        /// <summary>
        /// - Only for link_clicked
        /// - Timestamp for when a recipient's click occurred, RFC 2822: e.g. Wed, 07 Oct 2020 00:57:01 +0000
        /// </summary>
        public required string? ClickTime { get; init; }

        /// <summary>
        /// - Only for link_clicked
        /// </summary>
        public required string? SmsSidFromEvent { get; init; }

        /// <summary>
        /// - Only for link_clicked
        /// - The long link that was clicked.
        /// </summary>
        public required string? Link { get; init; }

        /// <summary>
        /// - Only for link_clicked
        /// - The account SID that the link represents.
        /// </summary>
        public required string? AccountSidFromEvent { get; init; }

        /// <summary>
        /// Applies to more than one event type, so it is not tagged like the neighbouring
        /// event-only fields.
        /// </summary>
        public required string? StatusCallback { get; init; }

        /// <summary>
        /// - Only for link_clicked
        /// </summary>
        public required string? UserAgent { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? ToCountry { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? ToState { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? SmsMessageSid { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? NumMedia { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? ToCity { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? FromZip { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? FromState { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? FromCity { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? Body { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? FromCountry { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? ToZip { get; init; }

        /// <summary>
        /// - Only for inbound_message
        /// </summary>
        public required string? NumSegments { get; init; }

        /// <summary>
        /// The properties from here down are not required and default to null, so a payload can be
        /// built from the provider fields alone and these values attached afterwards, for example
        /// with a with-expression, since the record exposes init-only setters.
        /// </summary>
        public bool? IsProcessed { get; init; }
        /// <summary>
        /// Optional key for linking this event to related records or log entries; null when nothing
        /// supplied it.
        /// </summary>
        public string? CorrelationId { get; init; }
        /// <summary>
        /// Null until the event has been matched to a contact; consumers should not assume a match
        /// exists.
        /// </summary>
        public string? RpContactId { get; init; }
        /// <summary>
        /// Named for UTC, but DateTime does not enforce it, so whoever sets it must supply a value
        /// with Kind Utc to keep comparisons across events consistent.
        /// </summary>
        public DateTime? ReceivedUtc { get; init; }
        /// <summary>
        /// Nullable because not every event belongs to a triggered send, for example an inbound
        /// message that starts a conversation.
        /// </summary>
        public long? TriggerRecordId { get; init; }
    }
}
