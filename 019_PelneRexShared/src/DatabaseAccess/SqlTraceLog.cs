/*
 * Collects timing records of SQL queries in memory and writes them in batches to the client audit
 * database. A one-shot timer logs a query on its own once it has run longer than LongQueryLimit
 * seconds. Callers hand the running query to StartQueryTimer, then pass the finished entry to Add.
 * Add stops the timer and flushes when the buffer is older than the threshold or when a flush is
 * forced. Flush takes a snapshot of the buffer under its lock, clears it, and saves each entry
 * separately.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.ClientAudit;
using PelneRex.Shared.Globalization;
using Timer = System.Timers.Timer;

namespace PelneRex.Shared.DatabaseAccess
{
    [Serializable]
    public class SQLTraceEntry
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public double Duration { get; set; }
        public string SQL { get; set; }
        public string Status { get; set; }
        public string Result { get; set; }
        public string ErrorMessage { get; set; }
        public string Context { get; set; }
    }

    [Serializable]
    public class SQLTraceLog
    {
        private readonly string _connectionString;
        private DateTime _lastFlush { get; set; }
        /// <summary>
        /// Excluded from serialization, so a deserialized log has no timer and StartQueryTimer
        /// creates a new one.
        /// </summary>
        [NonSerialized]
        private Timer _logTimer;
        private SQLTraceEntry _currentQuery;

        public SQLTraceLog(string connectionString)
        {
            _connectionString = connectionString;
            _lastFlush = System.DateTime.Now;
            TraceEntries = new List<SQLTraceEntry>();
        }

        public Guid FileID { get; set; }
        public string FileName { get; set; }
        public Guid ActivityID { get; set; }
        public string Name { get; set; }
        public int WorkflowAssociationInstanceID { get; set; }
        public string ExecutionType { get; set; }
        public int LongQueryLimit { get; set; }

        private List<SQLTraceEntry> TraceEntries { get; set; }

        /// <summary>
        /// Only one query is watched at a time, and a new call replaces the previous one.
        /// </summary>
        public void StartQueryTimer(SQLTraceEntry query)
        {
            _currentQuery = query;
            // A LongQueryLimit of 0 or less turns the watchdog off. The first call creates a
            // non-repeating timer, and later calls toggle Enabled to restart its countdown from
            // the full interval.
            if (LongQueryLimit > 0)
            {
                if (_logTimer == null)
                {
                    _logTimer = new Timer()
                    {
                        AutoReset = false,
                        Enabled = true,
                        Interval = LongQueryLimit * 1000
                    };
                    _logTimer.Elapsed += _logTimer_Elapsed;
                }
                else
                {
                    _logTimer.Enabled = false;
                    _logTimer.Enabled = true;
                }
            }
        }

        private void _logTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_currentQuery != null)
                {
                    // Duration is the gap to UtcNow in seconds, so it is correct only when
                    // StartDate was set in UTC.
                    _currentQuery.EndDate = DateTime.UtcNow;
                    _currentQuery.Duration = _currentQuery.EndDate.Subtract(_currentQuery.StartDate).TotalSeconds;
                    _currentQuery.Status = Globalization.Shared.LongRunningQuery;
                    _currentQuery.ErrorMessage = string.Format(Globalization.Shared.QueryIsStillRunningAndItHasExceededLongRunningQueryConfigurationLimitOfSeconds, LongQueryLimit);
                    // Forces a flush so the long-running record reaches the database while the
                    // query is still going.
                    Add(_currentQuery, true);
                }
            }
            catch (Exception)
            {
                //NOTE: We will ignore exception here as it will be very bad if it causes and Unhandled exception within the timer event
            }
            finally
            {
                // Stops the one-shot timer even when logging failed.
                _logTimer.Enabled = false;
            }
        }

        public void Add(SQLTraceEntry traceEntry)
        {
            this.Add(traceEntry, false);
        }

        public void Add(SQLTraceEntry traceEntry, bool flushImmediately)
        {
            try
            {
                if (_logTimer != null)
                {
                    // A finished query stops the watchdog, so a query is logged as long-running
                    // only if it has not completed within the limit.
                    _logTimer.Enabled = false;
                }

                lock (TraceEntries)
                {
                    TraceEntries.Add(traceEntry);
                }
                // Example: LongQueryLimit 30 flushes once more than 30 s have passed since the
                // last flush. A limit of 0, or of 60 and above, keeps the 60 s default.
                int flushThreshold = 60;
                if ((LongQueryLimit > 0) && (LongQueryLimit < 60))
                {
                    flushThreshold = LongQueryLimit;
                }
                // Any error here, including one thrown by Flush, is swallowed, so a failed write
                // never reaches the caller of Add.
                if (flushImmediately || System.DateTime.Now.Subtract(_lastFlush).TotalSeconds > flushThreshold)
                {
                    Flush();
                }
            }
            catch (Exception)
            {
            }
        }

        public void DisableLogTimer()
        {
            try
            {
                if (_logTimer != null)
                {
                    _logTimer.Enabled = false;
                }
            }
            catch (Exception)
            {
            }

        }
        public void Flush()
        {
            try
            {
                if (_logTimer != null)
                {
                    _logTimer.Enabled = false;
                }

                List<SQLTraceEntry> tmp;

                lock (TraceEntries)
                {
                    // Copying and clearing under the lock lets queries keep being added while the
                    // slow database writes run. Entries that fail to save are not put back.
                    tmp = new List<SQLTraceEntry>(TraceEntries);
                    TraceEntries.Clear();
                    _lastFlush = System.DateTime.Now;
                }

                // An empty buffer returns before any database context is opened.
                if (tmp.Count == 0)
                {
                    return;
                }

                using (var dbContext = _connectionString.GetClientAuditContext())
                {
                    // Name is normalized on the object itself: null becomes empty, and anything
                    // over 100 characters is cut to 100.
                    if (string.IsNullOrEmpty(Name))
                    {
                        Name = "";
                    }
                    else if ((!string.IsNullOrEmpty(Name)) && (Name.Length > 100))
                    {
                        Name = Name.Substring(0, 100);
                    }

                    foreach (var entry in tmp)
                    {
                        string res = entry.Result;
                        // A Result longer than 100 characters is dropped rather than truncated,
                        // unlike Context, which is cut to 100.
                        if ((res != null) && (res.Length > 100))
                        {
                            res = null;
                        }
                        dbContext.SqlTraceLog.Add(new SqlTraceLog()
                        {
                            ActivtyId = ActivityID,
                            ExecutionType = ExecutionType,
                            FileId = FileID,
                            FileName = FileName,
                            Name = Name,
                            WorkflowAssociationInstanceId = WorkflowAssociationInstanceID,
                            Duration = (int)Math.Round(entry.Duration),
                            StartDate = entry.StartDate,
                            EndDate = entry.EndDate,
                            QueryString = entry.SQL,
                            Result = res,
                            Status = entry.Status,
                            ErrorMessage = entry.ErrorMessage,
                            Context = entry.Context?.Length > 100 ? entry.Context.Substring(0, 100) : entry.Context
                        });

                        dbContext.SaveChanges(); // Needs to be saved one by one because of cross schema insert issue in Entity Framework using transactions
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are handled and rethrown. Add swallows them, but direct callers of Flush
                // receive them.
                ex.HandleException(); throw;
            }
        }
        /// <summary>
        /// Discards buffered entries without writing them and restarts the flush interval. Errors
        /// are handled but not rethrown.
        /// </summary>
        public void Clear()
        {
            try
            {
                if (_logTimer != null)
                {
                    _logTimer.Enabled = false;
                }

                lock (TraceEntries)
                {
                    TraceEntries.Clear();
                    _lastFlush = System.DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }
    }

}
