using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Helpers.ExponentialBackoffRetryHelper;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.BackoffRetry;
using PelneRex.Shared;

namespace PelneRex.Resonance.ChannelPlugins.Marigold;

/// <summary>
/// Retries a single Marigold campaign trigger (HTTP POST) with exponential backoff while the
/// campaign is still being set up. An immediate trigger can be rejected with a 400 even though the
/// campaign id is valid, so instead of failing on the first such rejection, the trigger is re-issued
/// after a backoff.
/// </summary>
public sealed class MarigoldCampaignTriggerRetryManager
{
    /// <summary>
    /// Marigold fault text for a trigger that arrived before the campaign was ready.
    /// </summary>
    private static readonly string[] CampaignNotReadyFaultMarkers =
    {
        "currently being set up",
        "campaign does not exist"
    };

    private readonly int _maxRetries;
    private readonly TimeSpan _maxDelay;

    // Run-level counters: every trigger that was retried counts once, each retry attempt counts,
    // and a trigger counts as exhausted if it still failed after being retried.
    private int _retriedTriggers;
    private int _retryAttempts;
    private int _exhaustedTriggers;

    /// <summary>
    /// Reads the maximum retry attempts and the max delay between retries from the plugin settings.
    /// </summary>
    public MarigoldCampaignTriggerRetryManager()
        : this(
            AppSettingsConfig.Plugins.Marigold.CampaignTriggerRetryCount,
            TimeSpan.FromSeconds(AppSettingsConfig.Plugins.Marigold.CampaignTriggerRetryMaxDelayInSeconds))
    {
    }

    /// <summary>
    /// Creates the manager with an explicit retry count and maximum delay.
    /// </summary>
    public MarigoldCampaignTriggerRetryManager(int maxRetries, TimeSpan maxDelay)
    {
        // A count of zero or less is raised to one, so at least one retry is always allowed.
        _maxRetries = maxRetries <= 0 ? 1 : maxRetries;
        // A delay of zero or less falls back to 30 seconds.
        _maxDelay = maxDelay <= TimeSpan.Zero ? TimeSpan.FromSeconds(30) : maxDelay;
    }

    /// <summary>True when at least one trigger hit the not-ready fault and a retry was attempted.</summary>
    public bool HasRetried => Volatile.Read(ref _retriedTriggers) > 0;

    /// <summary>
    /// Human-readable retry summary (empty when nothing retried).
    /// </summary>
    public string RetrySummary
    {
        get
        {
            var retriedTriggers = Volatile.Read(ref _retriedTriggers);
            if (retriedTriggers == 0)
            {
                return string.Empty;
            }

            var retryAttempts = Volatile.Read(ref _retryAttempts);
            var exhaustedTriggers = Volatile.Read(ref _exhaustedTriggers);

            return $"Marigold rejected {retriedTriggers} campaign trigger(s) because the campaign was still being set up; " +
                   $"{retryAttempts} retry attempt(s) were made and {retriedTriggers - exhaustedTriggers} recovered, " +
                   $"{exhaustedTriggers} still failed after {_maxRetries} retries.";
        }
    }

    /// <summary>
    /// Posts a campaign trigger through <paramref name="provider"/>, retrying with exponential
    /// backoff while Marigold reports the campaign is still being set up.
    /// </summary>
    /// <returns>null on success; otherwise the last error.</returns>
    public Exception? Send(MarigoldApiProvider provider, long campaignStatId, string rawContent, CancellationToken cancellationToken)
    {
        return Execute(() => provider.PostCampaignTrigger(campaignStatId, rawContent), cancellationToken);
    }

