using PelneRex.Resonance.Decisions;
using System;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{
    /// <summary>
    /// One rule object of the JSON array that the model returns for a selection rule prompt (and
    /// that the prompt's worked examples show). Written with plain property names, so the examples
    /// carry "Name", which SelectionRuleNLPJob reads back when an object fails to deserialize.
    /// </summary>
    public class NLPAttribute
    {
        /// <summary>
        /// The attribute's name, matched case-insensitively when no attribute has ParameterID.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The attribute's ID, tried first when looking the attribute up.
        /// </summary>
        public Guid ParameterID { get; set; }

        public NLPDecisionItemType DecisionItemType { get; set; }

        public NLPDecisionAttributeType DecisionAttributeType { get; set; }

        /// <summary>
        /// The operator's enum name (string, date or numeric operator of the attribute's type).
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// A single comparison value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Several accepted values, e.g. "M" and "F" in one rule.
        /// </summary>
        public string[] Values { get; set; }

        /// <summary>
        /// For boolean attributes: true when the trait is wanted.
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
