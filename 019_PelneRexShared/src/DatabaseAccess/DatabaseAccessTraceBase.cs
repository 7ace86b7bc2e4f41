/*
 * Records query executions into an optional SQLTraceLog. AddTraceLogEntry writes completed entries
 * and AddErrorTraceLogEntry writes failed ones, while StartTraceLogTimer and StopTraceLogTimer
 * bracket a running query. Every method does nothing when TraceLog is null and swallows any
 * exception, so tracing can never make a database call fail. Entries are stamped with the Context
 * property unless a caller passes its own context.
 */
using System;

namespace PelneRex.Shared.DatabaseAccess
{
    /// <summary>
    /// Adds execution tracing capabilities to the <see cref="DatabaseAccessBase">DatabaseAccessBase</see> class.
    /// </summary>
    /// <seealso cref="DatabaseAccessBase"/>
    /// <seealso cref="SQLTraceLog"/>
    /// <seealso cref="SQLTraceEntry"/>
    public abstract class DatabaseAccessTraceBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected DatabaseAccessTraceBase()
        {
            // Default is enabled as off could mean tests that rely on traces not being available would fail
            IsTracingEnabled = true;
        }

        /// <summary>
        /// If set to true the execution trace functionality will be enabled.
        /// </summary>
        public bool IsTracingEnabled { get; set; }

        /// <summary>
        /// Set the trace log to add queries and their results to.
        /// </summary>
        /// <remarks>Clients set this property to get a trace of queries executed through this database access instance.</remarks>
        public SQLTraceLog TraceLog { get; set; }

        /// <summary>
        /// Context value attached to every trace log entry written by this database access instance.
        /// </summary>
        public string Context { get; set; }

        /// <summary>
        /// Logs the fired SQL query with startDate, endDate, and the result.
        /// </summary>
        /// <param name="startDate">When the SQL query started.</param>
        /// <param name="endDate">When the SQL query finished.</param>
        /// <param name="query">The SQL query that was fired.</param>
        /// <param name="result">The result of the query.</param>
        protected void AddTraceLogEntry(DateTime startDate, DateTime endDate, string query, string result)
        {
            // Delegates with flushImmediately false and with the instance's Context.
            AddTraceLogEntry(startDate, endDate, query, result, false, Context);
        }

        /// <summary>
        /// Logs the fired SQL query with startDate, endDate and result and immediately flushes the log entry to persistent storage.
        /// </summary>
        /// <param name="startDate">When the SQL query started.</param>
        /// <param name="endDate">When the SQL query finished.</param>
        /// <param name="query">The SQL query that was fired.</param>
        /// <param name="result">The result of the query.</param>
        /// <param name="flushImmediately">If set to true the log entry is immediately flushed to persistent storage by the log writer.</param>
        protected void AddTraceLogEntry(DateTime startDate, DateTime endDate, string query, string result, bool flushImmediately)
        {
            // Same as the shorter overload, but lets the caller force an immediate flush, as the
            // SQL Server retry handler does.
            AddTraceLogEntry(startDate, endDate, query, result, flushImmediately, Context);
        }

        /// <summary>
        /// Logs the fired SQL query with startDate, endDate, result and a context identifier.
        /// </summary>
        /// <param name="startDate">When the SQL query started.</param>
        /// <param name="endDate">When the SQL query finished.</param>
        /// <param name="query">The SQL query that was fired.</param>
        /// <param name="result">The result of the query.</param>
        /// <param name="flushImmediately">If set to true the log entry is immediately flushed to persistent storage by the log writer.</param>
        /// <param name="context">The context value to attach to the log entry.</param>
        protected void AddTraceLogEntry(DateTime startDate, DateTime endDate, string query, string result, bool flushImmediately, string context)
        {
            // All the work sits inside try so that a failing trace log never reaches the query
            // code.
            try
            {
                // With no trace log assigned, nothing is recorded for this instance.
                if (TraceLog == null) return;

                // Duration is the span in seconds, e.g. a start of 10:00:00 and an end of
                // 10:00:02.5 give 2.5; an end before the start gives a negative value. Status is
                // always Completed on this path.
                TraceLog.Add(new SQLTraceEntry
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    SQL = query,
                    Duration = endDate.Subtract(startDate).TotalSeconds,
                    Status = "Completed",
                    Result = result,
                    Context = context
                }, flushImmediately);
            }
            catch (Exception)
            {
                // no trace
            }
        }

        /// <summary>
        /// Logs the fired SQL query with startDate, endDate and an error message.
        /// </summary>
        /// <param name="startDate">When the SQL query started.</param>
        /// <param name="endDate">When the SQL query finished.</param>
        /// <param name="query">The SQL query that was fired.</param>
        /// <param name="errorMessage">Message that describes the error reported by the SQL execution.</param>
        protected void AddErrorTraceLogEntry(DateTime startDate, DateTime endDate, string query, string errorMessage)
        {
            // Errors from the trace log are discarded here, as in the other trace methods.
            try
            {
                if (TraceLog == null) return;

                // Failed entries carry ErrorMessage instead of Result, always use the instance's
                // Context and go through the Add overload that takes no flush flag.
                TraceLog.Add(new SQLTraceEntry
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    SQL = query,
                    Duration = endDate.Subtract(startDate).TotalSeconds,
                    Status = "Failed",
                    ErrorMessage = errorMessage,
                    Context = Context
                });
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Logs a trace entry when the sql query is started, used along with <see cref="StopTraceLogTimer" />
        /// </summary>
        /// <param name="startDate">When the SQL query started.</param>
        /// <param name="query">The SQL query that was started.</param>
        protected void StartTraceLogTimer(DateTime startDate, string query)
        {
            // Opens the entry for a running query; pair every call with StopTraceLogTimer once the
            // query ends.
            try
            {
                if (TraceLog == null) return;
                // EndDate and Duration come from DateTime.UtcNow at this call, read twice.
                // DateTime.Subtract ignores Kind, so startDate should be UTC; a local start time
                // would skew Duration by the local offset. The entry starts as Executing with an
                // empty Result.
                TraceLog.StartQueryTimer(new SQLTraceEntry
                {
                    StartDate = startDate,
                    EndDate = DateTime.UtcNow,
                    SQL = query,
                    Duration = DateTime.UtcNow.Subtract(startDate).TotalSeconds,
                    Status = "Executing",
                    Result = "",
                    Context = Context
                });
            }
            catch (Exception)
            {       // no trace
            }
        }

        /// <summary>
        /// Logs a trace entry when the sql query has completed, used after a <see cref="StartTraceLogTimer"/>
        /// </summary>		
        protected void StopTraceLogTimer()
        {
            // Belongs after a StartTraceLogTimer call; it adds no entry itself and only calls
            // DisableLogTimer on the trace log.
            try
            {
                if (TraceLog == null) return;

                TraceLog.DisableLogTimer();
            }
            catch (Exception)
            {
                // no trace
            }
        }
    }
}
