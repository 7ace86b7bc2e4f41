using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Resonance.Shared.Seeds;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// Sends the seeds of the execution's seed groups as real messages.
/// </summary>
internal interface ISeedSender
{
    /// <summary>
    /// Sends the seed messages described by <paramref name="request"/>.
    /// </summary>
    Task<SeedSendResult> SendAsync(SeedSendRequest request, CancellationToken cancellationToken);
}

/// <summary>
/// Loads the latest seeds for the given seed groups.
/// </summary>
internal interface ISeedStore
{
    /// <summary>
    /// Returns a mutable list, which may be empty.
    /// </summary>
    List<Seed> GetLatestSeeds(IReadOnlyList<SeedGroup> seedGroups);
}
