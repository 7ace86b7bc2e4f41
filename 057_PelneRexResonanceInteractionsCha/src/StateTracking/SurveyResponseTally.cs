namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

using PelneRex.Resonance.Interactions.Channels.Twilio.Metrics;

/// <summary>
/// Bundles a survey-response top-line total with its per-keyword breakdown so the count and the breakdown cannot get out of sync.
/// </summary>
/// <param name="Total">The number of survey-response rows in scope.</param>
/// <param name="Breakdown">
/// The per-survey-keyword breakdown (one entry per offer survey keyword, in primary-then-additional order, absent additional keywords reported as zero), or
/// <c>null</c> when the execution does not define any survey-response keywords.
/// </param>
public sealed record SurveyResponseTally(long Total, StateBreakdown? Breakdown)
{
    /// <summary>
    /// Builds a tally from a raw <c>RecipientResponse</c> by-keyword GROUP BY projection and the offer's survey-response keyword set.
    /// </summary>
    /// <param name="offerKeywords">The offer's survey keyword set, or <c>null</c> when the execution does not define any.</param>
    /// <param name="rowsByKeyword">The non-null <c>RecipientResponse</c> rows grouped by keyword.</param>
    /// <returns>The populated tally. The breakdown is <c>null</c> when <paramref name="offerKeywords" /> is <c>null</c>.</returns>
    public static SurveyResponseTally FromKeywordCounts(
        OfferKeywords? offerKeywords,
        IReadOnlyDictionary<string, long> rowsByKeyword)
    {
        // The total sums every keyword row, including keywords outside the offer's set, so it can
        // exceed the sum of the additional entries. With rows {"YES": 3, "NO": 2}, the total is 5.
        var total = rowsByKeyword.Values.Sum();
        // Without an offer keyword set there is nothing to break down, but the total is still
        // reported.
        if (offerKeywords is null)
        {
            return new SurveyResponseTally(total, Breakdown: null);
        }

        // Capacity is one slot per additional keyword plus the primary entry. The primary keyword
        // is reported at the full total, not at its own row count.
        var entries = new List<StateBreakdownEntry>(offerKeywords.AdditionalKeywords.Count + 1)
        {
            new(offerKeywords.PrimaryKeyword, total),
        };
        // Additional keywords keep the offer's order. A keyword with no rows still gets an entry
        // at zero, so the breakdown shape never depends on which replies arrived.
        foreach (var keyword in offerKeywords.AdditionalKeywords)
        {
            entries.Add(new StateBreakdownEntry(
                keyword,
                rowsByKeyword.TryGetValue(keyword, out var count) ? count : 0));
        }
        return new SurveyResponseTally(total, new StateBreakdown(entries));
    }

    /// <summary>
    /// Converts the tally into a synthetic survey-response <see cref="StateCount" /> at the resolved per-execution total.
    /// </summary>
    public StateCount ToStateCount() => new(
        TwilioFulfillmentStateIds.SurveyResponse,
        "Survey Response",
        this.Total,
        this.Breakdown);
}
