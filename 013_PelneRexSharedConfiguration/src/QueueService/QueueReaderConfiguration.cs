using PelneRex.Shared.Configuration.Core;
using System;

namespace PelneRex.Shared.Configuration.QueueService
{
    /// <summary>
    /// The nested settings objects are created up front, so they stay non-null even when
    /// configuration omits the QueueListener, RealtimeConfiguration or PartitionHandler sections.
    /// Binding then fills in only the keys that are present.
    /// </summary>
    public record QueueReaderConfiguration
    {
        /// <summary>
        /// In maintenance mode, we buffer the message handling (delay messages) for this
        /// amount of time, before re-enqueueing them, so the message don't tight-loop.
        /// </summary>
        public TimeSpan MaintenanceModeBufferTime { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// This controls the polling behaviour of the queue listener, and other low-level database listening
        /// and queueing behaviours.
        /// </summary>
        public QueueListenerSettings QueueListener { get; set; } = new QueueListenerSettings();

        /// <summary>
        /// Settings for realtime-specific things like the queue reader control
        /// and operational constants.
        /// </summary>
        public RealtimeConfiguration RealtimeConfiguration { get; set; } = new RealtimeConfiguration();
        
        /// <summary>
        /// This is the settings that control the round robin partition processing scheduler,
        /// and controls the actual in-memory deduplication processor.
        /// </summary>
        public PartitionHandlerSettings PartitionHandler { get; set; } = new PartitionHandlerSettings();
    }
}
