/*
 * Records an unhandled exception as a critical "Client Crash" log entry. The entry is written to
 * the local file logger first and then, when the client session has a server name, sent to the
 * operations API with a bounded wait. A static slot holds the last exception seen, so the same
 * instance reported twice in a row is written only once.
 */
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.ClientFramework.Helpers;

public static class CrashLogHelper
{
    /// <summary>
    /// Wait returns after this span even if the server call has not finished; that call is then
    /// left running on its own.
    /// </summary>
    private static readonly TimeSpan ServerLogTimeout = TimeSpan.FromSeconds(3);
    private static Exception? _lastLoggedException;

    public static void LogUnhandledException(Exception? exception, string source)
    {
        try
        {
            // Suppress a back-to-back repeat of the same exception instance.
            var lastLoggedException = Interlocked.Exchange(ref _lastLoggedException, exception);
            // Only non-null instances are deduplicated; a null exception is always logged and also
            // clears the slot, so a following exception cannot be suppressed by it.
            if (exception != null && ReferenceEquals(exception, lastLoggedException))
            {
                return;
            }

            var summary = exception == null
                ? $"{source}: an unhandled exception occurred but no exception details were provided"
                : $"{source}: {exception.GetType().FullName}: {exception.Message}";
            var logEntry = new NORTALIALogEntry
            {
                Category = "Client Crash",
                LogDetails = LoggerHelper.GetDbLog(
                    summary,
                    exception == null ? null : LoggerHelper.ToJSON(exception, true),
                    TraceEventType.Critical),
            };

            ClientLoggerAccess.FileLogger.LogMessageImmediate(logEntry);

            if (!String.IsNullOrWhiteSpace(ClientSession.ServerName))
            {
                // Run on a background thread and wait no longer than the timeout.
                Task.Run(() => OperationsAPIService.AddLogEntry(logEntry)).Wait(ServerLogTimeout);
            }
        }
        catch
        {
            // Logging a crash must never throw.
        }
    }
}
