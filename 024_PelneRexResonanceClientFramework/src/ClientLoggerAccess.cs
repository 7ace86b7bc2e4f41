/*
 * Exposes a single ClientFileLogger, created at type initialisation and shared through one static
 * property.
 */
namespace PelneRex.Resonance.ClientFramework
{
    public static class ClientLoggerAccess
    {
        public static ClientFileLogger FileLogger { get; } = new ClientFileLogger();
    }
}
