/*
 * Wraps a single CriterionAssociation for passing as a command argument.
 */
namespace PelneRex.Resonance.ClientFramework
{
    using PelneRex.Resonance.SelectionRules;

    public class CriterionCommandParameter
    {
        public CriterionAssociation Criterion { get; set; }
    }
}
