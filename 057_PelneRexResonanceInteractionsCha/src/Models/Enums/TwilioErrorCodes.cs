namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Enums;

/// <summary>
/// Well-known Twilio error codes related to phone number validation.
/// </summary>
/// <remarks>
/// <para>
/// See https://www.twilio.com/docs/api/errors/21211 and https://www.twilio.com/docs/api/errors/21614.
/// </para>
/// </remarks>
public static class TwilioErrorCodes
{
    /// <summary>
    /// 21211: The 'To' phone number is not a valid phone number.
    /// </summary>
    public const string InvalidToNumber = "21211";

    /// <summary>
    /// 21614: The 'To' number is not a valid mobile number.
    /// </summary>
    public const string NotMobileNumber = "21614";

    /// <summary>
    /// Determines whether an error code indicates an invalid phone number.
    /// </summary>
    /// <param name="errorCode">The Twilio error code.</param>
    /// <returns>True if the code is a known "phone number is invalid" code; otherwise false.</returns>
    public static bool IsInvalidNumber(string? errorCode)
    {
        // Surrounding whitespace is ignored, so " 21211" still matches; null stays null and
        // returns false.
        var trimmed = errorCode?.Trim();
        // Plain string equality, so only these two exact codes count as an invalid number.
        return trimmed == InvalidToNumber || trimmed == NotMobileNumber;
    }
}
