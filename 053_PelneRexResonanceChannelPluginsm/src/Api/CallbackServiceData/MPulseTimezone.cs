using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.mPulse.Api.CallbackServiceData
{
    /// <summary>
    /// US time zone abbreviations mPulse writes after its callback date-times (for example
    /// "2024-03-05 14:30:00 PST"), with the UTC offsets DateTime.TryParse reads in their place.
    /// </summary>
    public static class MPulseTimezone
    {
        public static readonly IReadOnlyDictionary<string, string> TimeZones = new Dictionary<string, string>
        {
            { "AKST", "-09:00" },
            { "AKDT", "-08:00" },
            { "HST", "-10:00" },
            { "PST", "-08:00" },
            { "PDT", "-07:00" },
            { "MST", "-07:00" },
            { "MDT", "-06:00" },
            { "CST", "-06:00" },
            { "CDT", "-05:00" },
            { "EST", "-05:00" },
            { "EDT", "-04:00" },
            { "UTC", "+00:00" },
            { "GMT", "+00:00" },
        };
    }
}
