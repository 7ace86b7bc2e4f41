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
        Rule
    }
}
