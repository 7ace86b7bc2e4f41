/*
 * Holds an ICriteria parent and an IAttribute together as a single command argument.
 */
namespace PelneRex.Resonance.ClientFramework
{
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.SelectionRules;

    public class AttributeCommandParameter
    {
        public ICriteria Parent { get; set; }

        public IAttribute Attribute { get; set; }
    }
}
