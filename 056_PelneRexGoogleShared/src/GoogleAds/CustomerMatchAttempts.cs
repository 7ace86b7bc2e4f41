/*
 * Delivers Customer Match descriptor files to a Google Ads account and reports how far the
 * delivery got. CustomerMatchUploadRun calls CustomerMatchJobSession.Attempt repeatedly. Each
 * attempt takes pending descriptors from a queue in batches, passes each one to the caller's stage
 * delegate against a single offline user data job, and marks it staged. It then runs the job and
 * deletes the staged files. Between rejected attempts the run sleeps for a backoff delay, and it
 * stops as paused when the caller's continuation check returns false. Once the retry budget is
 * spent, it makes a few more tries at submitting what is already staged, and the result is
 * summarised in a CustomerMatchUploadOutcome.
 */
using System;
using System.Linq;

namespace PelneRex.Google.Shared.GoogleAds
{
    /// <summary>
    /// One Customer Match delivery to one Google Ads account: stage descriptor files into detached jobs and finish the
    /// job that holds them.
    /// </summary>
    public sealed class CustomerMatchJobSession
    {
        /// <summary>
        /// Largest number of descriptors taken from one queue listing. Attempt keeps listing until
        /// the queue returns none, so this limits one pass, not the size of one job.
        /// </summary>
        public const int BatchLimit = 1000;

        private readonly IGoogleAdsConnection _connection;
        private readonly ChannelGoogleAdsCustomerMatch _channel;
        private readonly ICustomerMatchDescriptorQueue _queue;
        private readonly string _userListResourceName;

        public CustomerMatchJobSession(
            IGoogleAdsConnection connection,
            ChannelGoogleAdsCustomerMatch channel,
            ICustomerMatchDescriptorQueue queue,
            string userListResourceName)
        {
            _connection = connection;
            _channel = channel;
            _queue = queue;
            _userListResourceName = userListResourceName;

            // A previous run that stopped part way through leaves descriptors marked as staged. Nothing has been sent for
            // them yet, so they are returned to the pending queue and staged again rather than treated as complete.
            foreach (var stranded in _queue.Staged())
            {
                _queue.Unstage(stranded);
            }
        }

        /// <summary>
        /// Set when the first descriptor needs a job and kept across rejected attempts, so a later
        /// attempt adds to the same job. Only a successful Submit clears it.
        /// </summary>
        public string? JobResourceName { get; private set; }

        /// <summary>
        /// Sum of the counts returned by the stage delegate since the last submit, not a count of
        /// files. Submit runs the job only when this is above zero.
        /// </summary>
        public int StagedCount { get; private set; }

        public int SubmittedCount { get; private set; }

        public Exception? LastError { get; private set; }

        /// <summary>
        /// Reset at the start of each Attempt. Execute reads it to tell an attempt that staged
        /// something from one that made no progress.
        /// </summary>
        public int LastAttemptStagedDescriptors { get; private set; }

        /// <summary>
        /// Creates a detached job, adds every pending descriptor to it, and submits it.
        /// Returns <see cref="CustomerMatchAttemptResult.Rejected"/> when any step fails, leaving the descriptors
        /// that were not staged untouched so a later attempt can stage them.
        /// </summary>
        public CustomerMatchAttemptResult Attempt(StageCustomerMatchDescriptor stage)
        {
            LastAttemptStagedDescriptors = 0;

            try
            {
                var pending = _queue.Pending(BatchLimit);
                // Each staged file is renamed, so every fresh listing returns only descriptors not
                // yet handled. The loop ends when a listing comes back empty.
                while (pending.Count > 0)
                {
                    // A job left open by an earlier rejected attempt is reused here rather than
                    // replaced.
                    if (string.IsNullOrWhiteSpace(JobResourceName))
                    {
                        JobResourceName = _connection.CreateOfflineUserDataJob(_userListResourceName, out var requestId);
                    }

                    for (var i = 0; i < pending.Count; i++)
                    {
                        // The delegate gets the job, the descriptor, its one-based position and
                        // the batch size (for example 3 of 1000), and returns how many members it
                        // added. If it throws, the descriptor is still pending and the catch below
                        // records the error.
                        var staged = stage(JobResourceName, pending[i], i + 1, pending.Count);
                        // The rename happens only after staging returns, and the counters change
                        // only after the rename, so the counters follow the renamed files.
                        _queue.MarkStaged(pending[i]);
                        StagedCount += staged;
                        LastAttemptStagedDescriptors++;
                    }

                    pending = _queue.Pending(BatchLimit);
                }

                // With an empty queue from the start no job exists, so Submit does nothing and the
                // attempt still counts as completed.
                Submit();
                LastError = null;
                return CustomerMatchAttemptResult.Completed;
            }
            catch (Exception e)
            {
                // The open job, StagedCount and the staged files are kept, so a later Attempt or
                // SubmitStaged can still send what was already added.
                LastError = e;
                return CustomerMatchAttemptResult.Rejected;
            }
        }

