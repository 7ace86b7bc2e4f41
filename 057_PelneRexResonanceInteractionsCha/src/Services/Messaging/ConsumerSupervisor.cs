using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using Microsoft.Extensions.Logging;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>
/// <para>
/// Keeps a <see cref="IBatchInputConsumer{T}">lost-batch consumer</see> running for the lifetime of the host. The consumer's
/// <c>RunAsync</c> is long-lived by contract — it loops until its cancellation token is signalled — so any return or exception
/// outside a clean shutdown means it has stopped and is no longer draining its queue.
/// </para>
/// <para>
/// Because status callbacks are committed to a durable inbox before they are acknowledged, losing the consumer would be survivable:
/// the inbox still holds the unprocessed rows and a restart, or another node, would recover them. It still should not die, so this
/// keeps it alive rather than relying on that. A dead consumer is otherwise invisible — the batcher's callback channel has no
/// downstream reader once it has stopped, so webhooks continue to be acknowledged while nothing processes them.
/// </para>
/// </summary>
internal static class ConsumerSupervisor
{
    /// <summary>
    /// Returns only on cancellation; every other exit from the consumer is logged and restarted,
    /// never rethrown.
    /// </summary>
    public static async Task SuperviseAsync<T>(
        string name,
        IBatchInputConsumer<T> consumer,
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        ILogger logger,
        TimeSpan restartDelay,
        CancellationToken cancellationToken)
    {
        // The outer catch swallows cancellation thrown by the delay or the consumer so shutdown
        // completes without an exception.
        try
        {
            while (true)
            {
                try
                {
                    await consumer.RunAsync(handler, cancellationToken);

                    // A return after cancellation is the clean shutdown; only a return without it
                    // counts as a fault.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // It returned without being asked to. The consumer exists to run for the lifetime of the host and
                    // nothing else noticed it had stopped, so the return is recorded before restarting it.
                    logger.LogError(
                        new InvalidOperationException($"Consumer '{name}' returned without being stopped."),
                        "Consumer [{Consumer}] stopped without being asked to; restarting in {RestartDelay}.",
                        name,
                        restartDelay);
                }
                catch (Exception e) when (!cancellationToken.IsCancellationRequested)
                {
                    logger.LogError(e, "Consumer [{Consumer}] failed; restarting in {RestartDelay}.", name, restartDelay);
                }

                // Runs after both an unexpected return and a failure, so a consumer that stops
                // immediately restarts at most once per restartDelay instead of spinning.
                await Task.Delay(restartDelay, cancellationToken);
            }
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
        }
    }
}
