using System;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// Per-(execution, pass) checkpoint of base-send progress, so a send that fails partway through can be resumed
/// instead of restarted. Stores the last processed contact id.
/// </summary>
public interface ISendProgressStore
{
    /// <summary>The last processed contact id for this execution/pass, or <c>null</c> if none is checkpointed.</summary>
    Task<long?> GetLastProcessedAsync(Guid clientId, int channelExecutionId, int pass, CancellationToken cancellationToken);

    /// <summary>Upserts the checkpoint for this execution/pass to <paramref name="lastProcessedRpContactId"/>.</summary>
    Task MarkProcessedAsync(Guid clientId, int channelExecutionId, int pass, long lastProcessedRpContactId, CancellationToken cancellationToken);

    /// <summary>Deletes checkpoint rows not modified within <paramref name="olderThan"/>.</summary>
    Task PurgeStaleAsync(TimeSpan olderThan, CancellationToken cancellationToken);
}