        /// <summary>
        /// Sends whatever has been staged when an attempt stops.
        /// </summary>
        public bool SubmitStaged()
        {
            // Unlike Attempt, this stages nothing new and only runs the open job. A failure keeps
            // the job and counts, so it can be called again.
            try
            {
                Submit();
                return true;
            }
            catch (Exception e)
            {
                LastError = e;
                return false;
            }
        }

        public int CountUnsentMembers()
        {
            // Already-staged members plus the members of every pending file as counted by the
            // queue. For example, 800 staged plus two pending files of 100 each gives 1000.
            return StagedCount + _queue.Pending(int.MaxValue).Sum(_queue.CountMembers);
        }

        /// <summary>
        /// Checks the files rather than the counters, so staged files left by a failed submit still
        /// count as unsent.
        /// </summary>
        public bool HasUnsentDescriptors => _queue.Staged().Count > 0 || _queue.Pending(1).Count > 0;

        private void Submit()
        {
            if (string.IsNullOrWhiteSpace(JobResourceName))
            {
                return;
            }

            // A job whose descriptors added no members is not run, but it is still cleared below
            // and its staged files are deleted.
            if (StagedCount > 0)
            {
                _connection.RunOfflineUserDataJob(JobResourceName, _channel);
            }

            // Reached only when running the job did not throw, so a failed run leaves the job
            // name, the count and the staged files in place for a retry.
            SubmittedCount += StagedCount;
            StagedCount = 0;
            JobResourceName = null;

            // Files are deleted only after the run. A process that stops before this point leaves
            // staged files, which the constructor returns to pending.
            foreach (var staged in _queue.Staged())
            {
                _queue.Delete(staged);
            }
        }
    }

    /// <summary>
    /// What one Customer Match delivery achieved across its whole run.
    /// </summary>
    public sealed class CustomerMatchUploadOutcome
    {
        public bool Paused { get; init; }

        public bool RetriesExhausted { get; init; }

        public int Attempts { get; init; }

        public int SubmittedCount { get; init; }

        public int UnsentCount { get; init; }

        public string LastError { get; init; } = string.Empty;
    }

    /// <summary>
    /// Drives a Customer Match upload to completion.
    /// </summary>
    public sealed class CustomerMatchUploadRun
    {
        /// <summary>
        /// Extra attempts at submitting what was staged, made once the retry budget is spent.
        /// </summary>
        public const int FinalRunAttempts = 3;

        private readonly CustomerMatchJobSession _session;
        private readonly int _maximumRetryAttempts;
        private readonly int _minimumDelayMilliseconds;
        private readonly int _maximumDelayMilliseconds;
        /// <summary>
        /// Sleeping, logging, the pause check and the random sample are all passed in, so the
        /// caller controls the run's timing and when it stops.
        /// </summary>
        private readonly Action<int> _sleep;
        private readonly Action<string> _log;
        private readonly Func<bool> _continueAfterWait;
        private readonly Func<double> _jitter;

        public CustomerMatchUploadRun(
            CustomerMatchJobSession session,
            int maximumRetryAttempts,
            int minimumDelayMilliseconds,
            int maximumDelayMilliseconds,
            Action<int> sleep,
            Action<string> log,
            Func<bool> continueAfterWait,
            Func<double> jitter)
        {
            _session = session;
            // A negative retry count becomes zero, so the first rejection that makes no progress
            // ends the retry loop.
            _maximumRetryAttempts = Math.Max(0, maximumRetryAttempts);
            _minimumDelayMilliseconds = minimumDelayMilliseconds;
            _maximumDelayMilliseconds = maximumDelayMilliseconds;
            _sleep = sleep;
            _log = log;
            _continueAfterWait = continueAfterWait;
            _jitter = jitter;
        }

