using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    /// <summary>
    /// A message served to a visitor, with the visitor's ID and keys, as written to the message
    /// history cache.
    /// </summary>
    public class WebMessageCache
    {
        public string VisitorID { get; set; }

        public List<CacheKey> Keys { get; set; }

        public WebMessage MessageDetails { get; set; }
    }
}
