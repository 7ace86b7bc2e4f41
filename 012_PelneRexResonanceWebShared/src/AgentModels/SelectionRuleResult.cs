/*
 * The pass or fail outcome for one version control GUID.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public class SelectionRuleResult
    {
        public Guid VersionControlID { get; set; }

        public bool Passed { get; set; }
    }
}
