/*
 * Validation outcome: Valid holds no data, while Invalid carries the rejection reason.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models
{
    public abstract record ValidationResult
    {
        public sealed record Valid() : ValidationResult;

        public sealed record Invalid(string Reason) : ValidationResult;
    }
}
