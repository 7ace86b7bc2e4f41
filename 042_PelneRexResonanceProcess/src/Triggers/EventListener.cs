/*
 * Plain settable holder for a listener's detail text, string-to-string metadata, profile name and
 * optional send-lock hours.
 */
using System.Collections.Generic;
namespace PelneRex.Resonance.Process.Triggers
{
    public class EventListener
    {
        public string Detail { get; set; }
        public Dictionary<string, string> Metadata { get; set; }
        public string ListenerProfile { get; set; }
        public double? SendLockTimespanHours { get; set; }
    }
}
