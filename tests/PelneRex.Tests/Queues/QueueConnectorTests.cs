/*
 * Builds a RabbitMQ connector with no settings and expects its validation to report exactly four
 * issues.
 */
using PelneRex.Resonance.RabbitMQ;
using PelneRex.Resonance.RabbitMQAccess;
using Xunit;

namespace PelneRex.Tests.Queues;

public class QueueConnectorTests
{
    [Fact]
    public void Connector_reports_each_missing_setting()
    {
        Assert.Equal(4, new RabbitMQConnector().ValidationIssues.Count);
    }
}
