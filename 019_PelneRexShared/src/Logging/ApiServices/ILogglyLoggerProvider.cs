/*
 * Exposes a Loggly logger provider's options and whether a given log level is enabled.
 */
using Microsoft.Extensions.Logging;

namespace PelneRex.Shared.Logging.ApiServices
{
    public interface ILogglyLoggerProvider  
    {
        LogglyLoggerOptions Settings { get; }

        bool IsEnabled(LogLevel logLevel);

    }
}
