/*
 * Enumerations for how far a context sticks (the current page or all pages) and how a search over
 * a context path is widened or narrowed.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.Agent;
using PelneRex.Resonance.Web.Shared.VisitorProfile;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    public enum StickyContext
    {
        Page,
        AllPages
    }

    public enum ContextSearch
    {
        IncludeSubcontexts,
        ExactPath,
        IncludeParentContexts,
        FirstParent
    }
}
