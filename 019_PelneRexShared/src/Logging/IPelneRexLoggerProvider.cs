/*
 * Logger provider with typed settings and a level check; the out parameter lets a provider of
 * derived options stand in for the base options type.
 */
using Microsoft.Extensions.Logging;

namespace PelneRex.Shared.Logging;

public interface IPelneRexLoggerProvider<out TLoggerOptions> : ILoggerProvider where TLoggerOptions : PelneRexLoggerOptions
{
    public bool IsEnabled(LogLevel logLevel);

    TLoggerOptions Settings { get; }
}
