using System;

namespace PelneRex.Shared.DatabaseAccess
{
    public class SeedRetryOptions
    {
        /// <summary>
        /// Settings passed to the database seed call.
        /// </summary>
        public int MaxNumberOfRetries { get; set; } = 100;

        public TimeSpan MaxRetryDelay { get; set; } = new TimeSpan(0, 1, 0);
    }
}
