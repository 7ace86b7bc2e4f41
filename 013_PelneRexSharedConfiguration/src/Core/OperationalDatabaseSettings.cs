using System;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Shared.Configuration.Core
{
    /// <summary>
    /// Contains settings to override default configuration of Entity Framework Code first database context.
    /// </summary>
    public record OperationalDatabaseSettings
    {
        /// <summary>
        /// Maximum number of retries when connecting to the database fails.
        /// </summary>
        public int MaxRetryCount { get; set; } = 12;

        /// <summary>
        /// Max duration between retries.
        /// </summary>
        public TimeSpan MaxRetryDelay { get; set; } = TimeSpan.FromSeconds(60);
    }
}
