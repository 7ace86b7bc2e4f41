/*
 * Defines the issues SmsTemplateExtensions.Validate can return for an SMS/MMS template; each turns
 * into message text through ToValidationIssue, drawn from PluginValidationIssue or
 * ValidationIssue.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

/// <summary>
/// Template-level validation issues raised when an offer's SMS/MMS template is checked against
/// Twilio's platform requirements.
/// </summary>
public abstract record TwilioTemplateValidationIssue
{
    /// <summary>
    /// Being private, this constructor lets only the records nested here derive, keeping the set of
    /// issues closed.
    /// </summary>
    private TwilioTemplateValidationIssue()
    {
    }

    public abstract string ToValidationIssue();

    /// <summary>
    /// Raised when the template uses keywords but the context does not capture survey responses.
    /// </summary>
    public sealed record KeywordsNotAllowed : TwilioTemplateValidationIssue
    {
        public override string ToValidationIssue() => PluginValidationIssue.TheChannelIsNotConfiguredToAllowKeywords();
    }

    /// <summary>
    /// Raised when an overridden suppression table name equals "TwilioSMS_Suppression", ignoring
    /// case.
    /// </summary>
    public sealed record SuppressionTableNameCollision : TwilioTemplateValidationIssue
    {
        public override string ToValidationIssue() => PluginValidationIssue.TheCustomSuppressionTableNameTwilioSMSSuppressionIsSameWithTheSuppressionTableUsedForAllTwilioChannels();
    }

    /// <summary>
    /// Raised for MMS templates with linked objects when the context has no MMS upload folder.
    /// </summary>
    public sealed record MmsRequiresExternalContentProvider : TwilioTemplateValidationIssue
    {
        public override string ToValidationIssue() => ValidationIssue.ChannelMustBeConfiguredWithAnExternalContentProviderInOrderToUseImageAssetsWithinTheMMSContent();
    }

    /// <summary>
    /// Raised above MaxMmsImageCount: 11 linked objects raise it, 10 do not.
    /// </summary>
    public sealed record TooManyMmsImages : TwilioTemplateValidationIssue
    {
        public override string ToValidationIssue() => PluginValidationIssue.TheMaximumNumberOfImagesTwilioAllowsForMmsIs10();
    }

    /// <summary>
    /// Raised only for non-MMS templates whose dynamic content holds an Image subtype or an
    /// ExternalFileObject.
    /// </summary>
    public sealed record SmsImagesIgnored : TwilioTemplateValidationIssue
    {
        public override string ToValidationIssue() => ValidationIssue.TheImagesOnTheOfferWillBeIgnoredForSmsMobileMessagingType();
    }
}
