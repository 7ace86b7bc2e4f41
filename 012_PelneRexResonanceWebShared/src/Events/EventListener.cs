/*
 * One event listener: detail text, string metadata, a profile name and an optional send-lock span
 * in hours.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.Events
{
    public record EventListener
    {
        public string Detail { get; set; }

        public Dictionary<string, string> Metadata { get; set; }

        public string ListenerProfile { get; set; }

        public double? SendLockTimespanHours { get; set; }
    }
}
