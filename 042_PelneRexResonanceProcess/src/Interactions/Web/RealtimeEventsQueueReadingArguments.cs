/*
 * Extends the base queue-reading arguments with a set of web analytics adaptors, a single default
 * adaptor and a directory for file output.
 */
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Tasks;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    class RealtimeEventsQueueReadingArguments : QueueReadingArguments
    {
        public WebAnalyticsAdaptors Adapters { get; set; }
        public IWebAdaptor DefaultAdapter { get; set; }
        public string FileOutputDirectory { get; set; }
    }
}
