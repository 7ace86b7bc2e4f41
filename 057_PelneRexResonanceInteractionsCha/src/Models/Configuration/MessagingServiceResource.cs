namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Configuration;

/// <summary>
/// Represents a Twilio Messaging Service resource as returned by the Twilio API.
/// </summary>
/// <param name="MessagingServiceSid">The Twilio MessagingServiceSid.</param>
/// <param name="FriendlyName">A user-assigned friendly name for the messaging service.</param>
/// <param name="PhoneNumberCount">The number of phone numbers in this messaging service's sender pool.</param>
public record MessagingServiceResource(
    string MessagingServiceSid,
    string FriendlyName,
    int PhoneNumberCount);
