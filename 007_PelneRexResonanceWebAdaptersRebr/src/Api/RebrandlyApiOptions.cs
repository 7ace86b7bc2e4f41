/*
 * Settings passed to the retrying client's base constructor; retries default to three, timeout to
 * null.
 */
using System;

namespace PelneRex.Resonance.WebAdapters.Rebrandly.Api
{
    public class RebrandlyApiOptions
    {
        public string ContextName { get; set; }
        public bool TraceEnabled { get; set; }
        public int MaximumRetryCount { get; set; } = 3;
        public TimeSpan? DefaultRequestTimeout { get; set; }
    }
}
