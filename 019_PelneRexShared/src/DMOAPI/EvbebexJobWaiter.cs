using System;
using System.Diagnostics;
using System.Threading;
using PelneRex.Shared.DMOAPI.ResponseModels;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.DMOAPI;

/// <summary>
/// Waits for an EVBEBEX data operation to become idle, enforcing the global EVBEBEX job time-out by
/// logging a soft warning at half-way and throwing a <see cref="EvbebexJobTimeoutException"/> once the
/// deadline has passed.
/// </summary>
public static class EvbebexJobWaiter
{
    /// <summary>
    /// Repeatedly samples the project status until the project reports idle, the poll throws (the
    /// exception propagates to the caller), or the EVBEBEX job deadline has passed.
    /// </summary>
    /// <param name="getStatus">Samples the current project status.</param>
    /// <param name="deadline">The EVBEBEX job deadline (the global EVBEBEXJobTimeoutMinutes limit), or null for no job time-out.</param>
    /// <param name="pollInterval">How long to wait between <paramref name="getStatus"/> samples.</param>
    /// <param name="jobDescription">Names the job being waited on, for logging and the time-out exception.</param>
    /// <param name="log">Writes wait diagnostics.</param>
    /// <param name="onDeadlineExceeded">Invoked when the deadline is exceeded (for example, to abandon the EVBEBEX job); any exception it throws is logged and does not replace the time-out exception.</param>
    /// <param name="utcNow">Returns the current UTC time (injectable for tests).</param>
    /// <param name="sleep">Pauses for the poll interval (injectable for tests).</param>
    /// <returns>The status the project reported once it was idle.</returns>
    /// <exception cref="EvbebexJobTimeoutException">The EVBEBEX job deadline passed before the project became idle.</exception>
    public static ProjectStatus WaitForProjectIdle(
        Func<ProjectStatus> getStatus,
        TimeSpan? deadline,
        TimeSpan pollInterval,
        string jobDescription,
        Action<string, TraceEventType> log,
        Action? onDeadlineExceeded = null,
        Func<DateTime>? utcNow = null,
        Action<TimeSpan>? sleep = null)
    {
        ArgumentNullException.ThrowIfNull(getStatus);
        utcNow ??= () => DateTime.UtcNow;
        sleep ??= Thread.Sleep;
        // A null logger becomes a no-op so later log calls need no null checks.
        if(log == null)
        {
            log = (_, _) => { };
        }

        var startedUtc = utcNow();
        var warned = false;
        string? lastState = null;
        TimeSpan elapsed;

        if(deadline != null)
        {
            log($"[DMOAPI] Waiting up to {deadline.Value.TotalMinutes:0.#} minute(s) for EVBEBEX job '{jobDescription}' to finish (EVBEBEXJobTimeoutMinutes).", TraceEventType.Information);
        }

        while(true)
        {
            // Sleeping before the first sample means even an already idle project costs one poll
            // interval before returning.
            sleep(pollInterval);

            var status = getStatus();
            // A null sample keeps the previously seen state, so the warning and the time-out
            // exception report the last known state rather than nothing.
            lastState = status?.State.ToString() ?? lastState;
            if(status?.State == ProjectState.idle)
            {
                return status;
            }

            if(deadline == null)
            {
                // No job deadline configured: only stop on project idle or a failing poll.
                continue;
            }

            // Elapsed is measured from the start of the wait, not from when the job was submitted.
            elapsed = utcNow() - startedUtc;

            // Half the deadline in ticks, e.g. a 30 minute limit warns once at 15 minutes; the
            // flag keeps later polls from repeating it.
            if(!warned && elapsed >= TimeSpan.FromTicks(deadline.Value.Ticks / 2))
            {
                warned = true;
                log($"[DMOAPI] EVBEBEX job '{jobDescription}' has been running for {elapsed.TotalMinutes:0.#} minute(s), half of its {deadline.Value.TotalMinutes:0.#} minute EVBEBEXJobTimeoutMinutes limit (state '{lastState}').", TraceEventType.Warning);
            }

            // The deadline is only checked after a non-idle sample, so the wait can overrun it by
            // up to one poll interval plus the poll's own duration.
            if(elapsed >= deadline.Value)
            {
                break;
            }
        }

        // The abandon step runs before the throw; its own failure is only logged so callers always
        // see the time-out exception.
        if(onDeadlineExceeded != null)
        {
            try
            {
                onDeadlineExceeded();
            }
            catch(Exception cancelException)
            {
                log("[DMOAPI] Error while abandoning EVBEBEX job '" + jobDescription + "' after its deadline: " + cancelException.Message, TraceEventType.Warning);
            }
        }

        // Reached only when a deadline was set, so deadline.Value and elapsed are both assigned
        // here.
        throw new EvbebexJobTimeoutException(jobDescription, deadline.Value, elapsed, lastState);
    }
}
