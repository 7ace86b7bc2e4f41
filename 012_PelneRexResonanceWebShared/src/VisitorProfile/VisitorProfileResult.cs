/*
 * Pairs a WebVisitor profile with a visitor ID string as one result.
 */
namespace PelneRex.Resonance.Web.Shared.VisitorProfile
{
    public record VisitorProfileResult
    {
        public WebVisitor VisitorProfile { get; set; }

        public string VisitorID { get; set; }
    }
}