        /// <summary>
        /// Attempts delivery until it completes, the retry budget is spent or the operator pauses it, and returns what
        /// was achieved.
        /// </summary>
        public CustomerMatchUploadOutcome Execute(StageCustomerMatchDescriptor stage)
        {
            var attempts = 0;
            var consecutiveRejections = 0;
            var lastError = string.Empty;

            while (true)
            {
                attempts++;

                if (_session.Attempt(stage) == CustomerMatchAttemptResult.Completed)
                {
                    return Outcome(attempts, string.Empty);
                }

                lastError = GoogleAdsCallException.Describe(_session.LastError);

                // An attempt that staged anything resets the count to 1, and only attempts that
                // staged nothing add to it. With a maximum of 2, three rejections in a row without
                // progress end the loop, while a run that stages something each time keeps
                // retrying.
                consecutiveRejections = _session.LastAttemptStagedDescriptors > 0 ? 1 : consecutiveRejections + 1;

                if (consecutiveRejections > _maximumRetryAttempts)
                {
                    break;
                }

                // The wait Google Ads asked for, if any failure in the error chain stated one. A
                // request longer than the honoured limit stops the retries instead of waiting.
                var honoured = GoogleAdsCallException.RetryDelayOf(_session.LastError);
                if (CustomerMatchRetryBackoff.IsBeyondHonouredLimit(honoured, _maximumDelayMilliseconds))
                {
                    _log($"{DescribeRejection(lastError)} Google Ads asked to wait {Describe(honoured!.Value)} before the next call, longer than NORTALIA waits, so the upload is not retried.");
                    break;
                }

                // The exponential step comes from consecutive rejections, not total attempts, so
                // an attempt that makes progress brings the delay back to its minimum range.
                var delay = CustomerMatchRetryBackoff.ComputeDelayMilliseconds(
                    consecutiveRejections,
                    _minimumDelayMilliseconds,
                    _maximumDelayMilliseconds,
                    honoured,
                    _jitter());

                _log(
                    $"{string.Format(PelneRex.Plugins.Globalization.Shared.ErrorInUploadingCustomerMatchDataNowRetryingAttempt, attempts)}. " +
                    $"{DescribeRejection(lastError)} Retrying in {Describe(TimeSpan.FromMilliseconds(delay))}.");

                // If the continuation check returns false after the sleep, the run ends as paused.
                // That outcome carries only the attempt count and the last error, and the open job
                // and staged files stay as they are.
                if (!WaitAndContinue(delay))
                {
                    return new CustomerMatchUploadOutcome { Paused = true, Attempts = attempts, LastError = lastError };
                }
            }

            // Up to three more submits of what is already staged, each after its own delay. The
            // loop is skipped when nothing is staged.
            for (var attempt = 1; attempt <= FinalRunAttempts && _session.StagedCount > 0; attempt++)
            {
                var honoured = GoogleAdsCallException.RetryDelayOf(_session.LastError);
                if (CustomerMatchRetryBackoff.IsBeyondHonouredLimit(honoured, _maximumDelayMilliseconds))
                {
                    break;
                }

                var delay = CustomerMatchRetryBackoff.ComputeDelayMilliseconds(
                    attempt,
                    _minimumDelayMilliseconds,
                    _maximumDelayMilliseconds,
                    honoured,
                    _jitter());

                _log($"Submitting the {_session.StagedCount} contacts Google Ads accepted in {Describe(TimeSpan.FromMilliseconds(delay))}.");
                if (!WaitAndContinue(delay))
                {
                    return new CustomerMatchUploadOutcome { Paused = true, Attempts = attempts, LastError = lastError };
                }

                // A successful submit ends the loop. Pending descriptors that were never staged
                // still make the outcome incomplete.
                if (_session.SubmitStaged())
                {
                    break;
                }

                lastError = GoogleAdsCallException.Describe(_session.LastError);
            }

            return Outcome(attempts, lastError);
        }

        private CustomerMatchUploadOutcome Outcome(int attempts, string lastError)
        {
            // Decided by what is left in the queue, so a completed attempt with nothing left
            // reports no error and zero unsent.
            var uploadIncomplete = _session.HasUnsentDescriptors;
            return new CustomerMatchUploadOutcome
            {
                RetriesExhausted = uploadIncomplete,
                Attempts = attempts,
                SubmittedCount = _session.SubmittedCount,
                UnsentCount = uploadIncomplete ? _session.CountUnsentMembers() : 0,
                LastError = uploadIncomplete ? lastError : string.Empty,
            };
        }

        private bool WaitAndContinue(int delayMilliseconds)
        {
            _sleep(delayMilliseconds);
            return _continueAfterWait();
        }

        private string DescribeRejection(string description)
        {
            // The prefix depends on whether any exception in the LastError chain is a
            // GoogleAdsCallException.
            return GoogleAdsCallException.IsGoogleRejection(_session.LastError)
                ? $"Google Ads reported: {description}"
                : $"Error: {description}";
        }

        /// <summary>
        /// Two minutes or more is shown in minutes and anything shorter in seconds, with at most
        /// one decimal. 90000 ms gives "90 seconds" and 150000 ms gives "2.5 minutes".
        /// </summary>
        private static string Describe(TimeSpan delay)
        {
            return delay.TotalMinutes >= 2
                ? $"{delay.TotalMinutes:0.#} minutes"
                : $"{delay.TotalSeconds:0.#} seconds";
        }
    }
}
