/*
 * Sleeps between attempts using exponential back-off with random jitter, for exceptions whose
 * message matches a retryable code. The caller passes its own retry counter by reference to Retry.
 * Retry checks CanRetry, takes the delay for the current count, lets PostRetry advance the
 * counter, logs, and then blocks the thread. Enumerate builds the delay schedule once and keeps it
 * in _jitterBackOffs, and it is rebuilt whenever the count is zero. Subclasses supply ErrorCodes
 * and may change MaxRetryAttempts or PostRetry.
 */
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PelneRex.Shared.DatabaseAccess
{
    public class ExponentialBackOffRetry : IDatabaseAccessRetry
    {
        const int SecondConstant = 1000;
        public virtual int MaxRetryAttempts { get { return 20; } }
        public Action<Exception, int> Logger { get; set; }
        public void Retry(Exception error, ref int reTries, string query)
        {
            if (CanRetry(error, reTries))
            {
                // The delay is read with the count before PostRetry increments it, so the first
                // retry (reTries 0) uses the first entry of the schedule.
                int delay = GetRetryDelayByRetries(reTries);
                PostRetry(error, ref reTries, query);
                Logger?.Invoke(error, reTries);
                System.Threading.Thread.Sleep(delay);

            }
            else
            {
                // Rethrows when the message is not listed or the attempt limit is reached. With
                // the empty default ErrorCodes, every error ends up here.
                throw error;
            }
        }
        protected virtual void PostRetry(Exception error, ref int reTries, string query)
        {
            reTries++;
        }
        public virtual string[] ErrorCodes { get { return Array.Empty<string>(); } }
        protected virtual bool CanRetry(Exception exception, int reTries)
        {
            // Compares the whole exception message text against the listed codes, not an error
            // number.
            return ErrorCodes.Contains(exception.Message) && reTries < MaxRetryAttempts;
        }
        private IEnumerable<TimeSpan> _jitterBackOffs = new List<TimeSpan>();

        private int GetRetryDelayByRetries(int retries, int maxBackOff = 64, int startingDelay = 1)
        {
            try
            {
                int maxBackOffMillis = maxBackOff * SecondConstant;

                //Clear and regenerate the squence of backoffs each time that we have an error to retry or when we are resetting the number of retries
                if (retries == 0 || _jitterBackOffs.Any() == false)
                {
                    _jitterBackOffs = Enumerate(startingDelay, maxBackOff);
                }
                // Example with the defaults: the schedule is about 1, 2, 4, 8, 16 and 32 seconds,
                // each plus 1 to 999 ms of jitter, then a capped 64000 ms. Retries 0 to 6 index
                // into it, and any count from 7 up gets 64000 ms.
                var jitter = _jitterBackOffs.ToArray();
                if (retries >= jitter.Length)
                {
                    return maxBackOffMillis;
                }
                return Convert.ToInt32(jitter[retries].TotalMilliseconds);
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }

        }
        private protected IEnumerable<TimeSpan> Enumerate(int startingDelay, int maxBackOff = 64)
        {
            try
            {
                var totalDelay = new List<TimeSpan>();
                int maxBackOffMillis = maxBackOff * SecondConstant;

                bool maxedOut = false;
                while (!maxedOut)
                {
                    TimeSpan nextDelay = GetDelayTimeSpan(startingDelay, maxBackOffMillis);

                    if (startingDelay <= maxBackOff)
                    {
                        startingDelay = startingDelay * 2; //going exponential !
                    }


                    totalDelay.Add(nextDelay);
                    // The loop ends on the first delay that reaches the cap, and because of the
                    // Math.Min that delay equals maxBackOffMillis, so the last entry always holds
                    // the cap.
                    if (nextDelay.TotalMilliseconds >= maxBackOffMillis)
                    {
                        //stop working we reached the max allowed backoff
                        maxedOut = true;
                    }
                }

                return totalDelay.AsEnumerable();
            }
            catch (Exception ex)
            {
                ex.HandleException(); throw;
            }

        }
        private protected TimeSpan GetDelayTimeSpan(int baseWaitTime, int maxBackOffMillis)
        {
            try
            {
                // A new Random seeded from a fresh Guid on each call gives 1 to 999 ms of jitter
                // per entry.
                int rndMillis = new Random(Guid.NewGuid().GetHashCode()).Next(1, SecondConstant);
                // Example: baseWaitTime 8 gives 8000 ms plus jitter, cut down to maxBackOffMillis
                // if that is lower.
                int backOffMillis = Math.Min((baseWaitTime * SecondConstant) + rndMillis, maxBackOffMillis);
                return TimeSpan.FromMilliseconds(backOffMillis);
            }
            catch (Exception ex)
            {
                ex.HandleException();throw;
            }


        }




    }
}
