/*
 * Exercises TCPPortCheckJob, whose CheckPort step reads portNumber from its XML element. A port
 * already held by a listener is reported as a warning rather than an error, and a value that is
 * not a number is reported as an error.
 */
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Prerequisites;
using Xunit;

namespace PelneRex.Tests.ClusterShared;

public class PrerequisiteJobTests
{
    [Fact]
    public void Port_check_warns_when_the_port_is_taken_and_completes_its_step()
    {
        // Port 0 lets the system choose a free port, and the listener stays open until finally, so
        // the port is in use while the job checks it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var job = new TCPPortCheckJob { Name = "TCP" };
            job.RootConfigurationElement = XElement.Parse($"<Job><CheckPort portNumber=\"{port}\"/></Job>");

            job.Execute();

            Assert.True(job.HasWarnings);
            Assert.False(job.HasErrors);
            Assert.StartsWith($"Port number {port} is currently in use", job.LastWarningMessage);
            Assert.Equal(1, job.CompletedStepCount);
            Assert.Equal(1, job.TotalStepCount);
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void Port_check_without_a_port_number_reports_an_error()
    {
        var job = new TCPPortCheckJob { Name = "TCP" };
        job.RootConfigurationElement = XElement.Parse("<Job><CheckPort portNumber=\"x\"/></Job>");

        job.Execute();

        Assert.True(job.HasErrors);
        Assert.Equal("No port number was provided to check", job.LastErrorMessage);
    }
}
