using System;

namespace PelneRex.Shared.Exceptions;

/// <summary>
/// Thrown when an EVBEBEX job (analysis, export, or config deployment) does not reach a completed state
/// within the project's configured EVBEBEX job timeout.
/// </summary>
public class EvbebexJobTimeoutException : DataManagementException
{
    /// <summary>
    /// Create a new exception instance.
    /// </summary>
    public EvbebexJobTimeoutException(string jobDescription, TimeSpan timeout, TimeSpan elapsed, string lastState)
        : base(BuildMessage(jobDescription, timeout, elapsed, lastState))
    {
        // The raw values are kept alongside the composed message so that handlers can act on them
        // without having to parse text.
        this.JobDescription = jobDescription;
        this.Timeout = timeout;
        this.Elapsed = elapsed;
        // LastState is stored exactly as given, even when it is null or blank. Only the message
        // substitutes "unknown".
        this.LastState = lastState;
    }

    /// <summary>
    /// A human-readable description of the EVBEBEX job that timed out (for example "Analysis", "Export", or "Config Deployment").
    /// </summary>
    public string JobDescription { get; }

    /// <summary>
    /// The configured timeout that was exceeded.
    /// </summary>
    public TimeSpan Timeout { get; }

    /// <summary>
    /// The amount of time that elapsed before the timeout fired.
    /// </summary>
    public TimeSpan Elapsed { get; }

    /// <summary>
    /// The last known state of the job (for example "Running").
    /// </summary>
    public string LastState { get; }

    /// <summary>
    /// This runs before the base constructor, so it cannot use instance fields and must rely only
    /// on its parameters.
    /// </summary>
    private static string BuildMessage(string jobDescription, TimeSpan timeout, TimeSpan elapsed, string lastState)
    {
        // A null, empty or whitespace-only state is shown as "unknown", so the message never
        // contains empty quotes.
        var state = string.IsNullOrWhiteSpace(lastState) ? "unknown" : lastState;
        // TotalMinutes is rounded to whole minutes for the limit and to one decimal place for the
        // wait. For example, a 30-minute limit with 30.46 minutes elapsed reads "limit of 30
        // minute(s) (waited 30.5 minute(s)". The formatting uses the current culture, so the
        // decimal separator varies.
        return $"EVBEBEX job '{jobDescription}' did not finish within the configured EVBEBEXJobTimeoutMinutes limit of {timeout.TotalMinutes:0} minute(s) " +
               $"(waited {elapsed.TotalMinutes:0.#} minute(s); last reported state '{state}'). " +
               $"The project has been asked to abort and the job has been failed without retry.";
    }
}
