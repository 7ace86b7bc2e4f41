using System.Text.RegularExpressions;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

/// <summary>
/// Lightweight E.164 phone number validation.
/// </summary>
/// <remarks>
/// See <see href="https://www.twilio.com/docs/glossary/what-e164">The different phone number formats</see>.
/// E.164 sets a maximum of fifteen (15) digits. Preceding the fifteen digits is a "+" symbol indicating the country code.
/// </remarks>
public static partial class E164Validator
{
    /// <summary>
    /// The pattern allows two to fifteen digits after the plus, first digit nonzero; \z rather than
    /// $ so a trailing newline fails, e.g. "+14155550100" passes, "+0123" fails.
    /// </summary>
    [GeneratedRegex(@"^\+[1-9][0-9]{1,14}\z")]
    private static partial Regex E164Pattern();

    /// <summary>
    /// Basic check for the presence of an E.164 phone number.
    /// </summary>
    public static bool IsValid(string phoneNumber)
    {
        // Null, empty or whitespace input returns false before the regex runs.
        return !string.IsNullOrWhiteSpace(phoneNumber) && E164Pattern().IsMatch(phoneNumber!);
    }
}
