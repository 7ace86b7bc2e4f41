/*
 * Holds one page visit for a cached device, stored in CacheDevice.PublishedPages. Every member may
 * be null except the timestamp, which is DateTime.MinValue when it is never set.
 */
using System.Text.Json.Nodes;

namespace PelneRex.Resonance.Process.QueueProcessing.ProfileCache
{
    internal record CachePageVisit
    {
        private string? _pageName;
        private string? _hostDomain;
        private int? _publishedPageInstanceID;
        private DateTime _ts;
        private string? _impressionID;
        private JsonObject? _meta;

        public string? PageName { get => _pageName; set => _pageName = value; }
        public string? HostDomain { get => _hostDomain; set => _hostDomain = value; }
        /// <summary>
        /// Nullable, so a visit can be kept without a published page instance ID.
        /// </summary>
        public int? PublishedPageInstanceID { get => _publishedPageInstanceID; set => _publishedPageInstanceID = value; }
        public DateTime TS { get => _ts; set => _ts = value; }
        public string? ImpressionID { get => _impressionID; set => _impressionID = value; }
        /// <summary>
        /// Free-form JSON for the visit; stays null when none is set.
        /// </summary>
        public JsonObject? Meta { get => _meta; set => _meta = value; }
    }
}
