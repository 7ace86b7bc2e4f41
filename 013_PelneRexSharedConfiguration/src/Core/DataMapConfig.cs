/*
 * Describes one data map's type, cache, retention, compression and key suffix, with retention
 * defaulting to 365 days.
 */
using System;

namespace PelneRex.Shared.Configuration.Core
{
    public record DataMapConfig
    {
        public string Type { get; set; }

        public string Cache { get; set; }

        public int DaysToPersist { get; set; }

        public bool CompressData { get; set; }

        public string KeySuffix { get; set; }

        public DataMapConfig()
        {
            DaysToPersist = 365;
        }
    }
}
