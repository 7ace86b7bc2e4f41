namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

/// <summary>
/// Inputs needed to validate a Twilio SMS template.
/// </summary>
public sealed record TwilioTemplateValidationContext(
    bool CaptureSurveyResponses,
    bool IsSuppressionTableOverridden,
    string? SuppressionTableNameOverride,
    bool HasMmsUploadFolder);
