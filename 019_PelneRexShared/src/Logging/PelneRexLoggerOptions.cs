/*
 * Defines the level thresholds shared by the logger providers, plus an Enabled flag and an
 * abstract validity check for external loggers.
 */
using Microsoft.Extensions.Logging;

namespace PelneRex.Shared.Logging
{
    public class PelneRexLoggerOptions
    {
        public LogLevel LogLevel { get; set; } = LogLevel.Information;

        public LogLevel NORTALIATrace { get; set; } = LogLevel.Error;

        public LogLevel NORTALIAError { get; set; } = LogLevel.Information;
    }

    public abstract class PelneRexExternalLoggerOptions : PelneRexLoggerOptions
    {
        public abstract bool IsValid();

        /// <summary>
        /// Defaults to false, so an external logger stays off unless configuration sets it. It is
        /// checked separately from IsValid.
        /// </summary>
        public bool Enabled { get; set; }

    }
}
