using Microsoft.Extensions.Logging;
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using PelneRex.Shared.Configuration.Core;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// An event to record and send in the background: the event itself, the visitor, page and
    /// client it belongs to, and the configuration and logger that the background work uses.
    /// </summary>
    public class EventCacheArguments
    {
        public string? ClientID { get; set; }

        public string? VisitorID { get; set; }

        public string? DeviceID { get; set; }

        public string? PublishID { get; set; }

        public string? EventName { get; set; }

        public string? EventDetail { get; set; }

        public double? EventMetric { get; set; }

        public RealtimeEvent? Event { get; set; }

        public RealtimeConfig? Config { get; set; }

        public ILogger? Logger { get; set; }
    }
}
