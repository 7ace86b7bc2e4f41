namespace PelneRex.Resonance.Interactions.Channels.Twilio;

/// <summary>
/// Represents an individual notification to send.
/// </summary>
public sealed record TwilioMessage
{
    /// <summary>
    /// The destination phone number of the message.
    /// </summary>
    public string? PhoneNumber { get; set; }

    /// <summary>
    /// The content of the message.
    /// </summary>
    public string? Content { get; set; }

    /// <summary>
    /// The ID of the contact to track this notification against.
    /// </summary>
    public string? RPContactId { get; set; }
}
