using System;

namespace PelneRex.Shared.Configuration.QueueService
{
    /// <summary>
    /// Each duration has a default and a public setter, so configuration binding replaces only the
    /// values it supplies and keeps the rest. Being a record, two instances with equal durations
    /// compare equal.
    /// </summary>
    public record PartitionHandlerSettings
    {
        /// <summary>
        /// This is how long a round robin worker will hold a partition in the database, after they've
        /// finished processing their batch.
        /// </summary>
        public TimeSpan PartitionLockDuration { get; set; } = TimeSpan.FromMinutes(2);

        /// <summary>
        /// To preserve write space on the partition cosmos DB containers/indexes, the offset timestamps for
        /// each EH partition are deleted through cosmos TTL, after this long.
        /// We don't need these after this period of time because the queue TTL is only 7 days.
        /// </summary>
        public TimeSpan OffsetPositionTTL { get; set; } = TimeSpan.FromDays(7);

        /// <summary>
        /// If a queue receiver is requeued, we update the entry in the deduplication cache with dedupe TTL,
        /// where record should live for the maximum queue message TTL.
        /// After this ttl, we evict the record and any subsequent dequeues will be processed again, and
        /// expect handlers to be idempotent in order to not cause issues.
        /// </summary>
        public TimeSpan DeduplicationCacheTTL { get; set; } = TimeSpan.FromHours(1);
    }
}
