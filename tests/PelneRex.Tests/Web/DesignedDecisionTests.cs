/*
 * Tests that a rule designed in the decision designer evaluates through the realtime web engine.
 * They also check that rules whose asset or dynamic content was replaced stop reacting to the old
 * one's save events.
 */
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Messages;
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
        // The visitor's value is matched to this attribute by its ID, given below as a string.
        var tier = (DecisionAttributeString)rule.CreateNewDecisionAttribute(new DecisionAttributeFactoryItem { ItemType = FactoryItemType.String, ID = tierID, Name = "Tier" });
        tier.Operator = DecisionAttributeStringOperator.IsEqualTo;
        tier.Value = "Gold";
        rule.DecisionItems.Add(tier);

        async Task<bool> PassesFor(string value)
        {
            var visitor = new WebVisitor();
            visitor.SetValue(tierID.ToString(), "Tier", value);
            // The rule is serialized with GetCacheXML and evaluated from that XML, as the web side
            // receives it.
            return await new WebDecision(rule.GetCacheXML()).IsPassedAsync(visitor, null, null, DateTime.Now, new Dictionary<string, bool>());
        }

        // "gold" passing against "Gold" shows this equality ignores case.
        Assert.True(await PassesFor("gold"));
        Assert.False(await PassesFor("Silver"));
        // Asking for a geofence attribute on this rule throws NotSupportedException.
        Assert.Throws<NotSupportedException>(() => rule.CreateNewDecisionAttribute(new DecisionAttributeFactoryItem { ItemType = FactoryItemType.Geofence }));
    }

    [Fact]
    public void Rules_moved_to_another_asset_no_longer_follow_the_first_assets_saves()
    {
        var first = new MessageListInbound { IsDynamic = true };
        var rule = new OrchestrationDecisionRule { FileAsset = first };
        // Reassigning the asset (and below, the content) must detach the rule from the first one.
        rule.FileAsset = new MessageListInbound { IsDynamic = true };
        var firstContent = new DynamicContent { IsDynamic = true };
        var contentRule = new PelneRex.Resonance.Process.Interactions.Web.ContentDecisionRule { DynamicContent = firstContent };
        contentRule.DynamicContent = new DynamicContent { IsDynamic = true };
        var changes = new List<string?>();
        rule.PropertyChanged += (_, e) => changes.Add(e.PropertyName);
        contentRule.PropertyChanged += (_, e) => changes.Add(e.PropertyName);

        // Saving the replaced asset and content must raise no PropertyChanged on either rule.
        first.FireOnSaveEvent();
        firstContent.FireOnSaveEvent();

        Assert.Empty(changes);
    }
}
