using PelneRex.Resonance.RabbitMQ;
using PelneRex.Resonance.RabbitMQAccess;
using Xunit;

namespace PelneRex.Tests.Queues;

public class QueueConnectorTests
{
    [Fact]
    public void Connector_loads_its_factory_by_name_and_hands_it_the_decrypted_settings()
    {
        var connector = new RabbitMQConnector { HostName = "127.0.0.1", VirtualHost = "/", UserName = "guest" };
        connector.Password.ClearTextPassword = "guest";

        var factory = Assert.IsType<RabbitMQFactory>(connector.GetInstanceFactory());

        Assert.Empty(connector.ValidationIssues);
        Assert.Equal("127.0.0.1", factory.HostName);
        Assert.Equal("guest", factory.Password);
    }

    [Fact]
    public void Connector_reports_each_missing_setting()
    {
        Assert.Equal(4, new RabbitMQConnector().ValidationIssues.Count);
    }
}
