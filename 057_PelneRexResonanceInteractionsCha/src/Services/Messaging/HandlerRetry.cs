using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

/// <summary>
/// <para>
/// Runs a batch handler until it completes without throwing, paced by a <see cref="RetryBackoff"/>.
/// </para>
/// <para>
/// The handler is re-run rather than abandoned because the data a consumer observes with a batch — an entity's key, the
/// creation timestamp of the record a callback refers to, the value in its index — never changes, so the outcome of a retry
/// cannot differ from its first attempt. Retrying therefore cannot do harm, however many times it runs, and is what stops a
/// row that has been committed to the inbox from being tombstoned and never being processed.
/// </para>
/// <para>
/// The handler is awaited to completion before the next attempt and is not shared between attempts. That matters for
/// consumers that are not reentrant — Npgsql forbids a second command on a connection that is still executing one — so a new
/// attempt must never overlap an earlier one.
/// </para>
/// </summary>
internal static class HandlerRetry
{
    public static async Task HandleUntilDoneAsync<T>(
        IReadOnlyList<ParseResult<T>> batch,
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        RetryBackoff backoff,
        Action<Exception, int, TimeSpan> onFailure,
        CancellationToken stopToken)
    {
        var attempt = 1;
        // There is no attempt limit; the loop ends only on success or cancellation.
        while (true)
        {
            try
            {
                // CancellationToken.None lets an attempt finish even during shutdown so a
                // half-applied batch is not interrupted.
                await handler(batch, CancellationToken.None);
                break;
            }
            catch (Exception e)
            {
                // On shutdown the handler's exception is replaced by OperationCanceledException
                // and the batch is left unhandled.
                stopToken.ThrowIfCancellationRequested();

                // attempt starts at 1, so the backoff sees 1 on the first failure.
                var delay = backoff.Delay(attempt);
                onFailure(e, attempt, delay);
                // Cancelling during the delay throws OperationCanceledException out of this
                // method.
                await Task.Delay(delay, stopToken);
                attempt++;
            }
        }
    }
}
