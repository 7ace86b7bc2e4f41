/*
 * Classifies a reply body against offer keywords. The body must contain the primary keyword and at
 * least one non-blank additional keyword, both checked case-insensitively as substrings. The
 * private constructor makes Matches and NoMatch the only possible results.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

public abstract record SurveyResponseClassification
{
    private SurveyResponseClassification()
    {
    }

    public static SurveyResponseClassification FromBody(string? body, OfferKeywords? offerKeywords)
    {
        if (offerKeywords is null
            || string.IsNullOrWhiteSpace(offerKeywords.PrimaryKeyword)
            || string.IsNullOrWhiteSpace(body))
        {
            return new NoMatch();
        }
        if (!body.Contains(offerKeywords.PrimaryKeyword, StringComparison.InvariantCultureIgnoreCase))
        {
            return new NoMatch();
        }
        if (offerKeywords.AdditionalKeywords.Count == 0)
        {
            return new NoMatch();
        }
        // Example: with primary "YES", additional ["A", "B"] and body "yes a", the result is
        // Matches(["A"]). Keywords are kept in configured order and spelling, and a keyword also
        // matches inside longer words.
        var matched = new List<string>();
        foreach (var kw in offerKeywords.AdditionalKeywords)
        {
            if (string.IsNullOrWhiteSpace(kw))
            {
                continue;
            }
            if (body.Contains(kw, StringComparison.InvariantCultureIgnoreCase))
            {
                matched.Add(kw);
            }
        }
        if (matched.Count > 0)
        {
            return new Matches(matched);
        }
        return new NoMatch();
    }

    public sealed record Matches(
        IReadOnlyList<string> MatchedAdditionalKeywords) : SurveyResponseClassification;

    public sealed record NoMatch : SurveyResponseClassification;
}
