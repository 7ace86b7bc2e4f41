using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// The keywords to classify as survey responses for one execution's bound offer
/// template: the template's primary keyword plus each additional keyword.
/// </summary>
public sealed record OfferKeywords(string PrimaryKeyword, IReadOnlyList<string> AdditionalKeywords)
{
    /// <summary>
    /// Null-safe mapping over <c>SMSTemplate.PrimaryKeyword</c> /
    /// <c>SMSTemplate.AdditionalKeywords</c>, empty/null keywords dropped. Null when the
    /// template is null or has no primary keyword.
    /// </summary>
    public static OfferKeywords? FromTemplate(PelneRex.Resonance.Process.Interactions.Offers.SMSTemplate? template)
    {
        // A whitespace-only primary keyword counts as missing, so the template then gives no
        // keywords at all, even if it has additional ones.
        if (template is null || string.IsNullOrWhiteSpace(template.PrimaryKeyword))
        {
            return null;
        }

        // A null additional-keyword list gives an empty list, never null, so callers can enumerate
        // it without a check; entries that are null or have a blank keyword are skipped.
        var additional = template.AdditionalKeywords?
            .Where(k => !string.IsNullOrWhiteSpace(k?.Keyword))
            .Select(k => k.Keyword)
            .ToList() ?? new List<string>();

        return new OfferKeywords(template.PrimaryKeyword, additional);
    }
}
