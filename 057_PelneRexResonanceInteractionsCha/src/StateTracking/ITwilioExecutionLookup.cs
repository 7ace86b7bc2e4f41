/*
 * Maps a collection of channel execution ids for one client to execution descriptors in a single
 * asynchronous, cancellable call. The client's connection strings are passed in for the lookup.
 */
using PelneRex.Shared.ClientAccess;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

public interface ITwilioExecutionLookup
{
    /// <summary>
    /// Resolves <paramref name="channelExecutionIds"/> to their executions.
    /// </summary>
    Task<IReadOnlyList<TwilioExecutionDescriptor>> ResolveAsync(
        Guid clientId,
        ConnectionStrings connectionStrings,
        IReadOnlyCollection<int> channelExecutionIds,
        CancellationToken cancellationToken);
}
