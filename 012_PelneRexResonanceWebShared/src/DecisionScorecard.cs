/*
 * Builds a weighted scorecard from an XML element and scores a visitor against it. The constructor
 * reads the scorecard attributes and creates one RuleWeight, wrapping a WebDecision, for each
 * Weight child that has a Rule child. GetScoreAsync evaluates those decisions in order and sums
 * the weights whose pass or fail outcome matches each weight's mode.
 */
namespace PelneRex.Resonance.Web.Shared;

using System.Globalization;
using System.Xml.Linq;

public class DecisionScorecard
{
    public DecisionScorecard(XElement elemScorecard)
    {
        Weights = [];

        // Without an id attribute nothing is read, leaving an empty Weights list and null names.
        if (elemScorecard.Attribute("id") != null)
        {
            PublishID = elemScorecard.Attribute("id").Value;

            if (elemScorecard.Attribute("name") != null)
            {
                Name = elemScorecard.Attribute("name").Value;
            }

            IsDatabaseCacheEnabled = false;
            if (elemScorecard.Attribute("cacheEnabled") != null)
            {
                // An unparsable value such as "yes" leaves caching off.
                if (bool.TryParse(elemScorecard.Attribute("cacheEnabled").Value, out var dbCacheEnabled))
                {
                    IsDatabaseCacheEnabled = dbCacheEnabled;
                }
            }

            if (elemScorecard.Attribute("dbIdent") != null)
            {
                DatabaseIdentifier = elemScorecard.Attribute("dbIdent").Value;
            }
            else
            {
                // Name is itself null when there was no name attribute.
                DatabaseIdentifier = Name;
            }

            foreach (var elemScorecardWeight in elemScorecard.Elements("Weight"))
            {
                var score = new RuleWeight
                {
                    EvaluationMode = "RuleIsPassed",
                    Weight = 0,
                };

                if (elemScorecardWeight.Attribute("op") != null)
                {
                    score.EvaluationMode = elemScorecardWeight.Attribute("op")!.Value;
                }

                if (elemScorecardWeight.Attribute("val") != null)
                {
                    // Invariant culture with thousands separators allowed, so "1,000.5" gives
                    // 1000.5; an unparsable value keeps the weight at 0.
                    if (double.TryParse(elemScorecardWeight.Attribute("val")!.Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var weight))
                    {
                        score.Weight = weight;
                    }
                }

                // Weight elements without a Rule child are dropped, so every stored entry has a
                // Decision.
                if (elemScorecardWeight.Element("Rule") != null)
                {
                    score.Decision = new WebDecision(elemScorecardWeight.Element("Rule")!);
                    Weights.Add(score);
                }
            }
        }
    }

    public string PublishID { get; set; }

    public string Name { get; set; }

    public bool IsDatabaseCacheEnabled { get; set; }

    public string DatabaseIdentifier { get; set; }

    public List<RuleWeight> Weights { get; set; }

    public async Task<double> GetScoreAsync(WebVisitor visitor, WebEventsWrapper events, Dictionary<string, double> scorecardResults, DateTime currentUserTime, Dictionary<string, bool> engagementDecisions)
    {
        var score = 0.0;

        foreach (var weight in Weights)
        {
            if (weight.Decision != null)
            {
                // Decisions are awaited one at a time, in Weights order, and all share the same
                // scorecardResults and engagementDecisions dictionaries.
                var ret = await weight.Decision.IsPassedAsync(visitor, events, scorecardResults, currentUserTime, engagementDecisions).ConfigureAwait(false);

                // Any mode other than RuleIsPassed, compared case-insensitively, counts when the
                // rule fails. For example, weight 5 whose rule passes under RuleIsPassed, plus
                // weight 3 whose rule fails under another mode, scores 8.
                if (ret && weight.EvaluationMode.Equals("RuleIsPassed", StringComparison.InvariantCultureIgnoreCase))
                {
                    score += weight.Weight;
                }
                else if (!ret && !weight.EvaluationMode.Equals("RuleIsPassed", StringComparison.InvariantCultureIgnoreCase))
                {
                    score += weight.Weight;
                }
            }
        }

        return score;
    }
}

public class RuleWeight
{
    public string EvaluationMode { get; set; }

    public WebDecision Decision { get; set; }

    public double Weight { get; set; }
}
