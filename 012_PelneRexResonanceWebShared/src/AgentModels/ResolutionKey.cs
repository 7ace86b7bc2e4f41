/*
 * A name-value pair of nullable strings, used in SelectionRuleArgs.KeyValues.
 */
namespace PelneRex.Resonance.Web.Shared.AgentModels
{
    public class ResolutionKey
    {
        public string? KeyName { get; set; }

        public string? KeyValue { get; set; }
    }
}
