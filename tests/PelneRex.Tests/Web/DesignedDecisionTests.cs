using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Web.Shared;
using Xunit;

namespace PelneRex.Tests.Web;

public class DesignedDecisionTests
{
    [Fact]
    public async Task Decision_designed_as_a_rule_is_evaluated_by_the_realtime_engine()
    {
        var tierID = Guid.NewGuid();
        var rule = new DatabaseDecisionRule { Name = "Gold customers" };
        var tier = (DecisionAttributeString)rule.CreateNewDecisionAttribute(new DecisionAttributeFactoryItem { ItemType = FactoryItemType.String, ID = tierID, Name = "Tier" });
        tier.Operator = DecisionAttributeStringOperator.IsEqualTo;
        tier.Value = "Gold";
        rule.DecisionItems.Add(tier);

        async Task<bool> PassesFor(string value)
        {
            var visitor = new WebVisitor();
            visitor.SetValue(tierID.ToString(), "Tier", value);
            return await new WebDecision(rule.GetCacheXML()).IsPassedAsync(visitor, null, null, DateTime.Now, new Dictionary<string, bool>());
        }

        Assert.True(await PassesFor("gold"));
        Assert.False(await PassesFor("Silver"));
        Assert.Throws<NotSupportedException>(() => rule.CreateNewDecisionAttribute(new DecisionAttributeFactoryItem { ItemType = FactoryItemType.Geofence }));
    }

    [Fact]
    public async Task Date_designed_to_be_in_the_future_passes_only_for_a_later_date()
    {
        var renewalID = Guid.NewGuid();
        var rule = new DatabaseDecisionRule { Name = "Renewal ahead" };
        var renewal = (DecisionAttributeDate)rule.CreateNewDecisionAttribute(new DecisionAttributeFactoryItem { ItemType = FactoryItemType.Date, ID = renewalID, Name = "Renewal" });
        renewal.Operator = DecisionAttributeDateOperator.InTheFuture;
        rule.DecisionItems.Add(renewal);
        var now = new DateTime(2026, 6, 1, 12, 0, 0);

        async Task<bool> PassesFor(DateTime value)
        {
            var visitor = new WebVisitor();
            visitor.SetValue(renewalID.ToString(), "Renewal", value.ToString("yyyy-MM-dd"));
            return await new WebDecision(rule.GetCacheXML()).IsPassedAsync(visitor, null, null, now, new Dictionary<string, bool>());
        }

        Assert.True(await PassesFor(now.AddDays(3)));
        Assert.False(await PassesFor(now.AddDays(-3)));
    }
}
