/*
 * Optional lookup field names paired with the requested output IDs.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public class RecommenderLookup
    {
        public List<string>? LookupFields { get; set; }

        public List<string> OutputIDs { get; set; }
    }
}
