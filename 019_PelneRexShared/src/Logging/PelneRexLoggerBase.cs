using Microsoft.Extensions.Logging;
using PelneRex.Shared.DataModels.Logging;

namespace PelneRex.Shared.Logging
{
    /// <summary>
    /// A logger of one category that turns each entry into a log record and hands it to
    /// <see cref="LogJsonMessage"/>. Entries written by <see cref="LoggerHelper"/> carry their record
    /// (<see cref="NORTALIALogEntry"/>); any other entry gets one built from its formatted text.
    /// </summary>
    public abstract class PelneRexLoggerBase<TLoggerOptions> : ILogger
        where TLoggerOptions : PelneRexLoggerOptions
    {
        protected PelneRexLoggerBase()
        {
        }

        protected PelneRexLoggerBase(IPelneRexLoggerProvider<TLoggerOptions> provider, string category)
        {
            Provider = provider;
            Category = category;
        }

        protected PelneRexLoggerBase(string name)
        {
            Category = name;
        }

        public IPelneRexLoggerProvider<TLoggerOptions> Provider { get; set; }

        public string Category { get; set; }

        /// <summary>
        /// Whether the settings this logger writes with are present and valid.
        /// </summary>
        public abstract bool IsConfigurationEnabled();

        public abstract void LogJsonMessage(Log logJson);

        public IDisposable? BeginScope<TState>(TState state) where TState : notnull
        {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            return Provider != null && Provider.IsEnabled(logLevel) && IsConfigurationEnabled();
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (!IsEnabled(logLevel))
            {
                return;
            }

            if (state is NORTALIALogEntry entry)
            {
                LogJsonMessage(entry.LogDetails);
                return;
            }

            var message = formatter != null ? formatter(state, exception) : state?.ToString();
            var json = exception == null ? null : LoggerHelper.ToJSON(exception, true);
            LogJsonMessage(LoggerHelper.GetDbLog(message, json, LoggerHelper.ToTraceEventType(logLevel)));
        }
    }
}
