namespace PelneRex.Resonance.Decisions
{
    /// <summary>
    /// The available decisions for NLPJSONSchemaVersion2
    /// </summary>
    public enum NLPDecisionItemType : byte
    {
        /// <summary>
        /// Kinds of node in the NLP JSON tree: a single attribute or a group of rules.
        /// </summary>
        DecisionAttribute,
        DecisionRuleAssociation,
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        Rule
    }
}
