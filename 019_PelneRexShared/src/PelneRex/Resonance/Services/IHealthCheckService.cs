/*
 * Checks the given IP addresses, returning an int result and a text message.
 */
namespace PelneRex.Resonance.Services;

public interface IHealthCheckService
{
    int PerformHealthCheck(List<string> IPAddresses, out string message);
}
