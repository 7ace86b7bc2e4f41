/*
 * Outcomes for reading and for producing an idempotency key, as nested record cases: parsing tells
 * apart several key kinds and a malformed input, while building either succeeds with a key or
 * fails with no detail.
 */
using System;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Models
{
    public abstract record ParseIdempotencyKeyResult
    {
        public sealed record Main(IdempotencyKey.Main Key) : ParseIdempotencyKeyResult;

        public sealed record Seed() : ParseIdempotencyKeyResult;

        /// <summary>
        /// RecordId is nullable, so a realtime key may carry no record.
        /// </summary>
        public sealed record Realtime(Guid ClientId, Int32 ChannelExecutionId, Int64? RecordId) : ParseIdempotencyKeyResult;

        public sealed record Test() : ParseIdempotencyKeyResult;

        public sealed record Malformed() : ParseIdempotencyKeyResult;
    }

    public abstract record BuildIdempotencyKeyResult
    {
        public sealed record Success(IdempotencyKey Value) : BuildIdempotencyKeyResult;

        public sealed record Failure() : BuildIdempotencyKeyResult;
    }
}
