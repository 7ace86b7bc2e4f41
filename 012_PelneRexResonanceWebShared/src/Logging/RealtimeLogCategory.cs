/*
 * Categories for realtime log entries: endpoint, shared, plugin or other.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.Logging
{
    public enum RealtimeLogCategory
    {
        Endpoint,
        Shared,
        Plugin,
        Other
    }
}
