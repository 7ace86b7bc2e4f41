/*
 * Static logging facade over a Microsoft.Extensions.Logging ILogger. Every overload funnels into
 * PostTrace. PostTrace wraps the text, category, visitor ID, exception and optional JSON into a
 * RealtimeLogMessage and logs it with RealtimeLogMessage.ParseLog as the formatter. Logger must be
 * assigned before anything is recorded; while it is null, each entry is dropped silently. Failures
 * during formatting or logging are caught inside each overload and written to
 * System.Diagnostics.Trace, not thrown to the caller.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Logging;
using System;
using System.Diagnostics;
using System.Text;
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.Web.Shared
{
    public static class TraceLogHelper
    {
        public static ILoggerFactory? LoggerFactory { get; set; }

        /// <summary>
        /// Shared by every method here. It must be set at startup, because a null value turns all
        /// tracing into a no-op.
        /// </summary>
        public static ILogger? Logger { get; set; }

        /// <summary>
        /// This overload does not format the message, so braces in the text are logged literally.
        /// </summary>
        public static void SendTraceInformation(string message,
                                                LogLevel level = LogLevel.Information,
                                                string? visitorID = null,
                                                RealtimeLogCategory category = RealtimeLogCategory.Shared)
        {
            try
            {
                PostTrace(message, level, visitorID, category);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// The message is formatted with string.Format. If "{0} {1}" is given only one argument,
        /// the FormatException is caught and the failure goes to Trace instead of the log.
        /// </summary>
        public static void SendTraceInformation(string message, params object[] args)
        {
            try
            {
                PostTrace(string.Format(message, args), LogLevel.Information);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// Always logs at Information level, under the category given.
        /// </summary>
        public static void SendTraceInformation(string message, RealtimeLogCategory category, params object[] args)
        {
            try
            {
                PostTrace(string.Format(message, args), LogLevel.Information, category: category);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// Named-argument callers pass level, then the visitor ID, then the format values. For
        /// example, three values fill {0} to {2}. No category is passed, so entries go under
        /// Shared.
        /// </summary>
        public static void SendTraceInformation(string message,
                                                LogLevel level,
                                                string? visitorID,
                                                params object?[] args)
        {
            try
            {
                PostTrace(string.Format(message, args), level, visitorID);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// The message with its one format argument, for callers that name it (arguments:).
        /// </summary>
        public static void SendTraceInformation(string message,
                                                LogLevel level,
                                                string? visitorID,
                                                object? arguments)
        {
            // Wrapping the value in a new array makes it exactly one format argument. Even an
            // array passed here fills only {0}, which then shows the array's type name.
            SendTraceInformation(message, level, visitorID, new object?[] { arguments });
        }

        /// <summary>
        /// This is the only formatted overload that takes both a level and a category.
        /// </summary>
        public static void SendTraceInformation(string message,
                                                LogLevel level,
                                                string? visitorID,
                                                RealtimeLogCategory category,
                                                params object?[] args)
        {
            try
            {
                PostTrace(string.Format(message, args), level, visitorID, category);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// The message is not formatted. The level defaults to Error but can be lowered, for
        /// example to Warning.
        /// </summary>
        public static void SendTraceError(string message,
                                          Exception exception,
                                          string? visitorID = null,
                                          LogLevel level = LogLevel.Error,
                                          RealtimeLogCategory category = RealtimeLogCategory.Shared)
        {
            try
            {
                if ( Logger is null )
                    return;

                PostTrace(message, level, visitorID, category, exception);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// The message is formatted with the args. The entry goes under the Shared category,
        /// because no category is passed.
        /// </summary>
        public static void SendTraceError(string message,
                                          Exception exception,
                                          string? visitorID,
                                          LogLevel level,
                                          params object?[] args)
        {
            try
            {
                if ( Logger is null )
                    return;

                PostTrace(string.Format(message, args), level, visitorID, exception: exception);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// Same as the message-first overload, except the level is fixed at Error and the exception
        /// comes first.
        /// </summary>
        public static void SendTraceError(Exception exception,
                                          string message,
                                          string? visitorID = null,
                                          RealtimeLogCategory category = RealtimeLogCategory.Shared)
        {
            try
            {
                if (Logger is null)
                    return;
                
                PostTrace(message, LogLevel.Error, visitorID, category, exception);
            }
            catch (Exception ex)
            {
                WriteToEventLog(ex, $"Error writing trace log, {ex.Message}");
            }
        }

        /// <summary>
        /// Whether verbose logging is enabled.
        /// </summary>
        public static bool IsVerbose
        {
            get
            {
                if ( Logger is null )
                    return false;

                // True only when the logger has Trace level enabled. Callers can check this before
                // building large verbose entries.
                return Logger.IsEnabled(LogLevel.Trace);
            }
        } // IsVerbose


        public static void SendVerboseEntry(string? id,
                                            string type,
                                            string? deviceID,
                                            string entry,
                                            RealtimeLogCategory category = RealtimeLogCategory.Shared)
        {
            // Add the timestamp and thread details
            try
            {
                if (Logger is null)
                    return;

                // Builds a text block: a starred timestamp line, then "Entry type", "ID",
                // optionally "Device ID", then "Entry:" followed by the raw entry.
                var sb = new StringBuilder(256);
                sb.AppendFormat("************ {0} ************", GetTimestamp()).AppendLine();
                sb.AppendFormat("Entry type : {0}", type).AppendLine();
                sb.AppendFormat("ID         : {0}", id).AppendLine();
                // A null or whitespace device ID leaves that line out entirely.
                if (!string.IsNullOrWhiteSpace(deviceID))
                {
                    sb.AppendFormat("Device ID  : {0}", deviceID).AppendLine();
                }

                sb.AppendLine("Entry:");

                sb.AppendLine(entry);

                // Logged at Trace level, so it appears only when IsVerbose is true.
                PostTrace(sb.ToString(), LogLevel.Trace, category: category);
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(TraceLogHelper).FullName + "." + nameof(SendVerboseEntry) + Environment.NewLine + ex);
            }
        } // SendVerboseEntry


        public static void SendVerboseJSON(string entityType,
                                           string jsonEntry,
                                           string? visitorID = null,
                                           RealtimeLogCategory category = RealtimeLogCategory.Shared)
        {
            try
            {
                if (Logger is null)
                    return;

                try
                {
                    // JObject.Parse accepts only a JSON object. Invalid text, or an array such as
                    // "[1]", throws and falls back to the plain text entry below.
                    var jLog = JObject.Parse(jsonEntry);
                    PostTrace(entityType, LogLevel.Trace, category: category, verboseEntry: jLog);
                }
                catch (Exception)
                {
                    // The visitor ID is used as the entry ID. The device ID is empty, so no Device
                    // ID line is written.
                    SendVerboseEntry(visitorID, entityType, string.Empty, jsonEntry, category);
                }

            }
            catch (Exception ex)
            {
                // The Trace message names SendVerboseEntry even though the failure came from this
                // method.
                Trace.TraceError(typeof(TraceLogHelper).FullName + "." + nameof(SendVerboseEntry) + Environment.NewLine + ex);
            }
        } // SendVerboseJSON



        public static void SendVerboseJSON(string entityType,
                                           JObject jLog,
                                           string? visitorID = null,
                                           RealtimeLogCategory category = RealtimeLogCategory.Shared)
        {
            try
            {
                if (Logger is null)
                    return;

                // The JObject travels as MessageJson, and entityType is used as the message text.
                PostTrace(entityType, LogLevel.Trace, category: category, verboseEntry: jLog);
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(TraceLogHelper).FullName + "." + nameof(SendVerboseEntry) + Environment.NewLine + ex);
            }
        } // SendVerboseJSON

        private static void PostTrace(
            string message, 
            LogLevel level, 
            string? visitorID = null, 
            RealtimeLogCategory category = RealtimeLogCategory.Shared, 
            Exception? exception = null,
            JObject? verboseEntry = null)
        {
            // Repeats the null check, so callers without their own check, such as
            // SendTraceInformation, drop entries while Logger is unset.
            if (Logger == null) return;

            var logEntry = new RealtimeLogMessage
            {
                Message = message,
                RealtimeCategory = category,
                VisitorID = visitorID,
                Error = exception,
                MessageJson = verboseEntry    
            };

            // The event ID is always 0. The exception is passed both inside the state and as the
            // logger's exception argument.
            Logger?.Log(logLevel: level,
                    eventId: 0,
                    state: logEntry,
                    exception: exception,
                    formatter: RealtimeLogMessage.ParseLog);
        }
        
        private static string GetTimestamp()
        {
            // Local time with a colon before the milliseconds, for example 14:05:09:123, followed
            // by the managed thread ID in brackets.
            return $"{DateTime.Now:yyyy-MM-dd HH:mm:ss:fff}  [{Environment.CurrentManagedThreadId}]";
        }

        private static void WriteToEventLog(Exception ex, string methodName)
        {
            try
            {
                // The second parameter holds the caller's message text, not a method name. Any
                // failure writing to Trace is swallowed.
                Trace.TraceError("{0}. {1}", methodName, ex.Message);
            }
            catch (Exception)
            { }
        }
    } // class TraceLogHelper
}
