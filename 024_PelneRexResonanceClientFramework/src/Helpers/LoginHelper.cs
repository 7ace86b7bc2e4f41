/*
 * Writes login trace entries to the client file logger, but only while the static
 * TraceLoggingEnabled flag is on. Each public method builds a text message: the start of an
 * authenticated or anonymous call, its completion, an exception's message, or free text. The start
 * and completion messages also get the session client ID when one is set. GetLogEntry then wraps
 * the result of GetFileLog in an entry with the category LOGINTRACE. GetFileLog gathers machine,
 * thread, process and correlation details into both an indented JSON string and plain fields.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Logging;
using PelneRex.Shared.Logging.Correlation;
using System;
using System.Diagnostics;
using System.Threading;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class LoginHelper
    {

        /// <summary>
        /// Process-wide switch read by every public method; it starts false, so nothing is written
        /// until a caller sets it.
        /// </summary>
        public static bool TraceLoggingEnabled
        {
            get;
            set;
        }

        public static void LogAuthenticationAPICall(string serverName, string username, string uri)
        {
            if (TraceLoggingEnabled)
            {
                var message = $"LOGINTRACE: URI: {uri}\\nServerName: {serverName}\\nUsername: {username}\\nStatus: Start\\nTime: {DateTime.UtcNow}";
                // A client ID of Guid.Empty means none is known, so the ClientID line is left out
                // rather than printed as zeros.
                if (ClientSession.ClientID != Guid.Empty)
                {
                    message += "\nClientID: " + ClientSession.ClientID;
                }
                var logEntry = GetLogEntry(message);

                ClientLoggerAccess.FileLogger.LogMessage(logEntry, null);
            }
        }

        public static void LogAnonymousAuthenticationAPICall(string serverName, string uri)
        {
            if (TraceLoggingEnabled)
            {
                var message = $"LOGINTRACE: URI: {uri}\\nServerName: {serverName}\\nStatus: Start\\nTime: {DateTime.UtcNow}";
                if (ClientSession.ClientID != Guid.Empty)
                {
                    message += "\nClientID: " + ClientSession.ClientID;
                }
                var logEntry = GetLogEntry(message);

                ClientLoggerAccess.FileLogger.LogMessage(logEntry, null);
            }
        }

        public static void LogAuthenticationAPICallComplete(string uri)
        {
            if (TraceLoggingEnabled)
            {
                var message = $"LOGINTRACE: URI: {uri}\\nStatus: Complete\\nTime: {DateTime.UtcNow}";
                if (ClientSession.ClientID != Guid.Empty)
                {
                    message += "\nClientID: " + ClientSession.ClientID;
                }
                var logEntry = GetLogEntry(message);

                ClientLoggerAccess.FileLogger.LogMessage(logEntry, null);
            }
        }

        public static void LogException(Exception exception)
        {
            if (TraceLoggingEnabled)
            {
                // Only the exception's Message text is logged, not its type or stack trace; the
                // exception is read only when tracing is on.
                var logEntry = GetLogEntry(exception.Message);

                ClientLoggerAccess.FileLogger.LogMessage(logEntry, null);
            }
        }

        public static void LogDetails(string message)
        {
            if (TraceLoggingEnabled)
            {
                var logEntry = GetLogEntry(message);

                ClientLoggerAccess.FileLogger.LogMessage(logEntry, null);
            }

        }

        private static NORTALIALogEntry GetLogEntry(string logMsg)
        {
            NORTALIALogEntry logEntry = new NORTALIALogEntry
            {
                Category = "LOGINTRACE",
                LogDetails = GetFileLog(logMsg)
            };
            return logEntry;
        }

        /// <summary>
        /// Builds the log record in two forms: a JSON document in FormattedMessage and the same
        /// details as separate Log fields.
        /// </summary>
        private static Log GetFileLog(string logMsg)
        {
            var content = new JObject
            {
                { "Message", logMsg }
            };

            // Read once so the JSON and the Log record carry the same client ID.
            var clientId = ClientDetails.ThreadClientID;
            content["ClientId"] = clientId;
            content["MachineName"] = ClientSession.ServerName;
            content["Severity"] = TraceEventType.Information.ToString();
            var currentThreadName = Thread.CurrentThread.Name;
            content["currentThreadName"] = currentThreadName;

            // The JSON omits a blank process name, but the Log fields below still use the value as
            // it is.
            var processName = AppSettingsConfig.ProcessName;
            if (!string.IsNullOrWhiteSpace(processName))
            {
                content["ProcessName"] = processName;
            }
            // The correlation ID is nullable and goes into the JSON only when it has a value.
            var correlationId = CorrelationIdContext.GetCorrelationId();
            if (correlationId.HasValue)
            {
                content["CorrelationID"] = correlationId;
            }

            // Message is cut to its first 1500 characters, so a 2000-character text keeps 1500
            // there while FormattedMessage holds it whole; a null message stays null because null
            // > 1500 is false.
            return new Log()
            {
                EventId = 0,
                ClientId = clientId,
                FormattedMessage = content.ToString(Newtonsoft.Json.Formatting.Indented),
                MachineName = ClientSession.ServerName,
                Message = logMsg?.Length > 1500 ? logMsg.Substring(0, 1500) : logMsg,
                ProcessId = String.Empty,
                Priority = 0,
                ProcessName = processName,
                Severity = TraceEventType.Information.ToString(),
                Timestamp = DateTime.UtcNow,
                Title = $"{processName} Logging",
                Win32ThreadId = Environment.CurrentManagedThreadId.ToString(),
                ThreadName = currentThreadName,
                AppDomainName = processName,
                CorrelationId = correlationId
            };
        }
    }
}
