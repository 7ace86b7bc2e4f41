using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

/// <summary>
/// Twilio-specific SMS-template validation rules.
/// </summary>
public static class SmsTemplateExtensions
{
    /// <summary>
    /// Maximum number of embedded images allowed when sending MMS through Twilio.
    /// </summary>
    public const int MaxMmsImageCount = 10;

    /// <summary>
    /// Validates an offer's SMS/MMS template content against Twilio's requirements. Returns a
    /// list of human-readable issues. Empty if the template is ready to publish.
    /// </summary>
    public static IReadOnlyList<TwilioTemplateValidationIssue> Validate(
        this PelneRex.Resonance.Process.Interactions.Offers.SMSTemplate template,
        TwilioTemplateValidationContext context)
    {
        // Every rule is checked independently, so several issues can be returned together; an
        // empty list means none apply.
        var issues = new List<TwilioTemplateValidationIssue>();

        // Keywords are only allowed when the channel captures survey responses.
        if (template.IsUsingKeywords && !context.CaptureSurveyResponses)
        {
            // The check depends only on the context flag, not on which keywords the template uses.
            issues.Add(new TwilioTemplateValidationIssue.KeywordsNotAllowed());
        }

        // Reject a custom suppression table name that collides with the channel suppression table.
        if (context.IsSuppressionTableOverridden &&
            string.Equals(context.SuppressionTableNameOverride, "TwilioSMS_Suppression", StringComparison.InvariantCultureIgnoreCase))
        {
            // The name is compared case-insensitively against a fixed literal, so
            // "twiliosms_suppression" also collides.
            issues.Add(new TwilioTemplateValidationIssue.SuppressionTableNameCollision());
        }

        // MMS-only constraints when sending with mobile messaging type = MMS.
        var mobileMessage = template.MobileMessage;
        // Read before the branch because both the MMS and the plain SMS rules inspect the same
        // linked objects.
        var linkedObjects = mobileMessage.EmbeddedObjects.LinkedObjects;
        if (template.MobileMessaging == Process.Interactions.Offers.MobileMessagingType.MMS)
        {
            // Any linked object counts here, image or not, once the type is MMS.
            if (linkedObjects.Any() && !context.HasMmsUploadFolder)
            {
                issues.Add(new TwilioTemplateValidationIssue.MmsRequiresExternalContentProvider());
            }

            // Exactly ten is still accepted; eleven raises the issue, and this can be reported
            // alongside the missing upload folder issue.
            if (linkedObjects.Count > MaxMmsImageCount)
            {
                issues.Add(new TwilioTemplateValidationIssue.TooManyMmsImages());
            }
        }
        else
        {
            // Plain SMS: any embedded image asset is ignored.
            if (linkedObjects.Any() && EmbedsImageAsset(linkedObjects))
            {
                // For plain SMS this is a warning-style issue: images are reported as ignored
                // rather than rejected.
                issues.Add(new TwilioTemplateValidationIssue.SmsImagesIgnored());
            }
        }

        return issues;
    }

    /// <summary>
    /// Returns true at the first dynamic content entry whose subtype is exactly "Image" (ordinal,
    /// case-sensitive) or whose content is an external file; other linked object kinds are skipped.
    /// </summary>
    private static bool EmbedsImageAsset(IEnumerable<Process.Interactions.Offers.EmbeddedObject> linkedObjects)
    {
        foreach (var item in linkedObjects)
        {
            if (item.LinkedObject is Process.Interactions.Offers.DynamicContent dyn)
            {
                foreach (var content in dyn.ContentList)
                {
                    if (string.Equals(content.SubTypeName, "Image", StringComparison.Ordinal) ||
                        content.Content is ExternalFileObject)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }
}