    /// <summary>
    /// Core retry loop. The trigger attempt runs as the manager's execution method through
    /// <see cref="ExponentialBackoffRetryManager{T}.ExecuteAsync"/>; only the campaign-not-ready
    /// fault is retried, other faults are returned immediately.
    /// </summary>
    internal Exception? Execute(Action attempt, CancellationToken cancellationToken)
    {
        // A new backoff manager is created for each trigger, so its state is never shared; only
        // the run-level counters persist across calls.
        var manager = ExponentialBackoffRetryManager<CustomRetryResult>.Create(_maxRetries, _maxDelay);

        // This is captured by both handlers, so a trigger adds to _retriedTriggers at most once,
        // no matter how many attempts it takes.
        var retriedThisTrigger = false;
        manager.HandleRetryEventHandler += (_, e) =>
        {
            // Only the not-ready fault can be retried. Any other error ends the loop at once and
            // is returned as the result.
            e.CanRetry = IsCampaignNotReadyFault(e.Error);
        };
        manager.RetryEventHandler += (_, _) =>
        {
            if (!retriedThisTrigger)
            {
                retriedThisTrigger = true;
                // Interlocked updates are used because Send may run from several threads against
                // one manager. RetrySummary reads the counters with Volatile.
                Interlocked.Increment(ref _retriedTriggers);
            }
            Interlocked.Increment(ref _retryAttempts);
        };

        var args = new CampaignTriggerMethodParam { Attempt = attempt };

        // This blocks the caller synchronously. Running the work through Task.Run keeps the
        // awaited continuations off the caller's synchronization context.
        var result = Task.Run(
                async () => await manager.ExecuteAsync(DoSendCampaignTrigger, args, cancellationToken),
                cancellationToken)
            .GetAwaiter()
            .GetResult();

        // A trigger counts as exhausted only if it was retried at least once; a failure on the
        // first attempt that cannot be retried does not count.
        if (result.Error is not null && retriedThisTrigger)
        {
            Interlocked.Increment(ref _exhaustedTriggers);
        }

        return result.Error;
    }

    /// <summary>
    /// Runs the Marigold campaign-trigger post for the exponential backoff retry manager.
    /// </summary>
    private static IExecutionMethodResult? DoSendCampaignTrigger(IExecutionMethodParam args)
    {
        if (args is CampaignTriggerMethodParam casted)
        {
            // The attempt's exceptions propagate to the retry manager; reaching this return means
            // the post succeeded.
            casted.Attempt?.Invoke();
        }

        return new CampaignTriggerResult();
    }

    /// <summary>
    /// True only for Marigold's "campaign still being set up" rejection: an HTTP 400 whose
    /// response body or message carries one of the fault markers. The
    /// <see cref="RetryableHttpClientPelneRexException"/> may be the error itself or its inner exception.
    /// </summary>
    internal static bool IsCampaignNotReadyFault(Exception? error)
    {
        // The HTTP error may be the thrown exception itself or its direct inner exception. Deeper
        // nesting is not inspected.
        var http = error as RetryableHttpClientPelneRexException ?? error?.InnerException as RetryableHttpClientPelneRexException;
        if (http is null || http.StatusCode != HttpStatusCode.BadRequest)
        {
            return false;
        }

        // The body is checked first, then the message. Matching is case-insensitive, so "Campaign
        // Does Not Exist" also counts as not-ready.
        return ContainsFaultMarker(ReadResponseBody(http)) || ContainsFaultMarker(http.Message);
    }

    private static bool ContainsFaultMarker(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        foreach (var marker in CampaignNotReadyFaultMarkers)
        {
            if (text.Contains(marker, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads the response body and rewinds the stream so it can be read again.
    /// </summary>
    private static string? ReadResponseBody(RetryableHttpClientPelneRexException httpError)
    {
        var content = httpError.Content;
        // A stream that cannot seek is not read, since a read would consume it and leave nothing
        // for later readers.
        if (content is null || !content.CanSeek)
        {
            return null;
        }

        try
        {
            content.Position = 0;
            // The reader is set to leave the stream open, so that disposing it does not close the
            // exception's content and the stream can still be rewound in finally.
            using var reader = new StreamReader(content, Encoding.UTF8, true, -1, leaveOpen: true);
            return reader.ReadToEnd();
        }
        catch
        {
            // A body that cannot be read is treated as absent, and the check falls back to the
            // exception message.
            return null;
        }
        finally
        {
            if (content.CanSeek)
            {
                content.Position = 0;
            }
        }
    }
}
