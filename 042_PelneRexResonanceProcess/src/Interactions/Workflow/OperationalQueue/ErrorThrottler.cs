using System;
using System.Collections.Concurrent;

namespace PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue
{
    /// <summary>
    /// Used to throttle already logged errors and ensures errors don't get rampaged
    /// through the queue listener endpoint logs.
    /// </summary>
    public static class ErrorThrottler
    {
        private static ConcurrentDictionary<Guid, DateTime>? _errorTimestamps;
        

        /// <summary>
        /// Returns true when this error may be logged: at most once per 60 seconds per error ID,
        /// and always when the check itself throws.
        /// </summary>
        public static bool CanLogError(Guid errorID)
        {
            try
            {

                //Create the error dictionary if its never been created before
                if (_errorTimestamps == null)
                {
                    // The dictionary is created lazily without a lock, so two first callers may
                    // each create one and one set of timestamps can be dropped.
                    _errorTimestamps = new ConcurrentDictionary<Guid, DateTime>();
                }

                if (_errorTimestamps.TryGetValue(errorID, out DateTime lastError))
                {
                    // Local time is used for both storing and comparing, so a clock change can
                    // shorten or lengthen the quiet period.
                    if (DateTime.Now.Subtract(lastError).TotalSeconds < 60)
                    {
                        return false;
                    }
                }

                // Only reached when the error is new or its last entry is at least 60 seconds old,
                // so suppressed calls never push the window forward.
                _errorTimestamps.AddOrUpdate(errorID, DateTime.Now, (k, v) => DateTime.Now);

                return true;
            }
            catch (Exception)
            {
                // A failure in the throttle falls back to logging rather than hiding the error.
                return true;
            }
        }
    }
}
