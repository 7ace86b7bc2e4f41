/*
 * Models each possible seed-send outcome as its own result record, where some outcomes carry an
 * execution id or a count of seeds or events.
 */
namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

internal abstract record SeedSendResult
{
    /// <summary>
    /// The private constructor lets only the nested records derive, so the set of outcomes stays
    /// closed.
    /// </summary>
    private SeedSendResult()
    {
    }

        public sealed record AlreadySent : SeedSendResult
        {
        }

        public sealed record NoSeedGroups : SeedSendResult
        {
        }

        public sealed record NoSeeds : SeedSendResult
        {
        }

        public sealed record InvalidCorrelationId(int ExecutionId) : SeedSendResult;

        public sealed record NothingToPublish(int SeedCount) : SeedSendResult;

        public sealed record Published(int ExecutionId, int EventCount) : SeedSendResult;
}
