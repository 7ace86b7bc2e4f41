/*
 * Limits calls to once per Pacific-time calendar day for each id. It keeps a process-wide
 * dictionary of first-recorded call times, locked on that dictionary for every access. Callers ask
 * CanPerformCall before calling and record the call with AddCallLog afterwards.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
    public static class GoogleAnalyticsAPICallChecker
    {
        private static readonly Dictionary<String, DateTime> CallLog = new Dictionary<String, DateTime>();
        
        public static Boolean CanPerformCall(String id)
        {
            lock (CallLog)
            {
                if (!CallLog.ContainsKey(id))
                {
                    return true;
                }

                var lastCallDate = CallLog[id];

                // Day boundaries are taken in Pacific time, not the server's local zone.
                var lastCallTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time");
                var today = TimeZoneInfo.ConvertTime(DateTime.Now, lastCallTimeZoneInfo);
                var lastCallDatePacific = TimeZoneInfo.ConvertTime(lastCallDate, lastCallTimeZoneInfo);

                var existingCallDay = lastCallDatePacific.Date;
                var todayDay = today.Date;

                // A stored call at 23:30 Pacific on one day blocks until 00:00 Pacific the next
                // day. A stored time later than now also blocks.
                if (todayDay <= existingCallDay)
                {
                    return false;
                }

                // The stale entry is removed here because AddCallLog never overwrites an entry, so
                // the next recorded call can store a fresh time.
                CallLog.Remove(id);
                return true;
            }
        }

        public static void AddCallLog(String id)
        {
            lock (CallLog)
            {
                if (!CallLog.ContainsKey(id))
                {
                    CallLog.Add(id, DateTime.Now);
                }
            }
        }
    }

}
