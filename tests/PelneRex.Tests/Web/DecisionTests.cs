/*
 * Evaluates web decision rules, a scorecard and the model input row against a web visitor whose
 * values are set under a parameter ID and name. Rules are parsed from XML. An Attr element
 * compares one visitor value using its operator, aoM chooses And or Or across the conditions, and
 * Embedded nests a rule whose result its operator tests. IsPassedAsync takes a memo dictionary
 * keyed by rule id, into which it writes each rule's result.
 */
using System.Globalization;
using System.Text.Json;
using System.Xml.Linq;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.ModelService;
using Xunit;

namespace PelneRex.Tests.Web;

public class DecisionTests
{
    /// <summary>
    /// The parameter ID under which the visitor's Browser value is stored and looked up.
    /// </summary>
    private const string BrowserID = "f4d359fd-0933-4eae-a276-3d2492a05b54";

    /// <summary>
    /// A fresh memo is made unless the caller passes one it wants to inspect afterwards.
    /// </summary>
    private static async Task<bool> Passes(string rule, WebVisitor visitor, Dictionary<string, bool>? memo = null)
        => await new WebDecision(XElement.Parse(rule)).IsPassedAsync(visitor, null, null, DateTime.Now, memo ?? new Dictionary<string, bool>());

    [Fact]
    public async Task Decision_rule_is_evaluated_against_the_visitor_values()
    {
        var visitor = new WebVisitor();
        visitor.SetValue(BrowserID, "Browser", "Chrome");
        var memo = new Dictionary<string, bool>();

        // The visitor holds Chrome and the rule asks for chrome, so the string comparison ignores
        // case.
        Assert.True(await Passes($"<Rule id='r1' aoM='And'><Attr pID='{BrowserID}' p='Browser' t='String' op='IsEqualTo' v='chrome'/></Rule>", visitor, memo));
        // The result of r1 is recorded in the memo under its id.
        Assert.True(memo["r1"]);
        Assert.False(await Passes($"<Rule id='r2'><Attr pID='{BrowserID}' p='Browser' t='String' op='IsEqualTo' v='Firefox'/></Rule>", visitor));
        Assert.True(await Passes($"<Rule id='r3'><Attr pID='{BrowserID}' p='Browser' t='String' op='IsNotEqualTo' v='Firefox'/></Rule>", visitor));
    }

    [Fact]
    public async Task Or_rules_need_one_passing_condition_and_and_rules_need_all()
    {
        var visitor = new WebVisitor();
        visitor.SetValue(BrowserID, "Browser", "Chrome");
        var conditions = $"<Attr pID='{BrowserID}' p='Browser' t='String' op='IsEqualTo' v='Firefox'/><Attr pID='{BrowserID}' p='Browser' t='String' op='IsEqualTo' v='Chrome'/>";

        Assert.True(await Passes($"<Rule id='o' aoM='Or'>{conditions}</Rule>", visitor));
        // Only the second condition matches, so Or passes and And fails.
        Assert.False(await Passes($"<Rule id='a' aoM='And'>{conditions}</Rule>", visitor));
        // The nested rule n fails, and RuleIsNotPassed turns that failure into a pass for e.
        Assert.True(await Passes($"<Rule id='e'><Embedded op='RuleIsNotPassed'><Rule id='n'><Attr pID='{BrowserID}' p='Browser' t='String' op='IsEqualTo' v='Firefox'/></Rule></Embedded></Rule>", visitor));
    }

    [Fact]
    public async Task Scorecard_weights_are_read_with_decimal_points_on_a_server_with_a_comma_culture()
    {
        var visitor = new WebVisitor();
        visitor.SetValue(BrowserID, "Browser", "Chrome");
        var culture = CultureInfo.CurrentCulture;
        // German culture uses the comma as its decimal separator, so reading "2.5" by the current
        // culture would give 25; the score must still be 2.5.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var scorecard = new DecisionScorecard(XElement.Parse($"<Scorecard id='s'><Weight op='RuleIsPassed' val='2.5'><Rule id='r'><Attr pID='{BrowserID}' p='Browser' t='String' op='IsEqualTo' v='Chrome'/></Rule></Weight></Scorecard>"));
            Assert.Equal(2.5, await scorecard.GetScoreAsync(visitor, null, null, DateTime.Now, new Dictionary<string, bool>()));
        }
        finally
        {
            // The original culture is restored in finally, so later code on this thread is not
            // affected.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Model_input_row_fills_the_free_field_columns_with_each_visitors_other_values_once()
    {
        var profile = new ModelDataProfile { Fields = { "Browser" } };
        string[] Fields(string values)
        {
            var row = profile.GetExportText("v", DateTime.Now, new DateTime(2026, 1, 5, 10, 0, 0), XElement.Parse($"<Visitor>{values}</Visitor>"), ",");
            // After DayOfWeek, HourOfDay and Country come the 20 field columns.
            return JsonDocument.Parse(row).RootElement.EnumerateArray().Skip(3).Take(20).Select(e => e.GetString()!).ToArray();
        }

        // Browser is the profile's field and comes first; the visitor's other value follows in the
        // next column, and the remaining 18 columns stay empty, so each value appears once.
        Assert.Equal(new[] { "Chrome", "Paris" }.Concat(Enumerable.Repeat("", 18)), Fields("<Value n='Browser' v='Chrome'/><Value n='City' v='Paris'/>"));
        Assert.Equal(new[] { "Edge", "FR" }.Concat(Enumerable.Repeat("", 18)), Fields("<Value n='Browser' v='Edge'/><Value n='Country' v='FR'/>"));
    }
}
