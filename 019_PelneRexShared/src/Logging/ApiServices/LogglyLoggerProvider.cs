/*
 * Registers under the alias "LogglyLogger" and passes one fixed options instance to the base, so
 * its Settings are never replaced.
 */
using Microsoft.Extensions.Logging;

namespace PelneRex.Shared.Logging.ApiServices
{
    [ProviderAlias("LogglyLogger")]
    public sealed class LogglyLoggerProvider : PelneRexLoggerProviderBase<LogglyLogger, LogglyLoggerOptions>, ILogglyLoggerProvider
    {
        public LogglyLoggerProvider(LogglyLoggerOptions dbSettings)
            : base(dbSettings)
        { }        
    }
}
