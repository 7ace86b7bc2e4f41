/*
 * Carries a Visitor and its WebVisitor profile together as one result value.
 */
using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;

namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public record RegisterVisitorResult
    {
        public Visitor VisitorInfo { get; set; }

        public WebVisitor VisitorProfile { get; set; }
    }
}
