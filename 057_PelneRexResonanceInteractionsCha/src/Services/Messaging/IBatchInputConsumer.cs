/*
 * Asynchronously disposed consumer whose RunAsync passes batches of ParseResult items, with a
 * token, to the supplied handler.
 */
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Services.Messaging;

public interface IBatchInputConsumer<T> : IAsyncDisposable
{
    Task RunAsync(
        Func<IReadOnlyList<ParseResult<T>>, CancellationToken, Task> handler,
        CancellationToken cancellationToken);
}
