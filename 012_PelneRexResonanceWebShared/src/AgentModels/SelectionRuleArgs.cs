/*
 * Key-value pairs, plus an optional list of selection rule GUIDs.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public class SelectionRuleArgs
    {
        public List<ResolutionKey> KeyValues { get; set; }

        public List<Guid>? SelectionRuleIDs { get; set; }
    }
}
