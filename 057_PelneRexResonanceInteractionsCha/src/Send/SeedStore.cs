/*
 * Reads the latest seeds for the given seed groups from the operational database, using a
 * connection string fixed at construction.
 */
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

internal sealed class SeedStore : ISeedStore
{
    public SeedStore(string operationalDatabaseConnection)
    {
        OperationalDatabaseConnection = operationalDatabaseConnection;
    }

    private string OperationalDatabaseConnection { get; }

    public List<Seed> GetLatestSeeds(IReadOnlyList<SeedGroup> seedGroups)
    {
        // ToList hands the helper a List copy of the read-only groups.
        return SeedsHelper.GetLatestSeeds(OperationalDatabaseConnection, seedGroups.ToList());
    }
}
