/*
 * Lets a channel say whether it supports connectivity tests and supply a tester.
 */
namespace PelneRex.Shared.HealthCheck;

public interface IChannelConnection
{
    bool IsConnectivityTestSupported { get; }

    IConnectivityTester GetConnectivityTester();
}
