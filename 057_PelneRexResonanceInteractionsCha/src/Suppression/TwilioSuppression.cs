namespace PelneRex.Resonance.Interactions.Channels.Twilio.Suppression
{
    /// <summary>
    /// One row of the suppression-activity log (<see cref="TwilioSuppressionStore"/>).
    /// </summary>
    public sealed record TwilioSuppression(
        string PhoneNumber,
        DateTime ActivityDate,
        string? MessagingServiceId,
        string? TwilioNumber,
        string? Activity);
}
