/*
 * Carries a lookup value, an optional CAL ID and name, and a smart-rule flag.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public record CALLookupRequest
    {
        public Guid? CALID { get; set; }

        public string? CALName { get; set; }

        public string? LookupValue { get; set; }

        public bool IsSmartRule { get; set; }
    }
}
