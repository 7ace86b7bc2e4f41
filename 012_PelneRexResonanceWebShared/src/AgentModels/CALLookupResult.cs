/*
 * Result of a CAL lookup: per-key lists of nullable strings, plus the lookup field name and an
 * IsJsonDocument flag.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    using System.Collections.Generic;

    public record CALLookupResult
    {
        public Guid CALID { get; set; }

        public string? CALName { get; set; }

        public string? LookupFieldName { get; set; }

        public bool IsJsonDocument { get; set; }

        public Dictionary<string, List<string?>> Result { get; set; }

        public CALLookupResult()
        {
            // Result starts as an empty dictionary, so readers can use it without a null check.
            this.Result = [];
        }
    }
}
