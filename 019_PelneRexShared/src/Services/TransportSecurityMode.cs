/*
 * Chooses the transport: follow configuration, plain HTTP, or HTTPS.
 */
namespace PelneRex.Shared.Services
{
    public enum TransportSecurityMode
    {
        UseConfiguration,
        StandardHTTP,
        EnhancedHTTPS
    }
}
