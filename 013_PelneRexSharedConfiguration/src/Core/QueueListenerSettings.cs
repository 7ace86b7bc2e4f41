/*
 * Holds mutable queue listener options as a record, so instances compare by value; the
 * parameterless constructor fills in defaults.
 */
using System;
using PelneRex.Shared.Configuration;

namespace PelneRex.Shared.Configuration.Core
{
    public record QueueListenerSettings
    {
        public bool IsEnabled { get; set; }

        public string QueuePath { get; set; }

        public int ThreadPoolSize { get; set; }

        public int TimeoutMinutes { get; set; }

        public int MaxBatchSize { get; set; }

        public bool UseMessageLocks { get; set; }

        public string NonActiveQueuePath { get; set; }

        public int NonActiveTTLDays { get; set; }

        public string ErrorQueuePath { get; set; }

        public int ErrorTTLDays { get; set; }

        /// <summary>
        /// IsEnabled and UseMessageLocks are not set here, so both stay false until configuration
        /// assigns them.
        /// </summary>
        public QueueListenerSettings()
        {
            this.QueuePath = "NORTALIAListenerQueue";
            this.ThreadPoolSize = 10;
            this.TimeoutMinutes = 60;
            this.MaxBatchSize = 50;
            // Both secondary queue paths start as empty strings rather than null.
            this.NonActiveQueuePath = String.Empty;
            this.NonActiveTTLDays = 7;
            this.ErrorQueuePath = String.Empty;
            this.ErrorTTLDays = 7;
        }
    }
}
