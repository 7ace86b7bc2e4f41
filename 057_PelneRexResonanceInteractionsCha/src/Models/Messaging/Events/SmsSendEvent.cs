namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;

using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using ValidationResult = PelneRex.Resonance.Interactions.Channels.Twilio.Models.ValidationResult;

/// <summary>
/// Event representing an individual outbound SMS to send via Twilio.
/// </summary>
public record SmsSendEvent : IValidatable
{
    /// <summary>
    /// Shared by the MaxLength attribute and by Validate, so both enforce the same limit.
    /// </summary>
    private const int MaxMediaUrls = 10;

    /// <summary>
    /// Gets the idempotency key for deduplication.
    /// </summary>
    [Required]
    [DataMember(Name = "idempotency_key")]
    [JsonPropertyName("idempotency_key")]
    public required string IdempotencyKey { get; init; }

    /// <summary>
    /// Gets the destination phone number in E.164 format.
    /// </summary>
    [Required]
    [Phone]
    [DataMember(Name = "to")]
    [JsonPropertyName("to")]
    public required string To { get; init; }

    /// <summary>
    /// Gets the message body.
    /// </summary>
    [DataMember(Name = "body")]
    [JsonPropertyName("body")]
    public string? Body { get; init; }

    /// <summary>
    /// Gets the messaging service SID.
    /// </summary>
    [Required]
    [DataMember(Name = "messaging_service_sid")]
    [JsonPropertyName("messaging_service_sid")]
    public required string MessagingServiceSid { get; init; }

    /// <summary>
    /// Gets the originating phone number.
    /// </summary>
    [DataMember(Name = "from")]
    [JsonPropertyName("from")]
    public string? From { get; init; }

    /// <summary>
    /// Gets media URLs for MMS messages.
    /// </summary>
    [DataMember(Name = "media_urls")]
    [JsonPropertyName("media_urls")]
    [MaxLength(MaxMediaUrls)]
    public IReadOnlyList<Uri>? MediaUrls { get; init; }

    /// <summary>
    /// Gets the Twilio Content API template SID.
    /// </summary>
    [DataMember(Name = "content_sid")]
    [JsonPropertyName("content_sid")]
    public string? ContentSid { get; init; }

    /// <summary>
    /// Gets the correlation ID linking to the batch and component result.
    /// </summary>
    [DataMember(Name = "correlation_id")]
    [JsonPropertyName("correlation_id")]
    public string? CorrelationId { get; init; }

    /// <summary>
    /// Gets the reply-to address.
    /// </summary>
    [DataMember(Name = "reply_to")]
    [JsonPropertyName("reply_to")]
    public string? ReplyTo { get; init; }

    /// <summary>
    /// Gets a value indicating whether to use Twilio test mode.
    /// </summary>
    [DataMember(Name = "use_test_mode")]
    [JsonPropertyName("use_test_mode")]
    public bool UseTestMode { get; init; }

    /// <inheritdoc/>
    public ValidationResult Validate()
    {
        // Phone on To only checks loose phone characters; E.164 is enforced here, so callers must
        // run Validate as well as attribute validation.
        if (!E164Validator.IsValid(this.To))
        {
            return new ValidationResult.Invalid("Invalid phone number: '" + this.To + "' is not in E.164 format.");
        }

        // We need at least one content source.
        if (this.Body == null && this.ContentSid == null && (this.MediaUrls == null || this.MediaUrls.Count == 0))
        {
            // An empty Body string counts as content here; only null Body, null ContentSid and no
            // media URLs fail.
            return new ValidationResult.Invalid("Message has no content: at least one of Body, ContentSid, or MediaUrls is required.");
        }

        // Checked again here because Validate returns on the first failure and does not run
        // MaxLength, so 11 URLs still fail without attribute validation.
        if (this.MediaUrls != null && this.MediaUrls.Count > MaxMediaUrls)
        {
            return new ValidationResult.Invalid($"Too many media URLs: {this.MediaUrls.Count} provided, maximum is {MaxMediaUrls}.");
        }

        // Checks run in order and only the first failure is reported.
        return new ValidationResult.Valid();
    }
}
