/*
 * Checks the RabbitMQ connector's validation of its settings, and the buffered sending of
 * QueueInstanceBase through a stub queue that holds each send until the test releases it.
 */
using PelneRex.Resonance.RabbitMQ;
using PelneRex.Resonance.RabbitMQAccess;
using PelneRex.Resonance.Web.Shared.Queues;
using Xunit;

namespace PelneRex.Tests.Queues;

public class QueueConnectorTests
{
    [Fact]
    public void Connector_reports_each_missing_setting()
    {
        // A connector with no settings reports four issues.
        Assert.Equal(4, new RabbitMQConnector().ValidationIssues.Count);
    }

    // A queue whose sends wait until the test lets them through, and which records what each message was sent with.
    private sealed class HeldQueue : QueueInstanceBase
    {
        public readonly ManualResetEventSlim Release = new();
        public readonly List<(string Body, int DaysExpiry, string Label, string? Property)> Sent = new();
        public override Task<QueueMessage> ReadNextAsync(int timeout) => throw new NotSupportedException();
        public override Task CloseAsync() => Task.CompletedTask;
        public override Task SendMessageAsync(string messageBody, int daysExpiry, string messageLabel, Dictionary<string, string>? queueProperties = null)
        {
            // Every send blocks here until the test calls Release.Set.
            Release.Wait();
            Sent.Add((messageBody, daysExpiry, messageLabel, queueProperties?["p"]));
            return Task.CompletedTask;
        }
    }

    [Fact]
    public void Messages_buffered_while_a_send_runs_keep_their_own_expiry_label_and_properties()
    {
        var queue = new HeldQueue();

        // The first send is held, so the second is buffered behind it. After release, Close must
        // leave both sent in order, each with its own expiry, label and property.
        queue.SendMessage("first", 1, "A", new Dictionary<string, string> { ["p"] = "a" });
        queue.SendMessage("second", 7, "B", new Dictionary<string, string> { ["p"] = "b" });
        queue.Release.Set();
        queue.Close();

        Assert.Equal(new[] { ("first", 1, "A", (string?)"a"), ("second", 7, "B", (string?)"b") }, queue.Sent);
    }
}
