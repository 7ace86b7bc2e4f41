/*
 * Tracks one repeated error type for QueueInstanceBase.LogError. For example, a first report 65
 * minutes before the last gives a LogDuration over 60 minutes, which makes LogError report the
 * error and stop tracking it.
 */
using System;

namespace PelneRex.Resonance.Web.Shared.Queues
{
    internal class QueueInstanceErrorLog
    {
        public QueueInstanceErrorLog()
        {
            ErrorFirstReported = DateTime.Now;
        }

        public int ErrorCount { get; set; }
        public DateTime ErrorFirstReported { get; set; }
        public DateTime LastErrorReported { get; set; }
        public TimeSpan LogDuration
        {
            get
            {
                return LastErrorReported.Subtract(ErrorFirstReported);
            }
        }
    }
}
