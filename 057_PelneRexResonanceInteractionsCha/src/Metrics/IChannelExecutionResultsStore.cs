/*
 * Contract for applying a list of per-state counts to one client's channel execution, tagged with
 * a stateCategory string, asynchronously and cancellably.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Metrics;

public interface IChannelExecutionResultsStore
{
    Task ApplyStateCountsAsync(
        Guid clientId,
        int channelExecutionId,
        IReadOnlyList<StateCount> counts,
        string stateCategory,
        CancellationToken cancellationToken);
}
