/*
 * Checks what copies of message rules share. A copied message history rule keeps the very same
 * message selected in both rules. A copied interaction activity rule keeps the same lookup object
 * but in a collection of its own.
 */
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Messages;
using Xunit;

namespace PelneRex.Tests.Process;

public class MessageRuleTests
{
    [Fact]
    public void CopiedHistoryRuleOnAnotherListKeepsTheSelectedMessageInBothRules()
    {
        var list = new MessageListOutbound();
        var welcome = new MessageOutbound { Name = "Welcome" };
        list.Messages.Add(welcome);
        // The rule uses an explicit list instead of the current one, and the selected message
        // belongs to that list.
        var rule = new MessageRuleMessageHistory { IsUsingCurrentList = false, MessageList = list };
        rule.SelectedMessages.Add(welcome);

        var copy = (MessageRuleMessageHistory)rule.Copy();

        Assert.Same(welcome, Assert.Single(rule.SelectedMessages));
        Assert.Same(welcome, Assert.Single(copy.SelectedMessages));
    }

    [Fact]
    public void CopiedInteractionActivityRuleKeepsTheSelectedActivities()
    {
        var lookup = new FulfillmentActivityLookup { Name = "Welcome email" };
        var rule = new MessageRuleInteractionActivity { Interaction = new Interaction() };
        rule.ActivityLookups.Add(lookup);

        var copy = (MessageRuleInteractionActivity)rule.Copy();

        Assert.Same(lookup, Assert.Single(copy.ActivityLookups));
        // The lookup is shared, but the collections are separate, so adding to or removing from
        // one rule's list leaves the other as it was.
        Assert.NotSame(rule.ActivityLookups, copy.ActivityLookups);
    }
}
