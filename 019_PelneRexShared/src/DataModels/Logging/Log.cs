/*
 * Holds one row of the Log table as LoggingContext maps it. Every column is a plain settable
 * property, and ClientId and CorrelationId are nullable, so an entry need not carry a client or a
 * correlation.
 */
using System;

namespace PelneRex.Shared.DataModels.Logging
{
    /// <summary>
    /// One entry of the system log (table Log).
    /// </summary>
    public class Log
    {
        public long LogId { get; set; }
        public int EventId { get; set; }
        public int Priority { get; set; }
        public string Severity { get; set; }
        public string Title { get; set; }
        public DateTime Timestamp { get; set; }
        public string MachineName { get; set; }
        public string AppDomainName { get; set; }
        public string ProcessId { get; set; }
        public string ProcessName { get; set; }
        public string ThreadName { get; set; }
        public string Win32ThreadId { get; set; }
        public string Message { get; set; }
        public string FormattedMessage { get; set; }
        public Guid? ClientId { get; set; }
        public Guid? CorrelationId { get; set; }
    }
}
